/*
 * Starts the main form on small repositories and checks the trees, state icons and start-up
 * housekeeping, the repository export and import menu items, and the help and exit items.
 * Repository builds a resistance group, site and bank whose second cell fails, plus an empty
 * connection group, so each test can tell which file is loaded by its group name. Dialog answers
 * are queued with Then, ThenClick and ThenFile before the menu click that opens the dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using Xunit;

namespace PelvaFen.Tests
{
    public class MainFormTests
    {
        const DataCategory R = DataCategory.RESISTANCE;

        /// <summary> A repository with a group, a site and a failing bank, and a connection group. </summary>
        static string Repository(RepositoryFile folder, string file, string group)
        {
            MDBManager mdb = folder.Create(file);
            DataInfo root = Add.Project(mdb, R, group, 0);
            DataInfo site = Add.Site(mdb, R, "Site A", root.KeyID);
            DataInfo bank = Add.Bank(mdb, R, "Bank A", site.KeyID);
            // Two cells with the same voltage and resistances 1.0 and 1.6; the second is the
            // failing cell the icons report.
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, bank.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.6 });
            Add.Project(mdb, DataCategory.CONNECTION, "Connections", 0);
            return folder.PathOf(file);
        }

        [Fact]
        public void StartLoadsRepositoryIntoTreesAndChecksBankStates()
        {
            using (var folder = new RepositoryFile()) {
                string repository = Repository(folder, "start.mdb", "Group A");
                // A leftover file that start-up must remove. The write needs the temp folder to
                // exist already.
                File.WriteAllText(Path.Combine(folder.Folder, "temp", "Measurement001.mdb"), "left over");

                using (var ui = new UiDriver(repository)) {
                    Assert.Equal("PelvaFen Plus - Battery Bank Management", ui.Form.Text);
                    var trees = ui.RepositoryTree.IRepositoryTrees;
                    TreeNode[] nodes = UiDriver.Nodes(trees[0].TreeNodeCollection).ToArray();
                    TreeNode bank = nodes.Single(n => n.Text.StartsWith("Bank A"));
                    Assert.Contains(nodes, n => n.Text.StartsWith("Group A"));
                    // the state check found the failing cell: fail icons on bank, site and group
                    Assert.Equal((int)DataStateType.BANK_BAD, bank.ImageIndex);
                    Assert.Equal((int)DataStateType.SITE_BAD, bank.Parent.ImageIndex);
                    Assert.Equal((int)DataStateType.PROJECT_BAD, bank.Parent.Parent.ImageIndex);
                    Assert.Contains(UiDriver.Nodes(trees[1].TreeNodeCollection), n => n.Text.StartsWith("Connections"));

                    Assert.False(File.Exists(Path.Combine(folder.Folder, "temp", "Measurement001.mdb")));
                    // Start-up also makes the report folder and leaves the status label empty.
                    Assert.True(Directory.Exists(Path.Combine(folder.Folder, "report")));
                    Assert.Equal("", ui.Field<ToolStripStatusLabel>("statusLabel").Text);
                }
            }
        }

        [Fact]
        public void FileExportCopiesAndImportReplacesRepository()
        {
            using (var folder = new RepositoryFile()) {
                string repository = Repository(folder, "old.mdb", "Old group");
                string other = Repository(folder, "other.mdb", "New group");
                string exported = folder.PathOf("exported.mdb");
                string backup = folder.PathOf("backup.mdb");

                using (var ui = new UiDriver(repository)) {
                    // The file the form has open; export must produce a byte-for-byte copy of it.
                    string current = Path.Combine(Application.StartupPath, "data", "Repository2008.mdb");
                    byte[] before = File.ReadAllBytes(current);
                    ui.ThenFile(exported, "Save").ThenClick("OK")
                      .Click(ui.Field<ToolStripMenuItem>("exportToolStripMenuItem"));
                    Assert.Equal(before, File.ReadAllBytes(exported));

                    // Import answers: confirm, agree to a backup, save it, confirm, open the other
                    // repository, confirm.
                    ui.ThenClick("Yes").ThenClick("Yes").ThenFile(backup, "Save").ThenClick("OK")
                      .ThenFile(other, "Open").ThenClick("OK")
                      .Click(ui.Field<ToolStripMenuItem>("importToolStripMenuItem"));
                    // The backup holds the repository as it was before the import.
                    Assert.Equal(before, File.ReadAllBytes(backup));
                    string[] groups = ui.RepositoryTree.IRepositoryTrees[0].TreeNodeCollection.Cast<TreeNode>().Select(n => n.Text).ToArray();
                    Assert.Contains(groups, g => g.StartsWith("New group"));
                    // The imported file replaces the tree contents rather than adding to them.
                    Assert.DoesNotContain(groups, g => g.StartsWith("Old group"));

                    // importing the repository file itself, without a backup, keeps the repository
                    ui.ThenClick("Yes").ThenClick("No").ThenFile(current, "Open").ThenClick("OK")
                      .Click(ui.Field<ToolStripMenuItem>("importToolStripMenuItem"));
                    Assert.Contains(ui.RepositoryTree.IRepositoryTrees[0].TreeNodeCollection.Cast<TreeNode>(), n => n.Text.StartsWith("New group"));
                }
            }
        }

        [Fact]
        public void HelpShowsAboutAndCatchesTheOnlineLinkAndExitCloses()
        {
            using (var folder = new RepositoryFile()) {
                using (var ui = new UiDriver(Repository(folder, "help.mdb", "G"))) {
                    // The About dialog is answered by its type, and ui.Dialogs lists it as About.
                    ui.Then(f => f is About && UiDriver.Click(f, "OK"))
                      .Click(ui.Field<ToolStripMenuItem>("pelvaFenInfoToolStripMenuItem"));
                    Assert.Contains("About", ui.Dialogs);

                    // with no browser to open the link, the failure is caught and reported
                    ui.ThenClick("OK").Click(ui.Field<ToolStripMenuItem>("eldelioOnlineToolStripMenuItem"));
                    Assert.False(ui.Form.IsDisposed);

                    // Exit runs with no dialog answer queued and must dispose the main form.
                    ui.Field<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                    Assert.True(ui.Form.IsDisposed);
                }
            }
        }
    }
}
