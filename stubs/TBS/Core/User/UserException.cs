// Replacement for the maker's TBS framework: an error whose message is meant for the user.
using System;

namespace TBS.User
{
    public class UserException : Exception
    {
        public UserException(string message)
            : base(message)
        {
        }

        public UserException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
