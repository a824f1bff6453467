namespace NorbeMex._2008.core.form
{
    partial class frmAlarmLogView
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
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.resistanceTabPage = new System.Windows.Forms.TabPage();
            this.resistanceTree = new NorbeMex._2008.core.form.RepositorySelectTreeControl();
            this.connectionTabPage = new System.Windows.Forms.TabPage();
            this.connectionTree = new NorbeMex._2008.core.form.RepositorySelectTreeControl();
            this.logListView = new System.Windows.Forms.ListView();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.bankColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userIdColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.referenceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.warningColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.failColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.voltUnderColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.voltOverColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tempOverColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.countLabel = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.Button();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.resistanceTabPage.SuspendLayout();
            this.connectionTabPage.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.logListView);
            this.splitContainer.Size = new System.Drawing.Size(900, 476);
            this.splitContainer.SplitterDistance = 250;
            this.splitContainer.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.resistanceTabPage);
            this.tabControl.Controls.Add(this.connectionTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(250, 476);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // resistanceTabPage
            // 
            this.resistanceTabPage.Controls.Add(this.resistanceTree);
            this.resistanceTabPage.Location = new System.Drawing.Point(4, 22);
            this.resistanceTabPage.Name = "resistanceTabPage";
            this.resistanceTabPage.Size = new System.Drawing.Size(242, 450);
            this.resistanceTabPage.TabIndex = 0;
            this.resistanceTabPage.Text = "Resistance";
            this.resistanceTabPage.UseVisualStyleBackColor = true;
            // 
            // resistanceTree
            // 
            this.resistanceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resistanceTree.HideSelection = false;
            this.resistanceTree.IMdbManager = null;
            this.resistanceTree.Location = new System.Drawing.Point(0, 0);
            this.resistanceTree.Name = "resistanceTree";
            this.resistanceTree.Size = new System.Drawing.Size(242, 450);
            this.resistanceTree.TabIndex = 0;
            this.resistanceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // connectionTabPage
            // 
            this.connectionTabPage.Controls.Add(this.connectionTree);
            this.connectionTabPage.Location = new System.Drawing.Point(4, 22);
            this.connectionTabPage.Name = "connectionTabPage";
            this.connectionTabPage.Size = new System.Drawing.Size(242, 450);
            this.connectionTabPage.TabIndex = 1;
            this.connectionTabPage.Text = "Connection";
            this.connectionTabPage.UseVisualStyleBackColor = true;
            // 
            // connectionTree
            // 
            this.connectionTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.connectionTree.HideSelection = false;
            this.connectionTree.IMdbManager = null;
            this.connectionTree.Location = new System.Drawing.Point(0, 0);
            this.connectionTree.Name = "connectionTree";
            this.connectionTree.Size = new System.Drawing.Size(242, 450);
            this.connectionTree.TabIndex = 0;
            this.connectionTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // logListView
            // 
            this.logListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumnHeader,
            this.bankColumnHeader,
            this.userIdColumnHeader,
            this.userNameColumnHeader,
            this.referenceColumnHeader,
            this.warningColumnHeader,
            this.failColumnHeader,
            this.voltUnderColumnHeader,
            this.voltOverColumnHeader,
            this.tempOverColumnHeader});
            this.logListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logListView.FullRowSelect = true;
            this.logListView.GridLines = true;
            this.logListView.HideSelection = false;
            this.logListView.Location = new System.Drawing.Point(0, 0);
            this.logListView.Name = "logListView";
            this.logListView.Size = new System.Drawing.Size(646, 476);
            this.logListView.TabIndex = 0;
            this.logListView.UseCompatibleStateImageBehavior = false;
            this.logListView.View = System.Windows.Forms.View.Details;
            // 
            // dateColumnHeader
            // 
            this.dateColumnHeader.Text = "Changed at";
            this.dateColumnHeader.Width = 125;
            // 
            // bankColumnHeader
            // 
            this.bankColumnHeader.Text = "Bank";
            this.bankColumnHeader.Width = 90;
            // 
            // userIdColumnHeader
            // 
            this.userIdColumnHeader.Text = "User ID";
            this.userIdColumnHeader.Width = 60;
            // 
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "User";
            this.userNameColumnHeader.Width = 70;
            // 
            // referenceColumnHeader
            // 
            this.referenceColumnHeader.Text = "Reference";
            this.referenceColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.referenceColumnHeader.Width = 70;
            // 
            // warningColumnHeader
            // 
            this.warningColumnHeader.Text = "Warn %";
            this.warningColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.warningColumnHeader.Width = 56;
            // 
            // failColumnHeader
            // 
            this.failColumnHeader.Text = "Fail %";
            this.failColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.failColumnHeader.Width = 56;
            // 
            // voltUnderColumnHeader
            // 
            this.voltUnderColumnHeader.Text = "Volt. under";
            this.voltUnderColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.voltUnderColumnHeader.Width = 76;
            // 
            // voltOverColumnHeader
            // 
            this.voltOverColumnHeader.Text = "Volt. over";
            this.voltOverColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.voltOverColumnHeader.Width = 72;
            // 
            // tempOverColumnHeader
            // 
            this.tempOverColumnHeader.Text = "Temp. over";
            this.tempOverColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tempOverColumnHeader.Width = 100;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.countLabel);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 476);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(900, 44);
            this.bottomPanel.TabIndex = 1;
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.Location = new System.Drawing.Point(8, 8);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(780, 28);
            this.countLabel.TabIndex = 0;
            this.countLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(802, 8);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 28);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // frmAlarmLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.bottomPanel);
            this.MinimizeBox = false;
            this.Name = "frmAlarmLogView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm limit log";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.resistanceTabPage.ResumeLayout(false);
            this.connectionTabPage.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage resistanceTabPage;
        private RepositorySelectTreeControl resistanceTree;
        private System.Windows.Forms.TabPage connectionTabPage;
        private RepositorySelectTreeControl connectionTree;
        private System.Windows.Forms.ListView logListView;
        private System.Windows.Forms.ColumnHeader dateColumnHeader;
        private System.Windows.Forms.ColumnHeader bankColumnHeader;
        private System.Windows.Forms.ColumnHeader userIdColumnHeader;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader referenceColumnHeader;
        private System.Windows.Forms.ColumnHeader warningColumnHeader;
        private System.Windows.Forms.ColumnHeader failColumnHeader;
        private System.Windows.Forms.ColumnHeader voltUnderColumnHeader;
        private System.Windows.Forms.ColumnHeader voltOverColumnHeader;
        private System.Windows.Forms.ColumnHeader tempOverColumnHeader;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.Button closeButton;
    }
}
