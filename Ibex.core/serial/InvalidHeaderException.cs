using System;

namespace Ibex.core.serial
{
    //"the received data does not start with a known header"
    public class InvalidHeaderException : Exception
    {
        public InvalidHeaderException()
        {
        }

        public InvalidHeaderException(string message)
            : base(message)
        {
        }

        public InvalidHeaderException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
