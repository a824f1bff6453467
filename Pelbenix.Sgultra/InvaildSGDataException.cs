/*
 * Exception type for SG data errors, with the usual set of constructors: none, a message, a
 * message plus inner exception, and serialization.
 */
using System;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// データ取得かある程度分かっているときにエラーが発生した際に利用します。
    /// </summary>
    [global::System.Serializable]
    public class InvaildSGDataException : Exception
    {
        public InvaildSGDataException() { }
        public InvaildSGDataException(string message) : base(message) { }
        /// <summary>
        /// Restores the exception from serialized data, matching the Serializable attribute on the
        /// class.
        /// </summary>
        protected InvaildSGDataException(
	      System.Runtime.Serialization.SerializationInfo info,
	      System.Runtime.Serialization.StreamingContext context)
	      : base(info, context) { }
        public InvaildSGDataException(string message, Exception innerException)
            : base(message, innerException) { }
    }
}
