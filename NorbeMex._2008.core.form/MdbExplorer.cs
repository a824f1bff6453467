/*
 * Shows a project database's directory tree, filling child nodes lazily through one PtnMdbExploer
 * helper. initalize rebuilds the roots, expanding a node fills its children, collapsing drops
 * them, and the selected node's text yields the file name and path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    public class MdbExplorer : TreeView
    {
        private IContainer components;
        private ImageList defaultImageList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads six 32-bit 16×16 resource images keyed by file name and makes image 0 the default
        /// icon for normal and selected nodes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MdbExplorer));
            this.defaultImageList = new ImageList(this.components);
            this.SuspendLayout();
            // 
            // defaultImageList
            // 
            this.defaultImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.defaultImageList.ImageSize = new Size(16, 16);
            for (int i = 0; i < 6; i++) this.defaultImageList.Images.Add((Image)resources.GetObject("defaultImageList.Image" + i));
            this.defaultImageList.TransparentColor = Color.Transparent;
            this.defaultImageList.Images.SetKeyName(0, "24-tab.png");
            this.defaultImageList.Images.SetKeyName(1, "24-tab-add.png");
            this.defaultImageList.Images.SetKeyName(2, "24-tab-open.png");
            this.defaultImageList.Images.SetKeyName(3, "db.png");
            this.defaultImageList.Images.SetKeyName(4, "drive.png");
            this.defaultImageList.Images.SetKeyName(5, "cd.png");
            // 
            // MdbExplorer
            // 
            this.ImageIndex = 0;
            this.ImageList = this.defaultImageList;
            this.LineColor = Color.Black;
            this.SelectedImageIndex = 0;
            this.AfterCollapse += new TreeViewEventHandler(this.MdbExplorer_AfterCollapse);
            this.AfterExpand += new TreeViewEventHandler(this.MdbExplorer_AfterExpand);
            this.ResumeLayout(false);
        }

        public MdbExplorer()
        {
            InitializeComponent();
        }

        private PtnMdbExploer _ptnMdbExplorer = new PtnMdbExploer();

        /// <summary>
        /// 開啓專案資料庫後，建構專案檔的目錄樹
        /// </summary>
        public void initalize()
        {
            // Redraw is suspended while the whole tree is cleared and rebuilt.
            BeginUpdate();
            // 建構 root node
            Nodes.Clear();
            PtnMdbExplorer.InitializeMdbView(this);
            EndUpdate();
        }

        private void MdbExplorer_AfterExpand(object sender, TreeViewEventArgs e)
        {
            BeginUpdate();
            PtnMdbExplorer.FillSubDirInfoToNode(e.Node);
            EndUpdate();
        }

        private void MdbExplorer_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // Loaded children are discarded and replaced by one "." placeholder, so the node still
            // shows as expandable and is refilled by the expand handler when next opened.
            e.Node.Nodes.Clear();
            e.Node.Nodes.Add(".");
        }

        public PtnMdbExploer PtnMdbExplorer 
        {
            get { return _ptnMdbExplorer; }
        }

        /// <summary>
        /// The extension is matched in any case: "X.MDB" counts as selected.
        /// </summary>
        public bool isMdbSelected
        { 
            get 
            {
                if (FileName == null)
                { return false; }
                else
                { return FileName.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase); }
            }
        }

        public string FileName
        {
            get
            {
                if (this.SelectedNode == null)
                { return null; }
                else
                { return this.SelectedNode.Text; }
            }
        }

        public string FilePath
        {
            get
            {
                string mdbFilePath = this.FileName;
                // MakeDirName gets the selected node and the file name by reference; the path
                // returned is whatever value that call leaves in mdbFilePath.
                PtnMdbExplorer.MakeDirName(this.SelectedNode, ref mdbFilePath);

                return mdbFilePath;
            }
        }

    }
}
