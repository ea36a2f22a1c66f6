// Replacement for the maker's TBS framework: the state a Navigator shows in its status bar.
namespace TBS.Forms
{
    public enum DataStateType
    {
        None,
        Ok,
        Error
    }

    public class NavigatorState
    {
        public string Text { get; private set; }

        public DataStateType Type { get; private set; }

        public NavigatorState(string text, DataStateType type)
        {
            Text = text;
            Type = type;
        }

        public static NavigatorState CreateOkState(string text = null)
        {
            return new NavigatorState(text ?? "OK", DataStateType.Ok);
        }

        public static NavigatorState CreateErrorState(string text)
        {
            return new NavigatorState(text, DataStateType.Error);
        }
    }
}
