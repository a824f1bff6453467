/*
 * Maps the Banks table of the repository DataSet into the tree of data items for the resistance
 * category: a bank's key gives its name, its state and its dates as child items, newest first.
 * Lookups read the in-memory Banks table. Adding, updating and refreshing go through the Banks
 * table adapter under the manager's dbAccessLock. Deleting hands the bank and everything below it
 * to DeleteHelper. copyDataRow and setParentID work as a pair to clone a bank under another site:
 * the copy leaves the key for the database and the SiteID for setParentID. The methods reach the
 * DataSet and adapters by casting IMDBManager to MDBManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// IDataBaseSecion implementation for Banks (resistance category); the counterpart of
    /// DataBaseSectionOfConBanks, with the bank's dates as children and the bank state.
    /// </summary>
    class DataBaseSectionOfBanks : AbsDataBaseSectionOfUniqTable {
        #region constructor
        public DataBaseSectionOfBanks(IMDBManager imdbManager)
            : base(imdbManager) {
        }
        #endregion

        #region  IDataBaseSection implementation
        //1
        public override List<DataInfo> getChildDataInfos(int key) {
            // An unknown key gives an empty list, not null, so callers can always iterate the
            // result.
            List<DataInfo> childDataInfos = new List<DataInfo>();

            RepositoryDataSet.BanksRow banksRow = getDataRow(key) as RepositoryDataSet.BanksRow;
            if(banksRow == null) {
                return childDataInfos;
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The filter picks the dates of this bank and the sort puts the newest MeasureDate
            // first, so the children come out in that order.
            RepositoryDataSet.DatesRow[] datesRows = mdbManager.RepositoryDataSet.Dates.Select(
                                                        "BankID=" + banksRow.BankID,
                                                        "MeasureDate DESC") as RepositoryDataSet.DatesRow[];
            DataInfo curDataInfo;
            foreach(RepositoryDataSet.DatesRow datesRow in datesRows) {
                curDataInfo = new DataInfo();
                curDataInfo.IMdbManager = IMDBManager;
                curDataInfo.DataCategory = constants.DataCategory.RESISTANCE;
                curDataInfo.DataType = DataType.DATE;
                curDataInfo.KeyID = datesRow.DateID;
                curDataInfo.ParentKeyID = datesRow.BankID;
                // Each date child starts as UNKNOWN; no state is looked up for dates here.
                curDataInfo.State = constants.NodeState.UNKNOWN;
                childDataInfos.Add(curDataInfo);
            }
            return childDataInfos;
        }

        //2
        public override string getName(int key) {
            RepositoryDataSet.BanksRow banksRow = getDataRow(key) as RepositoryDataSet.BanksRow;
            // The key must exist in the Banks table, since the row is used without a null check.
            return banksRow.Name;
        }

        //3
        public override constants.DataStateType getDataStateType(int key) {
            RepositoryDataSet.BanksRow banksRow = getDataRow(key) as RepositoryDataSet.BanksRow;
            // The state is worked out by the base class's getDataStateTypeOfBank from this row; an
            // unknown key passes it null.
            return getDataStateTypeOfBank(banksRow);
        }

        #region About DataRow
        //6
        public override DataRow newDataRow() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // NewRow gives a detached row with the Banks schema; it is not in the table until it
            // is added elsewhere.
            return mdbManager.RepositoryDataSet.Banks.NewRow();
        }

        //8
        public override DataRow copyDataRow(DataRow dataRow) {
            DataRow destDataRow = newDataRow();
            // Column 0, the key, is left for the database and column 15, the SiteID, for
            // setParentID; the SG limits and the state follow it.
            for(int i = 1; i <= 14; i++) {
                destDataRow[i] = dataRow[i];
            }
            // The bound on Columns.Count lets a source table with fewer columns be copied: with 17
            // columns only column 16 is copied, and columns 17 and 18 keep their defaults.
            for(int i = 16; i <= 18 && i < dataRow.Table.Columns.Count; i++) {
                destDataRow[i] = dataRow[i];
            }
            return destDataRow;
        }

        //10
        public override void setParentID(DataRow dataRow, int parentID) {
            // Column 15 is the SiteID, so this is how a copied bank is attached to its new site.
            dataRow[15] = parentID;
        }
        #endregion

        #region About DataInfo
        //11
        public override DataInfo AddDataRow(DataRow dataRow) {
            // Only a typed BanksRow is accepted, because its typed columns feed the insert below.
            RepositoryDataSet.BanksRow banksRow = dataRow as RepositoryDataSet.BanksRow;
            if(banksRow == null) {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // A bank with the same name in the same site is reused.
            RepositoryDataSet.BanksRow usedBanksRow = mdbManager.RepositoryDataSet.Banks
                .FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.SiteID == banksRow.SiteID && r.Name == banksRow.Name);
            if(usedBanksRow == null) {
                // The arguments follow the adapter's column order; each null column is passed as
                // null, except State, which is written as -1.
                RepositoryDataSetTableAdapters.BanksTableAdapter adapter = mdbManager.AdapterManager.BanksTableAdapter;
                // Holding the lock across the insert and the refill keeps other users of
                // dbAccessLock from reading or writing between them.
                lock(mdbManager.dbAccessLock) {
                    adapter.Insert(banksRow.Name,
                                banksRow.IsPlaceNull() ? null : banksRow.Place,
                                banksRow.IsMakerNull() ? null : banksRow.Maker,
                                banksRow.IsModelNull() ? null : banksRow.Model,
                                banksRow.IsQuantityNull() ? null : banksRow.Quantity,
                                banksRow.IsMemosNull() ? null : banksRow.Memos,
                                banksRow.IsCellNull() ? null : (int?)banksRow.Cell,
                                banksRow.IsImped_unitNull() ? null : (double?)banksRow.Imped_unit,
                                banksRow.IsImped_alarm1Null() ? null : (double?)banksRow.Imped_alarm1,
                                banksRow.Isimped_alarm2Null() ? null : (double?)banksRow.imped_alarm2,
                                banksRow.Isbottom_volt_alarmNull() ? null : (double?)banksRow.bottom_volt_alarm,
                                banksRow.Istop_volt_alarmNull() ? null : (double?)banksRow.top_volt_alarm,
                                banksRow.Istemper_alarmNull() ? null : (double?)banksRow.temper_alarm,
                                banksRow.IsImped_StandardNull() ? null : (double?)banksRow.Imped_Standard,
                                banksRow.SiteID,
                                banksRow.IsSGOverAlarmNull() ? null : (double?)banksRow.SGOverAlarm,
                                banksRow.IsSGUnderAlarmNull() ? null : (double?)banksRow.SGUnderAlarm,
                                banksRow.IsStateNull() ? -1 : banksRow.State);
                    adapter.FillBySafety(mdbManager.RepositoryDataSet.Banks);
                }
                // The refill brings back the database-assigned BankID; the highest BankID is the
                // new bank.
                DataRow[] addedBankRows = mdbManager.RepositoryDataSet.Banks.Select("BankID = Max(BankID)");
                usedBanksRow = addedBankRows[0] as RepositoryDataSet.BanksRow;
            }

            DataInfo retDataInfo = new DataInfo();
            retDataInfo.DataCategory = constants.DataCategory.RESISTANCE;
            retDataInfo.DataType = DataType.BANK;
            retDataInfo.IMdbManager = IMDBManager;
            // When a same-name bank already exists, its key is returned and nothing is inserted,
            // so adding a duplicate yields the existing item.
            retDataInfo.KeyID = usedBanksRow.BankID;
            retDataInfo.ParentKeyID = usedBanksRow.SiteID;
            retDataInfo.State = (constants.NodeState)usedBanksRow.State;
            return retDataInfo;
        }

        //13
        public override void delete(DataInfo info) {
            // Marking the row Deleted first is harmless, because DeleteHelper's removeRows accepts
            // a row that is already Deleted instead of deleting it again.
            DataRow dataRow = getDataRow(info.KeyID);
            // ParentKeyID is the SiteID, which names the cell table of the bank's dates.
            dataRow.Delete();

            DeleteHelper.DeleteBank(IMDBManager as MDBManager, info.KeyID, info.ParentKeyID);
        }
        #endregion

        #region About Database
        //15
        public override void update(int bankID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.BanksTableAdapter adapter = mdbManager.AdapterManager.BanksTableAdapter;

            lock(mdbManager.dbAccessLock) {
                // FindByBankID looks the row up by primary key, and the update writes every column
                // of the in-memory row back, with bankID last as the key of the row to change.
                RepositoryDataSet.BanksRow banksRow = mdbManager.RepositoryDataSet.Banks.FindByBankID(bankID);
                // A null State is written as -1, the same as on insert.
                adapter.UpdateQuery(banksRow.Name,
                            banksRow.IsPlaceNull() ? null : banksRow.Place,
                            banksRow.IsMakerNull() ? null : banksRow.Maker,
                            banksRow.IsModelNull() ? null : banksRow.Model,
                            banksRow.IsQuantityNull() ? null : banksRow.Quantity,
                            banksRow.IsMemosNull() ? null : banksRow.Memos,
                            banksRow.IsCellNull() ? null : (int?)banksRow.Cell,
                            banksRow.IsImped_unitNull() ? null : (double?)banksRow.Imped_unit,
                            banksRow.IsImped_alarm1Null() ? null : (double?)banksRow.Imped_alarm1,
                            banksRow.Isimped_alarm2Null() ? null : (double?)banksRow.imped_alarm2,
                            banksRow.Isbottom_volt_alarmNull() ? null : (double?)banksRow.bottom_volt_alarm,
                            banksRow.Istop_volt_alarmNull() ? null : (double?)banksRow.top_volt_alarm,
                            banksRow.Istemper_alarmNull() ? null : (double?)banksRow.temper_alarm,
                            banksRow.IsImped_StandardNull() ? null : (double?)banksRow.Imped_Standard,
                            banksRow.SiteID,
                            banksRow.IsSGOverAlarmNull() ? null : (double?)banksRow.SGOverAlarm,
                            banksRow.IsSGUnderAlarmNull() ? null : (double?)banksRow.SGUnderAlarm,
                            banksRow.IsStateNull() ? -1 : banksRow.State,
                            bankID);
            }
        }
        #endregion

        #region About DataTable
        //4
        public override DataRow getDataRow(int keyID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // The first row with the key is returned, or null when there is none.
            DataRow[] bankRows = mdbManager.RepositoryDataSet.Banks.Select("BankID=" + keyID);
            if(bankRows.Length == 0) {
                return null;
            }
            return bankRows[0];
        }

        //16
        public override void refreshTable() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.BanksTableAdapter adapter = mdbManager.AdapterManager.BanksTableAdapter;
            lock(mdbManager.dbAccessLock) {
                // Reloads the Banks table from the file under the same lock used for the writes.
                adapter.FillBySafety(mdbManager.RepositoryDataSet.Banks);
            }
        }
        #endregion
        #endregion
    }
}
