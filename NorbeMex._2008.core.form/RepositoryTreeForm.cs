/*
 * Hosts two repository trees, one per tab (resistance and connection data), plus a tool strip and
 * per-node context menus, and turns the user's button and menu actions into create, modify and
 * delete operations on the selected tree and its data manager. Tree selection, tab switches and
 * mouse events all call customizeTools, which resets the tool strip and then shows only the
 * buttons that fit the selected node's DataType and the CreateButtonsVisible mode. Create and edit
 * actions run a modal dialog in a loop that repeats while adding or updating the node throws
 * ExistSameNodeException, and stops on cancel. Deletes pause the background check-all-state
 * worker, wait for it to go idle, change the data and tree, then restart it.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;
using NorbeMex._2008.User;

using TraceHelper = NorbeMex._2008.core.TraceHelper; 
#endregion

namespace NorbeMex._2008.core.form
{
    public partial class RepositoryTreeForm : UserControl
    {
        #region Private fields

        /// <summary>
        /// Create mode: when true, creation buttons and menu items become visible and the root menu
        /// is attached to empty tree areas. Read through CreateButtonsVisible, which
        /// initContextMenu, initToolStrips and customizeTools consult every time they run.
        /// </summary>
        private bool _createButtonsVisible = false;
        private bool _deleteAble = false;

        /// <summary>
        /// Holds the trees in a fixed order, normal (resistance) tree at index 0 and connection
        /// tree at index 1. initialize(RepositoryTreeForm) pairs trees by this index and
        /// ChangeStateByBankDataInfo uses index 0 only.
        /// </summary>
        private List<IRepositoryTree> _RepositoryTrees;
        /// <summary>
        /// When true, customizeTools keeps the create-bank button and menu item hidden for SITE
        /// nodes.
        /// </summary>
        public bool IsTempRepository = false;

        private static TraceHelper trace = new TraceHelper("RepositoryTreeForm");

        /// <summary>
        /// Cache for the Title property; stays null until Title is first read.
        /// </summary>
        private string _title = null;

        #endregion

        #region Packages

        //
        // !!!!NOTE!!!!
        // 트리뷰에서 선택이 바뀔때만 발생합니다.
        // 현재 선택된 노드에서 마우스 다운을 했을시에는 발생하지 않습니다.
        //
        /// <summary>트리의 노드를 선택한 후 발생합니다</summary>
        [Description("트리의 노드를 선택한 후 발생합니다")]
        [Category("RepositoryTreeForm 이벤트")]
        public event TreeViewEventHandler AfterSelect;

        /// <summary>트리의 노드를 더블클릭한 후 발생합니다</summary>
        [Description("트리의 노드를 더블클릭한 후 발생합니다")]
        [Category("RepositoryTreeForm 이벤트")]
        public event TreeNodeMouseClickEventHandler AfterNodeDoubleClick;

        /// <summary>탭(저항,결선저항)을 선택한 후 발생합니다</summary>
        [Description("탭(저항,결선저항)을 선택한 후 발생합니다")]
        [Category("RepositoryTreeForm 이벤트")]
        public event EventHandler SelectedTabIndexChanged;

        /// <summary>저장소 추가 버튼 클릭시 발생합니다.</summary>
        [Description("저장소 추가 버튼 클릭시 발생합니다.")]
        [Category("RepositoryTreeForm 이벤트")]
        public event EventHandler ClickAddToRepository;

        /// <summary>트리에서 데이터의 변경시 발생합니다.</summary>
        [Description("트리에서 데이터의 변경시 발생합니다.")]
        [Category("RepositoryTreeForm 이벤트")]
        public event ChangeDataEventHandler ChangeData;

        /// <summary>트리에서 데이터의 변경시 발생합니다.</summary>
        [Description("트리에서 데이터의 변경시 발생합니다.")]
        [Category("RepositoryTreeForm 이벤트")]
        public event EventHandler<DataInfoEventArgs> UpdatedDataNode;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the designer controls first, because the two tree fields stay null until
        /// InitializeComponent creates them; only then can they be added to the list.
        /// </summary>
        public RepositoryTreeForm()
        {
            InitializeComponent();

            _RepositoryTrees = new List<IRepositoryTree>();

            _RepositoryTrees.Add(this.normalRepositoryTree);
            _RepositoryTrees.Add(this.connectionRepositoryTree);
        }

        #endregion

        #region Public API

        /// <summary>
        /// Loads both trees from the same data manager, then sets up tools and menus for the
        /// current tab. The tree must be built before customizeTools, because it reads the selected
        /// tree's nodes and selection. The elapsed time is written to the console in milliseconds
        /// with thousands grouping, e.g. 1234 ms prints as "1,234 ms".
        /// </summary>
        public void initialize(MDBManager mdbManager)
        {
            Stopwatch sw = Stopwatch.StartNew();

            this.normalRepositoryTree.buildByMDB(mdbManager);
            this.connectionRepositoryTree.buildByMDB(mdbManager);

            customizeTools();
            initContextMenu();

            sw.Stop();
            Console.WriteLine("RepositoryTreeForm.initialize {0:##,0} ms", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Copies each tree's content from another form of this type, pairing trees by list index,
        /// so both forms must hold the same number of trees in the same order; a shorter source
        /// list throws. The tab index is copied after the trees, so the tab change handler sees
        /// filled trees. Unlike the other initialize, this path calls initToolStrips rather than
        /// customizeTools.
        /// </summary>
        public void initialize(RepositoryTreeForm originalTreeForm)
        {
            List<IRepositoryTree> vs = originalTreeForm.IRepositoryTrees;

            for (int i = 0; i < this.IRepositoryTrees.Count; i++)
            {
                IRepositoryTree thisIRepositoryTree = this.IRepositoryTrees[i];
                IRepositoryTree orgIRepositoryTree = vs[i];

                thisIRepositoryTree.copy(orgIRepositoryTree);
            }

            this.SelectedTabIndex = originalTreeForm.SelectedTabIndex;
            initContextMenu();
            initToolStrips();
        }

        /// <summary>
        /// Attaches the root menu (create top-level group) to both trees only in create mode;
        /// otherwise the trees keep whatever menu they had. OnTreeMouseUp later reapplies the same
        /// rule after each click.
        /// </summary>
        private void initContextMenu()
        {
            if (this.CreateButtonsVisible)
            {
                this.normalRepositoryTree.ContextMenuStrip = this.rootMenuStrip;
                this.connectionRepositoryTree.ContextMenuStrip = this.rootMenuStrip;
            }
        }

        /// <summary>
        /// 각 트리뷰안의 전체 노드의 상태를 체크하는 작업을 DoWork핸들러 형태로 변환합니다. BackgroundWoker에 이용
        /// </summary>
        /// <returns>이벤트 핸들러</returns>
        /// <see cref="System.ComponentModel.BackgroundWorker"/>
        public System.ComponentModel.DoWorkEventHandler GetCheckAllStateDoWorkHandler()
        {
            // Only the resistance tree's handler is returned; the connection tree is not passed to
            // the worker here.
            return this.normalRepositoryTree.GetCheckAllStateDoWorkHandler();
        }

        /// <summary>
        /// 각 트리뷰의 모든 노드를 새로 불러옵니다.
        /// </summary>
        public void RefreshAll()
        {
            // Refreshes every tree in list order, hidden tab included.
            foreach (IRepositoryTree tree in this.IRepositoryTrees)
            {
                tree.refreshAll();
            }
        }

        /// <summary>
        /// Selects, in the tree of the current tab, the node that findNodeFromSelection returns for
        /// dataInfo. Any failure, such as a node not being found, is swallowed, and the selection
        /// then stays as it was.
        /// </summary>
        public void selectWhereChilds(DataInfo dataInfo)
        {
            IRepositoryTree srcTree = (IRepositoryTree)this.SelectedTreeView;

            try
            {
                System.Windows.Forms.TreeNode srcNode = srcTree.findNodeFromSelection(dataInfo);
                ((TreeView)srcTree).SelectedNode = srcNode;
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Public propertis

        /// <summary>
        /// TabControl의 선택된 탭의 인덱스를 세팅하고 읽어옵니다.
        /// </summary>
        [Description("선택된 탭의 인덱스를 설정하거나 읽어옵니다.")]
        [Category("TabControl 속성")]
        public int SelectedTabIndex
        {
            // Reads the index straight from the tab control, so it is -1 when no tab is selected.
            get
            {
                return tabControl.SelectedIndex;
            }
            set
            {
                // Assigning only when the value differs leaves the current tab untouched when the
                // same index is set again.
                if (tabControl.SelectedIndex != value)
                {
                    tabControl.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Returns the live internal list, not a copy; callers that change it change the form's
        /// tree set.
        /// </summary>
        public List<IRepositoryTree> IRepositoryTrees
        {
            get { return _RepositoryTrees; }
        }

        public TreeView SelectedTreeView
        {
            get
            {
                // Takes the first control of the selected tab page as its tree; each page holds
                // exactly one RepositoryTree from the designer. With no tab selected, tp is null
                // and this throws.
                TabPage tp = tabControl.SelectedTab;
                return (TreeView)tp.Controls[0];
            }
        }

        #endregion

        #region Private Method
        /// <summary>
        /// Resets the tool strip to its base state: only the create-root button and its separator
        /// follow create mode, and every node-specific button plus the alarm menu item is hidden.
        /// customizeTools calls this first and then shows what the selected node allows. The
        /// add-to-repository button is not touched here; AddToRepositoryButtonVisible controls it.
        /// </summary>
        private void initToolStrips()
        {
            createRootButton.Visible = this.CreateButtonsVisible;
            toolStripSeparator1.Visible = this.CreateButtonsVisible;

            createChildProjectButton.Visible = false;
            modifyProjectButton.Visible = false;
            toolStripSeparator2.Visible = false;

            CreateSitetButton.Visible = false;
            ModifySiteButton.Visible = false;

            createBankButton.Visible = false;
            ModifyBankButton.Visible = false;
            ModifyAlramButton.Visible = false;
            alarmPropertyToolStripMenuItem.Visible = false;
            ModifyDateButton.Visible = false;

            // Docks the strip to the left and hides its grip.
            RootMenuToolStrip.Dock = DockStyle.Left;
            // Inside its ToolStripPanel the strip stays horizontal on Windows; Mono turns it vertical.
            RootMenuToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            RootMenuToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        }

        private void customizeTools()
        {
            // The tree is read once at entry, so all later checks refer to the tab that was
            // current when this was called.
            TreeView itemTree = this.SelectedTreeView;

            // 생성 모드가 아닌 경우 처리
            // 트리에 노드가 하나도 없거나
            // 선택한 노드가 아무것도 없는 경우 Visible을 false로 하고 반환
            if (!this.CreateButtonsVisible)
            {
                // Outside create mode the strip would have nothing to offer without a selected
                // node, so it is hidden as a whole and the reset below is skipped.
                if (itemTree.Nodes.Count == 0 || itemTree.SelectedNode == null)
                {
                    this.ToolsVisible = false;
                    return;
                }
            }

            // In create mode the method gets here even with an empty tree, so the create-root
            // button stays available to add the first group.
            initToolStrips();

            // 현재 선택된 노드가 없을시 반환 
            if (itemTree.SelectedNode == null)
            {
                return;
            }

            // The Tag of every node is expected to be a DataInfo; other tag types throw here.
            DataInfo dataInfo = (DataInfo)itemTree.SelectedNode.Tag;


            // Each case shows the buttons and context menu items for one node type; anything not
            // listed keeps the hidden state from initToolStrips. Modify buttons show in both
            // modes, while create and delete entries follow create mode. For example a SITE node
            // outside create mode shows only the modify-site button, plus the create-bank button
            // when this is not a temporary repository.
            switch (dataInfo.DataType)
            {
                case DataType.PROJECT:
                    // Project (group) nodes can take child groups and sites; the group context
                    // menu items are set here because that menu is reused for every project node.
                    createChildProjectButton.Visible = this.CreateButtonsVisible;
                    modifyProjectButton.Visible = true;
                    toolStripSeparator2.Visible = this.CreateButtonsVisible;

                    CreateSitetButton.Visible = this.CreateButtonsVisible;

                    this.createGroupToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    this.createsiteToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    this.toolStripSeparator3.Visible = this.CreateButtonsVisible;
                    this.groupDeleteToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    this.toolStripSeparator5.Visible = this.CreateButtonsVisible;
                    break;

                case DataType.SITE:
                    // Site nodes can be edited and, in create mode, deleted from the site menu.
                    ModifySiteButton.Visible = true;
                    this.siteDeleteToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    this.toolStripSeparator4.Visible = this.CreateButtonsVisible;

                    // 사용자 저장소에서는 뱅크 추가를 하지 못한다.
                    if (IsTempRepository == false)
                    {
                        // The create-bank button shows regardless of create mode; only the
                        // matching menu item follows it.
                        createBankButton.Visible = true;
                        this.createBankToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    }
                    break;

                case DataType.BANK:
                    // Bank nodes can be edited and, in create mode, deleted; the alarm entries
                    // depend on the user check below.
                    ModifyBankButton.Visible = true;
                    this.bankDeleteToolStripMenuItem.Visible = this.CreateButtonsVisible;
                    this.toolStripSeparator6.Visible = this.CreateButtonsVisible;

                    //사용자 권한설정이 없으면 경보메뉴를 활성화시킨다
                    if (CommonOption.Instance.IsSupportUserAuth == true)
                    {
                        // With user authorization switched on, the local session must hold
                        // DeviceAlarm; otherwise break leaves both alarm entries hidden from
                        // initToolStrips. With authorization off, the alarm entries are always
                        // shown for banks.
                        UserSession us = UserSessionContainer.Instance.LocalUserSession;

                        //경보권한이없으면 경보메뉴를 표시하지 않는다
                        if (us.HaveAuth(UserAuth.DeviceAlarm) == false)
                            break;
                    }

                    ModifyAlramButton.Visible = true;
                    this.alarmPropertyToolStripMenuItem.Visible = true;
                    break;

                case DataType.DATE:
                    // Date nodes get a modify button with no click handler and no context menu
                    // entry.
                    ModifyDateButton.Visible = true;
                    break;
            }


            // Brings the strip back if the empty-tree branch hid it on an earlier call.
            if (!this.ToolsVisible)
            {
                this.ToolsVisible = true;
            }
        }

        #endregion

        #region Protected propertis

        /// <summary>
        /// Shows or hides the whole tool strip; customizeTools sets it false when there is nothing
        /// to act on outside create mode.
        /// </summary>
        public bool ToolsVisible
        {
            get { return this.RootMenuToolStrip.Visible; }
            set { this.RootMenuToolStrip.Visible = value; }
        }

        /// <summary>
        /// Plain flag with no side effects: setting it does not refresh buttons or menus; the
        /// change shows on the next customizeTools, initToolStrips, initContextMenu or mouse-up.
        /// </summary>
        public bool CreateButtonsVisible
        {
            get { return _createButtonsVisible; }
            set { _createButtonsVisible = value; }
        }

        /// <summary>
        /// The button and its separator are switched together so no empty separator is left behind.
        /// Its negation is also passed as IsRepository to the alarm dialogs.
        /// </summary>
        public bool AddToRepositoryButtonVisible
        {
            get { return this.addToRepositoryButton.Visible; }
            set
            {
                this.addToRepositoryButton.Visible = value;
                this.AddToRepositorySeparator.Visible = value;
            }
        }
        #endregion

        #region Protected event method

        /// <summary>
        /// Only relays the click; the container decides what adding to the repository means.
        /// </summary>
        private void OnAddToRepositoryButton_Click(object sender, EventArgs e)
        {
            if (ClickAddToRepository != null)
            {
                ClickAddToRepository(this, e);
            }
        }

        /// <summary>
        /// Creates a top-level group in the current tab's tree. The new row is made once before the
        /// loop, so retries after a duplicate-name error reuse the same row with the new name.
        /// ParentID 0 marks the group as top-level, and the node goes into the tree's root
        /// collection.
        /// </summary>
        private void OnCreateRootButton_Click(object sender, EventArgs e)
        {
            frmProjectName formProuct = new frmProjectName();

            IRepositoryTree selectedTree = (IRepositoryTree)this.SelectedTreeView;

            DataRow dataRow = selectedTree.IMdbManager.newDataRow(selectedTree.DataCategory, DataType.PROJECT);

            CommonOption com = CommonOption.Instance;

            // The dialog caption is replaced only for the Korean culture; other cultures keep the
            // dialog's own text.
            if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
            {
                formProuct.Text = "최상위 그룹 만들기";
            }

            bool reTry = true;

            do
            {
                if (DialogResult.OK == formProuct.ShowDialog(this))
                {
                    try
                    {
                        dataRow["Name"] = formProuct.NameText;
                        dataRow["ParentID"] = 0;

                        selectedTree.addNewTreeNode(dataRow,
                          (int)dataRow["ProjectID"],
                          DataType.PROJECT,
                          (string)dataRow["Name"],
                          ((TreeView)selectedTree).Nodes);

                        reTry = false;
                        // Selects the first root when nothing is selected yet, so a tree that was
                        // empty gets a selection and AfterSelect refreshes the tools.
                        if (this.SelectedTreeView.SelectedNode == null)
                            this.SelectedTreeView.SelectedNode = this.SelectedTreeView.Nodes[0];
                    }
                    catch (ExistSameNodeException ex)
                    {
                        // Duplicate name: the message is shown and the loop opens the dialog again
                        // with reTry still true.
                        MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    reTry = false;
                }
            } while (reTry);

            // The dialog is disposed only after the loop, since the same instance is shown again
            // on each retry.
            formProuct.Dispose();

        }

        /// <summary>
        /// Built on first use from the product name resource, with " plus" appended when the
        /// pro-plus option is set, then cached for all message boxes of this form.
        /// </summary>
        private string Title
        {
            get
            {
                if (this._title == null)
                    this._title = (CommonOption.Instance.isExmonsProPlus) ? string.Format("{0} plus", Properties.Resources.Exmons2008String) : Properties.Resources.Exmons2008String;

                return this._title;
            }
        }

        /// <summary>
        /// Adds a child group under the node selected when the method starts; the parent is
        /// captured before the dialog so later selection changes do not move the target. ParentID
        /// comes from the parent's DataInfo.KeyID, e.g. a parent with KeyID 7 gives the new row
        /// ParentID 7. A selected node is required; customizeTools only shows this action for
        /// project nodes.
        /// </summary>
        internal void OnCreateChildProjectButton_Click(object sender, EventArgs e)
        {
            frmProjectName formProuct = new frmProjectName();

            IRepositoryTree selectedTree = (IRepositoryTree)this.SelectedTreeView;

            DataRow dataRow = selectedTree.IMdbManager.newDataRow(selectedTree.DataCategory, DataType.PROJECT);

            TreeNode selectedNode = ((TreeView)selectedTree).SelectedNode;

            CommonOption com = CommonOption.Instance;

            if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
            {
                formProuct.Text = "그룹 추가";
            }

            bool reTry = true;

            do
            {
                if (DialogResult.OK == formProuct.ShowDialog(this))
                {
                    try
                    {
                        DataInfo parentDateInfo = selectedNode.Tag as DataInfo;

                        dataRow["Name"] = formProuct.NameText;
                        dataRow["ParentID"] = parentDateInfo.KeyID;


                        selectedTree.addNewTreeNode(dataRow,
                        (int)dataRow["ProjectID"],
                        DataType.PROJECT,
                        (string)dataRow["Name"],
                        selectedNode.Nodes);

                        // Expands the parent so the new child is visible.
                        selectedNode.Expand();
                        reTry = false;
                    }
                    catch (ExistSameNodeException ex)
                    {
                        MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    reTry = false;
                }
            } while (reTry);

            formProuct.Dispose();
        }

        private void OnModifyProjectButton_Click(object sender, EventArgs e)
        {
            IRepositoryTree targetTree = (IRepositoryTree)this.SelectedTreeView;
            DataInfo dataInfo = targetTree.SelectedDataInfo;

            this.modifyProjec(dataInfo);
        }

        /// <summary>
        /// Renames a project through the name dialog, pre-filled with the current name. The name is
        /// written to the row before updateTreeNode, so on failure the row keeps the new name until
        /// the loop ends. On cancel the manager's load is called for the entry so the row is
        /// brought back from storage.
        /// </summary>
        internal void modifyProjec(DataInfo dataInfo)
        {
            IRepositoryTree tileTree = (IRepositoryTree)this.SelectedTreeView;

            frmProjectName formProjectName = new frmProjectName();

            DataRow dataRow = dataInfo.DataRow;
            formProjectName.NameText = dataRow["Name"].ToString();

            bool reTry = true;

            do
            {
                if (DialogResult.OK == formProjectName.ShowDialog(this))
                {
                    try
                    {
                        dataRow["Name"] = formProjectName.NameText;
                        tileTree.updateTreeNode(dataInfo);
                        reTry = false;
                    }
                    catch (Exception ex)
                    {
                        // Unlike the create paths, every exception is caught here, not only
                        // duplicates, and the dialog is shown again.
                        MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    reTry = false;
                    tileTree.IMdbManager.load(dataInfo);
                }

            } while (reTry);

            formProjectName.Dispose();
        }

        //----------사이트 예외처리
        internal void OnCreateSitetButton_Click(object sender, EventArgs e)
        {
            // Adds a site under the selected project. The property dialog edits the new row
            // directly, so Name and SiteID are read from the row after OK; only ProjectID is set
            // here, from the parent's KeyID.
            frmSiteProperty frmSite = new frmSiteProperty();

            IRepositoryTree selectedTree = (IRepositoryTree)this.SelectedTreeView;

            TreeNode selectedNode = ((TreeView)selectedTree).SelectedNode;

            DataRow dataRow = selectedTree.IMdbManager.newDataRow(selectedTree.DataCategory, DataType.SITE);
            frmSite.SiteRow = dataRow;

            CommonOption com = CommonOption.Instance;

            if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
            {
                frmSite.Text = "사이트 추가";
            }

            bool reTry = true;

            do
            {
                if (DialogResult.OK == frmSite.ShowDialog(this))
                {
                    try
                    {
                        DataInfo parentDateInfo = selectedNode.Tag as DataInfo;
                        dataRow["ProjectID"] = parentDateInfo.KeyID;

                        selectedTree.addNewTreeNode(dataRow,
                            (int)dataRow["SiteID"],
                            DataType.SITE,
                            (string)dataRow["Name"],
                            selectedNode.Nodes);

                        // Expands the parent project so the new site is visible.
                        selectedNode.Expand();
                        reTry = false;
                    }
                    catch (ExistSameNodeException ex)
                    {
                        MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    reTry = false;
                }
            } while (reTry);

            frmSite.Dispose();
        }

        private void OnModifySiteButton_Click(object sender, EventArgs e)
        {
            IRepositoryTree targetTree = (IRepositoryTree)this.SelectedTreeView;
            DataInfo dataInfo = targetTree.SelectedDataInfo;

            this.modifySite(dataInfo);
        }

        /// <summary>
        /// The site dialog edits the live row of the entry; runUpdateForm handles the retry loop,
        /// events and cancel reload.
        /// </summary>
        internal void modifySite(DataInfo dataInfo)
        {
            frmSiteProperty frmSite = new frmSiteProperty();
            frmSite.SiteRow = dataInfo.DataRow;

            this.runUpdateForm(frmSite, dataInfo);
        }

        /// <summary>
        /// Adds a bank under the selected site in two dialogs: bank properties, then alarm
        /// properties on the same row. The dialog types depend on the tree's category (resistance
        /// vs connection) and, for resistance, on the SG option. Cancelling the bank dialog ends
        /// the loop; cancelling the alarm dialog leaves reTry true, so the bank dialog opens again.
        /// </summary>
        private void createBankButton_Click(object sender, EventArgs e)
        {
            Form frmBank = null;
            IRepositoryTree selectedTree = (IRepositoryTree)this.SelectedTreeView;
            TreeNode selectedNode = ((TreeView)selectedTree).SelectedNode;
            DataRow dataRow = selectedTree.IMdbManager.newDataRow(selectedTree.DataCategory, DataType.BANK);

            if (selectedTree.DataCategory == DataCategory.RESISTANCE)
            {
                frmBank = new frmBankProperty();
                (frmBank as frmBankProperty).BankRow = dataRow;
            }
            else
            {
                frmBank = new frmConnectBankProperty();
                (frmBank as frmConnectBankProperty).BankRow = dataRow;
            }

            {
                bool reTry = true;

                do
                {
                    CommonOption com = CommonOption.Instance;

                    if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
                    {
                        frmBank.Text = "뱅크 추가";
                    }

                    DialogResult dr = frmBank.ShowDialog(this);

                    if (DialogResult.OK == dr)
                    {
                        Form frmAlarm = null;

                        if (selectedTree.DataCategory == DataCategory.RESISTANCE)
                        {
                            // IsRepository is the negation of AddToRepositoryButtonVisible, so a
                            // form showing the add-to-repository button tells the alarm dialog it
                            // is not the repository.
                            if (CommonOption.Instance.IsSupportSG)
                            {
                                // 사용자 저장소에서는 경보 소스를 선택할 수 없다
                                frmAlarm = new frmAlramPropertyWithSG();
                                (frmAlarm as frmAlramPropertyWithSG).IsRepository = !this.AddToRepositoryButtonVisible;
                                (frmAlarm as frmAlramPropertyWithSG).bankRow = dataRow;
                            }
                            else
                            {
                                frmAlarm = new frmAlramProperty();
                                (frmAlarm as frmAlramProperty).IsRepository = !this.AddToRepositoryButtonVisible;
                                (frmAlarm as frmAlramProperty).bankRow = dataRow;
                            }
                        }
                        else
                        {
                            frmAlarm = new frmConnectionAlramProperty();
                            (frmAlarm as frmConnectionAlramProperty).IsRepository = !this.AddToRepositoryButtonVisible;
                            (frmAlarm as frmConnectionAlramProperty).bankRow = dataRow;
                        }

                        if (DialogResult.OK == frmAlarm.ShowDialog(this))
                        {
                            try
                            {
                                DataInfo parentDateInfo = selectedNode.Tag as DataInfo;

                                // SiteID is set only after both dialogs succeed, from the parent's
                                // KeyID.
                                dataRow["SiteID"] = parentDateInfo.KeyID;

                                selectedTree.addNewTreeNode(dataRow,
                                    (int)dataRow["BankID"],
                                    DataType.BANK,
                                    (string)dataRow["Name"],
                                    selectedNode.Nodes);

                                selectedNode.Expand();
                                reTry = false;
                            }
                            catch (ExistSameNodeException ex)
                            {
                                // Duplicate name: the message is shown and the loop starts over at
                                // the bank dialog.
                                MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    else
                    {
                        reTry = false;
                    }
                } while (reTry);

                frmBank.Dispose();
            }
        }

        /// <summary>
        /// Chooses the bank dialog by the entry's own category rather than the tab; any exception,
        /// including a missing selection, is shown with its full text instead of propagating.
        /// </summary>
        private void OnModifyBankButton_Click(object sender, EventArgs e)
        {
            IRepositoryTree targetTree = (IRepositoryTree)this.SelectedTreeView;

            DataInfo dataInfo = targetTree.SelectedDataInfo;

            try
            {
                if (dataInfo.DataCategory == DataCategory.RESISTANCE)
                {
                    this.modifyBank(dataInfo);
                }
                else
                {
                    this.modifyConnectBank(dataInfo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Edits a resistance bank's row through the shared update loop.
        /// </summary>
        internal void modifyBank(DataInfo dataInfo)
        {
            frmBankProperty frmBank = new frmBankProperty();
            frmBank.BankRow = dataInfo.DataRow;

            this.runUpdateForm(frmBank, dataInfo);
        }

        /// <summary>
        /// Same as modifyBank but with the connection bank dialog.
        /// </summary>
        internal void modifyConnectBank(DataInfo dataInfo)
        {
            frmConnectBankProperty frmConnectionBank = new frmConnectBankProperty();
            frmConnectionBank.BankRow = dataInfo.DataRow;

            this.runUpdateForm(frmConnectionBank, dataInfo);
        }

        /// <summary>
        /// Same dispatch as OnModifyBankButton_Click, for the alarm dialogs.
        /// </summary>
        private void OnModifyAlramButton_Click(object sender, EventArgs e)
        {
            IRepositoryTree targetTree = (IRepositoryTree)this.SelectedTreeView;

            DataInfo dataInfo = targetTree.SelectedDataInfo;

            try
            {
                if (dataInfo.DataCategory == DataCategory.RESISTANCE)
                {
                    this.modifyAlram(dataInfo);
                }
                else
                {
                    this.modifyConnectAlarm(dataInfo);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// The dialog receives the entry's average alarm value from the data manager before it is
        /// shown.
        /// </summary>
        internal void modifyConnectAlarm(DataInfo dataInfo)
        {
            frmConnectionAlramProperty frmConnectionAlarm = new frmConnectionAlramProperty();

            CommonOption com = CommonOption.Instance;

            if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
            {
                frmConnectionAlarm.Text = "경보 설정 정보";
            }

            frmConnectionAlarm.IsRepository = !this.AddToRepositoryButtonVisible;
            frmConnectionAlarm.bankRow = dataInfo.DataRow;
            frmConnectionAlarm.AvgValue = dataInfo.IMdbManager.getAvgAlarmValue(dataInfo);
            this.runUpdateForm(frmConnectionAlarm, dataInfo);
        }

        /// <summary>
        /// Resistance alarms use the SG dialog when the SG option is on; only the non-SG branch
        /// sets the Korean caption. Both branches set IsRepository, the row and the average value,
        /// then use the shared update loop.
        /// </summary>
        internal void modifyAlram(DataInfo dataInfo)
        {
            if (CommonOption.Instance.IsSupportSG)
            {
                frmAlramPropertyWithSG frmAlarm = new frmAlramPropertyWithSG();
                frmAlarm.IsRepository = !this.AddToRepositoryButtonVisible;
                frmAlarm.bankRow = dataInfo.DataRow;
                frmAlarm.AvgValue = dataInfo.IMdbManager.getAvgAlarmValue(dataInfo);

                this.runUpdateForm(frmAlarm, dataInfo);
            }
            else
            {
                frmAlramProperty frmAlarm = new frmAlramProperty();

                CommonOption com = CommonOption.Instance;

                if (com.CultureType == CommonOption.CULTURETYPE.KOREAN)
                {
                    frmAlarm.Text = "경보 설정 정보";
                }

                frmAlarm.IsRepository = !this.AddToRepositoryButtonVisible;
                frmAlarm.bankRow = dataInfo.DataRow;
                frmAlarm.AvgValue = dataInfo.IMdbManager.getAvgAlarmValue(dataInfo);

                this.runUpdateForm(frmAlarm, dataInfo);
            }
        }

        /// <summary>
        /// Edits a date entry through the shared update loop.
        /// </summary>
        internal void modifyDate(DataInfo dataInfo)
        {
            frmDateProperty frmDate = new frmDateProperty();
            frmDate.DatesRow = dataInfo.DataRow;

            this.runUpdateForm(frmDate, dataInfo);
        }

        /// <summary>
        /// Shared by the group, site and bank delete menu items; the node clicked with the right
        /// button was selected in OnNodeMouseClick, so the selection is the target.
        /// </summary>
        private void OnDeleteMenu_Click(object sender, EventArgs e)
        {
            TreeView targetTreeView = this.SelectedTreeView;
            TreeNode selectedNode = targetTreeView.SelectedNode;
            DataInfo dataInfo = selectedNode.Tag as DataInfo;

            deleteData(dataInfo);
        }

        /// <summary>
        /// Deletes several entries after one confirmation whose text includes the count. The
        /// check-all-state worker is stopped and this waits, pumping messages, until it is idle, so
        /// it does not read nodes or rows while they are removed. For each entry the data is
        /// deleted first and the node removed after; if the node is not in the tree only the data
        /// is deleted. ChangeData is raised once for the batch, then the check restarts.
        /// </summary>
        internal void deleteDatas(List<DataInfo> dataInfos)
        {
            if (MessageBox.Show(string.Format(Properties.Resources.DeleteNodesString, dataInfos.Count), this.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // 노드 삭제 중 전체 상태를 체크하지 않도록 한다
                RuntimeContext.Default.StopCheckAllState();

                // Application.DoEvents keeps the UI and the worker's completion events running
                // while waiting; this loop returns only once IsBusy is false.
                while (RuntimeContext.Default.CheckAllStateWorker.IsBusy)
                {
                    Application.DoEvents();
                }

                TreeView srcTreeView = this.SelectedTreeView;
                IRepositoryTree srcTree = srcTreeView as IRepositoryTree;

                TreeNode srcNode;

                foreach (DataInfo dataInfo in dataInfos)
                {
                    try
                    {
                        srcNode = srcTree.findNodeFromSelection(dataInfo);
                        dataInfo.IMdbManager.delete(dataInfo);
                        srcNode.Remove();
                    }
                    catch (CannotFindNodeException)
                    {
                        dataInfo.IMdbManager.delete(dataInfo);
                    }
                }

                // Refreshes from the currently selected node after all removals.
                srcTree.refresh(srcTreeView.SelectedNode);

                if (this.ChangeData != null)
                {
                    ChangeData(this, CHANGE_TYPE.DELETE);
                }

                // 트리 노드 삭제 완료시 전체 상태 체크 재개
                RuntimeContext.Default.StartCheckAllState();
            }
        }

        /// <summary>
        /// Deletes one entry after confirmation and keeps a sensible selection. For a root node the
        /// node at the same index is selected, or the previous one if the last root was removed:
        /// with 3 roots, deleting index 2 leaves 2 nodes, Count equals 2, so index 1 is selected.
        /// When no roots are left, AfterSelect is raised with null arguments so listeners can clear
        /// their views. For a child node the parent is selected before removal.
        /// </summary>
        internal void deleteData(DataInfo dataInfo)
        {
            if (MessageBox.Show(string.Format(Properties.Resources.DeleteNodeString, dataInfo.Name), this.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                TreeView srcTreeView = this.SelectedTreeView;
                IRepositoryTree srcTree = srcTreeView as IRepositoryTree;

                // 노드 삭제 중 전체 상태를 체크하지 않도록 한다
                RuntimeContext.Default.StopCheckAllState();

                // Waits, pumping messages, for the check-all-state worker to finish before the
                // delete touches data and nodes.
                while (RuntimeContext.Default.CheckAllStateWorker.IsBusy)
                {
                    Application.DoEvents();
                }

                try
                {
                    TreeNode srcNode = srcTree.findNodeFromSelection(dataInfo);
                    // The data is removed before the node, so a failing delete leaves the node in
                    // the tree.
                    dataInfo.IMdbManager.delete(dataInfo);

                    if (srcNode.Parent == null)
                    {
                        int nodeIndex = srcTreeView.Nodes.IndexOf(srcNode);
                        srcNode.Remove();

                        if (srcTreeView.Nodes.Count != 0)
                        {
                            if (srcTreeView.Nodes.Count == nodeIndex)
                            {
                                nodeIndex--;
                            }

                            srcTreeView.SelectedNode = srcTreeView.Nodes[nodeIndex];
                        }
                        else if (AfterSelect != null)
                        {
                            AfterSelect(srcTreeView, null);
                        }

                        srcTree.refreshAll();
                    }
                    else
                    {
                        // Selecting the parent first moves the selection away from the node before
                        // it is removed, so selection events report the parent.
                        srcTreeView.SelectedNode = srcNode.Parent;
                        srcNode.Remove();

                        srcTree.refresh(srcTreeView.SelectedNode);
                    }

                    // Recomputes state display after the structure changed.
                    srcTree.RefreshState();
                }
                catch (CannotFindNodeException)
                {
                    // The node is not in the tree, so only the data is deleted and the current
                    // selection refreshed.
                    dataInfo.IMdbManager.delete(dataInfo);

                    srcTree.refresh(srcTreeView.SelectedNode);
                }

                if (this.ChangeData != null)
                {
                    ChangeData(this, CHANGE_TYPE.DELETE);
                }

                // 트리 노드 삭제 완료시 전체 상태 체크 재개
                RuntimeContext.Default.StartCheckAllState();

                // Lets pending messages, such as the repaint after removal, run before returning.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Forwards a bank's state change only to the first tree, the resistance tree, and does
        /// nothing once this control is disposing or disposed, so late calls are ignored.
        /// </summary>
        public void ChangeStateByBankDataInfo(DataInfo dataInfo)
        {
            if (this.Disposing == true || this.IsDisposed == true) return;

            if (this.IRepositoryTrees.Count > 0)
            {
                RepositoryTree treeN = this.IRepositoryTrees[0] as RepositoryTree;

                if (treeN != null)
                {
                    treeN.ChangeStateByBankDataInfo(dataInfo);
                }
            }
        }

        /// <summary>
        /// Shared edit loop for modify dialogs that edit dataInfo's row in place. On OK the tree
        /// node is updated and ChangeData (CHANGE) and UpdatedDataNode are raised; a duplicate-name
        /// error shows a message and opens the dialog again. On cancel the manager's load is called
        /// for the entry so the row is restored from storage. The form is disposed here, so callers
        /// must not reuse it.
        /// </summary>
        private void runUpdateForm(Form form, DataInfo dataInfo)
        {
            IRepositoryTree targetTree = (IRepositoryTree)this.SelectedTreeView;

            bool reTry = true;
            do
            {
                if (DialogResult.OK == form.ShowDialog(this))
                {
                    try
                    {
                        // reTry is cleared only after updateTreeNode succeeds, so a thrown
                        // ExistSameNodeException skips the events and the loop repeats.
                        targetTree.updateTreeNode(dataInfo);
                        reTry = false;

                        if (ChangeData != null)
                        {
                            ChangeData(this, CHANGE_TYPE.CHANGE);
                        }

                        if (UpdatedDataNode != null)
                        {
                            UpdatedDataNode(this, new DataInfoEventArgs(dataInfo));
                        }

                    }
                    catch (ExistSameNodeException ex)
                    {
                        MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    reTry = false;
                    targetTree.IMdbManager.load(dataInfo);
                }
            } while (reTry);

            form.Dispose();
        }

        #region 트리 컨트롤 이벤트 핸들러

        /// <summary>
        /// Updates the tool strip for the new selection before listeners run, so they see the final
        /// button state. The public event fires only on a change of selection, not on a click on
        /// the already selected node.
        /// </summary>
        private void OnAfterSelect(object sender, TreeViewEventArgs e)
        {
            this.customizeTools();

            if (AfterSelect != null)
            {
                AfterSelect(sender, e);
            }
        }

        /// <summary>
        /// Relays double clicks with the left or middle button only when the point falls inside the
        /// node's drawn label rectangle, so double clicks on the indent or blank row area are
        /// ignored.
        /// </summary>
        private void OnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            TreeView tv = sender as TreeView;
            TreeNode tn = tv.GetNodeAt(e.Location);

            // Bound값( 트리트 노드의 실제 그림이 그려지는 사각형 )에서 클릭한 값을 체크함
            // Bound값은화면에 그려진 후에 유효한 값을 반환한다
            if (tn.Bounds.Contains(e.Location) == false)
            {
                return;
            }

            if (this.AfterNodeDoubleClick != null)
            {
                this.AfterNodeDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// On a right click over a node's label, selects that node and attaches the menu for its
        /// type (group, site or bank; none for others). Clearing the menu first means a right click
        /// on a type with no menu leaves the tree without one. Errors are shown in a message box
        /// rather than thrown.
        /// </summary>
        private void OnNodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            trace.newLine();

            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    TreeView tv = sender as TreeView;
                    TreeNode tn = tv.GetNodeAt(e.Location);


                    // Bound값( 트리트 노드의 실제 그림이 그려지는 사각형 )에서 클릭한 값을 체크함
                    // Bound값은화면에 그려진 후에 유효한 값을 반환한다

                    if (tn == null || tn.Bounds.Contains(e.Location) == false)
                    {
                        return;
                    }

                    if (tv.ContextMenuStrip != null)
                    {
                        tv.ContextMenuStrip = null;
                    }

                    tv.SelectedNode = tn;

                    DataInfo dProject = tn.Tag as DataInfo;

                    // getContextMenu returns null for DATE and any other unlisted type, so such
                    // nodes show no menu.
                    tv.ContextMenuStrip = getContextMenu(dProject.DataType);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Mono shows a tree's menu when the right button goes up, before it raises NodeMouseClick
        /// (Windows after), so the node's menu is chosen already when the button goes down.
        /// </summary>
        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            // Passes a null node because OnNodeMouseClick looks the node up itself from the point;
            // on Windows the same work runs again when NodeMouseClick fires.
            OnNodeMouseClick(sender, new TreeNodeMouseClickEventArgs(null, e.Button, e.Clicks, e.X, e.Y));
        }

        /// <summary>
        /// Maps a node type to its context menu; the three menus are shared by every node of that
        /// type and configured by customizeTools.
        /// </summary>
        private ContextMenuStrip getContextMenu(DataType dataType)
        {

            switch (dataType)
            {
                case DataType.PROJECT:
                    return this.groupContextMenuStrip;

                case DataType.SITE:
                    return this.siteContextMenuStrip;

                case DataType.BANK:
                    return this.bankMenuStrip;

                default:
                    return null;
            }
        }

        /// <summary>
        /// After every button release the tree's menu goes back to the default: the root menu in
        /// create mode, none otherwise. A node menu chosen on the right-button press therefore
        /// lasts only until the button is released.
        /// </summary>
        private void OnTreeMouseUp(object sender, MouseEventArgs e)
        {
            TreeView tv = sender as TreeView;

            if (this.CreateButtonsVisible)
            {
                tv.ContextMenuStrip = this.rootMenuStrip;
            }
            else
            {
                tv.ContextMenuStrip = null;
            }
        }

        //--탭콘트롤 이벤트 핸들러------------
        private void OnTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            // 트리에 노드가 하나도 없거나
            // 선택한 노드가 아무것도 없는 경우에 
            // Visible을 false으로 하고 반환
            this.customizeTools();

            // Selecting the first node when the tab has none triggers AfterSelect, which runs
            // customizeTools a second time with the new selection; the call above covers tabs that
            // stay empty.
            if (this.SelectedTreeView.SelectedNode == null)
            {
                if (this.SelectedTreeView.Nodes.Count > 0)
                {
                    this.SelectedTreeView.SelectedNode = this.SelectedTreeView.Nodes[0];
                }
            }

            // The original sender, the tab control, is passed on rather than this form.
            if (this.SelectedTabIndexChanged != null)
            {
                this.SelectedTabIndexChanged(sender, e);
            }
        }

        #endregion
        #endregion
    }
}
