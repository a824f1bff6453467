namespace NorbeMex._2008.core.form
{
    partial class frmBankProperty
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
            this.PlaceLabel = new System.Windows.Forms.Label();
            this.PlaceTextBox = new System.Windows.Forms.TextBox();
            this.MakerLabel = new System.Windows.Forms.Label();
            this.MakerTextBox = new System.Windows.Forms.TextBox();
            this.ModelLabel = new System.Windows.Forms.Label();
            this.ModelTextBox = new System.Windows.Forms.TextBox();
            this.QuantityLabel = new System.Windows.Forms.Label();
            this.QuantityTextBox = new System.Windows.Forms.TextBox();
            this.CellLabel = new System.Windows.Forms.Label();
            this.CellTextBox = new System.Windows.Forms.TextBox();
            this.StandardLabel = new System.Windows.Forms.Label();
            this.StandardTextBox = new System.Windows.Forms.TextBox();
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
            this.NameLabel.Text = "Bank name";
            // 
            // NameTextBox
            // 
            this.NameTextBox.Location = new System.Drawing.Point(168, 15);
            this.NameTextBox.Name = "NameTextBox";
            this.NameTextBox.Size = new System.Drawing.Size(238, 20);
            this.NameTextBox.TabIndex = 1;
            // 
            // PlaceLabel
            // 
            this.PlaceLabel.AutoSize = true;
            this.PlaceLabel.Location = new System.Drawing.Point(12, 46);
            this.PlaceLabel.Name = "PlaceLabel";
            this.PlaceLabel.TabIndex = 2;
            this.PlaceLabel.Text = "Place";
            // 
            // PlaceTextBox
            // 
            this.PlaceTextBox.Location = new System.Drawing.Point(168, 43);
            this.PlaceTextBox.Name = "PlaceTextBox";
            this.PlaceTextBox.Size = new System.Drawing.Size(238, 20);
            this.PlaceTextBox.TabIndex = 3;
            // 
            // MakerLabel
            // 
            this.MakerLabel.AutoSize = true;
            this.MakerLabel.Location = new System.Drawing.Point(12, 74);
            this.MakerLabel.Name = "MakerLabel";
            this.MakerLabel.TabIndex = 4;
            this.MakerLabel.Text = "Maker";
            // 
            // MakerTextBox
            // 
            this.MakerTextBox.Location = new System.Drawing.Point(168, 71);
            this.MakerTextBox.Name = "MakerTextBox";
            this.MakerTextBox.Size = new System.Drawing.Size(238, 20);
            this.MakerTextBox.TabIndex = 5;
            // 
            // ModelLabel
            // 
            this.ModelLabel.AutoSize = true;
            this.ModelLabel.Location = new System.Drawing.Point(12, 102);
            this.ModelLabel.Name = "ModelLabel";
            this.ModelLabel.TabIndex = 6;
            this.ModelLabel.Text = "Model";
            // 
            // ModelTextBox
            // 
            this.ModelTextBox.Location = new System.Drawing.Point(168, 99);
            this.ModelTextBox.Name = "ModelTextBox";
            this.ModelTextBox.Size = new System.Drawing.Size(238, 20);
            this.ModelTextBox.TabIndex = 7;
            // 
            // QuantityLabel
            // 
            this.QuantityLabel.AutoSize = true;
            this.QuantityLabel.Location = new System.Drawing.Point(12, 130);
            this.QuantityLabel.Name = "QuantityLabel";
            this.QuantityLabel.TabIndex = 8;
            this.QuantityLabel.Text = "Capacity";
            // 
            // QuantityTextBox
            // 
            this.QuantityTextBox.Location = new System.Drawing.Point(168, 127);
            this.QuantityTextBox.Name = "QuantityTextBox";
            this.QuantityTextBox.Size = new System.Drawing.Size(238, 20);
            this.QuantityTextBox.TabIndex = 9;
            // 
            // CellLabel
            // 
            this.CellLabel.AutoSize = true;
            this.CellLabel.Location = new System.Drawing.Point(12, 158);
            this.CellLabel.Name = "CellLabel";
            this.CellLabel.TabIndex = 10;
            this.CellLabel.Text = "Number of cells";
            // 
            // CellTextBox
            // 
            this.CellTextBox.Location = new System.Drawing.Point(168, 155);
            this.CellTextBox.Name = "CellTextBox";
            this.CellTextBox.Size = new System.Drawing.Size(238, 20);
            this.CellTextBox.TabIndex = 11;
            // 
            // StandardLabel
            // 
            this.StandardLabel.AutoSize = true;
            this.StandardLabel.Location = new System.Drawing.Point(12, 186);
            this.StandardLabel.Name = "StandardLabel";
            this.StandardLabel.TabIndex = 12;
            this.StandardLabel.Text = "Standard resistance (mΩ)";
            // 
            // StandardTextBox
            // 
            this.StandardTextBox.Location = new System.Drawing.Point(168, 183);
            this.StandardTextBox.Name = "StandardTextBox";
            this.StandardTextBox.Size = new System.Drawing.Size(238, 20);
            this.StandardTextBox.TabIndex = 13;
            // 
            // MemosLabel
            // 
            this.MemosLabel.AutoSize = true;
            this.MemosLabel.Location = new System.Drawing.Point(12, 214);
            this.MemosLabel.Name = "MemosLabel";
            this.MemosLabel.TabIndex = 14;
            this.MemosLabel.Text = "Memo";
            // 
            // MemosTextBox
            // 
            this.MemosTextBox.Location = new System.Drawing.Point(168, 211);
            this.MemosTextBox.Name = "MemosTextBox";
            this.MemosTextBox.Size = new System.Drawing.Size(238, 60);
            this.MemosTextBox.TabIndex = 15;
            this.MemosTextBox.Multiline = true;
            this.MemosTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(240, 285);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 26);
            this.okButton.TabIndex = 16;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(326, 285);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 26);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // frmBankProperty
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(420, 325);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.MemosTextBox);
            this.Controls.Add(this.MemosLabel);
            this.Controls.Add(this.StandardTextBox);
            this.Controls.Add(this.StandardLabel);
            this.Controls.Add(this.CellTextBox);
            this.Controls.Add(this.CellLabel);
            this.Controls.Add(this.QuantityTextBox);
            this.Controls.Add(this.QuantityLabel);
            this.Controls.Add(this.ModelTextBox);
            this.Controls.Add(this.ModelLabel);
            this.Controls.Add(this.MakerTextBox);
            this.Controls.Add(this.MakerLabel);
            this.Controls.Add(this.PlaceTextBox);
            this.Controls.Add(this.PlaceLabel);
            this.Controls.Add(this.NameTextBox);
            this.Controls.Add(this.NameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBankProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bank";
            this.Load += new System.EventHandler(this.frmBankProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label PlaceLabel;
        private System.Windows.Forms.TextBox PlaceTextBox;
        private System.Windows.Forms.Label MakerLabel;
        private System.Windows.Forms.TextBox MakerTextBox;
        private System.Windows.Forms.Label ModelLabel;
        private System.Windows.Forms.TextBox ModelTextBox;
        private System.Windows.Forms.Label QuantityLabel;
        private System.Windows.Forms.TextBox QuantityTextBox;
        private System.Windows.Forms.Label CellLabel;
        private System.Windows.Forms.TextBox CellTextBox;
        private System.Windows.Forms.Label StandardLabel;
        private System.Windows.Forms.TextBox StandardTextBox;
        private System.Windows.Forms.Label MemosLabel;
        private System.Windows.Forms.TextBox MemosTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
