/*
 * Moves connection-category measurement dates between the ConDates table and the database through
 * the shared MDBManager. A date belongs to a bank through its column 2, and through that bank's
 * column 15 to a site. getSiteID follows that chain so child cells can be read from the per-site
 * connection cell table. AddDataRow reuses an existing date with the same day and bank or inserts
 * a new one, update rewrites one date by key, and delete marks the row and then passes the date
 * and its site to DeleteHelper. Adapter calls run under dbAccessLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// IDataBaseSecion implementation for ConDates:
    /// 
    ///                    //1.
    ///                    SetChildDataInfo
    ///                    //2.
    ///                    GetName
    ///                    //3.
    ///                    GetDataStateType
    /// 
    ///                    #region About DataRow
    ///                    //4.
    ///                    GetDataRow(keyID)
    ///                    //5.
    ///                    GetDataRow(keyID,0)
    ///                    //6.
    ///                    NewDataRow()
    ///                    //7.
    ///                    NewDataRow(0)
    ///                    //8.
    ///                    CopyDataRow(row)
    ///                    //9.
    ///                    CopyDataRow(row,0)
    ///                    //10.
    ///                    SetParentID(row,parentID)
    ///                    #endregion
    /// 
    ///                    #region About DataInfo
    ///                    //11.
    ///                    AddDataRow(row)
    ///                    //12.
    ///                    AddDataRow(row,0)
    ///                    //13.
    ///                    Delete(info)
    ///                    //14.
    ///                    DeleteByParent(parentInfo)
    ///                    #endregion
    /// 
    ///                    #region About Database
    ///                    //15.
    ///                    update
    ///                    #endregion
    /// 
    ///                    #region About DataTable
    ///                    //16.
    ///                    #endregion
    /// </summary>
    class DataBaseSectionOfConDates : AbsDataBaseSectionOfUniqTable {
        #region constructor
        public DataBaseSectionOfConDates() {
        }

        public DataBaseSectionOfConDates(IMDBManager imdbManager)
            : base(imdbManager) {
        }
        #endregion

        #region  IDataBaseSection implementation
        //1
        public override List<DataInfo> getChildDataInfos(int key) {
            List<DataInfo> childDataInfos = new List<DataInfo>();

            // Cells are kept in one table per category and site, so the site is resolved first,
            // and that table is filled only when checkCells returns false.
            int siteID = getSiteID(key);
            MDBManager mdbManager = IMDBManager as MDBManager;
            if(!mdbManager.checkCells(constants.DataCategory.CONNECTION, siteID)) {
                mdbManager.fillCells(constants.DataCategory.CONNECTION, siteID);
            }
            DataTable cellTable = mdbManager.getCellTable(constants.DataCategory.CONNECTION, siteID);
            // A missing or empty cell table gives an empty list.
            if(cellTable == null || cellTable.Rows.Count == 0) {
                return childDataInfos;
            }
            // Only cell rows whose DateID matches this date become CONNECTION/CELL DataInfos,
            // keyed by CellID with the date as parent. CellID must hold a boxed int for the cast.
            DataRow[] cellRows = cellTable.Select("DateID=" + key);

            DataInfo curDataInfo;
            foreach(DataRow curRow in cellRows) {
                //DateID,CellID,X,start,end,Umax,Umin,isBreak,bkstart,bkend,Uo,test,memo
                curDataInfo = new DataInfo();
                curDataInfo.IMdbManager = IMDBManager;
                curDataInfo.DataCategory = constants.DataCategory.CONNECTION;
                curDataInfo.DataType = DataType.CELL;
                curDataInfo.KeyID = ( int ) curRow["CellID"];
                curDataInfo.ParentKeyID = key;
                childDataInfos.Add(curDataInfo);
            }
            return childDataInfos;
        }

        //2
        public override string getName(int key) {
            RepositoryDataSet.ConDatesRow conDateRow = getDataRow(key) as RepositoryDataSet.ConDatesRow;
            // "d" is the current culture's short date pattern, so the label follows the user's
            // locale. The key must exist, or the null row throws.
            return conDateRow.MeasureDate.ToString("d");
        }

        //3
        public override constants.DataStateType getDataStateType(int key) {
            throw new NotImplementedException();
        }

        #region About DataRow
        //6
        public override DataRow newDataRow() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            return mdbManager.RepositoryDataSet.ConDates.NewRow();
        }

        //8
        public override DataRow copyDataRow(DataRow dataRow) {
            // MeasureDate (column 1) is copied, and Tester (column 3) too when the source has more
            // than three columns. Column 0 is not copied, and column 2, the parent BankID, is left
            // for setParentID. Example: a source with exactly three columns gives a copy with only
            // MeasureDate set.
            DataRow destDataRow = newDataRow();
            destDataRow[1] = dataRow[1];//MeasureDate
            int CONSTANT_COLUM_TESTER = 3;
            if(dataRow.ItemArray.Length > CONSTANT_COLUM_TESTER) {
                destDataRow[CONSTANT_COLUM_TESTER] = dataRow[CONSTANT_COLUM_TESTER];//Tester
            }
            return destDataRow;
        }

        //10
        public override void setParentID(DataRow dataRow, int parentID) {
            // Column 2 is the BankID, and getSiteID reads the same column to find the bank.
            dataRow[2] = parentID;
        }
        #endregion

        #region About DataInfo
        //11
        public override DataInfo AddDataRow(DataRow dataRow) {
            RepositoryDataSet.ConDatesRow conDatesRow = dataRow as RepositoryDataSet.ConDatesRow;
            if(conDatesRow == null) {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // InvariantCulture makes {0:d} a month/day/year literal, the form DataTable
            // expressions expect between # marks, so the lookup does not depend on the user's
            // locale. A row with the same date and bank is reused instead of inserted.
            DataRow[] rows = mdbManager.RepositoryDataSet.ConDates.Select(
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "MeasureDate=#{0:d}# AND BankID={1}",
                    conDatesRow.MeasureDate, conDatesRow.BankID));
            RepositoryDataSet.ConDatesRow usedConDateRow = null;
            if(rows.Length == 0) {
                RepositoryDataSetTableAdapters.ConDatesTableAdapter conDatesTableAdapter = mdbManager.AdapterManager.ConDatesTableAdapter;
                lock(mdbManager.dbAccessLock) {
                    // Only the values of the given row are inserted: today replaces a missing
                    // MeasureDate and an empty string replaces a missing Tester. The passed row
                    // object itself is never added to the table. Fill then brings the stored row
                    // into the DataSet.
                    conDatesTableAdapter.Insert(conDatesRow.IsMeasureDateNull() ? DateTime.Today : conDatesRow.MeasureDate,
                                                conDatesRow.BankID,
                                                conDatesRow.IsTesterNull() ? "" : conDatesRow.Tester);
                    conDatesTableAdapter.Fill(mdbManager.RepositoryDataSet.ConDates);
                }

                // As in the bank section, the highest DateID is taken as the row just inserted.
                DataRow[] addedDateRows = mdbManager.RepositoryDataSet.ConDates.Select(
                    "DateID = Max(DateID)");
                usedConDateRow = addedDateRows[0] as RepositoryDataSet.ConDatesRow;
            } else {
                // On a match nothing is written to the database, and the first matching row
                // supplies the key.
                usedConDateRow = rows[0] as RepositoryDataSet.ConDatesRow;
            }

            DataInfo retDataInfo = new DataInfo();
            retDataInfo.DataCategory = constants.DataCategory.CONNECTION;
            retDataInfo.DataType = DataType.DATE;
            retDataInfo.IMdbManager = IMDBManager;
            retDataInfo.KeyID = usedConDateRow.DateID;
            retDataInfo.ParentKeyID = usedConDateRow.BankID;
            return retDataInfo;
        }
        #endregion

        #region About Database
        //15
        public override void update(int dateID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.ConDatesTableAdapter adpter = mdbManager.AdapterManager.ConDatesTableAdapter;

            RepositoryDataSet.ConDatesRow conDatesRow;
            lock(mdbManager.dbAccessLock) {
                // The lookup and the write share the lock. The same defaults as in AddDataRow
                // apply, so a date with no MeasureDate is saved as today.
                conDatesRow = mdbManager.RepositoryDataSet.ConDates.FindByDateID(dateID);
                adpter.UpdateQuery(conDatesRow.IsMeasureDateNull() ? DateTime.Today : conDatesRow.MeasureDate,
                     conDatesRow.BankID,
                     conDatesRow.IsTesterNull() ? "" : conDatesRow.Tester, dateID);

            }
        }
        #endregion

        #region About DataTable

        //13
        public override void delete(DataInfo info) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The parent bank's SiteID is read before anything is deleted because
            // DeleteHelper.DeleteConDate needs the site. ParentKeyID must name a loaded ConBanks
            // row.
            RepositoryDataSet.ConBanksRow parentBankRow = mdbManager.RepositoryDataSet.ConBanks.FindByBankID(info.ParentKeyID);
            int siteID = parentBankRow.SiteID;

            DataRow dataRow = getDataRow(info.KeyID);
            // This only marks the row; the base class's per-child cascade is not used here.
            dataRow.Delete();

            DeleteHelper.DeleteConDate(IMDBManager as MDBManager,info.KeyID, siteID);
        }

        //4
        public override DataRow getDataRow(int keyID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Deleted rows are skipped by this Select, and only the first match is returned.
            DataRow[] dateRows = mdbManager.RepositoryDataSet.ConDates.Select("DateID=" + keyID);
            if(dateRows.Length == 0) {
                return null;
            }
            return dateRows[0];
        }

        //16
        public override void refreshTable() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.ConDatesTableAdapter adpter = mdbManager.AdapterManager.ConDatesTableAdapter;
            lock(mdbManager.dbAccessLock) {
                // Reloads ConDates under the same lock used for inserts and updates.
                adpter.Fill(mdbManager.RepositoryDataSet.ConDates);
            }
        }
        #endregion
        #endregion

        #region private method
        /// <summary>
        /// Follows date to bank to site. Column 2 of the date row is its BankID, the CONNECTION
        /// bank section returns that bank's row, and that row's column 15 is the SiteID. Example:
        /// date 12 with BankID 4, where bank 4 has SiteID 2, returns 2. An unknown date key leaves
        /// dataRow null.
        /// </summary>
        private int getSiteID(int dateKey) {
            DataRow dataRow = getDataRow(dateKey);
            IDataBaseSection iDataBaseSection = IMDBManager.getDataBsaseSectioin(constants.DataCategory.CONNECTION, DataType.BANK);
            DataRow dateRow = iDataBaseSection.getDataRow(( int ) dataRow[2]);
            return ( int ) dateRow[15];
        }
        #endregion

        //不提供UI交互,因而trace没有render
        private static TraceHelper trace = new TraceHelper(typeof(DataBaseSectionOfConDates).Name);
    }
}
