/*
 * A tree view that rebuilds itself from another repository tree: copy clears its nodes, takes the
 * source's IMdbManager, gives it and this control to the ITreeNodeBuilder, and builds the source's
 * nodes under a new "All" root. It then expands and selects that root. Dispose frees the container
 * made in the constructor before the base class disposes.
 */
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// 简易树
    /// </summary>
    public class RepositorySelectTreeControl :RepositoryTree
    {       
        #region 容器及释放资源
        /// <summary>
        /// 容器
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 析构设置
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }                    
            base.Dispose(disposing);
        }
        /// <summary>
        /// 构造容器
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();             
        }
        #endregion
        #region 构造函数
        /// <summary>
        ///  构造函数
        /// </summary>
        public RepositorySelectTreeControl()
        {
            InitializeComponent();
        }       
        #endregion
   
       
        #region 复制种子，产生树形结构
        /// <summary>
        /// 复制产生树形结构
        /// </summary>
        /// <param name="src"></param>
        public override void copy(IRepositoryTree src)
        {
            // Repainting stays suspended until EndUpdate at the end, so the clear and rebuild draw
            // once.
            this.BeginUpdate();
            Nodes.Clear();
            this.IMdbManager =src.IMdbManager;//引用使用的类型

            
            // Both are set before BuildNodes runs, so the builder works with the copied manager
            // and this control.
            this.ITreeNodeBuilder.iMdbManager = this.IMdbManager;
            this.ITreeNodeBuilder.TreeView = this;            
            TreeNode aTreeNode = new TreeNode("All");
            // 递归建立子节点
            this.ITreeNodeBuilder.BuildNodes(aTreeNode, src.TreeNodeCollection);
            // 添加根节点
            Nodes.Add(aTreeNode);

            // Expand is called only if the root is still collapsed.
            if (aTreeNode.IsExpanded == false)
            {
                aTreeNode.Expand();
            }
            // The "All" root becomes the starting selection.
            this.SelectedNode = aTreeNode;
            this.EndUpdate();
        }        
        #endregion
    }
}
