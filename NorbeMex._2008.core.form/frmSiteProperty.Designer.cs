namespace NorbeMex._2008.core.form
{
    partial class frmSiteProperty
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
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameTextBox = new System.Windows.Forms.TextBox();
            this.PersonLabel = new System.Windows.Forms.Label();
            this.PersonTextBox = new System.Windows.Forms.TextBox();
            this.MobileLabel = new System.Windows.Forms.Label();
            this.MobileTextBox = new System.Windows.Forms.TextBox();
            this.TelephoneLabel = new System.Windows.Forms.Label();
            this.TelephoneTextBox = new System.Windows.Forms.TextBox();
            this.FaxLabel = new System.Windows.Forms.Label();
            this.FaxTextBox = new System.Windows.Forms.TextBox();
            this.AddressLabel = new System.Windows.Forms.Label();
            this.AddressTextBox = new System.Windows.Forms.TextBox();
            this.MemosLabel = new System.Windows.Forms.Label();
            this.MemosTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 18);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.TabIndex = 0;
            this.NameLabel.Text = "Site name";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(138, 15);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(248, 20);
            this.NameTextBox.TabIndex = 1;
            // 
            // PersonLabel
            // 
            this.PersonLabel.AutoSize = true;
            this.PersonLabel.Location = new System.Drawing.Point(12, 46);
            this.PersonLabel.Name = "PersonLabel";
            this.PersonLabel.TabIndex = 2;
            this.PersonLabel.Text = "Person in charge";
            // 
            // PersonTextBox
            // 
            this.PersonTextBox.Location = new System.Drawing.Point(138, 43);
            this.PersonTextBox.Name = "PersonTextBox";
            this.PersonTextBox.Size = new System.Drawing.Size(248, 20);
            this.PersonTextBox.TabIndex = 3;
            // 
            // MobileLabel
            // 
            this.MobileLabel.AutoSize = true;
            this.MobileLabel.Location = new System.Drawing.Point(12, 74);
            this.MobileLabel.Name = "MobileLabel";
            this.MobileLabel.TabIndex = 4;
            this.MobileLabel.Text = "Mobile";
            // 
            // MobileTextBox
            // 
            this.MobileTextBox.Location = new System.Drawing.Point(138, 71);
            this.MobileTextBox.Name = "MobileTextBox";
            this.MobileTextBox.Size = new System.Drawing.Size(248, 20);
            this.MobileTextBox.TabIndex = 5;
            // 
            // TelephoneLabel
            // 
            this.TelephoneLabel.AutoSize = true;
            this.TelephoneLabel.Location = new System.Drawing.Point(12, 102);
            this.TelephoneLabel.Name = "TelephoneLabel";
            this.TelephoneLabel.TabIndex = 6;
            this.TelephoneLabel.Text = "Telephone";
            // 
            // TelephoneTextBox
            // 
            this.TelephoneTextBox.Location = new System.Drawing.Point(138, 99);
            this.TelephoneTextBox.Name = "TelephoneTextBox";
            this.TelephoneTextBox.Size = new System.Drawing.Size(248, 20);
            this.TelephoneTextBox.TabIndex = 7;
            // 
            // FaxLabel
            // 
            this.FaxLabel.AutoSize = true;
            this.FaxLabel.Location = new System.Drawing.Point(12, 130);
            this.FaxLabel.Name = "FaxLabel";
            this.FaxLabel.TabIndex = 8;
            this.FaxLabel.Text = "Fax";
            // 
            // FaxTextBox
            // 
            this.FaxTextBox.Location = new System.Drawing.Point(138, 127);
            this.FaxTextBox.Name = "FaxTextBox";
            this.FaxTextBox.Size = new System.Drawing.Size(248, 20);
            this.FaxTextBox.TabIndex = 9;
            // 
            // AddressLabel
            // 
            this.AddressLabel.AutoSize = true;
            this.AddressLabel.Location = new System.Drawing.Point(12, 158);
            this.AddressLabel.Name = "AddressLabel";
            this.AddressLabel.TabIndex = 10;
            this.AddressLabel.Text = "Address";
            // 
            // AddressTextBox
            // 
            this.AddressTextBox.Location = new System.Drawing.Point(138, 155);
            this.AddressTextBox.Name = "AddressTextBox";
            this.AddressTextBox.Size = new System.Drawing.Size(248, 20);
            this.AddressTextBox.TabIndex = 11;
            // 
            // MemosLabel
            // 
            this.MemosLabel.AutoSize = true;
            this.MemosLabel.Location = new System.Drawing.Point(12, 186);
            this.MemosLabel.Name = "MemosLabel";
            this.MemosLabel.TabIndex = 12;
            this.MemosLabel.Text = "Memo";
            // 
            // MemosTextBox
            // 
            this.MemosTextBox.Location = new System.Drawing.Point(138, 183);
            this.MemosTextBox.Name = "MemosTextBox";
            this.MemosTextBox.Size = new System.Drawing.Size(248, 60);
            this.MemosTextBox.TabIndex = 13;
            this.MemosTextBox.Multiline = true;
            this.MemosTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(220, 257);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 26);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(306, 257);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 26);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // frmSiteProperty
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(400, 297);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.MemosTextBox);
            this.Controls.Add(this.MemosLabel);
            this.Controls.Add(this.AddressTextBox);
            this.Controls.Add(this.AddressLabel);
            this.Controls.Add(this.FaxTextBox);
            this.Controls.Add(this.FaxLabel);
            this.Controls.Add(this.TelephoneTextBox);
            this.Controls.Add(this.TelephoneLabel);
            this.Controls.Add(this.MobileTextBox);
            this.Controls.Add(this.MobileLabel);
            this.Controls.Add(this.PersonTextBox);
            this.Controls.Add(this.PersonLabel);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.NameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSiteProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Site";
            this.Load += new System.EventHandler(this.frmSiteProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label PersonLabel;
        private System.Windows.Forms.TextBox PersonTextBox;
        private System.Windows.Forms.Label MobileLabel;
        private System.Windows.Forms.TextBox MobileTextBox;
        private System.Windows.Forms.Label TelephoneLabel;
        private System.Windows.Forms.TextBox TelephoneTextBox;
        private System.Windows.Forms.Label FaxLabel;
        private System.Windows.Forms.TextBox FaxTextBox;
        private System.Windows.Forms.Label AddressLabel;
        private System.Windows.Forms.TextBox AddressTextBox;
        private System.Windows.Forms.Label MemosLabel;
        private System.Windows.Forms.TextBox MemosTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
