/*
 * Edits the tblUser table of the cached data set held by UserManager.Current. FillList rebuilds
 * the list and picks a row. ShowUser copies that row into the fields and sets _editing. Apply and
 * Delete change the row and then call Save. Save writes through the manager, rebuilds the
 * logged-on user's session and refills the list, so the list, fields and session stay in step
 * after every change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorbeMex._2008.User.Properties;

namespace NorbeMex._2008.User
{
    /// <summary>
    /// Lists the users of User.mdb and adds, changes and removes them. Every Apply and Delete is
    /// written to the database at once through UserManager.Current.SaveUsers.
    /// </summary>
    public partial class UserSettingForm : Form
    {
        private readonly UserManager _manager;
        // The row shown in the fields; null while a new user is being entered.
        private data.UserDataSet.tblUserRow _editing;

        public UserSettingForm()
        {
            InitializeComponent();
            _manager = UserManager.Current;
            // Without a manager there is no data set to bind or list, so editing, New and Delete
            // are turned off and the list stays empty.
            if (_manager == null)
            {
                groupBoxUser.Enabled = false;
                buttonNew.Enabled = false;
                buttonDelete.Enabled = false;
                return;
            }

            // DisplayMember and ValueMember are set before DataSource, so SelectedValue is a
            // GroupID; ShowUser and Apply read and write it as an int.
            comboBoxGroup.DisplayMember = "GroupName";
            comboBoxGroup.ValueMember = "GroupID";
            comboBoxGroup.DataSource = Users.tblUserGroup;
            FillList(null);
        }

        private data.UserDataSet Users
        {
            get { return _manager.CashUserDataSet; }
        }

        /// <summary>
        /// Lists rows that are not deleted. It selects the one whose UserID matches selectUserId
        /// ignoring case, else the first listed. For example, with rows admin and op1 and
        /// selectUserId "OP1", admin is picked first and then replaced by op1. With no rows, the
        /// fields switch to new-user entry.
        /// </summary>
        private void FillList(String selectUserId)
        {
            listViewUsers.BeginUpdate();
            listViewUsers.Items.Clear();
            ListViewItem selected = null;
            foreach (data.UserDataSet.tblUserRow row in Users.tblUser)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                // A group missing from tblUserGroup leaves the group column empty instead of
                // failing.
                data.UserDataSet.tblUserGroupRow group = Users.tblUserGroup.FindByGroupID(row.GroupID);
                ListViewItem item = new ListViewItem(new String[] {
                    row.UserID, row.IsUserNameNull() ? "" : row.UserName, group != null ? group.GroupName : "" });
                // The Tag keeps UserNo so the row can be found again with FindByUserNo.
                item.Tag = row.UserNo;
                listViewUsers.Items.Add(item);
                if (selected == null || String.Equals(row.UserID, selectUserId, StringComparison.OrdinalIgnoreCase))
                {
                    selected = item;
                }
            }
            listViewUsers.EndUpdate();

            if (selected != null)
            {
                selected.Selected = true;
                selected.EnsureVisible();
                ShowUser(Users.tblUser.FindByUserNo((int)selected.Tag));
            }
            else
            {
                ShowUser(null);
            }
        }

        /// <summary>
        /// _editing decides whether Apply changes this row or adds a new one, and whether Delete is
        /// enabled. A null row clears the fields for a new user with General preselected.
        /// </summary>
        private void ShowUser(data.UserDataSet.tblUserRow row)
        {
            _editing = row;
            buttonDelete.Enabled = row != null;
            if (row == null)
            {
                textBoxUserId.Text = "";
                textBoxUserName.Text = "";
                comboBoxGroup.SelectedValue = (int)UserGroupType.General;
                textBoxPassword.Text = "";
                textBoxConfirm.Text = "";
                textBoxPhone.Text = "";
                textBoxDescription.Text = "";
                groupBoxUser.Text = Resources.StringNewUser;
                return;
            }
            textBoxUserId.Text = row.UserID;
            textBoxUserName.Text = row.IsUserNameNull() ? "" : row.UserName;
            comboBoxGroup.SelectedValue = row.GroupID;
            textBoxPassword.Text = row.IsUserPasswordNull() ? "" : row.UserPassword;
            // Confirm gets the stored password, so an unchanged entry passes Apply's match check.
            textBoxConfirm.Text = textBoxPassword.Text;
            textBoxPhone.Text = row.IsPhoneNull() ? "" : row.Phone;
            textBoxDescription.Text = row.IsDescriptionNull() ? "" : row.Description;
            groupBoxUser.Text = row.UserID;
        }

        private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event; returning here keeps the fields and
            // _editing as they were.
            if (listViewUsers.SelectedItems.Count == 0) return;
            ShowUser(Users.tblUser.FindByUserNo((int)listViewUsers.SelectedItems[0].Tag));
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            listViewUsers.SelectedItems.Clear();
            ShowUser(null);
            textBoxUserId.Focus();
        }

        /// <summary>
        /// Checks run in this order: a non-empty trimmed ID, no other live row with that ID
        /// ignoring case, then equal password fields. The first failure warns, focuses the field
        /// and changes nothing. The edited row is skipped, so renaming op1 to OP1 passes, but
        /// renaming it to Admin fails while admin exists.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            String userId = textBoxUserId.Text.Trim();
            if (userId.Length == 0)
            {
                Warn(Resources.StringUserIdRequired);
                textBoxUserId.Focus();
                return;
            }
            foreach (data.UserDataSet.tblUserRow other in Users.tblUser)
            {
                if (other.RowState == DataRowState.Deleted || other == _editing) continue;
                if (String.Equals(other.UserID, userId, StringComparison.OrdinalIgnoreCase))
                {
                    Warn(String.Format(Resources.StringUserIdExists, userId));
                    textBoxUserId.Focus();
                    return;
                }
            }
            if (textBoxPassword.Text != textBoxConfirm.Text)
            {
                Warn(Resources.StringPasswordMismatch);
                textBoxPassword.Focus();
                return;
            }

            // An edited row is changed in place; a new row is added to the table only after all
            // its fields are set.
            data.UserDataSet.tblUserRow row = _editing ?? Users.tblUser.NewtblUserRow();
            row.UserID = userId;
            row.UserName = textBoxUserName.Text.Trim();
            row.GroupID = comboBoxGroup.SelectedValue != null ? (int)comboBoxGroup.SelectedValue : (int)UserGroupType.General;
            // Unlike the other fields the password is stored untrimmed, since TryLogOn compares it
            // exactly.
            row.UserPassword = textBoxPassword.Text;
            row.Phone = textBoxPhone.Text.Trim();
            row.Description = textBoxDescription.Text.Trim();
            if (_editing == null)
            {
                Users.tblUser.AddtblUserRow(row);
            }
            Save(userId);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (_editing == null) return;
            UserSession session = UserSessionContainer.Instance.LocalUserSession;
            // The logged-on user's own row, matched by UserNo, cannot be deleted.
            if (session != null && session.Id == _editing.UserNo)
            {
                Warn(Resources.StringCannotDeleteSelf);
                return;
            }
            if (MessageBox.Show(this, String.Format(Resources.StringConfirmDeleteUser, _editing.UserID), Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            _editing.Delete();
            // Passing null selects the first remaining user after the refill.
            Save(null);
        }

        /// <summary>
        /// If the save fails, only tblUser changes are rejected, returning rows to their last
        /// accepted state, and the list is still refreshed. The logged-on user's session is then
        /// rebuilt from its row so a changed name or group takes effect at once. If that row no
        /// longer exists, the old session stays.
        /// </summary>
        private void Save(String selectUserId)
        {
            try
            {
                _manager.SaveUsers();
            }
            catch (Exception ex)
            {
                Users.tblUser.RejectChanges();
                Warn(String.Format(Resources.StringSaveFailed, ex.Message));
            }

            // The logged-on user may have changed their own entry.
            UserSession session = UserSessionContainer.Instance.LocalUserSession;
            if (session != null)
            {
                data.UserDataSet.tblUserRow self = Users.tblUser.FindByUserNo(session.Id);
                if (self != null)
                {
                    UserSessionContainer.Instance.LocalUserSession = UserSession.Create(Users, self);
                }
            }
            FillList(selectUserId);
        }

        private void Warn(String message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
