/*
 * Sets out the contract for the object that owns an open database file and routes work to
 * sections. getDataBsaseSectioin picks the IDataBaseSection for a category and level, and the
 * DataInfo-based methods read, add, delete, update and load data through it. Loading and upgrading
 * run in the background and report through ProgressChangedEventHandler and
 * RunWorkerCompletedEventHandler callbacks, while IsDataLoading and IsUpgrading show whether
 * either is still running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
 
namespace NorbeMex._2008.core.dataBase
{
    public interface IMDBManager
    {
        IDataBaseSection getDataBsaseSectioin(NorbeMex._2008.core.constants.DataCategory dataCategory,
            DataType dataType);
        /// <summary>
        /// 同步更新/ 重载一个准确对应的数据库文件
        /// </summary>
        void loadDatabaseAsync(string filePath, ProgressChangedEventHandler prograssHandler,
            RunWorkerCompletedEventHandler completeEventHandler);

        /// <summary>
        /// Takes another manager as the source of the data to upgrade from.
        /// </summary>
        void UpgradeDataBaseAsync(IMDBManager oldManager,
            ProgressChangedEventHandler prograssHandler,
            RunWorkerCompletedEventHandler completeEventHandler);

        bool IsDataLoading { get; }
        bool IsUpgrading { get; }
        string FilePath {get ;set;}
        string FileName { get; }

        double getAvgAlarmValue(DataInfo bankInfo);
        /// <summary>
        /// Gives a bank's state from its site key and bank key.
        /// </summary>
        NorbeMex._2008.core.constants.NodeState getBankState(int siteID, int bankID);
        List<DataInfo> getChildDataInfos(DataInfo selectedInfo);
        string getDataName(DataInfo dataInfo);
        NorbeMex._2008.core.constants.DataStateType getDataStateType(DataInfo selectedInfo);

        void delete(DataInfo info);
        /// <summary>
        /// Finds the row by category, level and key; the overload below takes the same values from
        /// a DataInfo.
        /// </summary>
        DataRow getDataRow(NorbeMex._2008.core.constants.DataCategory dataCategory, DataType dataType, int keyID);
        DataRow getDataRow(DataInfo info);
        DataRow newDataRow(NorbeMex._2008.core.constants.DataCategory dataCategory, DataType dataType);
        void update(DataInfo info); 
        void update(NorbeMex._2008.core.constants.DataCategory dataCategory, DataType dataType, int key);
        void load(DataInfo info);
        void load(NorbeMex._2008.core.constants.DataCategory dataCategory, DataType dataType);
    }

    /// <summary>
    /// Carries a text message together with its sender.
    /// </summary>
    public delegate void prograssMessageHandler(Object sender, String message);
}
