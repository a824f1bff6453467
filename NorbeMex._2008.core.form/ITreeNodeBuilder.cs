/*
 * Defines how nodes are built into a TreeView that sits beside a database manager. Nodes can be
 * built fresh or copied from an existing node collection, and the contract also covers refreshing,
 * icon updates and adding nodes for DataInfo items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.form
{
    public interface ITreeNodeBuilder
    {
        IMDBManager iMdbManager { set;get;}
        TreeView TreeView { set;get;}

        void BuildNodes();
        void BuildNodes(TreeNodeCollection srcNodes);//根据source来内容来构建结点
        void BuildNodes(TreeNode destNode, TreeNodeCollection srcNodes);//根据已有的source树来构建结点
        void upDateIcons();
        void refreshAll();
        void refreshNode(TreeNode node);
        //增

        void AddTreeNodes(TreeNodeCollection nodes, List<DataInfo> infos);

        void AddTreeNode(TreeNodeCollection nodes, DataInfo info);
        TreeNode createTreeNode(DataInfo dataInfo);
    }
}
