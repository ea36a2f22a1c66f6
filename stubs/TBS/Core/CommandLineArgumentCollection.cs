// Replacement for the maker's TBS framework: the program's command-line arguments. "-name" is a flag,
// "-name=value" a value (a name may repeat); any other argument is kept as a value without a name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TBS
{
    public class CommandLineArgumentCollection
    {
        private readonly List<KeyValuePair<string, string>> m_items = new List<KeyValuePair<string, string>>();
        private readonly StringComparer m_comparer;

        public int Count => m_items.Count;

        public CommandLineArgumentCollection(string[] args, bool ignoreCase)
        {
            m_comparer = ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-") && arg.Length > 1)
                {
                    int index = arg.IndexOf('=');
                    if (index < 0)
                        Add(arg.Substring(1), null);
                    else
                        Add(arg.Substring(1, index - 1), arg.Substring(index + 1));
                }
                else
                {
                    Add(null, arg);
                }
            }
        }

        public void Add(string name, string value)
        {
            m_items.Add(new KeyValuePair<string, string>(name, value));
        }

        public bool Contains(string name)
        {
            return m_items.Any(x => x.Key != null && m_comparer.Equals(x.Key, name));
        }

        public string[] GetValues(string name)
        {
            return m_items.Where(x => x.Key != null && m_comparer.Equals(x.Key, name) && x.Value != null).Select(x => x.Value).ToArray();
        }

        public string GetFirstOrDefault(string name, string defaultValue)
        {
            string[] values = GetValues(name);
            return values.Length > 0 ? values[0] : defaultValue;
        }
    }
}
