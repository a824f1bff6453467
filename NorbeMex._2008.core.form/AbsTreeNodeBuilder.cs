/*
 * Builds and keeps up to date a WinForms tree of DataInfo records. Each node holds its DataInfo in
 * Tag, and its children come from getChildDataInfos. Subclasses supply the root records and the
 * icon update, and BuildNodes fills the view and then calls upDateIcons. refreshAll reconciles the
 * shown nodes with fresh data in three steps: it removes nodes with no matching record, refreshes
 * the remaining ones recursively, then appends nodes for new records. The other BuildNodes
 * overloads deep-copy existing node trees and keep their expansion state. TreeView and iMdbManager
 * must be assigned before any of this runs, since their getters throw while they are null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    abstract class AbsTreeNodeBuilder : ITreeNodeBuilder
    {
        private IMDBManager _imdbManager;
        private TreeView _treeView;
        /// <summary>
        /// Throws NullReferenceException instead of returning null, so a builder used before
        /// assignment fails at the first access.
        /// </summary>
        public IMDBManager iMdbManager
        {
            get { 
                if (_imdbManager == null)
                {
                    throw new NullReferenceException("imdbManger is null");
                }
                return _imdbManager; 
            }
            set { _imdbManager = value; }
        }

        /// <summary>
        /// Same guard as iMdbManager: reading the view before it is assigned throws immediately.
        /// </summary>
        public TreeView TreeView 
        { 
            get {
                if (_treeView == null) {
                    throw new NullReferenceException("treeview is null");
                }
                return _treeView; 
            } 
            set { _treeView = value; } 
        }
        private TraceHelper log = new TraceHelper("AbsTreeNodeBuilder");

        protected AbsTreeNodeBuilder
    ()
        {
        }
        abstract public void upDateIcons();
        /// <summary>
        /// StopwatchHelper slots 0 and 1 time the node build and the icon update, and each result
        /// is printed to the console. The new nodes are added after any nodes already in the view.
        /// </summary>
        public void BuildNodes()
        {
            StopwatchHelper watch = new StopwatchHelper(2);
            TreeView view = TreeView;
            watch.Start(0, "AbsTreeNodeBuilder.BuildNodes AddTreeNodes");
            // BeginUpdate/EndUpdate suspend repainting while the whole recursive tree is added.
            view.BeginUpdate();
            AddTreeNodes(view.Nodes, getRootDataInfos());
            view.EndUpdate();
            Console.WriteLine(watch.StopAndPirnt(0));

            watch.Start(1, "AbsTreeNodeBuilder.BuildNodes upDateIcons");
            upDateIcons();
            Console.WriteLine(watch.StopAndPirnt(1));

        }

        abstract protected List<DataInfo> getRootDataInfos();

        /// <summary>
        /// Deep-copies srcNodes into this builder's view. selectedNode ends as the copy of the last
        /// selected source node met in depth-first order, or stays null, and that value becomes the
        /// view's selection.
        /// </summary>
        public void BuildNodes(TreeNodeCollection srcNodes)
        {
            TreeView view = TreeView;
            TreeNode selectedNode = null;
            foreach (TreeNode node in srcNodes)
            {
                TreeNode node1 = copyNode(node, ref selectedNode);
                view.Nodes.Add(node1);
            }
            view.SelectedNode = selectedNode;
        }

        /// <summary>
        /// Copies srcNodes under destNode without tracking selection.
        /// </summary>
        public void BuildNodes(TreeNode destNode, TreeNodeCollection srcNodes)
        {
            foreach (TreeNode node in srcNodes)
            {
                TreeNode treeNode = copyNode(node);
                destNode.Nodes.Add(treeNode);
            }
        }
        public void refreshAll()
        {
            List<DataInfo> infos = getRootDataInfos();
            refreshChildNode(TreeView.Nodes, infos);
        }

        /// <summary>
        /// node.Tag must hold a DataInfo: with any other Tag, info is null and reading DataType
        /// throws.
        /// </summary>
        public void refreshNode(TreeNode node)
        {
            DataInfo info = node.Tag as DataInfo;
            if (DataType.DATE == info.DataType)
            {
                return;
            }
            if (DataType.CELL == info.DataType)
            {
                //不操作临时数据
                return;
            }

            // repositoryCount is the number of child rows in the repository dataset. Further down
            // it is compared with the node's current child count to decide whether the children
            // need reconciling.
            int repositoryCount = 0;
            if (info.DataType == DataType.PROJECT)
            {
                // When iMdbManager is not an MDBManager, the count stays 0.
                MDBManager mdbManager = iMdbManager as MDBManager;
                if (mdbManager != null)
                {
                    // A project's count is its child projects (ParentID) plus its sites
                    // (ProjectID). For example, 2 sub-projects and 3 sites give 5.
                    DataRow[] rows = mdbManager.RepositoryDataSet.Projects.Select(string.Format("ParentID = {0}", info.KeyID));
                    repositoryCount = rows.Length;

                    DataRow[] rows2 = mdbManager.RepositoryDataSet.Sites.Select(string.Format("ProjectID = {0}", info.KeyID));
                    repositoryCount += rows2.Length;
                }
            }
            else if (DataType.SITE == info.DataType)
            {
                // A site is labelled with its name and its bank count in parentheses, e.g.
                // "North(3)". Without an MDBManager the label becomes "North()".
                StringBuilder sb = new StringBuilder();
                sb.Append(info.Name);
                sb.Append("(");
                MDBManager mdbManager = iMdbManager as MDBManager;
                if (mdbManager != null)
                {
                    // a connection site counts its connection banks
                    DataTable banks = (info.DataCategory == DataCategory.CONNECTION) ? (DataTable)mdbManager.RepositoryDataSet.ConBanks : mdbManager.RepositoryDataSet.Banks;
                    DataRow[] rows = banks.Select(string.Format("SiteID = {0}", info.KeyID));
                    repositoryCount = rows.Length;
                    sb.Append(rows.Length);
                }
                sb.Append(")");

                node.Text = sb.ToString();
            }
            else
            {
                node.Text = info.Name;
            }
            // Banks are leaves, so only their text is updated.
            if (DataType.BANK == info.DataType)
            {
                return;
            }
            // Projects always reconcile their children. Other types only do so when the child
            // count differs from the repository count. For example, a site showing 3 nodes with 3
            // bank rows leaves its children unvisited.
            if (info.DataType == DataType.PROJECT)
            {
                List<DataInfo> infos = info.getChildDataInfos();
                if (infos.Count == 0)
                {
                    node.Nodes.Clear();
                }
                else
                {
                    refreshChildNode(node.Nodes, infos);
                }
            } else if (node.Nodes.Count != repositoryCount)
            {
                List<DataInfo> infos = info.getChildDataInfos();
                if (infos.Count == 0)
                {
                    node.Nodes.Clear();
                }
                else
                {
                    refreshChildNode(node.Nodes, infos);
                }
            }
        }
        /// <summary>
        /// Order matters. The delete pass marks which infos already have nodes, the surviving nodes
        /// are refreshed, and only then are the unmarked infos added. Refreshing before adding
        /// means freshly built nodes are not walked a second time.
        /// </summary>
        protected void refreshChildNode(TreeNodeCollection nodes, List<DataInfo> infos)
        {
            bool[] bExist; 
            refreshOfDelete(nodes, infos, out bExist);
            foreach (TreeNode node in nodes)
            {
                refreshNode(node);
            }
            refreshOfAdded(nodes, infos, bExist);

        }
        /// <summary>
        /// bIsNotAdded[i] true means infos[i] already has a node. Its length must match
        /// infos.Count. Each false entry is appended at the end of nodes, so new items follow the
        /// existing ones whatever their position in infos.
        /// </summary>
        public void refreshOfAdded(TreeNodeCollection nodes, List<DataInfo> infos, bool[] bIsNotAdded)
        {
            for (int i = 0; i < bIsNotAdded.Length; i++)
            {
                if (!bIsNotAdded[i])
                {
                    AddTreeNode(nodes, infos[i]);
                }
            }
        }

        /// <summary>
        /// A node matches an info through DataInfo.Equals, and each node marks only the first equal
        /// info.
        /// </summary>
        private void refreshOfDelete(TreeNodeCollection nodes, List<DataInfo> infos, out bool[] bExist)
        {
            bExist = new bool[infos.Count];
            List<TreeNode> listDelete = new List<TreeNode>();
            int i = 0;
            foreach (TreeNode node in nodes)
            {
                DataInfo info = node.Tag as DataInfo;
                bool bfind = false;
                for (int k = 0; k < infos.Count; k++)
                {
                    if (info.Equals(infos[k]))
                    {
                        bExist[k] = true;
                        bfind = true;
                        break;
                    }
                }
                if (!bfind)
                {
                    listDelete.Add(node);
                }
                i++;
            }
            // Removal is deferred to a second loop because removing nodes while the foreach walks
            // the same collection would change it mid-enumeration.
            foreach (TreeNode node in listDelete)
            {
                node.Remove();
            }
        }

        public void AddTreeNodes(TreeNodeCollection nodes, List<DataInfo> infos)
        {
            foreach (DataInfo info in infos)
            {
                AddTreeNode(nodes, info);
            }
        }

        /// <summary>
        /// DATE and CELL records produce no node, and neither do any of their descendants.
        /// </summary>
        public void AddTreeNode(TreeNodeCollection nodes, DataInfo info)
        {
            if (DataType.DATE == info.DataType)
            {
                return;
            }
            if (DataType.CELL == info.DataType)
            {
                //不操作临时数据
                return;
            }
            TreeNode newConstructionTimesNode = createTreeNode(info);
            // The node is attached before its children are built recursively beneath it.
            nodes.Add(newConstructionTimesNode);

            if (DataType.BANK == info.DataType)
            {
                return;
            }
            List<DataInfo> infos = info.getChildDataInfos();
            AddTreeNodes(newConstructionTimesNode.Nodes, infos);
        }



        /// <summary>
        /// The node's Name is KeyName, and both the normal and the selected image use GetIconIndex.
        /// </summary>
        public TreeNode createTreeNode(DataInfo dataInfo)
        {
            TreeNode newConstructionTimesNode = new TreeNode();
            newConstructionTimesNode.Name = dataInfo.KeyName;
            newConstructionTimesNode.Tag = dataInfo;
            int imageIndex = GetIconIndex(dataInfo);
            newConstructionTimesNode.ImageIndex = imageIndex;
            newConstructionTimesNode.SelectedImageIndex = imageIndex;
            if( DataType.SITE == dataInfo.DataType){
                StringBuilder sb = new StringBuilder();
                sb.Append(dataInfo.Name);
                sb.Append("(");
                // Here a site's count comes from getChildDataInfos, while refreshNode counts bank
                // rows in the repository dataset.
                sb.Append(dataInfo.getChildDataInfos().Count);
                sb.Append(")");
                newConstructionTimesNode.Text = sb.ToString();
            }else{
                newConstructionTimesNode.Text = dataInfo.Name;
            }
            return newConstructionTimesNode;
        }

        /// <summary>
        /// Maps record type and state to an image index: projects 0/4/5, sites 1/6/7, banks 2/8/9
        /// for normal/WARNING/FAIL. For example, a site in WARNING gets 6. Any other type gets 0.
        /// </summary>
        private int GetIconIndex(DataInfo dataInfo)
        {
            if (dataInfo.DataType == DataType.BANK)
            {
                switch (dataInfo.State)
                {
                    case NodeState.FAIL:
                        return 9;
                    case NodeState.WARNING:
                        return 8;
                    default:
                        return 2;
                }
            }
            else if (dataInfo.DataType == DataType.SITE)
            {
                switch (dataInfo.State)
                {
                    case NodeState.FAIL:
                        return 7;
                    case NodeState.WARNING:
                        return 6;
                    default:
                        return 1;
                }
            }
            else if (dataInfo.DataType == DataType.PROJECT)
            {
                switch (dataInfo.State)
                {
                    case NodeState.FAIL:
                        return 5;
                    case NodeState.WARNING:
                        return 4;
                    default:
                        return 0;
                }
            }
            return 0;
           
        }

        /// <summary>
        /// Tag is assigned by reference, so the copy and the source share the same DataInfo object.
        /// Expansion is copied, and children are copied recursively.
        /// </summary>
        protected TreeNode copyNode(TreeNode srcNode, ref TreeNode selectedNode)
        {
            TreeNode copyNode = new TreeNode();
            copyNode.Name = srcNode.Name;
            copyNode.Text = srcNode.Text;
            copyNode.Tag = srcNode.Tag;
            copyNode.ImageIndex = srcNode.ImageIndex;
            copyNode.SelectedImageIndex = srcNode.SelectedImageIndex;
            if (srcNode.IsExpanded)
            {
                copyNode.Expand();
            }
            if (srcNode.IsSelected)
            {
                selectedNode = copyNode;
            }
            foreach (TreeNode node in srcNode.Nodes)
            {
                TreeNode node1 = this.copyNode(node, ref selectedNode);
                copyNode.Nodes.Add(node1);
            }
            return copyNode;
        }

        /// <summary>
        /// Same copy as the overload above, but without tracking the selected node.
        /// </summary>
        protected TreeNode copyNode(TreeNode srcNode)
        {
            TreeNode copyNode = new TreeNode();
            copyNode.Name = srcNode.Name;
            copyNode.Text = srcNode.Text;
            copyNode.Tag = srcNode.Tag;
            copyNode.ImageIndex = srcNode.ImageIndex;
            copyNode.SelectedImageIndex = srcNode.SelectedImageIndex;
            if (srcNode.IsExpanded)
            {
                copyNode.Expand();
            }
            foreach (TreeNode node in srcNode.Nodes)
            {
                TreeNode node1 = this.copyNode(node);
                copyNode.Nodes.Add(node1);
            }
            return copyNode;
        }

    }
}
