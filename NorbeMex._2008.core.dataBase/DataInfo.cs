/*
 * A serializable handle to one node of the data tree. Category, type, key and parent key identify
 * the node, while its name, state type, row and children are looked up on demand through the
 * manager it carries. Equality compares category, type and key only.
 */
using System;
using NorbeMex._2008.core.constants;
using System.Data;
using System.Collections.Generic;

namespace NorbeMex._2008.core.dataBase
{
    [Serializable]
    public class DataInfo
    {
        /// <summary>
        /// Not serialized, so a deserialized instance must be given a manager again before any of
        /// the looked-up properties are used.
        /// </summary>
        [NonSerialized]
        private IMDBManager _iMdbManager;
        private DataCategory _dataCategory;
        private DataType _dataType;
        private int _keyID;
        /// <summary>
        /// Key of the parent node in the sections shown: a site for a bank, a project for a site,
        /// and a date for a cell.
        /// </summary>
        private int parentKeyID;

        public List<DataInfo> getChildDataInfos()
        {
            return IMdbManager.getChildDataInfos(this);
        }

        public DataCategory DataCategory
        {
            get { return _dataCategory; }
            set { _dataCategory = value; }
        }

        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        public int KeyID
        {
            get { return _keyID; }
            set { _keyID = value; }
        }

        public int ParentKeyID
        {
            get { return parentKeyID; }
            set { parentKeyID = value; }
        }

        public NodeState State { get; set; }

        public IMDBManager IMdbManager
        {
            get
            {
                return _iMdbManager;
            }
            set
            {
                _iMdbManager = value;
            }
        }

        public DataRow DataRow
        {
            get
            {
                var dataBaseSection = IMdbManager.getDataBsaseSectioin(DataCategory, DataType);
                // A cell also needs its table index. Column 2 of the date row gives the bank ID,
                // and column 15 of the bank row gives the site ID; e.g. date 7 in bank 4 of site 3
                // reads the cell from table 3.
                if (this.DataType == DataType.CELL)
                {
                    var parent = IMdbManager.getDataBsaseSectioin(DataCategory, DataType.DATE);
                    var bank = IMdbManager.getDataBsaseSectioin(DataCategory, DataType.BANK);
                    DataRow parentRow = parent.getDataRow(this.parentKeyID);
                    DataRow bankRow = bank.getDataRow((int)parentRow[2]);
                    return dataBaseSection.getDataRow(KeyID, (int)bankRow[15]);
                }
                
                return dataBaseSection.getDataRow(KeyID);
            }
        }

        public string Name
        {
            get
            {
                return IMdbManager.getDataName(this);
            }
        }

        public DataStateType DataStateType
        {
            get
            {
                return IMdbManager.getDataStateType(this);
            }
        }

        public string KeyName
        {
            get
            {
                return GetKeyName(DataType, KeyID);
            }
        }

        /// <summary>
        /// E.g. type SITE with key 12 gives "SITE_12".
        /// </summary>
        public static string GetKeyName(DataType type, int key)
        {
            return String.Format("{0}_{1}", type, key);
        }

        /// <summary>
        /// ParentKeyID, State and the manager are ignored, so copies of one node held by different
        /// managers compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            DataInfo r = obj as DataInfo;
            if (r == null) return false;
            if (EqualDataType(r) == false) return false;
            if (KeyID != r.KeyID) return false;
            return true;
        }

        public bool EqualDataType(DataInfo info)
        {
            if (_dataCategory != info._dataCategory) return false;
            if (_dataType != info._dataType) return false;
            return true;
        }

        public bool EqualsAll(DataInfo info)
        {
            if (Equals(info) == false) return false;
            if (IMdbManager != info.IMdbManager) return false;
            return true;
        }
    }
}
