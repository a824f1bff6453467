/*
 * Per-LSAP connection state machine that sits between the station and a client callback. Calls
 * such as connectionRequest and connectConfirm build control frames and set the state. The station
 * then delivers incoming frames to lmpCallbackData, which routes them by state to readyData,
 * csetupData or activeData. Those handlers move between NOT_READY, READY, INCOMING, CSETUP and
 * ACTIVE and notify the client.
 */
using System;

namespace GalveRel
{
	/// <summary>
	/// LmpConnection
	/// </summary>
	//lap external defs
	internal class LmpConnection : LmpCallbackInterface, IrConnection
	{
		//defs.h
		public const int NOT_READY = 0x00;
		public const int READY     = 0x01;
		public const int CSETUP    = 0x02;
		public const int INCOMING  = 0x03;
		public const int ACTIVE    = 0x04;

		//m Static vars
		internal static Log _log = new Log();

		//m Member vars
		private int state;
		/// <summary>
		/// 0xFF marks an LSAP not yet assigned. localLsap is set by LmMux.register, and remoteLsap
		/// is learned from connect frames.
		/// </summary>
		private byte localLsap = 0xFF;
		private byte remoteLsap = 0xFF;
		private ConnectionCallbackInterface client;
		private LmpStation station;

		//m Constructors
		public LmpConnection(LmpStation station, ConnectionCallbackInterface client)
		{
			state = NOT_READY;
			this.station = station;
			this.client = client;
			// Links the client back to this connection so its callbacks can send replies.
			client.setConnection(this);
		}
		//m Events
		public void lmpCallbackConnectIndication()
		{	
			// A connect indication only lifts NOT_READY to READY and leaves any other state
			// unchanged.
			if(state == NOT_READY) {
				state = READY;
			}
		}
		public void lmpCallbackConnectConfirm()
		{
			if(state == NOT_READY) {
				state = READY;
			}
			client.connectionCallbackLink();
		}

		public void lmpCallbackData(LmpStation station, LmpFrame frame)
		{
			this.station = station;
			// Frames arriving in NOT_READY or INCOMING match no case and are ignored.
			switch(state) {
				case READY: 
					_log.log("readyData");
					readyData(frame); break;
				case CSETUP: 
					_log.log("csetupData");
					csetupData(frame); break;
				case ACTIVE: 
					_log.log("activeData");
					activeData(frame); break;
			} // end switch
		} // lmpCallbackData method
		public void lmpCallbackDisconnect()
		{
			client.connectionCallbackDisconnect();
			state = NOT_READY;
		}
		//m I/O
		public void lmpSetLocalLsap(byte lsap)
		{
			localLsap = lsap;
		}

		//m Event handling
		private void readyData(LmpFrame frame)
		{
			if(frame.isControl() && frame.getOpcode() == LmpFrame.LMPCONNECT) {
				// A connect frame with the A bit set, or any data frame, arriving while only READY
				// tears the link down. A request without the A bit moves the state to INCOMING,
				// records the sender's LSAP as remote, and leaves the client to confirm.
				if(frame.isABit()) {
					station.disconnectRequest();
					client.connectionCallbackDisconnect();
					state = NOT_READY;
				} else {
					state = INCOMING;
					remoteLsap = frame.getSlsap();
					client.connectionCallbackConnect(frame.getControlData());
				}
			} else if(!frame.isControl()) {
				station.disconnectRequest();
				client.connectionCallbackDisconnect();
				state = NOT_READY;
			}
		}
		private void csetupData(LmpFrame frame)
		{
			// The peer's A-bit connect reply completes the setup started by connectionRequest. A
			// disconnect or a fresh connect request instead returns the state to READY.
			if(frame.isControl() && frame.isABit() && frame.getOpcode() == LmpFrame.LMPCONNECT) {
				remoteLsap = frame.getSlsap();
				state = ACTIVE;
				client.connectionCallbackConfirm(frame.getControlData());
			} else if(frame.isControl()){
			   if(frame.getOpcode() == LmpFrame.LMPDISCONNECT || frame.getOpcode() == LmpFrame.LMPCONNECT) {
					client.connectionCallbackDisconnect();
					state = READY;
				}
			}
		}
		private void activeData(LmpFrame frame)
		{
			if(!frame.isControl()) {
				_log.log("activeData 1");
				byte[] ndata = frame.getFrame();
				// Frames shorter than 4 bytes are dropped. Otherwise the first 4 bytes are
				// stripped, so a 10-byte frame passes 6 bytes to the client.
				if(ndata == null || ndata.Length < 4) {
					_log.log("activeData: short frame dropped");
					return;
				}
				byte[] odata = new byte[ndata.Length-4];
				Array.Copy(ndata, 4, odata, 0, ndata.Length-4);
				client.connectionCallbackData(odata);
			} else if(frame.isControl() && !frame.isABit() && frame.getOpcode() == LmpFrame.LMPCONNECT) {
				_log.log("activeData 2");
				station.disconnectRequest();
				client.connectionCallbackDisconnect();
				state = NOT_READY;
			} else if(frame.isControl() && frame.getOpcode() == LmpFrame.LMPDISCONNECT) {
				_log.log("activeData 3");
				client.connectionCallbackDisconnect();
				state = READY;
			}
		}

		//m I/O
		public void linkConnectRequest(int address)
		{
			station.linkConnectRequest(address);
		}
		public bool discoveryRequest (DiscoveryCallbackInterface dCb)
		{	
			return station.discoveryRequest(dCb);
		}
		/// <summary>
		/// Sends an A-bit connect reply to the remoteLsap recorded in readyData and goes ACTIVE
		/// without waiting. The data gets a leading zero byte, so {0xAA} is sent as {0x00, 0xAA},
		/// and null is sent as {0x00}.
		/// </summary>
		public void connectConfirm(byte[] data)
		{
			byte[] cdata;
			if(data != null) {
				cdata = new byte[1 + data.Length];
				Array.Copy(data, 0, cdata, 1, data.Length);
			} else {
				cdata = new byte[1];
			}
			// Default no response data
			cdata[0]	= 0x0;
			LmpControlFrame frame = new LmpControlFrame(remoteLsap, localLsap, LmpFrame.LMPCONNECT, true, cdata);
			_log.log("data request: connectConfirm");
			station.dataRequest(frame);
			state = ACTIVE;
		}
		public bool dataRequest(byte[] data)
		{
			LmpFrame aframe;

			// Only ACTIVE connections send. In any other state nothing is sent and false is
			// returned. data must not be null, because its Length is read.
			if(state == ACTIVE) {
				aframe = new LmpFrame(2 + data.Length);
				aframe.setDlsap(remoteLsap);
				aframe.setSlsap(localLsap);
				aframe.putData(data);
				_log.log("data request: dataRequest");
				station.dataRequest(aframe);
				return true;
			}
			_log.log("data request: state = {0}", state);
			return false;
		}

		public void connectionRequest(byte rLsap)
		{
			connectionRequest(rLsap, null);
		}
		/// <summary>
		/// Sends a connect request to rLsap with the same zero-byte prefix, then waits in CSETUP
		/// for the reply that csetupData handles.
		/// </summary>
		public void connectionRequest(byte rLsap, byte[] data)
		{
			byte[] cdata = new byte[1 + (data == null ? 0 : data.Length)];
			// Default no response data
			cdata[0]	= 0x0;
			if(data != null) {
				Array.Copy(data, 0, cdata, 1, data.Length);
			}
			LmpControlFrame frame = new LmpControlFrame(rLsap, localLsap, LmpFrame.LMPCONNECT, false, cdata);
			_log.log("data request: connectionRequest");
			station.dataRequest(frame);
			state = CSETUP;
		}
		public void linkDisconnectRequest()
		{
			station.disconnectRequest();
		}

		public int getPacketSize()
		{
			return station.getPacketSize();
		}

		public int getMaxDataSize()
		{
			// Reserves 3 bytes of each packet, so a 64-byte packet allows 61 data bytes.
			return station.getPacketSize()-3;
		}

		public int getState()
		{
			return state;
		}

		public byte getLocalLsap()	
		{
			return localLsap;
		}

		public byte getRemoteLsap()
		{
			return remoteLsap;
		}
	}
}
