/*
 * Drives the program's repository tree window end to end. Each test builds a file with Repository,
 * starts the program on it through UiDriver, and queues answers for the dialogs a click will open
 * (Then, ThenClick) before making the Click. It then checks both the saved file, through Stored,
 * and the tree's nodes and icons. Because the runs are modal, answers are queued in the order the
 * dialogs appear. Double clicks on the file browser and right clicks on the tree are raised by
 * reflection on protected TreeView and Control members. Fill builds an answer that types into
 * boxes, presses buttons and then presses OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;
using NorbeMex._2008.core.option;
using Mono.Data.Sqlite;
using Xunit;

namespace PelvaFen.Tests
{
    /// <summary> The repository tree jobs, clicked through the main window. </summary>
    public class RepositoryTreeTests
    {
        /// <summary>
        /// R is shorthand for the resistance category that most rows use.
        /// </summary>
        const DataCategory R = DataCategory.RESISTANCE;

        /// <summary> Group A > Site A > Bank A (an older date, then a latest date with a failing cell); a connection group > site. </summary>
        static string Repository(RepositoryFile folder, string file)
        {
            // Bank A has two dates: yesterday's cells both have resistance 1.0, and today's have
            // 1.1 and 1.7. Against the bank's reference of 1.0, the 1.7 cell is at 170 %, above
            // the 150 % fail level, so the latest date fails.
            MDBManager mdb = folder.Create(file);
            DataInfo site = Add.Site(mdb, R, "Site A", Add.Project(mdb, R, "Group A", 0).KeyID);
            DataInfo bank = Add.Bank(mdb, R, "Bank A", site.KeyID);
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today.AddDays(-1), bank.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.0 });
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, bank.KeyID).KeyID, new[] { 2.2, 1.1 }, new[] { 2.2, 1.7 });
            // The connection category gets its own group and site with no bank; its tree is on tab
            // index 1.
            Add.Site(mdb, DataCategory.CONNECTION, "Con site", Add.Project(mdb, DataCategory.CONNECTION, "Connections", 0).KeyID);
            return folder.PathOf(file);
        }

        /// <summary> Opens the browser's folders down to the file and double-clicks it. </summary>
        static void DoubleClick(MdbExplorer explorer, string path)
        {
            // The browser's root node is shown as "/". Splitting the full path on '/' and dropping
            // empty parts yields one folder name per level, and Single requires exactly one child
            // with each name.
            TreeNode node = explorer.Nodes.Cast<TreeNode>().Single(n => n.Text == "/");
            foreach (string name in path.Split('/').Where(p => p != "")) {
                // Each level is expanded before its children are searched.
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == name);
            }
            explorer.SelectedNode = node;
            // OnNodeMouseDoubleClick is protected on TreeView, so it is invoked by reflection with
            // a left-button, two-click event. That raises the NodeMouseDoubleClick event as a real
            // double click would.
            typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(explorer, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            UiDriver.Pump(() => true);
        }

        static TreeNode Select(RepositoryTreeForm form, string text)
        {
            // Searches every node in the selected tab's tree, not only the top level, and takes
            // the first whose text starts with the given text. The prefix match allows for text
            // added after a name, but it means "Child" would also match "Child 2" if that came
            // first.
            TreeView tree = form.SelectedTreeView;
            TreeNode node = UiDriver.Nodes(tree.Nodes).First(n => n.Text.StartsWith(text));
            tree.SelectedNode = node;
            UiDriver.Pump(() => true);
            return node;
        }

        /// <summary>
        /// Answers a dialog as a user would: "Box=text" types into that box (leaving it, so bindings
        /// take it), a plain "Std" presses that button; then OK.
        /// </summary>
        static Func<Form, bool> Fill(params string[] steps)
        {
            // A step is split on '='. One part means a button to click; otherwise the first part
            // names a TextBox (Single throws if it is missing) and the second part is its text.
            // Text that itself contains '=' is cut at the second '='.
            return f => {
                foreach (string step in steps) {
                    string[] part = step.Split('=');
                    if (part.Length == 1) { UiDriver.Click(f, step); continue; }
                    TextBox box = UiDriver.Controls(f).OfType<TextBox>().Single(c => c.Name == part[0]);
                    // Focus comes before the text is set, and ValidateChildren runs after every
                    // step, so each box's validation and bindings take the typed value before OK
                    // is pressed.
                    box.Focus();
                    box.Text = part[1];
                }
                f.ValidateChildren();
                // a dialog that refuses OK is cancelled, so the test fails instead of hanging
                return UiDriver.Click(f, UiDriver.Controls(f).OfType<Button>().Single(b => b.Text == "OK").Enabled ? "OK" : "Cancel");
            };
        }

        /// <summary>
        /// A duplicate name is rejected with a message and the name dialog opens again. So each
        /// duplicate attempt queues Fill, the message's OK, and a second Fill, in that order.
        /// </summary>
        [Fact]
        public void GroupsAreCreatedRenamedAndRefusedUnderASiblingsName()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "groups.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                var messages = new List<string>();
                // A root group needs no selection; it is created at the top level.
                ui.Then(Fill("NameTextBox=Root B")).Click(UiDriver.Field<ToolStripButton>(form, "createRootButton"));
                Select(form, "Root B");
                // The child is created under the node selected just before, Root B.
                ui.Then(Fill("NameTextBox=Child")).Click(UiDriver.Field<ToolStripButton>(form, "createChildProjectButton"));
                // the same name again under the same parent: the message, then the name is asked again
                ui.Then(Fill("NameTextBox=Child")).Then(UiDriver.Message(messages, "OK")).Then(Fill("NameTextBox=Child 2"))
                  .Click(UiDriver.Field<ToolStripButton>(form, "createChildProjectButton"));
                // Renaming Child 2 to its sibling's name is refused, then the second answer
                // renames it to "Renamed". That leaves Root B with the children Child and Renamed.
                Select(form, "Child 2");
                ui.Then(Fill("NameTextBox=Child")).Then(UiDriver.Message(messages, "OK")).Then(Fill("NameTextBox=Renamed"))
                  .Click(UiDriver.Field<ToolStripButton>(form, "modifyProjectButton"));

                // Both refusal messages end with this same sentence after a blank line.
                string same = Environment.NewLine + Environment.NewLine + "A group with the same name already exists here.";
                Assert.Equal(new[] { "The group cannot be created." + same, "The group cannot be changed." + same }, messages);
                var projects = ui.Stored().RepositoryDataSet.Projects;
                int root = projects.Single(p => p.Name == "Root B" && p.ParentID == 0).ProjectID;
                // IsParentIDNull is checked before ParentID is read, because reading a null column
                // of a typed DataSet row throws.
                Assert.Equal(new[] { "Child", "Renamed" }, projects.Where(p => !p.IsParentIDNull() && p.ParentID == root).Select(p => p.Name).OrderBy(n => n));
                // The tree's children are compared without sorting, so this also fixes their
                // order: Child, then Renamed.
                Assert.Equal(new[] { "Child", "Renamed" }, Select(form, "Root B").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void SiteIsCreatedAndEdited()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "sites.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                Select(form, "Group A");
                // Creating a site needs its group selected; the new site lands under Group A.
                ui.Then(Fill("NameTextBox=Site B", "PersonTextBox=Lee", "TelephoneTextBox=02-123"))
                  .Click(UiDriver.Field<ToolStripButton>(form, "CreateSitetButton"));
                Select(form, "Site B");
                // The edit changes only the name and address; the asserts check that the person
                // and telephone from creation survive it.
                ui.Then(Fill("NameTextBox=Site C", "AddressTextBox=Street 1")).Click(UiDriver.Field<ToolStripButton>(form, "ModifySiteButton"));

                var file = ui.Stored().RepositoryDataSet;
                var site = file.Sites.Single(s => s.Name == "Site C");
                Assert.Equal(new[] { "Lee", "02-123", "Street 1", "Group A" }, new[] { site.Person, site.Telephone, site.Address, site.ProjectsRow.Name });
                // Site nodes may show more text after the name, so the match is by prefix.
                Assert.Contains(Select(form, "Group A").Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("Site C"));
            }
        }

        [Fact]
        public void ResistanceBankIsCreatedWithAlarmLimitsAndLimitsTakeTheLatestAverage()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "banks.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                Select(form, "Site A");
                // Creating a bank opens two dialogs in turn: the bank's data, then its alarm
                // limits. The asserts expect Imped_unit to equal the typed standard 1.5 after
                // "Std" is pressed.
                ui.Then(Fill("NameTextBox=Bank B", "CellTextBox=4", "StandardTextBox=1.5"))
                  .Then(Fill("Std", "ImpedWarnningTextBox=120", "ImpedFailTextBox=150", "VoltUnderTextBox=2.0", "VoltOverTextBox=2.4",
                             "TempOverTextBox=40", "txbxSGOver=1.3", "txbxSGUnder=1.1"))
                  .Click(UiDriver.Field<ToolStripButton>(form, "createBankButton"));

                // Avg: the average of the latest date (cells under 1.2 x the plain average: 1.1, not 1.7);
                // with the fail level raised the failing bank is only a warning, up to its group
                // (Bank A has no SG limits yet; OK needs them)
                TreeNode bankA = Select(form, "Bank A");
                // With Avg, the reference becomes 1.1. Today's 1.7 cell is then about 155 % (1.7 /
                // 1.1), which is above the 120 % warning level but below the new 160 % fail level.
                ui.Then(Fill("Avg", "ImpedFailTextBox=160", "txbxSGOver=1.3", "txbxSGUnder=1.1")).Click(UiDriver.Field<ToolStripButton>(form, "ModifyAlramButton"));

                var banks = ui.Stored().RepositoryDataSet.Banks;
                var b = banks.Single(r => r.Name == "Bank B");
                // The array's element type is double, so the int cell count 4 is compared as 4.0.
                Assert.Equal(new[] { 4, 1.5, 1.5, 120, 150, 2.0, 2.4, 40, 1.3, 1.1 },
                    new[] { b.Cell, b.Imped_Standard, b.Imped_unit, b.Imped_alarm1, b.imped_alarm2, b.bottom_volt_alarm, b.top_volt_alarm, b.temper_alarm, b.SGOverAlarm, b.SGUnderAlarm });
                var a = banks.Single(r => r.Name == "Bank A");
                Assert.Equal(new[] { 1.1, 160 }, new[] { a.Imped_unit, a.imped_alarm2 });
                Assert.Equal((int)NodeState.WARNING, a.State);
                // Each node's ImageIndex is cast to DataStateType, so the icon shows the state of
                // the bank, its site and its group.
                Assert.Equal(new[] { DataStateType.BANK_WARN, DataStateType.SITE_WARN, DataStateType.PROJECT_WARN },
                    new[] { bankA, bankA.Parent, bankA.Parent.Parent }.Select(n => (DataStateType)n.ImageIndex).ToArray());
            }
        }

        [Fact]
        public void ConnectionBankIsCreatedWithItsAlarmDialog()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "con.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                // Tab index 1 holds the connection tree; Select searches only the selected tab.
                form.SelectedTabIndex = 1;
                Select(form, "Con site");
                ui.Then(Fill("NameTextBox=Con bank", "CellTextBox=10", "StandardTextBox=0.2"))
                  .Then(Fill("Std", "ImpedWarnningTextBox=120", "ImpedFailTextBox=150"))
                  .Click(UiDriver.Field<ToolStripButton>(form, "createBankButton"));

                // The second dialog shown is the connection bank's own alarm dialog, not the
                // resistance one.
                Assert.Equal("Connection alarm limits", ui.Dialogs[1]);
                var bank = ui.Stored().RepositoryDataSet.ConBanks.Single();
                // The connection bank's indexed columns are expected to hold the standard (0.2)
                // once more, then the two typed limits, as doubles.
                Assert.Equal(new object[] { "Con bank", 10, 0.2, 0.2, 120.0, 150.0, "Con site" },
                    new object[] { bank.Name, bank.Cell, bank.Imped_Standard, bank[8], bank[9], bank[10], bank.ConSitesRow.Name });
                Assert.Contains(Select(form, "Con site").Nodes.Cast<TreeNode>(), n => n.Text == "Con bank");
            }
        }

        [Fact]
        public void GroupIsDeletedAfterConfirmation()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "delete.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                // The site id is read before the delete, because the row is gone afterwards and it
                // is needed to name the cell table.
                int site = ui.Stored().RepositoryDataSet.Sites.Single(s => s.Name == "Site A").SiteID;
                Select(form, "Group A");
                // Answering No leaves the group in the file.
                ui.ThenClick("No").Click(UiDriver.Field<ToolStripMenuItem>(form, "groupDeleteToolStripMenuItem"));
                Assert.Single(ui.Stored().RepositoryDataSet.Projects.Where(p => p.Name == "Group A"));

                var messages = new List<string>();
                ui.Then(UiDriver.Message(messages, "Yes")).Click(UiDriver.Field<ToolStripMenuItem>(form, "groupDeleteToolStripMenuItem"));
                // The confirmation names the group in quotes and warns that everything below it
                // goes too.
                Assert.Equal("Delete \"Group A\" and everything below it?", messages.Single());
                MDBManager file = ui.Stored();
                Assert.Empty(file.RepositoryDataSet.Projects.Where(p => p.Name == "Group A"));
                Assert.Empty(file.RepositoryDataSet.Banks);
                // Deleting the group also drops the site's own cell table, not only the rows.
                Assert.False(file.existTable("Cells_S" + site));
                // Group A was the only resistance group, so its tree is left with no nodes.
                Assert.Empty(form.SelectedTreeView.Nodes);
            }
        }

        /// <summary> A right click as the mouse sends it to the tree; the context menu it shows. </summary>
        static ContextMenuStrip RightClick(RepositoryTreeForm form, TreeView tree, Point at)
        {
            // WndProc is protected, so the mouse messages are delivered to the tree by reflection.
            // wParam 2 is the right-button flag for the button-down message. lParam packs y in the
            // high word and x in the low word: the point (30, 40) becomes 40 << 16 | 30 = 2621470.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int message in new[] { 0x0204, 0x0205 })   // WM_RBUTTONDOWN, WM_RBUTTONUP
                wndProc.Invoke(tree, new object[] { Message.Create(tree.Handle, message, (IntPtr)(message == 0x0204 ? 2 : 0), (IntPtr)(at.Y << 16 | at.X)) });
            // At most one of the four menus may be visible; SingleOrDefault returns null when none
            // opened and throws if two did. The shown menu is closed so it does not stay open for
            // later steps.
            ContextMenuStrip shown = new[] { "rootMenuStrip", "groupContextMenuStrip", "siteContextMenuStrip", "bankMenuStrip" }
                .Select(name => UiDriver.Field<ContextMenuStrip>(form, name)).SingleOrDefault(menu => menu.Visible);
            if (shown != null) shown.Close();
            UiDriver.Pump(() => true);
            return shown;
        }

        [Fact]
        public void RightClickShowsTheNodesMenuAndTheRootMenuOnEmptySpace()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder, "menu.mdb"))) {
                RepositoryTreeForm form = ui.RepositoryTree;
                TreeView tree = form.SelectedTreeView;
                // Every node is expanded so that Bank A is laid out and its Bounds are real; the
                // click lands at the centre of those bounds.
                tree.ExpandAll();
                UiDriver.Pump(() => true);
                Rectangle bank = UiDriver.Nodes(tree.Nodes).First(n => n.Text.StartsWith("Bank A")).Bounds;
                ContextMenuStrip menu = RightClick(form, tree, new Point(bank.X + bank.Width / 2, bank.Y + bank.Height / 2));

                Assert.Same(UiDriver.Field<ContextMenuStrip>(form, "bankMenuStrip"), menu);
                // The bank is deleted through the bank menu's item, and its confirmation is
                // answered Yes.
                ui.ThenClick("Yes").Click(UiDriver.Field<ToolStripMenuItem>(form, "bankDeleteToolStripMenuItem"));
                Assert.Empty(ui.Stored().RepositoryDataSet.Banks);
                // A point 20 pixels above the tree's bottom edge is assumed to be below every
                // node, so the root menu opens there.
                Assert.Same(UiDriver.Field<ContextMenuStrip>(form, "rootMenuStrip"), RightClick(form, tree, new Point(tree.Width / 2, tree.Height - 20)));
            }
        }

        [Fact]
        public void DeletingAConnectionBankLeavesTheOtherConnectionNodesIcons()
        {
            using (var folder = new RepositoryFile()) {
                string path = Repository(folder, "condelete.mdb");
                // The two connection banks are added straight to the file before the program opens
                // it, using the same column names as resistance banks.
                MDBManager mdb = RepositoryFile.Open(path);
                int site = mdb.RepositoryDataSet.ConSites.Single().SiteID;
                Add.Bank(mdb, DataCategory.CONNECTION, "Con bank 1", site);
                Add.Bank(mdb, DataCategory.CONNECTION, "Con bank 2", site);
                using (var ui = new UiDriver(path)) {
                    RepositoryTreeForm form = ui.RepositoryTree;
                    form.SelectedTabIndex = 1;
                    // Every node except the one to be deleted is listed as its text before any '('
                    // plus its image index, so a suffix in parentheses does not affect the
                    // comparison.
                    Func<string[]> icons = () => UiDriver.Nodes(form.SelectedTreeView.Nodes)
                        .Where(n => !n.Text.StartsWith("Con bank 1")).Select(n => n.Text.Split('(')[0] + "=" + n.ImageIndex).ToArray();
                    string[] before = icons();
                    Select(form, "Con bank 1");
                    ui.ThenClick("Yes").Click(UiDriver.Field<ToolStripMenuItem>(form, "bankDeleteToolStripMenuItem"));

                    Assert.Equal(new[] { "Con bank 2" }, ui.Stored().RepositoryDataSet.ConBanks.Select(b => b.Name));
                    // The other nodes must keep exactly the icons they had before the delete.
                    Assert.Equal(before, icons());
                }
            }
        }

        [Fact]
        public void FileBrowserOpensRepositoryAnd2005FilesInTemporaryTabsAndRefusesOthers()
        {
            using (var folder = new RepositoryFile()) {
                // Create returns the file already open, so the group is added to it directly.
                Add.Project(folder.Create("Measure.mdb"), R, "Group M", 0);
                using (var connection = new SqliteConnection("Data Source=" + folder.PathOf("old.mdb"))) {
                    connection.Open();
                    // old.mdb is a SQLite file with only the IBEX_ tables. Its readings are text,
                    // and one has "-" as its temperature.
                    foreach (string sql in new[] {
                        "CREATE TABLE IBEX_SiteInfomation (SiteName TEXT, Person TEXT, Mobile TEXT, Telephone TEXT, Fax TEXT, Address TEXT, Memo TEXT)",
                        "CREATE TABLE IBEX_Info (SiteName TEXT, Bank TEXT, Place TEXT, Maker TEXT, Model TEXT, Quantity TEXT, memo TEXT, Cell INTEGER, imped_unit FLOAT, imped_alarm1 FLOAT, imped_alarm2 FLOAT, bottom_volt_alarm FLOAT, top_volt_alarm FLOAT, temper_alarm FLOAT, Imped_Standard FLOAT)",
                        "CREATE TABLE IBEX_Data (SiteName TEXT, Bank TEXT, Date TEXT, Cell TEXT, Voltage TEXT, InternalResist TEXT, Temperature TEXT)",
                        "INSERT INTO IBEX_SiteInfomation (SiteName) VALUES ('Seoul')",
                        "INSERT INTO IBEX_Info VALUES ('Seoul', 'B1', '', '', '', '', '', 2, 1.5, 130, 160, 1.9, 2.5, 45, 1.4)",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-03-01', '1', '2.1', '1.2', '25')",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-03-01', '2', '2.2', '1.3', '-')",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-04-01', '1', '2.0', '1.4', '26')" })
                        using (var command = new SqliteCommand(sql, connection)) command.ExecuteNonQuery();
                }
                // text.mdb has the right extension but no database inside.
                File.WriteAllText(folder.PathOf("text.mdb"), "no database at all, just some text to fill the header page");

                using (var ui = new UiDriver(Repository(folder, "start.mdb"))) {
                    MdbExplorer explorer = ui.Field<MdbExplorer>("mdbExplorer1");
                    TabControl tabs = ui.Field<TabControl>("tempTabControl");
                    // New tabs are expected at the front, so counting from the start, TabCount
                    // minus the earlier count covers exactly the tabs opened here.
                    int before = tabs.TabCount;
                    DoubleClick(explorer, folder.PathOf("Measure.mdb"));
                    DoubleClick(explorer, folder.PathOf("old.mdb"));
                    var messages = new List<string>();
                    // The answer for the refusal message is queued only before the third file is
                    // double-clicked.
                    ui.Then(UiDriver.Message(messages, "OK"));
                    DoubleClick(explorer, folder.PathOf("text.mdb"));

                    Assert.Equal("The database file cannot be opened. It is not a supported database file.", messages.Single());
                    // The newest tab comes first: old.mdb, then Measure.mdb. The text file gets no
                    // tab.
                    Assert.Equal(new[] { "old.mdb", "Measure.mdb" }, tabs.TabPages.Cast<TabPage>().Take(tabs.TabCount - before).Select(t => t.Text));
                    // root(i) takes the text of the first top-level node in the first tree of the
                    // form on tab i.
                    Func<int, string> root = i => ((RepositoryTreeForm)tabs.TabPages[i].Controls[0]).IRepositoryTrees[0].TreeNodeCollection[0].Text;
                    Assert.StartsWith("Seoul", root(0));
                    Assert.StartsWith("Group M", root(1));
                    // Only the first tab page is expected to be visible.
                    Assert.Equal(new[] { true, false }, tabs.TabPages.Cast<TabPage>().Take(2).Select(t => t.Visible));
                    // the 2005 file is upgraded into temp/: a site named group, its bank, a date per
                    // measuring day, a cell per reading ("-" is no temperature)
                    MDBManager upgraded = ui.Stored(Path.Combine(folder.Folder, "temp", "old001.mdb"));
                    RepositoryDataSet.BanksRow bank = upgraded.RepositoryDataSet.Banks.Single();
                    // The bank keeps its old name and takes imped_unit 1.5 as its reference; its
                    // site is named after the old SiteName.
                    Assert.Equal(new object[] { "B1", 1.5, "Seoul" }, new object[] { bank.Name, bank.Imped_unit, bank.SitesRow.Name });
                    // The two measuring days, 2005-03-01 and 2005-04-01, become two dates; the
                    // three readings become three cells.
                    Assert.Equal(2, bank.GetDatesRows().Length);
                    System.Data.DataTable cells = upgraded.getCellTable(R, bank.SiteID);
                    Assert.Equal(3, cells.Rows.Count);
                    Assert.Single(cells.Select("Temperature IS NULL"));
                    Assert.Empty(upgraded.RepositoryDataSet.ConBanks);
                }
            }
        }

        [Fact]
        public void AddToRepositoryCopiesTheChosenGroupAndChecksItsState()
        {
            using (var folder = new RepositoryFile()) {
                MDBManager measure = folder.Create("Measure.mdb");
                // This bank's cells are 1.0 and 1.6 against a reference of 1.0. The 1.6 cell is at
                // 160 %, above the 150 % fail level, so the copy should come out bad.
                DataInfo site = Add.Site(measure, R, "Site M", Add.Project(measure, R, "Group M", 0).KeyID);
                DataInfo date = Add.Date(measure, R, DateTime.Today, Add.Bank(measure, R, "Bank M", site.KeyID).KeyID);
                Add.Cells(measure, R, site.KeyID, date.KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.6 });

                using (var ui = new UiDriver(Repository(folder, "start.mdb"))) {
                    DoubleClick(ui.Field<MdbExplorer>("mdbExplorer1"), folder.PathOf("Measure.mdb"));
                    // The double-clicked file opens in the first temporary tab; its form has the
                    // add-to-repository button.
                    var temporary = (RepositoryTreeForm)ui.Field<TabControl>("tempTabControl").TabPages[0].Controls[0];
                    ui.Then(f => {
                        if (!(f is RepositoryCommander)) return false;   // the copy progress closes itself
                        // Group M is picked in the commander's source tree, "topLevelCheckBox" is
                        // checked, then "Add →" and "Close" are pressed in that order.
                        Select(UiDriver.Field<RepositoryExplorer>(f, "sourceExplorer").RepositoryTreeForm, "Group M");
                        UiDriver.Field<CheckBox>(f, "topLevelCheckBox").Checked = true;
                        UiDriver.Click(f, "Add →");
                        return UiDriver.Click(f, "Close");
                    }).Click(UiDriver.Field<ToolStripButton>(temporary, "addToRepositoryButton"));
                    // Waits until the background state check has finished and the status progress
                    // bar is hidden before the icons are read.
                    UiDriver.Pump(() => !RuntimeContext.Default.CheckAllStateWorker.IsBusy && !ui.Field<ToolStripProgressBar>("statusPrograssBar").Visible);

                    TreeNode bank = UiDriver.Nodes(ui.RepositoryTree.IRepositoryTrees[0].TreeNodeCollection).Single(n => n.Text.StartsWith("Bank M"));
                    Assert.Equal(new[] { DataStateType.BANK_BAD, DataStateType.SITE_BAD, DataStateType.PROJECT_BAD },
                        new[] { bank, bank.Parent, bank.Parent.Parent }.Select(n => (DataStateType)n.ImageIndex).ToArray());
                    // With the check box set, the copied group has no parent node, so it sits at
                    // the top level of the repository tree.
                    Assert.Null(bank.Parent.Parent.Parent);
                    MDBManager file = ui.Stored();
                    var copied = file.RepositoryDataSet.Banks.Single(b => b.Name == "Bank M");
                    // Both cells of the copied bank's only date must have arrived in the site's
                    // cell table.
                    Assert.Equal(2, file.getCellTable(R, copied.SiteID).Select("DateID=" + copied.GetDatesRows().Single().DateID).Length);
                }
            }
        }
    }
}
