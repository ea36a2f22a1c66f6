// Replacement for the maker's TBS framework: holds a value that closures share.
namespace TBS
{
    public class ObjectContainer<T>
    {
        public T Value { get; set; }
    }
}
