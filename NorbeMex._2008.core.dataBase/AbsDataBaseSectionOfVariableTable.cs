/*
 * Counterpart of the single-table base, for sections whose rows are spread over several tables
 * picked by an index. The key-only members are sealed here and each throws
 * NotImplementedException, except getChildDataInfos, so subclasses implement only the overloads
 * that take a table index.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace NorbeMex._2008.core.dataBase
{
    abstract class AbsDataBaseSectionOfVariableTable : AbsDataBaseSection
    {
        public AbsDataBaseSectionOfVariableTable()
            : base()
        {
        }

        public AbsDataBaseSectionOfVariableTable(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// Returns a new empty list instead of throwing, so any walk over the tree finds no
        /// children below rows of this kind.
        /// </summary>
        public sealed override System.Collections.Generic.List<DataInfo> getChildDataInfos(int key)
        {
            return new List<DataInfo>();
        }

        public sealed override string getName(int key)
        {
            throw new NotImplementedException();
        }

        public sealed override NorbeMex._2008.core.constants.DataStateType getDataStateType(int key)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Rows here need a table index as well as a key; DataInfo.DataRow supplies one for cells.
        /// </summary>
        public sealed override DataRow getDataRow(int keyID)
        {
            throw new NotImplementedException();
        }

        public sealed override DataRow newDataRow()
        {
            throw new NotImplementedException();
        }

        public sealed override DataRow copyDataRow(DataRow dataRow)
        {
            throw new NotImplementedException();
        }

        public sealed override DataInfo AddDataRow(DataRow dataRow)
        {
            throw new NotImplementedException("it's not support cell type");
        }

        public sealed override void delete(DataInfo info)
        {
            throw new NotImplementedException();
        }

        public sealed override void refreshTable()
        {
            throw new NotImplementedException();
        }
    }
}
