/*
 * Exposes the connection-project table of the in-memory repository dataset through the common
 * section interface, so project nodes can be listed, named, created, copied, updated, deleted and
 * reloaded. Reads go to the ConProjects table reached through the manager cast to MDBManager.
 * Writes and reloads go through ConProjectsTableAdapter. AddDataRow, update and refreshTable hold
 * the manager's dbAccessLock around their adapter calls.
 */
using System;
using System.Collections.Generic;
using System.Data;

using NorbeMex._2008.core.dataBase.RepositoryDataSetTableAdapters;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    class DataBaseSectionOfConProjects : AbsDataBaseSectionOfUniqTable
    {
        #region Constructor
        public DataBaseSectionOfConProjects() : base() { }
        public DataBaseSectionOfConProjects(IMDBManager imdbManager)
            : base(imdbManager) { }
        #endregion

        /// <summary>
        /// Builds DataInfo entries for the direct children of project key, and the key must name an
        /// existing row. Child projects from the ConProjects relation come first, then the
        /// project's sites. Each entry keeps its own key and parent key, so the caller can resolve
        /// it again.
        /// </summary>
        public override List<DataInfo> getChildDataInfos(int key)
        {
            List<DataInfo> childList = new List<DataInfo>();
            RepositoryDataSet.ConProjectsRow cProjectsRow = getDataRow(key) as RepositoryDataSet.ConProjectsRow;
            foreach (var row in cProjectsRow.GetConProjectsRows())
            {
                DataInfo info = new DataInfo();
                info.IMdbManager = IMDBManager;
                info.DataCategory = DataCategory.CONNECTION;
                info.DataType = DataType.PROJECT;
                info.KeyID = row.ProjectID;
                info.ParentKeyID = row.ParentID;
                childList.Add(info);
            }
            foreach (var row in cProjectsRow.GetConSitesRows())
            {
                DataInfo info = new DataInfo();
                info.IMdbManager = IMDBManager;
                info.DataCategory = DataCategory.CONNECTION;
                info.DataType = DataType.SITE;
                info.KeyID = row.SiteID;
                info.ParentKeyID = row.ProjectID;
                childList.Add(info);
            }
            return childList;
        }
        public override String getName(int key)
        {
            RepositoryDataSet.ConProjectsRow dataRow = getDataRow(key) as RepositoryDataSet.ConProjectsRow;
            return dataRow.Name;
        }

        /// <summary>
        /// Connection groups keep no state: the plain group icon.
        /// </summary>
        public override DataStateType getDataStateType(int key)
        {
            return DataStateType.PROJECT;
        }

        public override DataRow newDataRow()
        {
            MDBManager manager = IMDBManager as MDBManager;
            return manager.RepositoryDataSet.ConProjects.NewRow();
        }
        /// <summary>
        /// Only column 1 (Name) is carried over. The key and ParentID stay at the new row's
        /// defaults, so the caller sets the parent through setParentID before adding the row.
        /// </summary>
        public override DataRow copyDataRow(DataRow dataRow)
        {
            DataRow newRow = newDataRow();
            newRow[1] = dataRow[1]; //Name              
            return newRow;
        }
        public override void setParentID(DataRow dataRow, int parentID)
        {
            dataRow[2] = parentID; //ParentID
        }
        /// <summary>
        /// Adds the row locally, writes it to the database, then refills the table so the key
        /// assigned by the database shows up in memory. The new key is read as the largest
        /// ProjectID after that reload. Holding the lock keeps other locked accesses from adding
        /// rows between Update and Select.
        /// </summary>
        public override DataInfo AddDataRow(DataRow dataRow)
        {
            RepositoryDataSet.ConProjectsRow cProjRow = dataRow as RepositoryDataSet.ConProjectsRow;
            if (cProjRow == null)
            {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());
            }
            MDBManager manager = IMDBManager as MDBManager;
            ConProjectsTableAdapter tableAdapter = manager.AdapterManager.ConProjectsTableAdapter;
            DataRow[] rows;
            lock (manager.dbAccessLock)
            {
                manager.RepositoryDataSet.ConProjects.Rows.Add(cProjRow);
                tableAdapter.Update(manager.RepositoryDataSet.ConProjects);
                tableAdapter.Fill(manager.RepositoryDataSet.ConProjects);
                rows = manager.RepositoryDataSet.ConProjects.Select("ProjectID = Max(ProjectID)");
            }
            RepositoryDataSet.ConProjectsRow newRow = rows[0] as RepositoryDataSet.ConProjectsRow;
            DataInfo info = new DataInfo();
            info.DataCategory = DataCategory.CONNECTION;
            info.DataType = DataType.PROJECT;
            info.IMdbManager = IMDBManager;
            info.KeyID = newRow.ProjectID;
            info.ParentKeyID = newRow.ParentID;
            return info;
        }
        /// <summary>
        /// Marks the row deleted in the in-memory table first, then passes the same key to
        /// DeleteHelper.
        /// </summary>
        public override void delete(DataInfo info)
        {
            DataRow dataRow = getDataRow(info.KeyID);
            dataRow.Delete();
            DeleteHelper.DeleteConProject(IMDBManager as MDBManager, info.KeyID);            
        }

        /// <summary>
        /// Writes the in-memory Name and ParentID of the project to the database by key, so edits
        /// must be made on the dataset row before this call.
        /// </summary>
        public override void update(int projectID) 
        {
            MDBManager manager = IMDBManager as MDBManager;
            ConProjectsTableAdapter adapter = manager.AdapterManager.ConProjectsTableAdapter;
            lock (manager.dbAccessLock)
            {
                RepositoryDataSet.ConProjectsRow row = manager.RepositoryDataSet.ConProjects.FindByProjectID(projectID);
                adapter.UpdateQuery(row.Name, row.ParentID, projectID);
            }
        }

        /// <summary>
        /// Filters with an expression such as "ProjectID=5". Returns null when no row matches.
        /// </summary>
        public override DataRow getDataRow(int keyID)
        {
            MDBManager manager = IMDBManager as MDBManager;
            DataRow[] rows = manager.RepositoryDataSet.ConProjects.Select("ProjectID=" + keyID);
            return ((rows.Length == 0) ? (null) : (rows[0]));
        }
        /// <summary>
        /// Reloads the whole ConProjects table from the database and replaces the cached rows.
        /// </summary>
        public override void refreshTable()
        {
            MDBManager manager = IMDBManager as MDBManager;
            ConProjectsTableAdapter adapter = manager.AdapterManager.ConProjectsTableAdapter;
            lock (manager.dbAccessLock)
            {
                adapter.Fill(manager.RepositoryDataSet.ConProjects);
            }
        }
    }
}
