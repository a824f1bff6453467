using System;

namespace Pelbenix {
  namespace Sgultra {
    /// <summary>
    /// The exception that is thrown when an Excel tab is not found.
    /// </summary>
    [Serializable]
		public class SGExcelTabNotFoundException : Exception {
    	public SGExcelTabNotFoundException() {}
    	public SGExcelTabNotFoundException(string message) : base(message) {}
    	/// <summary>
    	/// The serializer rebuilds the exception through this constructor; without it,
    	/// deserializing this type throws a SerializationException.
    	/// </summary>
    	protected SGExcelTabNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
    	  : base(info, context) {}
    	/// <summary>
    	/// Keeps the original failure available as InnerException.
    	/// </summary>
    	public SGExcelTabNotFoundException(string message, Exception innerException) : base(message, innerException) {}
    }
  }
}
