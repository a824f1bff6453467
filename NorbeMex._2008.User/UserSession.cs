using System;
using System.Collections.Generic;

namespace NorbeMex._2008.User
{
    /// <summary>
    /// The user who logged on: the row ID, the log-on ID, the display name, and the authorities
    /// linked to the user's group.
    /// </summary>
    public class UserSession
    {
        private readonly int _id;
        private readonly String _userId;
        private readonly String _userName;
        private readonly int _groupId;
        private readonly List<UserAuth> _auths = new List<UserAuth>();

        public UserSession(int id, String userId, String userName, int groupId, IEnumerable<UserAuth> auths)
        {
            _id = id;
            _userId = userId;
            _userName = userName;
            _groupId = groupId;
            if (auths != null)
            {
                _auths.AddRange(auths);
            }
        }

        /// <summary>
        /// The session of one tblUser row: its group's authorities come from tblGroupAuthRelation.
        /// </summary>
        public static UserSession Create(data.UserDataSet dataSet, data.UserDataSet.tblUserRow row)
        {
            List<UserAuth> auths = new List<UserAuth>();
            foreach (data.UserDataSet.tblGroupAuthRelationRow relation in dataSet.tblGroupAuthRelation)
            {
                if (relation.RowState != System.Data.DataRowState.Deleted && relation.GroupID == row.GroupID)
                {
                    auths.Add((UserAuth)relation.AuthID);
                }
            }
            return new UserSession(row.UserNo, row.UserID, row.IsUserNameNull() ? "" : row.UserName, row.GroupID, auths);
        }

        /// <summary>tblUser.UserNo of the user.</summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>The ID typed at log-on.</summary>
        public String UserId
        {
            get { return _userId; }
        }

        public String UserName
        {
            get { return _userName; }
        }

        public int GroupId
        {
            get { return _groupId; }
        }

        /// <summary>
        /// True when the user's group is linked to the authority.
        /// </summary>
        public bool HaveAuth(UserAuth auth)
        {
            return _auths.Contains(auth);
        }
    }
}
