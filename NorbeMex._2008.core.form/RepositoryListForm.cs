using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Lists the items below the node selected in a RepositoryTreeForm: the child groups and sites
    /// of a group, the banks of a site, and (down to DisplayItemType) the measurement dates of a
    /// bank, which the tree does not show. Several items can be chosen (SelectedDataInfos);
    /// double-clicking a group, site or bank selects it in the tree.
    /// </summary>
    public partial class RepositoryListForm : UserControl
    {
        private RepositoryTreeForm _repositoryTreeForm;
        private ListNodeManager _listNodeManager;
        private bool _createButtonsVisible;
        private bool _readOnly;
        private DataType _displayItemType = DataType.DATE;
        private DataInfo _parentDataInfo;

        public RepositoryListForm()
        {
            InitializeComponent();
            _listNodeManager = new ListNodeManager(this.listView);
            UpdateButtons();
        }

        [Category("RepositoryListForm 이벤트"), Description("mdb 파일경로로 imdbManager를 얻어올때 사용합니다.")]
        public event FindMdbEventHandler FindIMdbManager;

        /// <summary>
        /// Raised when the chosen items change.
        /// </summary>
        public event EventHandler SelectedItemsChanged;

        /// <summary>
        /// The tree whose selected node the list shows; its image list is used for the items.
        /// </summary>
        public RepositoryTreeForm RepositoryTreeForm
        {
            get { return _repositoryTreeForm; }
            set { _repositoryTreeForm = value; }
        }

        /// <summary>
        /// Shows the buttons that create a group or a site below the listed node.
        /// </summary>
        public bool CreateButtonsVisible
        {
            get { return _createButtonsVisible; }
            set
            {
                _createButtonsVisible = value;
                UpdateButtons();
            }
        }

        /// <summary>
        /// Hides the property, delete and create commands: the list only shows and chooses items.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                UpdateButtons();
            }
        }

        public bool ToolsVisible
        {
            get { return this.toolStrip.Visible; }
            set { this.toolStrip.Visible = value; }
        }

        /// <summary>
        /// The deepest item type the list shows: with DATE a bank's dates are listed, with BANK a
        /// selected bank lists nothing.
        /// </summary>
        public DataType DisplayItemType
        {
            get { return _displayItemType; }
            set { _displayItemType = value; }
        }

        /// <summary>
        /// The data items of the selected list entries, in list order.
        /// </summary>
        public List<DataInfo> SelectedDataInfos
        {
            get
            {
                List<DataInfo> infos = new List<DataInfo>();
                foreach (ListViewItem item in this.listView.SelectedItems)
                {
                    DataInfo info = item.Tag as DataInfo;
                    if (info != null) infos.Add(info);
                }
                return infos;
            }
        }

        /// <summary>
        /// Lists the children of the node selected in the tree form (the top level when nothing is
        /// selected).
        /// </summary>
        public void DisplayItemsByTree()
        {
            _parentDataInfo = null;
            if (_repositoryTreeForm == null)
            {
                this.listView.Items.Clear();
                UpdateButtons();
                return;
            }

            TreeView tree = _repositoryTreeForm.SelectedTreeView;
            this.listView.SmallImageList = tree.ImageList;
            TreeNode node = tree.SelectedNode;

            if (node == null)
            {
                _listNodeManager.buildListViewByTreeNodeCollection(tree.Nodes);
            }
            else
            {
                _parentDataInfo = node.Tag as DataInfo;
                if (node.Nodes.Count > 0)
                {
                    _listNodeManager.buildListViewByTreeNodeCollection(node.Nodes);
                }
                else if (_parentDataInfo != null && _parentDataInfo.DataType < _displayItemType)
                {
                    // leaves of the tree (banks, empty groups and sites) list their items from the data store
                    _listNodeManager.buildListViewByDataInfo(_parentDataInfo);
                }
                else
                {
                    this.listView.Items.Clear();
                }
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool selected = this.listView.SelectedItems.Count > 0;
            bool editable = !_readOnly && _repositoryTreeForm != null;

            this.upButton.Enabled = _parentDataInfo != null;
            this.propertyButton.Visible = !_readOnly;
            this.propertyButton.Enabled = editable && this.listView.SelectedItems.Count == 1;
            this.deleteButton.Visible = !_readOnly && _createButtonsVisible;
            this.deleteButton.Enabled = editable && selected;
            this.createSeparator.Visible = !_readOnly && _createButtonsVisible;
            this.createGroupButton.Visible = !_readOnly && _createButtonsVisible;
            this.createSiteButton.Visible = !_readOnly && _createButtonsVisible;
            bool inGroup = _parentDataInfo != null && _parentDataInfo.DataType == DataType.PROJECT;
            this.createGroupButton.Enabled = editable && inGroup;
            this.createSiteButton.Enabled = editable && inGroup;

            this.propertyMenuItem.Enabled = this.propertyButton.Visible && this.propertyButton.Enabled;
            this.deleteMenuItem.Enabled = this.deleteButton.Visible && this.deleteButton.Enabled;
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            if (SelectedItemsChanged != null)
            {
                SelectedItemsChanged(this, e);
            }
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView.SelectedItems.Count != 1 || _repositoryTreeForm == null) return;
            DataInfo info = this.listView.SelectedItems[0].Tag as DataInfo;
            if (info == null) return;

            if (info.DataType == DataType.DATE)
            {
                if (!_readOnly) ModifyDate(info);
                return;
            }
            _repositoryTreeForm.selectWhereChilds(info);
            DisplayItemsByTree();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            if (_repositoryTreeForm == null) return;
            TreeView tree = _repositoryTreeForm.SelectedTreeView;
            if (tree.SelectedNode == null) return;
            // the top level stays selected in the tree; the list then shows the top level
            if (tree.SelectedNode.Parent != null)
            {
                tree.SelectedNode = tree.SelectedNode.Parent;
            }
            DisplayItemsByTree();
        }

        private void propertyButton_Click(object sender, EventArgs e)
        {
            if (_readOnly || _repositoryTreeForm == null || this.listView.SelectedItems.Count != 1) return;
            DataInfo info = this.listView.SelectedItems[0].Tag as DataInfo;
            if (info == null) return;

            try
            {
                switch (info.DataType)
                {
                    case DataType.PROJECT:
                        _repositoryTreeForm.modifyProjec(info);
                        break;
                    case DataType.SITE:
                        _repositoryTreeForm.modifySite(info);
                        break;
                    case DataType.BANK:
                        if (info.DataCategory == DataCategory.RESISTANCE)
                            _repositoryTreeForm.modifyBank(info);
                        else
                            _repositoryTreeForm.modifyConnectBank(info);
                        break;
                    case DataType.DATE:
                        ModifyDate(info);
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            DisplayItemsByTree();
        }

        /// <summary>
        /// Dates have no tree node, so their dialog is run here rather than through the tree.
        /// </summary>
        private void ModifyDate(DataInfo info)
        {
            using (frmDateProperty frmDate = new frmDateProperty())
            {
                frmDate.DatesRow = info.DataRow;
                if (frmDate.ShowDialog(this) == DialogResult.OK)
                {
                    info.IMdbManager.update(info);
                }
                else
                {
                    info.IMdbManager.load(info);
                }
            }
            DisplayItemsByTree();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (_readOnly || _repositoryTreeForm == null) return;
            List<DataInfo> infos = SelectedDataInfos;
            if (infos.Count == 0) return;

            if (infos.Count == 1)
                _repositoryTreeForm.deleteData(infos[0]);
            else
                _repositoryTreeForm.deleteDatas(infos);
            DisplayItemsByTree();
        }

        private void createGroupButton_Click(object sender, EventArgs e)
        {
            if (_repositoryTreeForm == null) return;
            _repositoryTreeForm.OnCreateChildProjectButton_Click(sender, e);
            DisplayItemsByTree();
        }

        private void createSiteButton_Click(object sender, EventArgs e)
        {
            if (_repositoryTreeForm == null) return;
            _repositoryTreeForm.OnCreateSitetButton_Click(sender, e);
            DisplayItemsByTree();
        }
    }
}
