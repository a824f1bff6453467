namespace PelvaFen
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusPrograssBar = new System.Windows.Forms.ToolStripProgressBar();
			this.TempContainer = new System.Windows.Forms.SplitContainer();
			this.resistanceView1 = new PelvaFen.view.ResistanceView();
			this.connectionView1 = new PelvaFen.view.ConnectionView();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.mdbExplorer1 = new NorbeMex._2008.core.form.MdbExplorer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.repositoryTreeForm = new NorbeMex._2008.core.form.RepositoryTreeForm();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tempTabControl = new System.Windows.Forms.TabControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbl_Temp_Repo = new System.Windows.Forms.Label();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.communicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.standardReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wanningReportWToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectionReportCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eldelioOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.pelvaFenInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.IbexDownLoadButton = new System.Windows.Forms.ToolStripButton();
			this.IbexUpLoadButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.HistoryButton = new System.Windows.Forms.ToolStripButton();
			this.ExcelExportButton = new System.Windows.Forms.ToolStripButton();
			this.ExcelImportButton = new System.Windows.Forms.ToolStripButton();
			this.ReportButton = new System.Windows.Forms.ToolStripButton();
			this.alarmSetLogToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.banksBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.sitesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.unitDataSet = new NorbeMex._2008.core.data.UnitDataSet();
			this.banksDatesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.datesCellsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.userDataSet1 = new NorbeMex._2008.User.data.UserDataSet();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TempContainer)).BeginInit();
			this.TempContainer.Panel1.SuspendLayout();
			this.TempContainer.Panel2.SuspendLayout();
			this.TempContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.banksBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sitesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unitDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.banksDatesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.datesCellsBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.userDataSet1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.TempContainer);
			resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
			resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip);
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
			// 
			// statusStrip1
			// 
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.statusLabel,
			this.statusPrograssBar});
			this.statusStrip1.Name = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(5, 3, 10, 2);
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			// 
			// statusLabel
			// 
			this.statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.statusLabel.Name = "statusLabel";
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Spring = true;
			// 
			// statusPrograssBar
			// 
			this.statusPrograssBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.statusPrograssBar.Name = "statusPrograssBar";
			resources.ApplyResources(this.statusPrograssBar, "statusPrograssBar");
			// 
			// TempContainer
			// 
			this.TempContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.TempContainer, "TempContainer");
			this.TempContainer.Name = "TempContainer";
			this.TempContainer.Panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.TempContainer.Panel1.Controls.Add(this.resistanceView1);
			this.TempContainer.Panel1.Controls.Add(this.connectionView1);
			this.TempContainer.Panel2.Controls.Add(this.splitContainer1);
			this.TempContainer.TabStop = false;
			// 
			// resistanceView1
			// 
			this.resistanceView1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.resistanceView1, "resistanceView1");
			this.resistanceView1.IsReporsitory = false;
			this.resistanceView1.Name = "resistanceView1";
			this.resistanceView1.CheckWarning += new PelvaFen.view.BankViewHasWarningEventHandler(this.OnBankView_CheckWarning);
			this.resistanceView1.BankStateChanged += new System.EventHandler<NorbeMex._2008.core.dataBase.DataInfoEventArgs>(this.resistanceView1_BankStateChanged);
			// 
			// connectionView1
			// 
			this.connectionView1.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.connectionView1, "connectionView1");
			this.connectionView1.IsReporsitory = false;
			this.connectionView1.Name = "connectionView1";
			this.connectionView1.CheckWarning += new PelvaFen.view.BankViewHasWarningEventHandler(this.OnBankView_CheckWarning);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			this.splitContainer1.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.mdbExplorer1, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Name = "label1";
			// 
			// mdbExplorer1
			// 
			resources.ApplyResources(this.mdbExplorer1, "mdbExplorer1");
			this.mdbExplorer1.Name = "mdbExplorer1";
			this.mdbExplorer1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			((System.Windows.Forms.TreeNode)(resources.GetObject("mdbExplorer1.Nodes"))),
			((System.Windows.Forms.TreeNode)(resources.GetObject("mdbExplorer1.Nodes1"))),
			((System.Windows.Forms.TreeNode)(resources.GetObject("mdbExplorer1.Nodes2"))),
			((System.Windows.Forms.TreeNode)(resources.GetObject("mdbExplorer1.Nodes3"))),
			((System.Windows.Forms.TreeNode)(resources.GetObject("mdbExplorer1.Nodes4")))});
			this.mdbExplorer1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnMdbExplorer_NodeMouseDoubleClick);
			// 
			// splitContainer2
			// 
			this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel3);
			this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.repositoryTreeForm, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panel2.Controls.Add(this.label3);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label3.Name = "label3";
			// 
			// repositoryTreeForm
			// 
			this.repositoryTreeForm.AddToRepositoryButtonVisible = false;
			this.repositoryTreeForm.CreateButtonsVisible = true;
			resources.ApplyResources(this.repositoryTreeForm, "repositoryTreeForm");
			this.repositoryTreeForm.Name = "repositoryTreeForm";
			this.repositoryTreeForm.SelectedTabIndex = 0;
			this.repositoryTreeForm.ToolsVisible = true;
			this.repositoryTreeForm.AfterNodeDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.OnRepositoryTreeForm_AfterNodeDoubleClick);
			this.repositoryTreeForm.ChangeData += new NorbeMex._2008.core.form.ChangeDataEventHandler(this.OnRepositoryTreeForm_ChangeData);
			this.repositoryTreeForm.UpdatedDataNode += new System.EventHandler<NorbeMex._2008.core.dataBase.DataInfoEventArgs>(this.OnRepositoryTreeForm_UpdatedDataNode);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.tempTabControl, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// tempTabControl
			// 
			resources.ApplyResources(this.tempTabControl, "tempTabControl");
			this.tempTabControl.Name = "tempTabControl";
			this.tempTabControl.SelectedIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.panel1.Controls.Add(this.lbl_Temp_Repo);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lbl_Temp_Repo
			// 
			resources.ApplyResources(this.lbl_Temp_Repo, "lbl_Temp_Repo");
			this.lbl_Temp_Repo.Name = "lbl_Temp_Repo";
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.SystemColors.ActiveBorder;
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu,
			this.communicationToolStripMenuItem,
			this.reportToolStripMenuItem,
			this.userToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip.Name = "menuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.importToolStripMenuItem,
			this.exportToolStripMenuItem,
			this.toolStripSeparator3,
			this.exitToolStripMenuItem});
			resources.ApplyResources(this.fileMenu, "fileMenu");
			this.fileMenu.Name = "fileMenu";
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
			this.importToolStripMenuItem.Click += new System.EventHandler(this.OnImportMenu_Click);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.OnExportMenu_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnExitMenu_Click);
			// 
			// communicationToolStripMenuItem
			// 
			this.communicationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.downloadToolStripMenuItem,
			this.upLoadToolStripMenuItem});
			this.communicationToolStripMenuItem.Name = "communicationToolStripMenuItem";
			resources.ApplyResources(this.communicationToolStripMenuItem, "communicationToolStripMenuItem");
			// 
			// downloadToolStripMenuItem
			// 
			this.downloadToolStripMenuItem.Image = global::PelvaFen.Properties.Resources.down;
			this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
			resources.ApplyResources(this.downloadToolStripMenuItem, "downloadToolStripMenuItem");
			this.downloadToolStripMenuItem.Click += new System.EventHandler(this.OnDownloadMenu_Click);
			// 
			// upLoadToolStripMenuItem
			// 
			this.upLoadToolStripMenuItem.Image = global::PelvaFen.Properties.Resources.up;
			this.upLoadToolStripMenuItem.Name = "upLoadToolStripMenuItem";
			resources.ApplyResources(this.upLoadToolStripMenuItem, "upLoadToolStripMenuItem");
			this.upLoadToolStripMenuItem.Click += new System.EventHandler(this.OnUpLoadMenu_Click);
			// 
			// reportToolStripMenuItem
			// 
			this.reportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.standardReportToolStripMenuItem,
			this.wanningReportWToolStripMenuItem,
			this.connectionReportCToolStripMenuItem});
			this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
			resources.ApplyResources(this.reportToolStripMenuItem, "reportToolStripMenuItem");
			// 
			// standardReportToolStripMenuItem
			// 
			this.standardReportToolStripMenuItem.Name = "standardReportToolStripMenuItem";
			resources.ApplyResources(this.standardReportToolStripMenuItem, "standardReportToolStripMenuItem");
			this.standardReportToolStripMenuItem.Click += new System.EventHandler(this.OnStandardReportMenu_Click);
			// 
			// wanningReportWToolStripMenuItem
			// 
			this.wanningReportWToolStripMenuItem.Name = "wanningReportWToolStripMenuItem";
			resources.ApplyResources(this.wanningReportWToolStripMenuItem, "wanningReportWToolStripMenuItem");
			this.wanningReportWToolStripMenuItem.Click += new System.EventHandler(this.OnWanningReportMenu_Click);
			// 
			// connectionReportCToolStripMenuItem
			// 
			this.connectionReportCToolStripMenuItem.Name = "connectionReportCToolStripMenuItem";
			resources.ApplyResources(this.connectionReportCToolStripMenuItem, "connectionReportCToolStripMenuItem");
			this.connectionReportCToolStripMenuItem.Click += new System.EventHandler(this.OnStandardReportMenu_Click);
			// 
			// userToolStripMenuItem
			// 
			this.userToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.userInformationToolStripMenuItem,
			this.settingUserToolStripMenuItem});
			this.userToolStripMenuItem.Name = "userToolStripMenuItem";
			resources.ApplyResources(this.userToolStripMenuItem, "userToolStripMenuItem");
			// 
			// userInformationToolStripMenuItem
			// 
			this.userInformationToolStripMenuItem.Name = "userInformationToolStripMenuItem";
			resources.ApplyResources(this.userInformationToolStripMenuItem, "userInformationToolStripMenuItem");
			this.userInformationToolStripMenuItem.Click += new System.EventHandler(this.userInformationToolStripMenuItem_Click);
			// 
			// settingUserToolStripMenuItem
			// 
			this.settingUserToolStripMenuItem.Name = "settingUserToolStripMenuItem";
			resources.ApplyResources(this.settingUserToolStripMenuItem, "settingUserToolStripMenuItem");
			this.settingUserToolStripMenuItem.Click += new System.EventHandler(this.settingUserToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.eldelioOnlineToolStripMenuItem,
			this.toolStripSeparator4,
			this.pelvaFenInfoToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// eldelioOnlineToolStripMenuItem
			// 
			this.eldelioOnlineToolStripMenuItem.Name = "eldelioOnlineToolStripMenuItem";
			resources.ApplyResources(this.eldelioOnlineToolStripMenuItem, "eldelioOnlineToolStripMenuItem");
			this.eldelioOnlineToolStripMenuItem.Click += new System.EventHandler(this.OnEldelioOnlineMenu_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// pelvaFenInfoToolStripMenuItem
			// 
			this.pelvaFenInfoToolStripMenuItem.Name = "pelvaFenInfoToolStripMenuItem";
			resources.ApplyResources(this.pelvaFenInfoToolStripMenuItem, "pelvaFenInfoToolStripMenuItem");
			this.pelvaFenInfoToolStripMenuItem.Click += new System.EventHandler(this.OnPelvaFenInfoMenu_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openToolStripButton,
			this.saveToolStripButton,
			this.toolStripSeparator1,
			this.IbexDownLoadButton,
			this.IbexUpLoadButton,
			this.toolStripSeparator2,
			this.HistoryButton,
			this.ExcelExportButton,
			this.ExcelImportButton,
			this.ReportButton,
			this.alarmSetLogToolStripButton,
			this.toolStripSeparator5});
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip.Stretch = true;
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
			this.openToolStripButton.Name = "openToolStripButton";
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.Name = "saveToolStripButton";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// IbexDownLoadButton
			// 
			this.IbexDownLoadButton.Image = global::PelvaFen.Properties.Resources.down;
			resources.ApplyResources(this.IbexDownLoadButton, "IbexDownLoadButton");
			this.IbexDownLoadButton.Name = "IbexDownLoadButton";
			this.IbexDownLoadButton.Click += new System.EventHandler(this.OnDownLoadButton_Click);
			// 
			// IbexUpLoadButton
			// 
			this.IbexUpLoadButton.Image = global::PelvaFen.Properties.Resources.up;
			resources.ApplyResources(this.IbexUpLoadButton, "IbexUpLoadButton");
			this.IbexUpLoadButton.Name = "IbexUpLoadButton";
			this.IbexUpLoadButton.Click += new System.EventHandler(this.OnUpLoadButton_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// HistoryButton
			// 
			this.HistoryButton.Image = global::PelvaFen.Properties.Resources.img_Chart;
			resources.ApplyResources(this.HistoryButton, "HistoryButton");
			this.HistoryButton.Name = "HistoryButton";
			this.HistoryButton.Click += new System.EventHandler(this.OnHistoryButton_Click);
			// 
			// ExcelExportButton
			// 
			this.ExcelExportButton.Image = global::PelvaFen.Properties.Resources.img_EXCEL;
			resources.ApplyResources(this.ExcelExportButton, "ExcelExportButton");
			this.ExcelExportButton.Name = "ExcelExportButton";
			this.ExcelExportButton.Click += new System.EventHandler(this.OnExcelExportClick);
			// 
			// ExcelImportButton
			// 
			this.ExcelImportButton.Image = global::PelvaFen.Properties.Resources.img_EXCEL;
			this.ExcelImportButton.Name = "ExcelImportButton";
			resources.ApplyResources(this.ExcelImportButton, "ExcelImportButton");
			this.ExcelImportButton.Click += new System.EventHandler(this.ExcelImportButton_Click);
			// 
			// ReportButton
			// 
			this.ReportButton.Image = global::PelvaFen.Properties.Resources.img_RPT;
			resources.ApplyResources(this.ReportButton, "ReportButton");
			this.ReportButton.Name = "ReportButton";
			this.ReportButton.Click += new System.EventHandler(this.OnReportButton_Click);
			// 
			// alarmSetLogToolStripButton
			// 
			resources.ApplyResources(this.alarmSetLogToolStripButton, "alarmSetLogToolStripButton");
			this.alarmSetLogToolStripButton.Name = "alarmSetLogToolStripButton";
			this.alarmSetLogToolStripButton.Click += new System.EventHandler(this.alarmSetLogToolStripButton_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// imageList1
			// 
			for (int i = 0; i < 9; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // placeholders: no ImageStream on Mono
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "24-tab.png");
			this.imageList1.Images.SetKeyName(1, "24-tab-add.png");
			this.imageList1.Images.SetKeyName(2, "24-tab-open.png");
			this.imageList1.Images.SetKeyName(3, "db.png");
			this.imageList1.Images.SetKeyName(4, "drive.png");
			this.imageList1.Images.SetKeyName(5, "cd.png");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			this.imageList1.Images.SetKeyName(8, "");
			// 
			// banksBindingSource
			// 
			this.banksBindingSource.DataMember = "Sites_Banks";
			this.banksBindingSource.DataSource = this.sitesBindingSource;
			// 
			// sitesBindingSource
			// 
			this.sitesBindingSource.DataMember = "Sites";
			this.sitesBindingSource.DataSource = this.unitDataSet;
			// 
			// unitDataSet
			// 
			this.unitDataSet.DataSetName = "UnitDataSet";
			this.unitDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// banksDatesBindingSource
			// 
			this.banksDatesBindingSource.DataMember = "Banks_Dates";
			this.banksDatesBindingSource.DataSource = this.banksBindingSource;
			// 
			// datesCellsBindingSource
			// 
			this.datesCellsBindingSource.DataMember = "Dates_Cells";
			this.datesCellsBindingSource.DataSource = this.banksDatesBindingSource;
			// 
			// userDataSet1
			// 
			this.userDataSet1.DataSetName = "UserDataSet";
			this.userDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// printPreviewDialog1
			// 
			resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.UseEXDialog = true;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolStripContainer1);
			this.Name = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.TempContainer.Panel1.ResumeLayout(false);
			this.TempContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TempContainer)).EndInit();
			this.TempContainer.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.banksBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sitesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unitDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.banksDatesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.datesCellsBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.userDataSet1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.SplitContainer TempContainer;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton openToolStripButton;
		private System.Windows.Forms.ToolStripButton saveToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolStripProgressBar statusPrograssBar;
		private System.Windows.Forms.ToolStripButton ReportButton;
		private System.Windows.Forms.ToolStripButton HistoryButton;
		private System.Windows.Forms.ToolStripButton IbexDownLoadButton;
		private System.Windows.Forms.ToolStripButton IbexUpLoadButton;
		private System.Windows.Forms.ToolStripMenuItem communicationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton ExcelExportButton;
		private System.Windows.Forms.ToolStripMenuItem upLoadToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem standardReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wanningReportWToolStripMenuItem;
		private NorbeMex._2008.core.data.UnitDataSet unitDataSet;
		private System.Windows.Forms.BindingSource banksBindingSource;
		private System.Windows.Forms.BindingSource sitesBindingSource;
		private System.Windows.Forms.BindingSource banksDatesBindingSource;
		private System.Windows.Forms.BindingSource datesCellsBindingSource;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eldelioOnlineToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem pelvaFenInfoToolStripMenuItem;
		private NorbeMex._2008.core.form.MdbExplorer mdbExplorer1;
		private NorbeMex._2008.core.form.RepositoryTreeForm repositoryTreeForm;
		private System.Windows.Forms.TabControl tempTabControl;
		private PelvaFen.view.ResistanceView resistanceView1;
		private PelvaFen.view.ConnectionView connectionView1;
		private System.Windows.Forms.ToolStripMenuItem connectionReportCToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton ExcelImportButton;
		private NorbeMex._2008.User.data.UserDataSet userDataSet1;
		private System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userInformationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingUserToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton alarmSetLogToolStripButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lbl_Temp_Repo;
	}
}
