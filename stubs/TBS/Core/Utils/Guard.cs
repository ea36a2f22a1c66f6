// Replacement for the maker's TBS framework: argument checks.
using System;

namespace TBS.Utils
{
    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
