namespace NorbeMex._2008.core.form
{
    partial class frmCopyProcessView
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCopyProcessView));
            this.label1 = new System.Windows.Forms.Label();
            this.copyImageList = new System.Windows.Forms.ImageList(this.components);
            this.animationBox = new System.Windows.Forms.PictureBox();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.animationBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseWaitCursor = true;
            // 
            // copyImageList
            // 
            this.copyImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.copyImageList.ImageSize = new System.Drawing.Size(48, 48);
            for (int i = 0; i < 22; i++) this.copyImageList.Images.Add((System.Drawing.Image)resources.GetObject("copyImageList.Image" + i));
            this.copyImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.copyImageList.Images.SetKeyName(0, "step001.png");
            this.copyImageList.Images.SetKeyName(1, "step002.png");
            this.copyImageList.Images.SetKeyName(2, "step003.png");
            this.copyImageList.Images.SetKeyName(3, "step004.png");
            this.copyImageList.Images.SetKeyName(4, "step005.png");
            this.copyImageList.Images.SetKeyName(5, "step006.png");
            this.copyImageList.Images.SetKeyName(6, "step007.png");
            this.copyImageList.Images.SetKeyName(7, "step008.png");
            this.copyImageList.Images.SetKeyName(8, "step009.png");
            this.copyImageList.Images.SetKeyName(9, "step010.png");
            this.copyImageList.Images.SetKeyName(10, "step011.png");
            this.copyImageList.Images.SetKeyName(11, "step012.png");
            this.copyImageList.Images.SetKeyName(12, "step013.png");
            this.copyImageList.Images.SetKeyName(13, "step014.png");
            this.copyImageList.Images.SetKeyName(14, "step015.png");
            this.copyImageList.Images.SetKeyName(15, "step016.png");
            this.copyImageList.Images.SetKeyName(16, "step017.png");
            this.copyImageList.Images.SetKeyName(17, "step018.png");
            this.copyImageList.Images.SetKeyName(18, "step019.png");
            this.copyImageList.Images.SetKeyName(19, "step020.png");
            this.copyImageList.Images.SetKeyName(20, "step021.png");
            this.copyImageList.Images.SetKeyName(21, "step022.png");
            // 
            // animationBox
            // 
            resources.ApplyResources(this.animationBox, "animationBox");
            this.animationBox.Name = "animationBox";
            this.animationBox.TabStop = false;
            this.animationBox.UseWaitCursor = true;
            // 
            // animationTimer
            // 
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // frmCopyProcessView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.animationBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCopyProcessView";
            this.UseWaitCursor = true;
            this.Shown += new System.EventHandler(this.frmCopyProcessView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCopyProcessView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.animationBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList copyImageList;
        private System.Windows.Forms.PictureBox animationBox;
        private System.Windows.Forms.Timer animationTimer;
    }
}
