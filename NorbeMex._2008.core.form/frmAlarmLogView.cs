using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using NorbeMex._2008.AlarmLog;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Shows the alarm-limit log: copies of the repository's resistance and connection trees on
    /// the left; on the right the log entries of the chosen bank, or of every bank below the
    /// chosen group or site ("All" = the whole tab), newest first.
    /// Set OriginalResistanceTree and OriginalConnectionTree, call InitializeTree, then show it.
    /// </summary>
    public partial class frmAlarmLogView : Form
    {
        private IRepositoryTree _originalResistanceTree;
        private IRepositoryTree _originalConnectionTree;
        private string _logFilePath;

        public frmAlarmLogView()
        {
            InitializeComponent();
            this.resistanceTree.DataCategory = DataCategory.RESISTANCE;
            this.connectionTree.DataCategory = DataCategory.CONNECTION;
        }

        public IRepositoryTree OriginalResistanceTree
        {
            get { return _originalResistanceTree; }
            set { _originalResistanceTree = value; }
        }

        public IRepositoryTree OriginalConnectionTree
        {
            get { return _originalConnectionTree; }
            set { _originalConnectionTree = value; }
        }

        /// <summary>
        /// The log file read; by default the one AlarmLogManager writes (data\AlarmLog.mdb).
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath ?? new AlarmLogManager().FilePath; }
            set { _logFilePath = value; }
        }

        /// <summary>
        /// Copies the original trees (under an "All" node) and lists the entries of the first tab.
        /// </summary>
        public void InitializeTree()
        {
            CopyTree(this.resistanceTree, _originalResistanceTree);
            CopyTree(this.connectionTree, _originalConnectionTree);
            ShowLogs();
        }

        private static void CopyTree(RepositorySelectTreeControl tree, IRepositoryTree original)
        {
            if (original == null || original.IMdbManager == null) return;
            TreeView originalView = original as TreeView;
            if (originalView != null)
            {
                tree.ImageList = originalView.ImageList;
            }
            tree.copy(original);
        }

        private RepositorySelectTreeControl SelectedTree
        {
            get { return (this.tabControl.SelectedIndex == 1) ? this.connectionTree : this.resistanceTree; }
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowLogs();
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLogs();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Banks at and below a node (the node of a bank, a site, a group, or the "All" node).
        /// </summary>
        private static void CollectBanks(TreeNode node, List<DataInfo> banks)
        {
            DataInfo info = node.Tag as DataInfo;
            if (info != null && info.DataType == DataType.BANK)
            {
                banks.Add(info);
                return;
            }
            foreach (TreeNode child in node.Nodes)
            {
                CollectBanks(child, banks);
            }
        }

        /// <summary>
        /// Lists the log entries of the banks below the selected node, newest first.
        /// </summary>
        public void ShowLogs()
        {
            RepositorySelectTreeControl tree = this.SelectedTree;
            List<DataInfo> banks = new List<DataInfo>();
            if (tree.SelectedNode != null)
            {
                CollectBanks(tree.SelectedNode, banks);
            }

            List<AlarmLogData> logs = new List<AlarmLogData>();
            string path = this.LogFilePath;
            if (banks.Count > 0 && File.Exists(path))
            {
                AlarmLogType type = (tree == this.connectionTree) ? AlarmLogType.ConBank : AlarmLogType.Bank;
                try
                {
                    using (AlarmLogManager manager = new AlarmLogManager(path))
                    {
                        manager.InitAdapters();
                        foreach (DataInfo bank in banks)
                        {
                            logs.AddRange(manager.GetAlarmLogs(type, bank.KeyID));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            logs.Sort((a, b) => b.LogDate.CompareTo(a.LogDate));

            bool fahrenheit = CommonOption.Instance.IsFahrenheitTemp;
            this.tempOverColumnHeader.Text = fahrenheit ? "Temp. over (℉)" : "Temp. over (℃)";

            this.logListView.BeginUpdate();
            this.logListView.Items.Clear();
            foreach (AlarmLogData log in logs)
            {
                ListViewItem item = new ListViewItem(log.LogDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                item.SubItems.Add(log.BankName);
                item.SubItems.Add(log.UserID);
                item.SubItems.Add(log.UserName);
                item.SubItems.Add(log.ImpedUnit.ToString("0.###"));
                item.SubItems.Add(log.ImpedWarn.ToString("0"));
                item.SubItems.Add(log.ImpedBad.ToString("0"));
                item.SubItems.Add(log.VoltUnder.ToString("0.00"));
                item.SubItems.Add(log.VoltOver.ToString("0.00"));
                double temp = fahrenheit ? TempMath.ToFahrenheit(log.TempOver) : log.TempOver;
                item.SubItems.Add(temp.ToString("0.0"));
                item.Tag = log;
                this.logListView.Items.Add(item);
            }
            this.logListView.EndUpdate();

            this.countLabel.Text = string.Format("{0} entries", logs.Count);
        }
    }
}
