/*
 * Base for sections whose rows live in one fixed table. Every overload that takes a table index is
 * sealed here and throws NotImplementedException, so a subclass implements only the key-based
 * members and cannot be given a per-index table.
 */
using System;
using NorbeMex._2008.core.constants;
using System.Data;

namespace NorbeMex._2008.core.dataBase
{
    abstract class AbsDataBaseSectionOfUniqTable : AbsDataBaseSection
    {
        public AbsDataBaseSectionOfUniqTable()
            : base()
        {
        }

        public AbsDataBaseSectionOfUniqTable(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// Sealed so that table-index calls, such as the cell copy in MdbCopyDataHelper, can only
        /// succeed on a section built on the variable-table base.
        /// </summary>
        public sealed override System.Data.DataRow newDataRow(int tableIndex)
        {
            throw new NotImplementedException();
        }

        public sealed override System.Data.DataRow copyDataRow(System.Data.DataRow dataRow, int tableIndex)
        {
            throw new NotImplementedException();
        }

        public sealed override DataInfo AddDataRow(DataRow dataRow, int tableIndex)
        {
            throw new NotImplementedException("it's not support cell type");
        }

        public sealed override DataRow getDataRow(int keyID, int tableIndex)
        {
            throw new NotImplementedException();
        }

        public sealed override void deleteByParent(DataInfo parentInfo)
        {
            throw new NotImplementedException();
        }

        public sealed override void update(int tableIndex)
        {
            throw new NotImplementedException();
        }

        public sealed override void refreshTable(int tableIndex)
        {
            throw new NotImplementedException();
        }
    }
}
