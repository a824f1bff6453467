using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Adds data of a temporary (opened or downloaded) file to the repository. Left: the temporary
    /// tree and the items below its selected node; right: the repository tree. The chosen items
    /// (selected list entries, or else the selected tree node) are copied with everything below
    /// them under the node chosen in the repository (or at its top level) through
    /// MdbCopyDataHelper, with frmCopyProcessView showing the progress. A group or site whose name
    /// already stands at that place is merged into the existing one; banks with the same name and
    /// dates with the same time are merged by the data store itself.
    /// </summary>
    public partial class RepositoryCommander : Form
    {
        private RepositoryTreeForm _repositoryTreeForm;
        private RepositoryTreeForm _temporaryTreeForm;
        private bool _syncingTabs;
        private int _copiedCount;

        /// <summary>
        /// One run of MdbCopyDataHelper: items copied under one parent.
        /// </summary>
        private class CopyJob
        {
            public DataInfo Parent;
            public string ParentPath;
            public List<DataInfo> Items = new List<DataInfo>();
        }

        public RepositoryCommander()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The repository tree of the main window (target of the copy).
        /// </summary>
        public RepositoryTreeForm RepositoryTreeForm
        {
            get { return _repositoryTreeForm; }
            set { _repositoryTreeForm = value; }
        }

        /// <summary>
        /// The tree of the temporary file whose items are added.
        /// </summary>
        public RepositoryTreeForm TemporaryTreeForm
        {
            get { return _temporaryTreeForm; }
            set { _temporaryTreeForm = value; }
        }

        private void RepositoryCommander_Load(object sender, EventArgs e)
        {
            if (_temporaryTreeForm != null)
            {
                this.sourceExplorer.OriginalRepositoryTreeForm = _temporaryTreeForm;
                this.sourceExplorer.initialize();
                this.sourceExplorer.SelectedTabIndex = _temporaryTreeForm.SelectedTabIndex;
            }
            if (_repositoryTreeForm != null)
            {
                this.targetTreeForm.initialize(_repositoryTreeForm);
                this.targetTreeForm.SelectedTabIndex = this.sourceExplorer.SelectedTabIndex;
            }
            this.sourceExplorer.AfterSelect += new EventHandler<TreeViewEventArgs>(this.OnChoiceChanged);
            this.sourceExplorer.SelectedTabIndexChanged += new EventHandler(this.OnSourceTabChanged);
            this.sourceExplorer.ListForm.SelectedItemsChanged += new EventHandler(this.OnChoiceChanged);
            this.targetTreeForm.AfterSelect += new TreeViewEventHandler(this.OnChoiceChanged);
            this.targetTreeForm.SelectedTabIndexChanged += new EventHandler(this.OnTargetTabChanged);
            this.sourceExplorer.ListForm.DisplayItemsByTree();
            UpdateState();
        }

        private void OnSourceTabChanged(object sender, EventArgs e)
        {
            if (_syncingTabs) return;
            _syncingTabs = true;
            this.targetTreeForm.SelectedTabIndex = this.sourceExplorer.SelectedTabIndex;
            _syncingTabs = false;
            UpdateState();
        }

        private void OnTargetTabChanged(object sender, EventArgs e)
        {
            if (_syncingTabs) return;
            _syncingTabs = true;
            this.sourceExplorer.SelectedTabIndex = this.targetTreeForm.SelectedTabIndex;
            _syncingTabs = false;
            UpdateState();
        }

        private void OnChoiceChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        private void topLevelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateState();
        }

        /// <summary>
        /// The items to copy: the entries selected in the list, or else the node selected in the
        /// temporary tree.
        /// </summary>
        public List<DataInfo> ChosenDataInfos
        {
            get
            {
                List<DataInfo> infos = this.sourceExplorer.ListForm.SelectedDataInfos;
                if (infos.Count == 0)
                {
                    TreeNode node = this.sourceExplorer.SelectedNode;
                    DataInfo info = (node == null) ? null : node.Tag as DataInfo;
                    if (info != null) infos.Add(info);
                }
                return infos;
            }
        }

        /// <summary>
        /// The repository item the chosen items go under; null for the top level.
        /// </summary>
        public DataInfo TargetDataInfo
        {
            get
            {
                if (this.topLevelCheckBox.Checked) return null;
                TreeNode node = this.targetTreeForm.SelectedTreeView.SelectedNode;
                return (node == null) ? null : node.Tag as DataInfo;
            }
        }

        private IMDBManager TargetMdbManager
        {
            get { return ((IRepositoryTree)this.targetTreeForm.SelectedTreeView).IMdbManager; }
        }

        /// <summary>
        /// Checks that the chosen items fit under the target; returns the reason when they do not.
        /// </summary>
        private string CheckChoice(List<DataInfo> items, DataInfo target)
        {
            if (items.Count == 0)
                return "Choose the items to add on the left.";
            DataType type = items[0].DataType;
            foreach (DataInfo info in items)
            {
                if (info.DataType != type || info.DataCategory != items[0].DataCategory)
                    return "Choose items of one kind only.";
            }
            if (TargetMdbManager == null)
                return "The repository is not loaded.";
            if (target == null)
            {
                if (!this.topLevelCheckBox.Checked)
                    return "Choose the place in the repository on the right.";
                if (type != DataType.PROJECT)
                    return "Only groups can be added at the top level.";
                return null;
            }
            if (target.DataCategory != items[0].DataCategory)
                return "The items and the place belong to different tabs.";
            bool fits = (target.DataType == DataType.PROJECT && (type == DataType.PROJECT || type == DataType.SITE))
                || (target.DataType == DataType.SITE && type == DataType.BANK)
                || (target.DataType == DataType.BANK && type == DataType.DATE);
            if (!fits)
                return string.Format("A {0} cannot be added to a {1}.", TypeName(type), TypeName(target.DataType));
            return null;
        }

        private static string TypeName(DataType type)
        {
            switch (type)
            {
                case DataType.PROJECT: return "group";
                case DataType.SITE: return "site";
                case DataType.BANK: return "bank";
                case DataType.DATE: return "measurement";
                default: return "cell";
            }
        }

        private void UpdateState()
        {
            List<DataInfo> items = ChosenDataInfos;
            DataInfo target = TargetDataInfo;
            string reason = CheckChoice(items, target);
            this.addButton.Enabled = reason == null;

            StringBuilder sb = new StringBuilder();
            if (reason != null)
            {
                sb.Append(reason);
            }
            else
            {
                sb.AppendFormat("Add {0} item(s) to \"{1}\".", items.Count, TargetPath(target));
            }
            if (_copiedCount > 0)
            {
                sb.AppendFormat("   ({0} item(s) added so far)", _copiedCount);
            }
            this.statusLabel.Text = sb.ToString();
        }

        /// <summary>
        /// "Repository\Group\Site" style path of a repository item (as MdbCopyDataHelper shows it).
        /// </summary>
        private string TargetPath(DataInfo target)
        {
            if (target == null) return "Repository";
            TreeNode node = this.targetTreeForm.SelectedTreeView.SelectedNode;
            if (node != null && target.Equals(node.Tag as DataInfo))
            {
                List<string> names = new List<string>();
                for (TreeNode n = node; n != null; n = n.Parent)
                {
                    DataInfo info = n.Tag as DataInfo;
                    names.Insert(0, info != null ? info.Name : n.Text);
                }
                names.Insert(0, "Repository");
                return string.Join("\\", names.ToArray());
            }
            return "Repository\\" + target.Name;
        }

        /// <summary>
        /// Splits the copy into runs: a group or site that already stands (same name) under the
        /// parent is not copied again; its children are copied into the existing one instead.
        /// </summary>
        private void PlanCopy(List<DataInfo> items, DataInfo parent, string parentPath, List<CopyJob> jobs)
        {
            List<DataInfo> existing = ChildrenInTarget(parent, items.Count > 0 ? items[0].DataCategory : DataCategory.RESISTANCE);
            CopyJob job = null;
            foreach (DataInfo item in items)
            {
                DataInfo same = null;
                if (item.DataType == DataType.PROJECT || item.DataType == DataType.SITE)
                {
                    string name = item.Name;
                    foreach (DataInfo other in existing)
                    {
                        if (other.DataType == item.DataType && other.Name == name)
                        {
                            same = other;
                            break;
                        }
                    }
                }
                if (same != null)
                {
                    List<DataInfo> children = item.getChildDataInfos();
                    if (children.Count > 0)
                    {
                        PlanCopy(children, same, parentPath + "\\" + same.Name, jobs);
                    }
                    continue;
                }
                if (job == null)
                {
                    job = new CopyJob();
                    job.Parent = parent;
                    job.ParentPath = parentPath;
                    jobs.Add(job);
                }
                job.Items.Add(item);
            }
        }

        private List<DataInfo> ChildrenInTarget(DataInfo parent, DataCategory category)
        {
            if (parent != null)
            {
                return parent.getChildDataInfos();
            }
            // the top level: the root groups shown in the repository tree of that category
            List<DataInfo> roots = new List<DataInfo>();
            TreeView tree = (TreeView)this.targetTreeForm.IRepositoryTrees[category == DataCategory.RESISTANCE ? 0 : 1];
            foreach (TreeNode node in tree.Nodes)
            {
                DataInfo info = node.Tag as DataInfo;
                if (info != null) roots.Add(info);
            }
            return roots;
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            List<DataInfo> items = ChosenDataInfos;
            DataInfo target = TargetDataInfo;
            string reason = CheckChoice(items, target);
            if (reason != null)
            {
                MessageBox.Show(reason, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            IMDBManager targetManager = TargetMdbManager;
            string targetPath = TargetPath(target);
            if (target == null)
            {
                // the top level: groups get ParentID 0
                target = new DataInfo();
                target.IMdbManager = targetManager;
                target.DataCategory = items[0].DataCategory;
                target.DataType = DataType.PROJECT;
                target.KeyID = 0;
            }

            List<CopyJob> jobs = new List<CopyJob>();
            PlanCopy(items, (target.KeyID == 0 && target.DataType == DataType.PROJECT) ? null : target, targetPath, jobs);

            // the state check must not read the repository while rows are added
            RuntimeContext.Default.StopCheckAllState();
            while (RuntimeContext.Default.CheckAllStateWorker != null && RuntimeContext.Default.CheckAllStateWorker.IsBusy)
            {
                Application.DoEvents();
            }

            bool completed = true;
            foreach (CopyJob job in jobs)
            {
                MdbCopyDataHelper helper = new MdbCopyDataHelper();
                helper.SourceMdbManager = items[0].IMdbManager;
                helper.TargetMdbManager = targetManager;
                helper.SourceDataInfos = job.Items;
                helper.ParentInfo = job.Parent ?? target;
                helper.ParentPath = job.ParentPath;

                using (frmCopyProcessView processView = new frmCopyProcessView())
                {
                    processView.MdbCopyDataHelper = helper;
                    if (processView.ShowDialog(this) != DialogResult.OK)
                    {
                        completed = false;
                        break;
                    }
                }
            }
            if (completed)
            {
                _copiedCount += items.Count;
            }

            // new groups, sites and banks: states rolled up and shown in both repository trees
            RefreshRepository(_repositoryTreeForm);
            RefreshRepository(this.targetTreeForm);
            UpdateState();
        }

        private static void RefreshRepository(RepositoryTreeForm treeForm)
        {
            if (treeForm == null) return;
            RepositoryTree resistanceTree = treeForm.IRepositoryTrees[0] as RepositoryTree;
            if (resistanceTree != null)
            {
                resistanceTree.RefreshState();
            }
            treeForm.RefreshAll();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = (_copiedCount > 0) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
