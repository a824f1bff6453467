using GalveRel.OBEX;

namespace GalveRel.TTP {
    /// <summary>
    /// TTP types description
    /// </summary>
    abstract class TtpType {
	/// <summary>
	/// Integer codes for TTP frame kinds. The abstract class holds only constants.
	/// </summary>
	public const int DISCONNECT = 1;
	public const int DATA = 2;
    }
}
