namespace NorbeMex._2008.core.form
{
    partial class frmConnectionAlramProperty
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
            this.ResistanceGroupBox = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ImpedReferenceTextBox = new System.Windows.Forms.TextBox();
            this.StdButton = new System.Windows.Forms.Button();
            this.AvgButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.ImpedWarnningTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ImpedFailTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.ResistanceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResistanceGroupBox
            // 
            this.ResistanceGroupBox.Controls.Add(this.label8);
            this.ResistanceGroupBox.Controls.Add(this.ImpedReferenceTextBox);
            this.ResistanceGroupBox.Controls.Add(this.StdButton);
            this.ResistanceGroupBox.Controls.Add(this.AvgButton);
            this.ResistanceGroupBox.Controls.Add(this.label9);
            this.ResistanceGroupBox.Controls.Add(this.ImpedWarnningTextBox);
            this.ResistanceGroupBox.Controls.Add(this.label1);
            this.ResistanceGroupBox.Controls.Add(this.label11);
            this.ResistanceGroupBox.Controls.Add(this.ImpedFailTextBox);
            this.ResistanceGroupBox.Controls.Add(this.label2);
            this.ResistanceGroupBox.Location = new System.Drawing.Point(12, 12);
            this.ResistanceGroupBox.Name = "ResistanceGroupBox";
            this.ResistanceGroupBox.Size = new System.Drawing.Size(306, 118);
            this.ResistanceGroupBox.TabIndex = 0;
            this.ResistanceGroupBox.TabStop = false;
            this.ResistanceGroupBox.Text = "Connection resistance";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 25);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Reference";
            // 
            // ImpedReferenceTextBox
            // 
            this.ImpedReferenceTextBox.Location = new System.Drawing.Point(110, 22);
            this.ImpedReferenceTextBox.Name = "ImpedReferenceTextBox";
            this.ImpedReferenceTextBox.ReadOnly = true;
            this.ImpedReferenceTextBox.Size = new System.Drawing.Size(80, 20);
            this.ImpedReferenceTextBox.TabIndex = 1;
            this.ImpedReferenceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ImpedReferenceTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedReferenceTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RowEditHelper.FloatKeyPress);
            // 
            // StdButton
            // 
            this.StdButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.StdButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.StdButton.Location = new System.Drawing.Point(196, 20);
            this.StdButton.Name = "StdButton";
            this.StdButton.Size = new System.Drawing.Size(45, 23);
            this.StdButton.TabIndex = 2;
            this.StdButton.Text = "Std";
            this.StdButton.UseVisualStyleBackColor = false;
            this.StdButton.Click += new System.EventHandler(this.StdButton_Click);
            // 
            // AvgButton
            // 
            this.AvgButton.BackColor = System.Drawing.SystemColors.ControlText;
            this.AvgButton.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.AvgButton.Location = new System.Drawing.Point(247, 20);
            this.AvgButton.Name = "AvgButton";
            this.AvgButton.Size = new System.Drawing.Size(45, 23);
            this.AvgButton.TabIndex = 3;
            this.AvgButton.Text = "Avg";
            this.AvgButton.UseVisualStyleBackColor = false;
            this.AvgButton.Click += new System.EventHandler(this.AvgButton_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 56);
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            this.label9.Text = "Warning level";
            // 
            // ImpedWarnningTextBox
            // 
            this.ImpedWarnningTextBox.Location = new System.Drawing.Point(110, 53);
            this.ImpedWarnningTextBox.Name = "ImpedWarnningTextBox";
            this.ImpedWarnningTextBox.Size = new System.Drawing.Size(80, 20);
            this.ImpedWarnningTextBox.TabIndex = 5;
            this.ImpedWarnningTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ImpedWarnningTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedWarnningTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RowEditHelper.IntegerKeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(196, 56);
            this.label1.Name = "label1";
            this.label1.TabIndex = 6;
            this.label1.Text = "%";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 87);
            this.label11.Name = "label11";
            this.label11.TabIndex = 7;
            this.label11.Text = "Fail level";
            // 
            // ImpedFailTextBox
            // 
            this.ImpedFailTextBox.Location = new System.Drawing.Point(110, 84);
            this.ImpedFailTextBox.Name = "ImpedFailTextBox";
            this.ImpedFailTextBox.Size = new System.Drawing.Size(80, 20);
            this.ImpedFailTextBox.TabIndex = 8;
            this.ImpedFailTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ImpedFailTextBox.TextChanged += new System.EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.ImpedFailTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RowEditHelper.IntegerKeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(196, 87);
            this.label2.Name = "label2";
            this.label2.TabIndex = 9;
            this.label2.Text = "%";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(152, 142);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(80, 26);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(238, 142);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 26);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // frmConnectionAlramProperty
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(330, 180);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ResistanceGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnectionAlramProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connection alarm limits";
            this.Load += new System.EventHandler(this.frmConnectionAlramProperty_Load);
            this.ResistanceGroupBox.ResumeLayout(false);
            this.ResistanceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox ResistanceGroupBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ImpedReferenceTextBox;
        private System.Windows.Forms.Button StdButton;
        private System.Windows.Forms.Button AvgButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ImpedWarnningTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ImpedFailTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
