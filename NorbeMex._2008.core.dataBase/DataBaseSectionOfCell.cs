/*
 * Keeps battery cell rows under a measurement date: new rows come from a cell table that
 * MDBManager chooses by table index, are copied column by column, and are merged into that table
 * keyed by CellName and DateID. Every method casts IMDBManager to MDBManager to reach the tables,
 * adapters and SQL. A usual sequence is newDataRow or copyDataRow, then setParentID, AddDataRow
 * and finally update to pass the data set to the cell adapter.
 */
using System;
using System.Linq;
using System.Data;
namespace NorbeMex._2008.core.dataBase
{
    class DataBaseSectionOfCell : AbsDataBaseSectionOfVariableTable
    {

        /// <summary>
        /// Category used only by newDataRow to choose which cell table supplies new rows.
        /// </summary>
        private NorbeMex._2008.core.constants.DataCategory _dataCategory;
        
        public DataBaseSectionOfCell()
        {
        }

        public DataBaseSectionOfCell(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }
        /// <summary>
        /// Cell rows point to their parent date through the DateID column, so parentID is a date
        /// key.
        /// </summary>
        public override void setParentID(System.Data.DataRow dataRow, int parentID)
        {
            dataRow["DateID"] = parentID;
        }

        /// <summary>
        /// The row only takes the table's schema and is not added yet; AddDataRow adds it.
        /// </summary>
        public override DataRow newDataRow(int tableIndex)
        {
            MDBManager mb = (IMDBManager as MDBManager);
            DataTable cellTable = mb.getCellTable(_dataCategory, tableIndex);
            return cellTable.NewRow();
        }

        /// <summary>
        /// CellID and DateID are not copied, so the copy needs setParentID before it is passed to
        /// AddDataRow.
        /// </summary>
        public override DataRow copyDataRow(DataRow dataRow, int tableIndex)
        {
            DataRow cellRow = this.newDataRow(tableIndex);
            copyColume(cellRow, dataRow, "CellName");
            copyColume(cellRow, dataRow, "InternalResist");
            copyColume(cellRow, dataRow, "Voltage");
            copyColume(cellRow, dataRow, "Temperature");
            copyColume(cellRow, dataRow, "SgValue");
            copyColume(cellRow, dataRow, "SgUnit");
            copyColume(cellRow, dataRow, "SgtValue");
            copyColume(cellRow, dataRow, "SgtUnit");
            return cellRow;
        }

        /// <summary>
        /// Works as an upsert on CellName plus DateID: a new pair adds the passed row, while an
        /// existing pair keeps the found row, overwrites its seven value columns and leaves the
        /// passed row unattached. Adding cell "C1" under date 5 twice leaves one row holding the
        /// second call's values. A DBNull in CellName or DateID makes the casts throw.
        /// </summary>
        public override DataInfo AddDataRow(DataRow dataRow, int tableIndex)
        {
            DataTable cellTable = getCellTable(tableIndex);
            String cellName = (String)dataRow["CellName"];
            int pID = (int)dataRow["DateID"];
            DataRow[] find_rows = cellTable.Select(
                String.Format("CellName = '{0}' AND DateID = {1}",
                    cellName, pID));
            if (find_rows.Length == 0)
            {
                cellTable.Rows.Add(dataRow);
            }
            else
            {
                DataRow find_row = find_rows[0];
                copyColume(find_row, dataRow, "InternalResist");
                copyColume(find_row, dataRow, "Voltage");
                copyColume(find_row, dataRow, "Temperature");
                copyColume(find_row, dataRow, "SgValue");
                copyColume(find_row, dataRow, "SgUnit");
                copyColume(find_row, dataRow, "SgtValue");
                copyColume(find_row, dataRow, "SgtUnit");
            }
            DataInfo dataInfo = new DataInfo();
            dataInfo.DataCategory = NorbeMex._2008.core.constants.DataCategory.RESISTANCE;
            dataInfo.DataType = DataType.CELL;
            dataInfo.IMdbManager = this.IMDBManager;
            // KeyID is set to -1 rather than read from the row's CellID.
            dataInfo.KeyID = -1;
            dataInfo.ParentKeyID = (int)dataRow["DateID"];
            dataInfo.State = NorbeMex._2008.core.constants.NodeState.UNKNOWN;
            return dataInfo;
        }

        /// <summary>
        /// Looks up a cell by CellID and returns the first match, or null when none is found.
        /// </summary>
        public override DataRow getDataRow(int keyID, int tableIndex)
        {
            IMDBManager mb = this.IMDBManager;
            DataTable cellTable = getCellTable(tableIndex);
            DataRow[] rows = cellTable.Select("CellID=" + keyID);
            if (rows.Length == 0) { return null; }
            else { return rows[0]; }
        }

        /// <summary>
        /// Only a DATE info is accepted and anything else throws. ParentKeyID is read as a BankID
        /// to find the site, and KeyID is used as the DateID in the DELETE.
        /// </summary>
        public override void deleteByParent(DataInfo parentInfo)
        {
            if (parentInfo.DataType != DataType.DATE)
            { throw new Exception("invalid type"); }
            MDBManager mdb = this.IMDBManager as MDBManager;
            int siteID = mdb.RepositoryDataSet.Banks.FindByBankID(parentInfo.ParentKeyID).SiteID;
            // Cell tables are named Cells_S plus the site of the date's bank (ParentKeyID). If that
            // table is missing there is nothing to delete, so the method returns quietly.
            if (!mdb.existTable("Cells_S" + siteID))
            { return; }
            string sql_delete = "DELETE FROM Cells_S"
                + siteID + " WHERE DateID="
                + parentInfo.KeyID;
            mdb.excuteQuery(sql_delete);
        }
        /// <summary>
        /// Sends changes back by passing the whole RepositoryDataSet to the adapter for this table
        /// index.
        /// </summary>
        public override void update(int tableIndex)
        {
            MDBManager mdb = IMDBManager as MDBManager;
            getCellAdapter(tableIndex).Update(mdb.RepositoryDataSet);
        }
        /// <summary>
        /// Reloads the cell table for this index through its adapter.
        /// </summary>
        public override void refreshTable(int tableIndex)
        {
            CellDataAdapter cellAdapter = this.getCellAdapter(tableIndex);
            cellAdapter.Fill();
        }

        /// <summary>
        /// Always asks for the RESISTANCE category's table at the given index.
        /// </summary>
        private DataTable getCellTable(int tableIndex)
        {
            MDBManager mdb = IMDBManager as MDBManager;
            return mdb.getCellTable(
                NorbeMex._2008.core.constants.DataCategory.RESISTANCE,
                tableIndex);
        }
        private CellDataAdapter getCellAdapter(int tableIndex)
        {
            MDBManager mdb = IMDBManager as MDBManager;
            return mdb.getCellAdapter(tableIndex);
        }
    }
}
