/*
 * Runs OBEX over a TinyTP connection in two roles. As receiver, dataIndication gathers incoming
 * OBEX packets by their 16-bit length and dispatches CONNECT, PUT and DISCONNECT to handlers that
 * answer through connection.dataRequest; finished objects go to the ObexCallbackInterface. As
 * sender, xmit starts a chain of callbacks: device discovery, link connect, an IAS query for the
 * OBEX LSAP and a TinyTP connect. Then come an OBEX CONNECT, a header PUT, windowed body PUTs, a
 * final PUT and a DISCONNECT, each step driven by the peer's reply arriving in dataIndication. The
 * state field selects the role and the step, and setConnection must be called before any callback
 * uses connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GalveRel;
using GalveRel.TTP;

namespace GalveRel.OBEX
{
    public class IrObex : TtpCallbackInterface, DiscoveryCallbackInterface, IasQueryCallbackInterface
    {
        /// <summary>
        /// OBEX opcodes as found in the low seven bits of a request's first byte.
        /// </summary>
        private const int CONNECT = 0;
        private const int DISCONNECT = 1;
        private const int PUT = 2;
        private const int GET = 3;

        /// <summary>
        /// S_IDLE and S_RECV mean incoming requests are parsed; S_INIT through S_DISC are the steps
        /// of an outgoing transfer, in order.
        /// </summary>
        private const int S_IDLE = 0;
        private const int S_RECV = 1;
        private const int S_INIT = 2;
        private const int S_HEAD = 3;
        private const int S_DATA = 4;
        private const int S_LAST = 5;
        private const int S_DISC = 6;

        /// <summary>
        /// Delegate list behind Disconnect, raised from disconnectIndication.
        /// </summary>
        private EventHandler e;
        public event EventHandler Disconnect
        {
            // Adds the handler without a lock: it reads the current list, builds a combined one,
            // and swaps it in only if no other thread changed the field in the meantime; otherwise
            // it retries with the value it found.
            add
            {
                EventHandler e1, e2;
                for (e1 = e; ; )
                {
                    e2 = e1;
                    EventHandler e3 = (EventHandler)Delegate.Combine(e2, value);
                    e1 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref e, e3, e2);
                    if (e1 == e2)
                        return;
                }
            }
            // Same retry loop as add, this time removing the handler.
            remove
            {
                EventHandler e1, e2;
                for (e1 = e; ; )
                {
                    e2 = e1;
                    EventHandler e3 = (EventHandler)Delegate.Remove(e2, value);
                    e1 = System.Threading.Interlocked.CompareExchange<EventHandler>(ref e, e3, e2);
                    if (e1 == e2)
                        return;
                }
            }
        }

        /// <summary>
        /// Delegate list behind RecvOBEX, raised with every incoming packet from DisplayOBEXData;
        /// add and remove use the same compare-exchange loops as Disconnect.
        /// </summary>
        private EventHandler<RecvDataEventArgs> f;
        public event EventHandler<RecvDataEventArgs> RecvOBEX
        {
            add
            {
                EventHandler<RecvDataEventArgs> e1, e2;
                for (e1 = f; ; )
                {
                    e2 = e1;
                    EventHandler<RecvDataEventArgs> e3 = (EventHandler<RecvDataEventArgs>)Delegate.Combine(e2, value);
                    e1 = System.Threading.Interlocked.CompareExchange<EventHandler<RecvDataEventArgs>>(ref f, e3, e2);
                    if (e1 == e2)
                        return;
                }
            }
            remove
            {
                EventHandler<RecvDataEventArgs> e1, e2;
                for (e1 = f; ; )
                {
                    e2 = e1;
                    EventHandler<RecvDataEventArgs> e3 = (EventHandler<RecvDataEventArgs>)Delegate.Remove(e2, value);
                    e1 = System.Threading.Interlocked.CompareExchange<EventHandler<RecvDataEventArgs>>(ref f, e3, e2);
                    if (e1 == e2)
                        return;
                }
            }
        }

        /// <summary>
        /// Shared by all instances; a Log built with no argument starts disabled, so nothing is
        /// written until Enable is set.
        /// </summary>
        internal static Log _log = new Log();
        /// <summary>
        /// Gates the detailed header and connection messages, which still go nowhere while _log is
        /// disabled.
        /// </summary>
        private Boolean verbose = true;

        private bool connected;
        /// <summary>
        /// Largest OBEX packet this side accepts, sent to the peer in CONNECT packets; it starts at
        /// 255 and is replaced by the connection's maximum in handleConnect and handleHead.
        /// </summary>
        private int rxPktLen;
        /// <summary>
        /// Largest OBEX packet the peer accepts, read from bytes 5 and 6 of its CONNECT packet or
        /// reply; handleData cuts body packets to fit within it.
        /// </summary>
        private int txPktLen;
        private IrStation station;
        private TtpConnection connection;
        /// <summary>
        /// Name from the last name header of an incoming PUT; it is used when the object is created
        /// and cleared once the object is delivered.
        /// </summary>
        private String objectName;
        /// <summary>
        /// Value of the last length header, passed to each new ObexObject.
        /// </summary>
        private int objectLength;
        private String objectDesc;
        private ObexCallbackInterface callback;

        /// <summary>
        /// Current step; volatile, so every read fetches the latest written value.
        /// </summary>
        private volatile int state;
        /// <summary>
        /// Object being received; it is created at the first body header and handed off at the
        /// end-of-body header.
        /// </summary>
        private ObexObject obj;

        /// <summary>
        /// Starts idle with 255-byte packet limits; the TinyTP connection arrives later through
        /// setConnection.
        /// </summary>
        public IrObex(IrStation station, ObexCallbackInterface callback)
        {
            rxPktLen = 255;
            txPktLen = 255;
            connected = false;
            obj = null;
            this.callback = callback;
            this.station = station;
            state = S_IDLE;
        }
        public void setConnection(TtpConnection conn)
        {
            connection = conn;
        }
        /// <summary>
        /// Calls flowRequest(false) on the connection before stopping the station, so connection
        /// must already be set.
        /// </summary>
        public void Stop()
        {
            if (station != null)
            {
                connection.flowRequest(false);
                station.Stop();
            }
        }

        /// <summary>
        /// Accepts every incoming TinyTP connection with no connect data; incoming OBEX requests
        /// then arrive through dataIndication.
        /// </summary>
        public void connectCallbackIndication(Byte[] data)
        {
            connection.connectResponse(null);
            connected = true;
        }
        /// <summary>
        /// When the TinyTP connection requested from iasQueryCallback is confirmed, begins the OBEX
        /// exchange by sending CONNECT.
        /// </summary>
        public void connectCallbackConfirm(Byte[] data)
        {
            if ((state != S_RECV) || (state != S_IDLE))
            {
                handleInit();
            }
        }
        /// <summary>
        /// Every packet is first logged and raised as RecvOBEX. During an outgoing transfer the
        /// packet is the peer's reply and goes to xmitData; otherwise it is a request, possibly
        /// split over several TinyTP packets, which is gathered before dispatch.
        /// </summary>
        public void dataIndication(Byte[] data)
        {
            DisplayOBEXData(data);
            if ((state != S_RECV) && (state != S_IDLE))
            {
                xmitData(data);
            }
            else
            {
                // A first packet must hold at least the three-byte OBEX header: bit 0x80 of byte 0
                // is the final flag, the low seven bits are the opcode, and bytes 1 and 2 give the
                // big-endian total length.
                if (_isFirst)
                {
                    _last = ((data[0] & 0x80) == 0x80);
                    _opcode = data[0] & 0x7F;
                    _totalSize = ((((int)(data[1]) & 0xFF) << 8) + ((int)(data[2]) & 0xFF));
                    _log.log("\t OBEX: last:{0} opcode:{1:X2} size:{2}", _last, _opcode, _totalSize);
                    // Example: a 200-byte packet starting 82 01 00 declares 256 bytes in total, so
                    // 200 bytes are buffered, _needSize becomes 56, and the method returns until
                    // more data arrives.
                    if (_totalSize > data.Length)
                    {
                        _buffer = new MemoryStream(_totalSize);
                        _buffer.Write(data, 0, data.Length);
                        _needSize = _totalSize - data.Length;
                        _log.log("\t in {0}, need {1}", data.Length, _needSize);
                        _isFirst = false;
                        return;
                    }
                    else
                    {
                        _data = data;
                    }
                }
                else
                {
                    // Continuation packets are appended whole. Once _needSize reaches zero or
                    // below, the buffered bytes become _data and the next packet is again treated
                    // as a first one.
                    _buffer.Write(data, 0, data.Length);
                    _needSize -= data.Length;
                    _log.log("\t in {0}, need {1}", data.Length, _needSize);
                    if (_needSize <= 0)
                    {
                        _log.log("\t recv complete!!");
                        _isFirst = true;
                        _data = _buffer.ToArray();
                        _buffer.Dispose();
                    }
                    else
                    {
                        _log.log("\t recv continue!!");
                        return;
                    }
                }
                // CONNECT and DISCONNECT are answered only when their final bit is set, PUT and
                // GET pass the flag on, and other opcodes get no reply.
                if ((_opcode == CONNECT) && _last)
                {
                    _log.log("\t CONNECT");
                    handleConnect(_totalSize, _data);
                }
                else if ((_opcode == DISCONNECT) && _last)
                {
                    _log.log("\t DISCONNECT");
                    handleDisconnect(_totalSize, _data);
                }
                else if (_opcode == PUT)
                {
                    _log.log("\t PUT");
                    handlePut(_last, _totalSize, _data);
                }
                else if (_opcode == GET)
                {
                    _log.log("\t GET");
                    handleGet(_last, _totalSize, _data);
                }
            }
        }

        /// <summary>
        /// Logs the packet in hex and again as a character line with spaces standing in for
        /// unprintable bytes, then raises RecvOBEX with the raw bytes.
        /// </summary>
        private void DisplayOBEXData(Byte[] data)
        {
            _log.log("\t OBEX data size {0}: \n\t {1}", data.Length, BitConverter.ToString(data));
            StringBuilder sb = new StringBuilder("\t ");
            int i;
            char c;
            for (i = 0; i < data.Length; i++)
            {
                c = (char)data[i];
                if ((c > 20) && (c < 0x7E))
                {
                    if (c == 0x0A)
                    {
                        sb.Append("ET");
                    }
                    sb.Append(c).Append(' ');
                }
                else
                {
                    sb.Append("  ");
                }
                if (i < (data.Length - 1))
                {
                    sb.Append(" ");
                }
            }
            _log.log(sb.ToString());
            if (f != null)
            {
                f(this, new RecvDataEventArgs(data));
            }
        }

        /// <summary>
        /// A disconnect during an outgoing transfer counts as success only in S_DISC, where the
        /// final body packet has already gone out; in any earlier step the transfer is reported as
        /// failed.
        /// </summary>
        public void disconnectIndication(Byte[] data)
        {
            connected = false;
            if (state != S_RECV && state != S_IDLE)
            {
                if (state != S_DISC)
                {
                    callback.xmitResultCallback(false, "Device disconnected");
                }
                else
                {
                    callback.xmitResultCallback(true, "Succes with early disconnect");
                }
            }
            // Discards any half-gathered incoming packet so the next connection starts with a
            // fresh header.
            _isFirst = true;
            state = S_IDLE;
            if (e != null)
            {
                e(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// On a link callback, resets the packet sizes and receive fields. If state is not S_IDLE,
        /// as after xmit, it asks the peer's IAS for the TinyTP LSAP of class OBEX, and the answer
        /// comes back in iasQueryCallback.
        /// </summary>
        public void connectionCallbackLink()
        {
            rxPktLen = 255;
            txPktLen = 255;
            connected = false;
            objectName = null;
            obj = null;
            if (state != S_IDLE)
            {
                if (verbose) _log.log("Starting IAS Query");
                station.IasQueryGetValueByClass(this, "OBEX", "IrDA:TinyTP:LsapSel");
            }
        }

        /// <summary>
        /// Answers the peer's CONNECT with success, version 0x10, no flags and our receive limit,
        /// and records the peer's limit from bytes 5 and 6. Example: bytes 04 00 there give a
        /// txPktLen of 1024.
        /// </summary>
        private void handleConnect(int size, Byte[] data)
        {
            state = S_RECV;
            txPktLen = (((int)(data[5]) & 0xFF) << 8) + ((int)(data[6]) & 0xFF);
            rxPktLen = connection.getMaxRxSize();
            Byte[] outdata = new Byte[7];
            outdata[0] = (Byte)(0xA0);	// Success, last
            outdata[1] = 0;		// length
            outdata[2] = 7;		// length
            outdata[3] = 0x10;	// version
            outdata[4] = 0;		// flags
            outdata[5] = (byte)((rxPktLen >> 8) & 0xFF);	// MSB of max packet size
            outdata[6] = (byte)(rxPktLen & 0xFF);	// LSB of max packet size
            connection.dataRequest(outdata);
        }
        /// <summary>
        /// Replies success to DISCONNECT and returns to idle, ready for a new session or transfer.
        /// </summary>
        private void handleDisconnect(int size, Byte[] data)
        {
            state = S_IDLE;
            Byte[] outdata = new Byte[3];
            outdata[0] = (Byte)(0xA0);	// Success, last
            outdata[1] = 0;		// length
            outdata[2] = 3;		// length
            connection.dataRequest(outdata);

        }
        /// <summary>
        /// Reads len bytes as big-endian UTF-16 but keeps only the low byte of each pair, so only
        /// ASCII text comes through unchanged. Example: 00 61 00 62 with len 4 gives "ab". A zero
        /// or negative len gives an empty string, and an odd len drops the last byte.
        /// </summary>
        private String decode(Byte[] data, int start, int len)
        {
            len = (len > 0) ? len / 2 : 0;
            Byte[] bb = new Byte[len];
            for (int i = 0; i < len; i++)
            {
                bb[i] = data[start + i * 2 + 1];
            }
            return Encoding.ASCII.GetString(bb);
        }
        /// <summary>
        /// Plain ASCII read of len bytes; a zero or negative len gives an empty string.
        /// </summary>
        private String decodeAscii(Byte[] data, int start, int len)
        {
            return (len > 0) ? Encoding.ASCII.GetString(data, start, len) : String.Empty;
        }

        /// <summary>
        /// Walks the headers that follow the three-byte packet header, up to the declared size. It
        /// stores the name and length, builds the object from body headers and logs the rest. It
        /// then replies Continue, or Success for a final packet, so the sender knows to go on.
        /// </summary>
        private void handlePut(bool last, int size, Byte[] data)
        {
            int offset = 3;	// OBEX header
            while (offset < size)
            {
                int elem = data[offset] & 0xFF;
                int length;
                int val;
                // The top two bits of a header ID give its form: 0x00 and 0x40 carry a two-byte
                // length covering the whole header, 0x80 one value byte, and 0xC0 four. A header
                // that would run past size stops the walk, and so does a declared length under 3.
                int hi = elem & 0xC0;
                if ((hi == 0x00) || (hi == 0x40))
                {
                    if (offset + 3 > size) break;
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    if ((length < 3) || (length > size - offset)) break;
                }
                else if (offset + ((hi == 0x80) ? 2 : 5) > size)
                {
                    break;
                }
                // Header 0xC0's four-byte value is skipped unread.
                if (elem == 0xC0)
                {
                    offset += 5;
                    continue;
                }
                // The name length minus 5 drops the three header bytes and the two-byte
                // terminator. Example: the name "ab" arrives as 01 00 09 00 61 00 62 00 00 and
                // decodes to "ab".
                if (elem == 0x01)
                {	// Object name
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decode(data, offset + 3, length - 5);
                    objectName = name;
                    if (verbose) _log.log("\t Object name:[{0}] " , name);
                    offset += length;
                    continue;
                }
                // Text headers read with decodeAscii drop the header and one terminating byte,
                // hence length minus 4.
                if (elem == 0x42)
                {	// Object type 
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object type: " + name);
                    offset += length;
                    continue;
                }
                // Four-byte big-endian size of the whole object, kept for the ObexObject built at
                // the first body header.
                if (elem == 0xC3)
                {	// Object length 
                    val = ((int)(data[offset + 1]) & 0xFF) << 24;
                    val = val + (((int)(data[offset + 2]) & 0xFF) << 16);
                    val = val + (((int)(data[offset + 3]) & 0xFF) << 8);
                    val = val + ((int)(data[offset + 4]) & 0xFF);
                    if (verbose) _log.log("\t Object length: " + val);
                    objectLength = val;
                    offset += 5;
                    continue;
                }
                if (elem == 0xC4)
                {	// Object time(ISO) 
                    offset += 5;
                    continue;
                }
                if (elem == 0x44)
                {	// Object time 
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object time: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0xCB)
                {	// Object id 
                    val = ((int)(data[offset + 1]) & 0xFF) << 24;
                    val = val + (((int)(data[offset + 2]) & 0xFF) << 16);
                    val = val + (((int)(data[offset + 3]) & 0xFF) << 8);
                    val = val + ((int)(data[offset + 4]) & 0xFF);
                    if (verbose) _log.log("\t Object id: " + val);
                    offset += 5;
                    continue;
                }
                // A description is applied only to an object that an earlier body header in this
                // exchange has already created.
                if (elem == 0x05)
                {	// Object description 
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decode(data, offset + 3, length - 5);
                    if (verbose) _log.log("\t Object description: " + name);
                    if (obj != null) obj.setDescription(name);
                    offset += length;
                    continue;
                }
                if (elem == 0x46)
                {	// Object target
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object target: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0x47)
                {	// Object http
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object http: " + name);
                    offset += length;
                    continue;
                }
                // Each body chunk is appended after its three-byte header; the first chunk creates
                // the object from the name and length seen so far.
                if (elem == 0x48)
                {	// Object data
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    if (obj == null)
                    {
                        obj = new ObexObject(objectName, objectLength);
                        if (objectDesc != null)
                        {
                            obj.setDescription(objectDesc);
                        }
                    }
                    obj.append(data, offset + 3, length - 3);
                    offset += length;
                    continue;
                }
                // End-of-body appends the last chunk, hands the finished object to the callback,
                // then clears obj and objectName so the next PUT starts a new object.
                if (elem == 0x49)
                {	// Object data, last 
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    if (obj == null)
                    {
                        obj = new ObexObject(objectName, objectLength);
                    }
                    obj.append(data, offset + 3, length - 3);
                    callback.objectReceivedCallback(obj);
                    obj = null;
                    objectName = null;
                    offset += length;
                    continue;
                }
                if (elem == 0x4A)
                {	// Who 
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object who: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0x4C)
                {	// Application Paramters
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object app param: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0x4D)
                {	// Authentication challenge
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object challenge: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0x4E)
                {	// Authentication response
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object response: " + name);
                    offset += length;
                    continue;
                }
                if (elem == 0x4F)
                {	// Authentication class
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    String name = decodeAscii(data, offset + 3, length - 4);
                    if (verbose) _log.log("\t Object class: " + name);
                    offset += length;
                    continue;
                }

                // Unknown headers are stepped over by their form, so later known headers are still
                // read.
                if ((hi == 0x00) || (hi == 0x40))
                {
                    length = (((int)(data[offset + 1]) & 0xFF) << 8) + ((int)(data[offset + 2]) & 0xFF);
                    offset += length;
                }
                else if (hi == 0x80)
                {	// 1 byte value
                    offset += 2;
                }
                else if (hi == 0xC0)
                {	// 4 byte value
                    offset += 5;
                }
            }

            Byte[] outdata = new Byte[3];
            if (last) outdata[0] = (Byte)(0xA0);	// Success, last
            else outdata[0] = (Byte)(0x90);			// Continue
            outdata[1] = 0;		// length
            outdata[2] = 3;		// length
            connection.dataRequest(outdata);

        }

        private void handleGet(bool last, int size, Byte[] data)
        {
        }

        //////////////////////////
        // XMIT
        //
        private ObexObject xmitObj;
        /// <summary>
        /// Index into xmitData_ of the next byte to send.
        /// </summary>
        private int xmitOffset;

        /// <summary>
        /// Starts sending obj. It refuses while any exchange is in progress; otherwise it asks the
        /// station for device discovery, answered in discoveryCallback. If the station refuses,
        /// state stays S_IDLE and "Media busy" is reported.
        /// </summary>
        public void xmit(ObexObject obj)
        {
            if (state != S_IDLE)
            {
                callback.xmitResultCallback(false, "OBEX busy");
                return;
            }
            xmitObj = obj;
            if (!station.discoveryRequest( this))
            {
                callback.xmitResultCallback(false, "Media busy");
                return;
            }
            state = S_INIT;
        }

        /// <summary>
        /// Routes the peer's reply according to the step; replies that arrive in S_INIT are
        /// ignored.
        /// </summary>
        private void xmitData(Byte[] data)
        {
            switch (state)
            {
                case S_HEAD:
                    handleHead(data);
                    break;
                case S_DATA:
                case S_LAST:
                case S_DISC:
                    handleProgress(data);
                    break;
            }
        }
        /// <summary>
        /// Sends an OBEX ABORT of length 3 and drops to idle; callers report the failure
        /// afterwards.
        /// </summary>
        private void abort()
        {
            Byte[] outdata = new Byte[3];
            outdata[0] = (Byte)(0xFF);	// Abort
            outdata[1] = 0;		// length
            outdata[2] = 3;		// length
            state = S_IDLE;
            connection.dataRequest(outdata);
        }
        /// <summary>
        /// Sends an OBEX CONNECT with version 0x10 and our receive limit, then moves to S_HEAD so
        /// the peer's answer reaches handleHead.
        /// </summary>
        private void handleInit()
        {
            Byte[] outdata = new Byte[7];
            outdata[0] = (Byte)(0x80);	// Success, last
            outdata[1] = 0;		// length
            outdata[2] = 7;		// length
            outdata[3] = 0x10;	// version
            outdata[4] = 0;		// flags
            outdata[5] = (byte)((rxPktLen >> 8) & 0xFF);	// MSB of max packet size
            outdata[6] = (byte)(rxPktLen & 0xFF);	// LSB of max packet size
            state = S_HEAD;
            connection.dataRequest(outdata);
        }
        /// <summary>
        /// Requires a Success reply to CONNECT, and any other code aborts. It takes the peer's
        /// packet limit, capped at the connection's transmit maximum, then sends a PUT carrying
        /// only the name, an optional description and length headers, and starts body sending in
        /// S_DATA.
        /// </summary>
        private void handleHead(Byte[] data)
        {
            if ((data[0] & 0xFF) != 0xA0)
            {
                abort();
                callback.xmitResultCallback(false, "OBEX link not established");
                return;
            }
            txPktLen = (((int)(data[5]) & 0xFF) << 8) + ((int)(data[6]) & 0xFF);
            if (txPktLen > connection.getMaxTxSize()) txPktLen = connection.getMaxTxSize();
            rxPktLen = connection.getMaxRxSize();

            // Get object values, lets begin
            String objname = (xmitObj.getName() == null) ? "No Name.txt" : xmitObj.getName();
            int len = xmitObj.getLength();
            String desc = xmitObj.getDescription();
            // Header bytes: 3 for the PUT itself, 5 plus two per character for the name, 5 for the
            // length header when len is positive, and the same text form for a description.
            // Example: name "a.txt", length 100 and no description give 3 + 5 + 10 + 5 = 23.
            int hlen = 0;
            if (desc == null)
            {
                hlen = 3 + 5 + 2 * objname.Length + ((len > 0) ? 5 : 0);
            }
            else
            {
                hlen = 3 + 5 + 2 * objname.Length + ((len > 0) ? 5 : 0) + 5 + 2 * desc.Length;
            }
            Byte[] outdata = new Byte[hlen];
            outdata[0] = (Byte)(0x02);	// PUT
            outdata[1] = (Byte)((hlen >> 8) & 0xFF);		// length
            outdata[2] = (Byte)(hlen & 0xFF);		// length
            Byte[] bb = Encoding.ASCII.GetBytes(objname);
            int slen = bb.Length * 2 + 5;	// ID + 16 bit length + 0 terminater
            outdata[3] = (Byte)(0x01);	// Object name
            outdata[4] = (Byte)((slen >> 8) & 0xFF);	// MSB of object length
            outdata[5] = (Byte)(slen & 0xFF);	// LSB of object length
            int i;
            for (i = 0; i < bb.Length; i++)
            {
                outdata[6 + i * 2] = 0;		// Unicode
                outdata[7 + i * 2] = bb[i];	// Ascii
            }
            // The name header starts at index 3 and is slen bytes long, so its terminator sits at
            // 1 + slen. With slen 15 the terminator fills bytes 16 and 17, and the next header
            // starts at 18.
            i = 1 + slen;
            outdata[i++] = 0;
            outdata[i++] = 0;
            if (desc != null)
            {
                bb = Encoding.ASCII.GetBytes(desc);
                slen = bb.Length * 2 + 5;       // ID + 16 bit length + 0 terminater
                outdata[i++] = 0x05;       // Object description
                outdata[i++] = (Byte)((slen >> 8) & 0xFF);       // MSB of object length
                outdata[i++] = (Byte)(slen & 0xFF);       // LSB of object length
                for (int c = 0; c < bb.Length; c++)
                {
                    outdata[i++] = 0;       // Unicode
                    outdata[i++] = bb[c];       // Ascii
                }
                outdata[i++] = 0;
                outdata[i++] = 0;
            }
            // Written last, after any description, filling the final five bytes counted in hlen.
            if (len > 0)
            {
                outdata[i + 0] = 0xC3;
                outdata[i + 1] = (byte)((len >> 24) & 0xFF);
                outdata[i + 2] = (byte)((len >> 16) & 0xFF);
                outdata[i + 3] = (byte)((len >> 8) & 0xFF);
                outdata[i + 4] = (byte)((len) & 0xFF);
            }
            state = S_DATA;
            xmitOffset = 0;
            // The body is taken from the object's data and length; sending starts when the peer
            // replies to this PUT.
            xmitData_ = xmitObj.getData();
            xmitLength = xmitObj.getLength();
            connection.dataRequest(outdata);
            unacked = 0;
        }
        /// <summary>
        /// Continue (0x90) acknowledges one packet and then, in S_DATA, refills the window or, in
        /// S_LAST, sends the final PUT. Success (0xA0) is expected only after that final PUT, in
        /// S_DISC, and leads to handleDisc. Any other code aborts.
        /// </summary>
        private void handleProgress(Byte[] data)
        {
            if ((data[0] & 0xFF) == 0x90)
            {
                unacked--;
                if (state == S_DATA)
                {
                    handleData();
                }
                else if (state == S_LAST)
                {
                    handleLast();
                }
                else if (state == S_DISC)
                {
                }
                else
                {	// Quit, cancel, abort
                    abort();
                    callback.xmitResultCallback(false, "OBEX transfer failed");
                }
            }
            else if ((data[0] & 0xFF) == 0xA0)
            {	// Disconnect complete
                if (state != S_DISC)
                {	// Abort
                    abort();
                    callback.xmitResultCallback(false, "OBEX transfer failed");
                    return;
                }
                handleDisc();
            }
            else
            {
                abort();
                callback.xmitResultCallback(false, "OBEX transfer failed");
            }
        }
        private byte[] xmitData_;
        private int xmitLength;
        /// <summary>
        /// Packets sent but not yet answered by Continue; handleData keeps sending while fewer than
        /// seven are outstanding.
        /// </summary>
        private int unacked;
        /// <summary>
        /// Each packet is a PUT holding one body header with up to txPktLen - 6 data bytes.
        /// Example: with txPktLen 255, a 600-byte object goes out as 249, 249 and 102 bytes, and
        /// the short packet sets S_LAST.
        /// </summary>
        private void handleData()
        {
            while (unacked < 7)
            {
                bool last = true;	// Assume we are last
                int len = xmitLength - xmitOffset;
                if (len > (txPktLen - 6))
                {	// We cannot send it in one packet
                    len = txPktLen - 6;
                    last = false;
                }
                int hlen = len + 6;	// PutHead + last Byte make it 6
                Byte[] outdata = new Byte[hlen];
                outdata[0] = 0x02;		// Put
                outdata[1] = (byte)((hlen >> 8) & 0xFF);
                outdata[2] = (byte)((hlen) & 0xFF);
                hlen -= 3;				// PutBody head length(3)
                outdata[3] = 0x48;			// BODY
                outdata[4] = (byte)((hlen >> 8) & 0xFF);
                outdata[5] = (byte)((hlen) & 0xFF);
                System.Array.Copy(xmitData_, xmitOffset, outdata, 6, len);
                xmitOffset += len;
                if (last)
                {
                    state = S_LAST;
                }
                connection.dataRequest(outdata);
                unacked++;
            }
        }
        /// <summary>
        /// Sends a final PUT with an empty end-of-body header and moves to S_DISC to wait for the
        /// peer's Success.
        /// </summary>
        private void handleLast()
        {
            Byte[] outdata = new Byte[6];
            outdata[0] = (Byte)(0x82);	// Last put
            outdata[1] = (Byte)(0);		// length
            outdata[2] = (Byte)(6);		// length
            outdata[3] = 0x49;			// Body end
            outdata[4] = 0;				// length
            outdata[5] = 3;				// length
            state = S_DISC;
            connection.dataRequest(outdata);
        }
        /// <summary>
        /// Sends an OBEX DISCONNECT, drops the TinyTP connection and reports success without
        /// waiting for a reply. State is set to idle first, so any later disconnectIndication
        /// reports no failure.
        /// </summary>
        private void handleDisc()
        {
            Byte[] outdata = new Byte[3];
            outdata[0] = (Byte)(0x81);	// Conn close
            outdata[1] = (Byte)(0);		// length
            outdata[2] = (Byte)(3);		// length
            state = S_IDLE;
            connection.dataRequest(outdata);
            connection.disconnectRequest(null);
            callback.xmitResultCallback(true, "Succes");
        }
        #region DiscoveryCallbackInterface Members

        /// <summary>
        /// Picks the first device in list order that reports OBEX support and asks the station for
        /// a link to it; link setup then continues in connectionCallbackLink. With no such device
        /// the transfer fails and state returns to idle.
        /// </summary>
        public void discoveryCallback(List< Device> devices)
        {
            if (verbose) _log.log("Scan for devices complete");
            int cnt = devices.Count;
            Device d = null, obex = null;
            for (int i = 0; i < cnt; i++)
            {
                d = devices[i];
                if (verbose) _log.log("Found device " + d.AddresHex + ", " + d.ToInfoStringPlus());
                if (d.IsObex)
                {
                    obex = d;
                    break;
                }
            }
            if (obex != null)
            {
                if (verbose) _log.log("Start LAP connection to " + obex.AddresHex);
                station.connectRequest(obex.Address);
            }
            else
            {
                callback.xmitResultCallback(false, "No (OBEX capable) device found");
                state = S_IDLE;
            }
        }

        #endregion
        #region IasQueryCallbackInterface Members

        /// <summary>
        /// Uses the first integer result as the remote LSAP and opens a TinyTP connection to it,
        /// confirmed in connectCallbackConfirm. Non-integer results are skipped, and if no integer
        /// is found the transfer fails and the link is dropped.
        /// </summary>
        public void iasQueryCallback(ArrayList results)
        {
            if (verbose) _log.log("IAS Query results:");
            int cnt = results.Count;
            for (int i = 0; i < cnt; i++)
            {
                Object o = results[i];
                if (o is int)
                {
                    if (verbose) _log.log("Integer: " + ((int)o).ToString());
                    int lsap = (int)o;
                    if (verbose) _log.log("Connecting");
                    connection.connectRequest((byte)lsap, null);
                    return;
                }
            }
            callback.xmitResultCallback(false, "No valid LSAP received");
            station.disconnectRequest();
        }

        #endregion

        /// <summary>
        /// Reassembly fields for dataIndication: _isFirst marks the start of a new packet,
        /// _needSize holds the bytes still missing, _buffer the bytes so far, and the other fields
        /// the header of the packet being gathered.
        /// </summary>
        private bool _isFirst = true;
        private int _needSize;
        private MemoryStream _buffer;
        private bool _last;
        private int _opcode;
        private int _totalSize;
        private byte[] _data;
    }
}
