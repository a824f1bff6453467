/*
 * Shows the repository dataset as a three-level tree: projects at the root, their sites below, and
 * each site's banks below that. Every node's Tag holds its DataRow, and the handlers cast it back
 * to read or change the data. init must be called with an MDBManager before the create commands,
 * because they add rows through it. The context menu creates projects and sites, deletes nodes and
 * opens bank properties, and label edits write the Name column back. Drag-and-drop updates row
 * keys in ProcessDataMovingByLevel first, then PtnDataTree_DragDrop moves the TreeNodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using NorbeMex._2008.core.dataBase;
using System.Resources;

namespace NorbeMex._2008.core.form
{
    public class PtnDataTree : TreeView
    {

        /// <summary>
        /// Owns contextMenuStrip1 and imageList1, which are both constructed with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem NewMakeToolStripMenuItem;
        private ToolStripMenuItem projectCreateToolStripMenuItem;
        private ToolStripMenuItem siteCreateToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem AddToolStripMenuItem;
        private ToolStripMenuItem DeleteToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem PropertiesToolStripMenuItem;

        /// <summary>
        /// Set by init or the DbManager setter; the project and site create handlers read its
        /// RepositoryDataSet.
        /// </summary>
        MDBManager _dbManager;
        private TreeView treeView1;
        private ImageList imageList1;

        #region Initialize Compenents
        /// <summary>
        /// Builds the context menu, loads 15 images from the resources named imageList1.Image0 to
        /// imageList1.Image14, and wires the menu, label-edit, mouse and drag events to the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PtnDataTree));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.NewMakeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectCreateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteCreateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.PropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewMakeToolStripMenuItem,
            this.toolStripMenuItem1,
            this.AddToolStripMenuItem,
            this.DeleteToolStripMenuItem,
            this.ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.PropertiesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(194, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // NewMakeToolStripMenuItem
            // 
            this.NewMakeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectCreateToolStripMenuItem,
            this.siteCreateToolStripMenuItem});
            this.NewMakeToolStripMenuItem.Name = "NewMakeToolStripMenuItem";
            this.NewMakeToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.NewMakeToolStripMenuItem.Text = "새로만들기(&New)";
            // 
            // projectCreateToolStripMenuItem
            // 
            this.projectCreateToolStripMenuItem.Name = "projectCreateToolStripMenuItem";
            this.projectCreateToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.projectCreateToolStripMenuItem.Text = "Project생성";
            this.projectCreateToolStripMenuItem.Click += new System.EventHandler(this.projectCreateToolStripMenuItem_Click);
            // 
            // siteCreateToolStripMenuItem
            // 
            this.siteCreateToolStripMenuItem.Name = "siteCreateToolStripMenuItem";
            this.siteCreateToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.siteCreateToolStripMenuItem.Text = "Site생성";
            this.siteCreateToolStripMenuItem.Click += new System.EventHandler(this.siteCreateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 6);
            // 
            // AddToolStripMenuItem
            // 
            this.AddToolStripMenuItem.Name = "AddToolStripMenuItem";
            this.AddToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.AddToolStripMenuItem.Text = "추가(&Add)";
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.DeleteToolStripMenuItem.Text = "삭제(&Delete)";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // ToolStripMenuItem
            // 
            this.ToolStripMenuItem.Name = "ToolStripMenuItem";
            this.ToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.ToolStripMenuItem.Text = "이름바꾸기(&Rename)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 6);
            // 
            // PropertiesToolStripMenuItem
            // 
            this.PropertiesToolStripMenuItem.Name = "PropertiesToolStripMenuItem";
            this.PropertiesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.PropertiesToolStripMenuItem.Text = "속성(&Properties)";
            this.PropertiesToolStripMenuItem.Click += new System.EventHandler(this.PropertiesToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            for (int i = 0; i < 15; i++) this.imageList1.Images.Add((System.Drawing.Image)resources.GetObject("imageList1.Image" + i));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "24-tab.png");
            this.imageList1.Images.SetKeyName(1, "24-tab-add.png");
            this.imageList1.Images.SetKeyName(2, "24-tab-open.png");
            this.imageList1.Images.SetKeyName(3, "database.png");
            this.imageList1.Images.SetKeyName(4, "drive.png");
            this.imageList1.Images.SetKeyName(5, "cd.png");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "tree_bank.bmp");
            this.imageList1.Images.SetKeyName(9, "tree_bank_warning.bmp");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "tree_site.bmp");
            this.imageList1.Images.SetKeyName(12, "tree_site_bad.bmp");
            this.imageList1.Images.SetKeyName(13, "tree_site_warning.bmp");
            this.imageList1.Images.SetKeyName(14, "tree_bank_bad.bmp");
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Empty;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(121, 97);
            this.treeView1.TabIndex = 0;
            // 
            // PtnDataTree
            // 
            this.AllowDrop = true;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.HideSelection = false;
            this.ImageIndex = 6;
            this.ImageList = this.imageList1;
            this.LabelEdit = true;
            this.LineColor = System.Drawing.Color.Black;
            this.SelectedImageIndex = 6;
            this.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.PtnDataTree_AfterLabelEdit);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.PtnDataTree_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PtnDataTree_MouseDown);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.PtnDataTree_DragEnter);
            this.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.PtnDataTree_ItemDrag);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.PtnDataTree_DragOver);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion;


        /// <summary>
        /// Runs only the designer setup, so the tree stays empty until init fills it.
        /// </summary>
        public PtnDataTree()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Reapplies the image list and default image 6 and docks to fill the parent. It also sets
        /// HideSelection to true, replacing the false set in InitializeComponent.
        /// </summary>
        void SetDefaultStyle()
        {
            this.ImageList = imageList1;
            this.ImageIndex = this.SelectedImageIndex = 6;
            this.Dock = DockStyle.Fill;
            this.AllowDrop = true;
            this.HideSelection = true;
            
        }


        public MDBManager DbManager
        {
            get { return _dbManager; }
            set { _dbManager = value; }
        }

        /// <summary>
        /// Walks Projects, then each project's GetSitesRows, then each site's GetBanksRows, adding
        /// one node per row. Project nodes keep default image 6, sites get 7 and banks get 8. Nodes
        /// are appended to the current collection, and the method returns true in every case.
        /// </summary>
        public bool init(MDBManager mdbManager)
        {
            
            _dbManager = mdbManager;
            RepositoryDataSet ds = mdbManager.RepositoryDataSet;
            
            TreeNode _projectNode;

            TreeNode _siteNode;
            
            TreeNode _bankNode;

            
            SetDefaultStyle();

            foreach (RepositoryDataSet.ProjectsRow eachProject in ds.Projects)
            {
                
                _projectNode = this.Nodes.Add(eachProject.Name);
                // The typed row is kept in Tag so that delete, rename and drag handlers can reach
                // the data behind the node.
                _projectNode.Tag = eachProject;


                #region set site node tree
                foreach (RepositoryDataSet.SitesRow eachSite in eachProject.GetSitesRows())
                {

                    _siteNode = _projectNode.Nodes.Add(eachSite.Name);
                    _siteNode.ImageIndex = 7;
                    _siteNode.SelectedImageIndex = _siteNode.ImageIndex;
                    _siteNode.Tag = eachSite;

                    #region set bank node tree
                    foreach (RepositoryDataSet.BanksRow eachBank in eachSite.GetBanksRows())
                    {
                        _bankNode = _siteNode.Nodes.Add(eachBank.Name);
                        _bankNode.ImageIndex = 8;
                        _bankNode.SelectedImageIndex = _bankNode.ImageIndex;
                        _bankNode.Tag = eachBank;
                    }
                    #endregion
                }
                #endregion
            }
             
            return true;
        }

        /// <summary>
        /// Asks for confirmation with the resource string deleteNodeMessage. On Yes it calls Delete
        /// on the node's row, then removes the node together with its child nodes.
        /// </summary>
        void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedNode == null) return;

            ResourceManager resourceManager = new ResourceManager(typeof(PtnDataTree));

            DialogResult result = MessageBox.Show(resourceManager.GetString("deleteNodeMessage"), "Question", MessageBoxButtons.YesNo);

            if (result == DialogResult.No)
            {
                return;
            }

            ((DataRow)SelectedNode.Tag).Delete();
            SelectedNode.Remove();

        }

        /// <summary>
        /// Only bank nodes at level 2 respond. They raise NodeMouseDoubleClick with a synthetic
        /// left-button event whose click count is 2, so subscribers handle it as a double-click on
        /// that bank.
        /// </summary>
        void PropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = this.SelectedNode;
            if (selectedNode == null) return;
            TreeNodeMouseClickEventArgs e1 = new TreeNodeMouseClickEventArgs(this.SelectedNode, MouseButtons.Left, 2 , 0, 0);
            switch( selectedNode.Level)
            {
                case 0: break;
                case 1: break;
                case 2: OnNodeMouseDoubleClick(e1); break;
                default: break;
            }
        }

        #region create project or site
        void projectCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Picks the smallest free number among top-level names. With NewProject1 and
            // NewProject2 present, the new name is NewProject3. The new node carries its new
            // Projects row, as the loaded nodes do.
            int i=1;
            while ( FindNodeByStringFromChildNodes(this.Nodes, "NewProject" + i.ToString()) != null)
            {
                ++i;
            }
            String projectName = "NewProject" + i.ToString();
            RepositoryDataSet.ProjectsRow projectRow = _dbManager.RepositoryDataSet.Projects.NewProjectsRow();
            projectRow.Name = projectName;
            _dbManager.RepositoryDataSet.Projects.Rows.Add(projectRow);
            this.Nodes.Add(projectName).Tag = projectRow;
        }

        /// <summary>
        /// Same steps as DeleteToolStripMenuItem_Click, but with a fixed English prompt in place of
        /// the resource string.
        /// </summary>
        void DeleteToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Do you want to delete a Selected Node?", "Question", MessageBoxButtons.YesNo);

            if (result == DialogResult.No)
            {
                return;
            }

            ((DataRow)SelectedNode.Tag).Delete();
            SelectedNode.Remove();

        }

        /// <summary>
        /// Checks one level only, without recursion, using an exact, case-sensitive text match.
        /// Returns the first match, or null when none matches.
        /// </summary>
        TreeNode FindNodeByStringFromChildNodes(TreeNodeCollection nodes, String name)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == name) return node;
            }

            return null;
        }

        /// <summary>
        /// Works only when a project node at level 0 is selected. The number starts at 1 and rises
        /// until no child of that project has the name. For example, with NewSite1 and NewSite3
        /// present, the new site is NewSite2.
        /// </summary>
        void siteCreateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null) return;

            if (this.SelectedNode.Level != 0) return;

            TreeNode parentNode = this.SelectedNode;
            parentNode.Expand();
            int i = 1;
            while (FindNodeByStringFromChildNodes(parentNode.Nodes, "NewSite" + i.ToString()) != null)
            {
                ++i;
            }
            String siteName = "NewSite" + i.ToString();

            TreeNode node = new TreeNode();
            node.Text = siteName;
            node.ImageIndex = node.SelectedImageIndex = 7;

            parentNode.Nodes.Add( node );

            // SelectedNode is still parentNode here. Copying its ProjectID into the new row links
            // the site to that project.
            DataRow parentProject = (DataRow)SelectedNode.Tag;
            RepositoryDataSet.SitesRow siteRow = _dbManager.RepositoryDataSet.Sites.NewSitesRow();
            siteRow.Name = siteName;
            siteRow["ProjectID"] = parentProject["ProjectID"];
            _dbManager.RepositoryDataSet.Sites.Rows.Add(siteRow);
            node.Tag = siteRow;
        }
#endregion

        /// <summary>
        /// Selects the node under the cursor for any mouse button, so a right-click menu acts on
        /// the clicked node. A click on empty space sets SelectedNode to null, and the menu
        /// handlers then return early.
        /// </summary>
        private void PtnDataTree_MouseDown(object sender, MouseEventArgs e)
        {
            Point eventPointer = new Point(e.X, e.Y);
            SelectedNode = GetNodeAt(eventPointer);
        }
        /// <summary>
        /// Reports Move for every drag that enters, whatever its source.
        /// </summary>
        private void PtnDataTree_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Only left-button drags start. The TreeNode itself is the drag data, which DragDrop reads
        /// back with GetData(typeof(TreeNode)).
        /// </summary>
        private void PtnDataTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Parent.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }
        /// <summary>
        /// Label is null when the edit ends without a new text. The Korean prompt asks whether to
        /// rename from the old text to the new one. Yes writes the Name column, while No cancels
        /// the edit so the old text stays.
        /// </summary>
        private void PtnDataTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label == null)
            {
                return;
            }
            DialogResult result = MessageBox.Show(e.Node.Text +"에서 " +  e.Label + "로 해당 이름을 변경하시겠습니까?", "이름변경", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                ((DataRow)e.Node.Tag)["Name"] = e.Label;
                e.Node.Text = e.Label;
                e.Node.EndEdit(false);
            }
            else
            {
                e.CancelEdit = true;
                e.Node.EndEdit(true);
            }
        }
        private void PtnDataTree_DragOver(object sender, DragEventArgs e)
        {
            // DragEventArgs coordinates are in screen space, so they are converted before the hit
            // test. Selecting the node highlights the current drop target.
            Point targetPoint = this.PointToClient(new Point(e.X, e.Y));
            this.SelectedNode = this.GetNodeAt(targetPoint);
        }
        /// <summary>
        /// Changes rows according to the target and dragged levels. Project on project moves the
        /// dragged project's sites to the target's ProjectID. Site on project deletes the row when
        /// it comes from another tree, and otherwise sets its ProjectID. Site on site deletes the
        /// dragged site. Bank on bank merges after a confirmation. Any other pair changes nothing.
        /// </summary>
        void ProcessDataMovingByLevel(TreeNode draggedNode, TreeNode targetNode)
        {
            
            DataRow draggedRow = (DataRow)draggedNode.Tag;
            DataRow targetRow = (DataRow)targetNode.Tag;

            bool isComingFromOther = false;

            // True when the node was dragged in from a different TreeView. In that case rows are
            // deleted instead of re-keyed.
            if (!targetNode.TreeView.Equals(draggedNode.TreeView))
            {
                isComingFromOther = true;
            }

            try
            {
                switch (targetNode.Level)
                {
                    //target level 0 
                    case 0:
                        //if target node is projct row
                        if (draggedNode.Level == 0)
                        {
                            foreach (DataRow eachSubRow in draggedRow.GetChildRows("ProjSites"))
                            {
                                if (!isComingFromOther)
                                {
                                    eachSubRow["ProjectID"] = ((DataRow)targetNode.Tag)["ProjectID"].ToString();
                                }
                            }
                        }
                        else if (draggedNode.Level == 1)
                        {
                            if (isComingFromOther)
                            {
                                draggedRow.Delete();
                            }
                            else
                            {
                                draggedRow["ProjectID"] = (int)((DataRow)targetNode.Tag)["ProjectID"] ;
                            }
                        }
                        break;
                    case 1:
                        if (draggedNode.Level == 1)
                        {
                            foreach (DataRow eachSubRow in draggedRow.GetChildRows("SiteBanks"))
                            {
                            }
                            // Deletes the dragged site row and removes its node along with its
                            // bank nodes.
                            draggedRow.Delete();

                            //remove dragged node 
                            draggedNode.Remove();
                        }
                        else if (draggedNode.Level == 2)
                        {
                            if (isComingFromOther)
                            {
                                //remove data UI
                                draggedRow.Delete();
                                draggedNode.Remove();
                            }
                            else
                            {
                                // Re-parents the bank row; PtnDataTree_DragDrop moves its node.
                                draggedRow["SiteID"] = (int)((DataRow)targetNode.Tag)["SiteID"];
                            }
                        }

                        break;
                    case 2:

                        //if merge bank then process
                        if (draggedNode.Level == 2)
                        {
                            // The Korean prompt asks whether to merge the banks and warns that
                            // merging banks that are not the same can cause faulty behaviour.
                            DialogResult r = MessageBox.Show("뱅크를 병합하시겠습니까?\n 주의:동일한 뱅크가 아니면 잘못된 동작을 일으킬수 있습니다.", "뱅크 병합", MessageBoxButtons.YesNo);
                            if (r == DialogResult.Yes)
                            {
                                foreach (DataRow eachSubRow in draggedRow.GetChildRows("BankDates"))
                                {
                                }
                                draggedRow.Delete();

                                //remove dragged node 
                                draggedNode.Remove();
                            }
                        }


                        break;
                }
           }
            catch (OleDbException e)
            {
                // An OleDbException raised while changing rows is shown in a message box instead
                // of propagating.
                MessageBox.Show(e.ToString());
            }
            


        }
        /// <summary>
        /// Builds a detached site node, image 7, and one child node per bank from the SiteBanks
        /// relation, image 8. Each bank node's text gets the suffix ha appended.
        /// </summary>
        TreeNode MakeNodeFromSite(DataRow sourceSiteRow)
        {
            TreeNode node = new TreeNode(sourceSiteRow["name"].ToString());
            node.ImageIndex = node.SelectedImageIndex = 7;
            TreeNode subNode;

            node.Tag = sourceSiteRow;

            foreach (DataRow dr in sourceSiteRow.GetChildRows("SiteBanks"))
            {
                 subNode = node.Nodes.Add(dr["name"].ToString()+ "ha");
                 subNode.ImageIndex = subNode.SelectedImageIndex = 8;
                 subNode.Tag = dr;
            }
            return node;
        }

        /// <summary>
        /// True when node1 is a proper ancestor of node2. With project P, site S and bank B,
        /// ContainsNode(P, B) checks B.Parent, which is S, then recurses to S, whose Parent is P,
        /// and returns true.
        /// </summary>
        bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null) return false;
            if (node2.Parent.Equals(node1)) return true;
            return ContainsNode(node1, node2.Parent);
        }
        private void PtnDataTree_DragDrop(object sender, DragEventArgs e)
        {
            


            Point targetPoint = this.PointToClient(new Point(e.X, e.Y));
            TreeNode targetNode = this.GetNodeAt(targetPoint);

            TreeNode draggedNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

            // Rejects a drop on empty space, on the node itself, or inside the dragged node's own
            // subtree.
            if (targetNode == null || draggedNode == null) return;
            if (draggedNode.Equals(targetNode)) return;
            if (this.ContainsNode(draggedNode, targetNode)) return;

            // Row keys are updated before any node moves, so both steps read the levels from
            // before the drop.
            ProcessDataMovingByLevel ( draggedNode, targetNode );


            //By Copy then processed row data
            if (draggedNode.Level == targetNode.Level)
            {
                while (draggedNode.Nodes.Count != 0)
                {
                   TreeNode subNode = draggedNode.Nodes[0];
                    subNode.Remove();
                    if (draggedNode.Level == 0 && this.Equals(draggedNode.TreeView))
                    {
                        targetNode.Nodes.Add(subNode);
                    }
                }
            }
            else if (draggedNode.Level - 1 == targetNode.Level)
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    // Captured before Remove, because the node is no longer attached to this tree
                    // once removed.
                    bool sameTree = this.Equals(draggedNode.TreeView);
                    draggedNode.Remove();
                    if (sameTree)
                    {
                        targetNode.Nodes.Add(draggedNode);
                    }
                }
                else if (e.Effect == DragDropEffects.Copy)
                {
                    targetNode.Nodes.Add((TreeNode)draggedNode.Clone());
                }
            }

            


            // Expands the target so the moved nodes are visible.
            targetNode.Expand();
        }

        /// <summary>
        /// Changes nothing on opening, so the menu shows the same items for every node. The
        /// handlers check the level themselves.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
