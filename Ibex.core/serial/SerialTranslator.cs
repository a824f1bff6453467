using System;
using System.IO.Ports;

namespace Ibex.core.serial
{
    /// <summary>
    /// The serial line to the device (9600 baud, 8 data bits, no parity, 1 stop bit, no
    /// handshake). RecevieDatas reads on the calling thread and raises Receive there for every
    /// chunk, until a Receive handler calls trasingOff; an exception thrown by a handler ends the
    /// read and reaches the caller.
    /// </summary>
    public class SerialTranslator : IDisposable
    {
        public delegate void ReceiveHandler(SerialTranslator translator, byte[] buffer, int receiveSize);
        public delegate void ClosedHandler(SerialTranslator translator);

        public event ReceiveHandler Receive;
        public event ClosedHandler Closed;

        public static readonly int BAUD_RATE = 9600;
        /// <summary> One read waits at most this long (ms) before checking the silence time. </summary>
        public static readonly int READ_TIMEOUT = 500;
        /// <summary> With no byte for this long (ms) the read gives up. </summary>
        public static readonly int SILENCE_TIMEOUT = 10000;
        public static readonly int WRITE_TIMEOUT = 30000;

        private SerialPort _port;
        private volatile bool _tracing;

        public void Open(string portName)
        {
            close();
            _port = new SerialPort(portName, BAUD_RATE, Parity.None, 8, StopBits.One);
            _port.Handshake = Handshake.None;
            _port.ReadTimeout = READ_TIMEOUT;
            _port.WriteTimeout = WRITE_TIMEOUT;
            _port.Open();
            _port.DiscardInBuffer();
        }

        public bool isOpened()
        {
            return _port != null && _port.IsOpen;
        }

        public void close()
        {
            if (isOpened())
            {
                _tracing = false;
                _port.Close();
                if (Closed != null)
                {
                    Closed(this);
                }
            }
        }

        public void Dispose()
        {
            close();
            if (_port != null)
            {
                _port.Dispose();
                _port = null;
            }
        }

        public void SendData(byte[] buffer, int length)
        {
            if (!isOpened())
            {
                throw new InvalidOperationException("The serial port is not open.");
            }
            _port.Write(buffer, 0, length);
        }

        /// <summary>
        /// Blocks until trasingOff is called (from a Receive handler or another thread). Throws
        /// TimeoutException when the device stays silent for SILENCE_TIMEOUT, and the port's
        /// exception when the port is closed meanwhile.
        /// </summary>
        public void RecevieDatas()
        {
            if (!isOpened())
            {
                throw new InvalidOperationException("The serial port is not open.");
            }
            byte[] buffer = new byte[1024];
            DateTime lastReceive = DateTime.Now;
            _tracing = true;
            while (_tracing)
            {
                int size;
                try
                {
                    size = _port.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    if ((DateTime.Now - lastReceive).TotalMilliseconds >= SILENCE_TIMEOUT)
                    {
                        _tracing = false;
                        throw new TimeoutException(Properties.Resource.NoResponseError);
                    }
                    continue;
                }
                if (size > 0)
                {
                    lastReceive = DateTime.Now;
                    if (Receive != null)
                    {
                        Receive(this, buffer, size);
                    }
                }
            }
        }

        /// <summary>
        /// Ends RecevieDatas after the chunk being handled.
        /// </summary>
        public void trasingOff()
        {
            _tracing = false;
        }
    }
}
