namespace NorbeMex._2008.core.form
{
    partial class frmDateProperty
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
            this.MeasureDateLabel = new System.Windows.Forms.Label();
            this.MeasureDatePicker = new System.Windows.Forms.DateTimePicker();
            this.TesterLabel = new System.Windows.Forms.Label();
            this.TesterTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MeasureDateLabel
            // 
            this.MeasureDateLabel.AutoSize = true;
            this.MeasureDateLabel.Location = new System.Drawing.Point(12, 18);
            this.MeasureDateLabel.Name = "MeasureDateLabel";
            this.MeasureDateLabel.TabIndex = 0;
            this.MeasureDateLabel.Text = "Measured at";
            // 
            // MeasureDatePicker
            // 
            this.MeasureDatePicker.Location = new System.Drawing.Point(108, 15);
            this.MeasureDatePicker.Name = "MeasureDatePicker";
            this.MeasureDatePicker.Size = new System.Drawing.Size(238, 20);
            this.MeasureDatePicker.TabIndex = 1;
            // 
            // TesterLabel
            // 
            this.TesterLabel.AutoSize = true;
            this.TesterLabel.Location = new System.Drawing.Point(12, 46);
            this.TesterLabel.Name = "TesterLabel";
            this.TesterLabel.TabIndex = 2;
            this.TesterLabel.Text = "Tester";
            // 
            // TesterTextBox
            // 
            this.TesterTextBox.Location = new System.Drawing.Point(108, 43);
            this.TesterTextBox.Name = "TesterTextBox";
            this.TesterTextBox.Size = new System.Drawing.Size(238, 20);
            this.TesterTextBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(180, 77);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 26);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(266, 77);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 26);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // frmDateProperty
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(360, 117);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.TesterTextBox);
            this.Controls.Add(this.TesterLabel);
            this.Controls.Add(this.MeasureDatePicker);
            this.Controls.Add(this.MeasureDateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDateProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Measurement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label MeasureDateLabel;
        private System.Windows.Forms.DateTimePicker MeasureDatePicker;
        private System.Windows.Forms.Label TesterLabel;
        private System.Windows.Forms.TextBox TesterTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
