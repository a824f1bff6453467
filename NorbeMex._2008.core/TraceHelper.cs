/*
 * Builds trace text for a named component in the form name::Method, reading the calling method's
 * name from the current stack trace. Every log overload and LogWithCaller is compiled out at call
 * sites unless TRACE is defined.
 */
using System.Text;
using System.Diagnostics;

namespace NorbeMex._2008.core
{
    public class TraceHelper
    {
        /// <summary>
        /// Prefix that begins each trace line, placed before "::".
        /// </summary>
        private string _name;

        public TraceHelper(string name)
        {
            _name = name;
        }

        /// <summary>
        /// When TRACE is undefined, calls to this method are removed entirely, including evaluation
        /// of their arguments.
        /// </summary>
        [Conditional("TRACE")]
        public void log()
        {
            StringBuilder message = new StringBuilder();
            StackTrace stack = new StackTrace();
            message.Append(_name);
            message.Append("::");
            // Frame 0 is this method, so frame 1 is its caller.
            message.Append(stack.GetFrame(1).GetMethod().Name);
        }

        [Conditional("TRACE")]
        public void log(string message)
        {
            StringBuilder internalmessage = new StringBuilder();
            StackTrace stack = new StackTrace();
            internalmessage.Append(_name);
            internalmessage.Append("::");
            internalmessage.Append(stack.GetFrame(1).GetMethod().Name);
            internalmessage.Append(" ");
            internalmessage.Append(message);
        }

        [Conditional("TRACE")]
        public void log(string format, params object[] args)
        {
        }

        [Conditional("TRACE")]
        public void LogWithCaller()
        {
            StringBuilder message = new StringBuilder();
            StackTrace stack = new StackTrace();
            message.Append(_name);
            message.Append("::");
            message.Append(stack.GetFrame(1).GetMethod().Name);
            message.Append(" from ");
            // Frame 2 is the caller's caller: if Save calls Write and Write calls this, the text
            // ends "Write from Save".
            message.Append(stack.GetFrame(2).GetMethod().Name);
        }

        public void newLine()
        {

        }
    }
}
