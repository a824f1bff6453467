namespace Pelbenix.Sgultra.Wizard {
    partial class SGDataSelectControl {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbxSGIDs = new System.Windows.Forms.ListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.rdBtnOrdering2 = new System.Windows.Forms.RadioButton();
            this.rdBtnMatching = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.rdBtnOrdering1 = new System.Windows.Forms.RadioButton();
            this.sgDataListView1 = new Pelbenix.Sgultra.Wizard.SGDataListView();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(89, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Density data list";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "ID List";
            // 
            // lbxSGIDs
            // 
            this.lbxSGIDs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbxSGIDs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbxSGIDs.FormattingEnabled = true;
            this.lbxSGIDs.Location = new System.Drawing.Point(7, 19);
            this.lbxSGIDs.Name = "lbxSGIDs";
            this.lbxSGIDs.Size = new System.Drawing.Size(70, 251);
            this.lbxSGIDs.TabIndex = 1;
            this.lbxSGIDs.SelectedIndexChanged += new System.EventHandler(this.lbxSGIDs_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(92, 26);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(66, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "check all";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // rdBtnOrdering2
            // 
            this.rdBtnOrdering2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBtnOrdering2.AutoSize = true;
            this.rdBtnOrdering2.Location = new System.Drawing.Point(362, 26);
            this.rdBtnOrdering2.Name = "rdBtnOrdering2";
            this.rdBtnOrdering2.Size = new System.Drawing.Size(71, 17);
            this.rdBtnOrdering2.TabIndex = 4;
            this.rdBtnOrdering2.TabStop = true;
            this.rdBtnOrdering2.Text = "ordering2";
            this.rdBtnOrdering2.UseVisualStyleBackColor = true;
            this.rdBtnOrdering2.Click += new System.EventHandler(this.rdBtnOrdering_Click);
            // 
            // rdBtnMatching
            // 
            this.rdBtnMatching.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBtnMatching.AutoSize = true;
            this.rdBtnMatching.Location = new System.Drawing.Point(437, 26);
            this.rdBtnMatching.Name = "rdBtnMatching";
            this.rdBtnMatching.Size = new System.Drawing.Size(68, 17);
            this.rdBtnMatching.TabIndex = 5;
            this.rdBtnMatching.TabStop = true;
            this.rdBtnMatching.Text = "matching";
            this.rdBtnMatching.UseVisualStyleBackColor = true;
            this.rdBtnMatching.Click += new System.EventHandler(this.rdBtnMatching_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(361, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Beginning Jar : ";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown1.Location = new System.Drawing.Point(445, 4);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(61, 21);
            this.numericUpDown1.TabIndex = 7;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // rdBtnOrdering1
            // 
            this.rdBtnOrdering1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdBtnOrdering1.AutoSize = true;
            this.rdBtnOrdering1.Location = new System.Drawing.Point(286, 26);
            this.rdBtnOrdering1.Name = "rdBtnOrdering1";
            this.rdBtnOrdering1.Size = new System.Drawing.Size(71, 17);
            this.rdBtnOrdering1.TabIndex = 4;
            this.rdBtnOrdering1.TabStop = true;
            this.rdBtnOrdering1.Text = "ordering1";
            this.rdBtnOrdering1.UseVisualStyleBackColor = true;
            this.rdBtnOrdering1.Click += new System.EventHandler(this.rdBtnOrdering1_Click);
            // 
            // sgDataListView1
            // 
            this.sgDataListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sgDataListView1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.sgDataListView1.Location = new System.Drawing.Point(92, 48);
            this.sgDataListView1.MatchMode = Pelbenix.Sgultra.Wizard.SGDataListView.Matchmode.Order1;
            this.sgDataListView1.MinimumCellNo = 1;
            this.sgDataListView1.Name = "sgDataListView1";
            this.sgDataListView1.Size = new System.Drawing.Size(413, 226);
            this.sgDataListView1.TabIndex = 8;
            this.sgDataListView1.CheckListChanged += new System.EventHandler<Pelbenix.Sgultra.Wizard.CheckListChangeEventArgs>(this.sgDataListView1_CheckListChanged);
            // 
            // SGDataSelectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rdBtnMatching);
            this.Controls.Add(this.rdBtnOrdering1);
            this.Controls.Add(this.rdBtnOrdering2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.sgDataListView1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbxSGIDs);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "SGDataSelectControl";
            this.Size = new System.Drawing.Size(513, 277);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SGDataListView sgDataListView1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox lbxSGIDs;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.RadioButton rdBtnOrdering2;
        private System.Windows.Forms.RadioButton rdBtnMatching;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.RadioButton rdBtnOrdering1;
    }
}
