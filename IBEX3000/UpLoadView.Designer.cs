namespace IBEX3000
{
    partial class UpLoadView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpLoadView));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.pictureBoxDownLoad = new System.Windows.Forms.PictureBox();
            this.pictureBoxUpLoad = new System.Windows.Forms.PictureBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel,
            this.StatusProgressBar});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // StatusLabel
            // 
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.Name = "StatusLabel";
            // 
            // StatusProgressBar
            // 
            this.StatusProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.StatusProgressBar.Name = "StatusProgressBar";
            resources.ApplyResources(this.StatusProgressBar, "StatusProgressBar");
            // 
            // pictureBoxDownLoad
            // 
            this.pictureBoxDownLoad.Image = global::IBEX3000.Properties.Resources.downLoad_new;
            resources.ApplyResources(this.pictureBoxDownLoad, "pictureBoxDownLoad");
            this.pictureBoxDownLoad.Name = "pictureBoxDownLoad";
            this.pictureBoxDownLoad.TabStop = false;
            // 
            // pictureBoxUpLoad
            // 
            this.pictureBoxUpLoad.Image = global::IBEX3000.Properties.Resources.upload_new;
            resources.ApplyResources(this.pictureBoxUpLoad, "pictureBoxUpLoad");
            this.pictureBoxUpLoad.Name = "pictureBoxUpLoad";
            this.pictureBoxUpLoad.TabStop = false;
            // 
            // UpLoadView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxUpLoad);
            this.Controls.Add(this.pictureBoxDownLoad);
            this.Controls.Add(this.statusStrip1);
            this.Name = "UpLoadView";
            this.Shown += new System.EventHandler(this.UpLoadView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpLoadView_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDownLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
        private System.Windows.Forms.PictureBox pictureBoxDownLoad;
        private System.Windows.Forms.PictureBox pictureBoxUpLoad;
    }
}
