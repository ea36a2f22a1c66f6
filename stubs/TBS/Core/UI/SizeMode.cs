// Replacement for the maker's TBS framework: how a layout row is sized.
namespace TBS.UI
{
    public enum SizeMode
    {
        Auto,
        Fill
    }
}
