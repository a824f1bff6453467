/*
 * Writes messages to System.Diagnostics.Trace only while Enable is true, and starts disabled
 * unless it is constructed with true. The format overload runs string.Format only when enabled, so
 * a disabled log skips the formatting work.
 */
using System;
using System.Diagnostics;

namespace GalveRel
{
    #region Log

    public class Log
    {
        private bool _enable;

        public bool Enable
        {
            get
            {
                return _enable;
            }
            set
            {
                _enable = value;
            }
        }

        public Log() : this( false) { }
        public Log( bool run)
        {
            _enable = run;
        }

        public void log( String msg)
        {
            if( _enable)
            {
                Trace.WriteLine( msg);
            }
        }
        public void log( String format, params Object[] args)
        {
            if( _enable)
            {
                Trace.WriteLine(string.Format(format, args));
            }
        }

    }
    #endregion
}
