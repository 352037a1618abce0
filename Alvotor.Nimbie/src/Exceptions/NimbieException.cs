using System;

using Alvotor.Nimbie.Enums;

namespace Alvotor.Nimbie.Exceptions
{
    /// <summary>
    /// Raised when the device library answers a call with anything but success; carries that
    /// answer.
    /// </summary>
    public class NimbieException : Exception
    {
        private NimbieResult _result;
        /// <summary>
        /// The result code the device library answered with.
        /// </summary>
        public NimbieResult Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        public NimbieException(NimbieResult result, string message)
            : base(message + " (" + result + ")")
        {
            Result = result;
        }
    }
}
