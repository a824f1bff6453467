using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;
using NorbeMex._2008.core.option;

namespace PelvaFen.Tests
{
    /// <summary>
    /// Runs the main window as Program does (the MIVETO profile) on a given repository file, pumps
    /// its messages, and answers the modal dialogs it opens the way a user would.
    /// </summary>
    public sealed class UiDriver : IDisposable
    {
        public readonly MainForm Form;
        readonly string _repository = Path.Combine(Application.StartupPath, "data", "Repository2008.mdb");
        readonly string _shipped;
        readonly Queue<Func<Form, bool>> _answers = new Queue<Func<Form, bool>>();
        readonly Timer _timer = new Timer { Interval = 100 };
        public readonly List<string> Dialogs = new List<string>();

        readonly bool _createdData;
        readonly FileStream _lock;

        static FileStream Lock()
        {
            string path = Path.Combine(Path.GetTempPath(), "pelvafen-ui.lock");
            for (DateTime end = DateTime.Now.AddMinutes(10); ; System.Threading.Thread.Sleep(200)) {
                try { return new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose); }
                catch (IOException) {
                    if (DateTime.Now > end || File.GetLastWriteTime(path) < DateTime.Now.AddMinutes(-10)) File.Delete(path);
                }
            }
        }

        /// <summary>
        /// repository: the file the program finds in data/ at start. The program's data/ is beside
        /// its executable; in a test that is the test host's folder.
        /// </summary>
        public UiDriver(string repository, Action<CommonOption> profile = null)
        {
            // the program's folder is shared by every test process on this machine
            _lock = Lock();
            try {
                string data = Path.GetDirectoryName(_repository);
                _createdData = !Directory.Exists(data);
                Directory.CreateDirectory(data);
                _shipped = _repository + ".before-test";
                if (File.Exists(_repository) && !File.Exists(_shipped)) File.Copy(_repository, _shipped);
                File.Copy(repository, _repository, true);
                AppDomain.CurrentDomain.SetData("DataDirectory", Application.StartupPath);

                typeof(MainForm).Assembly.GetType("PelvaFen.Program")
                    .GetMethod("BuildMIVETO", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { true, CommonOption.TEMPTYPE.CELSIUS });
                if (profile != null) profile(CommonOption.Instance);

                _timer.Tick += (s, e) => Answer();
                _timer.Start();
                Form = new MainForm();
                bool shown = false;
                Form.Shown += (s, e) => shown = true;   // after the program's own Shown handler
                Form.Show();
                Pump(() => Form.IsDisposed || (shown && !RuntimeContext.Default.CheckAllStateWorker.IsBusy && !Field<ToolStripProgressBar>("statusPrograssBar").Visible));
            } catch {
                Dispose();   // a failed start releases the lock at once
                throw;
            }
        }

        /// <summary>
        /// The program's repository file (or another file it wrote) as stored now; read without the
        /// window's synchronization context, which the loader's completion would otherwise wait on.
        /// </summary>
        public MDBManager Stored(string path = null)
        {
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try { return RepositoryFile.Open(path ?? _repository); }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
        }

        public T Field<T>(string name)
        {
            return Field<T>(Form, name);
        }

        /// <summary> A private field of a form, control or report. </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary> Opens a bank as a double-click on its tree node does. </summary>
        public void ShowBank(int tree, string name)
        {
            TreeNode node = Nodes(RepositoryTree.IRepositoryTrees[tree].TreeNodeCollection).First(n => n.Text.StartsWith(name));
            typeof(MainForm).GetMethod("OnRepositoryTreeForm_AfterNodeDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Form, new object[] { RepositoryTree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
            Pump(() => true);
        }

        public RepositoryTreeForm RepositoryTree
        {
            get { return Field<RepositoryTreeForm>("repositoryTreeForm"); }
        }

        /// <summary> The next dialog is handed to answer; it returns true when it has closed it. </summary>
        public UiDriver Then(Func<Form, bool> answer)
        {
            _answers.Enqueue(answer);
            return this;
        }

        /// <summary> Answers a message box with the button of that text. </summary>
        public UiDriver ThenClick(string button)
        {
            return Then(f => Click(f, button));
        }

        /// <summary> Answers a file dialog with a path. </summary>
        public UiDriver ThenFile(string path, string button)
        {
            return Then(f => {
                ComboBox name = Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && !(c.GetType().Name == "DirComboBox"));
                name.Text = path;
                return Click(f, button);
            });
        }

        /// <summary> Reads the text of Mono's message box, then answers it. </summary>
        public static Func<Form, bool> Message(List<string> into, string button)
        {
            return f => {
                into.Add(MessageText(f));
                return Click(f, button);
            };
        }

        /// <summary> The text of Mono's message box; null for another form. </summary>
        public static string MessageText(Form f)
        {
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(f);
        }

        public static IEnumerable<Control> Controls(Control root)
        {
            foreach (Control c in root.Controls) {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }

        public static bool Click(Form f, string text)
        {
            Button b = Controls(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == text);
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        bool _answering;

        void Answer()
        {
            if (_answering) return;
            _answering = true;
            try { AnswerDialog(); } finally { _answering = false; }
        }

        void AnswerDialog()
        {
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && f.Modal);
            if (dialog == null || _answers.Count == 0) return;
            Dialogs.Add(dialog.Text);
            if (_answers.Peek()(dialog)) _answers.Dequeue();
        }

        /// <summary> Pumps messages until done (or 60 s), then until the dialogs queued are answered. </summary>
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }

        /// <summary> Clicks a menu item or tool button and waits until every queued answer was used. </summary>
        public void Click(ToolStripItem item)
        {
            item.PerformClick();
            Pump(() => _answers.Count == 0);
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes) {
                yield return n;
                foreach (TreeNode c in Nodes(n.Nodes)) yield return c;
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            if (Form != null && !Form.IsDisposed) Form.Dispose();
            string data = Path.GetDirectoryName(_repository);
            if (_createdData) {
                Directory.Delete(data, true);
            } else {
                if (File.Exists(_shipped)) File.Copy(_shipped, _repository, true);
                foreach (string extra in new[] { "User.mdb", "AlarmLog.mdb", Path.GetFileName(_shipped) }) {
                    string path = Path.Combine(data, extra);
                    if (File.Exists(path)) File.Delete(path);
                }
            }
            typeof(CommonOption).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            _lock.Dispose();
        }
    }
}
