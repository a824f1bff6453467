/*
 * Runs an infrared link-access state machine over an IrSerial port. Run loops until Stop, calling
 * one Handle method per LapState; each handler reads at most one frame, sends any replies and sets
 * the next state. The upper layer posts requests through ConnectionRequest, DiscoveryRequest,
 * DataRequest and DisconnectRequest, which only set flags or queue payloads for the loop to act on
 * later, and it hears results through LapCallbackInterface. NDM answers discovery and incoming
 * SNRM frames; CONN, NRMS and SCLOSE serve the accepting side, and QUERY, SETUP, XMIT, NRMP and
 * PCLOSE serve the side that discovers and connects. Timers are DateTime deadlines checked on each
 * pass, and teardown paths put the port back to 9600 and 11 BOFs.
 */
using System;

namespace GalveRel
{
	public class Lap
	{
		/// <summary>
		/// Shared by all instances; every state change and protocol event is written here.
		/// </summary>
		internal static Log _log = new Log();
		
		#region State
		
		public enum LapState {OFFLINE, NDM, CONN, NRMS, SCLOSE, QUERY, SETUP, XMIT, NRMP, PCLOSE}
		/// <summary>
		/// new LapState() is the first member, OFFLINE, and Run sets OFFLINE again before looping.
		/// </summary>
		private LapState _state = new LapState();
		
		#endregion
		
		private LapFrame _frame;
		private IrSerial _serial;
		private System.Random _random;
		/// <summary>
		/// Starts true so that no discovery reply is due until a discovery frame has picked a slot.
		/// </summary>
		private bool _frameSent = true;
		/// <summary>
		/// Last discovery slot seen. 127 is above any slot taken from byte 12 other than the 0xFF
		/// end marker, so the next discovery frame always counts as a new round and a new random
		/// slot is drawn.
		/// </summary>
		private byte _olds = 127;
		private bool _unackedFrame;
		private bool _disconnect;
		/// <summary>
		/// Set whenever NDM reads a frame and cleared when a read returns null. While set, NDM
		/// ignores connect requests, and the request methods refuse new requests.
		/// </summary>
		private bool _mediaBusy;
		private bool _remoteBusy;
		private bool _localBusy;
		private bool _discoverRequest;
		private bool _conflictResolution;
		private bool _connectRequest;
		private byte[] _data;
		private int _slot;
		private int _slotCount;
		private int _retryCount;
		
		/// <summary>
		/// Options recieved by the remote site.
		/// </summary>
		private Options _remOptions;
		/// <summary>
		/// Options proposed by this comp.
		/// </summary>
		private Options _locOptions;
		
		/// <summary>
		/// Expire time used by frame timer.
		/// </summary>
		private System.DateTime _expireTime;
		/// <summary>
		/// Final-bit Time In link setup.
		/// </summary>
		private System.DateTime _fTime;
		/// <summary>
		/// Final-bit Time In active link.
		/// </summary>
		private System.DateTime _pTime;
		
		/// <summary>
		/// Replaced with a new list at the start of each discovery and handed to
		/// lapCallbackDiscovery when the round ends.
		/// </summary>
		private System.Collections.Generic.List<Device> _deviceLog;
		
		/// <summary>
		/// FIFO queue of payloads waiting to be sent. Index 0 is sent next, and ProcessNr puts an
		/// unacknowledged payload back at index 0.
		/// </summary>
		private System.Collections.Generic.List<byte[]> _outList;

		private LapCallbackInterface _callback;

		/// <summary>
		/// Watchdog period in tenths of a second for the connected secondary. 400 gives 40 s when
		/// passed to StartWdTimer.
		/// </summary>
		private int _timeout = 400;

		/// <summary>
		/// Destination address byte structure.
		/// </summary>
		private byte[] _dest;
		/// <summary>
		/// Connection Address.
		/// </summary>
		private byte _ca;
		/// <summary>
		/// Adapter adress (from other side) byte structure.
		/// </summary>
		private byte _da;
		/// <summary>
		/// Own device address.
		/// </summary>
		private int _NA;
		/// <summary>
		/// Destination address (remote again).
		/// </summary>
		private int _DA;
		/// <summary>
		/// Iframe sequence number.
		/// </summary>
		private int _Ns;
		/// <summary>
		/// Last good received Ns number.
		/// </summary>
		private int _Vr;
		/// <summary>
		/// Next Ns number to be used.
		/// </summary>
		private int _Vs;
		/// <summary>
		/// Ns of outstanding frame, or last ackned number.
		/// </summary>
		private int _As;
		
		private bool _isAlive = true;

		/// <summary>
		/// Last logged state.
		/// </summary>
		private LapState _oldState;
		
		/// <summary>
		/// Counts down the immediate polls left after data moves. StartPTime sends the next poll at
		/// once while this is above zero and waits 450 ms otherwise.
		/// </summary>
		private int _fastTimer;
		
		public int PacketSize
		{
			// Reflects only what was read from the peer's SNRM or UA; before that it is whatever
			// SetDefault gave.
			get { return _remOptions.DataSizeValue; }
		}
		
		public Lap(IrSerial serial, LapCallbackInterface cb, int iTimeout)
		{
			_serial = serial;
			
			// iTimeout is taken in seconds: StartWdTimer counts tenths, so iTimeout 4 becomes 40
			// tenths, which is 4000 ms.
			_timeout = iTimeout * 10;

			_callback = cb;
			_disconnect = false;
			
			// The seed is only the current millisecond (0–999), so two instances started in the
			// same millisecond draw the same addresses.
			_random = new System.Random(System.DateTime.Now.Millisecond);
			
			_outList = new System.Collections.Generic.List<byte[]>();
			
			_locOptions = new Options();
			_remOptions = new Options();
		}
		
		/// <summary>
		/// Read by HandleNrms and HandleXmit, so it only acts once the link is in NRMS or XMIT.
		/// </summary>
		public void DisconnectRequest()
		{
			_disconnect = true;
		}
		
		/// <summary>
		/// Only records the target. HandleNdm sends the SNRM on a later pass, and the return value
		/// reports only whether the request was recorded, not whether a link came up.
		/// </summary>
		public bool ConnectionRequest(int dest)
		{
			if(!_mediaBusy && !_localBusy && !_remoteBusy)
			{
				_connectRequest = true;
				_DA = dest;
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// The request is acted on only in NDM. When resolveConflict is set, the conflict flag goes
		/// out in each discovery frame, and a peer in NDM that sees it draws a new NA.
		/// </summary>
		public bool DiscoveryRequest(bool resolveConflict)
		{
			if(!_mediaBusy && !_localBusy && !_remoteBusy)
			{
				_discoverRequest = true;
				_conflictResolution = resolveConflict;
				return true;
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Queued payloads are discarded when a connection is started or accepted, because
		/// HandleNdm and HandleCon both clear _outList.
		/// </summary>
		public void DataRequest(byte[] data)
		{
			_outList.Add(data);
		}
		
		public void Stop()
		{
			// The loop sees this only after the current handler returns, so one more pass may run
			// against the port being closed.
			_isAlive = false;
			_serial.Close();
		}

		public void Run()
		{
			_state = LapState.OFFLINE;
			
			_log.log("[IN while] Lap::Run()");
			while(_isAlive)
			{
				// _oldState starts as OFFLINE, so the first OFFLINE is not logged; only later
				// changes are.
				if(_state != _oldState)
				{
					_oldState = _state;
					_log.log("State: {0}", _state);
				}

				switch(_state)
				{
					case LapState.OFFLINE:
						HandleOffline();
						break;
					
					case LapState.NDM:						
						HandleNdm();
						break;

					case LapState.CONN:
						HandleCon();
						break;
					
					case LapState.NRMS:
						HandleNrms();
						break;
					
					case LapState.SCLOSE:
						HandleSclose();
						break;

					case LapState.QUERY:
						HandleQuery();
						break;
					
					case LapState.SETUP:
						HandleSetup();
						break;

					case LapState.XMIT:
						HandleXmit();
						break;

					case LapState.NRMP:
						HandleNrmp();
						break;
					
					case LapState.PCLOSE:
						HandlePclose();
						break;
				}
			}
			
			_log.log("[OUT while] Lap::Run()");
		}
		
		private void HandleOffline()
		{
			// NA is a random 32-bit address; discovery replies and SNRM targets are matched
			// against it.
			_NA = _random.Next();
			_log.log("Starting with NA(random): {0}", _NA.ToString("X8"));
			
			// Resets the slot tracker so that the first discovery frame heard in NDM starts a
			// fresh round.
			_olds = 127;
			
			_state = LapState.NDM;
			_mediaBusy = false;
		}
		
		private void HandleNdm()
		{
			if(_discoverRequest)
			{
				_discoverRequest = false;
				if(!_remoteBusy && !_localBusy)
				{
					// _slotCount numbers the outgoing discovery frames. HandleQuery sends slots 1
					// to 5 after this slot 0, 100 ms apart, then an end frame.
					_slotCount = 0;
					SendDiscovery(false);
					StartWdTimer(1);
					
					_deviceLog = new System.Collections.Generic.List<Device>();
					_state = LapState.QUERY;
					return;
				}
				else
				{
				_log.log("signal problem to upperlayer (not needed, done at posting of request)");
				}
			}
			
			if(_connectRequest && !_mediaBusy)
			{
				_connectRequest = false;
				_outList.Clear();
				// Picks a connection address in the range 1 to 126: the low byte 0–255 taken
				// modulo 126 gives 0–125, and adding 1 gives 1–126. For example, 0xFF gives 255 %
				// 126 = 3, so the address is 4.
				_ca = (byte)((_random.Next() & 0xFF) % 126 + 1);
				
				_log.log("send u:snrm:cmd:P:ca:dest");
				
				_locOptions.SetDefault();
				
				LapSnrmFrame snrmFrame = new LapSnrmFrame(_locOptions);
				snrmFrame.OrigAddressInt = _NA;
				snrmFrame.DestAddressInt = _DA;
				snrmFrame.ConnectAddress = _ca;
				snrmFrame.SetPoll();
				
				_serial.WriteFrame(snrmFrame.Frame);
				
				// Waits 50 tenths, or 5 s, for the UA; HandleSetup tears down after that.
				StartWdTimer(50);
				
				_state = LapState.SETUP;
				_mediaBusy = true;
			}
			else
			{
				// No connect request, or the medium is busy: this pass only listens, and any frame
				// read marks the medium busy.
				Frame frameRecvd = _serial.ReadFrame();
				if(frameRecvd == null)
				{
					_mediaBusy = false;
				}
				else
				{
					_mediaBusy = true;

					byte[] frameData = frameRecvd.Data;
					//used for xid msg only, should be packaged into it
					if(frameData.Length > 12 &&
						3 == (frameData[1] & 0x03) &&		//unnumbered format
						0x01 == (frameData[0] & 0x01) &&	//response
						0x2F == (frameData[1] & 0xEF))	//XID function
					{
						// Slot byte 0xFF marks the end of discovery, so the slot tracker resets
						// for the next round.
						if(0xFF == (frameData[12] & 0xFF))
						{
							_log.log("Got End-Discovery - XID - Cmd");
							_olds = 127;
						}
						else
						{
							int curSlot = frameData[12] & 0xFF;
							int maxSlot = frameData[11] & 0x03;
							// The two low bits of byte 11 map to the highest slot number: 0 gives
							// 0, 1 gives 5, and 2 or 3 give 7.
							maxSlot = maxSlot == 1 ? 5 : maxSlot == 0 ? 0 : 7;
							
							_log.log("Got Discovery-XID-Cmd ({0}) {1}", maxSlot + 1, curSlot);

							// A slot number no higher than the last one seen means a new round, so
							// a reply slot is drawn between curSlot and maxSlot. For example, with
							// maxSlot 5, curSlot 0 and random bits 17, 17 % 5 = 2, so the reply
							// goes in slot 2. When curSlot equals maxSlot, the slot is curSlot
							// itself.
							if(curSlot <= _olds)
							{
								_slot = _random.Next() & 0x1F;
								if((maxSlot - curSlot) != 0)
								{
									_slot %= maxSlot - curSlot;
								}
								else
								{
									_slot = 0;
								}
								_slot += curSlot;

								_log.log("Randomizer, frame slot={0}", _slot);
								
								_frameSent = false;
							}
							_olds = (byte)curSlot;

							// Replies once per round, on the first discovery frame whose slot has
							// reached the drawn one. _frameSent stops a second reply in the same
							// round.
							if(curSlot >= _slot && !_frameSent)
							{
								if((frameData[11] & 0x04) == 0x04)
								{
									_NA = _random.Next();
									_log.log("Generated new NA: {0:X8}", _NA);
								}

								byte[] info = CreateDefaultInfo();
								
								LapXIDFrame lapRspFrame = new LapXIDFrame(true, info.Length);

								lapRspFrame.OrigAddressInt = _NA;
								byte[] temp = new Byte[0x04];
								// Bytes 3–6 of the received frame, the sender's address, become
								// the destination address of the reply.
								System.Array.Copy(frameData, 3, temp, 0, 4);
								lapRspFrame.DestAddressByte = temp;
								lapRspFrame.SetMaxSlot(maxSlot+1);
								lapRspFrame.SetAddressConflict((frameData[11] & 0x04) == 0x04);
								lapRspFrame.SetSlot(frameData[12]);
								lapRspFrame.Info = info;
								
								_serial.WriteFrame(lapRspFrame.Frame);
								_log.log("Reply sent");
								
								_frameSent = true;
							}
						}
					}
					else if(frameData.Length > 1 &&
							  3 == (frameData[1] & 0x03) &&	//unnumbered format
							  0x10 == (frameData[1] & 0x10) &&	//poll
							  0x83 == (frameData[1] & 0xEF))   //SNRM
					{
						_log.log("Recv u:snrm:cmd:P");
						
						// The connect address and origin are stored even when the SNRM is not for
						// this device; only a match with _NA moves to CONN and reads the remote
						// options.
						LapSnrmFrame snrmFrame = (LapSnrmFrame) LapFrame.newFrame(frameRecvd);
						_dest = snrmFrame.OrigAddressByte;
						_ca = snrmFrame.ConnectAddress;

						if(_NA == snrmFrame.DestAddressInt)
						{
							_state = LapState.CONN;
							
							_remOptions.SetDefault();
							snrmFrame.GetOption(_remOptions);
						}
						else
						{
							_log.log("Not to us");
						}
						
						_log.log("From: {0:X8}", snrmFrame.OrigAddressInt);
						_log.log("To  : {0:X8}", snrmFrame.DestAddressInt);
						_log.log("Addr: {0:X8}", snrmFrame.ConnectAddress);
					}
				}
			}
		}
		
		private void HandleCon()
		{
			// The callback decides whether to accept. On refusal the state returns to NDM without
			// sending a reply.
			if(!_callback.lapCallbackConnect())
			{
				_state = LapState.NDM;
			}
			else
			{
				//empty out any waiting frames
				_outList.Clear();
				
				_log.log("Accept connection");

				_locOptions.SetDefault();
				// Local options start from defaults and are narrowed against what the peer
				// offered. The result goes into the UA and sets the port's BOFs and speed.
				_locOptions.matchOptions(_remOptions);
				
				LapUaFrame uaFrame = new LapUaFrame(_ca, true);
				uaFrame.DestAddressByte = _dest;
				uaFrame.OrigAddressInt = _NA;
				
				uaFrame.SetFinal();
				uaFrame.SetParameters(_locOptions);
				
				_serial.WriteFrame(uaFrame.Frame);
				
				_serial.SetRemBofs(_remOptions.BofValue);
				_serial.SetLocBofs(_locOptions.BofValue);
				_serial.SetSpeed(_locOptions.BaudValue);
				
				// LinkDiscValue is in seconds and is stored in tenths, so 3 becomes 30, a 3 s
				// watchdog.
				_timeout = _locOptions.LinkDiscValue * 10;
				
				_remoteBusy = _localBusy = false;
				_Vr = _Vs = 0;
				// 7 keeps the first poll from matching _As in SendNrmResponse. The peer's first Nr
				// is 0, so it goes to the new-data branch and not to a resend of the null _data.
				_As = 7;
				_unackedFrame = false;
				_data = null;
				
				// 20 tenths, or 2 s, for the first poll to arrive; each handled poll after that
				// restarts the watchdog with _timeout.
				StartWdTimer(20);
				
				_state = LapState.NRMS;
			}
		}
		
		private void HandleNrms()
		{
			// Only the state changes here; the rest of this pass still reads and handles one frame
			// before SCLOSE takes over.
			if(_disconnect)
			{
				_state = LapState.SCLOSE;
				_disconnect = false;
			}
						
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				// No poll before the watchdog deadline: the link is dropped and the port goes back
				// to 9600 and 11 BOFs.
				if(System.DateTime.Now > _expireTime)
				{
					_olds = 127;
					_callback.lapCallbackDisconnect();
					_serial.SetSpeed(9600);
					_serial.SetRemBofs(11);
					_serial.SetLocBofs(11);
					_timeout = 400;
					_state = LapState.NDM;
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);
			
			// Frames for another connection address are dropped without a reply.
			if(_ca != _frame.Address)
			{
				return;
			}
			
			// A poll whose Nr is neither Vs nor, while a frame is outstanding, its Ns cannot be
			// matched to anything sent, so an RD response is sent and the link moves to closing.
			if(_frame.IsInformation && _frame.IsControl && _frame.IsPoll && InvaildNr(((LapIFrame) _frame).Nr, _Vs, _unackedFrame, _As))
			{
				SendURdRspF();
				_state = LapState.SCLOSE;
			}
			else if(_frame.IsInformation && _frame.IsControl && _frame.IsPoll)
			{
				if(!_localBusy)
				{
					_Ns = ((LapIFrame) _frame).Ns;

					// Only the next expected Ns is delivered, and Vr then advances modulo 8, for
					// example 7 to 0. An out-of-order frame gets an S response that repeats the
					// current Vr.
					if(_Ns == _Vr)
					{
						_log.log("Recv I:cmd:Ns:Nr:P ++1");
						
						_Vr = (_Vr + 1) % 8;
						_callback.lapCallbackData(_frame.Frame);
						
						SendNrmResponse(((LapIFrame) _frame).Nr);
					}
					else
					{
						_log.log("Recv I:cmd:Ns:Nr:P ++2");

						SendSResponse();
					}
				}
				else
				{
					_log.log("Recv I:cmd:Ns:Nr:P ++3");
					
					SendNrmResponse(((LapSFrame) _frame).Nr);
				}

				// Any handled poll restarts the watchdog, so the link stays up as long as the
				// primary keeps polling.
				StartWdTimer(_timeout);
			}

			else if(_frame.IsSupervisory && _frame.IsControl && _frame.IsPoll && InvaildNr(((LapSFrame) _frame).Nr, _Vs, _unackedFrame, _As))
			{
				SendURdRspF();
				_state = LapState.SCLOSE;
			}
			else if(_frame.IsSupervisory && _frame.IsControl && _frame.SupervisoryControl == 0)
			{
				_remoteBusy = false;
				SendNrmResponse(((LapSFrame) _frame).Nr);
				
				StartWdTimer(_timeout);
			}
			else if(_frame.IsSupervisory && _frame.IsControl && _frame.SupervisoryControl == 1)
			{
				_log.log("Got Receive not ready");
				_remoteBusy = true;
				SendNrmResponse(((LapSFrame) _frame).Nr);
				
				StartWdTimer(_timeout);
			}
			else if(_frame.IsSupervisory && _frame.IsControl && (_frame.SupervisoryControl == 2 || _frame.SupervisoryControl == 3))
			{
				_log.log("Got Reject");
				SendNrmResponse(((LapSFrame) _frame).Nr);

				StartWdTimer(_timeout);
			}

			else if(_frame.IsUnnumbered && _frame.IsPoll && _frame.UnnumberedControl() == 0x83)
			{
				_log.log("Got snrm frame");
				SendURdRspF();
				_state = LapState.SCLOSE;
			}
			else if(_frame.IsUnnumbered && _frame.IsPoll && _frame.UnnumberedControl() == 0x43)
			{
				_log.log("Got disconnect frame");
				
				// The UA acknowledging the DISC is written before the port is reset and the upper
				// layer is told.
				LapUaFrame uaFrame = new LapUaFrame(_ca, false);
				
				uaFrame.SetFinal();
				uaFrame.OrigAddressInt = _NA;
				uaFrame.DestAddressByte = _dest;
				
				_serial.WriteFrame(uaFrame.Frame);
				
				_serial.SetSpeed(9600);
				_serial.SetRemBofs(11);
				_serial.SetLocBofs(11);
				
				_timeout = 400;

				_olds = 127;
				_state = LapState.NDM;
				_callback.lapCallbackDisconnect();
			}
			
			else if(_frame.IsControl && _frame.IsPoll)
			{
				_log.log("Recv x:x:cmd:P");
				SendSResponse();
			}
		}	
		
		private void HandleSclose()
		{
			// While closing, the only way out is a DISC from the peer or the watchdog running out;
			// any other poll is answered with RD again.
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				_log.log("Got empty frame");
				if(System.DateTime.Now > _expireTime)
				{
					_olds = 127;
					_callback.lapCallbackDisconnect();
					_serial.SetSpeed(9600);
					_serial.SetRemBofs(11);
					_serial.SetLocBofs(11);
					_timeout = 400;
					_state = LapState.NDM;
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);
						
			if(_ca != _frame.Address)
			{
				return;
			}
			
			if(_frame.IsUnnumbered && _frame.IsPoll && _frame.UnnumberedControl() == 0x43)
			{
				_log.log("Got disconnect frame");
				//send UA!
				LapUaFrame uaFrame = new LapUaFrame(_ca, false);
				
				uaFrame.SetFinal();
				uaFrame.OrigAddressInt = _NA;
				uaFrame.DestAddressByte = _dest;
				
				_serial.WriteFrame(uaFrame.Frame);
				
				_serial.SetSpeed(9600);
				_serial.SetRemBofs(11);
				_serial.SetLocBofs(11);
				
				_timeout = 400;

				_olds = 127;
				_state = LapState.NDM;
				_callback.lapCallbackDisconnect();
				
			}
			else if(_frame.IsControl && _frame.IsPoll)
			{
				SendURdRspF();
			}
		}
		
		private void HandleQuery()
		{
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				_log.log("Got empty frame");
				if(System.DateTime.Now > _expireTime)
				{
					// Each slot lasts 100 ms. After slot 5 runs out, the end frame goes out and
					// the collected devices are reported, so a round covers six slots.
					if(_slotCount < 5)
					{
						_slotCount++;
						SendDiscovery(false);
						StartWdTimer(1);
					}
					else
					{
						SendDiscovery(true);
						_state = LapState.NDM;
						_callback.lapCallbackDiscovery(_deviceLog);
					}
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);

			// Only frames carrying this address are looked at here; the rest are dropped.
			if(_frame.Address != 0x7F)
			{
				return;
			}
			
			if(_frame.IsUnnumbered && _frame.IsResponse && (_frame.UnnumberedResponse() & 0xFF) == 0xAF)
			{
				LapXIDFrame ipFrame = (LapXIDFrame) _frame;
				// Replies whose destination is not this device's NA belong to another discoverer's
				// round and are not logged as devices.
				if(ipFrame.DestAddressInt == _NA)
				{
					_log.log("Got XIDr for us!");
					Device device = new Device(ipFrame.OrigAddressInt, ipFrame.Info);
					
					_deviceLog.Add(device);
				}
				else
				{
					_log.log("Got XIDr, not for us");
				}
			}

			// The deadline is checked again after a reply, so a steady flow of replies cannot hold
			// the round open past a slot's end.
			if(System.DateTime.Now > _expireTime)
			{
				if(_slotCount < 5)
				{
					_slotCount++;
					SendDiscovery(false);
					StartWdTimer(1);
				}
				else
				{
					SendDiscovery(true);
					_state = LapState.NDM;
					_callback.lapCallbackDiscovery(_deviceLog);
				}
			}
		}
		
		private void HandleSetup()
		{
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				_log.log("Got empty frame");
				if(System.DateTime.Now > _expireTime)
				{
					_callback.lapCallbackDisconnect();

					_serial.SetSpeed(9600);
					_serial.SetRemBofs(11);
					_serial.SetLocBofs(11);
					
					_timeout = 400;

					_state = LapState.NDM;
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);
						
			if(_ca != _frame.Address)
			{
				// Frames for another connection address are ignored while the 5 s setup watchdog
				// keeps running.
				_log.log("Cot connect for wrong address ({0:X2} != {1:X2})",
				         _ca, _frame.Address);
				
				return;
			}
			
			if(_frame.IsUnnumbered && _frame.IsResponse && (_frame.UnnumberedResponse() & 0xFF) == 0x63)
			{
				LapUaFrame uaFrame = (LapUaFrame) _frame;
				if(uaFrame.DestAddressInt == _NA)
				{
					_log.log("Got Uar for us!");

					_localBusy = _remoteBusy = false;
					// Unlike the accepting side, As starts at 0 here. That is harmless because
					// ProcessNr also needs _unackedFrame, which is false.
					_Vr = _Vs = _As = 0;
					_unackedFrame = false;
					
					_remOptions.SetDefault();
					uaFrame.GetOption(_remOptions);
					
					_locOptions.SetDefault();
					_locOptions.matchOptions(_remOptions);
					
					_serial.SetRemBofs(_remOptions.BofValue);
					_serial.SetLocBofs(_locOptions.BofValue);
					_serial.SetSpeed(_locOptions.BaudValue);

					_timeout = _locOptions.LinkDiscValue * 10;
					
					
					// The first receive-ready poll with Nr 0 opens the data phase; its answer is
					// handled in NRMP under a 3 s final timer.
					LapSFrame sFrame = new LapSFrame(_ca, 0);
					
					sFrame.SetType(0);
					sFrame.SetControl();
					sFrame.SetPoll();
					
					_serial.WriteFrame(sFrame.Frame);
					
					_callback.lapCallbackConnectConfirm();
					
					_retryCount = 0;
					StartFTime();
					
					_state = LapState.NRMP;
				}
				else
				{
					_log.log("Got UAr, not for us");
				}
			}
			
			if(System.DateTime.Now > _expireTime)
			{
				_callback.lapCallbackDisconnect();
				_serial.SetSpeed(9600);
				_serial.SetRemBofs(11);
				_serial.SetLocBofs(11);
				
				_timeout = 400;

				_state = LapState.NDM;
			}
		}
		
		private void HandleXmit()
		{
			if(_disconnect)
			{
				_disconnect = false;
				// The deadline moves to the minimum value before the DISC goes out, and PCLOSE
				// then waits 3 s for its UA.
				_pTime = System.DateTime.MinValue;
				SendUDiscCmdP();
				StartFTime();
				
				_state = LapState.PCLOSE;
			}
			else
			{
				// Sends only once the poll delay set by StartPTime has passed. Each send is a
				// polled command, followed by a wait for the final response in NRMP.
				if(System.DateTime.Now > _pTime)
				{
					if(!_remoteBusy)
					{
						if(_outList.Count != 0)
						{
							_data = (byte[]) _outList[0];
							_outList.RemoveAt(0);
							
							//send data packet
							SendICmd(_Vs, _Vr, _data);
							
							// After data is sent, the next four replies lead to immediate polls,
							// so queued data moves without the 450 ms gap.
							_fastTimer = 4;
							
							_unackedFrame = true;

							// Records the Ns just used so that a reply whose Nr still equals it
							// can be matched and the frame resent.
							_As = _Vs;
							_Vs = (_Vs + 1) % 8;
						}
						else
						{
							SendSCommand();
						}
					}
					else
					{
						SendSCommand();
					}
					StartFTime();
		
					_state = LapState.NRMP;
				}
			}
			try{
			// Keeps the wait for _pTime from spinning the CPU; XMIT never reads the port.
			System.Threading.Thread.Sleep(10);
			} catch(System.Exception e) {_log.log("Exception: {0}", e.ToString()); }
		}

		private void HandleNrmp()
		{
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				_log.log("Got empty frame");
				// _fTime is the minimum value while no answer is due. Each 3 s without an answer
				// resends the poll, and the link drops when the count reaches 15, about 48 s after
				// the last poll was answered.
				if(_fTime != System.DateTime.MinValue && System.DateTime.Now > _fTime)
				{
					if(_retryCount >= 15)
					{
						_callback.lapCallbackDisconnect();
						_serial.SetSpeed(9600);
						_serial.SetRemBofs(11);
						_serial.SetLocBofs(11);
						_timeout = 400;
						_log.log("Exceeded retry count, disconnect");
						_callback.lapCallbackDisconnect();
						_state = LapState.NDM;
						return;
					}
					
					SendSCommand();
					
					_retryCount++;
					
					StartFTime();
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);
						
			if(_ca != _frame.Address)
			{
				_log.log("Cot connect for wrong address ({0:X2} != {1:X2})",
				         _ca, _frame.Address);
				return;
			}
			
			if(_frame.IsInformation && _frame.IsResponse && _frame.IsFinal)
			{
				_log.log("Got I frame");
				if(InvaildNr(((LapIFrame) _frame).Nr, _Vs, _unackedFrame, _As))
				{
					_log.log("Invaild NR in I frame");

					SendUDiscCmdP();
					
					_state = LapState.PCLOSE;
					return;
				}
				
				// A valid final response stops the retry timer and clears the retry count before
				// state moves on.
				_fTime = System.DateTime.MinValue;
				_retryCount = 0;

				ProcessNr(((LapIFrame) _frame).Nr);
				
				if(!_localBusy)
				{
					_Ns = ((LapIFrame) _frame).Ns;

					// Only the expected Ns is delivered; out-of-order data is dropped without a
					// reject, and the next poll repeats Vr.
					if(_Ns == _Vr)
					{
						_Vr = (_Vr + 1) % 8;
						_callback.lapCallbackData(_frame.Frame);
					}
				}
				//send regular response
				
				_fastTimer = 4;
				
				// With _fastTimer just set to 4, the next poll goes out at once.
				StartPTime();
				_state = LapState.XMIT;
			}
			else if(_frame.IsSupervisory && _frame.IsResponse && _frame.IsFinal && InvaildNr(((LapSFrame) _frame).Nr, _Vs, _unackedFrame, _As))
			{
				_log.log("Got S frame with invaild NR");

				SendUDiscCmdP();
				
				_state = LapState.PCLOSE;
			}
			else if(_frame.IsSupervisory && _frame.IsResponse && _frame.supervisoryResponse == 0)
			{
				_log.log("Got receive ready");
				_fTime = System.DateTime.MinValue;
				_retryCount = 0;

				ProcessNr(((LapSFrame) _frame).Nr);
				
				_remoteBusy = false;
				//send regular response
				
				if(_fastTimer > 0) { _fastTimer--;	}

				StartPTime();
				_state = LapState.XMIT;
			}	
			else if(_frame.IsSupervisory && _frame.IsResponse && _frame.supervisoryResponse == 1)
			{
				_log.log("Got Receive Not Ready");
				_fTime = System.DateTime.MinValue;
				_retryCount = 0;

				ProcessNr(((LapSFrame) _frame).Nr);
				
				_remoteBusy = true;

				if(_fastTimer > 0) { _fastTimer--;	}

				StartPTime();
				_state = LapState.XMIT;
			}
			else if(_frame.IsSupervisory && _frame.IsResponse && (_frame.supervisoryResponse == 2 || _frame.supervisoryResponse == 3))
			{
				_log.log("Got Reject");
				_fTime = System.DateTime.MinValue;
				_retryCount = 0;
				
				ProcessNr(((LapSFrame) _frame).Nr);

				_remoteBusy = true;

				if(_fastTimer > 0) { _fastTimer--;	}

				StartPTime();
				_state = LapState.XMIT;
			}
			
			else if(_frame.IsUnnumbered && _frame.IsFinal && _frame.UnnumberedResponse() == 0x43)
			{ //RD
				_log.log("Got rd frame");

				SendUDiscCmdP();
				
				_retryCount = 0;
				StartFTime();
				
				_state = LapState.PCLOSE;
			}
			else if(_frame.IsUnnumbered && _frame.IsFinal && (_frame.UnnumberedResponse() & 0xFF) == 0x87)
			{ //FRMR
				_log.log("Got frmr frame");

				SendUDiscCmdP();
				
				_retryCount = 0;
				StartFTime();
				
				_state = LapState.PCLOSE;
			}
			
			else if(_frame.IsResponse && _frame.IsFinal)
			{
				_log.log("Got rsp:P");
				SendSCommand();
			}
			
			else if(_frame.IsControl && (_frame.IsSupervisory || _frame.IsInformation))
			{
				_log.log("Got command frame?!?!?");

				//tear down
				_serial.SetSpeed(9600);
				_serial.SetRemBofs(11);
				_serial.SetLocBofs(11);
				_timeout = 400;
				_callback.lapCallbackDisconnect();
				_state = LapState.NDM;
				return;
			}
			
			else
			{
				_log.log("Got x:x:x:x frame");
			}
		}
		
		private void HandlePclose()
		{
			Frame frameRecvd = _serial.ReadFrame();
			if(frameRecvd == null)
			{
				// The DISC is resent every 3 s up to three times; on the next expiry the link is
				// dropped without a UA.
				if(_fTime != System.DateTime.MinValue && System.DateTime.Now > _fTime)
				{
					if(_retryCount >= 3)
					{
						_serial.SetSpeed(9600);
						_serial.SetRemBofs(11);
						_serial.SetLocBofs(11);
						
						_timeout = 400;
						
						_callback.lapCallbackDisconnect();
						
						_state = LapState.NDM;
						return;
					}
					
					SendUDiscCmdP();
					
					_retryCount++;
					
					StartFTime();
				}
				return;
			}
			_frame = LapFrame.newFrame(frameRecvd);
			
			if(_ca != _frame.Address)
			{
				return;
			}

			// The peer's UA confirms the disconnect, so the port goes back to 9600 and 11 BOFs and
			// the upper layer is told.
			if(_frame.IsUnnumbered && _frame.IsResponse && _frame.IsFinal && _frame.UnnumberedResponse() == 0x63)
			{ //UA
				_serial.SetSpeed(9600);
				_serial.SetRemBofs(11);
				_serial.SetLocBofs(11);
				
				_timeout = 400;
				_callback.lapCallbackDisconnect();
				_state = LapState.NDM;
			}
		}
	
		/// <summary>
		/// Starts the watchdog timer.
		/// </summary>
		/// <param name="timeout">
		/// Timeout in 1/10th of a second.
		/// </param>
		private void StartWdTimer(int timeout)
		{
			// For example, 20 tenths becomes 2000 ms and the default _timeout of 400 becomes 40 s.
			_expireTime = System.DateTime.Now.AddMilliseconds(100 * timeout);
		}
		
		private void StartFTime()
		{
			// Fixed 3 s final-response timer shared by NRMP and PCLOSE.
			_fTime = System.DateTime.Now.AddMilliseconds(3000);
		}
		
		private void StartPTime()
		{
			// While fast polls remain, the deadline is now and XMIT sends on its next pass;
			// otherwise the poll waits 450 ms.
			if(_fastTimer > 0)
			{
				//no wait!
				_pTime = System.DateTime.Now;
			}
			else
			{
				_pTime = System.DateTime.Now.AddMilliseconds(450);
			}
		}

		/// <summary>
		/// Checks whether a received nr is invalid. It is valid when it
		/// equals the current send sequence number, or the number of
		/// the outstanding frame if there is one.
		/// </summary>
		/// <param name="anr">Recieved nr</param>
		/// <param name="avs">Current onair sequence number.</param>
		/// <param name="aunackedFrame">Is there an unacked frame.</param>
		/// <param name="aas">Last acked frame.</param>
		/// <returns>true if the nr is invalid.</returns>
		private bool InvaildNr(int anr, int avs, bool aunackedFrame, int aas)
		{
			// For example, with Vs 3, a frame outstanding and As 2: Nr 3 acknowledges it, Nr 2
			// says it was missed, and Nr 5 is invalid. With nothing outstanding, only Nr 3 is
			// valid.
			if(anr == avs || (aunackedFrame == true && anr == aas))
			{
				return false;
			}
			
			return true;
		}	
		
		private void SendNrmResponse(int Nr)
		{
			_log.log("sendNrmResponse({0})", Nr);
			
			//local can be busy, but we must answer anyway
			if(!_remoteBusy)
			{
				// The peer's Nr still equals the Ns of the last frame sent, so the same payload is
				// resent under the same number.
				if(Nr == _As)
				{
					//send same old data
					_log.log("nrmr 1");
					SendIRsp(_As, _Vr, _data);
					
					_unackedFrame = false;
				}
				else if(_outList.Count != 0 && Nr == _Vs)
				{
					_log.log("nrmr 2 [Nr {0}, As {1}, Vs {2}, List {3}]", Nr, _As, _Vs, _outList.Count);
					
					_data = (byte[]) _outList[0];
					_outList.RemoveAt(0);
					
					//send new data
					SendIRsp(_Vs, _Vr, _data);
					
					_unackedFrame = true;
					
					_As = _Vs;
					_Vs = (_Vs + 1) % 8;
				}
				else
				{
					_log.log("nrmr 3 [Nr {0}, As {1}, Vs {2}, List {3}]", Nr, _As, _Vs, _outList.Count);
					
					//dont have any new data, so poll 
					SendSResponse();
				}
			}
			else
			{
				//no data until remote can accept it
				_log.log("remote busy");
				SendSResponse();
			}
		}
		
		private void ProcessNr(int nr)
		{
			// When the peer's Nr still equals the Ns of the outstanding frame, that frame was not
			// received. It is put back at the head of the queue and Vs goes back to its Ns, so the
			// next send repeats it under its old number, and the unacked flag is cleared so it is
			// requeued only once.
			if(nr == _As && _unackedFrame)
			{
				_outList.Insert(0, _data);
				_Vs = _As;
				_unackedFrame = false;
			}
		}
		
		private void SendIRsp(int As, int Vr, byte[] data)
		{
			LapIFrame lapRspFrame = new LapIFrame(data);
						
			lapRspFrame.SetAddr(_ca);
			// The first argument fills the Nr position and the second the Ns position, so callers
			// pass Vr as the acknowledgement and As or Vs as the frame number.
			lapRspFrame.SetNrNs(Vr, As);
			
			if(data != null)
			{
				lapRspFrame.CopyData(data);
			}

			_log.log("Lap::SendIRsp \nLapIFrame [{0}]", BitConverter.ToString(lapRspFrame.Frame));
			_serial.WriteFrame(lapRspFrame.Frame);
		}
		
		private void SendICmd(int As, int Vr, byte[] data)
		{
			LapIFrame lapRspFrame = new LapIFrame(data);
						
			lapRspFrame.SetAddr(_ca);
			// Argument order matches SendIRsp: Vr is the acknowledgement and As is the frame's own
			// number.
			lapRspFrame.SetNrNs(Vr, As);
			
			if(data != null)
			{
				lapRspFrame.CopyData(data);
			}
			
			//poll final bit!
			lapRspFrame.SetControl();
			lapRspFrame.SetPoll();
			
			_serial.WriteFrame(lapRspFrame.Frame);	
		}
		
		private void SendSResponse()
		{
			_log.log("sendSResponse()");

			LapSFrame sFrame = new LapSFrame(_ca, _Vr);
			
			sFrame.SetFinal();
			// Type 1 reports local busy and type 0 reports ready, matching how NRMS reads S
			// command types 0 and 1.
			sFrame.SetType((byte)(_localBusy ? 1 : 0));
			
			_serial.WriteFrame(sFrame.Frame);
		}
		
		private void SendSCommand()
		{
			_log.log("sendSCommand()");

			LapSFrame sFrame = new LapSFrame(_ca, _Vr);
			
			sFrame.SetPoll();
			sFrame.SetControl();
			// The same type rule as SendSResponse, but with poll and control set, so the peer must
			// answer.
			sFrame.SetType((byte)(_localBusy ? 1 : 0));
			
			_serial.WriteFrame(sFrame.Frame);
		}
		
		private void SendURdRspF()
		{
			_log.log("send RequestDisconnect");

			LapRdFrame rdFrame = new LapRdFrame(_ca);

			// Sent with the final bit because it always answers a poll from the peer.
			rdFrame.SetFinal();
			
			_serial.WriteFrame(rdFrame.Frame);
		}

		private void SendUDiscCmdP()
		{
			// Sent with the poll bit; PCLOSE waits for the UA that answers it.
			LapFrame discFrame = new LapDiscFrame(_ca);

			discFrame.SetPoll();
			
			_serial.WriteFrame(discFrame.Frame);
		}

		private void SendDiscovery(bool endDisc)
		{
			// Only the end frame carries the info bytes; slot frames go out with empty info.
			byte[] info = endDisc ? CreateDefaultInfo() : new byte[0];
			LapXIDFrame ipFrame = new LapXIDFrame(false, info.Length);

			ipFrame.OrigAddressInt = _NA;

			//not used
			ipFrame.DestAddressInt = -1;

			ipFrame.SetMaxSlot(6);
			
			ipFrame.SetPoll();

			if(endDisc)
			{
				// Slot 0xFF is the end marker that NDM on the other side checks in byte 12.
				ipFrame.SetSlot(0xFF);
				ipFrame.SetAddressConflict(false);
				
				ipFrame.Info = info;
			}
			else
			{
				ipFrame.SetSlot(_slotCount);
				ipFrame.SetAddressConflict(_conflictResolution);
			}
			
			_serial.WriteFrame(ipFrame.Frame);
		}				

		private static byte[] CreateDefaultInfo()
		{
			// A new array on each call, so callers can store it in a frame without sharing it.
			return new byte[]{(byte) 0x82, (byte) 0x20, 0x00, 0x4A, 0x49, 0x52};
		}
	}
}
