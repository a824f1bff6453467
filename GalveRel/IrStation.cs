using System.Threading;

namespace GalveRel
{
	/// <summary>
	/// IrStation
	/// </summary>
	//discovery and service register
	public  class IrStation
	{
		private LmMux mux;
		private IasStore store;
		private IasServer server;
		private IasClient client;
		private LmpStation station;
		// New LSAP used when registering a new connection
		private byte newLsap;
		// Old style - delegate callbacks
		private ConnectionCallbackInterface callback;
		// Lock for safe lsap generation
		private object _lsapLock = new object();


		//m Constructors
		public IrStation(IrSerial ser)
		{
			//create all the objects that will be needed
			mux = new LmMux();
			// The mux is created first because the station is built around it.
			station = new LmpStation(ser,mux);
			store = new IasStore();
			store.createClass("Device");
			store.registerAttr("Device","DeviceName","JIR alpha-4-pre");
			byte[] lmp={0x01,0x00,0x00};
			store.registerAttr("Device","IrLMPSupport",lmp);

			server = new IasServer(store);
			LmpConnection con= new LmpConnection(station,server);
			// LSAP 0 serves IAS queries and LSAP 1 is the IAS client, so generated LSAPs start at
			// 2.
			mux.register((byte)0x00,con);

			client = new IasClient();
			con= new LmpConnection(station,client);
			mux.register((byte)0x01,con);

			// New LSAP startup. Any new connections will start at lsap value 2
			// and increment by one each time.  See comments for function getLsap()
			// on wrapping conditions. 
			newLsap = 2;
		}

		//m I/O
		// This function runs the IrStation in a new thread
		public void run()
		{
			WaitCallback callback = new WaitCallback(innerRun);
			// Returns at once; the station loop runs on a thread-pool thread.
			ThreadPool.QueueUserWorkItem(callback);
		}
		// Equivalent to run()
		public void start()
		{
			run();
		}
		//
		// The guts of the run routine
		private void innerRun(object stateInfo)
		{
			station.run();
		}
		// This function stops the station
		public void Stop()
		{
			station.Stop();
		}

		private void muxRegister(byte lsap, LmpConnection conn)
		{
			mux.register(lsap,conn);
		}
		public void registerService(byte lsap, ConnectionCallbackInterface service)
		{
			LmpConnection con = new LmpConnection(station,service);
			// The mux adds with Dictionary.Add, so registering an LSAP that is already taken
			// throws.
			muxRegister(lsap,con);
		}
		public void iasCreateClass(string name)
		{
			store.createClass(name);
		}
		public void iasRegisterAttr(string cls, string name, object attr)
		{
			// A missing class is created instead of failing the registration.
			if(store.lookupClass(cls)==null) {
				store.createClass(cls);
			}
			store.registerAttr(cls,name,attr);
		}
		// Wraps back to 2 once the value passes 125;
		// it does not check whether an lsap is still in use.
		public byte getLsap()
		{
			byte ret;
			// The lock keeps two concurrent callers from getting the same value within one cycle.
			lock (_lsapLock) 
			{
				// Returns 2, 3, ... 126, then 3 again. After 126 the counter is reset to 2 and
				// incremented in the same call, so 2 is handed out only on the first cycle.
				ret = newLsap;
				if (newLsap > 125)
				{
					newLsap = 2;
				}
				newLsap++;
			}
			return ret;
		}

		public bool discoveryRequest(DiscoveryCallbackInterface dCb)
		{
			return station.discoveryRequest(dCb);
		}
		public void connectRequest(int address)
		{
			station.linkConnectRequest(address);
		}
		public void disconnectRequest()
		{
			station.disconnectRequest();
		}
		public void IasQueryGetValueByClass(IasQueryCallbackInterface caller, string className, string attrName)
		{
			client.getValueByClass(caller, className, attrName);
		}
	}
}
