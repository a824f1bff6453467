/*
 * Manages resistance-category project rows in the Projects table. A project's children are its
 * subprojects, found through the table's self-relation, followed by its sites; both carry their
 * State as a NodeState. Adding and updating write through the Projects adapter under the manager's
 * dbAccessLock. A NULL State is stored and read back as -1, so the State casts do not fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorbeMex._2008.core.dataBase;

using NorbeMex._2008.core.constants;
using System.Data;
using System.Diagnostics;
using NorbeMex._2008.core.dataBase.RepositoryDataSetTableAdapters;

namespace NorbeMex._2008.core.dataBase
{
    class DataBaseSectionOfProjects : AbsDataBaseSectionOfUniqTable
    {
        public DataBaseSectionOfProjects()
            : base()
        {
        }

        public DataBaseSectionOfProjects(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// Subprojects are listed first, then sites. The key must name a project loaded in
        /// Projects.
        /// </summary>
        public override List<DataInfo> getChildDataInfos(int key)
        {
            List<DataInfo> infos = new List<DataInfo>();

            RepositoryDataSet.ProjectsRow row = getDataRow(key) as RepositoryDataSet.ProjectsRow;
            foreach (RepositoryDataSet.ProjectsRow r in row.GetProjectsRows())
            {
                DataInfo newInfo = new DataInfo();
                newInfo.IMdbManager = IMDBManager;
                newInfo.DataCategory = DataCategory.RESISTANCE;
                newInfo.DataType = DataType.PROJECT;
                newInfo.KeyID = r.ProjectID;
                newInfo.ParentKeyID = r.ParentID;
                // State is non-null here because FillBySafety loads a NULL State as -1. A row
                // added locally without a State would make the getter throw StrongTypingException.
                newInfo.State = (NodeState)r.State;
                infos.Add(newInfo);
            }

            foreach (RepositoryDataSet.SitesRow r in row.GetSitesRows())
            {
                DataInfo newInfo = new DataInfo();
                newInfo.IMdbManager = IMDBManager;
                newInfo.DataCategory = DataCategory.RESISTANCE;
                newInfo.DataType = DataType.SITE;
                newInfo.KeyID = r.SiteID;
                newInfo.ParentKeyID = r.ProjectID;
                newInfo.State = (NodeState)r.State;
                infos.Add(newInfo);
            }

            return infos;
        }

        public override string getName(int key)
        {
            RepositoryDataSet.ProjectsRow row = getDataRow(key) as RepositoryDataSet.ProjectsRow;
            return row.Name;
        }

        public override NorbeMex._2008.core.constants.DataStateType getDataStateType(int key)
        {
            RepositoryDataSet.ProjectsRow row = getDataRow(key) as RepositoryDataSet.ProjectsRow;
            return getDataStateTypeOfProject(row);
        }

        public override System.Data.DataRow newDataRow()
        {
            MDBManager manager = IMDBManager as MDBManager;
            return manager.RepositoryDataSet.Projects.NewRow();
        }

        /// <summary>
        /// Copies Name (ordinal 1) and State (3). ProjectID at 0 is left to auto-increment, and
        /// ParentID at 2 comes from setParentID.
        /// </summary>
        public override DataRow copyDataRow(DataRow dataRow)
        {
            DataRow data = newDataRow();
            data[1] = dataRow[1];
            data[3] = dataRow[3];
            return data;
        }

        public override void setParentID(DataRow dataRow, int parentID)
        {
            dataRow[2] = parentID;
        }

        public override DataInfo AddDataRow(DataRow dataRow)
        {
            RepositoryDataSet.ProjectsRow row = dataRow as RepositoryDataSet.ProjectsRow;
            if (row == null) throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());

            MDBManager manager = IMDBManager as MDBManager;

            ProjectsTableAdapter adapter = manager.AdapterManager.ProjectsTableAdapter;
            DataRow[] newRows;
            lock (manager.dbAccessLock)
            {
                // Inserts field values instead of attaching the row, so the passed row never
                // enters the table. ParentID must already be set, since its getter throws
                // StrongTypingException on DBNull, and a null State is stored as -1.
                adapter.Insert(row.Name, row.ParentID, row.IsStateNull() ? -1 : row.State);
                // Reloads with the query that maps a NULL State to -1. The table is cleared first,
                // so rows fetched before this call no longer belong to it.
                adapter.FillBySafety(manager.RepositoryDataSet.Projects);

                // Takes the largest ProjectID as the new project, read inside the lock so that no
                // other insert under the same lock can come between; e.g. with 3, 8 and 9 present,
                // 9 is returned.
                newRows = manager.RepositoryDataSet.Projects.Select("ProjectID = Max(ProjectID)");
            }
            RepositoryDataSet.ProjectsRow newRow = newRows[0] as RepositoryDataSet.ProjectsRow;

            DataInfo newInfo = new DataInfo();
            newInfo.DataCategory = DataCategory.RESISTANCE;
            newInfo.DataType = DataType.PROJECT;
            newInfo.IMdbManager = IMDBManager;
            newInfo.KeyID = newRow.ProjectID;
            newInfo.ParentKeyID = newRow.ParentID;
            newInfo.State = (NodeState)newRow.State;

            return newInfo;
        }

        public override DataRow getDataRow(int keyID)
        {
            MDBManager manager = IMDBManager as MDBManager;

            DataRow[] rows = manager.RepositoryDataSet.Projects.Select("ProjectID=" + keyID);
            if (rows.Length == 0) return null;

            return rows[0];
        }

        public override void delete(DataInfo info)
        {
            // Read before the row is deleted, for the timing line written at the end.
            string name = info.Name;
            Stopwatch deleteCheck = Stopwatch.StartNew();

            var row = getDataRow(info.KeyID);
            row.Delete();

            DeleteHelper.DeleteProject(IMDBManager as MDBManager, info.KeyID);

            deleteCheck.Stop();
            Console.WriteLine("delete project {0}, {1}ms", name, deleteCheck.ElapsedMilliseconds);
        }

        /// <summary>
        /// Writes the cached row's Name, ParentID and State to the database by ID. A null State is
        /// sent as -1, matching Insert.
        /// </summary>
        public override void update(int projectID)
        {
            MDBManager manager = IMDBManager as MDBManager;
            ProjectsTableAdapter adapter = manager.AdapterManager.ProjectsTableAdapter;

            lock (manager.dbAccessLock)
            {
                RepositoryDataSet.ProjectsRow newRow = manager.RepositoryDataSet.Projects.FindByProjectID(projectID);
                adapter.UpdateQuery(newRow.Name, newRow.ParentID, newRow.IsStateNull() ? -1 : newRow.State, projectID);
            }
        }

        public override void refreshTable()
        {
            MDBManager manager = IMDBManager as MDBManager;
            ProjectsTableAdapter adapter = manager.AdapterManager.ProjectsTableAdapter;
            
            lock (manager.dbAccessLock)
            {
                // Uses FillBySafety rather than a plain fill, so null States arrive as -1.
                adapter.FillBySafety(manager.RepositoryDataSet.Projects);
            }
        }
    }
}
