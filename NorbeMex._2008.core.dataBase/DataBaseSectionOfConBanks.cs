/*
 * Moves connection-category banks between the ConBanks table of the shared RepositoryDataSet and
 * the database, reaching both through the IMDBManager cast to MDBManager. A row is created
 * detached with newDataRow or copyDataRow and tied to a site with setParentID. AddDataRow then
 * saves it, reloads the table and reports the new bank as a DataInfo. Child listing reads ConDates
 * by BankID, delete marks the row and passes the keys to DeleteHelper, and update rewrites a
 * single bank through the adapter's UpdateQuery. Every adapter call here runs under
 * mdbManager.dbAccessLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// IDataBaseSecion implementation for ConBanks:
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
    ///                    #region About DataTable
    ///                    //16.
    ///                    #endregion
    /// </summary>
    class DataBaseSectionOfConBanks : AbsDataBaseSectionOfUniqTable {
        #region constructor
        public DataBaseSectionOfConBanks() {
        }

        public DataBaseSectionOfConBanks(IMDBManager imdbManager)
            : base(imdbManager) {
        }
        #endregion

        #region  IDataBaseSection implementation
        //1
        public override List<DataInfo> getChildDataInfos(int key) {
            // An unknown key, or a row that is not a ConBanksRow, yields an empty list rather than
            // an error.
            List<DataInfo> childDataInfos = new List<DataInfo>();

            RepositoryDataSet.ConBanksRow ConBanksRow = getDataRow(key) as RepositoryDataSet.ConBanksRow;
            if(ConBanksRow == null) {
                return childDataInfos;
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Children are the ConDates rows carrying this bank's BankID, sorted newest
            // MeasureDate first, and the list keeps that order. Each one becomes a CONNECTION/DATE
            // DataInfo keyed by DateID, with the bank as its parent.
            DataRow[] dateRows = mdbManager.RepositoryDataSet.ConDates.Select(
                                                        "BankID=" + ConBanksRow.BankID,
                                                        "MeasureDate DESC");
            RepositoryDataSet.ConDatesRow[] conDatesRows = dateRows as RepositoryDataSet.ConDatesRow[];
            DataInfo curDataInfo;
            foreach(RepositoryDataSet.ConDatesRow conDatesRow in conDatesRows) {
                curDataInfo = new DataInfo();
                curDataInfo.IMdbManager = IMDBManager;
                curDataInfo.DataCategory = constants.DataCategory.CONNECTION;
                curDataInfo.DataType = DataType.DATE;
                curDataInfo.KeyID = conDatesRow.DateID;
                curDataInfo.ParentKeyID = conDatesRow.BankID;
                childDataInfos.Add(curDataInfo);
            }
            return childDataInfos;
        }

        //2
        public override string getName(int key) {
            RepositoryDataSet.ConBanksRow ConBanksRow = getDataRow(key) as RepositoryDataSet.ConBanksRow;
            // Precondition: the key must exist in the loaded table, otherwise the null row makes
            // this line throw.
            return ConBanksRow.Name;
        }

        //3
        public override constants.DataStateType getDataStateType(int key) {
            throw new NotImplementedException();
        }

        #region About DataRow
        //6
        public override DataRow newDataRow() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // NewRow returns a row with the ConBanks schema that is not yet in the table;
            // AddDataRow is what adds it.
            return mdbManager.RepositoryDataSet.ConBanks.NewRow();
        }

        //8
        public override DataRow copyDataRow(DataRow dataRow) {
            // Columns 1 to 14 are copied by position, so this depends on the table's column order.
            // Column 0 is not copied. Column 15, the parent site, is left for setParentID, so a
            // pasted bank can be attached to a different site.
            DataRow destDataRow = newDataRow();
            destDataRow[1] = dataRow[1];//Name
            destDataRow[2] = dataRow[2];//Place
            destDataRow[3] = dataRow[3];//Maker
            destDataRow[4] = dataRow[4];//Model
            destDataRow[5] = dataRow[5];//Quantity
            destDataRow[6] = dataRow[6];//Memos
            destDataRow[7] = dataRow[7];//Cell
            destDataRow[8] = dataRow[8];//Imped_unit
            destDataRow[9] = dataRow[9];//Imped_alarm1
            destDataRow[10] = dataRow[10];//Imped_alarm2
            destDataRow[11] = dataRow[11];//bottom_volt_alarm
            destDataRow[12] = dataRow[12];//top_volt_alarm
            destDataRow[13] = dataRow[13];//temper_alarm
            destDataRow[14] = dataRow[14];//Imped_Standard
            return destDataRow;
        }

        //10
        public override void setParentID(DataRow dataRow, int parentID) {
            // Column 15 holds the owning SiteID; AddDataRow reads it back as SiteID for
            // ParentKeyID, and the date sections read it to find a date's site.
            dataRow[15] = parentID;
        }
        #endregion

        #region About DataInfo
        //11
        public override DataInfo AddDataRow(DataRow dataRow) {
            // Only typed ConBanksRow instances are accepted; rows made by this section's
            // newDataRow are of that type.
            RepositoryDataSet.ConBanksRow conBanksRow = dataRow as RepositoryDataSet.ConBanksRow;
            if(conBanksRow == null) {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow.ToString());
            }
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Every call adds a new row, and no lookup for an existing bank is made first.
            mdbManager.RepositoryDataSet.ConBanks.Rows.Add(conBanksRow);
            RepositoryDataSetTableAdapters.ConBanksTableAdapter adapter = mdbManager.AdapterManager.ConBanksTableAdapter;
            // Update writes every pending change in the ConBanks table, not only this row. Fill
            // then reloads the table so stored keys appear. Both run under dbAccessLock so they do
            // not interleave with other adapter calls guarded by the same lock.
            lock(mdbManager.dbAccessLock) {

                adapter.Update(mdbManager.RepositoryDataSet.ConBanks);
                adapter.Fill(mdbManager.RepositoryDataSet.ConBanks);
            }
            // The row with the largest BankID is taken as the one just inserted. Example: with
            // existing keys 3 and 7 and the new bank stored as 8, the filter returns bank 8. This
            // works only while each new key is higher than every existing one.
            DataRow[] addedConbankRows = mdbManager.RepositoryDataSet.ConBanks.Select(
                "BankID = Max(BankID)");
            RepositoryDataSet.ConBanksRow usedConBanksRow = addedConbankRows[0] as RepositoryDataSet.ConBanksRow;

            DataInfo retDataInfo = new DataInfo();
            retDataInfo.DataCategory = constants.DataCategory.CONNECTION;
            retDataInfo.DataType = DataType.BANK;
            retDataInfo.IMdbManager = IMDBManager;
            retDataInfo.KeyID = usedConBanksRow.BankID;
            // ParentKeyID is the SiteID, which delete later passes to DeleteHelper as the parent
            // key.
            retDataInfo.ParentKeyID = usedConBanksRow.SiteID;
            return retDataInfo;
        }

        //13
        public override void delete(DataInfo info) {
            // The base class's per-child loop is not used here. The row is marked deleted and
            // DeleteHelper.DeleteConBank receives the bank key together with its site key.
            DataRow dataRow = getDataRow(info.KeyID);
            dataRow.Delete();

            DeleteHelper.DeleteConBank(IMDBManager as MDBManager,info.KeyID, info.ParentKeyID);
        }
        #endregion

        #region About Database
        //15
        public override void update(int bankID) {
            // The argument is a BankID, not a table index.
            MDBManager mdbManager = IMDBManager as MDBManager;
            RepositoryDataSetTableAdapters.ConBanksTableAdapter adapter = mdbManager.AdapterManager.ConBanksTableAdapter;

            RepositoryDataSet.ConBanksRow conbankRow;
            lock(mdbManager.dbAccessLock) {
                conbankRow = mdbManager.RepositoryDataSet.ConBanks.FindByBankID(bankID);
                // Optional text fields are sent as null and Cell as a null int?, while each unset
                // impedance or alarm field is written as 0. Example: a bank with no Imped_alarm1
                // is saved with 0 there. The lookup and the write share one lock.
                adapter.UpdateQuery(conbankRow.Name,
                            conbankRow.IsPlaceNull() ? null : conbankRow.Place,
                            conbankRow.IsMakerNull() ? null : conbankRow.Maker,
                            conbankRow.IsModelNull() ? null : conbankRow.Model,
                            conbankRow.IsQuantityNull() ? null : conbankRow.Quantity,
                            conbankRow.IsMemosNull() ? null : conbankRow.Memos,
                            conbankRow.IsCellNull() ? null : ( int? ) conbankRow.Cell,
                            conbankRow.IsImped_unitNull() ? 0 : Convert.ToDecimal(conbankRow.Imped_unit),
                            conbankRow.IsImped_alarm1Null() ? 0 : Convert.ToDecimal(conbankRow.Imped_alarm1),
                            conbankRow.IsImped_alarm2Null() ? 0 : Convert.ToDecimal(conbankRow.Imped_alarm2),
                            conbankRow.Isbottom_volt_alarmNull() ? 0 : Convert.ToDecimal(conbankRow.bottom_volt_alarm),
                            conbankRow.Istop_volt_alarmNull() ? 0 : Convert.ToDecimal(conbankRow.top_volt_alarm),
                            conbankRow.Istemper_alarmNull() ? 0 : Convert.ToDecimal(conbankRow.temper_alarm),
                            conbankRow.IsImped_StandardNull() ? 0 : Convert.ToDecimal(conbankRow.Imped_Standard),
                            conbankRow.SiteID,
                            bankID);

            }
        }
        #endregion

        #region About DataTable

        //4
        public override DataRow getDataRow(int keyID) {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Select with only a filter skips rows already marked deleted, so a deleted bank
            // returns null here; only the first match is used.
            DataRow[] bankRows = mdbManager.RepositoryDataSet.ConBanks.Select("BankID=" + keyID);
            if(bankRows.Length == 0) {
                return null;
            }
            return bankRows[0];
        }

        //16
        public override void refreshTable() {
            MDBManager mdbManager = IMDBManager as MDBManager;
            // Fill reloads ConBanks from the database under the lock, refreshing rows whose keys
            // match.
            RepositoryDataSetTableAdapters.ConBanksTableAdapter adpter = mdbManager.AdapterManager.ConBanksTableAdapter;
            lock(mdbManager.dbAccessLock) {
                adpter.Fill(mdbManager.RepositoryDataSet.ConBanks);
            }
        }
        #endregion
        #endregion
    }
}
