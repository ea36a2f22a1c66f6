// Replacement for the maker's TBS framework: colours that mark a model's state.
using System.Drawing;

namespace TBS.UI
{
    public static class ModelStateStyles
    {
        public static Color ErrorBorderColor { get; set; } = Color.FromArgb(255, 200, 200);
    }
}
