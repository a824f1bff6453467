namespace IBEX3000
{
    partial class BankSettingsGrid
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankSettingsGrid));
            this.dataGridViewBanks = new System.Windows.Forms.DataGridView();
            this.ColumnNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMaker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnStandard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWarning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOverVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnderVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBanks)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewBanks
            // 
            this.dataGridViewBanks.AllowUserToAddRows = false;
            this.dataGridViewBanks.AllowUserToDeleteRows = false;
            this.dataGridViewBanks.AllowUserToResizeRows = false;
            this.dataGridViewBanks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBanks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnNo,
            this.ColumnName,
            this.ColumnPlace,
            this.ColumnMaker,
            this.ColumnModel,
            this.ColumnCapacity,
            this.ColumnMemo,
            this.ColumnStandard,
            this.ColumnWarning,
            this.ColumnFail,
            this.ColumnOverVoltage,
            this.ColumnUnderVoltage,
            this.ColumnTemperature});
            resources.ApplyResources(this.dataGridViewBanks, "dataGridViewBanks");
            this.dataGridViewBanks.Name = "dataGridViewBanks";
            this.dataGridViewBanks.RowHeadersVisible = false;
            this.dataGridViewBanks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // ColumnNo
            // 
            resources.ApplyResources(this.ColumnNo, "ColumnNo");
            this.ColumnNo.Name = "ColumnNo";
            this.ColumnNo.ReadOnly = true;
            this.ColumnNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnName
            // 
            resources.ApplyResources(this.ColumnName, "ColumnName");
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.MaxInputLength = 10;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnPlace
            // 
            resources.ApplyResources(this.ColumnPlace, "ColumnPlace");
            this.ColumnPlace.Name = "ColumnPlace";
            this.ColumnPlace.MaxInputLength = 10;
            this.ColumnPlace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnMaker
            // 
            resources.ApplyResources(this.ColumnMaker, "ColumnMaker");
            this.ColumnMaker.Name = "ColumnMaker";
            this.ColumnMaker.MaxInputLength = 10;
            this.ColumnMaker.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnModel
            // 
            resources.ApplyResources(this.ColumnModel, "ColumnModel");
            this.ColumnModel.Name = "ColumnModel";
            this.ColumnModel.MaxInputLength = 10;
            this.ColumnModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnCapacity
            // 
            resources.ApplyResources(this.ColumnCapacity, "ColumnCapacity");
            this.ColumnCapacity.Name = "ColumnCapacity";
            this.ColumnCapacity.MaxInputLength = 10;
            this.ColumnCapacity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnMemo
            // 
            resources.ApplyResources(this.ColumnMemo, "ColumnMemo");
            this.ColumnMemo.Name = "ColumnMemo";
            this.ColumnMemo.MaxInputLength = 10;
            this.ColumnMemo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnStandard
            // 
            resources.ApplyResources(this.ColumnStandard, "ColumnStandard");
            this.ColumnStandard.Name = "ColumnStandard";
            this.ColumnStandard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnWarning
            // 
            resources.ApplyResources(this.ColumnWarning, "ColumnWarning");
            this.ColumnWarning.Name = "ColumnWarning";
            this.ColumnWarning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnFail
            // 
            resources.ApplyResources(this.ColumnFail, "ColumnFail");
            this.ColumnFail.Name = "ColumnFail";
            this.ColumnFail.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOverVoltage
            // 
            resources.ApplyResources(this.ColumnOverVoltage, "ColumnOverVoltage");
            this.ColumnOverVoltage.Name = "ColumnOverVoltage";
            this.ColumnOverVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnUnderVoltage
            // 
            resources.ApplyResources(this.ColumnUnderVoltage, "ColumnUnderVoltage");
            this.ColumnUnderVoltage.Name = "ColumnUnderVoltage";
            this.ColumnUnderVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnTemperature
            // 
            resources.ApplyResources(this.ColumnTemperature, "ColumnTemperature");
            this.ColumnTemperature.Name = "ColumnTemperature";
            this.ColumnTemperature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BankSettingsGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewBanks);
            this.Name = "BankSettingsGrid";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBanks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewBanks;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPlace;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMaker;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStandard;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOverVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnUnderVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTemperature;
    }
}
