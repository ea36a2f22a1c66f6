using System;
using TBS.User;

namespace LSACreator.Licensing
{
    // The licence service gave no answer (no connection, time-out, server error).
    public class LicenseServiceUnavailableException : UserException
    {
        public LicenseServiceUnavailableException(Exception innerException)
            : base(ExceptionNames.LicenseServiceUnavailableException, innerException)
        {
        }
    }
}
