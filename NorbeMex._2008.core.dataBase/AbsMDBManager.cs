/*
 * Base class for managers of a database file opened through OLE DB, which load and upgrade their
 * data on BackgroundWorker threads. loadDatabaseAsync first runs the subclass's openDatabase and
 * CheckDataTables on the calling thread, then starts a load worker whose DoWork the subclass
 * supplies. UpgradeDataBaseAsync starts an upgrade worker in the same way and passes it the old
 * manager. Inside DoWork, a subclass calls initLoadProgress once with its worker and step count,
 * then nextLoadStep after each step to report a percentage. All data access (rows, states, names,
 * loading and updating) is left abstract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;

using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    public abstract class AbsMDBManager:IMDBManager
    {
        protected String _filePath;
        protected String _fileName;
        protected OleDbConnection _dbConnection;
        protected BackgroundWorker _loadBackgroundWorker;
        protected BackgroundWorker _upgradBankgroundWorker;

        //for load progress
        private BackgroundWorker _prograssWorker;
        protected bool _showPrograss;//是否通知progress事件
        /// <summary>
        /// Kept as doubles so that _step / _totalStep divides as a fraction rather than truncating
        /// to zero.
        /// </summary>
        protected double _totalStep;
        /// <summary>
        /// Holds the number of the next step to report, starting at 1.
        /// </summary>
        protected double _step;

        #region Abstract Functions
        public abstract IDataBaseSection getDataBsaseSectioin(DataCategory dataCategory, DataType dataType);
        public abstract double getAvgAlarmValue(DataInfo bankInfo);
        public abstract NodeState getBankState(int siteID, int bankID);
        public abstract List<DataInfo> getChildDataInfos(DataInfo selectedInfo);
        public abstract String getDataName(DataInfo dataInfo);
        public abstract DataStateType getDataStateType(DataInfo selectedInfo);

        public abstract void delete(DataInfo info);
        public abstract DataRow getDataRow(DataCategory dataCategory, DataType dataType, int keyID);
        public abstract DataRow getDataRow(DataInfo info);
        public abstract DataRow newDataRow(DataCategory dataCategory, DataType dataType);
        public abstract void update(DataInfo info);
        public abstract void update(DataCategory dataCategory, DataType dataType, int key);
        public abstract void load(DataInfo info);//加载节点(电池组或基站）下的电池或电池组
        public abstract void load(DataCategory dataCategory, DataType dataType);//加载所有相应类别的电池组或电池

        protected abstract void LoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e);
        protected abstract void UpgradeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e);

        protected abstract void openDatabase(String filePath);
        protected abstract bool CheckDataTables();
        #endregion Abstract Function

        #region Database Load&Close
        /// <summary>
        /// Each call builds a new worker and attaches the given handlers to it. An open or
        /// table-check failure throws CannotOpenDBException before the worker starts, so the caller
        /// sees it synchronously and no completion event fires.
        /// </summary>
        public void loadDatabaseAsync(String filePath, ProgressChangedEventHandler prograssHandler, RunWorkerCompletedEventHandler completeEventHandler)
        {
            _loadBackgroundWorker = new BackgroundWorker();
            _loadBackgroundWorker.WorkerReportsProgress = true;
            _loadBackgroundWorker.WorkerSupportsCancellation = true;
            _loadBackgroundWorker.DoWork += new DoWorkEventHandler(LoadBackgroundWorker_DoWork);
            if (prograssHandler != null)
            {
                _loadBackgroundWorker.ProgressChanged += prograssHandler;
            }
            if (completeEventHandler != null)
            {
                _loadBackgroundWorker.RunWorkerCompleted += completeEventHandler;
            }


            try
            {
                // Only OleDbException is turned into CannotOpenDBException; any other exception
                // passes through unchanged.
                openDatabase(filePath);
            }
            catch (OleDbException)
            {
                throw new CannotOpenDBException();
            }

            if (!CheckDataTables())
            {
                throw new CannotOpenDBException();
            }

            // No argument is passed, so LoadBackgroundWorker_DoWork has to work from the
            // instance's fields.
            _loadBackgroundWorker.RunWorkerAsync();
        }

        public bool IsDataLoading
        {
            get
            {
                // False before the first load, while _loadBackgroundWorker is still null.
                return (_loadBackgroundWorker != null && _loadBackgroundWorker.IsBusy);
            }
        }

        /// <summary>
        /// Unlike loading, this opens and checks nothing first and supports no cancellation.
        /// </summary>
        public void UpgradeDataBaseAsync(IMDBManager oldManager, ProgressChangedEventHandler prograssHandler, RunWorkerCompletedEventHandler completeEventHandler)
        {
            _upgradBankgroundWorker = new BackgroundWorker();
            _upgradBankgroundWorker.WorkerReportsProgress = true;
            _upgradBankgroundWorker.DoWork += new DoWorkEventHandler(UpgradeBackgroundWorker_DoWork);
            if (prograssHandler != null)
            {
                _upgradBankgroundWorker.ProgressChanged += prograssHandler;
            }
            if (completeEventHandler != null)
            {
                _upgradBankgroundWorker.RunWorkerCompleted += completeEventHandler;
            }

            // oldManager arrives as e.Argument in UpgradeBackgroundWorker_DoWork.
            _upgradBankgroundWorker.RunWorkerAsync(oldManager);
        }

        public bool IsUpgrading
        {
            get
            {
                return (_upgradBankgroundWorker != null && _upgradBankgroundWorker.IsBusy);
            }
        }

        public String FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                this._filePath = value;
                // A null value throws here.
                this._fileName = System.IO.Path.GetFileName(this._filePath);
            }
        }

        public String FileName
        {
            get
            {
                return this._fileName;
            }
        }

        /// <summary>
        /// The 1% report is sent even when _showPrograss is false. The worker must have
        /// WorkerReportsProgress set, which both workers here do.
        /// </summary>
        protected void initLoadProgress(BackgroundWorker worker, int totalStep)
        {
            _prograssWorker = worker;
            _totalStep = totalStep;
            _step = 1;

            if (_prograssWorker != null)
                _prograssWorker.ReportProgress((int)(1));
        }

        protected void nextLoadStep()
        {
            if (_prograssWorker != null && _showPrograss)
                _prograssWorker.ReportProgress((int)((_step++) / _totalStep * 100));
        }

        protected void closeDatabase()
        {
            // Throws if _dbConnection was never assigned.
            this._dbConnection.Close();
        }
        #endregion Database Load & Close

        #region Others
        /// <summary>
        /// Only controls nextLoadStep; the first report from initLoadProgress is not affected.
        /// </summary>
        public bool ShowPrograss
        {
            get
            {
                return this._showPrograss;
            }
            set
            {
                this._showPrograss = value;
            }
        }


        #endregion Others
    }
}
