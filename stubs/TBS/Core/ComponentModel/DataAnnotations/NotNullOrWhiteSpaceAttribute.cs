// Replacement for the maker's TBS framework: a property that must hold a value (text: not only white space).
using System;

namespace TBS.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property)]
    public class NotNullOrWhiteSpaceAttribute : Attribute
    {
        public bool IsValid(object value)
        {
            return value is string text ? !string.IsNullOrWhiteSpace(text) : value != null;
        }

        public string ErrorMessage => "The value must not be empty.";
    }
}
