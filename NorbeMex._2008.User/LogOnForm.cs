using System;
using System.Windows.Forms;
using NorbeMex._2008.User.Properties;

namespace NorbeMex._2008.User
{
    /// <summary>
    /// Log-on dialog. The caller sets DataSource (the filled UserDataSet); OK checks the ID and
    /// password against tblUser and, when they match, sets UserSessionContainer's LocalUserSession
    /// and closes with DialogResult.OK. A wrong ID or password keeps the dialog open.
    /// </summary>
    public partial class LogOnForm : Form
    {
        private data.UserDataSet _dataSource;

        public LogOnForm()
        {
            InitializeComponent();
        }

        public data.UserDataSet DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// Sets LocalUserSession and returns true when a user has this ID (case ignored) and
        /// exactly this password; otherwise returns false and leaves the session as it is.
        /// </summary>
        public bool TryLogOn(String userId, String password)
        {
            if (_dataSource == null) return false;
            foreach (data.UserDataSet.tblUserRow row in _dataSource.tblUser)
            {
                if (row.RowState == System.Data.DataRowState.Deleted) continue;
                if (!String.Equals(row.UserID, userId.Trim(), StringComparison.OrdinalIgnoreCase)) continue;

                String stored = row.IsUserPasswordNull() ? "" : row.UserPassword;
                if (stored != password) return false;

                UserSessionContainer.Instance.LocalUserSession = UserSession.Create(_dataSource, row);
                return true;
            }
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (TryLogOn(textBoxUserId.Text, textBoxPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(this, Resources.StringLogOnFailed, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            textBoxPassword.Clear();
            textBoxPassword.Focus();
        }
    }
}
