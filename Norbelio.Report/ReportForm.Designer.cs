namespace Norbelio.Report {
    partial class ReportForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.prevButton = new System.Windows.Forms.ToolStripButton();
            this.pageLabel = new System.Windows.Forms.ToolStripLabel();
            this.nextButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.memoPanel = new System.Windows.Forms.Panel();
            this.memoTextBox = new System.Windows.Forms.TextBox();
            this.applyMemoButton = new System.Windows.Forms.Button();
            this.memoLabel = new System.Windows.Forms.Label();
            this.previewControl = new System.Windows.Forms.PrintPreviewControl();
            this.toolStrip.SuspendLayout();
            this.memoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton,
            this.prevButton,
            this.pageLabel,
            this.nextButton,
            this.closeButton});
            this.toolStrip.Name = "toolStrip";
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.OnPrintButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Name = "prevButton";
            this.prevButton.Text = "<";
            this.prevButton.Click += new System.EventHandler(this.OnPrevButton_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Text = "0 / 0";
            // 
            // nextButton
            // 
            this.nextButton.Name = "nextButton";
            this.nextButton.Text = ">";
            this.nextButton.Click += new System.EventHandler(this.OnNextButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Name = "closeButton";
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.OnCloseButton_Click);
            // 
            // memoPanel
            // 
            this.memoPanel.Controls.Add(this.memoTextBox);
            this.memoPanel.Controls.Add(this.applyMemoButton);
            this.memoPanel.Controls.Add(this.memoLabel);
            this.memoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.memoPanel.Height = 64;
            this.memoPanel.Name = "memoPanel";
            // 
            // memoLabel
            // 
            this.memoLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Text = "Memo";
            this.memoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.memoLabel.Width = 60;
            // 
            // memoTextBox
            // 
            this.memoTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoTextBox.Multiline = true;
            this.memoTextBox.Name = "memoTextBox";
            this.memoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // applyMemoButton
            // 
            this.applyMemoButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.applyMemoButton.Name = "applyMemoButton";
            this.applyMemoButton.Text = "Apply memo";
            this.applyMemoButton.Width = 100;
            this.applyMemoButton.Click += new System.EventHandler(this.OnApplyMemoButton_Click);
            // 
            // previewControl
            // 
            this.previewControl.AutoZoom = true;
            this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl.Name = "previewControl";
            // 
            // ReportForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 900);
            this.Controls.Add(this.previewControl);
            this.Controls.Add(this.memoPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.memoPanel.ResumeLayout(false);
            this.memoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton prevButton;
        private System.Windows.Forms.ToolStripLabel pageLabel;
        private System.Windows.Forms.ToolStripButton nextButton;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.Panel memoPanel;
        private System.Windows.Forms.TextBox memoTextBox;
        private System.Windows.Forms.Button applyMemoButton;
        private System.Windows.Forms.Label memoLabel;
        private System.Windows.Forms.PrintPreviewControl previewControl;
    }
}
