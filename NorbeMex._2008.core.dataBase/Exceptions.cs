/*
 * Declares three exception types used by the database layer. Each one offers the three usual
 * constructors, passing the message and inner exception straight to Exception.
 */
using System;

namespace NorbeMex._2008.core.dataBase
{
    public class AlreadyResistedException : Exception
    {
        public AlreadyResistedException() : base()
        {
        }

        public AlreadyResistedException(string message) : base(message)
        {
        }

        public AlreadyResistedException(string message, Exception innerEx) : base(message, innerEx)
        {
        }
    }

    /// <summary>
    /// Has no access modifier, so unlike the other two it is visible only inside its own assembly.
    /// </summary>
    class CannotServiceException : Exception
    {
        public CannotServiceException()
            : base()
        {
        }

        public CannotServiceException(string message)
            : base(message)
        {
        }

        public CannotServiceException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }

    public class CannotOpenDBException : Exception
    {
        public CannotOpenDBException()
            : base()
        {
        }

        public CannotOpenDBException(string message)
            : base(message)
        {
        }

        public CannotOpenDBException(string message, Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
