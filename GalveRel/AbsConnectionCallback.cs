/*
 * Base class for connection callbacks. Every handler is an empty virtual method except
 * connectionCallbackConnect, which refuses an incoming connect by asking the link to disconnect.
 * Subclasses override only the events they need.
 */
namespace GalveRel
{
	/// <summary>
	/// Summary description for AbsConnectionCallback.
	/// </summary>
	public abstract class AbsConnectionCallback : ConnectionCallbackInterface
	{
		protected IrConnection connection;

		//m Constructors
		protected AbsConnectionCallback()
		{
		}

		//m Events
		public virtual void connectionCallbackConnect(byte[] data)
		{
			// setConnection must run first, because connection stays null until then.
			connection.linkDisconnectRequest();
		}
		public virtual void connectionCallbackConfirm(byte[] data)
		{
		}
		public virtual void connectionCallbackLink()
		{
		}
		public virtual void connectionCallbackData(byte[] data)
		{
		}
		public virtual void connectionCallbackDisconnect()
		{
		}

		//m I/O
		public virtual void setConnection(IrConnection c)
		{
			connection = c;
		}
	}
}
