/*
 * Defines what a repository tree must offer. It is bound to a database manager and a data
 * category, hands node creation to a tree node builder, and exposes its node collection and the
 * data info of the selected node.
 */
using NorbeMex._2008.core.dataBase;
using System.Windows.Forms;
using System.Data;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.form
{
    public interface IRepositoryTree
    {
        IMDBManager IMdbManager { set;get; }
        DataCategory DataCategory { set;get;}
        ITreeNodeBuilder ITreeNodeBuilder {get;}
        TreeNodeCollection TreeNodeCollection {get;}
        DataInfo SelectedDataInfo { get; }

        void buildByMDB(IMDBManager mdbManager);

        void copy(IRepositoryTree src);
        /// <summary>
        /// The caller chooses the target collection, so a new node can go under any parent rather
        /// than only at the top level.
        /// </summary>
        void addNewTreeNode(DataRow dataRow, int key, DataType dataType, string name,TreeNodeCollection nodes);
        void updateTreeNode(DataInfo dataInfo);//更改树的显示内容
        void refreshAll();
        //刷新指定树节点
        void refresh(TreeNode node);
        void RefreshState();
        TreeNode findNodeFromSelection(DataInfo dataInfo);
        void resort();

    }
}
