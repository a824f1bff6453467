/*
 * Handles connection-category cell rows, which are kept in separate tables chosen by a table
 * index; in the calls shown, that index is a site ID. Rows are created and copied against the
 * chosen table, added or merged by cell name and date, and written back through a
 * ConCellDataAdapter. They are removed per date with a direct DELETE. Cells carry no usable key of
 * their own; a date ID links them to their parent.
 */
using System;
using System.Linq;
using System.Data;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    class DataBaseSectionOfConCell : AbsDataBaseSectionOfVariableTable
    {
        private static TraceHelper trace = new TraceHelper("DataBaseSectionOfConCell");


        /// <summary>
        /// Passed to the manager so that it returns the connection family of cell tables.
        /// </summary>
        private DataCategory _dataCategory = DataCategory.CONNECTION;

        public DataBaseSectionOfConCell()
            : base()
        {
        }

        public DataBaseSectionOfConCell(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// A cell's parent is a date, so the parent's ID goes into DateID.
        /// </summary>
        public override void setParentID(DataRow dataRow, int parentID)
        {
            dataRow["DateID"] = parentID;
        }

        public override System.Data.DataRow newDataRow(int tableIndex)
        {
            return getCellTable(tableIndex).NewRow();
        }

        /// <summary>
        /// Copies only the measured values and leaves CellID and DateID unset, so the caller must
        /// call setParentID before AddDataRow, as MdbCopyDataHelper does.
        /// </summary>
        public override System.Data.DataRow copyDataRow(System.Data.DataRow dataRow, int tableIndex)
        {
            DataRow newRow = newDataRow(tableIndex);
            copyColume(newRow, dataRow, "CellName");
            copyColume(newRow, dataRow, "InternalResist");
            copyColume(newRow, dataRow, "Voltage");
            copyColume(newRow, dataRow, "Temperature");
            copyColume(newRow, dataRow, "SgValue");
            copyColume(newRow, dataRow, "SgUnit");
            copyColume(newRow, dataRow, "SgtValue");
            copyColume(newRow, dataRow, "SgtUnit");

            return newRow;
        }

        public override DataInfo AddDataRow(System.Data.DataRow dataRow, int tableIndex)
        {
            DataTable table = getCellTable(tableIndex);
            string name = (string)dataRow["CellName"];

            int parentID = (int)dataRow["DateID"];
            // Doubles single quotes so that a name such as a'b becomes a''b and stays one literal
            // in the Select filter.
            string filterName = name == null ? null : name.Replace("'", "''");
            DataRow[] rows = table.Select(string.Format("CellName = '{0}' AND DateID = {1}", filterName, parentID));
            // When no row has the same name and date, the passed row is added. Otherwise only
            // InternalResist and Voltage are copied into the existing row, its other values stay,
            // and the passed row is not added.
            if (rows.Length == 0)
            {
                table.Rows.Add(dataRow);
            }
            else
            {
                DataRow existRow = rows[0];
                copyColume(existRow, dataRow, "InternalResist");
                copyColume(existRow, dataRow, "Voltage");
            }

            DataInfo newInfo = new DataInfo();
            newInfo.DataCategory = DataCategory.CONNECTION;
            newInfo.DataType = DataType.CELL;
            newInfo.IMdbManager = IMDBManager;
            newInfo.KeyID = -1; //cell의 경우 keyID가 의미가 없다.
            newInfo.ParentKeyID = parentID;

            return newInfo;
        }

        public override System.Data.DataRow getDataRow(int keyID, int tableIndex)
        {
            MDBManager manager = IMDBManager as MDBManager;

            DataRow[] rows = getCellTable(tableIndex).Select("CellID=" + keyID);
            if (rows.Length == 0) return null;

            return rows[0];
        }

        /// <summary>
        /// Only a date can own cells; the site of its bank (ParentKeyID) chooses the per-site table,
        /// e.g. date 7 of a bank in site 3 clears DateID=7 in ConCells_S3.
        /// </summary>
        public override void deleteByParent(DataInfo parentInfo)
        {
            if (parentInfo.DataType != DataType.DATE) throw new Exception("invalid type");
            
            MDBManager manager = IMDBManager as MDBManager;
            int siteID = manager.RepositoryDataSet.ConBanks.FindByBankID(parentInfo.ParentKeyID).SiteID;
            // A site whose cell table was never created has nothing to delete, so no query is run.
            if (manager.existTable("ConCells_S" + siteID) == false) return;

            string query = "DELETE FROM ConCells_S" + siteID + " WHERE DateID=" + parentInfo.KeyID;
            manager.excuteQuery(query);
        }

        /// <summary>
        /// Called once after a batch of AddDataRow calls (see MdbCopyDataHelper) to push the
        /// pending rows of that table.
        /// </summary>
        public override void update(int tableIndex)
        {
            MDBManager manager = IMDBManager as MDBManager;
            getCellAdapter(tableIndex).Update(manager.RepositoryDataSet);
        }

        public override void refreshTable(int tableIndex)
        {
            this.getCellAdapter(tableIndex).Fill();
        }

        private DataTable getCellTable(int tableIndex)
        {
            MDBManager manager = IMDBManager as MDBManager;
            return manager.getCellTable(_dataCategory, tableIndex);
        }

        private ConCellDataAdapter getCellAdapter(int tableIndex)
        {
            MDBManager manager = IMDBManager as MDBManager;
            return manager.getConCellAdapter(tableIndex);
        }
    }
}
