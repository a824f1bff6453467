/*
 * Deletes bottom-up: each public entry picks the table names of the resistance set or the Con set
 * and calls one recursive worker. A project deletes its child projects, then its sites, then
 * itself; a site deletes its banks, a bank its dates, and a date its cells in the site's cell
 * table. Every level issues SQL on the file's connection through run, then calls removeRows so the
 * DataSet drops the same rows. The lock is taken for each command, not around a whole cascade.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace NorbeMex._2008.core.dataBase
{
    /// <summary>
    /// Removes a stored item and everything below it from the file (child projects, sites, banks,
    /// dates and the cells of the per-site cell tables; a deleted site's cell table is dropped),
    /// and then the same rows from the DataSet, so no Deleted row stays behind there.
    /// </summary>
    static class DeleteHelper
    {
        public static void DeleteProject(MDBManager mdb, int projectID)
        {
            // Passing DeleteSite lets the project recursion also drop each site's cell table.
            deleteProject(mdb, projectID, "Projects", "Sites", DeleteSite);
        }

        public static void DeleteConProject(MDBManager mdb, int projectID)
        {
            deleteProject(mdb, projectID, "ConProjects", "ConSites", DeleteConSite);
        }

        public static void DeleteSite(MDBManager mdb, int siteID)
        {
            // The cell table name is the header followed by the site id, so site 5 uses the header
            // plus "5".
            deleteSite(mdb, siteID, "Sites", "Banks", "Dates", CellDataAdapter.CELL_TABLE_HEADER + siteID);
            mdb.dropCellTable(siteID);
        }

        public static void DeleteConSite(MDBManager mdb, int siteID)
        {
            deleteSite(mdb, siteID, "ConSites", "ConBanks", "ConDates", ConCellDataAdapter.CELL_TABLE_HEADER + siteID);
            // The Con cell table is dropped only when it exists in the file.
            if (mdb.existTable(ConCellDataAdapter.CELL_TABLE_HEADER + siteID)) {
                mdb.dropConCellTable(siteID);
            }
        }

        public static void DeleteBank(MDBManager mdb, int bankID, int siteID)
        {
            // siteID only serves to name the cell table that holds this bank's cells.
            deleteBank(mdb, bankID, "Banks", "Dates", CellDataAdapter.CELL_TABLE_HEADER + siteID);
        }

        public static void DeleteConBank(MDBManager mdb, int bankID, int siteID)
        {
            deleteBank(mdb, bankID, "ConBanks", "ConDates", ConCellDataAdapter.CELL_TABLE_HEADER + siteID);
        }

        public static void DeleteDate(MDBManager mdb, int dateID, int siteID)
        {
            deleteDate(mdb, dateID, "Dates", CellDataAdapter.CELL_TABLE_HEADER + siteID);
        }

        public static void DeleteConDate(MDBManager mdb, int dateID, int siteID)
        {
            deleteDate(mdb, dateID, "ConDates", ConCellDataAdapter.CELL_TABLE_HEADER + siteID);
        }

        static void deleteProject(MDBManager mdb, int projectID, string projectTable, string siteTable, Action<MDBManager, int> deleteSiteOf)
        {
            // Child projects are removed first, recursively, so their sites and cells go before
            // the parent row.
            foreach (int childID in selectIDs(mdb, "SELECT ProjectID FROM " + projectTable + " WHERE ParentID = ?", projectID)) {
                deleteProject(mdb, childID, projectTable, siteTable, deleteSiteOf);
            }
            foreach (int siteID in selectIDs(mdb, "SELECT SiteID FROM " + siteTable + " WHERE ProjectID = ?", projectID)) {
                deleteSiteOf(mdb, siteID);
            }
            execute(mdb, "DELETE FROM " + projectTable + " WHERE ProjectID = ?", projectID);
            removeRows(mdb, projectTable, "ProjectID", projectID);
        }

        static void deleteSite(MDBManager mdb, int siteID, string siteTable, string bankTable, string dateTable, string cellTable)
        {
            foreach (int bankID in selectIDs(mdb, "SELECT BankID FROM " + bankTable + " WHERE SiteID = ?", siteID)) {
                deleteBank(mdb, bankID, bankTable, dateTable, cellTable);
            }
            execute(mdb, "DELETE FROM " + siteTable + " WHERE SiteID = ?", siteID);
            removeRows(mdb, siteTable, "SiteID", siteID);
            // Also drops the site's cell table from the DataSet when it has been loaded there.
            if (mdb.RepositoryDataSet.Tables.Contains(cellTable)) {
                mdb.RepositoryDataSet.Tables.Remove(cellTable);
            }
        }

        static void deleteBank(MDBManager mdb, int bankID, string bankTable, string dateTable, string cellTable)
        {
            foreach (int dateID in selectIDs(mdb, "SELECT DateID FROM " + dateTable + " WHERE BankID = ?", bankID)) {
                deleteDate(mdb, dateID, dateTable, cellTable);
            }
            execute(mdb, "DELETE FROM " + bankTable + " WHERE BankID = ?", bankID);
            removeRows(mdb, bankTable, "BankID", bankID);
        }

        static void deleteDate(MDBManager mdb, int dateID, string dateTable, string cellTable)
        {
            // A site may have no cell table yet, so its DELETE is skipped in that case.
            if (mdb.existTable(cellTable)) {
                execute(mdb, "DELETE FROM " + cellTable + " WHERE DateID = ?", dateID);
            }
            execute(mdb, "DELETE FROM " + dateTable + " WHERE DateID = ?", dateID);
            removeRows(mdb, dateTable, "DateID", dateID);
            // removeRows returns at once when the cell table is not loaded in the DataSet.
            removeRows(mdb, cellTable, "DateID", dateID);
        }

        /// <summary>
        /// Takes the rows of the key out of the DataSet without writing anything: a row already
        /// marked Deleted is accepted, any other is deleted and accepted.
        /// </summary>
        static void removeRows(MDBManager mdb, string tableName, string keyColumn, int key)
        {
            DataTable table = mdb.RepositoryDataSet.Tables[tableName];
            if (table == null) return;
            List<DataRow> rows = new List<DataRow>();
            foreach (DataRow row in table.Rows) {
                // A Deleted row only holds its Original version, and reading its Current value
                // would throw.
                DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                object value = row[keyColumn, version];
                if (value != DBNull.Value && Convert.ToInt32(value) == key) {
                    rows.Add(row);
                }
            }
            // Rows are gathered first and changed afterwards, because Delete on an Added row
            // removes it from table.Rows, which would change the collection during the loop.
            foreach (DataRow row in rows) {
                if (row.RowState != DataRowState.Deleted) {
                    row.Delete();
                }
                // An Added row becomes Detached after Delete and needs nothing more; on a Deleted
                // row AcceptChanges removes it for good.
                if (row.RowState != DataRowState.Detached) {
                    row.AcceptChanges();
                }
            }
        }

        static List<int> selectIDs(MDBManager mdb, string query, int key)
        {
            return run(mdb, query, key, cmd => {
                List<int> result = new List<int>();
                using (OleDbDataReader reader = cmd.ExecuteReader()) {
                    while (reader.Read()) {
                        // Only the first column is read, converted to int.
                        result.Add(Convert.ToInt32(reader[0]));
                    }
                }
                return result;
            });
        }

        static void execute(MDBManager mdb, string query, int key)
        {
            run(mdb, query, key, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary> Runs a command with one parameter on the file's connection, opened for it if closed. </summary>
        static T run<T>(MDBManager mdb, string query, int key, Func<OleDbCommand, T> work)
        {
            lock (mdb.dbAccessLock) {
                // The ProjectsTableAdapter's connection serves as the shared connection to the
                // file for every table.
                OleDbConnection connection = mdb.AdapterManager.ProjectsTableAdapter.Connection;
                // A connection the caller already opened stays open afterwards; only one opened
                // here is closed.
                bool isNeedToClose = connection.State != ConnectionState.Open;
                if (isNeedToClose) connection.Open();
                try {
                    using (OleDbCommand cmd = new OleDbCommand(query, connection)) {
                        // OleDb matches "?" placeholders by position, so the single parameter
                        // fills the one placeholder in each query.
                        cmd.Parameters.AddWithValue("?", key);
                        return work(cmd);
                    }
                } finally {
                    // The finally block closes the connection even when the command throws.
                    if (isNeedToClose) connection.Close();
                }
            }
        }
    }
}
