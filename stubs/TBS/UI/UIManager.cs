// Replacement for the maker's TBS framework: dialogs built from a model (its public properties in a property grid).
using System;

namespace TBS.UI.Desktop
{
    /// <summary>Implemented by a model that wants to know when its dynamic window accepts or closes.</summary>
    public interface IDynamicController
    {
        void OnAccept(object model);

        void OnClosing(object model);
    }

    public interface IDynamicWindow : IDisposable
    {
        /// <summary>True when the user accepted the model.</summary>
        bool? ShowDialog();

        /// <summary>The model once accepted, else null.</summary>
        object AcceptedModel { get; }
    }

    public static class UIManager
    {
        public static IDynamicWindow CreateDynamicWindow(object model)
        {
            return new DynamicWindow(model);
        }
    }
}
