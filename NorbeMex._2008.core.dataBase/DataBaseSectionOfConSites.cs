/*
 * Manages connection-category site rows in the ConSites table of the shared RepositoryDataSet and
 * lists each site's banks as its children. Adding a site pushes the row to the database and
 * reloads the table to learn the database's SiteID. It then prepares that site's cell table, which
 * DataBaseSectionOfConCell later selects by the same ID. Calls through the ConSites adapter run
 * under the manager's dbAccessLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorbeMex._2008.core.dataBase;
using System.Data;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    class DataBaseSectionOfConSites : AbsDataBaseSectionOfUniqTable
    {
        private static TraceHelper trace = new TraceHelper("DataBaseSectionOfConSites");


        public DataBaseSectionOfConSites()
            : base()
        {
        }

        public DataBaseSectionOfConSites(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// Builds one BANK info per ConBanks row reached through the ConSiteBanks relation, with
        /// the site as ParentKeyID. The key must name a site loaded in ConSites.
        /// </summary>
        public override List<DataInfo> getChildDataInfos(int key)
        {
            List<DataInfo> infos = new List<DataInfo>();

            RepositoryDataSet.ConSitesRow row = getDataRow(key) as RepositoryDataSet.ConSitesRow;
            foreach (RepositoryDataSet.ConBanksRow r in row.GetConBanksRows())
            {
                DataInfo newInfo = new DataInfo();
                newInfo.IMdbManager = IMDBManager;
                newInfo.DataCategory = DataCategory.CONNECTION;
                newInfo.DataType = DataType.BANK;
                newInfo.KeyID = r.BankID;
                newInfo.ParentKeyID = r.SiteID;
                infos.Add(newInfo);
            }

            return infos;
        }

        public override string getName(int key)
        {
            RepositoryDataSet.ConSitesRow row = getDataRow(key) as RepositoryDataSet.ConSitesRow;
            return row.Name;
        }

        public override NorbeMex._2008.core.constants.DataStateType getDataStateType(int key)
        {
            throw new NotImplementedException();
        }

        public override System.Data.DataRow newDataRow()
        {
            MDBManager manager = IMDBManager as MDBManager;
            return manager.RepositoryDataSet.ConSites.NewRow();
        }

        /// <summary>
        /// Copies Name through Memos (ordinals 1 to 7). SiteID at 0 is left to auto-increment, and
        /// ProjectID at 8 is set by setParentID.
        /// </summary>
        public override System.Data.DataRow copyDataRow(System.Data.DataRow dataRow)
        {
            DataRow newRow = newDataRow();
            newRow[1] = dataRow[1];
            newRow[2] = dataRow[2];
            newRow[3] = dataRow[3];
            newRow[4] = dataRow[4];
            newRow[5] = dataRow[5];
            newRow[6] = dataRow[6];
            newRow[7] = dataRow[7];
            return newRow;
        }

        public override void setParentID(System.Data.DataRow dataRow, int parentID)
        {
            dataRow[8] = parentID;
        }

        public override DataInfo AddDataRow(System.Data.DataRow dataRow)
        {
            RepositoryDataSet.ConSitesRow row = dataRow as RepositoryDataSet.ConSitesRow;
            if (row == null) throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());

            MDBManager manager = IMDBManager as MDBManager;

            // Until Update runs, the row holds a temporary negative SiteID from the column's -1
            // seed. Fill then clears the table, because the adapter's constructor sets
            // ClearBeforeFill, and reloads it with the database's IDs.
            manager.RepositoryDataSet.ConSites.Rows.Add(row);
            var adapter = manager.AdapterManager.ConSitesTableAdapter;
            lock (manager.dbAccessLock)
            {
                adapter.Update(manager.RepositoryDataSet.ConSites);
                adapter.Fill(manager.RepositoryDataSet.ConSites);
            }
            
            // Takes the largest SiteID as the new site, relying on the database having given it
            // the highest key; e.g. with sites 1, 2 and 5 loaded, 5 is returned.
            DataRow[] newRows = manager.RepositoryDataSet.ConSites.Select("SiteID = Max(SiteID)");
            RepositoryDataSet.ConSitesRow newRow = newRows[0] as RepositoryDataSet.ConSitesRow;

            // Must follow the reload, because the cell table is keyed by the real SiteID rather
            // than the temporary one.
            manager.createConCellTable(newRow.SiteID);
            manager.fillConCells(newRow.SiteID);

            DataInfo newInfo = new DataInfo();
            newInfo.DataCategory = DataCategory.CONNECTION;
            newInfo.DataType = DataType.SITE;
            newInfo.IMdbManager = IMDBManager;
            newInfo.KeyID = newRow.SiteID;
            newInfo.ParentKeyID = newRow.ProjectID;

            return newInfo;
        }

        /// <summary>
        /// The in-memory row is marked deleted first; the manager and key are then passed to
        /// DeleteHelper.DeleteConSite.
        /// </summary>
        public override void delete(DataInfo info)
        {
            var row = getDataRow(info.KeyID);
            row.Delete();

            DeleteHelper.DeleteConSite(IMDBManager as MDBManager, info.KeyID);
        }

        public override void update(int siteID)
        {
            MDBManager manager = IMDBManager as MDBManager;
            var adapter = manager.AdapterManager.ConSitesTableAdapter;
            lock (manager.dbAccessLock)
            {
                RepositoryDataSet.ConSitesRow row = manager.RepositoryDataSet.ConSites.FindBySiteID(siteID);
                // Each optional column is checked with its Is...Null method because the typed
                // getters throw StrongTypingException on DBNull. A null argument is written back
                // as DBNull.Value.
                adapter.UpdateQuery(row.Name,
                    row.IsPersonNull() ? null : row.Person,
                    row.IsMobileNull() ? null : row.Mobile,
                    row.IsTelephoneNull() ? null : row.Telephone,
                    row.IsFaxNull() ? null : row.Fax,
                    row.IsAddressNull() ? null : row.Address,
                    row.IsMemosNull() ? null : row.Memos,
                    row.ProjectID,
                    siteID);
            }
        }

        public override DataRow getDataRow(int keyID)
        {
            MDBManager manager = IMDBManager as MDBManager;

            DataRow[] rows = manager.RepositoryDataSet.ConSites.Select("SiteID=" + keyID);
            if (rows.Length == 0) return null;

            return rows[0];
        }

        /// <summary>
        /// Fill clears the cached table before reloading, so rows fetched earlier no longer belong
        /// to it.
        /// </summary>
        public override void refreshTable()
        {
            MDBManager manager = IMDBManager as MDBManager;
            var adapter = manager.AdapterManager.ConSitesTableAdapter;
            lock (manager.dbAccessLock)
            {
                adapter.Fill(manager.RepositoryDataSet.ConSites);
            }
        }
    }
}
