/*
 * Runs a read-then-save sequence once, when the modal form is first shown. It picks a serial port,
 * receives the device memory through IbexCommnuicator, builds an Ibex3000 or Ibex2000 model from
 * it, and has MDBExportHelper write that model into MdbFilePath. Both the receive and the export
 * run asynchronously while the Shown handler loops on Application.DoEvents, so their progress and
 * completion callbacks update the status strip. Failures end in a message box and
 * DialogResult.Cancel. Cancelling the manual port selector ends in Cancel without a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ibex.core.serial;
using Ibex.core.data;

namespace IBEX3000
{
    /// <summary>
    /// Reads the IBEX memory as UpLoadView does and writes it into a new measurement file
    /// (MdbFilePath) through MDBExportHelper. ShowDialog returns OK once the file is written.
    /// </summary>
    public partial class DownLoadView : Form
    {
        /// <summary>
        /// Its callbacks are bound in the constructor, and FormClosing disconnects it if it is
        /// still connected.
        /// </summary>
        private IbexCommnuicator _ibexCommunicator = new IbexCommnuicator();
        private bool _shown;
        private string _testerName;
        private string _mdbFilePath;
        private bool _hasConnectionData;
        /// <summary>
        /// Set by the export completion callback and rethrown in the Shown handler, so export
        /// failures reach the same catch as receive failures.
        /// </summary>
        private Exception _exportError;

        public DownLoadView()
        {
            InitializeComponent();
            // Only these two headers are accepted; the key of the one that matched later decides
            // which model class is built.
            IbexHeaderChecker ibexHeaderChecker = new IbexHeaderChecker();
            ibexHeaderChecker.add(Ibex3000.KEY, Ibex3000.HEADER, Ibex3000.DATASIZE);
            ibexHeaderChecker.add(Ibex2000.KEY, Ibex2000.HEADER, Ibex2000.DATASIZE);

            _ibexCommunicator.IbexHeaderChecker = ibexHeaderChecker;
            _ibexCommunicator.ReceviePrograss = this.ReceiveBackgroundWorker_ProgressChanged;
            _ibexCommunicator.RecevieCompleted = this.ReceiveBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Written into the Tester column of the new dates (when the tester option is on).
        /// </summary>
        public string TesterName
        {
            get { return _testerName; }
            set { _testerName = value; }
        }

        /// <summary>
        /// The measurement file to create; set before ShowDialog.
        /// </summary>
        public string MdbFilePath
        {
            get { return _mdbFilePath; }
            set { _mdbFilePath = value; }
        }

        /// <summary>
        /// True when the device memory held connection banks (written under "Connection").
        /// </summary>
        public bool HasConnectionData
        {
            get { return _hasConnectionData; }
        }

        /// <summary>
        /// USB-serial variation の検索する
        /// </summary>
        private string findDevicePortName()
        {
            List<USBtoSerial> usbtoList = USBtoSerialSearcher.searchDivices();
            // With exactly one device found, it is used without asking; zero or several devices
            // open the selection dialog.
            if (usbtoList.Count == 1)
            {
                return usbtoList[0].PortName;
            }
            using (frmSelectSerialDevice frmSelect = new frmSelectSerialDevice(usbtoList))
            {
                if (DialogResult.OK == frmSelect.ShowDialog(this))
                {
                    return frmSelect.PortName;
                }
                // In the Shown handler this throw, like any search failure, is caught, shown in a
                // message, and followed by the manual ComportSelector.
                throw new InvokeCancelException();
            }
        }

        private void DownLoadView_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown again whenever the form becomes visible: run once.
            if (_shown) return;
            _shown = true;
            try
            {
                string portName = null;
                try
                {
                    portName = findDevicePortName();
                }
                catch (Exception exFind)
                {
                    // Any failure to find the port, cancellation included, falls back to a listed
                    // or typed port name; only cancelling that selector aborts.
                    MessageBox.Show(exFind.Message, IBEX3000.Properties.Resources.StringPelvaFen, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    using (var selectDialog = new ComportSelector())
                    {
                        if (selectDialog.ShowDialog(this) != DialogResult.OK)
                        {
                            throw new InvokeCancelException();
                        }
                        portName = selectDialog.Comport;
                    }
                }

                IBex ibex = receiveIbex(portName);

                StatusLabel.Text = IBEX3000.Properties.Resources.StringSaving;
                StatusProgressBar.Value = 0;
                // Stored before the export so the caller can read HasConnectionData after
                // ShowDialog returns.
                _hasConnectionData = ibex.checkConnection();
                MDBExportHelper exportHelper = new MDBExportHelper();
                exportHelper.MdbPath = MdbFilePath;
                exportHelper.TesterName = TesterName;
                exportHelper.Ibex = ibex;
                exportHelper.HasConnectionData = _hasConnectionData;
                exportHelper.ExportPrograss = this.ExportBackgroundWorker_ProgressChanged;
                exportHelper.ExportCompleted = this.ExportBackgroundWorker_RunWorkerCompleted;
                // The database is created synchronously, before the asynchronous export fills it.
                exportHelper.createDataBase();
                exportHelper.doExportAsync();
                // Pumps messages until the export ends, which lets its callbacks run and set
                // _exportError.
                while (exportHelper.IsBusy)
                {
                    Application.DoEvents();
                }
                if (_exportError != null)
                {
                    throw _exportError;
                }
                // Setting DialogResult closes the modal form and makes ShowDialog return OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (InvokeCancelException)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Asks the device for its memory (0xC2), waits for it while pumping messages, and builds
        /// the model the header names. The port is closed afterwards.
        /// </summary>
        private IBex receiveIbex(string portName)
        {
            // Message 0xC2 is sent first, and the reply is read in the background while the loop
            // below pumps messages.
            _ibexCommunicator.connect(portName);
            _ibexCommunicator.SendMsgBeforRecv = new byte[] { 0xC2 };
            _ibexCommunicator.doReceiveAsync();
            while (_ibexCommunicator.IsBusy)
            {
                Application.DoEvents();
            }
            // The port is closed before the result is checked, so every result branch below runs
            // with it already closed.
            _ibexCommunicator.disConnect();

            if (_ibexCommunicator.RecvResult == RECV_RESULT.INVAILD_HEADER)
            {
                throw new InvalidHeaderException(IBEX3000.Properties.Resources.exceptionStringInvaildHeader);
            }
            else if (_ibexCommunicator.RecvResult == RECV_RESULT.CANNOT_SUPPORT_DEVICE)
            {
                throw new CannotSupportDeviceException(IBEX3000.Properties.Resources.exceptionStringCannotSupportDevice);
            }
            else if (_ibexCommunicator.RecvResult != RECV_RESULT.SUCCESS)
            {
                throw new Exception(IBEX3000.Properties.Resources.StringReceiveFailed);
            }

            string key = _ibexCommunicator.IbexHeaderChecker.FindKey;
            IBex ibex;
            // Any key other than Ibex3000's builds an Ibex2000, since only those two headers were
            // registered.
            if (key.Equals(Ibex3000.KEY))
            {
                ibex = new Ibex3000();
            }
            else
            {
                ibex = new Ibex2000();
            }
            // Memory must be assigned before buildData parses it.
            ibex.Memory = _ibexCommunicator.Memory;
            ibex.buildData();
            return ibex;
        }

        private void DownLoadView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers an exception thrown between connect and disConnect in receiveIbex.
            if (_ibexCommunicator.ISConnected)
            {
                _ibexCommunicator.disConnect();
            }
        }

        /// <summary>
        /// Clamped because setting a progress bar Value above Maximum throws; for example, 103
        /// becomes 100 when Maximum is 100.
        /// </summary>
        private void ReceiveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusLabel.Text = IBEX3000.Properties.Resources.StringDownloading;
            // The last chunk can overshoot the declared size, giving more than 100.
            StatusProgressBar.Value = Math.Min(e.ProgressPercentage, StatusProgressBar.Maximum);
        }

        private void ReceiveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an error or a non-success result the label is not changed; receiveIbex turns a
            // non-success RecvResult into an exception.
            if (e.Cancelled)
            {
                StatusLabel.Text = IBEX3000.Properties.Resources.StringCanceled;
            }
            else if (e.Error == null && _ibexCommunicator.RecvResult == RECV_RESULT.SUCCESS)
            {
                StatusLabel.Text = IBEX3000.Properties.Resources.StringDownLoadComplete;
            }
        }

        private void ExportBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // With connection data the export counts one step more than it planned.
            StatusProgressBar.Value = Math.Min(e.ProgressPercentage, StatusProgressBar.Maximum);
        }

        private void ExportBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Read by the Shown handler once IsBusy turns false; null means the file was written.
            _exportError = e.Error;
            if (e.Error == null)
            {
                StatusLabel.Text = IBEX3000.Properties.Resources.StringSaveComplete;
            }
        }
    }
}
