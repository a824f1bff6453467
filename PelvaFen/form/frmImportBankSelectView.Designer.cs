namespace PelvaFen
{
	partial class frmImportBankSelectView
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
			this.infoPanel = new System.Windows.Forms.TableLayoutPanel();
			this.typeLabel = new System.Windows.Forms.Label();
			this.typeValueLabel = new System.Windows.Forms.Label();
			this.siteLabel = new System.Windows.Forms.Label();
			this.siteValueLabel = new System.Windows.Forms.Label();
			this.bankLabel = new System.Windows.Forms.Label();
			this.bankValueLabel = new System.Windows.Forms.Label();
			this.dateLabel = new System.Windows.Forms.Label();
			this.dateValueLabel = new System.Windows.Forms.Label();
			this.cellLabel = new System.Windows.Forms.Label();
			this.cellValueLabel = new System.Windows.Forms.Label();
			this.chooseLabel = new System.Windows.Forms.Label();
			this.bankTreeForm = new NorbeMex._2008.core.form.RepositoryTreeForm();
			this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.infoPanel.SuspendLayout();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoPanel
			// 
			this.infoPanel.ColumnCount = 2;
			this.infoPanel.RowCount = 5;
			this.infoPanel.Controls.Add(this.typeLabel, 0, 0);
			this.infoPanel.Controls.Add(this.typeValueLabel, 1, 0);
			this.infoPanel.Controls.Add(this.siteLabel, 0, 1);
			this.infoPanel.Controls.Add(this.siteValueLabel, 1, 1);
			this.infoPanel.Controls.Add(this.bankLabel, 0, 2);
			this.infoPanel.Controls.Add(this.bankValueLabel, 1, 2);
			this.infoPanel.Controls.Add(this.dateLabel, 0, 3);
			this.infoPanel.Controls.Add(this.dateValueLabel, 1, 3);
			this.infoPanel.Controls.Add(this.cellLabel, 0, 4);
			this.infoPanel.Controls.Add(this.cellValueLabel, 1, 4);
			this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.infoPanel.Height = 110;
			this.infoPanel.Name = "infoPanel";
			this.typeLabel.AutoSize = true;
			this.typeLabel.Text = "Kind";
			this.typeValueLabel.AutoSize = true;
			this.siteLabel.AutoSize = true;
			this.siteLabel.Text = "Site";
			this.siteValueLabel.AutoSize = true;
			this.bankLabel.AutoSize = true;
			this.bankLabel.Text = "Bank";
			this.bankValueLabel.AutoSize = true;
			this.dateLabel.AutoSize = true;
			this.dateLabel.Text = "Measured";
			this.dateValueLabel.AutoSize = true;
			this.cellLabel.AutoSize = true;
			this.cellLabel.Text = "Last cell";
			this.cellValueLabel.AutoSize = true;
			// 
			// chooseLabel
			// 
			this.chooseLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.chooseLabel.Height = 24;
			this.chooseLabel.Name = "chooseLabel";
			this.chooseLabel.Text = "Choose the repository bank the rows go into:";
			this.chooseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bankTreeForm
			// 
			this.bankTreeForm.AddToRepositoryButtonVisible = false;
			this.bankTreeForm.CreateButtonsVisible = false;
			this.bankTreeForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bankTreeForm.Name = "bankTreeForm";
			this.bankTreeForm.ToolsVisible = false;
			this.bankTreeForm.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnBankTreeForm_AfterSelect);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonPanel.Height = 36;
			this.buttonPanel.Name = "buttonPanel";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Text = "Cancel";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			// 
			// frmImportBankSelectView
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(400, 520);
			this.Controls.Add(this.bankTreeForm);
			this.Controls.Add(this.chooseLabel);
			this.Controls.Add(this.infoPanel);
			this.Controls.Add(this.buttonPanel);
			this.Name = "frmImportBankSelectView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Import Excel data";
			this.infoPanel.ResumeLayout(false);
			this.infoPanel.PerformLayout();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel infoPanel;
		private System.Windows.Forms.Label typeLabel;
		private System.Windows.Forms.Label typeValueLabel;
		private System.Windows.Forms.Label siteLabel;
		private System.Windows.Forms.Label siteValueLabel;
		private System.Windows.Forms.Label bankLabel;
		private System.Windows.Forms.Label bankValueLabel;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.Label dateValueLabel;
		private System.Windows.Forms.Label cellLabel;
		private System.Windows.Forms.Label cellValueLabel;
		private System.Windows.Forms.Label chooseLabel;
		private NorbeMex._2008.core.form.RepositoryTreeForm bankTreeForm;
		private System.Windows.Forms.FlowLayoutPanel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
	}
}
