/*
 * Keeps user, group and permission data in a caller-supplied typed data set, backed by a
 * password-protected OLE DB database file. LoadDatabase creates and seeds the file if it is
 * missing, points all four table adapters at one shared connection, fills the data set and
 * publishes the manager through Current. SaveUsers writes back only the user table and needs
 * LoadDatabase to have run first, because both use the same adapters. Dispose releases the
 * adapters and the connection once.
 */
using System;
using System.Data.OleDb;
using System.IO;
using NorbeMex._2008.core;
using NorbeMex._2008.User.Properties;

namespace NorbeMex._2008.User
{
    /// <summary>
    /// Permission IDs: these numbers are written as explicit IDs into new authority and
    /// group-permission rows, so changing one affects only databases created afterwards, not
    /// existing files.
    /// </summary>
    public enum UserAuth
    {
        UserManager = 1,
        DeviceAlarm = 2,
        ManageAlarmLog = 3,
    }
}

namespace NorbeMex._2008.User
{
    public class UserManager : IDisposable
    {
        private static TraceHelper _trace = new TraceHelper("UserManager");
        /// <summary>
        /// Connection string prefix shared by every connection here; the database file path is
        /// appended directly after "Data source=".
        /// </summary>
        private static readonly String DATASOURCE =
            "Provider=Microsoft.Jet.OLEDB.4.0;" + "Jet OLEDB:Database Password=<database-password>;" + "Data source=";
        #region +++++数据容器

        #region +数据集的存取

        /// <summary>
        /// Supplied by the caller and filled in place, so forms bound to the same instance see
        /// loaded and saved rows without rebinding.
        /// </summary>
        private data.UserDataSet _cashUserDataSet;
        /// <summary>
        /// 负责前台的使用者界面数据
        /// </summary>
        public data.UserDataSet CashUserDataSet
        {
            get { return this._cashUserDataSet; }
        }

        #endregion

        /// <summary>
        /// Assigned only as the last step of a successful LoadDatabase, so a load that throws
        /// leaves the previous manager in place.
        /// </summary>
        private static UserManager _current;
        /// <summary>
        /// The manager whose LoadDatabase ran last; UserSettingForm edits and saves its data set.
        /// </summary>
        public static UserManager Current
        {
            get { return _current; }
        }

        private data.UserDataSetTableAdapters.TableAdapterManager _adapters;
        private OleDbConnection _connection;
        /// <summary>
        /// Guards Dispose so repeated calls, or a finalizer run after an explicit Dispose, do
        /// nothing.
        /// </summary>
        private bool _dbDisposed;

        #endregion

        #region +++++Constructor

        /// <summary>
        /// Opens no database; LoadDatabase must run before SaveUsers or any adapter access.
        /// </summary>
        public UserManager(data.UserDataSet cashUserDataSet)
        {
            _cashUserDataSet = cashUserDataSet;
        }

        /// <summary>
        /// Runs only if Dispose was never called, and frees nothing managed, since the adapters and
        /// connection may already be finalized.
        /// </summary>
        ~UserManager()
        {
            Dispose(false);
        }
        #endregion

        #region +++++User 方法

        /// <summary>
        /// 加载数据库
        /// </summary>
        /// <param name="filePath">数据库文件地址</param>
        public void LoadDatabase(String filePath)
        {
            //如果没有数据库则创建
            bool isnew = false;
            // An existing file is used as is, even if its tables are missing or empty; only a new
            // file gets structure and seed rows.
            if (!checkDataBaseFile(filePath))
            {
                createDataBaseFile(filePath);
                isnew = true;
            }

            // The connection is not opened here; the adapters open and close it around each
            // Insert, Fill or Update.
            _connection = new OleDbConnection(DATASOURCE + filePath);


            _adapters = new data.UserDataSetTableAdapters.TableAdapterManager();
            _adapters.Connection = _connection;

            #region +设置TableAdapters

            _adapters.tblAuthorityTableAdapter = new data.UserDataSetTableAdapters.tblAuthorityTableAdapter();
            _adapters.tblUserGroupTableAdapter = new data.UserDataSetTableAdapters.tblUserGroupTableAdapter();
            _adapters.tblGroupAuthRelationTableAdapter = new data.UserDataSetTableAdapters.tblGroupAuthRelationTableAdapter();
            _adapters.tblUserTableAdapter = new data.UserDataSetTableAdapters.tblUserTableAdapter();

            // Each adapter gets the same connection object as the manager, so all reads and writes
            // go to the one file loaded above.
            _adapters.tblAuthorityTableAdapter.Connection = _connection;
            _adapters.tblUserGroupTableAdapter.Connection = _connection;
            _adapters.tblGroupAuthRelationTableAdapter.Connection = _connection;
            _adapters.tblUserTableAdapter.Connection = _connection;

            #endregion

            #region 只针对新数据集进行数据填充

            //填充新数据
            if (isnew)
            {
                // Authority rows get explicit IDs 1 to 3 taken from UserAuth, which the relation
                // rows below refer to.
                _adapters.tblAuthorityTableAdapter.Insert((int)UserAuth.UserManager,
                    Resources.StringAuthUserManage, Resources.StringAuthUserManagerDesc);
                _adapters.tblAuthorityTableAdapter.Insert((int)UserAuth.DeviceAlarm,
                    Resources.StringAuthAlarmChange, Resources.StringAuthAlarmChangeDesc);
                _adapters.tblAuthorityTableAdapter.Insert((int)UserAuth.ManageAlarmLog,
                    Resources.StringAuthAlarmLogManager, Resources.StringAuthAlarmLogManagerDesc);

                // Group rows are inserted without an ID argument, while the relation and user rows
                // below refer to groups by UserGroupType values.
                _adapters.tblUserGroupTableAdapter.Insert(Resources.StringGroupAdmin, Resources.StringGroupAdminDesc);
                _adapters.tblUserGroupTableAdapter.Insert(Resources.StringGroupOperator, Resources.StringGroupOperatorDesc);
                _adapters.tblUserGroupTableAdapter.Insert(Resources.StringGroupGeneral, Resources.StringGroupGeneralDesc);
                // Admin is given all three permissions and Operator only DeviceAlarm; General gets
                // no relation row.
                _adapters.tblGroupAuthRelationTableAdapter.Insert((int)UserGroupType.Admin, (int)UserAuth.UserManager);
                _adapters.tblGroupAuthRelationTableAdapter.Insert((int)UserGroupType.Admin, (int)UserAuth.DeviceAlarm);
                _adapters.tblGroupAuthRelationTableAdapter.Insert((int)UserGroupType.Admin, (int)UserAuth.ManageAlarmLog);
                _adapters.tblGroupAuthRelationTableAdapter.Insert((int)UserGroupType.Operator, (int)UserAuth.DeviceAlarm);
                // Three starting accounts, one per group, each seeded with empty strings in its
                // text fields.
                _adapters.tblUserTableAdapter.Insert("admin", "", Resources.StringAdminName, (int)UserGroupType.Admin, "", "");
                _adapters.tblUserTableAdapter.Insert("operator", "", Resources.StringOperatorName, (int)UserGroupType.Operator, "", "");
                _adapters.tblUserTableAdapter.Insert("user", "", Resources.StringGeneralName, (int)UserGroupType.General, "", "");
            }

            #endregion

            //填充TableAdapters
            _adapters.tblAuthorityTableAdapter.Fill(CashUserDataSet.tblAuthority);
            // Tables are filled in the same parent-to-child order used for seeding: permissions,
            // groups, relations, then users.
            _adapters.tblUserGroupTableAdapter.Fill(CashUserDataSet.tblUserGroup);
            _adapters.tblGroupAuthRelationTableAdapter.Fill(CashUserDataSet.tblGroupAuthRelation);
            _adapters.tblUserTableAdapter.Fill(CashUserDataSet.tblUser);
            _current = this;
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of tblUser to the database, then reads the
        /// table again so that new rows get the IDs the database gave them.
        /// </summary>
        public void SaveUsers()
        {
            // Update sends only the rows whose RowState is Added, Modified or Deleted; the Fill
            // that follows reloads the table from the file.
            _adapters.tblUserTableAdapter.Update(CashUserDataSet.tblUser);
            _adapters.tblUserTableAdapter.Fill(CashUserDataSet.tblUser);
        }

        /// <summary>
        /// 检查数据库是否存在
        /// </summary>
        /// <param name="filePath">数据库文件地址</param>
        public Boolean checkDataBaseFile(String filePath)
        {
            return File.Exists(filePath);
        }

        /// <summary>
        /// 创建数据库文件
        /// </summary>
        /// <param name="filePath">数据库文件地址</param>
        public void createDataBaseFile(String filePath)
        {
            // Uses the same password and prefix as LoadDatabase, so the new file opens with the
            // connection built there.
            string connectionString = DATASOURCE + filePath;
            // Called before the table commands below, which then run against the file at this
            // path.
            AdoxRap.Create(connectionString);

            #region 创建结构

            OleDbConnection conn = null;
            conn = new OleDbConnection(connectionString);
            OleDbCommand sql_auth = new OleDbCommand(Resources.CreateAuthTable, conn);
            OleDbCommand sql_usergroup = new OleDbCommand(Resources.CreateUserGroupTable, conn);
            OleDbCommand sql_auth_group = new OleDbCommand(Resources.CreateGroupAuthRelationTable, conn);
            OleDbCommand sql_user = new OleDbCommand(Resources.CreateUserTable, conn);
            OleDbCommand sql_user_group = new OleDbCommand(Resources.CreateIndexGroupID, conn);
            OleDbCommand sql_auth_relation = new OleDbCommand(Resources.CreateIndexAuthID, conn);
            OleDbCommand sql_user_relation = new OleDbCommand(Resources.CreateIndexUserGroupID, conn);

            // Statements run in this order: the four tables first, then the three index commands,
            // so every index is created after its table exists.
            try
            {
                conn.Open();
                sql_auth.ExecuteNonQuery();
                sql_usergroup.ExecuteNonQuery();
                sql_auth_group.ExecuteNonQuery();
                sql_user.ExecuteNonQuery();
                sql_user_group.ExecuteNonQuery();
                sql_auth_relation.ExecuteNonQuery();
                sql_user_relation.ExecuteNonQuery();
            }
            finally
            {
                //关闭链接
                conn.Close(); conn = null;

                // The finally block closes the connection and disposes every command even if Open
                // or any statement throws, and the exception still reaches LoadDatabase.
                sql_auth.Dispose();
                sql_usergroup.Dispose();
                sql_auth_group.Dispose();
                sql_user.Dispose();
                sql_user_group.Dispose();
                sql_auth_relation.Dispose();
                sql_user_relation.Dispose();
            }

            #endregion
        }

        #endregion

        #region +++++IDispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_dbDisposed) return;

            // Only an explicit Dispose releases the adapters and connection; the finalizer path
            // only sets the flag.
            if (disposing)
            {
                if (_adapters != null)
                {
                    _adapters.Dispose();
                }
                if (_connection != null)
                {
                    _connection.Dispose();
                }
            }

            //执行相关释放
            _dbDisposed = true;
        } 
        #endregion
    }
}
