/*
 * Writes a device's bank and cell readings into an MDB database on a BackgroundWorker and reports
 * percent progress as rows are added. The caller sets MdbPath, Ibex, TesterName and
 * HasConnectionData, calls createDataBase, sets the completion and progress handlers, and then
 * calls doExportAsync. The worker first adds an information row, then optional connection records,
 * then resistance records. Each of these passes adds a project, a site, and per bank a bank row, a
 * date row and the result rows. Both passes share one running step counter, so progress keeps
 * rising across them.
 */
using NorbeMex._2008.core;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;

using Ibex.core.data;

using System;
using System.ComponentModel;
using System.Data;

namespace IBEX3000
{
    public class MDBExportHelper
    {
        private static readonly TraceHelper trace = new TraceHelper("MDBExportHelper");
        /// <summary>
        /// The worker reads this manager's RepositoryDataSet and sections, so createDataBase must
        /// have loaded a file before doExportAsync runs.
        /// </summary>
        MDBManager _mdbManager = new MDBManager();

        /// <summary>
        /// Stays null until the first doExportAsync call and is replaced by a new worker on every
        /// later call.
        /// </summary>
        private BackgroundWorker _exportDbWorker;
      

        #region ----------------------------param--------------------------------------



        private string _testerName;
        /// <summary>
        /// テスター名の取得/設置
        /// </summary>
        public string TesterName
        {
            get { return _testerName; }
            set { _testerName = value; }
        }

        private IBex _ibex;
        /// <summary>
        /// IBex情報取得/設定
        /// </summary>
        public IBex Ibex
        {
            get { return _ibex; }
            set { _ibex = value; }
        }

        private string _mdbPath;
        /// <summary>
        /// mdbファイルの取得/設置
        /// </summary>
        public string MdbPath
        {
            get { return _mdbPath; }
            set { _mdbPath = value; }
        }

        private bool _hasConnectionData;
        /// <summary>
        /// 接続抵抗結果出力に要不の取得/設置
        /// </summary>
        public bool HasConnectionData
        {
            get { return _hasConnectionData; }
            set { _hasConnectionData = value; }
        }

        /// <summary>
        /// Read only when doExportAsync builds the worker, so a handler set after that call does
        /// not reach an export already started.
        /// </summary>
        private RunWorkerCompletedEventHandler _exportCompleted;
        /// <summary>
        /// 出力の①タスクの完了時間ハンドラの取得/設置
        /// </summary>
        public RunWorkerCompletedEventHandler ExportCompleted
        {
            get { return _exportCompleted; }
            set { _exportCompleted = value; }
        }

        private ProgressChangedEventHandler _exportPrograss;
        /// <summary>
        /// 出力の①タスクの提示状態ハンドラの取得/設置
        /// </summary>
        public ProgressChangedEventHandler ExportPrograss
        {
            get { return _exportPrograss; }
            set { _exportPrograss = value; }
        }

        /// <summary>
        /// 出力の①タスクの処理状態情報
        /// </summary>
        public bool IsBusy
        {
            get
            {
                // Before any export has been started there is no worker, so the helper reports
                // that it is not busy.
                if (_exportDbWorker == null)
                    return false;
                return _exportDbWorker.IsBusy;
            }
        }

        #endregion


        #region ------------------------------funtions-----------------------------------

        /// <summary>
        /// 创建一个新的数据库文件
        /// </summary>
        public void createDataBase()
        {
            // MdbPath must be set before this call, because the file is created at that path and
            // then loaded.
            _mdbManager.createDataBase(MdbPath, false);
            _mdbManager.ShowPrograss = false;

            _mdbManager.loadDatabase();
        }

        /// <summary>
        /// 非同期でデータを出力する
        /// </summary>
        public void doExportAsync()
        {
            if (_exportDbWorker != null)
            {
                // Disposing a BackgroundWorker does not cancel work that is still running, and
                // IsBusy shows whether the old one is.
                _exportDbWorker.Dispose();
            }
            _exportDbWorker = new BackgroundWorker();

            _exportDbWorker.WorkerReportsProgress = true;
            // Handlers are attached to a fresh worker on each call, so they do not pile up across
            // repeated exports.
            _exportDbWorker.DoWork += _exportDbWorker_DoWork;
            if (ExportCompleted != null) _exportDbWorker.RunWorkerCompleted += ExportCompleted;
            if (ExportPrograss != null) _exportDbWorker.ProgressChanged += ExportPrograss;
            _exportDbWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 出力の①タスクの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _exportDbWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The count starts at 3, covering the information row and the resistance project and
            // site. One more is added for each resistance cell with data. For example, two banks
            // with 4 and 5 such cells give 3 + 9 = 12.
            int totalCount = 3;
            int downloadTotalCount = 0;
            foreach (BankData bank in Ibex.IbexData.BankDatas)
            {
                if (bank.hasDatas())
                {
                    foreach (CellData cells in bank.CellDatas)
                    {
                        if (cells.hasDatas())
                        {
                            downloadTotalCount++;
                            totalCount++;
                        }
                    }
                }
            }

            // With connection data, the connection project step and each connection cell with an
            // impedance reading are counted as well.
            if (HasConnectionData)
            {
                totalCount++;
                // The hasImped filter matches saveDatabaseOFConnection, which reports progress
                // once per such cell. With 4 such cells, the earlier 12 becomes 12 + 1 + 4 = 17.
                foreach (BankData bank in Ibex.ConnectionBankDataList)
                {
                    if (bank.hasDatas())
                    {
                        foreach (CellData cells in bank.CellDatas)
                        {
                            if (cells.hasImped())
                            {
                                totalCount++;
                            }
                        }
                    }
                }
            }

            // step is the number passed to the next ReportProgress and is incremented after each
            // report.
            int step = 1;

            RepositoryDataSet dbDataSet = _mdbManager.RepositoryDataSet;

            #region ダウンロードクラス

            // One information row with Version 1.1 is added and written through updateInfoMation
            // before any project rows.
            RepositoryDataSet.ExmonsInfomationRow infoRow = dbDataSet.ExmonsInfomation.NewExmonsInfomationRow();
            infoRow.Version = 1.1;
            dbDataSet.ExmonsInfomation.Rows.Add(infoRow);
            _mdbManager.updateInfoMation();

            // With step 1 of a total of 12, this reports 8 percent.
            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));


            // DateTime.Today has a zero time part, so every date row from this export gets the
            // same date value, not a per-reading time.
            DateTime measureDateTime = DateTime.Today;


            // Connection records are written first, and the step they return carries into the
            // resistance pass so progress continues from there.
            step = saveDatabaseOFConnection(totalCount, step, this._mdbManager, dbDataSet, measureDateTime);

            step = saveDatabaseOFResistance(totalCount, step, this._mdbManager, dbDataSet, measureDateTime);
            #endregion


        }

        /// <summary>
        /// Adds the resistance project and site, then for each bank with data a bank row under the
        /// site and a date row under that bank, then one result row per cell with data. It returns
        /// the advanced step for the caller.
        /// </summary>
        private int saveDatabaseOFResistance(int totalCount, int step, MDBManager mdbManager,  RepositoryDataSet dbDataSet,DateTime measurdDate)
        {
            IDataBaseSection projects = _mdbManager.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.PROJECT);
            var proRow = dbDataSet.Projects.NewProjectsRow();
            proRow.Name = "Measurement";
            proRow.ParentID = 0;
            // The KeyID of each returned DataInfo becomes the parent key of the next level:
            // project to site, site to bank, bank to date.
            DataInfo proInfo = projects.AddDataRow(proRow);

            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));
            
            IDataBaseSection sites = _mdbManager.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.SITE);
            RepositoryDataSet.SitesRow siteRow = dbDataSet.Sites.NewSitesRow();
            siteRow.Name = "NewSite";
            siteRow.ProjectID = proInfo.KeyID;
            DataInfo siteInfo = sites.AddDataRow(siteRow);
            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));

            IDataBaseSection banks = _mdbManager.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.BANK);
            IDataBaseSection datas = _mdbManager.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.DATE);
            IDataBaseSection results = _mdbManager.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.CELL);
            foreach (BankData bankData in Ibex.IbexData.BankDatas)
            {
                if (bankData.hasDatas())
                {
                    //如果有接续测量结果
                    //且还包含了这个bank的数据
                    //此bank的数据跳过不添加
                    if (HasConnectionData && Ibex.ConnectionBankDataList.Contains(bankData))
                    {
                        continue;
                    }

                    RepositoryDataSet.BanksRow bankRow = dbDataSet.Banks.NewBanksRow();
                    bankRow.Name = bankData.Name.ToString();
                    bankRow.Place = bankData.Place.ToString();
                    bankRow.Maker = bankData.Maker.ToString();
                    bankRow.Model = bankData.Model.ToString();
                    bankRow.Quantity = bankData.Capacity + "";
                    bankRow.Memos = bankData.Memo.ToString();


                    AlramData tAlram = bankData.AlramData;
                    // Imped_unit and Imped_Standard both receive ImpedanceStandard, alarm2
                    // receives the fail level and alarm1 the warning level.
                    bankRow.Imped_unit = tAlram.ImpedanceStandard;
                    bankRow.imped_alarm2 = tAlram.ImpedanceFail;
                    bankRow.Imped_alarm1 = tAlram.ImpedanceWarning;
                    bankRow.top_volt_alarm = tAlram.OverVoltage;
                    bankRow.bottom_volt_alarm = tAlram.UnderVoltage;
                    bankRow.temper_alarm = tAlram.Temperature;
                    bankRow.Imped_Standard = bankRow.Imped_unit;
                    bankRow.SiteID = siteInfo.KeyID;
                    DataInfo bankInfo = banks.AddDataRow(bankRow);
                    RepositoryDataSet.DatesRow dateRow = dbDataSet.Dates.NewDatesRow();
                    dateRow.BankID = bankInfo.KeyID;
                    dateRow.MeasureDate = measurdDate;
                    // The tester name is written only when the tester option is on; otherwise the
                    // column keeps the new row's default.
                    if (CommonOption.Instance.IsSupportTester)
                    {
                        dateRow.Tester = TesterName;
                    }
                    DataInfo dateInfo = datas.AddDataRow(dateRow);

                    // cellIndex counts every cell, including those without data, so CellName keeps
                    // the cell's position in the bank. If only cells 1 and 3 have data, their rows
                    // get CellName 1 and 3.
                    int cellIndex = 0;
                    foreach (CellData cellData in bankData.CellDatas)
                    {
                        cellIndex++;
                        if (cellData.hasDatas())
                        {
                            // Result rows are created and added under the site's KeyID; their link
                            // to a bank goes through DateID.
                            System.Data.DataRow cr = results.newDataRow(siteInfo.KeyID);
                            cr["CellName"] = cellIndex;
                            // Only readings the cell actually has are written, and any other
                            // reading column stays unset.
                            if (cellData.hasImped())
                            {
                                cr["InternalResist"] = cellData.ImpedanceValue;
                            }
                            if (cellData.hasVolt())
                            {
                                cr["Voltage"] = cellData.VoltageValue;
                            }
                            if (cellData.hastemp())
                            {
                                cr["Temperature"] = cellData.TemperatureValue;
                            }
                            cr["DateID"] = dateInfo.KeyID;
                            results.AddDataRow(cr, siteInfo.KeyID);
                            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));
                        }
                    }

                    // The result rows are written per bank, once all of that bank's cells have
                    // been added.
                    results.update(siteInfo.KeyID);
                }
            }

            return step;
        }

        /// <summary>
        /// Returns step unchanged when HasConnectionData is false, which matches a totalCount that
        /// then includes no connection steps.
        /// </summary>
        private int saveDatabaseOFConnection(int totalCount, int step, MDBManager mdbManager, RepositoryDataSet dbDataSet,DateTime measurdDate)
        {
            if (!HasConnectionData)
            {
                return step;
            }

            IDataBaseSection conProjects = _mdbManager.getDataBsaseSectioin(DataCategory.CONNECTION,
                                                                            DataType.PROJECT);
            var conProRow = dbDataSet.ConProjects.NewConProjectsRow();
            conProRow.Name = "Connection";
            conProRow.ParentID = 0;
            DataInfo conProInfo = conProjects.AddDataRow(conProRow);
            // Progress is reported after the project row but not after the site row, matching the
            // single connection step counted in totalCount.
            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));

            IDataBaseSection conSites = _mdbManager.getDataBsaseSectioin(DataCategory.CONNECTION,
                                                                            DataType.SITE);
            RepositoryDataSet.ConSitesRow conSiteRow = dbDataSet.ConSites.NewConSitesRow();
            conSiteRow.Name = "NewSite";
            conSiteRow.ProjectID = conProInfo.KeyID;
            DataInfo conSiteInfo = conSites.AddDataRow(conSiteRow);

            IDataBaseSection conBanks = _mdbManager.getDataBsaseSectioin(DataCategory.CONNECTION,
                                                                 DataType.BANK);

            IDataBaseSection conDatas = _mdbManager.getDataBsaseSectioin(DataCategory.CONNECTION,
                                                                 DataType.DATE);

            IDataBaseSection conResults = _mdbManager.getDataBsaseSectioin(DataCategory.CONNECTION,
                                                                 DataType.CELL);

            // Every connection bank with data is written here; these are the same banks the
            // resistance pass skips when HasConnectionData is set.
            foreach (BankData bankData in Ibex.ConnectionBankDataList)
            {
                if (bankData.hasDatas())
                {

                    RepositoryDataSet.ConBanksRow conbankRow = dbDataSet.ConBanks.NewConBanksRow();
                    conbankRow.Name = bankData.Name.ToString();
                    conbankRow.Place = bankData.Place.ToString();
                    conbankRow.Maker = bankData.Maker.ToString();
                    conbankRow.Model = bankData.Model.ToString();
                    conbankRow.Quantity = bankData.Capacity + "";
                    conbankRow.Memos = bankData.Memo.ToString();

                    AlramData tAlram = bankData.AlramData;
                    conbankRow.Imped_unit = tAlram.ImpedanceStandard;
                    conbankRow.Imped_alarm2 = tAlram.ImpedanceFail;
                    conbankRow.Imped_alarm1 = tAlram.ImpedanceWarning;
                    conbankRow.top_volt_alarm = tAlram.OverVoltage;
                    conbankRow.bottom_volt_alarm = tAlram.UnderVoltage;
                    conbankRow.temper_alarm = tAlram.Temperature;
                    conbankRow.Imped_Standard = conbankRow.Imped_unit;
                    conbankRow.SiteID = conSiteInfo.KeyID;
                    DataInfo conBankInfo = conBanks.AddDataRow(conbankRow);


                    RepositoryDataSet.ConDatesRow conDateRow = dbDataSet.ConDates.NewConDatesRow();
                    conDateRow.BankID = conBankInfo.KeyID;
                    conDateRow.MeasureDate = measurdDate;
                    if (CommonOption.Instance.IsSupportTester)
                    {
                        conDateRow.Tester = TesterName;
                    }
                    DataInfo conDateInfo = conDatas.AddDataRow(conDateRow);

                    int cellIndex = 0;
                    foreach (CellData cellData in bankData.CellDatas)
                    {
                        cellIndex++;
                        // Only cells with an impedance reading are written here, while the
                        // resistance pass takes any cell with data.
                        if (cellData.hasImped())
                        {

                            System.Data.DataRow crr = conResults.newDataRow(conSiteInfo.KeyID);
                            crr["CellName"] = cellIndex;
                            if (cellData.hasImped())
                            {
                                // The connection impedance value is stored in the same
                                // InternalResist column that the resistance pass fills from
                                // ImpedanceValue.
                                crr["InternalResist"] = cellData.ConnectionImedanceValue;
                            }
                            if (cellData.hasVolt())
                            {
                                crr["Voltage"] = cellData.VoltageValue;
                            }
                            if (cellData.hastemp())
                            {
                                crr["Temperature"] = cellData.TemperatureValue;
                            }
                            crr["DateID"] = conDateInfo.KeyID;
                            conResults.AddDataRow(crr, conSiteInfo.KeyID);

                            _exportDbWorker.ReportProgress(getPrograssPercent(step++, totalCount));
                        }
                    }

                    conResults.update(conSiteInfo.KeyID);

                }
            }

            return step;
        }

        /// <summary>
        /// Gives an integer percent by truncation: step 5 of 17 is 0.294, which gives 29. The
        /// result reaches 100 only when step equals total, and total is never 0 because it starts
        /// at 3.
        /// </summary>
        private int getPrograssPercent(int step, int total)
        {
            double tValue = (double)step / (double)total;
            return (int)(tValue * 100);
        }
        #endregion

    }
}
