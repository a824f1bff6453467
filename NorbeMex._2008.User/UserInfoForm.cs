/*
 * Displays a read-only summary of one UserSession. The constructor stores the session and fills
 * the fields once, so later changes to the session or the data set are not reflected. Values held
 * by the session always appear. The group name, phone, description and right names are looked up
 * in the cached data set only when one exists; otherwise the group number, empty fields and enum
 * names are shown.
 */
using System;
using System.Windows.Forms;

namespace NorbeMex._2008.User
{
    /// <summary>
    /// Shows the logged-on user: ID, name, group, phone, description and the rights of the group.
    /// Names of groups and rights come from the data set of UserManager.Current.
    /// </summary>
    public partial class UserInfoForm : Form
    {
        private readonly UserSession _session;

        public UserInfoForm(UserSession session)
        {
            InitializeComponent();
            _session = session;
            ShowSession();
            ActiveControl = buttonClose;
        }

        private void ShowSession()
        {
            // With no session every field stays empty and no rights are listed.
            if (_session == null) return;

            data.UserDataSet dataSet = UserManager.Current != null ? UserManager.Current.CashUserDataSet : null;
            textBoxUserId.Text = _session.UserId;
            textBoxUserName.Text = _session.UserName;
            // The numeric group ID is shown first and stays if there is no data set or no matching
            // group row.
            textBoxGroup.Text = _session.GroupId.ToString();

            if (dataSet != null)
            {
                data.UserDataSet.tblUserGroupRow group = dataSet.tblUserGroup.FindByGroupID(_session.GroupId);
                if (group != null) textBoxGroup.Text = group.GroupName;

                // The user row is found by UserNo, which is the session's Id, not by the typed
                // log-on ID.
                data.UserDataSet.tblUserRow user = dataSet.tblUser.FindByUserNo(_session.Id);
                if (user != null)
                {
                    textBoxPhone.Text = user.IsPhoneNull() ? "" : user.Phone;
                    textBoxDescription.Text = user.IsDescriptionNull() ? "" : user.Description;
                }
            }

            // Rights appear in the order Enum.GetValues returns them, and only those the session
            // holds.
            foreach (UserAuth auth in Enum.GetValues(typeof(UserAuth)))
            {
                if (!_session.HaveAuth(auth)) continue;
                data.UserDataSet.tblAuthorityRow row = dataSet != null ? dataSet.tblAuthority.FindByAuthID((int)auth) : null;
                listBoxAuth.Items.Add(row != null ? row.AuthName : auth.ToString());
            }
        }
    }
}
