namespace NorbeMex._2008.core.form
{
    partial class frmAlramPropertyWithSG
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlramPropertyWithSG));
            this.TempOverTextBox = new System.Windows.Forms.TextBox();
            this.repositoryDataSet_BanksRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VoltUnderTextBox = new System.Windows.Forms.TextBox();
            this.VoltOverTextBox = new System.Windows.Forms.TextBox();
            this.ImpedFailTextBox = new System.Windows.Forms.TextBox();
            this.ImpedWarnningTextBox = new System.Windows.Forms.TextBox();
            this.ImpedReferenceTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.ResistanceGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.impLabel = new System.Windows.Forms.Label();
            this.AvgButton = new System.Windows.Forms.Button();
            this.StdButton = new System.Windows.Forms.Button();
            this.VoltageGroupBox = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TempGroupBox = new System.Windows.Forms.GroupBox();
            this.tempLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txbxSGOver = new System.Windows.Forms.TextBox();
            this.txbxSGUnder = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).BeginInit();
            this.ResistanceGroupBox.SuspendLayout();
            this.VoltageGroupBox.SuspendLayout();
            this.TempGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TempOverTextBox
            // 
            this.TempOverTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "temper_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N1"));
            resources.ApplyResources(this.TempOverTextBox, "TempOverTextBox");
            this.TempOverTextBox.Name = "TempOverTextBox";
            this.TempOverTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.TempOverTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // repositoryDataSet_BanksRowBindingSource
            // 
            this.repositoryDataSet_BanksRowBindingSource.DataSource = typeof(NorbeMex._2008.core.dataBase.RepositoryDataSet.BanksRow);
            // 
            // VoltUnderTextBox
            // 
            this.VoltUnderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "bottom_volt_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltUnderTextBox, "VoltUnderTextBox");
            this.VoltUnderTextBox.Name = "VoltUnderTextBox";
            this.VoltUnderTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltUnderTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // VoltOverTextBox
            // 
            this.VoltOverTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "top_volt_alarm", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N2"));
            resources.ApplyResources(this.VoltOverTextBox, "VoltOverTextBox");
            this.VoltOverTextBox.Name = "VoltOverTextBox";
            this.VoltOverTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.VoltOverTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // ImpedFailTextBox
            // 
            this.ImpedFailTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "imped_alarm2", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedFailTextBox, "ImpedFailTextBox");
            this.ImpedFailTextBox.Name = "ImpedFailTextBox";
            this.ImpedFailTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedFailTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedWarnningTextBox
            // 
            this.ImpedWarnningTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_alarm1", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N0"));
            resources.ApplyResources(this.ImpedWarnningTextBox, "ImpedWarnningTextBox");
            this.ImpedWarnningTextBox.Name = "ImpedWarnningTextBox";
            this.ImpedWarnningTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedWarnningTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnIntegerTypeTextBox_KeyPress);
            // 
            // ImpedReferenceTextBox
            // 
            this.ImpedReferenceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "Imped_unit", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "N3"));
            resources.ApplyResources(this.ImpedReferenceTextBox, "ImpedReferenceTextBox");
            this.ImpedReferenceTextBox.Name = "ImpedReferenceTextBox";
            this.ImpedReferenceTextBox.ReadOnly = true;
            this.ImpedReferenceTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedReferenceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ResistanceGroupBox
            // 
            this.ResistanceGroupBox.Controls.Add(this.label2);
            this.ResistanceGroupBox.Controls.Add(this.label1);
            this.ResistanceGroupBox.Controls.Add(this.impLabel);
            this.ResistanceGroupBox.Controls.Add(this.AvgButton);
            this.ResistanceGroupBox.Controls.Add(this.StdButton);
            this.ResistanceGroupBox.Controls.Add(this.ImpedFailTextBox);
            this.ResistanceGroupBox.Controls.Add(this.label8);
            this.ResistanceGroupBox.Controls.Add(this.label11);
            this.ResistanceGroupBox.Controls.Add(this.label9);
            this.ResistanceGroupBox.Controls.Add(this.ImpedReferenceTextBox);
            this.ResistanceGroupBox.Controls.Add(this.ImpedWarnningTextBox);
            resources.ApplyResources(this.ResistanceGroupBox, "ResistanceGroupBox");
            this.ResistanceGroupBox.Name = "ResistanceGroupBox";
            this.ResistanceGroupBox.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // impLabel
            // 
            resources.ApplyResources(this.impLabel, "impLabel");
            this.impLabel.Name = "impLabel";
            // 
            // AvgButton
            // 
            this.AvgButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.AvgButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.AvgButton, "AvgButton");
            this.AvgButton.Name = "AvgButton";
            this.AvgButton.UseVisualStyleBackColor = false;
            this.AvgButton.Click += new System.EventHandler(this.AvgButton_Click);
            // 
            // StdButton
            // 
            this.StdButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.StdButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.StdButton, "StdButton");
            this.StdButton.Name = "StdButton";
            this.StdButton.UseVisualStyleBackColor = false;
            this.StdButton.Click += new System.EventHandler(this.StdButton_Click);
            // 
            // VoltageGroupBox
            // 
            this.VoltageGroupBox.Controls.Add(this.label4);
            this.VoltageGroupBox.Controls.Add(this.label3);
            this.VoltageGroupBox.Controls.Add(this.label10);
            this.VoltageGroupBox.Controls.Add(this.label12);
            this.VoltageGroupBox.Controls.Add(this.VoltOverTextBox);
            this.VoltageGroupBox.Controls.Add(this.VoltUnderTextBox);
            resources.ApplyResources(this.VoltageGroupBox, "VoltageGroupBox");
            this.VoltageGroupBox.Name = "VoltageGroupBox";
            this.VoltageGroupBox.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // TempGroupBox
            // 
            this.TempGroupBox.Controls.Add(this.tempLabel);
            this.TempGroupBox.Controls.Add(this.label13);
            this.TempGroupBox.Controls.Add(this.TempOverTextBox);
            resources.ApplyResources(this.TempGroupBox, "TempGroupBox");
            this.TempGroupBox.Name = "TempGroupBox";
            this.TempGroupBox.TabStop = false;
            // 
            // tempLabel
            // 
            resources.ApplyResources(this.tempLabel, "tempLabel");
            this.tempLabel.Name = "tempLabel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.txbxSGOver);
            this.groupBox1.Controls.Add(this.txbxSGUnder);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // txbxSGOver
            // 
            this.txbxSGOver.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "SGOverAlarm", true));
            resources.ApplyResources(this.txbxSGOver, "txbxSGOver");
            this.txbxSGOver.Name = "txbxSGOver";
            this.txbxSGOver.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.txbxSGOver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // txbxSGUnder
            // 
            this.txbxSGUnder.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.repositoryDataSet_BanksRowBindingSource, "SGUnderAlarm", true));
            resources.ApplyResources(this.txbxSGUnder, "txbxSGUnder");
            this.txbxSGUnder.Name = "txbxSGUnder";
            this.txbxSGUnder.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.txbxSGUnder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnFloatTypeTextBox_KeyPress);
            // 
            // frmAlramPropertyWithSG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TempGroupBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.VoltageGroupBox);
            this.Controls.Add(this.ResistanceGroupBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.Name = "frmAlramPropertyWithSG";
            this.Load += new System.EventHandler(this.frmAlramProperty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryDataSet_BanksRowBindingSource)).EndInit();
            this.ResistanceGroupBox.ResumeLayout(false);
            this.ResistanceGroupBox.PerformLayout();
            this.VoltageGroupBox.ResumeLayout(false);
            this.VoltageGroupBox.PerformLayout();
            this.TempGroupBox.ResumeLayout(false);
            this.TempGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TempOverTextBox;
        private System.Windows.Forms.TextBox VoltUnderTextBox;
        private System.Windows.Forms.TextBox VoltOverTextBox;
        private System.Windows.Forms.TextBox ImpedFailTextBox;
        private System.Windows.Forms.TextBox ImpedWarnningTextBox;
        private System.Windows.Forms.TextBox ImpedReferenceTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.BindingSource repositoryDataSet_BanksRowBindingSource;
        private System.Windows.Forms.GroupBox ResistanceGroupBox;
        private System.Windows.Forms.GroupBox VoltageGroupBox;
        private System.Windows.Forms.Label impLabel;
        private System.Windows.Forms.Button AvgButton;
        private System.Windows.Forms.Button StdButton;
        private System.Windows.Forms.GroupBox TempGroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label tempLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txbxSGOver;
        private System.Windows.Forms.TextBox txbxSGUnder;
    }
}
