namespace PelvaFen
{
	partial class TesterNameForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.testerNameLabel = new System.Windows.Forms.Label();
			this.testerNameTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// testerNameLabel
			// 
			this.testerNameLabel.Location = new System.Drawing.Point(12, 15);
			this.testerNameLabel.Name = "testerNameLabel";
			this.testerNameLabel.Size = new System.Drawing.Size(90, 20);
			this.testerNameLabel.Text = "Tester";
			// 
			// testerNameTextBox
			// 
			this.testerNameTextBox.Location = new System.Drawing.Point(108, 12);
			this.testerNameTextBox.Name = "testerNameTextBox";
			this.testerNameTextBox.Size = new System.Drawing.Size(200, 20);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(152, 48);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 25);
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(233, 48);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.Text = "Cancel";
			// 
			// TesterNameForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(320, 85);
			this.Controls.Add(this.testerNameLabel);
			this.Controls.Add(this.testerNameTextBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TesterNameForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tester name";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label testerNameLabel;
		private System.Windows.Forms.TextBox testerNameTextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
