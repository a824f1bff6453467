/*
 * Shows a modal progress dialog while an MdbCopyDataHelper runs its background worker. Progress
 * text goes to the label and timer ticks cycle the animation frames. The dialog refuses to close
 * until the worker finishes. Its DialogResult then reports whether the run completed without error
 * or cancellation. Assign MdbCopyDataHelper before showing the form, because the Shown handler
 * starts the work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    public partial class frmCopyProcessView : Form
    {
        private delegate void SetMessageCallback(string message);
        
        private static TraceHelper trace = new TraceHelper("frmCopyProcessView");

        /// <summary>
        /// True from the start of Shown until the worker is no longer busy, and FormClosing cancels
        /// any close while it is set.
        /// </summary>
        private bool _isProcessing;

        /// <summary>
        /// Written by Worker_RunWorkerCompleted and read once the busy loop ends.
        /// </summary>
        private bool _isSuccess;


        private MdbCopyDataHelper _copyHelper = new MdbCopyDataHelper();

        /// <summary>
        /// Index of the next frame to draw, kept within 0 to Images.Count - 1.
        /// </summary>
        private int _imageIndex;

        public frmCopyProcessView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmCopyProcessView_Shown(object sender, EventArgs e)
        {
            _isProcessing = true;

            animationTimer.Enabled = true;

            MdbCopyDataHelper.initWorker();

            // Both handlers are attached before run, so no early message or completion is missed.
            MdbCopyDataHelper.PrograssMessage += new prograssMessageHandler(MdbCopyDataHelper_PrograssMessage);

            MdbCopyDataHelper.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);

            MdbCopyDataHelper.run();

            // Shown does not return until the worker is idle, and DoEvents keeps timer ticks and
            // invoked label updates running meanwhile.
            while (MdbCopyDataHelper.IsBusy)
            {
                Application.DoEvents();
            }

            animationTimer.Enabled = false;

            _isProcessing = false;

            // _isProcessing is already false here, so the close triggered by setting DialogResult
            // passes FormClosing.
            if (_isSuccess)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }


        private void setMessage(string message)
        {
            // Messages may arrive on the worker thread, so the update is re-sent through Invoke.
            // The worker waits until the label is set.
            if (this.label1.InvokeRequired)
            {
                SetMessageCallback d = new SetMessageCallback(setMessage);
                this.Invoke(d, new object[] { message });
            }
            else
            {
                this.label1.Text = message;
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error is shown to the user and counts as failure, and cancellation also counts as
            // failure.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                _isSuccess = false;
            }
            else if (e.Cancelled)
            {
                _isSuccess = false;
            }
            else
            {
                _isSuccess = true;
            }
        }

        private void MdbCopyDataHelper_PrograssMessage(object sender,string message)
        {
            setMessage(message);
        }

        public MdbCopyDataHelper MdbCopyDataHelper
        {
            get { return _copyHelper; }
            set { _copyHelper = value; }
        }

        private void frmCopyProcessView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_isProcessing)
            {
                e.Cancel = true;
            }
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            animationBox.Image = copyImageList.Images[_imageIndex];

            // With 22 images, showing frame 21 moves the index to 22, which equals the count and
            // wraps to 0.
            _imageIndex++;
            if (_imageIndex == copyImageList.Images.Count)
            {
                _imageIndex = 0;
            }
        }

    }
}
