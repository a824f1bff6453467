namespace NorbeMex._2008.core.form
{
    partial class RepositoryExplorer
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositoryExplorer));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.repositoryTreeForm = new RepositoryTreeForm();
            this.repositoryListForm = new RepositoryListForm();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.repositoryTreeForm);
            this.splitContainer1.Panel2.Controls.Add(this.repositoryListForm);
            // 
            // repositoryTreeForm
            // 
            this.repositoryTreeForm.AddToRepositoryButtonVisible = false;
            this.repositoryTreeForm.CreateButtonsVisible = false;
            resources.ApplyResources(this.repositoryTreeForm, "repositoryTreeForm");
            this.repositoryTreeForm.Name = "repositoryTreeForm";
            this.repositoryTreeForm.SelectedTabIndex = 0;
            this.repositoryTreeForm.ToolsVisible = true;
            this.repositoryTreeForm.SelectedTabIndexChanged += new System.EventHandler(this.OnSelectedTabIndexChanged);
            this.repositoryTreeForm.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterSelect);
            // 
            // repositoryListForm
            // 
            this.repositoryListForm.CreateButtonsVisible = false;
            this.repositoryListForm.DisplayItemType = NorbeMex._2008.core.dataBase.DataType.DATE;
            resources.ApplyResources(this.repositoryListForm, "repositoryListForm");
            this.repositoryListForm.Name = "repositoryListForm";
            this.repositoryListForm.ReadOnly = false;
            this.repositoryListForm.RepositoryTreeForm = null;
            this.repositoryListForm.ToolsVisible = true;
            this.repositoryListForm.FindIMdbManager += new FindMdbEventHandler(this.repositoryListForm_FindIMdbManager);
            // 
            // RepositoryExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "RepositoryExplorer";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private RepositoryTreeForm repositoryTreeForm;
        private RepositoryListForm repositoryListForm;
    }
}
