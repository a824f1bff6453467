/*
 * A WinForms TreeView that shows projects, sites and banks from an MDB manager and keeps each
 * node's icon in step with a stored state. buildByMDB and copy give the manager and this view to a
 * node builder, which fills the nodes. Add and rename first check sibling names for duplicates,
 * write through the manager, then refresh and resort. Bank states can be checked on a
 * BackgroundWorker; each changed bank is stored, and then site and project states are recomputed
 * as the maximum of their children. Icon changes go through Invoke so that worker-thread callers
 * touch nodes only on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    public class RepositoryTree : TreeView, IRepositoryTree
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Manager of the MDB file that rows and states are read from and written to. It is set by
        /// buildByMDB, copy or the IMdbManager property; state methods return early when it is not
        /// an MDBManager.
        /// </summary>
        private IMDBManager _iMdbManager;
        /// <summary>
        /// Created lazily by the ITreeNodeBuilder getter and never replaced afterwards, so
        /// DataCategory must be set before the builder is first read.
        /// </summary>
        private ITreeNodeBuilder _iTreeNodeBuilder;

        /// <summary>
        /// Selects the node builder and gates RefreshState, which runs only for RESISTANCE.
        /// </summary>
        private DataCategory _dataCategory;
        /// <summary>
        /// Count of failed passes of the background state check. It is reset only after a pass
        /// finishes its loop, so the retry limit in the catch spans separate runs until one
        /// succeeds.
        /// </summary>
        private int errCnt;

        /// <summary>
        /// The container is disposed only on an explicit Dispose (disposing true), not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Only the container is created here; no manager or nodes exist until buildByMDB or copy
        /// runs.
        /// </summary>
        public RepositoryTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MDB 파일을 이용하여 RepositoryTree 를 구성한다.
        /// </summary>
        /// <param name="mdbManager"></param>
        public void buildByMDB(IMDBManager mdbManager)
        {
            // A null argument keeps the current manager, so passing null rebuilds the tree from
            // the same file.
            if (mdbManager != null)
            {
                IMdbManager = mdbManager;
            }
            var sw = new StopwatchHelper(3);
            var swx = System.Diagnostics.Stopwatch.StartNew();
            
            // Old nodes are cleared first, because the builder adds to this view rather than
            // replacing it.
            this.Nodes.Clear();
            // The builder writes straight into this tree, so it needs the manager and the target
            // view before BuildNodes runs.
            ITreeNodeBuilder.iMdbManager = IMdbManager;
            ITreeNodeBuilder.TreeView = this;

            // BeginUpdate and EndUpdate stop repainting while the builder adds many nodes.
            this.BeginUpdate();
            ITreeNodeBuilder.BuildNodes();
            this.EndUpdate();

            // The first root node is selected; resort then sorts and restores that selection.
            if (Nodes.Count > 0)
            {
                SelectedNode = Nodes[0];
            }
            resort();
            swx.Stop();
            Console.WriteLine("RepositoryTree.buildByMDB {0:##,0} ms", swx.ElapsedMilliseconds);
        }

        /// <summary>
        /// Returns the handler for a caller's BackgroundWorker. That worker needs
        /// WorkerReportsProgress set, since ReportProgress throws otherwise.
        /// </summary>
        internal DoWorkEventHandler GetCheckAllStateDoWorkHandler()
        {
            return new DoWorkEventHandler(checkAllStateBackGroundWorker_DoWork);
        }

        public void checkAllStateBackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            MDBManager mdbManager = IMdbManager as MDBManager;
            if (mdbManager == null) return;

            // Only banks whose stored State is -1 are checked. A bank whose check returns
            // HasNotChild stays at -1 and is selected again on the next run.
            RepositoryDataSet.BanksRow[] banks = mdbManager.RepositoryDataSet.Banks.Select("State = -1") as RepositoryDataSet.BanksRow[];
            if (banks == null || banks.Length == 0) return;

            // i starts at 1 so the last bank reports 100.
            int i = 1;
            try
            {
                foreach (RepositoryDataSet.BanksRow br in banks)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Progress is reported before each bank is checked. With 4 banks the values
                    // are 25, 50, 75 and 100.
                    int curStep = (int)((i++ * 100.0) / banks.Length);
                    worker.ReportProgress(curStep);

                    var sw = System.Diagnostics.Stopwatch.StartNew();
                    // Cancellation is checked around the slow getBankState call, so a cancel
                    // request stops the loop before any state is written for that bank.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    NodeState state = NodeState.HasNotChild;
                    state = mdbManager.getBankState(br.SiteID, br.BankID);
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    sw.Stop();
                    Console.WriteLine("checkAllStateBackGroundWorker_DoWork - {0} - {1} - {2:##,0} ms", state, br.Name, sw.ElapsedMilliseconds);

                    if (state != NodeState.HasNotChild)
                    {
                        if (worker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        // Each changed bank is written, its icon updated, and then the whole
                        // tree's site and project states are recomputed.
                        ChangeStateByBankrow(br, state);
                    }
                }
                // Also reached after a cancellation break, since break only leaves the loop.
                errCnt = 0;
            }
            catch (Exception)
            {
                // On an exception the handler calls itself with the same sender and arguments.
                // Banks already written no longer match State = -1, so the new pass continues with
                // the rest. errCnt values 0, 1 and 2 allow three retries; after that further
                // exceptions end the work silently.
                if (errCnt++ < 3)
                {
                    checkAllStateBackGroundWorker_DoWork(sender, e);
                }
            }
        }

        public void ChangeStateByBankDataInfo(DataInfo dataInfo)
        {
            // Only bank data changes state here; any other type returns at once.
            if (dataInfo.DataType != DataType.BANK) return;

            MDBManager mdbManager = dataInfo.IMdbManager as MDBManager;
            if (mdbManager == null) return;
            // A bank of another file (a temporary tab) has no row of its own in this tree's file.
            if (mdbManager != IMdbManager) return;
            // FindByBankID gives null when the key is absent. Then reading br.BankID in
            // ChangeStateByBankrow throws inside its try, and nothing is written.
            RepositoryDataSet.BanksRow brow = mdbManager.RepositoryDataSet.Banks.FindByBankID(dataInfo.KeyID);

            ChangeStateByBankrow(brow, dataInfo.State);
        }

        /// <summary>
        /// Propagates one bank's new state upward without a full recompute. A parent rises directly
        /// when its state is lower. Otherwise it takes the highest state among its other children
        /// when that differs from its own. The walk goes bank, site, project and then up the
        /// ParentID chain.
        /// </summary>
        private void ChangeStateByBankrow2(RepositoryDataSet.BanksRow br, DataInfo dataInfo)
        {
            var state = dataInfo.State;
            MDBManager mdbManager = IMdbManager as MDBManager;
            if (mdbManager == null) return;
            var iState = (int)state;
            mdbManager.UpdateBankState(br.BankID, iState);
            DataStateType bankDataState = GetBankDataState(state);
            string bankKeyName = DataInfo.GetKeyName(DataType.BANK, br.BankID);
            UpdateNodeImageIndex2(bankKeyName, state, bankDataState, dataInfo);
            br.State = iState;

            var siteRow = br.SitesRow;
            // Higher states dominate, as in SetSite: a site at 1 with this bank now at 2 becomes
            // 2.
            bool siteIsChanged = siteRow.State < iState;
            if (siteIsChanged)
            {
                //* check SiteRow
                var mdbManagerX = dataInfo.IMdbManager as MDBManager;
                // The raised site state is written into the dataset of dataInfo's manager and
                // saved through it; that manager can be a different instance from this tree's.
                DataRow[] siteRows = mdbManagerX.RepositoryDataSet.Sites.Select(string.Format("SiteID={0}", siteRow.SiteID));
                siteRows[0]["State"] = iState;
                dataInfo.IMdbManager.update(dataInfo.DataCategory, DataType.SITE, siteRow.SiteID);
            }
            if (!siteIsChanged)
            {
                //* 해당 Site 에 해당뱅크가 아닌 뱅크를 조사해서 최대값과 다르면 바꾼다.
                DataRow[] banksRows = mdbManager.RepositoryDataSet.Banks.Select(string.Format("siteID = {0} AND bankID <> {1}", siteRow.SiteID, br.BankID), "State DESC");
                if (banksRows != null && banksRows.Length > 0)
                {
                    RepositoryDataSet.BanksRow other = banksRows[0] as RepositoryDataSet.BanksRow;
                    if (other != null && !other.IsStateNull())
                    {
                        if (other.State != siteRow.State)
                        {
                            siteRow.State = other.State;
                            iState = other.State;
                            state = (NodeState)iState;
                            siteIsChanged = true;
                        }
                    }
                }
            }
            if (siteIsChanged)
            {
                mdbManager.UpdateSiteState(siteRow.SiteID, iState);
                DataStateType siteDataState = GetSiteDataState(state);
                string siteKeyName = DataInfo.GetKeyName(DataType.SITE, siteRow.SiteID);
                UpdateNodeImageIndex(siteKeyName, state, siteDataState);
                siteRow.State = iState;

                // The owning project gets the same two-way rule as the site.
                var prRow = siteRow.ProjectsRow;
                DataStateType prDataState = GetProjectDataState(state);
                bool isChanged = prRow.State < iState;
                if (isChanged)
                {
                    //* check prRow
                    var mdbManagerX = dataInfo.IMdbManager as MDBManager;
                    DataRow[] prRows = mdbManagerX.RepositoryDataSet.Projects.Select(string.Format("ProjectID={0}", prRow.ProjectID));
                    prRows[0]["State"] = iState;
                    dataInfo.IMdbManager.update(dataInfo.DataCategory, DataType.PROJECT, prRow.ProjectID);
                }
                if (!isChanged)
                {
                    DataRow[] sitesRows = mdbManager.RepositoryDataSet.Sites.Select(string.Format("ProjectID = {0} AND SiteID <> {1}", prRow.ProjectID, siteRow.SiteID), "State DESC");
                    if (sitesRows != null && sitesRows.Length > 0)
                    {
                        RepositoryDataSet.SitesRow other = sitesRows[0] as RepositoryDataSet.SitesRow;
                        if (other != null && !other.IsStateNull())
                        {
                            if (other.State != prRow.State)
                            {
                                prRow.State = other.State;
                                iState = other.State;
                                state = (NodeState)iState;
                                isChanged = true;
                            }
                        }
                    }
                }
                // Loops while a level changes. It stops at a project whose ParentID is null or not
                // positive, or at a level that needs no change.
                while (isChanged)
                {
                    mdbManager.UpdateProjectState(prRow.ProjectID, iState);
                    string prKeyName = DataInfo.GetKeyName(DataType.PROJECT, prRow.ProjectID);
                    UpdateNodeImageIndex(prKeyName, state, prDataState);
                    prRow.State = iState;
                    if (!prRow.IsParentIDNull() && prRow.ParentID > 0)
                    {
                        prRow = prRow.ProjectsRowParent;
                        isChanged = prRow.State < iState;
                        if (isChanged)
                        {
                            //* check prRow
                            var mdbManagerX = dataInfo.IMdbManager as MDBManager;
                            DataRow[] prRows = mdbManagerX.RepositoryDataSet.Projects.Select(string.Format("ProjectID={0}", prRow.ProjectID));
                            prRows[0]["State"] = iState;
                            dataInfo.IMdbManager.update(dataInfo.DataCategory, DataType.PROJECT, prRow.ProjectID);
                        }
                        if (!isChanged)
                        {
                            // Compares against the other projects that share prRow's ParentID,
                            // taking the one with the highest State.
                            DataRow[] sitesRows = mdbManager.RepositoryDataSet.Projects.Select(string.Format("ParentID = {0} AND ProjectID <> {1}", prRow.ParentID, prRow.ProjectID), "State DESC");
                            if (sitesRows != null && sitesRows.Length > 0)
                            {
                                RepositoryDataSet.ProjectsRow other = sitesRows[0] as RepositoryDataSet.ProjectsRow;
                                if (other != null && !other.IsStateNull())
                                {
                                    if (other.State != prRow.State)
                                    {
                                        prRow.State = other.State;
                                        iState = other.State;
                                        state = (NodeState)iState;
                                        isChanged = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches UpdateNodeImageIndex's signature so the call can be passed to Control.Invoke.
        /// </summary>
        private delegate void UpdateNodeImageIndexHandler(string keyName, NodeState nodeState, DataStateType dataState);
        private void UpdateNodeImageIndex2(string keyName, NodeState nodeState, DataStateType dataState, DataInfo dataInfo)
        {
            if (this.InvokeRequired)
            {
                UpdateNodeImageIndexHandler handler = new UpdateNodeImageIndexHandler(UpdateNodeImageIndex);
                this.Invoke(handler, new object[] { keyName, nodeState, dataState });
                return;
            }
            // Only root-level nodes are searched here (searchAllChildren is false). The Invoke
            // path above uses UpdateNodeImageIndex, which searches every level.
            TreeNode[] nodes = Nodes.Find(keyName, false);
            if (nodes == null || nodes.Length == 0)
            {
                Console.WriteLine("Can't find treenode {0}", keyName);
                return;
            }
            TreeNode node = nodes[0];
            DataInfo dfo = node.Tag as DataInfo;
            dfo.State = nodeState;
            // The DataStateType value is used directly as the image index, so its numbers select
            // images in the tree's image list.
            node.ImageIndex = node.SelectedImageIndex = (int)dataState;
        }

        /// <summary>
        /// 뱅크의 상태를 변경한다.
        /// Site, Project 의 상태도 변경한다.
        /// </summary>
        /// <param name="br"></param>
        /// <param name="nodeState"></param>
        private void ChangeStateByBankrow(RepositoryDataSet.BanksRow br, NodeState nodeState)
        {
            // Every exception is swallowed. A failure after UpdateBankState can leave the stored
            // state changed while the icon or parents are not.
            try
            {
                MDBManager mdbManager = IMdbManager as MDBManager;
                if (mdbManager == null) return;

                mdbManager.UpdateBankState(br.BankID, (int)nodeState);
                string bankKeyName = DataInfo.GetKeyName(DataType.BANK, br.BankID);
                UpdateNodeImageIndex(bankKeyName, nodeState, GetBankDataState(nodeState));
                // The dataset row is updated before RefreshState, because SetSite reads bank
                // states from these rows.
                br.State = (Int32)nodeState;

                // Recomputes the entire tree rather than only this bank's ancestors.
                RefreshState();
            }
            catch  
            { }
        }

        /// <summary>
        /// This rebuilds all states from the resistance banks up, starting at root projects
        /// (ParentID = 0); a connection tree keeps its icons. Exceptions are swallowed.
        /// </summary>
        public void RefreshState()
        {
            if (DataCategory != DataCategory.RESISTANCE) return;
            try
            {
                MDBManager mdbManager = IMdbManager as MDBManager;
                if (mdbManager == null) return;

                // Each root project starts a recursion that covers its whole subtree, so every
                // site and project in the file is rewritten.
                DataRow[] projectRows = mdbManager.RepositoryDataSet.Projects.Select("ParentID = 0");
                if (projectRows == null) return;
                foreach (DataRow pr in projectRows)
                {
                    int id = Convert.ToInt32(pr["ProjectId"]);
                    SetProjectState(id);
                }
            }
            catch { }
        }

        /// <summary>
        /// Post-order recursion: child projects first, then this project's sites. The project's
        /// state is the maximum of all their results, or -1 when it has neither. The value is
        /// saved, shown on the icon and copied to the dataset row.
        /// </summary>
        private int SetProjectState(int id)
        {
            MDBManager mdbManager = IMdbManager as MDBManager;
            if (mdbManager == null) return -1;
            DataRow[] projectChildRows = mdbManager.RepositoryDataSet.Projects.Select(string.Format("ParentID = {0}", id), "State DESC");
            DataRow[] sitesRows = mdbManager.RepositoryDataSet.Sites.Select(string.Format("ProjectID = {0}", id), "State DESC");

            // Example: a child project returning 0 and sites returning 2 and -1 give 2. A project
            // with no children and no sites stores -1.
            int val = -1;
            if (projectChildRows != null)
            {
                foreach (DataRow pr in projectChildRows)
                {
                    int v = SetProjectState((int)pr["ProjectId"]);
                    val = Math.Max(val, v);
                }
            }

            if (sitesRows != null)
            {
                foreach (DataRow sr in sitesRows)
                {
                    int v = SetSite((int)sr["SiteID"]);
                    val = Math.Max(val, v);
                }
            }
            mdbManager.UpdateProjectState(id, val);
            string keyName = DataInfo.GetKeyName(DataType.PROJECT, id);
            UpdateNodeImageIndex(keyName, (NodeState)val, GetProjectDataState((NodeState)val));

            // The row is updated so that later Select calls and ChangeStateByBankrow2 see the new
            // value.
            RepositoryDataSet.ProjectsRow prow = mdbManager.RepositoryDataSet.Projects.FindByProjectID(id);
            if (prow != null)
            {
                prow.State = val;
            }

            return val;
        }

        /// <summary>
        /// A site's state is the highest State among its banks. A site with no banks returns -1 and
        /// writes nothing, so its stored state and icon stay as they were.
        /// </summary>
        private int SetSite(int id)
        {
            MDBManager mdbManager = IMdbManager as MDBManager;
            if (mdbManager == null) return -1;
            DataRow[] banksRows = mdbManager.RepositoryDataSet.Banks.Select(string.Format("siteID = {0}", id), "State DESC");
            if (banksRows == null || banksRows.Count() == 0)
            {
                return -1;
            }
            // Example: banks at 0, 2 and 1 give 2.
            int max = (int)(from bank in banksRows.AsEnumerable()
                            select bank["State"]).Max();

            mdbManager.UpdateSiteState(id, max);
            string keyName2 = DataInfo.GetKeyName(DataType.SITE, id);
            UpdateNodeImageIndex(keyName2, (NodeState)max, GetSiteDataState((NodeState)max));

            RepositoryDataSet.SitesRow srow = mdbManager.RepositoryDataSet.Sites.FindBySiteID(id);
            if (srow != null)
            {
                srow.State = max;
            }

            return max;
        }

        /// <summary>
        /// FAIL and WARNING get their own project icons; every other state, -1 included, gets the
        /// plain project icon unless it equals one of those two.
        /// </summary>
        private static DataStateType GetProjectDataState(NodeState state)
        {
            DataStateType dstat = (
                                      state == NodeState.FAIL
                                      ? DataStateType.PROJECT_BAD
                                      : state == NodeState.WARNING
                                      ? DataStateType.PROJECT_WARN
                                      : DataStateType.PROJECT);
            return dstat;
        }

        /// <summary>
        /// The same mapping as for projects, using the site icons.
        /// </summary>
        private static DataStateType GetSiteDataState(NodeState state)
        {
            DataStateType dstat = (
                                      state == NodeState.FAIL
                                      ? DataStateType.SITE_BAD
                                      : state == NodeState.WARNING
                                      ? DataStateType.SITE_WARN
                                      : DataStateType.SITE);
            return dstat;
        }

        /// <summary>
        /// The same mapping as for projects, using the bank icons.
        /// </summary>
        private static DataStateType GetBankDataState(NodeState state)
        {
            DataStateType dstat = (
                                      state == NodeState.FAIL
                                      ? DataStateType.BANK_BAD
                                      : state == NodeState.WARNING
                                      ? DataStateType.BANK_WARN
                                      : DataStateType.BANK);
            return dstat;
        }

        /// <summary>
        /// When called from another thread, Invoke blocks the caller until the UI thread has
        /// applied the change.
        /// </summary>
        private void UpdateNodeImageIndex(string keyName, NodeState nodeState, DataStateType dataState)
        {
            if (this.InvokeRequired)
            {
                UpdateNodeImageIndexHandler handler = new UpdateNodeImageIndexHandler(UpdateNodeImageIndex);
                this.Invoke(handler, new object[] { keyName, nodeState, dataState });
                return;
            }

            // All levels are searched by node key and the first match is used. A missing node is
            // only logged, so the state of the DataInfo in its Tag is not updated.
            TreeNode[] nodes = Nodes.Find(keyName, true);
            if (nodes == null || nodes.Length == 0)
            {
                Console.WriteLine("Can't find treenode {0}", keyName);
                return;
            }
            TreeNode node = nodes[0];
            // Each node's Tag is expected to hold a DataInfo; the state is kept there as well as
            // in the icon.
            DataInfo dfo = node.Tag as DataInfo;
            dfo.State = nodeState;
            node.ImageIndex = node.SelectedImageIndex = (int)dataState;
        }

        /// <summary>
        /// Rebuilds this view from another tree's nodes and shares that tree's manager instance.
        /// Unlike buildByMDB, it neither selects a node nor sorts.
        /// </summary>
        public virtual void copy(IRepositoryTree src)
        {
            BeginUpdate();
            Nodes.Clear();

            IMdbManager = src.IMdbManager;
            ITreeNodeBuilder.iMdbManager = IMdbManager;
            ITreeNodeBuilder.TreeView = this;

            ITreeNodeBuilder.BuildNodes(src.TreeNodeCollection);
            EndUpdate();
        }

        public void addNewTreeNode(DataRow dataRow, int key, DataType dataType, string name, TreeNodeCollection nodes)
        {
            // The duplicate check runs before any write, so a name clash adds nothing to the
            // database or the tree.
            if (isDuplicate(key, dataType, name, nodes))
            {
                throw ExceptionFactory.createCreateException(dataType);
            } 

            // The row is stored through this category's section for the type, and the returned
            // DataInfo becomes the new node's Tag source.
            IDataBaseSection db = IMdbManager.getDataBsaseSectioin(DataCategory, dataType);
            DataInfo dataInfo = db.AddDataRow(dataRow);
            TreeNode node = ITreeNodeBuilder.createTreeNode(dataInfo);
            nodes.Add(node);
            // a site shows its bank count: "Site(2)"
            if (node.Parent != null) ITreeNodeBuilder.refreshNode(node.Parent);

            resort();
        }

        /// <summary>
        /// Finds the node near the selection, rejects a name already used by a sibling of the same
        /// type, saves, and then refreshes the node's text and display.
        /// </summary>
        public void updateTreeNode(DataInfo dataInfo)
        {
            TreeNode node = findNodeFromSelection(dataInfo);
            TreeNodeCollection siblings = null;
            // Root nodes are checked against the tree's top level; other nodes against their
            // parent's children.
            if (node.Parent == null)
            {
                siblings = Nodes;
            }
            else
            {
                siblings = node.Parent.Nodes;
            }
            if (isDuplicate(dataInfo, siblings))
            {
                throw ExceptionFactory.createModifyException(dataInfo.DataType);
            } 

            IMdbManager.update(dataInfo);

            // Only a resistance bank re-reads its state after an edit. When the state differs, the
            // new state is stored and the tree's states are recomputed.
            if (dataInfo.DataCategory == DataCategory.RESISTANCE && dataInfo.DataType == DataType.BANK)
            {
                var newState = IMdbManager.getBankState(dataInfo.ParentKeyID, dataInfo.KeyID);
                if (newState != dataInfo.State)
                {
                    dataInfo.State = newState;
                    ChangeStateByBankDataInfo(dataInfo);
                }
            }

            // The text changes only after a successful save, so a rejected rename leaves the node
            // as it was.
            node.Text = dataInfo.Name;
            refresh(node);
        }

        /// <summary>
        /// Searches only the selected node and its direct children, or the root nodes when nothing
        /// is selected, using DataInfo.Equals. Any node elsewhere ends in CannotFindNodeException.
        /// </summary>
        public TreeNode findNodeFromSelection(DataInfo dataInfo)
        {
            TreeNodeCollection nodes = Nodes;
            TreeNode selectedNode = SelectedNode;

            if (selectedNode != null)
            {
                DataInfo dataInfo1 = selectedNode.Tag as DataInfo;
                if (dataInfo1.Equals(dataInfo))
                {
                    return selectedNode;
                }
                nodes = selectedNode.Nodes;
            }

            foreach (TreeNode node in nodes)
            {
                DataInfo dataInfo0 = node.Tag as DataInfo;
                if (dataInfo0.Equals(dataInfo))
                {
                    return node;
                }
            }
            throw new CannotFindNodeException("cannot find TreeNode");
        }

        public bool isDuplicate(DataInfo dataInfo, TreeNodeCollection nodes)
        {
            return isDuplicate(dataInfo.KeyID, dataInfo.DataType, dataInfo.Name, nodes);
        }

        /// <summary>
        /// A clash means the same type and the same name (compared with ==, case-sensitive) under a
        /// different key. Renaming node 5 to its own name "A" is not a clash; a second site named
        /// "A" with key 7 is.
        /// </summary>
        public bool isDuplicate(int key, DataType type, string name, TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                DataInfo dataInfo = node.Tag as DataInfo;
                if (dataInfo.DataType == type && dataInfo.Name == name
                    && dataInfo.KeyID != key
                    )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sort can change the selection, so the previous SelectedNode is put back afterwards.
        /// </summary>
        public void resort()
        {
            TreeNode selected = SelectedNode;
            Sort();
            SelectedNode = selected;
        }

        public void refreshAll()
        {
            // The builder refreshes the nodes, and then the order is restored.
            ITreeNodeBuilder.refreshAll();
            resort();
        }

        public void refresh(TreeNode node)
        {
            ITreeNodeBuilder.refreshNode(node);
            resort();
        }

        public DataCategory DataCategory
        {
            set
            {
                _dataCategory = value;
            }
            get
            {
                return _dataCategory;
            }
        }

        public IMDBManager IMdbManager
        {
            set
            {
                _iMdbManager = value;
            }
            get
            {
                return _iMdbManager;
            }
        }

        public ITreeNodeBuilder ITreeNodeBuilder
        {
            get
            {
                // The builder is taken from the factory for the DataCategory in effect on first
                // access and kept afterwards.
                if (_iTreeNodeBuilder == null)
                {
                    _iTreeNodeBuilder = ITreeNodeBuilderFactory.Instance.getBuilder(DataCategory);
                }
                return _iTreeNodeBuilder;
            }
        }

        public TreeNodeCollection TreeNodeCollection
        {
            get
            {
                return Nodes;
            }
        }

        /// <summary>
        /// Null when no node is selected or when the selected node's Tag is not a DataInfo.
        /// </summary>
        public DataInfo SelectedDataInfo
        {

            get
            {
                if (SelectedNode == null)
                {
                    return null;
                }

                return SelectedNode.Tag as DataInfo;
            }
        }
    }
}
