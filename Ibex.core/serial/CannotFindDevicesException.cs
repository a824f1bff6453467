/*
 * Declares an exception with no members of its own; its three constructors pass nothing, a
 * message, or a message and an inner exception to Exception.
 */
using System;

namespace Ibex.core.serial
{
    //"no USB-serial converter was found"
    public class CannotFindDevicesException : Exception
    {
        public CannotFindDevicesException()
        {
        }

        public CannotFindDevicesException(string message)
            : base(message)
        {
        }

        public CannotFindDevicesException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
