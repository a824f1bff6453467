namespace NorbeMex._2008.core.form
{
    partial class RepositoryTreeForm
    {
        #region Private fields

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Public API

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스가 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  Windows Form Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositoryTreeForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.resistanceTabPage = new System.Windows.Forms.TabPage();
            this.normalRepositoryTree = new NorbeMex._2008.core.form.RepositoryTree();
            this.defaultImageList = new System.Windows.Forms.ImageList(this.components);
            this.connectionTabPage = new System.Windows.Forms.TabPage();
            this.connectionRepositoryTree = new NorbeMex._2008.core.form.RepositoryTree();
            this.TabImageList = new System.Windows.Forms.ImageList(this.components);
            this.RootMenuToolStrip = new System.Windows.Forms.ToolStrip();
            this.addToRepositoryButton = new System.Windows.Forms.ToolStripButton();
            this.AddToRepositorySeparator = new System.Windows.Forms.ToolStripSeparator();
            this.createRootButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createChildProjectButton = new System.Windows.Forms.ToolStripButton();
            this.modifyProjectButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.CreateSitetButton = new System.Windows.Forms.ToolStripButton();
            this.ModifySiteButton = new System.Windows.Forms.ToolStripButton();
            this.createBankButton = new System.Windows.Forms.ToolStripButton();
            this.ModifyBankButton = new System.Windows.Forms.ToolStripButton();
            this.ModifyAlramButton = new System.Windows.Forms.ToolStripButton();
            this.ModifyDateButton = new System.Windows.Forms.ToolStripButton();
            this.groupContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.groupDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.groupPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createBankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.siteDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sitePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bankDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.alarmPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bankPropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rootMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createRootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.resistanceTabPage.SuspendLayout();
            this.connectionTabPage.SuspendLayout();
            this.RootMenuToolStrip.SuspendLayout();
            this.groupContextMenuStrip.SuspendLayout();
            this.siteContextMenuStrip.SuspendLayout();
            this.bankMenuStrip.SuspendLayout();
            this.rootMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.BottomToolStripPanel, "toolStripContainer1.BottomToolStripPanel");
            this.toolStripContainer1.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer1.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tabControl);
            resources.ApplyResources(this.toolStripContainer1.LeftToolStripPanel, "toolStripContainer1.LeftToolStripPanel");
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Name = "toolStripContainer1";
            resources.ApplyResources(this.toolStripContainer1.RightToolStripPanel, "toolStripContainer1.RightToolStripPanel");
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            resources.ApplyResources(this.toolStripContainer1.TopToolStripPanel, "toolStripContainer1.TopToolStripPanel");
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.RootMenuToolStrip);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.resistanceTabPage);
            this.tabControl.Controls.Add(this.connectionTabPage);
            this.tabControl.ImageList = this.TabImageList;
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.OnTabControlSelectedIndexChanged);
            // 
            // resistanceTabPage
            // 
            resources.ApplyResources(this.resistanceTabPage, "resistanceTabPage");
            this.resistanceTabPage.Controls.Add(this.normalRepositoryTree);
            this.resistanceTabPage.Name = "resistanceTabPage";
            this.resistanceTabPage.UseVisualStyleBackColor = true;
            // 
            // normalRepositoryTree
            // 
            resources.ApplyResources(this.normalRepositoryTree, "normalRepositoryTree");
            this.normalRepositoryTree.DataCategory = NorbeMex._2008.core.constants.DataCategory.RESISTANCE;
            this.normalRepositoryTree.HideSelection = false;
            this.normalRepositoryTree.ImageList = this.defaultImageList;
            this.normalRepositoryTree.IMdbManager = null;
            this.normalRepositoryTree.Name = "normalRepositoryTree";
            this.normalRepositoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.normalRepositoryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            this.normalRepositoryTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseDoubleClick);
            this.normalRepositoryTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
            this.normalRepositoryTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseDown);
            // 
            // defaultImageList
            // 
            this.defaultImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.defaultImageList.ImageSize = new System.Drawing.Size(24, 24);
            for (int i = 0; i < 12; i++) this.defaultImageList.Images.Add((System.Drawing.Image)resources.GetObject("defaultImageList.Image" + i));
            this.defaultImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.defaultImageList.Images.SetKeyName(0, "project_24.png");
            this.defaultImageList.Images.SetKeyName(1, "site_24.png");
            this.defaultImageList.Images.SetKeyName(2, "bank_24.png");
            this.defaultImageList.Images.SetKeyName(3, "date_24.png");
            this.defaultImageList.Images.SetKeyName(4, "project_24_warn.png");
            this.defaultImageList.Images.SetKeyName(5, "project_24_fail.png");
            this.defaultImageList.Images.SetKeyName(6, "site_24_warn.png");
            this.defaultImageList.Images.SetKeyName(7, "site_24_fail.png");
            this.defaultImageList.Images.SetKeyName(8, "bank_24_warn.png");
            this.defaultImageList.Images.SetKeyName(9, "bank_24_fail.png");
            this.defaultImageList.Images.SetKeyName(10, "date_24_warn.png");
            this.defaultImageList.Images.SetKeyName(11, "date_24_fail.png");
            // 
            // connectionTabPage
            // 
            resources.ApplyResources(this.connectionTabPage, "connectionTabPage");
            this.connectionTabPage.Controls.Add(this.connectionRepositoryTree);
            this.connectionTabPage.Name = "connectionTabPage";
            this.connectionTabPage.UseVisualStyleBackColor = true;
            // 
            // connectionRepositoryTree
            // 
            resources.ApplyResources(this.connectionRepositoryTree, "connectionRepositoryTree");
            this.connectionRepositoryTree.DataCategory = NorbeMex._2008.core.constants.DataCategory.CONNECTION;
            this.connectionRepositoryTree.HideSelection = false;
            this.connectionRepositoryTree.ImageList = this.defaultImageList;
            this.connectionRepositoryTree.IMdbManager = null;
            this.connectionRepositoryTree.Name = "connectionRepositoryTree";
            this.connectionRepositoryTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnAfterSelect);
            this.connectionRepositoryTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseClick);
            this.connectionRepositoryTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnNodeMouseDoubleClick);
            this.connectionRepositoryTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseUp);
            this.connectionRepositoryTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTreeMouseDown);
            // 
            // TabImageList
            // 
            this.TabImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.TabImageList.ImageSize = new System.Drawing.Size(20, 20);
            for (int i = 0; i < 2; i++) this.TabImageList.Images.Add((System.Drawing.Image)resources.GetObject("TabImageList.Image" + i));
            this.TabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TabImageList.Images.SetKeyName(0, "cell01_20.png");
            this.TabImageList.Images.SetKeyName(1, "connect01_20.png");
            // 
            // RootMenuToolStrip
            // 
            resources.ApplyResources(this.RootMenuToolStrip, "RootMenuToolStrip");
            this.RootMenuToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.RootMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToRepositoryButton,
            this.AddToRepositorySeparator,
            this.createRootButton,
            this.toolStripSeparator1,
            this.createChildProjectButton,
            this.modifyProjectButton,
            this.toolStripSeparator2,
            this.CreateSitetButton,
            this.ModifySiteButton,
            this.createBankButton,
            this.ModifyBankButton,
            this.ModifyAlramButton,
            this.ModifyDateButton});
            this.RootMenuToolStrip.Name = "RootMenuToolStrip";
            this.RootMenuToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.RootMenuToolStrip.Stretch = true;
            // 
            // addToRepositoryButton
            // 
            resources.ApplyResources(this.addToRepositoryButton, "addToRepositoryButton");
            this.addToRepositoryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addToRepositoryButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.up;
            this.addToRepositoryButton.Name = "addToRepositoryButton";
            this.addToRepositoryButton.Click += new System.EventHandler(this.OnAddToRepositoryButton_Click);
            // 
            // AddToRepositorySeparator
            // 
            resources.ApplyResources(this.AddToRepositorySeparator, "AddToRepositorySeparator");
            this.AddToRepositorySeparator.Name = "AddToRepositorySeparator";
            // 
            // createRootButton
            // 
            resources.ApplyResources(this.createRootButton, "createRootButton");
            this.createRootButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createRootButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.Root_project_24_make;
            this.createRootButton.Name = "createRootButton";
            this.createRootButton.Click += new System.EventHandler(this.OnCreateRootButton_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // createChildProjectButton
            // 
            resources.ApplyResources(this.createChildProjectButton, "createChildProjectButton");
            this.createChildProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createChildProjectButton.Name = "createChildProjectButton";
            this.createChildProjectButton.Click += new System.EventHandler(this.OnCreateChildProjectButton_Click);
            // 
            // modifyProjectButton
            // 
            resources.ApplyResources(this.modifyProjectButton, "modifyProjectButton");
            this.modifyProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.modifyProjectButton.Name = "modifyProjectButton";
            this.modifyProjectButton.Click += new System.EventHandler(this.OnModifyProjectButton_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // CreateSitetButton
            // 
            resources.ApplyResources(this.CreateSitetButton, "CreateSitetButton");
            this.CreateSitetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CreateSitetButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.site_24_make;
            this.CreateSitetButton.Name = "CreateSitetButton";
            this.CreateSitetButton.Click += new System.EventHandler(this.OnCreateSitetButton_Click);
            // 
            // ModifySiteButton
            // 
            resources.ApplyResources(this.ModifySiteButton, "ModifySiteButton");
            this.ModifySiteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ModifySiteButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.site_24;
            this.ModifySiteButton.Name = "ModifySiteButton";
            this.ModifySiteButton.Click += new System.EventHandler(this.OnModifySiteButton_Click);
            // 
            // createBankButton
            // 
            resources.ApplyResources(this.createBankButton, "createBankButton");
            this.createBankButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.createBankButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24_make;
            this.createBankButton.Name = "createBankButton";
            this.createBankButton.Click += new System.EventHandler(this.createBankButton_Click);
            // 
            // ModifyBankButton
            // 
            resources.ApplyResources(this.ModifyBankButton, "ModifyBankButton");
            this.ModifyBankButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ModifyBankButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24;
            this.ModifyBankButton.Name = "ModifyBankButton";
            this.ModifyBankButton.Click += new System.EventHandler(this.OnModifyBankButton_Click);
            // 
            // ModifyAlramButton
            // 
            resources.ApplyResources(this.ModifyAlramButton, "ModifyAlramButton");
            this.ModifyAlramButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ModifyAlramButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24_warn;
            this.ModifyAlramButton.Name = "ModifyAlramButton";
            this.ModifyAlramButton.Click += new System.EventHandler(this.OnModifyAlramButton_Click);
            // 
            // ModifyDateButton
            // 
            resources.ApplyResources(this.ModifyDateButton, "ModifyDateButton");
            this.ModifyDateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ModifyDateButton.Image = global::NorbeMex._2008.core.form.Properties.Resources.date_24;
            this.ModifyDateButton.Name = "ModifyDateButton";
            // 
            // groupContextMenuStrip
            // 
            resources.ApplyResources(this.groupContextMenuStrip, "groupContextMenuStrip");
            this.groupContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createGroupToolStripMenuItem,
            this.createsiteToolStripMenuItem,
            this.toolStripSeparator3,
            this.groupDeleteToolStripMenuItem,
            this.toolStripSeparator5,
            this.groupPropertyToolStripMenuItem});
            this.groupContextMenuStrip.Name = "contextMenuStrip1";
            // 
            // createGroupToolStripMenuItem
            // 
            resources.ApplyResources(this.createGroupToolStripMenuItem, "createGroupToolStripMenuItem");
            this.createGroupToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.project_24_make;
            this.createGroupToolStripMenuItem.Name = "createGroupToolStripMenuItem";
            this.createGroupToolStripMenuItem.Click += new System.EventHandler(this.OnCreateChildProjectButton_Click);
            // 
            // createsiteToolStripMenuItem
            // 
            resources.ApplyResources(this.createsiteToolStripMenuItem, "createsiteToolStripMenuItem");
            this.createsiteToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.site_24_make;
            this.createsiteToolStripMenuItem.Name = "createsiteToolStripMenuItem";
            this.createsiteToolStripMenuItem.Click += new System.EventHandler(this.OnCreateSitetButton_Click);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // groupDeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.groupDeleteToolStripMenuItem, "groupDeleteToolStripMenuItem");
            this.groupDeleteToolStripMenuItem.Name = "groupDeleteToolStripMenuItem";
            this.groupDeleteToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteMenu_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // groupPropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.groupPropertyToolStripMenuItem, "groupPropertyToolStripMenuItem");
            this.groupPropertyToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.project_24;
            this.groupPropertyToolStripMenuItem.Name = "groupPropertyToolStripMenuItem";
            this.groupPropertyToolStripMenuItem.Click += new System.EventHandler(this.OnModifyProjectButton_Click);
            // 
            // siteContextMenuStrip
            // 
            resources.ApplyResources(this.siteContextMenuStrip, "siteContextMenuStrip");
            this.siteContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createBankToolStripMenuItem,
            this.toolStripSeparator7,
            this.siteDeleteToolStripMenuItem,
            this.toolStripSeparator4,
            this.sitePropertyToolStripMenuItem});
            this.siteContextMenuStrip.Name = "siteContextMenuStrip";
            // 
            // createBankToolStripMenuItem
            // 
            resources.ApplyResources(this.createBankToolStripMenuItem, "createBankToolStripMenuItem");
            this.createBankToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24;
            this.createBankToolStripMenuItem.Name = "createBankToolStripMenuItem";
            this.createBankToolStripMenuItem.Click += new System.EventHandler(this.createBankButton_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // siteDeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.siteDeleteToolStripMenuItem, "siteDeleteToolStripMenuItem");
            this.siteDeleteToolStripMenuItem.Name = "siteDeleteToolStripMenuItem";
            this.siteDeleteToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteMenu_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // sitePropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.sitePropertyToolStripMenuItem, "sitePropertyToolStripMenuItem");
            this.sitePropertyToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.site;
            this.sitePropertyToolStripMenuItem.Name = "sitePropertyToolStripMenuItem";
            this.sitePropertyToolStripMenuItem.Click += new System.EventHandler(this.OnModifySiteButton_Click);
            // 
            // bankMenuStrip
            // 
            resources.ApplyResources(this.bankMenuStrip, "bankMenuStrip");
            this.bankMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bankDeleteToolStripMenuItem,
            this.toolStripSeparator6,
            this.alarmPropertyToolStripMenuItem,
            this.bankPropertyToolStripMenuItem});
            this.bankMenuStrip.Name = "bankMenuStrip";
            // 
            // bankDeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.bankDeleteToolStripMenuItem, "bankDeleteToolStripMenuItem");
            this.bankDeleteToolStripMenuItem.Name = "bankDeleteToolStripMenuItem";
            this.bankDeleteToolStripMenuItem.Click += new System.EventHandler(this.OnDeleteMenu_Click);
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // alarmPropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.alarmPropertyToolStripMenuItem, "alarmPropertyToolStripMenuItem");
            this.alarmPropertyToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24_warn;
            this.alarmPropertyToolStripMenuItem.Name = "alarmPropertyToolStripMenuItem";
            this.alarmPropertyToolStripMenuItem.Click += new System.EventHandler(this.OnModifyAlramButton_Click);
            // 
            // bankPropertyToolStripMenuItem
            // 
            resources.ApplyResources(this.bankPropertyToolStripMenuItem, "bankPropertyToolStripMenuItem");
            this.bankPropertyToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.bank_24;
            this.bankPropertyToolStripMenuItem.Name = "bankPropertyToolStripMenuItem";
            this.bankPropertyToolStripMenuItem.Click += new System.EventHandler(this.OnModifyBankButton_Click);
            // 
            // rootMenuStrip
            // 
            resources.ApplyResources(this.rootMenuStrip, "rootMenuStrip");
            this.rootMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createRootToolStripMenuItem});
            this.rootMenuStrip.Name = "rootMenuStrip";
            // 
            // createRootToolStripMenuItem
            // 
            resources.ApplyResources(this.createRootToolStripMenuItem, "createRootToolStripMenuItem");
            this.createRootToolStripMenuItem.Image = global::NorbeMex._2008.core.form.Properties.Resources.project_24_make;
            this.createRootToolStripMenuItem.Name = "createRootToolStripMenuItem";
            this.createRootToolStripMenuItem.Click += new System.EventHandler(this.OnCreateRootButton_Click);
            // 
            // RepositoryTreeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "RepositoryTreeForm";
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.resistanceTabPage.ResumeLayout(false);
            this.connectionTabPage.ResumeLayout(false);
            this.RootMenuToolStrip.ResumeLayout(false);
            this.RootMenuToolStrip.PerformLayout();
            this.groupContextMenuStrip.ResumeLayout(false);
            this.siteContextMenuStrip.ResumeLayout(false);
            this.bankMenuStrip.ResumeLayout(false);
            this.rootMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip RootMenuToolStrip;
        private System.Windows.Forms.ToolStripButton createRootButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton createChildProjectButton;
        private System.Windows.Forms.ToolStripButton modifyProjectButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton CreateSitetButton;
        private System.Windows.Forms.ToolStripButton ModifySiteButton;
        private System.Windows.Forms.ToolStripButton ModifyBankButton;
        private System.Windows.Forms.ToolStripButton ModifyAlramButton;
        private System.Windows.Forms.ToolStripButton ModifyDateButton;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage resistanceTabPage;
        private System.Windows.Forms.TabPage connectionTabPage;
        private RepositoryTree normalRepositoryTree;
        private System.Windows.Forms.ImageList defaultImageList;
        private RepositoryTree connectionRepositoryTree;
        private System.Windows.Forms.ImageList TabImageList;
        private System.Windows.Forms.ToolStripButton addToRepositoryButton;
        private System.Windows.Forms.ToolStripSeparator AddToRepositorySeparator;
        private System.Windows.Forms.ContextMenuStrip groupContextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem createGroupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ContextMenuStrip siteContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem siteDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem sitePropertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip bankMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem bankDeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem alarmPropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bankPropertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip rootMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem createRootToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton createBankButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem createBankToolStripMenuItem;
    }
}
