using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeMex._2008.core.dataBase {
    /// <summary>
    /// Base for one data section: shared IMDBManager access plus row-copy helpers, with the
    /// per-table operations left abstract and numbered to match the subclasses.
    /// </summary>
    abstract class AbsDataBaseSection : IDataBaseSection {
        IMDBManager _iMdbManager = null;

        #region abstract method and field
        //1
        public abstract List<DataInfo> getChildDataInfos(int key);

        //2
        public abstract string getName(int key);

        //3
        public abstract constants.DataStateType getDataStateType(int key);

        #region About DataRow

        //4
        public abstract DataRow getDataRow(int keyID);

        //5
        public abstract DataRow getDataRow(int keyID, int tableIndex);

        //6
        public abstract DataRow newDataRow();//No keyID

        //7
        public abstract DataRow newDataRow(int tableIndex);//No keyID

        //8
        /// <summary> 根据给定row复制一个新row（usually for copy and past function）</summary>
        public abstract DataRow copyDataRow(DataRow dataRow);//No keyID

        //9
        public abstract DataRow copyDataRow(DataRow dataRow, int tableIndex);//No keyID

        //10
        /// <summary> parentID = DataIfo.KeyID/p> </summary>
        public abstract void setParentID(DataRow dataRow, int parentID);//No keyID

        #endregion

        #region About DataInfo

        //11
        /// <summary> will add dataRow into relevant DataTable</summary>
        /// <remarks>
        /// Will check DataType of given dataInfo
        /// Will firstly check (use exist row if check success):
        ///     Dates,DatesTable : is there any same measureDate &BankID is same as this.BankID,if so return DataInfo
        ///     ConDates,ConDatesTable: is there any same measureDate &BankID is same as this.BankID,if so return DataInfo
        ///     Banks,BanksTable:is there any same Name& SiteID is same as this.SiteID ,if so return DataInfo
        ///     ConBanks,ConBanksTable:is there any same Name& SiteID is same as this.SiteID ,if so return DataInfo
        /// then will add dataRow into dataTable and return DataInfo.
        /// </remarks>
        public abstract DataInfo AddDataRow(DataRow dataRow);

        //12
        /// <summary> tableIndex is needed by dataSet</summary>
        /// <remarks>
        /// Will check DataType of given dataInfo
        /// Will firstly check (use exist row if check success):
        ///     Dates,DatesTable : is there any same measureDate &BankID is same as this.BankID,if so return DataInfo
        ///     ConDates,ConDatesTable: is there any same measureDate &BankID is same as this.BankID,if so return DataInfo
        ///     Banks,BanksTable:is there any same Name& SiteID is same as this.SiteID ,if so return DataInfo
        ///     ConBanks,ConBanksTable:is there any same Name& SiteID is same as this.SiteID ,if so return DataInfo
        /// then will add dataRow into dataTable and return DataInfo.
        /// </remarks>
        public abstract DataInfo AddDataRow(DataRow dataRow, int tableIndex);

        //13
        /// <summary> delete relevant dataInfo</summary>
        public abstract void delete(DataInfo info);

        //14
        /// <summary> delete all child dataRow relevent with given parent DataInfo</summary>
        public abstract void deleteByParent(DataInfo parentInfo);

        #endregion

        #region About Database
        //15
        /// <summary> save dataRow of givne tableIndex</summary>
        public abstract void update(int tableIndex);
        #endregion
        #region About DataTable

        //16
        /// <summary> refresh DataTable </summary>
        public abstract void refreshTable();

        //17
        /// <summary> refresh DataTable at given tableIndex </summary>
        public abstract void refreshTable(int tableIndex);
        #endregion

        #endregion

        #region constructor
        public AbsDataBaseSection() {
        }

        public AbsDataBaseSection(IMDBManager imdbManager) {
            _iMdbManager = imdbManager;
        }
        #endregion

        #region property
        /// <summary>
        /// Reading before a manager is set throws at once, so every section built with the
        /// parameterless constructor needs this property assigned before use.
        /// </summary>
        public IMDBManager IMDBManager {
            get {
                if(_iMdbManager ==null) {
                    throw new NullReferenceException("iMdbManger is null");
                }
                return _iMdbManager;
            }
            set {
                _iMdbManager = value;
            }
        }
        #endregion

        #region protected method
        /// <summary>
        /// Copies by ordinal with no schema check, so both rows must share the column layout; an
        /// out-of-range index throws.
        /// </summary>
        protected void copyColume( DataRow dest, DataRow src, int columIndex) {
            dest[columIndex] = src[columIndex];
        }

        /// <summary>
        /// Copies only when the source has the column, so rows from a narrower table copy the
        /// common columns and skip the rest without throwing.
        /// </summary>
        protected void copyColume(DataRow dest, DataRow src, string columName) {
            if(src.Table.Columns.Contains(columName)) {
                dest[columName] = src[columName];
            }
        }
        #endregion
    }
}
