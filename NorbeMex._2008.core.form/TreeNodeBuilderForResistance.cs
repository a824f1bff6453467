/*
 * Builds the resistance tree's root entries and works out status icons for project, site and bank
 * nodes. Roots come from project rows whose ParentID is null or 0. getIconTypeByNode walks a
 * subtree recursively: a bank's icon comes from its stored state, and a site or project takes the
 * largest enum value among its children, so a bank warning or failure can rise to the projects
 * above. Timings are written to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Data;

namespace NorbeMex._2008.core.form
{
    class TreeNodeBuilderForResistance : AbsTreeNodeBuilder
    {

        /// <summary>
        /// Turns each root project row into a DataInfo tagged RESISTANCE/PROJECT that shares this
        /// builder's iMdbManager.
        /// </summary>
        protected override List<DataInfo> getRootDataInfos()
        {
            RepositoryDataSet.ProjectsRow[] rootRows = getRootRows();
            List<DataInfo> infos = new List<DataInfo>();
            DataInfo info;

            foreach (RepositoryDataSet.ProjectsRow row in rootRows)
            {
                info = new DataInfo();

                info.IMdbManager = this.iMdbManager;
                info.DataCategory = DataCategory.RESISTANCE;
                info.DataType = DataType.PROJECT;
                info.KeyID = row.ProjectID;
                // A null ParentID is stored as 0, matching the root filter that treats null and 0
                // alike.
                info.ParentKeyID = (row.IsParentIDNull()) ? 0 : row.ParentID;
                info.State = (NodeState)row.State;

                infos.Add(info);
            }

            return infos;
        }

        public override void upDateIcons()
        {
        }

        /// <summary>
        /// Sets the node's image and selected-image index, then returns the state translated to the
        /// parent's level: a bank reports a SITE value, a site reports a PROJECT value, and a
        /// project reports its own value.
        /// </summary>
        private NorbeMex._2008.core.constants.DataStateType getIconTypeByNode(TreeNode node)
        {
            object nodeTag = node.Tag;
            DataInfo info = nodeTag as DataInfo;

            MDBManager mdbMgr = iMdbManager as MDBManager;
            DataInfo tag = (DataInfo)node.Tag;

            Stopwatch sw = Stopwatch.StartNew();

            switch (tag.DataType)
            {
                case DataType.BANK:

                    // The bank row is found by category, type and key from the node's DataInfo,
                    // and the state enum is cast straight to an image index.
                    RepositoryDataSet.BanksRow bank = mdbMgr.getDataRow(tag.DataCategory, tag.DataType, tag.KeyID) as RepositoryDataSet.BanksRow;
                    DataStateType bankIconIndex = getBankIconIndex(bank);

                    node.ImageIndex = (int)bankIconIndex;
                    node.SelectedImageIndex = (int)bankIconIndex;

                    sw.Stop();
                    Console.WriteLine("getIconTypeByNode - BANK {0} - {1:##,0}", bank.Name, sw.ElapsedMilliseconds);

                    // 儲存區，傳回HasTest，還是Waiting，還是啥的
                    switch (bankIconIndex)
                    {
                        case DataStateType.BANK_WARN:
                            return DataStateType.SITE_WARN;
                        case DataStateType.BANK_BAD:
                            return DataStateType.SITE_BAD;
                        default:
                            return DataStateType.SITE;
                    }

                case DataType.SITE:

                    NorbeMex._2008.core.constants.DataStateType siteIconIndex = DataStateType.SITE;

                    Console.WriteLine("getIconTypeByNode - Site {0} start", ((DataInfo)node.Tag).Name);

                    // 先取得此 node 底下 child nodes 的 icon index
                    foreach (TreeNode child in node.Nodes)
                    {
                        DataStateType childState = getIconTypeByNode(child);

                        // Children are compared by numeric enum value, so a child replaces the
                        // running state only when its value is larger. Example: banks returning
                        // SITE and SITE_WARN leave the site at SITE_WARN if that value exceeds
                        // SITE, and the site then reports PROJECT_WARN.
                        if (childState > siteIconIndex)
                            siteIconIndex = childState;
                    }

                    node.ImageIndex = (int)siteIconIndex;
                    node.SelectedImageIndex = (int)siteIconIndex;

                    // The elapsed time includes the recursive calls for all children.
                    sw.Stop();
                    Console.WriteLine("getIconTypeByNode - Site {0} - {1:##,0}", ((DataInfo)node.Tag).Name, sw.ElapsedMilliseconds);

                    // Any site state other than SITE_WARN or SITE_BAD reports plain PROJECT.
                    switch (siteIconIndex)
                    {
                        case DataStateType.SITE_WARN:
                            return DataStateType.PROJECT_WARN;
                        case DataStateType.SITE_BAD:
                            return DataStateType.PROJECT_BAD;
                        default:
                            return DataStateType.PROJECT;
                    }

                case DataType.PROJECT:

                    Console.WriteLine("getIconTypeByNode - Project {0} start", ((DataInfo)node.Tag).Name);
                    NorbeMex._2008.core.constants.DataStateType prjIconIndex = DataStateType.PROJECT;
                    // 先取得此 node 底下 child nodes 的 icon index
                    foreach (TreeNode child in node.Nodes)
                    {
                        DataStateType childState = getIconTypeByNode(child);

                        // A site child or nested project child returns a PROJECT-level value, so
                        // it compares directly against prjIconIndex.
                        if (childState > prjIconIndex)
                            prjIconIndex = childState;
                    }

                    node.ImageIndex = (int)prjIconIndex;
                    node.SelectedImageIndex = (int)prjIconIndex;

                    sw.Stop();
                    Console.WriteLine("getIconTypeByNode - Project {0} - {1:##,0}", ((DataInfo)node.Tag).Name, sw.ElapsedMilliseconds);

                    return prjIconIndex;


                // Other node types keep their icon and count as plain PROJECT.
                default:

                    return DataStateType.PROJECT;
            }
        }

        private RepositoryDataSet.ProjectsRow[] getRootRows()
        {
            MDBManager mdbManager = this.iMdbManager as MDBManager;
            // Selects rows with a null or zero ParentID, that is, top-level projects.
            string filter = "IsNull(ParentID, 0) = 0";

            return mdbManager.RepositoryDataSet.Projects.Select(filter) as RepositoryDataSet.ProjectsRow[];
        }

        private DataStateType getBankIconIndex(RepositoryDataSet.BanksRow bank)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The state is fetched through iMdbManager by site and bank ID; only FAIL and WARNING
            // raise the icon above plain BANK.
            NodeState state = iMdbManager.getBankState(bank.SiteID, bank.BankID);
            sw.Stop();

            Console.WriteLine("getBankIconIndex - {0} - {1:##,0} ms", state, sw.ElapsedMilliseconds);

            if (state == NodeState.FAIL)
            { return DataStateType.BANK_BAD; }
            else if (state == NodeState.WARNING)
            { return DataStateType.BANK_WARN; }

            return DataStateType.BANK;
        }
    }
}
