/*
 * Once the form is shown, it asks the user to confirm in an info dialog, finds a serial port,
 * connects, and pumps the message loop until the asynchronous receive finishes. On success, the
 * key of the matched header picks a device model. That model builds its data from the received
 * memory, shows it in a model-specific dialog, and is then handed the communicator's Translator to
 * send its data to the device. A cancel at any step is signalled by throwing InvokeCancelException
 * and ends as DialogResult.Cancel with no message; other exceptions show a message first. The
 * progress and completion callbacks update the status strip, and closing the form disconnects if a
 * connection is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Ibex.core.serial;
using Ibex.core.data;
using IBEX3000.data;

namespace IBEX3000
{
    public partial class UpLoadView : Form
    {
        /// <summary>
        /// One communicator is shared by the Shown flow, both status callbacks and FormClosing.
        /// </summary>
        private IbexCommnuicator _ibexCommunicator = new IbexCommnuicator();
        /// <summary>
        /// Set on the first Shown so the upload flow runs once.
        /// </summary>
        private bool _shown;

        public UpLoadView()
        {
            InitializeComponent();
            // Only the download image shows while receiving; the upload image replaces it once the
            // receive succeeds.
            pictureBoxUpLoad.Visible = false;
            IbexHeaderChecker ibexHeaderChecker = new IbexHeaderChecker();
            // Both models are registered so the checker can match the received header; the matched
            // key is read back through FindKey after receiving.
            ibexHeaderChecker.add(Ibex3000.KEY, Ibex3000.HEADER, Ibex3000.DATASIZE);
            ibexHeaderChecker.add(Ibex2000.KEY, Ibex2000.HEADER, Ibex2000.DATASIZE);

            _ibexCommunicator.IbexHeaderChecker = ibexHeaderChecker;
            // The callbacks are assigned here, before doReceiveAsync is ever started.
            _ibexCommunicator.ReceviePrograss = this.ReceiveBackgroundWorker_ProgressChanged;
            _ibexCommunicator.RecevieCompleted = this.ReceiveBackgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// USB-serial variation の検索する
        /// </summary>
        /// <returns>見つかったポート名</returns>
        private string findDevicePortName()
        {
            List<USBtoSerial> usbtoList = USBtoSerialSearcher.searchDivices();
            // With exactly one device, its port is used without asking. With none or several, the
            // selection dialog opens, even with an empty list.
            if (usbtoList.Count == 1)
            {
                return usbtoList[0].PortName;
            }
            else
            {
                string portName = null;
                using (frmSelectSerialDevice frmSelect = new frmSelectSerialDevice(usbtoList))
                {
                    if (DialogResult.OK == frmSelect.ShowDialog(this))
                    {
                        portName = frmSelect.PortName;
                    }
                    else
                    {
                        // The caller catches every exception from this method, so a cancel here
                        // also leads to the error message and the manual port selector.
                        throw new InvokeCancelException();
                    }
                }
                return portName;
            }
        }

        private void UpLoadView_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown again each time Visible turns true below: run once.
            if (_shown) return;
            _shown = true;
            try
            {
                // The form stays hidden while the information dialog is open.
                Visible = false;
                // アップローダに関する情報
                using (frmUploadInfomation frmInfo = new frmUploadInfomation())
                {
                    if (DialogResult.Cancel == frmInfo.ShowDialog(this))
                    {
                        throw new InvokeCancelException();
                    }
                }
                Visible = true;
                string portName = null;
                try
                {
                    portName = findDevicePortName();
                }
                catch (Exception exFind)
                {
                    // Any failure to find a port falls back to manual COM port entry; cancelling
                    // that ends the form with Cancel.
                    MessageBox.Show(exFind.Message, IBEX3000.Properties.Resources.StringPelvaFen, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    using (var selectDialog = new ComportSelector())
                    {
                        if (selectDialog.ShowDialog() == DialogResult.OK)
                        {
                            portName = selectDialog.Comport;
                        }
                        else
                        {
                            this.DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }
                }

                _ibexCommunicator.connect(portName);
                // The single byte 0xC2 is set before the receive is started.
                _ibexCommunicator.SendMsgBeforRecv = new byte[] { 0xC2 };
                _ibexCommunicator.doReceiveAsync();

                // DoEvents keeps the message loop running during the wait, so the form stays
                // responsive and the status callbacks can update the strip.
                while (_ibexCommunicator.IsBusy)
                {
                    Application.DoEvents();
                }
                // An invalid header or unsupported device becomes an exception whose message the
                // outer catch shows. Any other non-success result cancels silently.
                if (_ibexCommunicator.RecvResult != RECV_RESULT.SUCCESS)
                {
                    if (_ibexCommunicator.RecvResult == RECV_RESULT.INVAILD_HEADER)
                    {
                        throw new InvalidHeaderException(IBEX3000.Properties.Resources.exceptionStringInvaildHeader);
                    }
                    else if (_ibexCommunicator.RecvResult == RECV_RESULT.CANNOT_SUPPORT_DEVICE)
                    {
                        throw new CannotSupportDeviceException(IBEX3000.Properties.Resources.exceptionStringCannotSupportDevice);
                    }
                    throw new InvokeCancelException();
                }
                pictureBoxDownLoad.Visible = false;
                pictureBoxUpLoad.Visible = true;

                string key = _ibexCommunicator.IbexHeaderChecker.FindKey;

                // getIbex returns null for an unknown key, so the next line would throw
                // NullReferenceException, which the outer catch reports.
                Ibex.core.data.IBex ibex = getIbex(key);
                ibex.Memory = _ibexCommunicator.Memory;
                ibex.buildData();
                Visible = false;
                // Cancelling the model's dialog throws InvokeCancelException, so nothing is sent
                // to the device.
                showInfoView(key, ibex);
                Visible = true;
                ibex.sendDatasToDevice(_ibexCommunicator.Translator);
                MessageBox.Show(IBEX3000.Properties.Resources.StringUploadComplete);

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

        private void showInfoView(string key, Ibex.core.data.IBex ibex)
        {
            // A key that matches neither model shows no dialog and returns normally.
            if (key.Equals(Ibex3000.KEY))
            {
                using (IBEX3000InfoView info = new IBEX3000InfoView())
                {
                    // The cast goes through object, so it compiles whatever IbexData's declared
                    // type is; a wrong runtime type throws InvalidCastException.
                    info.IbexData = (Ibex3000Data)(object)ibex.IbexData;
                    if (DialogResult.Cancel == info.ShowDialog(this))
                    {
                        throw new InvokeCancelException();
                    }
                }
            }
            else if (key.Equals(Ibex2000.KEY))
            {
                using (IBEX2000InfoView info = new IBEX2000InfoView())
                {
                    info.IbexData = (Ibex2000Data)(object)ibex.IbexData;
                    if (DialogResult.Cancel == info.ShowDialog(this))
                    {
                        throw new InvokeCancelException();
                    }
                }
            }
        }
        /// <summary>
        /// キーに対応したIbexクラスを返す
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private Ibex.core.data.IBex getIbex(string key)
        {
            if (key.Equals(Ibex3000.KEY))
            {
                return new Ibex3000();
            }
            else if (key.Equals(Ibex2000.KEY))
            {
                return new Ibex2000();
            }
            else
            {
                return null;
            }
        }

        private void UpLoadView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disconnects only when a connection was actually opened, since the flow can end
            // before connect.
            if (_ibexCommunicator.ISConnected)
            {
                _ibexCommunicator.disConnect();
            }
        }

        private void ReceiveBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            StatusLabel.Text = IBEX3000.Properties.Resources.StringDownloading;
            // The value is clamped to Maximum because ToolStripProgressBar.Value throws when set
            // above it.
            StatusProgressBar.Value = Math.Min(e.ProgressPercentage, StatusProgressBar.Maximum);
        }

        private void ReceiveBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error takes priority over the cancelled flag; the error is shown in a box and the
            // status label is left unchanged.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            else if (e.Cancelled)
            {
                StatusLabel.Text = IBEX3000.Properties.Resources.StringCanceled;
            }
            else
            {
                StatusLabel.Text = IBEX3000.Properties.Resources.StringDownLoadComplete;
            }
        }
    }

    /// <summary>
    /// This exception signals a user cancel and is not an error. UpLoadView_Shown catches it and
    /// sets DialogResult.Cancel without showing a message.
    /// </summary>
    internal class InvokeCancelException : Exception
    {
        public InvokeCancelException()
            : base() { }
        public InvokeCancelException(string message)
            : base(message) { }
        public InvokeCancelException(string message, Exception innerEx)
            : base(message, innerEx) { }
    }
}
