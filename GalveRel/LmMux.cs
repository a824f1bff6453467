/*
 * Maps each local LSAP byte to the connection that serves it. Registering also tells that
 * connection its own LSAP.
 */
using System.Collections.Generic;

namespace GalveRel
{
	/// <summary>
	/// LmMux
	/// </summary>
	//lap external defs
	internal class LmMux
	{
		private Dictionary<byte, LmpCallbackInterface> services;

		//m Constructors
		public LmMux()
		{
			services = new Dictionary<byte, LmpCallbackInterface>();
		}
		//m Connection handling
		public void register(byte lsap, LmpCallbackInterface connection)
		{
			// Dictionary.Add throws on a duplicate lsap before the connection's local LSAP is set.
			services.Add(lsap, connection);
			connection.lmpSetLocalLsap(lsap);
		}
		public LmpCallbackInterface getConnection(byte lsap)
		{
			if(!services.ContainsKey(lsap))
				return null;
			return services[lsap];
		}

		public Dictionary<byte, LmpCallbackInterface>.Enumerator getRegistered()
		{
			return services.GetEnumerator();
		}
	}
}
