/*
 * Frames IrDA-style packets over a serial port and decodes negotiated link parameters. IrSerial
 * turns the incoming byte stream into checked frames with a resumable state machine in ReadFrame.
 * WriteFrame wraps each outgoing payload in XBOF padding, a BOF, byte stuffing, a two-byte FCS and
 * an EOF, and FcsHelper computes the check value on both paths. IrSerialPC opens and configures
 * the port both methods use, while SetSpeed, SetRemBofs and SetLocBofs adjust line settings
 * between frames. Options keeps negotiated parameters as bit masks, intersects them with a peer's,
 * parses them from frames and turns them into concrete numbers.
 */
using System;
using System.IO.Ports;
using System.Threading;
using GalveRel.TTP;

namespace GalveRel {
    /// <summary>
    /// Management and data transfer on the serial line
    ///
    /// state machine while reading:
    /// 1 garbage    wait for BOF, go to 2 (if BOF) or 3 (if XBOF)
    /// 2 syncing    wait for BOF
    /// 3 xbsyncing  wait for BOF that is *not* XBOF
    /// 4 reading    read until EOF
    /// 5 escaped     read escaped character, go to 4
    /// </summary>
    public class IrSerial {
        /// <summary>
        /// The five values of _state. ReadFrame keeps the state in a field, so a frame split across
        /// several calls resumes where the previous call stopped.
        /// </summary>
        protected const int GARBAGE = 1;
        protected const int SYNCING = 2;
        protected const int XBOFSYNCING = 3;
        protected const int READING = 4;
        protected const int ESCREADING = 5;

        /// <summary>
        /// Framing bytes: XBOF pads the start of outgoing frames, and BOF and EOF delimit a frame.
        /// CE introduces an escaped byte whose real value is the next byte XORed with XVAL; for
        /// example, a payload byte 0xC0 is sent as 0x7D 0xE0, and 0xE0 ^ 0x20 gives 0xC0 back.
        /// </summary>
        protected const byte XBOF = 0xFF;
        protected const byte BOF = 0xC0;
        protected const byte EOF = 0xC1;
        protected const byte CE = 0x7D;
        protected const byte XVAL = 0x20;

        /// <summary>
        /// Set by Close, so the ReadFrame loop returns null instead of reading from a disposed
        /// port.
        /// </summary>
        private bool _isClosed;
        protected SerialPort _serialPort;
        protected bool _drainPort;
        protected FcsHelper _fcs;
        /// <summary>
        /// _lFrame is the data array of the single reusable _dFrame. Received bytes go straight
        /// into it, so a frame returned by ReadFrame is overwritten by the next call.
        /// </summary>
        protected byte[] _lFrame;
        protected Frame _dFrame;
        /// <summary>
        /// _offset is the write position in _lFrame for the frame being received.
        /// </summary>
        protected int _offset, _state;
        /// <summary>
        /// _data holds the last chunk read from the port; _pos is the next byte to consume and _num
        /// is how many bytes are valid. Bytes after an EOF therefore stay buffered for the
        /// following ReadFrame call.
        /// </summary>
        protected byte[] _data;
        /// <summary>
        /// Scratch buffer that receives echoed bytes, which are discarded after a write when
        /// _drainPort is set.
        /// </summary>
        protected byte[] _garbage;
        protected int _pos, _num;
        /// <summary>
        /// _remBofs is the number of XBOF bytes WriteFrame sends before each BOF.
        /// </summary>
        protected int _remBofs, _locBofs;
        internal static readonly Log _log = new Log();

        /// <summary>
        /// Close this serial object and the belonging port
        /// </summary>
        public void Close() {
            // Acts only on an open port. _isClosed is set first so ReadFrame stops, and the field
            // is cleared so a second call does nothing.
            if (_serialPort != null && _serialPort.IsOpen) {
                _isClosed = true;
                _serialPort.Close();
                _serialPort.Dispose();
                _serialPort = null;
            }
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        public IrSerial() {
            // Starts in GARBAGE, so input is discarded until a frame start is seen. Both BOF
            // counts begin at 11 until SetRemBofs or SetLocBofs change them.
            _fcs = new FcsHelper();
            _dFrame = new Frame();
            _lFrame = _dFrame.Data;
            _offset = 0;
            _state = GARBAGE;

            _data = new byte[1000];
            _garbage = new byte[12];

            _remBofs = 11;
            _locBofs = 11;
        }

        /// <summary>
        /// Read a frame from the serial input
        /// </summary>
        /// <returns></returns>
        public Frame ReadFrame() {
            _log.log("[IN while] IrSerial::ReadFrame()");
            // Each pass consumes one byte. The loop ends with a complete frame on EOF, or returns
            // null on close, on an empty read or on overflow.
            while (true) { 
                if (_isClosed) {
                    return null;
                }
                // _data is refilled only after every buffered byte has been consumed.
                if (_pos >= _num) { 
                    _pos = 0;
                    try { 
                        // A timeout or any other exception counts as an empty read, which makes
                        // this call return null while the partial frame's state is kept.
                        _num = _serialPort.Read(_data, 0, _data.Length);
                    }
                    catch (TimeoutException) { 
                        _num = 0;
                    }
                    catch (System.Exception e) { 
                        _num = 0;
                        _log.log(e.ToString());
                    }
                }

                if (_num > 0) {
                    byte c = _data[_pos++];

		    // entering into a packet
                    if (_state == GARBAGE) { 
                        // In GARBAGE, any byte other than BOF or XBOF matches none of the branches
                        // below and is dropped.
                        if (c == BOF) {
                            _state = SYNCING;
                            continue;
                        } 
                        else if (c == XBOF) { 
                            _state = XBOFSYNCING;
                            continue;
                        }
                    } 
                    // After XBOF padding, the first BOF marks the frame start and is not stored.
                    // Further XBOFs fall through every branch and are dropped.
                    if (_state == XBOFSYNCING && c == BOF) { 
                        _offset = 0;
                        _state = READING;
                    } 
                    else {
                        // Repeated BOFs keep the state in SYNCING. The first other byte starts the
                        // frame and, in the same pass, is handled as data by the READING branch
                        // just below.
                        if (_state == SYNCING && c != BOF) { 
                            _offset = 0;
                            _state = READING;
                        }
                        if (_state == READING) {
                            // An EOF right after the sync bytes ends a frame with _offset 0, which
                            // still goes to the FCS check.
                            if (c== EOF) {
                                break;
                            }
                            else if (c == CE) { 
                                _state = ESCREADING;
                            } 
                            else { 
                                // A frame longer than _lFrame is abandoned: the state returns to
                                // GARBAGE and null is returned, so the rest is skipped until the
                                // next BOF.
                                if (_offset >= _lFrame.Length) {
                                    _offset = 0;
                                    _state = GARBAGE;
                                    return null;
                                }
                                _lFrame[_offset++] = c;
                            }
                        } 
                        else if (_state == ESCREADING)  {
                            // Two CE bytes in a row count as a broken frame. The partial data is
                            // dropped and scanning continues in GARBAGE within the same call.
                            if (c == CE) { 
                                _offset = 0;
                                _state = GARBAGE;
                            } 
                            else { 
                                if (_offset >= _lFrame.Length) {
                                    _offset = 0;
                                    _state = GARBAGE;
                                    return null;
                                }
                                // Unescapes the byte; for example, 0x7D 0x5D stores 0x7D.
                                _lFrame[_offset++] = (byte)(c ^ XVAL);
                                _state = READING;
                            }
                        }
                        // Second cap: once more than 1024 bytes are stored, the frame is dropped
                        // even if _lFrame is larger.
                        if (_offset > 1024) { 
                            _offset = 0;
                            _state = GARBAGE;
                            return null;
                        }
                    }
                } else {
                    // _num of 0 means nothing arrived. Null is returned, but _state and _offset
                    // persist, so the frame continues on the next call.
                    return null;
                }
            }
            _log.log("[OUT while] IrSerial::ReadFrame()");
            // Reset before the check, so the next call looks for a new frame whether or not this
            // one passes.
            _state = GARBAGE;

            // The FCS is computed over the whole received frame, including its two trailing FCS
            // bytes, and CheckFcs decides whether the result matches. A failing frame is dropped
            // and null is returned.
            _fcs.InitFcs();
            _fcs.CalcFcs(_lFrame, _offset);
            if (!_fcs.CheckFcs()) { 
                _log.log("CRC check on input failed!");
                _offset = 0;
                return null;
            }

            // The last two stored bytes are the FCS, so a 10-byte received frame reports Length 8.
            _dFrame.Length = _offset - 2; // without FCS
            _log.log("");
            Display("in", _lFrame, _dFrame.Length);
            return _dFrame;
        }

        /// <summary>
        /// Write data to the serial line
        /// </summary>
        /// <param name="frame"></param>
        public void WriteFrame(byte[] frame) {
            // Sized for the worst case: every payload byte escaped doubles it, then one BOF, two
            // FCS bytes escaped to four and one EOF use 6 of the 8 spare bytes, plus the XBOF
            // padding. For example, a 5-byte frame with _remBofs 11 gets a 29-byte buffer.
            byte[] data = new byte[frame.Length * 2 + 8 + _remBofs];
            int i, j;

            // Payload bytes are written from index _remBofs + 1, right after the XBOF run and the
            // BOF at index _remBofs.
            j = _remBofs + 1;
            // additional BOF's
            for (i = 0; i < _remBofs; i++) {
                data[i] = XBOF;
            }

            data[_remBofs] = BOF;
            for (i = 0; i < frame.Length; i++) {
                byte c = frame[i];
                // Only BOF, EOF and CE are escaped; an XBOF value inside the payload is sent as it
                // is.
                if (c == BOF || c == EOF || c == CE) {
                    data[j++] = CE;
                    data[j++] = (byte)(c ^ XVAL);
                } else {
                    data[j++] = c;
                }
            }

            // The FCS covers the unescaped payload only. It is complemented and sent low byte
            // first, each byte escaped by the same rule as the payload.
            _fcs.InitFcs();
            _fcs.CalcFcs(frame, frame.Length);
            ushort fcs = _fcs.Fcs;
            fcs ^= 0xffff;
            byte d = (byte)(fcs & 0xff);
            if (d == BOF || d == EOF || d == CE) {
                data[j++] = CE;
                data[j++] = (byte)(d ^ XVAL);
            } else {
                data[j++] = d;
            }
            d = (byte)((fcs >> 8) & 0xff);
            if (d == BOF || d == EOF || d == CE) {
                data[j++] = CE;
                data[j++] = (byte)(d ^ XVAL);
            } else {
                data[j++] = d;
            }

            data[j++] = EOF;
            // Only the first j bytes are meaningful; the rest of the oversized buffer is never
            // sent.
            Display("out", data, j);
            try {
                _serialPort.Write(data, 0, j);
                // On an echoing line the port returns what was just sent; reading into _garbage
                // removes up to its length of those bytes before ReadFrame sees them. Write
                // failures are only logged, so the caller gets no error.
                if (_drainPort) {
                    //Drains unwanted incomming bytes if there is an echo by physical wiring
                    _serialPort.Read(_garbage, 0, _garbage.Length);
                }
            } catch (Exception ex) {
		_log.log("Exception: {0}",ex.ToString());
            }
        }

        /// <summary>
        /// Set serial line speed
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public bool SetSpeed(int speed) {
            try {
                // The baud rate is assigned only when it differs. The frame format is then forced
                // to 8 data bits, one stop bit and no parity.
                if (_serialPort.BaudRate != speed) { 
                    _serialPort.BaudRate = speed;
		    _log.log("Set speed " + speed);
		}
                if (_serialPort.DataBits != 8) { 
                    _serialPort.DataBits = 8;
                }
                if (_serialPort.StopBits != StopBits.One) {
                    _serialPort.StopBits = StopBits.One;
                }
                if (_serialPort.Parity != Parity.None) {
                    _serialPort.Parity = Parity.None;
                }
            } catch (Exception e) { 
		// Any failure returns false, leaving the port with whatever settings were applied before
		// the failure.
		_log.log("Exception: " + e);
                return false;
            }

            try {
                // A 100 ms pause follows every successful call, even when nothing changed.
                Thread.Sleep(100);
            } catch (System.Exception) {
            }

            return true;
        }

        /// <summary>
        /// Set the speed parameters of the line
        /// </summary>
        /// <param name="bof"></param>
        public void SetRemBofs(int bof) { 
            // Takes effect on the next WriteFrame, which sizes its buffer and its XBOF padding
            // from this value.
            if (_remBofs != bof) { 
                _remBofs = bof;
            }
        }

        // -------------------------------------
        // local functions
        // -------------------------------------
        public void SetLocBofs(int bof) { 
            // Besides storing the count, this resizes _garbage to bof + 2 bytes; for example, 11
            // gives 13, which bounds the echo drain in WriteFrame.
            if (_locBofs != bof) { 
                _locBofs = bof;
            }
            if (_garbage == null || _garbage.Length != bof + 2) { 
                _garbage = new byte[bof + 2];
            }
        }

        // -------------------------------------
        // static functions
        // -------------------------------------
        // Display byte buffer
        public static void Display(string comment, byte[] data, int len) {
            _log.log("buffer[{0}]", comment);
            // BitConverter.ToString renders the first len bytes as dash-separated hex pairs.
            _log.log(BitConverter.ToString(data, 0, len));
        }
    }

    /// <summary>
    /// Subclass of IrSerial specialized for PCs
    /// </summary>
    public class IrSerialPC : IrSerial {
        /// <summary>
        /// PC Serial port initialization
        /// </summary>
        /// <param name="portName"></param>
        public IrSerialPC(string portName) {
            try {
                // Opens the port at 9600 baud, 8N1. The 100 ms read timeout raises
                // TimeoutException, which ReadFrame treats as an empty read, so it returns null
                // after about that long without input.
                _serialPort = new SerialPort(portName);
                _serialPort.BaudRate = 9600;
                _serialPort.DataBits = 8;
                _serialPort.StopBits = StopBits.One;
                _serialPort.Parity = Parity.None;
                _serialPort.ReadBufferSize = 100;
                _serialPort.ReadTimeout = 100;
                _serialPort.Open();
            } catch (Exception ex) {
                _log.log("Exception: " + ex.ToString());
                // On any failure the half-initialised port is closed, ignoring errors from that
                // Close, and the original exception is rethrown.
                if (_serialPort != null) {
                    try {
                        _serialPort.Close();
                    } catch (System.Exception) { }
                }
                throw;
            }
        }
    }

    /// <summary>
    /// IrDA protocol options as described in the standard
    /// </summary>
    class Options {
        /// <summary>
        /// Each parameter value is a bit mask in which every set bit offers one choice. These
        /// constants name the bits for baud rate, max turn-around, data size, window size, extra
        /// BOFs, min turn-around and link disconnect time.
        /// </summary>
        public const byte B2400 = 0x01;
        public const byte B9600 = 0x02;
        public const byte B19200 = 0x04;
        public const byte B38400 = 0x08;
        public const byte B57600 = 0x10;
        public const byte B115200 = 0x20;

        public const byte MTA500 = 0x01; // max turn around is recommended byte time
        public const byte MTA250 = 0x02;
        public const byte MTA100 = 0x04;
        public const byte MTA50 = 0x08;

        public const byte DS64 = 0x01;
        public const byte DS128 = 0x02;
        public const byte DS256 = 0x04;
        public const byte DS512 = 0x08;
        public const byte DS1024 = 0x10;
        public const byte DS2048 = 0x20;

        public const byte WS1 = 0x01;
        public const byte WS2 = 0x02;
        public const byte WS3 = 0x04;
        public const byte WS4 = 0x08;
        public const byte WS5 = 0x10;
        public const byte WS6 = 0x20;
        public const byte WS7 = 0x40;

        public const byte BOF48 = 0x01;
        public const byte BOF24 = 0x02;
        public const byte BOF12 = 0x04;
        public const byte BOF5 = 0x08;
        public const byte BOF3 = 0x10;
        public const byte BOF2 = 0x20;
        public const byte BOF1 = 0x40;
        public const byte BOF0 = 0x80;

        public const byte ITA1000 = 0x01;
        public const byte ITA500 = 0x02;
        public const byte ITA100 = 0x04;
        public const byte ITA50 = 0x08;
        public const byte ITA10 = 0x10;
        public const byte ITA5 = 0x20;
        public const byte ITA1 = 0x40;
        public const byte ITA0 = 0x80;

        public const byte LD3 = 0x01;
        public const byte LD8 = 0x02;
        public const byte LD12 = 0x04;
        public const byte LD16 = 0x08;
        public const byte LD20 = 0x10;
        public const byte LD25 = 0x20;
        public const byte LD30 = 0x40;
        public const byte LD40 = 0x80;

        /// <summary>
        /// Parameter identifiers, as found in the first byte of each entry parsed by SaveOptions
        /// and StringOptions.
        /// </summary>
        public const byte PI_BAUD = 0x01;
        public const byte PI_MAXTURN	= 0x82;
        public const byte PI_DATASIZE	= 0x83;
        public const byte PI_WINSIZE	= 0x84;
        public const byte PI_ADDBOF		= 0x85;
        public const byte PI_MINTURN	= 0x86;
        public const byte PI_LINKDIS	= 0x08;

        /// <summary>
        /// Each field holds the mask for one parameter, read raw through the accessors or decoded
        /// by the Value properties.
        /// </summary>
        private byte _baud;
        private byte _maxTurn;
        private byte _dataSize;
        private byte _winSize;
        private byte _bofs;
        private byte _minTurn;
        private byte _linkDis;

        // -------------------------------------
        // Public methods
        // -------------------------------------
        public Options() {
            SetDefault();
        }

        /// <summary>
        /// Set defaults according to the standard
        /// </summary>
        public void SetDefault() {
            // The defaults offer 9600 baud only, data sizes from 64 to 512, a window of 1, zero
            // extra BOFs, the 1000 minimum-turn bit, and link disconnect times from 12 to 40.
            _baud = B9600;
            _maxTurn = MTA500;
            _dataSize = (byte)(DS512 | DS256 | DS128 | DS64);
            _winSize = WS1;
            _bofs = BOF0;
            _minTurn = ITA1000;
            _linkDis = (byte)(LD40 | LD30 | LD25 | LD20 | LD16 | LD12);
        }

        /// <summary>
        /// Match requests against offers
        /// </summary>
        /// <param name="remOptions"></param>
        public void matchOptions(Options remOptions) {
            // Only baud and link disconnect are intersected with the peer; the other masks stay as
            // they are. For example, local 0x3F and remote 0x06 leave 0x06, so BaudValue gives
            // 19200. An empty link disconnect intersection is replaced with every bit set, which
            // LinkDiscValue reads as 40.
            _baud &= remOptions._baud;
            _linkDis &= remOptions._linkDis;
            if (_linkDis == 0) {
                _linkDis = 0xff;
            }
        }

        /// <summary>
        /// Save negotiated options
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void SaveOptions(byte[] frame, int start, int end) {
            // Entries are read as identifier, length, value triples. For a baud entry of length 2,
            // i is shifted so _baud takes the second value byte: bytes 01 02 01 3E set _baud to
            // 0x3E, and the next entry starts four bytes later. Every other entry, known or not,
            // is stepped over as three bytes.
            for (int i = start; i < end; i += 3) {
                switch (frame[i]) {
                    case PI_BAUD:
                        if (frame[i + 1] == 2) {
                            ++i;
                        }
                        _baud = frame[i + 2];
                        break;
                    case PI_MAXTURN:
                        _maxTurn = frame[i + 2];
                        break;
                    case PI_DATASIZE:
                        _dataSize = frame[i + 2];
                        break;
                    case PI_WINSIZE:
                        _winSize = frame[i + 2];
                        break;
                    case PI_ADDBOF:
                        _bofs = frame[i + 2];
                        break;
                    case PI_MINTURN:
                        _minTurn = frame[i + 2];
                        break;
                    case PI_LINKDIS:
                        _linkDis = frame[i + 2];
                        break;
                }
            }
        }

        // -------------------------------------
        // Accessors
        // -------------------------------------
        public byte Baud {
            get { return _baud; }
        }
        public byte MaxTurn {
            get { return _maxTurn; }
        }
        public byte DataSize {
            get { return _dataSize; }
        }
        public byte WinSize {
            get { return _winSize; }
        }
        public byte Bofs {
            get { return _bofs; }
        }
        public byte MinTurn {
            get { return _minTurn; }
        }
        public byte LinkDis {
            get { return _linkDis; }
        }

	/// <summary>
	/// Which link disconnect is negotiated
	/// </summary>
        public int LinkDiscValue {
            get {
                // Returns the largest time whose bit is set; with no bit set it falls back to 40.
                if ((_linkDis & LD40) != 0) 
                    return 40;
                if ((_linkDis & LD30) != 0) 
                    return 30;
                if ((_linkDis & LD25) != 0) 
                    return 25;
                if ((_linkDis & LD20) != 0) 
                    return 20;
                if ((_linkDis & LD16) != 0) 
                    return 16;
                if ((_linkDis & LD12) != 0) 
                    return 12;
                if ((_linkDis & LD8) != 0) 
                    return 8;
                if ((_linkDis & LD3) != 0) 
                    return 3;
                //something is wrong, local should come always first
                return 40;
            }
        }
        public int LinkWarnValue {
            get { 
		// Returns 0 when the 3-second bit is set and 3 otherwise.
		if ((_linkDis & LD3) != 0)
		    return 0;
		else
		    return 3;
	    }
        }

        public int BaudValue {
            get {
                // Picks the fastest rate whose bit is set. An empty mask, as after an intersection
                // with nothing in common, gives 9600.
                if ((_baud & B115200) != 0)
                    return 115200;
                if ((_baud & B57600) != 0)
                    return 57600;
                if ((_baud & B38400) != 0)
                    return 38400;
                if ((_baud & B19200) != 0)
                    return 19200;
                if ((_baud & B9600) != 0)
                    return 9600;
                if ((_baud & B2400) != 0)
                    return 2400;
                return 9600; // safe value
            }
        }

        public int BofValue {
            get {
                int bofs = 48; // actually not correct, but will match later
                // Picks the smallest count whose bit is set. Counts are per 115200 bps and are
                // scaled by the ratio 115200 / BaudValue using integer division. For example,
                // BOF12 at 9600 gives 12 / 12 = 1, BOF48 at 19200 gives 48 / 6 = 8, and BOF5 at
                // 9600 gives 0. An empty mask returns 11 without scaling.
                if ((_bofs & BOF0) != 0)
                    bofs = 0;
                else if ((_bofs & BOF1) != 0)
                    bofs = 1;
                else if ((_bofs & BOF2) != 0)
                    bofs = 2;
                else if ((_bofs & BOF3) != 0)
                    bofs = 3;
                else if ((_bofs & BOF5) != 0)
                    bofs = 5;
                else if ((_bofs & BOF12) != 0)
                    bofs = 12;
                else if ((_bofs & BOF24) != 0)
                    bofs = 24;
                else if ((_bofs & BOF48) != 0)
                    bofs = 48;
                else return 11;

                int baud = 115200 / BaudValue;
                return (bofs / baud);
            }
        }

        public int DataSizeValue {
            get {
                // The largest offered size wins; an empty mask gives 64.
                if ((_dataSize & DS2048) != 0)
                    return 2048;
                if ((_dataSize & DS1024) != 0)
                    return 1024;
                if ((_dataSize & DS512) != 0)
                    return 512;
                if ((_dataSize & DS256) != 0)
                    return 256;
                if ((_dataSize & DS128) != 0)
                    return 128;
                if ((_dataSize & DS64) != 0)
                    return 64;
                return 64; // safe value
            }
        }

        /// <summary>
        /// Description of options
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public string StringOptions(byte[] frame, int start, int end) {
            // Builds a readable line listing every offered choice of each parameter, using the
            // same triple layout as SaveOptions. For a two-byte baud value, bit 0 of the first
            // byte means 4000000 bps, and the second byte is decoded as usual.
            string ret = "";
            for (int i = start; i < end; i += 3) {
                switch (frame[i]) {
                    case PI_BAUD:
                        ret += "connection speed: ";
                        if (frame[i + 1] == 2) {
                            if ((frame[i + 2] & 0x01) != 0)
                                ret += "4000000 bps ";
                            ++i;
                        }
                        if ((frame[i + 2] & 0x80) != 0)
                            ret += "1152000 bps ";
                        if ((frame[i + 2] & 0x40) != 0)
                            ret += "576000 bps ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "115200 bps ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "57600 bps ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "38400 bps ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "19200 bps ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "9600 bps ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "2400 bps ";
                        break;
                    case PI_MAXTURN:
                        ret += "max turn around time: ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "50 ms ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "100 ms ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "250 ms ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "500 ms ";
                        break;
                    case PI_DATASIZE:
                        ret += "data size: ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "2048 bytes ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "1024 bytes ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "512 bytes ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "256 bytes ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "128 bytes ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "64 bytes ";
                        break;
                    case PI_WINSIZE:
                        ret += "window size: ";
                        if ((frame[i + 2] & 0x40) != 0)
                            ret += "7 frame window ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "6 frame window ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "5 frame window ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "4 frame window ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "3 frame window ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "2 frame window ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "1 frame window ";
                        break;
                    case PI_ADDBOF:
                        ret += "additional BOFs (at 115200 bps): ";
                        if ((frame[i + 2] & 0x80) != 0)
                            ret += "0 ";
                        if ((frame[i + 2] & 0x40) != 0)
                            ret += "1 ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "2 ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "3 ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "5 ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "12 ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "24 ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "48 ";
                        break;
                    case PI_MINTURN:
                        ret += "minimum turn around time:  ";
                        if ((frame[i + 2] & 0x80) != 0)
                            ret += "0 ms ";
                        if ((frame[i + 2] & 0x40) != 0)
                            ret += "0.01 ms ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "0.05 ms ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "0.1 ms ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "0.5 ms ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "1 ms ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "5 ms ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "10 ms ";
                        break;
                    case PI_LINKDIS:
                        ret += "link disconnect (threshold) time: ";
                        if ((frame[i + 2] & 0x80) != 0)
                            ret += "40 secs (3 secs) ";
                        if ((frame[i + 2] & 0x40) != 0)
                            ret += "30 secs (3 secs) ";
                        if ((frame[i + 2] & 0x20) != 0)
                            ret += "25 secs (3 secs) ";
                        if ((frame[i + 2] & 0x10) != 0)
                            ret += "20 secs (3 secs) ";
                        if ((frame[i + 2] & 0x08) != 0)
                            ret += "16 secs (3 secs) ";
                        if ((frame[i + 2] & 0x04) != 0)
                            ret += "12 secs (3 secs) ";
                        if ((frame[i + 2] & 0x02) != 0)
                            ret += "8 secs (3 secs) ";
                        if ((frame[i + 2] & 0x01) != 0)
                            ret += "4 secs (0 secs) ";
                        break;
                    default:
                        // An unknown identifier is shown as a decimal number, and its entry is
                        // still stepped over as three bytes.
                        ret += "unknown parameter " + frame[i] + " ";
                        break;
                }
            }
            return ret;
        }
    }
}
