/*
 * Wraps the surface's selection service, so callers can watch, read and set the selected
 * components without fetching the service themselves; each member looks the service up again on
 * every use.
 */
namespace LSACreator.Design
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Design;
    using System.Linq;

    // Design surface that hosts a control preview for ControlViewHost
    public class ViewDesignSurface : DesignSurface
    {
        private ISelectionService SelectionService => (ISelectionService)GetService(typeof(ISelectionService));

        public event EventHandler SelectionChanged
        {
            // The handler is attached to the service itself, so it has to be removed through this
            // same event to detach it.
            add => SelectionService.SelectionChanged += value;
            remove => SelectionService.SelectionChanged -= value;
        }

        public IEnumerable<object> SelectedComponents => SelectionService.GetSelectedComponents().Cast<object>();

        public void SelectComponent(object component)
        {
            // Replaces the whole selection with this one component.
            SelectionService.SetSelectedComponents(new[] { component });
        }
    }
}
