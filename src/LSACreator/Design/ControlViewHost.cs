/*
 * Hosts a design surface's view inside a user control. The constructor reparents the view into
 * this control and docks it to fill. DesignerHost asks the surface for the service on each access.
 */
namespace LSACreator.Design
{
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    public class ControlViewHost : UserControl
    {
        public ViewDesignSurface      HostSurface { get; private set; }
        public IDesignerHost          DesignerHost => (IDesignerHost) HostSurface.GetService(typeof(IDesignerHost));

        public ControlViewHost(ViewDesignSurface hostSurface)
        {
            HostSurface = hostSurface;
            // Any exception while reparenting is swallowed, so a view that is not a Control leaves
            // the host empty rather than failing construction.
            try
            {
                if(hostSurface == null)
                    return;
                var control = HostSurface.View as Control;
                control.Parent = this;
                control.Dock = DockStyle.Fill;
                control.Visible = true;
            }
            catch
            { }
        }
    }
}
