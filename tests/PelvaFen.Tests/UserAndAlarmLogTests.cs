/*
 * Starts the program through UiDriver with user log-on switched on and checks the log-on flow,
 * user rights, the user settings dialog and the alarm-limit log. Each test builds a small
 * repository; the profile hook then installs a timer that answers the dialogs raised during start.
 * After start, tests queue answers with ui.Then and trigger them with ui.Click, which pumps until
 * every queued answer has been used. Results are read back from User.mdb through a fresh
 * UserManager or from the program's own forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;
using NorbeMex._2008.core.option;
using NorbeMex._2008.User;
using NorbeMex._2008.User.data;
using Xunit;

namespace PelvaFen.Tests
{
    /// <summary>
    /// Each test opens its own RepositoryFile and UiDriver; UiDriver's constructor and Dispose set
    /// up and restore the shared data folder, so tests here never touch data/ themselves.
    /// </summary>
    public class UserAndAlarmLogTests
    {
        /// <summary>
        /// Short alias for the resistance category, used for every resistance project, site and
        /// bank built here.
        /// </summary>
        const DataCategory R = DataCategory.RESISTANCE;
        /// <summary>
        /// The user file the program keeps in data/ beside the test host; UiDriver's Dispose
        /// deletes it again after each test.
        /// </summary>
        static readonly string UserFile = Path.Combine(Application.StartupPath, "data", "User.mdb");

        /// <summary>
        /// Builds project Group A with Site A holding Bank A and Bank B, plus an empty connection
        /// project named Connections, and returns the file's path for UiDriver to copy into data/.
        /// </summary>
        static string Repository(RepositoryFile folder)
        {
            MDBManager mdb = folder.Create("users.mdb");
            DataInfo site = Add.Site(mdb, R, "Site A", Add.Project(mdb, R, "Group A", 0).KeyID);
            Add.Bank(mdb, R, "Bank A", site.KeyID);
            Add.Bank(mdb, R, "Bank B", site.KeyID);
            Add.Project(mdb, DataCategory.CONNECTION, "Connections", 0);
            return folder.PathOf("users.mdb");
        }

        /// <summary>
        /// The profile with user log-on on; answers, in order, the dialogs that open while the
        /// program starts (UiDriver's constructor runs the start, so ui.Then cannot be used yet).
        /// </summary>
        static Action<CommonOption> WithLogOn(Action<CommonOption> more, params Func<Form, bool>[] answers)
        {
            // The queue of pending answers is discarded; tests that need it call the overload
            // below.
            return WithLogOn(more, out _, answers);
        }

        /// <summary>
        /// pending and the timer share one queue object, so a test can check after start that every
        /// answer was consumed.
        /// </summary>
        static Action<CommonOption> WithLogOn(Action<CommonOption> more, out Queue<Func<Form, bool>> pending, params Func<Form, bool>[] answers)
        {
            var queue = pending = new Queue<Func<Form, bool>>(answers);
            // UiDriver calls this profile before it creates MainForm, so the timer below is
            // already ticking while the start runs.
            return o => {
                o.IsSupportUserAuth = true;
                if (more != null) more(o);
                var timer = new Timer { Interval = 100 };
                bool started = false;
                timer.Tick += (s, e) => {
                    // The main window is opened with Show and so is not Modal; only dialogs are
                    // picked up here.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    // An answer that returns false stays at the head and is tried again on the
                    // next tick, for example LogOn when a message box is on top.
                    if (dialog != null && queue.Count > 0 && queue.Peek()(dialog)) queue.Dequeue();
                    bool running = Application.OpenForms.OfType<MainForm>().Any();
                    started |= running;
                    // Once the queue is empty, or once a MainForm has been open and then
                    // disappears (as after Cancel), the timer is disposed, so leftover answers
                    // cannot reach dialogs in a later test.
                    if (queue.Count == 0 || started && !running) timer.Dispose();   // never outlives its program
                };
                timer.Start();
            };
        }

        /// <summary> Types into the log-on dialog and presses OK after this tick (a refusal opens a message box). </summary>
        static Func<Form, bool> LogOn(string id, string password)
        {
            // Returning true dequeues this answer before the posted OK click runs, so a refusal
            // message box that the click opens is met by the next queued answer on a later tick.
            return f => {
                if (!(f is LogOnForm)) return false;
                Text(f, "textBoxUserId", id);
                Text(f, "textBoxPassword", password);
                f.BeginInvoke((Action)(() => UiDriver.Click(f, "OK")));
                return true;
            };
        }

        /// <summary>
        /// Sets a dialog's private text box by field name.
        /// </summary>
        static void Text(Form f, string box, string text)
        {
            UiDriver.Field<TextBox>(f, box).Text = text;
        }

        /// <summary>
        /// Reads User.mdb directly, apart from the running program; the caller must dispose the
        /// returned manager.
        /// </summary>
        static UserDataSet Stored(out UserManager manager)
        {
            var users = new UserDataSet();
            manager = new UserManager(users);
            manager.LoadDatabase(UserFile);
            return users;
        }

        /// <summary>
        /// Deleting User.mdb before start makes the program seed it. The answers are: a wrong
        /// password, OK on the refusal box (any form that is not the log-on dialog), then Admin
        /// with an empty password.
        /// </summary>
        [Fact]
        public void FirstStartSeedsUsersAndLogOnRefusesWrongPasswordAndGrantsRights()
        {
            using (var folder = new RepositoryFile()) {
                Queue<Func<Form, bool>> pending;
                var profile = WithLogOn(o => File.Delete(UserFile), out pending,
                    LogOn("admin", "wrong"), f => !(f is LogOnForm) && UiDriver.Click(f, "OK"), LogOn("Admin", ""));
                using (var ui = new UiDriver(Repository(folder), profile)) {
                    Assert.Empty(pending);   // the wrong password was refused with a message
                    Assert.False(ui.Form.IsDisposed);
                    // The session holds admin although Admin was typed, so the ID lookup shown
                    // here ignores case.
                    Assert.Equal("admin", UserSessionContainer.Instance.LocalUserSession.UserId);
                    Assert.True(ui.Field<ToolStripMenuItem>("settingUserToolStripMenuItem").Available);

                    UserManager manager;
                    UserDataSet stored = Stored(out manager);
                    using (manager) {
                        Assert.Equal(new[] { "Administrators", "Operators", "General users" }, stored.tblUserGroup.Select(g => g.GroupName));
                        Assert.Equal(3, stored.tblAuthority.Count);
                        // Sessions are built from the stored rows rather than from the logged-in
                        // session, so the rights of each seeded user can be checked.
                        Func<string, UserSession> session = id => UserSession.Create(stored, stored.tblUser.Single(u => u.UserID == id));
                        Assert.Equal((int)UserGroupType.General, session("user").GroupId);
                        UserAuth[] all = { UserAuth.UserManager, UserAuth.DeviceAlarm, UserAuth.ManageAlarmLog };
                        Assert.All(all, a => Assert.True(session("admin").HaveAuth(a)));
                        Assert.Equal(new[] { UserAuth.DeviceAlarm }, all.Where(session("operator").HaveAuth).ToArray());
                        Assert.DoesNotContain(all, session("user").HaveAuth);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel closes the program during start; UiDriver's pump stops on Form.IsDisposed, and
        /// the answer timer disposes itself once MainForm is gone.
        /// </summary>
        [Fact]
        public void CancelAtLogOnClosesTheProgram()
        {
            using (var folder = new RepositoryFile()) {
                using (var ui = new UiDriver(Repository(folder), WithLogOn(null, f => f is LogOnForm && UiDriver.Click(f, "Cancel")))) {
                    Assert.True(ui.Form.IsDisposed);
                }
            }
        }

        /// <summary>
        /// A general user gets no settings menu and no alarm button, and the user information
        /// dialog shows an empty rights list.
        /// </summary>
        [Fact]
        public void UserInformationShowsGeneralUserWhoGetsNeitherSettingsNorAlarmLimits()
        {
            using (var folder = new RepositoryFile()) {
                using (var ui = new UiDriver(Repository(folder), WithLogOn(null, LogOn("user", "")))) {
                    Assert.False(ui.Field<ToolStripMenuItem>("settingUserToolStripMenuItem").Available);
                    TreeView tree = (TreeView)ui.RepositoryTree.IRepositoryTrees[0];
                    // A bank is selected so that the alarm button's availability reflects a bank
                    // selection, not the empty-selection state.
                    tree.SelectedNode = UiDriver.Nodes(tree.Nodes).First(n => n.Text.StartsWith("Bank A"));
                    Assert.False(UiDriver.Field<ToolStripButton>(ui.RepositoryTree, "ModifyAlramButton").Available);

                    string[] shown = null;
                    ui.Then(f => {
                        if (!(f is UserInfoForm)) return false;
                        // The three text boxes come first, then the rights list box items; the
                        // expected array has three entries, so the list is empty.
                        shown = new[] { "textBoxUserId", "textBoxUserName", "textBoxGroup" }.Select(b => UiDriver.Field<TextBox>(f, b).Text)
                            .Concat(UiDriver.Field<ListBox>(f, "listBoxAuth").Items.Cast<string>()).ToArray();
                        return UiDriver.Click(f, "Close");
                    }).Click(ui.Field<ToolStripMenuItem>("userInformationToolStripMenuItem"));
                    Assert.Equal(new[] { "user", "General user", "General users" }, shown);
                }
            }
        }

        /// <summary>
        /// As admin, adds tester as an operator, renames operator, and deletes user after a
        /// confirmation, then checks the stored users.
        /// </summary>
        [Fact]
        public void UserSettingsAddChangeAndRemoveUsersInUserFile()
        {
            using (var folder = new RepositoryFile()) {
                using (var ui = new UiDriver(Repository(folder), WithLogOn(null, LogOn("admin", "")))) {
                    ui.Then(f => {
                        if (!(f is UserSettingForm)) return false;
                        ListView list = UiDriver.Field<ListView>(f, "listViewUsers");
                        Func<string, ListViewItem> item = id => list.Items.Cast<ListViewItem>().Single(i => i.Text == id);
                        UiDriver.Click(f, "New");
                        Text(f, "textBoxUserId", "tester");
                        Text(f, "textBoxUserName", "Tester");
                        Text(f, "textBoxPassword", "pw");
                        Text(f, "textBoxConfirm", "pw");
                        UiDriver.Field<ComboBox>(f, "comboBoxGroup").SelectedValue = (int)UserGroupType.Operator;
                        UiDriver.Click(f, "Apply");
                        // Selecting a row makes the following Apply change that user, as the
                        // stored rename of operator confirms.
                        item("operator").Selected = true;
                        Text(f, "textBoxUserName", "Shift lead");
                        UiDriver.Click(f, "Apply");
                        item("user").Selected = true;
                        // Delete is posted because it opens a confirmation box; returning true
                        // lets the next answer, Yes, take that box, and the third answer then
                        // closes the settings dialog.
                        f.BeginInvoke((Action)(() => UiDriver.Click(f, "Delete")));   // asks first
                        return true;
                    }).ThenClick("Yes").Then(f => f is UserSettingForm && UiDriver.Click(f, "Close"))
                      .Click(ui.Field<ToolStripMenuItem>("settingUserToolStripMenuItem"));

                    UserManager manager;
                    UserDataSet stored = Stored(out manager);
                    using (manager) {
                        // user is gone, tester was added and operator remains under its ID.
                        Assert.Equal(new[] { "admin", "operator", "tester" }, stored.tblUser.Select(u => u.UserID).OrderBy(s => s));
                        UserDataSet.tblUserRow tester = stored.tblUser.Single(u => u.UserID == "tester");
                        Assert.Equal(new object[] { "Tester", "pw", (int)UserGroupType.Operator }, new object[] { tester.UserName, tester.UserPassword, tester.GroupID });
                        Assert.Equal("Shift lead", stored.tblUser.Single(u => u.UserID == "operator").UserName);
                    }
                }
            }
        }

        [Fact]
        public void AlarmLimitChangesAreLoggedWithUserAndListedForTheirBank()
        {
            using (var folder = new RepositoryFile()) {
                string path = Repository(folder);
                MDBManager mdb = RepositoryFile.Open(path);
                // Adds a connection site and bank under the seeded Connections project so the
                // connection tab has a bank to change.
                Add.Bank(mdb, DataCategory.CONNECTION, "Con bank", Add.Site(mdb, DataCategory.CONNECTION, "Con site", mdb.RepositoryDataSet.ConProjects.Single().ProjectID).KeyID);
                // temperatures in Fahrenheit: the dialog shows 104.0 for the stored 40.0
                var profile = WithLogOn(o => { o.IsSupportalarmLog = true; o.TempType = CommonOption.TEMPTYPE.FAHRENHEIT; }, LogOn("operator", ""));
                using (var ui = new UiDriver(path, profile)) {
                    RepositoryTreeForm form = ui.RepositoryTree;
                    ToolStripButton alarm = UiDriver.Field<ToolStripButton>(form, "ModifyAlramButton");
                    // The tab is 0 for resistance and 1 for connection; the button must be
                    // available because the operator holds the DeviceAlarm right.
                    Action<int, string, string, string> change = (tab, bank, box, text) => {
                        form.SelectedTabIndex = tab;
                        form.SelectedTreeView.SelectedNode = UiDriver.Nodes(form.SelectedTreeView.Nodes).First(n => n.Text.StartsWith(bank));
                        Assert.True(alarm.Available);
                        ui.Then(f => {
                            // the program's profile has S.G. on: resistance banks get the S.G. dialog
                            if (f.GetType() != (tab == 0 ? typeof(frmAlramPropertyWithSG) : typeof(frmConnectionAlramProperty))) return false;
                            if (tab == 0) { Text(f, "txbxSGOver", "1.300"); Text(f, "txbxSGUnder", "1.150"); }   // OK needs S.G. limits too
                            if (text != null) Text(f, box, text);
                            f.ValidateChildren();   // as focus leaving the box does
                            return UiDriver.Click(f, "OK");
                        }).Click(alarm);
                    };
                    // Three changes are logged: two for Bank A and one for Con bank. The OK
                    // without a change adds no row.
                    change(0, "Bank A", "VoltOverTextBox", "2.50");
                    change(0, "Bank A", null, null);   // OK without a change writes nothing
                    change(0, "Bank A", "ImpedFailTextBox", "160");
                    change(1, "Con bank", "ImpedWarnningTextBox", "130");

                    var listed = new Dictionary<string, string[][]>();
                    ui.Then(f => {
                        if (!(f is frmAlarmLogView)) return false;
                        foreach (string bank in new[] { "Bank A", "Bank B", "Con bank" }) {
                            // The tab is switched before the matching tree is searched, so the
                            // list view shows that tree's selection.
                            UiDriver.Field<TabControl>(f, "tabControl").SelectedIndex = bank == "Con bank" ? 1 : 0;
                            TreeView logTree = UiDriver.Field<TreeView>(f, bank == "Con bank" ? "connectionTree" : "resistanceTree");
                            logTree.SelectedNode = UiDriver.Nodes(logTree.Nodes).First(n => n.Text.StartsWith(bank));
                            // The first subitem of each row is skipped, and the remaining cells
                            // are compared as text.
                            listed[bank] = UiDriver.Field<ListView>(f, "logListView").Items.Cast<ListViewItem>()
                                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text).ToArray()).ToArray();
                        }
                        return UiDriver.Click(f, "Close");
                    }).Click(ui.Field<ToolStripButton>("alarmSetLogToolStripButton"));

                    // Bank B was never changed, so its log is empty.
                    Assert.Empty(listed["Bank B"]);
                    // Sorting on column 5 puts the 150 row before the 160 row. Both rows carry
                    // 2.50, and both show 104.0, the stored 40.0 converted to Fahrenheit.
                    Assert.Equal(new[] {
                        new[] { "Bank A", "operator", "Operator", "1", "120", "150", "2.00", "2.50", "104.0" },
                        new[] { "Bank A", "operator", "Operator", "1", "120", "160", "2.00", "2.50", "104.0" } }, listed["Bank A"].OrderBy(e => e[5]));
                    // Only the first five columns of the single Con bank row are compared.
                    Assert.Equal(new[] { "Con bank", "operator", "Operator", "1", "130" }, listed["Con bank"].Single().Take(5));
                }
            }
        }
    }
}
