namespace PelvaFen.view
{
    partial class ResistanceView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _sgBinder != null)
            {
                _sgBinder.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.viewToolStrip = new System.Windows.Forms.ToolStrip();
            this.dateLabel = new System.Windows.Forms.ToolStripLabel();
            this.dateComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.chartTypeLabel = new System.Windows.Forms.ToolStripLabel();
            this.chartTypeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.editTempButton = new System.Windows.Forms.ToolStripButton();
            this.m_axChartFX = new AxChartfxLib.AxChartFX();
            this.viewToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewToolStrip
            // 
            this.viewToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.viewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateLabel,
            this.dateComboBox,
            this.chartTypeLabel,
            this.chartTypeComboBox,
            this.editTempButton});
            this.viewToolStrip.Name = "viewToolStrip";
            // 
            // dateLabel
            // 
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Text = "Date";
            // 
            // dateComboBox
            // 
            this.dateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateComboBox.Name = "dateComboBox";
            this.dateComboBox.Size = new System.Drawing.Size(160, 25);
            this.dateComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDateChanged);
            // 
            // chartTypeLabel
            // 
            this.chartTypeLabel.Name = "chartTypeLabel";
            this.chartTypeLabel.Text = "Chart";
            // 
            // chartTypeComboBox
            // 
            this.chartTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chartTypeComboBox.Name = "chartTypeComboBox";
            this.chartTypeComboBox.Size = new System.Drawing.Size(140, 25);
            this.chartTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnChartTypeChanged);
            // 
            // editTempButton
            // 
            this.editTempButton.Name = "editTempButton";
            this.editTempButton.Text = "Edit temperature";
            this.editTempButton.Click += new System.EventHandler(this.OnEditTempButton_Click);
            // 
            // m_axChartFX
            // 
            this.m_axChartFX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_axChartFX.Name = "m_axChartFX";
            // 
            // ResistanceView
            // 
            this.Controls.Add(this.m_axChartFX);
            this.Controls.Add(this.viewToolStrip);
            this.Name = "ResistanceView";
            this.viewToolStrip.ResumeLayout(false);
            this.viewToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip viewToolStrip;
        private System.Windows.Forms.ToolStripLabel dateLabel;
        private System.Windows.Forms.ToolStripComboBox dateComboBox;
        private System.Windows.Forms.ToolStripLabel chartTypeLabel;
        private System.Windows.Forms.ToolStripComboBox chartTypeComboBox;
        private System.Windows.Forms.ToolStripButton editTempButton;
        private AxChartfxLib.AxChartFX m_axChartFX;
    }
}
