using System;
using System.Windows.Forms;
using System.IO;
using NorbeMex._2008.core.form;

namespace NorbeMex._2008.core.form
{
    public class PtnMdbExploer
    {
        public void InitializeMdbView(TreeView MdbExploler)
        {
            TreeNode tnode;

            DriveInfo[] dInfos = DriveInfo.GetDrives();
            // Add drives to tree
            foreach (DriveInfo dInfo in dInfos)
            {
                // Only mount points that are real directories the user can list (not /proc, /sys...).
                if (!IsBrowsableDrive(dInfo)) continue;
                // Root nodes hold the drive name, whose trailing backslash MakeDirName relies on
                // when building paths.
                tnode = MdbExploler.Nodes.Add(dInfo.Name);

                if (dInfo.DriveType != DriveType.CDRom)
                {
                    tnode.ImageIndex = 4;
                    tnode.SelectedImageIndex = 4;
                }
                else
                {
                    tnode.ImageIndex = 5;
                    tnode.SelectedImageIndex = 5;
                }


                // Add subdirectories to drive

                DirectoryInfo dirInfo = new DirectoryInfo(dInfo.Name);
                // A "." placeholder gives ready drives an expand button; drives that are not ready
                // get none, so they cannot be browsed.
                if (dInfo.IsReady)
                {
                    tnode.Nodes.Add(".");                   
                }
            }

        }

        /// <summary>
        /// Walks up to the root, prefixing each parent's text; for "docs" under "data" under "C:\"
        /// it yields "C:\data\docs" ("/home/docs" under "/" on Linux). Path.Combine adds the
        /// platform's separator only where the parent text lacks one, as after a drive root.
        /// </summary>
        public void MakeDirName(TreeNode node, ref string str)
        {

            if (node.Level == 0)
            {
                    return;
            }

            str = Path.Combine(node.Parent.Text, str);
            MakeDirName(node.Parent, ref str);
        }

        public void FillSubDirInfoToNode(TreeNode Node)
        {
            string dirname = Node.Text;
            MakeDirName(Node, ref dirname);

            DirectoryInfo subDirInfo = new DirectoryInfo(dirname);
            // Clearing removes the "." placeholder before the real children are added.
            Node.Nodes.Clear();

            // Get dir tree without regard to error
            subDirInfo.Refresh();
            TreeNode curNode;
            DirectoryInfo[] dirInfos = subDirInfo.GetDirectories();
            Array.Sort(dirInfos, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            foreach (DirectoryInfo dInfo in dirInfos)
            {
                // System directories are skipped so they never appear in the tree.
                if ((dInfo.Attributes & FileAttributes.System) == 0)
                {

                    curNode = Node.Nodes.Add(dInfo.Name);
                    // Directories that cannot be read still get a node, just without a
                    // placeholder, so one denied folder does not stop the listing.
                    try
                    {
                        DirectoryInfo[] iInfos = dInfo.GetDirectories();
                        FileInfo[] fInfos = GetMdbFiles(dInfo);

                        // A placeholder is added only when the folder holds subfolders or .mdb
                        // files, so empty folders show no expand button.
                        if (iInfos.Length != 0 || fInfos.Length != 0)
                            curNode.Nodes.Add(".");
                    }
                    catch (Exception)
                    {
                    }
                }

            }

            TreeNode fileNode;
            // Files come after all folders, so folders are listed first.
            foreach (FileInfo fInfo in GetMdbFiles(subDirInfo))
            {
                fileNode = new TreeNode(fInfo.Name);
                fileNode.ImageIndex = 3;
                fileNode.SelectedImageIndex = 3;
                Node.Nodes.Add(fileNode);
            }
        }

        /// <summary>
        /// The .mdb files of a folder in name order; the extension is matched in any case
        /// (Linux file names are case-sensitive, "*.mdb" would miss X.MDB).
        /// </summary>
        private static FileInfo[] GetMdbFiles(DirectoryInfo dirInfo)
        {
            FileInfo[] files = Array.FindAll(dirInfo.GetFiles(),
                f => f.Name.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase));
            Array.Sort(files, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
            return files;
        }

        /// <summary>
        /// A drive is listed when it is a directory that can be read; pseudo file systems and
        /// mount points the user cannot open are left out.
        /// </summary>
        private static bool IsBrowsableDrive(DriveInfo dInfo)
        {
            try
            {
                if (dInfo.DriveType == DriveType.Ram || dInfo.DriveType == DriveType.Unknown
                    || dInfo.DriveType == DriveType.NoRootDirectory)
                    return false;
                if (!Directory.Exists(dInfo.Name)) return false;
                Directory.GetDirectories(dInfo.Name);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
