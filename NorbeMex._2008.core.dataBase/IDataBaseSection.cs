/*
 * Sets out the contract for one level of the data tree: making, copying, adding, reading,
 * deleting, saving and reloading rows. The overloads that take an index serve levels whose data is
 * spread over several tables. Children are found by the parent's key.
 */
using System.Collections.Generic;
using System.Data;

namespace NorbeMex._2008.core.dataBase
{
    public interface IDataBaseSection
    {
        IMDBManager IMDBManager
        { get; set;}

        //Select xx.ParentID=key
        List<DataInfo> getChildDataInfos(int key);

        DataRow newDataRow();
        DataRow newDataRow(int tableIndex);

        DataInfo AddDataRow(DataRow dataRow);
        DataInfo AddDataRow(DataRow dataRow, int tableIndex);

        DataRow copyDataRow(DataRow dataRow);
        /// <summary>
        /// The cell implementation receives this second argument as a table index.
        /// </summary>
        DataRow copyDataRow(DataRow dataRow, int siteID);
        
        void setParentID(DataRow dataRow, int parentID);

        /// <summary>
        /// 删除节点树上的所有对应省份节点，更新数据集
        /// </summary>
        /// <remarks>只删除数据集中本地中的数据，线上数据还存在</remarks> 
        /// <param name="info">键值</param>
        void delete(DataInfo info);
        /// <summary>
        /// Removes every child row of the given parent; the cell implementation requires a DATE
        /// parent and throws otherwise.
        /// </summary>
        void deleteByParent(DataInfo parentInfo);
        string getName(int key);
        /// <summary>
        /// 把内容写进对应关系库
        /// </summary>
        void update(int key);

        DataRow getDataRow(int keyID);
        DataRow getDataRow(int keyID, int tableIndex);
        void refreshTable();
        void refreshTable(int tableIndex);

        /// <summary>
        /// Reports the data state for the row with this key.
        /// </summary>
        NorbeMex._2008.core.constants.DataStateType getDataStateType(int key);
    }
}
