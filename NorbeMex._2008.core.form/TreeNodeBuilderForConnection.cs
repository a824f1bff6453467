/*
 * Builds the root tree entries for connection projects: it selects ConProjects rows whose ParentID
 * is null or zero and wraps each one as a connection-category project DataInfo bound to
 * iMdbManager.
 */
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.constants;
using System.Collections.Generic;


namespace NorbeMex._2008.core.form
{
    class TreeNodeBuilderForConnection : AbsTreeNodeBuilder
    {
        protected override List<DataInfo> getRootDataInfos()
        {
            RepositoryDataSet.ConProjectsRow[] rows = getRootRows();
            List<DataInfo> list = new List<DataInfo>();
            foreach (RepositoryDataSet.ConProjectsRow row in rows)
            {
                DataInfo di = new DataInfo();
                di.IMdbManager = iMdbManager;
                di.DataCategory = DataCategory.CONNECTION;
                di.DataType = NorbeMex._2008.core.dataBase.DataType.PROJECT;
                di.KeyID = row.ProjectID;
                // A null ParentID is stored as 0, which matches how the root filter treats it.
                di.ParentKeyID = (row.IsParentIDNull()) ? 0 : row.ParentID;
                list.Add(di);
            }
            return list;
        }
        private RepositoryDataSet.ConProjectsRow[] getRootRows()
        {
            // Requires iMdbManager to be an MDBManager, because the as cast yields null otherwise.
            MDBManager mdb = iMdbManager as MDBManager;

            //找出根
            string filterString3 = @"IsNull(ParentID, 0) = 0";
            // IsNull(ParentID, 0) maps null to 0, so rows with no parent and rows with ParentID 0
            // both count as roots.
            return mdb.RepositoryDataSet.ConProjects.Select(filterString3) as RepositoryDataSet.ConProjectsRow[];

        }



        /// <summary>
        /// The body is empty, so this builder changes no icons.
        /// </summary>
        public override void upDateIcons()
        {
        }
    }


}
