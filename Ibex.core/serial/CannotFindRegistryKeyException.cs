/*
 * Another exception with no state of its own: each constructor hands its message and inner
 * exception, when given, straight to the Exception base constructor.
 */
using System;

namespace Ibex.core.serial
{
    //"the converter has no FTDIBUS registry entry"
    public class CannotFindRegistryKeyException : Exception
    {
        public CannotFindRegistryKeyException()
        {
        }

        public CannotFindRegistryKeyException(string message)
            : base(message)
        {
        }

        public CannotFindRegistryKeyException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
