/*
 * Moves resistance-category measurement dates between the Dates table and the database through the
 * shared MDBManager. The flow matches the connection dates: a date's column 2 names its bank, and
 * that bank's column 15 names the site whose resistance cell table supplies the child cells.
 * AddDataRow reuses a date with the same day and bank or inserts one, update rewrites a date by
 * key, and delete marks the row and then hands the date and its site to DeleteHelper. Unlike the
 * connection version, the DataInfos it produces carry State set to UNKNOWN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// IDataBaseSecion implementation for Dates:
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
    class DataBaseSectionOfDates : AbsDataBaseSectionOfUniqTable {
        #region constructor
        public DataBaseSectionOfDates() {
        }

        public DataBaseSectionOfDates(IMDBManager imdbManager)
            : base(imdbManager) {
        }
        #endregion  
       
        #region  IDataBaseSection implementation
        //1
        public override List<DataInfo> getChildDataInfos(int key) {
            List<DataInfo> childDataInfos = new List<DataInfo>();

            // The site is resolved first because resistance cells are stored per site, and that
            // site's table is filled only when checkCells returns false.
            int siteID = getSiteID(key);
            MDBManager mdbManager = IMDBManager as MDBManager;
            if(!mdbManager.checkCells(constants.DataCategory.RESISTANCE, siteID)) {
                mdbManager.fillCells(constants.DataCategory.RESISTANCE, siteID);
            }
            DataTable cellTable = mdbManager.getCellTable(constants.DataCategory.RESISTANCE, siteID);
            // A missing or empty cell table yields an empty list.
            if(cellTable == null || cellTable.Rows.Count == 0) {
                return childDataInfos;
            }
            // Only cells whose DateID equals this key become RESISTANCE/CELL DataInfos, keyed by
            // the CellID column, which must hold a boxed int.
            DataRow[] cellRows = cellTable.Select("DateID=" + key);

            DataInfo curDataInfo;
            foreach(DataRow curRow in cellRows) {
                //DateID,CellID,X,start,end,unit,inOrNot,[close],wire,memo
                curDataInfo = new DataInfo();
                curDataInfo.IMdbManager = IMDBManager;
                curDataInfo.DataCategory = constants.DataCategory.RESISTANCE;
                curDataInfo.DataType = DataType.CELL;
                curDataInfo.KeyID = ( int ) curRow["CellID"];
                curDataInfo.ParentKeyID = key;
                curDataInfo.State = constants.NodeState.UNKNOWN; //singel cellof parentYear is filled that reset the state
                childDataInfos.Add(curDataInfo);
            }
            return childDataInfos;
        }

        //2
        public override string getName(int key) {
            RepositoryDataSet.DatesRow DatesRow = getDataRow(key) as RepositoryDataSet.DatesRow;
            // The label uses the current culture's short date pattern; a missing key makes the
            // null row throw here.
            return DatesRow.MeasureDate.ToString("d");
        }

        //3
        public override constants.DataStateType getDataStateType(int key) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The result is DATE for every key, and the row lookup does not affect it.
            DataRow thisRow = getDataRow(key) as RepositoryDataSet.DatesRow;
            return constants.DataStateType.DATE;
        }

        #region About DataRow
        //6
        public override DataRow newDataRow() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The new row has the Dates schema but is not in the table; AddDataRow inserts its
            // values.
            return mdbManager.RepositoryDataSet.Dates.NewRow();
        }

        //8
        public override DataRow copyDataRow(DataRow dataRow) {
            // MeasureDate and, if the source has more than three columns, Tester are copied.
            // Column 0 is not copied, and column 2 (BankID) is left for setParentID, so the copy
            // can be pasted under another bank.
            DataRow destDataRow = newDataRow();
            destDataRow[1] = dataRow[1];//MeasureDate
            int CONSTANT_COLUM_TESTER = 3;
            if(dataRow.ItemArray.Length > CONSTANT_COLUM_TESTER) {
                destDataRow[CONSTANT_COLUM_TESTER] = dataRow[CONSTANT_COLUM_TESTER];//Tester can be null
            }
            return destDataRow;
        }

        //10
        public override void setParentID(DataRow dataRow, int parentID) {
            // Column 2 is the BankID, the same column getSiteID reads.
            dataRow[2] = parentID;
        }
        #endregion

        #region About DataInfo
        //11
        public override DataInfo AddDataRow(DataRow dataRow) {
            RepositoryDataSet.DatesRow DatesRow = dataRow as RepositoryDataSet.DatesRow;
            // Rows from another table are rejected here before any lookup or write.
            if(DatesRow == null) {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The filter is built with InvariantCulture so {0:d} is a month/day/year literal
            // between # marks, which the DataTable expression syntax expects. A date already
            // stored for the same bank on the same day is reused rather than inserted again.
            DataRow[] rows = mdbManager.RepositoryDataSet.Dates.Select(
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "MeasureDate=#{0:d}# AND BankID={1}",
                    DatesRow.MeasureDate, DatesRow.BankID));
            RepositoryDataSet.DatesRow usedDateRow = null;
            if(rows.Length == 0) {
                RepositoryDataSetTableAdapters.DatesTableAdapter datesTableAdapter = mdbManager.AdapterManager.DatesTableAdapter;
                lock(mdbManager.dbAccessLock) {
                    // Only the row's values are inserted, with today for a missing MeasureDate and
                    // an empty string for a missing Tester. Fill then loads the stored row, and
                    // the passed row itself is never added to the table.
                    datesTableAdapter.Insert(DatesRow.IsMeasureDateNull() ? DateTime.Today : DatesRow.MeasureDate,
                                             DatesRow.BankID,
                                             DatesRow.IsTesterNull() ? "" : DatesRow.Tester);
                    datesTableAdapter.Fill(mdbManager.RepositoryDataSet.Dates);
                }
                // The largest DateID is taken as the row just inserted, so new keys must be higher
                // than all existing ones.
                DataRow[] addedDateRows = mdbManager.RepositoryDataSet.Dates.Select(
                    "DateID = Max(DateID)");
                usedDateRow = addedDateRows[0] as RepositoryDataSet.DatesRow;
            } else {
                // On a match the database is not written and the first matching row is returned.
                usedDateRow = rows[0] as RepositoryDataSet.DatesRow;
            }

            DataInfo retDataInfo = new DataInfo();
            retDataInfo.DataCategory = constants.DataCategory.RESISTANCE;
            retDataInfo.DataType = DataType.DATE;
            retDataInfo.IMdbManager = IMDBManager;
            retDataInfo.KeyID = usedDateRow.DateID;
            retDataInfo.ParentKeyID = usedDateRow.BankID;
            retDataInfo.State = constants.NodeState.UNKNOWN; //when add item ,reset unionState
            return retDataInfo;
        }
        #endregion

        #region About Database
        //15
        public override void update(int dateID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.DatesTableAdapter adpter = mdbManager.AdapterManager.DatesTableAdapter;

            RepositoryDataSet.DatesRow DatesRow;
            lock(mdbManager.dbAccessLock) {
                // The lookup and UpdateQuery share the lock, and the same defaults as in
                // AddDataRow are applied to null fields.
                DatesRow = mdbManager.RepositoryDataSet.Dates.FindByDateID(dateID);
                adpter.UpdateQuery(DatesRow.IsMeasureDateNull() ? DateTime.Today : DatesRow.MeasureDate,
                             DatesRow.BankID,
                             DatesRow.IsTesterNull() ? "" : DatesRow.Tester,
                             dateID);
            }
        }
        #endregion

        #region About DataTable
        //13
        public override void delete(DataInfo info) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The parent comes from the resistance Banks table, not ConBanks, and its SiteID must
            // be read before the date is removed because DeleteHelper.DeleteDate needs it.
            RepositoryDataSet.BanksRow parentBankRow = mdbManager.RepositoryDataSet.Banks.FindByBankID(info.ParentKeyID);
            int siteID = parentBankRow.SiteID;

            DataRow dataRow = getDataRow(info.KeyID);
            // The date row is only marked deleted, and no per-child delete from the base class
            // runs.
            dataRow.Delete();
            DeleteHelper.DeleteDate(IMDBManager as MDBManager,info.KeyID, siteID);
        }

        //4
        public override DataRow getDataRow(int keyID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Rows already marked deleted do not match, so a deleted date returns null.
            DataRow[] DateRows = mdbManager.RepositoryDataSet.Dates.Select("DateID=" + keyID);
            if(DateRows.Length == 0) {
                return null;
            }
            return DateRows[0];
        }

        //16
        public override void refreshTable() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.DatesTableAdapter adpter = mdbManager.AdapterManager.DatesTableAdapter;
            lock(mdbManager.dbAccessLock) {
                // Refills the Dates table under dbAccessLock.
                adpter.Fill(mdbManager.RepositoryDataSet.Dates);
            }
        }
        #endregion
        #endregion
       
        /// <summary>
        /// Resolves date to bank to site through the RESISTANCE bank section. Example: date 9 with
        /// BankID 3, where bank 3's column 15 holds SiteID 1, returns 1. An unknown date key leaves
        /// dataRow null.
        /// </summary>
        private int getSiteID(int dateKey) {
            DataRow dataRow = getDataRow(dateKey);
            IDataBaseSection iDataBaseSection = IMDBManager.getDataBsaseSectioin(constants.DataCategory.RESISTANCE, DataType.BANK);
            DataRow dateRow = iDataBaseSection.getDataRow(( int ) dataRow[2]);
            return ( int ) dateRow[15];
        }
    }
}
