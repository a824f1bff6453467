namespace PelvaFen {
    partial class BankHistoryChart {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton ImpRadioButton;
        private System.Windows.Forms.RadioButton VoltRadioButton;
        private System.Windows.Forms.RadioButton TempRadioButton;
        private System.Windows.Forms.ComboBox startDateComboBox;
        private System.Windows.Forms.ComboBox endDateComboBox;
        private System.Windows.Forms.ComboBox autoPeriodComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button searchButton;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BankHistoryChart));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title7 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.ImpRadioButton = new System.Windows.Forms.RadioButton();
            this.VoltRadioButton = new System.Windows.Forms.RadioButton();
            this.TempRadioButton = new System.Windows.Forms.RadioButton();
            this.startDateComboBox = new System.Windows.Forms.ComboBox();
            this.endDateComboBox = new System.Windows.Forms.ComboBox();
            this.autoPeriodComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.searchButton = new System.Windows.Forms.Button();
            this.chartControlPanel = new System.Windows.Forms.Panel();
            this.innerChartPanel = new System.Windows.Forms.Panel();
            this.sgtRadioButton = new System.Windows.Forms.RadioButton();
            this.sgRadioButton = new System.Windows.Forms.RadioButton();
            this.innerPeriodControlPanel = new System.Windows.Forms.Panel();
            this.unitDataSet1 = new NorbeMex._2008.core.data.UnitDataSet();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartControlPanel.SuspendLayout();
            this.innerChartPanel.SuspendLayout();
            this.innerPeriodControlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitDataSet1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // ImpRadioButton
            // 
            resources.ApplyResources(this.ImpRadioButton, "ImpRadioButton");
            this.ImpRadioButton.Checked = true;
            this.ImpRadioButton.Name = "ImpRadioButton";
            this.ImpRadioButton.TabStop = true;
            this.ImpRadioButton.UseVisualStyleBackColor = true;
            this.ImpRadioButton.CheckedChanged += new System.EventHandler(this.chartRadioButton_CheckedChanged);
            // 
            // VoltRadioButton
            // 
            resources.ApplyResources(this.VoltRadioButton, "VoltRadioButton");
            this.VoltRadioButton.Name = "VoltRadioButton";
            this.VoltRadioButton.UseVisualStyleBackColor = true;
            this.VoltRadioButton.CheckedChanged += new System.EventHandler(this.chartRadioButton_CheckedChanged);
            // 
            // TempRadioButton
            // 
            resources.ApplyResources(this.TempRadioButton, "TempRadioButton");
            this.TempRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.TempRadioButton.Name = "TempRadioButton";
            this.TempRadioButton.UseVisualStyleBackColor = false;
            this.TempRadioButton.CheckedChanged += new System.EventHandler(this.chartRadioButton_CheckedChanged);
            // 
            // startDateComboBox
            // 
            this.startDateComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.startDateComboBox, "startDateComboBox");
            this.startDateComboBox.Name = "startDateComboBox";
            this.startDateComboBox.SelectedIndexChanged += new System.EventHandler(this.startDateComboBox_SelectedIndexChanged);
            this.startDateComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnComboBox_KeyPress);
            // 
            // endDateComboBox
            // 
            this.endDateComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.endDateComboBox, "endDateComboBox");
            this.endDateComboBox.Name = "endDateComboBox";
            this.endDateComboBox.SelectedIndexChanged += new System.EventHandler(this.endDateComboBox_SelectedIndexChanged);
            this.endDateComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.endDateComboBox_KeyPress);
            // 
            // autoPeriodComboBox
            // 
            this.autoPeriodComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.autoPeriodComboBox, "autoPeriodComboBox");
            this.autoPeriodComboBox.Name = "autoPeriodComboBox";
            this.autoPeriodComboBox.SelectedIndexChanged += new System.EventHandler(this.autoPeriodComboBox_SelectedIndexChanged);
            this.autoPeriodComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.autoPeriodComboBox_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // searchButton
            // 
            resources.ApplyResources(this.searchButton, "searchButton");
            this.searchButton.Name = "searchButton";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // chartControlPanel
            // 
            this.chartControlPanel.Controls.Add(this.innerChartPanel);
            this.chartControlPanel.Controls.Add(this.innerPeriodControlPanel);
            resources.ApplyResources(this.chartControlPanel, "chartControlPanel");
            this.chartControlPanel.Name = "chartControlPanel";
            // 
            // innerChartPanel
            // 
            this.innerChartPanel.Controls.Add(this.sgtRadioButton);
            this.innerChartPanel.Controls.Add(this.VoltRadioButton);
            this.innerChartPanel.Controls.Add(this.sgRadioButton);
            this.innerChartPanel.Controls.Add(this.TempRadioButton);
            this.innerChartPanel.Controls.Add(this.ImpRadioButton);
            resources.ApplyResources(this.innerChartPanel, "innerChartPanel");
            this.innerChartPanel.Name = "innerChartPanel";
            // 
            // sgtRadioButton
            // 
            resources.ApplyResources(this.sgtRadioButton, "sgtRadioButton");
            this.sgtRadioButton.Name = "sgtRadioButton";
            this.sgtRadioButton.TabStop = true;
            this.sgtRadioButton.UseVisualStyleBackColor = true;
            this.sgtRadioButton.CheckedChanged += new System.EventHandler(this.chartRadioButton_CheckedChanged);
            // 
            // sgRadioButton
            // 
            resources.ApplyResources(this.sgRadioButton, "sgRadioButton");
            this.sgRadioButton.Name = "sgRadioButton";
            this.sgRadioButton.TabStop = true;
            this.sgRadioButton.UseVisualStyleBackColor = true;
            this.sgRadioButton.CheckedChanged += new System.EventHandler(this.chartRadioButton_CheckedChanged);
            // 
            // innerPeriodControlPanel
            // 
            this.innerPeriodControlPanel.Controls.Add(this.startDateComboBox);
            this.innerPeriodControlPanel.Controls.Add(this.endDateComboBox);
            this.innerPeriodControlPanel.Controls.Add(this.autoPeriodComboBox);
            this.innerPeriodControlPanel.Controls.Add(this.label1);
            this.innerPeriodControlPanel.Controls.Add(this.searchButton);
            resources.ApplyResources(this.innerPeriodControlPanel, "innerPeriodControlPanel");
            this.innerPeriodControlPanel.Name = "innerPeriodControlPanel";
            // 
            // unitDataSet1
            // 
            this.unitDataSet1.DataSetName = "UnitDataSet";
            this.unitDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chartControlPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chart1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.FromArgb(211, 223, 240);
            this.chart1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.chart1.BorderlineColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart1.BorderlineWidth = 2;
            chartArea3.Area3DStyle.Enable3D = true;
            chartArea3.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea3.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.BackColor = System.Drawing.Color.AliceBlue;
            chartArea3.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea3.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea3.CursorY.Interval = 0.5;
            chartArea3.CursorY.IsUserEnabled = true;
            chartArea3.CursorY.IsUserSelectionEnabled = true;
            chartArea3.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea3.Name = "resistChartArea";
            chartArea4.Area3DStyle.Enable3D = true;
            chartArea4.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea4.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.BackColor = System.Drawing.Color.AliceBlue;
            chartArea4.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea4.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea4.CursorY.IsUserEnabled = true;
            chartArea4.CursorY.IsUserSelectionEnabled = true;
            chartArea4.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea4.Name = "voltChartArea";
            chartArea4.Visible = false;
            chartArea5.Area3DStyle.Enable3D = true;
            chartArea5.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea5.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea5.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea5.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea5.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea5.BackColor = System.Drawing.Color.AliceBlue;
            chartArea5.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea5.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea5.CursorX.IsUserEnabled = true;
            chartArea5.CursorX.IsUserSelectionEnabled = true;
            chartArea5.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea5.CursorY.IsUserEnabled = true;
            chartArea5.CursorY.IsUserSelectionEnabled = true;
            chartArea5.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea5.Name = "tempChartArea";
            chartArea5.Visible = false;
            chartArea6.Area3DStyle.Enable3D = true;
            chartArea6.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea6.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea6.AxisX2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea6.AxisX2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea6.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea6.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea6.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea6.BackColor = System.Drawing.Color.AliceBlue;
            chartArea6.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea6.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea6.CursorX.IsUserEnabled = true;
            chartArea6.CursorX.IsUserSelectionEnabled = true;
            chartArea6.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea6.CursorY.IsUserEnabled = true;
            chartArea6.CursorY.IsUserSelectionEnabled = true;
            chartArea6.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea6.Name = "sgChartArea";
            chartArea6.Visible = false;
            chartArea7.Area3DStyle.Enable3D = true;
            chartArea7.AxisX.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea7.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea7.AxisY.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea7.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea7.AxisY2.MajorGrid.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chartArea7.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea7.BackColor = System.Drawing.Color.AliceBlue;
            chartArea7.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea7.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64, 64);
            chartArea7.CursorX.IsUserEnabled = true;
            chartArea7.CursorX.IsUserSelectionEnabled = true;
            chartArea7.CursorX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea7.CursorY.IsUserEnabled = true;
            chartArea7.CursorY.IsUserSelectionEnabled = true;
            chartArea7.CursorY.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea7.Name = "sgtChartArea";
            chartArea7.Visible = false;
            this.chart1.ChartAreas.Add(chartArea3);
            this.chart1.ChartAreas.Add(chartArea4);
            this.chart1.ChartAreas.Add(chartArea5);
            this.chart1.ChartAreas.Add(chartArea6);
            this.chart1.ChartAreas.Add(chartArea7);
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.Name = "chart1";
            series6.BorderColor = System.Drawing.Color.Gray;
            series6.ChartArea = "resistChartArea";
            series6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            series6.Name = "Series1";
            series7.ChartArea = "resistChartArea";
            series7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series7.Name = "Series2";
            series8.ChartArea = "resistChartArea";
            series8.Name = "Series3";
            series9.ChartArea = "resistChartArea";
            series9.Name = "Series4";
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Series.Add(series8);
            this.chart1.Series.Add(series9);
            title3.DockedToChartArea = "resistChartArea";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title3.IsDockedInsideChartArea = false;
            title3.Name = "resistanceTitle";
            title3.Text = "Resistance";
            title4.DockedToChartArea = "voltChartArea";
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title4.IsDockedInsideChartArea = false;
            title4.Name = "voltTitle";
            title4.Text = "Voltage";
            title5.DockedToChartArea = "tempChartArea";
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title5.IsDockedInsideChartArea = false;
            title5.Name = "tempTitle";
            title5.Text = "Temperature";
            title6.DockedToChartArea = "sgChartArea";
            title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title6.IsDockedInsideChartArea = false;
            title6.Name = "sgTitle";
            title6.Text = "S.G.";
            title7.DockedToChartArea = "sgtChartArea";
            title7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title7.IsDockedInsideChartArea = false;
            title7.Name = "sgtTitle";
            title7.Text = "S.G.Temperature";
            this.chart1.Titles.Add(title3);
            this.chart1.Titles.Add(title4);
            this.chart1.Titles.Add(title5);
            this.chart1.Titles.Add(title6);
            this.chart1.Titles.Add(title7);
            // 
            // BankHistoryChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BankHistoryChart";
            this.Load += new System.EventHandler(this.FormLoad);
            this.chartControlPanel.ResumeLayout(false);
            this.innerChartPanel.ResumeLayout(false);
            this.innerChartPanel.PerformLayout();
            this.innerPeriodControlPanel.ResumeLayout(false);
            this.innerPeriodControlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unitDataSet1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);

        }


        private System.Windows.Forms.Panel chartControlPanel;
        private NorbeMex._2008.core.data.UnitDataSet unitDataSet1;
        private System.Windows.Forms.RadioButton sgtRadioButton;
        private System.Windows.Forms.RadioButton sgRadioButton;
        private System.Windows.Forms.Panel innerPeriodControlPanel;
        private System.Windows.Forms.Panel innerChartPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        #endregion
    }
}
