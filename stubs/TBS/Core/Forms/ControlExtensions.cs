// Replacement for the maker's TBS framework: extension methods of Windows Forms controls.
using System.Collections.Generic;
using System.Windows.Forms;

namespace TBS.Forms
{
    public static class ControlExtensions
    {
        // The controls of the collection and all of their children, depth first.
        public static IEnumerable<Control> AllWithChilds(this Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                yield return control;
                foreach (Control child in control.Controls.AllWithChilds())
                    yield return child;
            }
        }
    }
}
