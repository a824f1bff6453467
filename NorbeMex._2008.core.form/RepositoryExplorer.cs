/*
 * Hosts a repository tree form beside a repository list form and keeps the list in step with the
 * tree. The constructor links the list to the tree. Each tab change or node selection in the tree
 * makes the list redisplay its items before the event is raised again to this control's own
 * subscribers. Set OriginalRepositoryTreeForm before calling initialize, because initialize hands
 * it to the inner tree.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using NorbeMex._2008.core.dataBase;


namespace NorbeMex._2008.core.form
{
    public partial class RepositoryExplorer : UserControl
    {
        private RepositoryTreeForm _original;

        public RepositoryExplorer()
        {
            InitializeComponent();

            // The designer leaves the list's RepositoryTreeForm null, so this link must come after
            // InitializeComponent for the list to read the tree's selection.
            this.repositoryListForm.RepositoryTreeForm = this.repositoryTreeForm;
        }

        /// <summary>
        /// Reads OriginalRepositoryTreeForm at call time, so a value assigned later does not reach
        /// the inner tree.
        /// </summary>
        public void initialize()
        {
            this.repositoryTreeForm.initialize(this.OriginalRepositoryTreeForm);
            
        }

        public RepositoryTreeForm OriginalRepositoryTreeForm
        {
            get { return _original; }
            set { _original = value; }
        }

        /// <summary>
        /// Comes from the currently selected tab's tree view and is null when that view has no
        /// selected node.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return this.repositoryTreeForm.SelectedTreeView.SelectedNode; }
        }

        public int SelectedTabIndex
        {
            get { return this.repositoryTreeForm.SelectedTabIndex; }
            set { this.repositoryTreeForm.SelectedTabIndex = value; }
        }

        public Boolean CreateButtonsVisible
        {
            // Reports true only when both forms show their create buttons, while the setter always
            // sets both to the same value.
            get { return this.repositoryListForm.CreateButtonsVisible&&this.repositoryTreeForm.CreateButtonsVisible; }
            set {
                this.repositoryTreeForm.CreateButtonsVisible = value;
                this.repositoryListForm.CreateButtonsVisible = value;
            }
        }

        public Boolean ReadOnly
        {
            get { return this.repositoryListForm.ReadOnly; }
            set { this.repositoryListForm.ReadOnly = value; }
        }

        [Category("RepositoryListForm 이벤트"),Description("mdb 파일경로로 imdbManager를 얻어올때 사용합니다.")]
        public event FindMdbEventHandler FindIMdbManager;

        private void OnSelectedTabIndexChanged(object sender, EventArgs e)
        {
            // The list is refreshed first, so subscribers to SelectedTabIndexChanged already see
            // items for the new tab.
            this.repositoryListForm.DisplayItemsByTree();
            if (SelectedTabIndexChanged != null)
            {
                SelectedTabIndexChanged(sender, e);
            }
        }
        [Category("TabControl 이벤트"),Description("탭(저항,결선저항)을 선택한 후 발생합니다")]
        public event EventHandler SelectedTabIndexChanged;

        

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            this.repositoryListForm.DisplayItemsByTree();
            if (this.AfterSelect != null)
            {
                this.AfterSelect(sender, e);
            }
        }

        public event EventHandler<TreeViewEventArgs> AfterSelect;

        /// <summary>
        /// A path matching the selected tree reuses that tree's manager. Any other path is asked of
        /// the FindIMdbManager subscriber, and finds no manager when there is none.
        /// </summary>
        void repositoryListForm_FindIMdbManager(string filePath, out IMDBManager iMdbmanager)
        {
            // A selected view that does not implement IRepositoryTree throws InvalidCastException
            // on this cast.
            IRepositoryTree tree = (IRepositoryTree)this.repositoryTreeForm.SelectedTreeView;
            // Ordinal, case-sensitive comparison, so "C:\a.mdb" against a tree path of "c:\a.mdb"
            // falls through to the subscriber.
            if (filePath == tree.IMdbManager.FilePath)
            {
                iMdbmanager = tree.IMdbManager;
            }
            else if (FindIMdbManager != null)
            {
                FindIMdbManager(filePath, out iMdbmanager);
            }
            else
            {
                iMdbmanager = null;
            }
        }

        public RepositoryTreeForm RepositoryTreeForm
        {
            get { return this.repositoryTreeForm; }
        }
    }
}
