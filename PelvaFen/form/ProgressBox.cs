using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelvaFen
{
	/// <summary>
	/// Runs a background job behind a modal box that shows its percent and the text each progress
	/// report carries, and closes itself when the job ends.
	/// </summary>
	public partial class ProgressBox : Form
	{
		private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();

		public ProgressBox(string caption, string message)
		{
			InitializeComponent();
			this.Text = caption;
			this.messageLabel.Text = message;
			_backgroundWorker.WorkerReportsProgress = true;
			_backgroundWorker.ProgressChanged += this.OnProgressChanged;
			_backgroundWorker.RunWorkerCompleted += this.OnRunWorkerCompleted;
		}

		public BackgroundWorker BackgroundWorker
		{
			get { return _backgroundWorker; }
		}

		public bool IsBusy
		{
			get { return _backgroundWorker.IsBusy; }
		}

		public void RunWorkerAsync(object argument)
		{
			_backgroundWorker.RunWorkerAsync(argument);
		}

		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBar.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
			this.percentLabel.Text = this.progressBar.Value + " %";
			if (e.UserState != null)
			{
				this.messageLabel.Text = e.UserState.ToString();
			}
		}

		private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.DialogResult = e.Cancelled || e.Error != null ? DialogResult.Cancel : DialogResult.OK;
			this.Close();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The job may have ended before the box was shown.
			if (!_backgroundWorker.IsBusy)
			{
				this.Close();
			}
		}
	}
}
