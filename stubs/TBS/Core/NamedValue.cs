// Replacement for the maker's TBS framework: a value with the name it is shown under.
namespace TBS
{
    public class NamedValue<T>
    {
        public T Value { get; }
        public string Name { get; }

        public NamedValue(T value, string name)
        {
            Value = value;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class NamedValue
    {
        public static NamedValue<T> Create<T>(T value, string name)
        {
            return new NamedValue<T>(value, name);
        }
    }
}
