/*
 * A custom exception type with the usual three constructors, each passing any message and inner
 * exception on to Exception.
 */
using System;

namespace Ibex.core.serial
{
    //"device is not supported"
    public class CannotSupportDeviceException : Exception
    {
        public CannotSupportDeviceException()
        {
        }

        public CannotSupportDeviceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the lower-level failure as InnerException, so the original cause and its stack
        /// trace travel with this exception.
        /// </summary>
        public CannotSupportDeviceException(string message, Exception innerEx)
            : base(message, innerEx)
        {

        }
    }
}
