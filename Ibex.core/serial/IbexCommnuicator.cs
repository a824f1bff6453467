/*
 * Receives a device's data over a serial port on a BackgroundWorker and collects it in a
 * MemoryStream. doReceiveAsync starts the worker, whose DoWork can first send SendMsgBeforRecv and
 * then calls the translator's receive routine. Each chunk the translator delivers goes to
 * OnTranslator_Receive. That handler appends it, checks the header once enough bytes exist,
 * reports progress, and turns the translator off when the expected total has arrived. The outcome
 * is kept in RecvResult. The completion and progress handlers must be assigned before
 * doReceiveAsync is called for them to be attached.
 */
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using NorbeMex._2008.core;

namespace Ibex.core.serial
{
    public class IbexCommnuicator
    {
        private SerialTranslator _translator;
        private MemoryStream _memStream;
        private IbexHeaderChecker _ibexHeaderChecker;
        private int _totalDataSize;
        private int _totalRecvSize;
        private bool _checkedHeader;
        private byte[] _sendMsgBeforRecv;
        private BackgroundWorker _recevieWorker;
        private RunWorkerCompletedEventHandler _recevieCompleted;
        private ProgressChangedEventHandler _receviePrograss;

        private RECV_RESULT _recvResult;

        private bool _stopAnother;

        private static TraceHelper trace = new TraceHelper("IbexCommnuicator");

        /// <summary>
        /// The translator is created on first use, so the receive handler is attached once per
        /// instance.
        /// </summary>
        public SerialTranslator Translator
        {
            get
            {
                if (_translator == null)
                {
                    _translator = new SerialTranslator();
                    _translator.Receive += new SerialTranslator.ReceiveHandler(OnTranslator_Receive);
                }
                return _translator;
            }
        }
        /// <summary>
        /// Received bytes pile up here and are not cleared when a new receive starts. Assign a
        /// fresh stream to begin empty.
        /// </summary>
        public MemoryStream Memory
        {
            get
            {
                if (_memStream == null)
                {
                    _memStream = new MemoryStream();
                }
                return _memStream;
            }
            set { _memStream = value; }
        }

        public IbexHeaderChecker IbexHeaderChecker
        {
            get
            {
                if (_ibexHeaderChecker == null)
                {
                    _ibexHeaderChecker = new IbexHeaderChecker();
                }
                return _ibexHeaderChecker;
            }
            set { _ibexHeaderChecker = value; }
        }

        public bool ISConnected
        {
            get
            {
                return Translator.isOpened();
            }
        }

        public byte[] SendMsgBeforRecv
        {
            get { return _sendMsgBeforRecv; }
            set { _sendMsgBeforRecv = value; }
        }


        public RunWorkerCompletedEventHandler RecevieCompleted
        {
            get { return _recevieCompleted; }
            set { _recevieCompleted = value; }
        }

        public ProgressChangedEventHandler ReceviePrograss
        {
            get { return _receviePrograss; }
            set { _receviePrograss = value; }
        }

        /// <summary>
        /// Returns false before any receive has been started.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                if (_recevieWorker == null) return false;
                return _recevieWorker.IsBusy;
            }
        }

        public RECV_RESULT RecvResult
        {
            get { return _recvResult; }
        }

        public void connect(string portName)
        {
            Translator.Open(portName);
        }

        public void disConnect()
        {
            Translator.close();
            Translator.Dispose();
        }


        /// <summary>
        /// 비동기 데이타 수신 시작
        /// </summary>
        public void doReceiveAsync()
        {
            // The previous worker is disposed and replaced on every call. The result starts as
            // FAIL until DoWork sets it.
            if (_recevieWorker != null)
            {
                _recevieWorker.Dispose();
            }
            _stopAnother = false;
            _recvResult = RECV_RESULT.FAIL;

            _recevieWorker = new BackgroundWorker();
            _recevieWorker.WorkerReportsProgress = true;
            _recevieWorker.DoWork += new DoWorkEventHandler(OnRecevieWorker_DoWork);
            // The handlers are read at this point, so later changes to RecevieCompleted or
            // ReceviePrograss only take effect on the next call.
            if (RecevieCompleted != null)
            {
                _recevieWorker.RunWorkerCompleted += RecevieCompleted;
            }
            if (ReceviePrograss != null)
            {
                _recevieWorker.ProgressChanged += ReceviePrograss;
            }

            _recevieWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. The counters and the header flag are reset for each run.
        /// Every exception is caught and turned into a RecvResult value, so callers look at
        /// RecvResult in the completion handler.
        /// </summary>
        private void OnRecevieWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _totalDataSize = 0;
                _totalRecvSize = 0;
                _checkedHeader = false;
                if (SendMsgBeforRecv != null)
                {
                    Translator.SendData(SendMsgBeforRecv, SendMsgBeforRecv.Length);
                }
                // SUCCESS is set only if this call returns without throwing.
                Translator.RecevieDatas();
                _recvResult = RECV_RESULT.SUCCESS;
            }
            catch (CannotSupportDeviceException)
            {
                _recvResult = RECV_RESULT.CANNOT_SUPPORT_DEVICE;
            }
            catch (InvalidHeaderException)
            {
                _recvResult = RECV_RESULT.INVAILD_HEADER;
            }
            catch (Exception)
            {
                // A FROM_FILE result set by StopAnotherRoot is kept when the receive then fails.
                // Any other failure becomes FAIL.
                if (_recvResult != RECV_RESULT.FROM_FILE)
                {
                    _recvResult = RECV_RESULT.FAIL;
                }
            }
        }


        /// <summary>
        /// Sets FROM_FILE before closing the port so that a receive which then fails keeps it. A
        /// receive that instead returns normally still overwrites it with SUCCESS.
        /// </summary>
        public void StopAnotherRoot()
        {
            _stopAnother = true;
            _recvResult = RECV_RESULT.FROM_FILE;
            disConnect();
        }


        private void OnTranslator_Closed(SerialTranslator translator)
        {
            try
            {
                translator.Closed -= new SerialTranslator.ClosedHandler(OnTranslator_Closed);
                if (Memory == null || Memory.Length == 0) return;
                StringBuilder sb = new StringBuilder();
                byte[] buff = Memory.ToArray();
                for (int i = 0; i < buff.Length; i++)
                {
                    if (i % 10 == 0)
                    {
                        sb.AppendLine();
                    }
                    sb.Append(i.ToString("X2", System.Globalization.CultureInfo.InvariantCulture));
                }
                sb.AppendLine();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Called for each chunk. The header is checked once, as soon as at least MaxHeaderSize
        /// bytes have arrived in total. GetBuffer passes the stream's whole internal array, which
        /// can be longer than the bytes written. A failed check throws InvalidHeaderException, and
        /// a passed one supplies the expected total size.
        /// </summary>
        private void OnTranslator_Receive(SerialTranslator translator, byte[] buffer, int receiveSize)
        {
            Memory.Write(buffer, 0, receiveSize);
            _totalRecvSize += receiveSize;
            if (!_checkedHeader && this.IbexHeaderChecker.MaxHeaderSize <= _totalRecvSize)
            {
                _checkedHeader = this.IbexHeaderChecker.check(Memory.GetBuffer());
                if (!_checkedHeader)
                {
                    throw new InvalidHeaderException("Invaild Header");
                }
                _totalDataSize = this.IbexHeaderChecker.getTotalDataSizeOfFind();
            }
            // Progress starts only once the total size is known. For example, 512 of 2048 bytes
            // gives 25 percent. The value can pass 100 if more bytes arrive than expected, and
            // trasingOff is called on every chunk once the total is reached.
            if (_totalDataSize > 0)
            {
                int percent = Convert.ToInt32((float)_totalRecvSize / (float)_totalDataSize * 100f);
                _recevieWorker.ReportProgress(percent);
                if (_totalRecvSize >= _totalDataSize)
                {
                    translator.trasingOff();
                }
            }
        }
    }
}
