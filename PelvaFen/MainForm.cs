/*
 * Hosts the main window and coordinates everything it shows. When the window is first shown it
 * loads the repository database into the main tree, clears and recreates the temp and report
 * folders, optionally asks the user to log on, and starts the background check of bank states.
 * Other database files, whether opened from the explorer or produced by a download, each get their
 * own tree in a tab. Double-clicking a node passes its DataInfo to BankViewHelper, which raises
 * ChangedView so that the toolbar and report menu match the view. Loads are started
 * asynchronously, and the caller then spins on Application.DoEvents until the manager says it has
 * finished. _isCloseLock cancels closing while that happens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using NorbeMex._2008.core;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.Excel;
using NorbeMex._2008.core.form;
using NorbeMex._2008.core.option;
using NorbeMex._2008.User;
using NorbeMex._2008.User.data;
using PelvaFen.Reports;
using PelvaFen.view;
using IBEX3000;

namespace PelvaFen
{
	public partial class MainForm : Form
	{
		#region resource's prop

		/// <summary>
		/// The MDBManager2005 FileName is compared with this name to decide whether an upgraded
		/// file replaces the repository.
		/// </summary>
		private static readonly string REPOSITORY_FILENAME = "Repository2008.mdb";
		/// <summary>
		/// Absolute path StartupPath\data\Repository2008.mdb. chageRepositoryFile overwrites this
		/// file and exportMDBFile reads it.
		/// </summary>
		private static readonly string MDB_PATH = Path.Combine(System.Windows.Forms.Application.StartupPath, Path.Combine("data", REPOSITORY_FILENAME));

		/// <summary>
		/// The same repository file, written with the |DataDirectory| token. Only the startup load
		/// in initDataBase uses this form.
		/// </summary>
		private static readonly string MDB_REPOPATH = "|DataDirectory|\\data\\Repository2008.mdb";

		#endregion resource's prop

		#region PROPERTY

		/// <summary>
		/// MainForm_FormClosing reads this flag. It is set around the startup load in
		/// MainForm_Shown and around the explorer load, and every return path of that handler
		/// clears it again.
		/// </summary>
		private bool _isCloseLock; // 데이타 처리중이면 closing이벤트가 일어나지 못하도록 하기 위해 필요하다.

		/// <summary>
		/// Remembered between downloads so that TesterNameForm opens pre-filled with the last name
		/// entered.
		/// </summary>
		private string _testerName;
		public string TesterName
		{
			get { return this._testerName; }
			set { this._testerName = value; }
		}

		/// <summary>
		/// The constructor registers one view per DataCategory with this helper. Every later view
		/// load, refresh, report and export goes through it.
		/// </summary>
		private BankViewHelper _bankViewHelper = new BankViewHelper();

		private BankViewHelper BankViewHelper
		{
			get { return this._bankViewHelper; }
		}

		private UserManager _userManager;

		/// <summary>
		/// Created lazily over userDataSet1. It is first touched in MainForm_Shown, and only when
		/// user authorisation is enabled.
		/// </summary>
		public UserManager UserManager
		{
			get
			{
				if (this._userManager == null)
				{
					this._userManager = new UserManager(this.userDataSet1);
				}
				return this._userManager;
			}
		}

		#endregion PROPERTY

		#region DataBase관련 변수들

		/// <summary>
		/// Replaced by a new manager each time initDataBase runs. That happens at startup and after
		/// every repository file swap. The manager is then handed to repositoryTreeForm.initialize.
		/// </summary>
		private MDBManager m_DbDataManager;

		#endregion DataBase관련 변수들

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public MainForm()
		{
			// Must run first, because the rest of the constructor uses resistanceView1, toolStrip
			// and printDocument1, which are created here.
			InitializeComponent();

			this.SetTitleWithVersion();

			// SG720 지원 맥스 보유 장비 툴바 버튼 추가
			if (CommonOption.Instance.IsSupportSG)
			{
				// The SG buttons belong to the resistance view but are moved onto the main
				// toolbar. They start hidden, and BankViewHelper_ChangedView later shows them only
				// while the resistance view has data.
				foreach (ToolStripButton sgButton in resistanceView1.GetToolStripButtons())
				{
					this.toolStrip.Items.Add((ToolStripItem)sgButton);
					sgButton.Available = false;
				}
			}

			// Both views are registered before ChangedView is subscribed, so the helper knows each
			// category's view before it raises any change.
			this.BankViewHelper.resistView(DataCategory.RESISTANCE, this.resistanceView1);
			this.BankViewHelper.resistView(DataCategory.CONNECTION, this.connectionView1);
			this.BankViewHelper.ChangedView += new ViewStateHandler(BankViewHelper_ChangedView);
			// PrintDocument margins are in hundredths of an inch, so each side gets half an inch.
			this.printDocument1.DefaultPageSettings.Margins.Left = 50;
			this.printDocument1.DefaultPageSettings.Margins.Right = 50;
			this.printDocument1.DefaultPageSettings.Margins.Top = 50;
			this.printDocument1.DefaultPageSettings.Margins.Bottom = 50;

			// The worker is only configured here. RuntimeContext.StartCheckAllState starts it,
			// both from MainForm_Shown and after items are added to the repository. Its DoWork
			// comes from the repository tree, and its progress and completion are shown in the
			// status strip.
			System.ComponentModel.BackgroundWorker checkAllStateWorker = new System.ComponentModel.BackgroundWorker();
			checkAllStateWorker.WorkerReportsProgress = true;
			checkAllStateWorker.WorkerSupportsCancellation = true;
			checkAllStateWorker.DoWork += this.repositoryTreeForm.GetCheckAllStateDoWorkHandler();
			checkAllStateWorker.ProgressChanged += new ProgressChangedEventHandler(this.checkStateIconsPrograssChange);
			checkAllStateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.checkStateIconsComplete);
			RuntimeContext.Default.CheckAllStateWorker = checkAllStateWorker;
		}

		private void SetTitleWithVersion()
		{
			// When the report type is NOT_USE_REPORT, the title from the designer resources stays
			// unchanged.
			if (CommonOption.Instance.ReportType != CommonOption.REPORT_TYPE.NOT_USE_REPORT)
			{
				if (CommonOption.Instance.isExmonsProPlus)
				{
					this.Text = Properties.Resources.StringTitlePlus;
				}
				else
				{
					this.Text = Properties.Resources.StringTitleDefault;
				}
			}
		}

		#endregion Constructor
		#region Event Handlers

		/// <summary>
		/// Both views raise CheckWarning. The warning-report menu item is shown while a warning
		/// exists and hidden otherwise, and Available is only written when it actually changes.
		/// </summary>
		private void OnBankView_CheckWarning(object obj, bool isWarning)
		{
			if (isWarning)
			{
				if (!this.wanningReportWToolStripMenuItem.Available)
				{
					this.wanningReportWToolStripMenuItem.Available = true;
				}
			}
			else
			{
				if (this.wanningReportWToolStripMenuItem.Available)
				{
					this.wanningReportWToolStripMenuItem.Available = false;
				}
			}
		}

		/// <summary>
		/// Both the SG buttons and the report, history and export items depend on which view is
		/// active and whether it holds data. For example, CONNECTION with data shows the connection
		/// report item and hides the standard one; RESISTANCE with data does the reverse. When
		/// there is no data, only the parent report menu is hidden, and the two sub-items keep
		/// their last state.
		/// </summary>
		private void BankViewHelper_ChangedView(VIEWSTATE viewState, bool haveData)
		{
			// The SG buttons save into the resistance view's shown date.
			foreach (ToolStripButton sgButton in resistanceView1.GetToolStripButtons())
			{
				sgButton.Available = viewState == VIEWSTATE.RESISTANCE && haveData;
			}
			if (viewState == VIEWSTATE.RESISTANCE)
			{
				if (haveData)
				{
					this.ReportButton.Available = true;
					this.HistoryButton.Available = true;
					this.ExcelExportButton.Available = true;
					this.reportToolStripMenuItem.Available = true;
					this.standardReportToolStripMenuItem.Available = true;
					this.connectionReportCToolStripMenuItem.Available = false;
				}
				else
				{
					this.ReportButton.Available = false;
					this.HistoryButton.Available = false;
					this.ExcelExportButton.Available = false;
					this.reportToolStripMenuItem.Available = false;
				}
			}
			else if (viewState == VIEWSTATE.CONNECTION)
			{
				if (haveData)
				{
					this.ReportButton.Available = true;
					this.HistoryButton.Available = true;
					this.ExcelExportButton.Available = true;
					this.reportToolStripMenuItem.Available = true;
					this.standardReportToolStripMenuItem.Available = false;
					this.connectionReportCToolStripMenuItem.Available = true;
				}
				else
				{
					this.ReportButton.Available = false;
					this.HistoryButton.Available = false;
					this.ExcelExportButton.Available = false;
					this.reportToolStripMenuItem.Available = false;
				}
			}
			else
			{
				// Any other state, such as NONE, hides the same four items.
				this.ReportButton.Available = false;
				this.HistoryButton.Available = false;
				this.ExcelExportButton.Available = false;
				this.reportToolStripMenuItem.Available = false;
			}
		}

		/// <summary>
		/// The order matters. The tree is loaded with closing locked, and the temp and report
		/// folders are emptied by being deleted and recreated. Only after that are the optional
		/// features turned on, the user logged on, and the bank-state check started against the
		/// freshly loaded tree.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			this.mdbExplorer1.initalize();

			this._isCloseLock = true;

			this.initResources();

			// Deleting before creating means that no files left in temp or report from an earlier
			// run survive startup.
			DirectoryManager.deleteSubDirectory("temp");
			DirectoryManager.deleteSubDirectory("report");
			DirectoryManager.createSubDirectory("temp");
			DirectoryManager.createSubDirectory("report");

			this._isCloseLock = false;

			if (CommonOption.Instance.IsSupportExcelImport)
			{
				this.ExcelImportButton.Visible = true;
			}

			if (CommonOption.Instance.IsSupportalarmLog)
			{
				this.alarmSetLogToolStripButton.Visible = true;
			}

			// User auth loads users from data\User.mdb into userDataSet1. LogOnForm reads that
			// same dataset.
			if (CommonOption.Instance.IsSupportUserAuth)
			{
				this.userToolStripMenuItem.Visible = true;
				this.UserManager.LoadDatabase(Path.Combine(System.Windows.Forms.Application.StartupPath, Path.Combine("data", "User.mdb")));

				// When the logon dialog ends with anything other than OK, the main form is
				// disposed.
				if (!this.LogOn())
				{
					this.Dispose();
				}
			}

			RuntimeContext.Default.StartCheckAllState();

			// Mono sizes the top tool strip panel to its tallest strip, not to its two rows.
			this.toolStripContainer1.TopToolStripPanel.AutoSize = false;
			this.toolStripContainer1.TopToolStripPanel.Height = this.menuStrip.Height + this.toolStrip.Height;
		}

		/// <summary>
		/// Returns true only when the dialog returns OK. The user-settings menu is shown or hidden
		/// from the session's UserManager authorisation each time this runs.
		/// </summary>
		private bool LogOn()
		{
			using (LogOnForm logOnForm = new LogOnForm())
			{
				logOnForm.DataSource = this.userDataSet1;
				if (logOnForm.ShowDialog(this) == DialogResult.OK)
				{
					var session = UserSessionContainer.Instance.LocalUserSession;
					// The user settings menu shows only for users holding UserAuth.UserManager, and
					// this is decided again on every logon.
					if (session.HaveAuth(UserAuth.UserManager))
					{
						this.settingUserToolStripMenuItem.Visible = true;
					}
					else
					{
						this.settingUserToolStripMenuItem.Visible = false;
					}
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Closing is refused while a database load or repository initialisation is marked as
		/// running.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._isCloseLock)
			{
				e.Cancel = true;
			}
		}

		#endregion Event Handler

		#region 초기화 process

		/// <summary>
		/// RepositoryTreeForm 초기화. databsae데이타 로딩.
		/// </summary>
		private void initResources()
		{
			// Runs at startup and again after chageRepositoryFile. It reloads the database,
			// rebuilds the main tree from the new manager, and then hides the report, history and
			// export items because no bank is loaded yet.
			Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

			// 데이타를 load한다.
			this.initDataBase();

			try
			{
				this.repositoryTreeForm.initialize(this.m_DbDataManager);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
			}

			// These are hidden here whatever the view last showed. They come back only through
			// BankViewHelper_ChangedView.
			this.ReportButton.Available = false;
			this.HistoryButton.Available = false;
			this.ExcelExportButton.Available = false;
			this.reportToolStripMenuItem.Available = false;

			sw.Stop();

			// "{0:##,0}" prints milliseconds with group separators; for example, 12345 becomes
			// "12,345" under an invariant-style culture.
			Console.WriteLine("initResource() {0:##,0} ms", sw.ElapsedMilliseconds);
		}

		/// <summary>
		/// Progress handler for the check-all-state worker. It shows the checking text and moves
		/// the status bar to the reported percentage.
		/// </summary>
		private void checkStateIconsPrograssChange(object sender, ProgressChangedEventArgs e)
		{
			this.statusLabel.Text = Properties.Resources.StringCheckingBankStatus;

			if (!this.statusPrograssBar.Visible)
			{
				this.statusPrograssBar.Visible = true;
			}

			this.statusPrograssBar.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// On error, the message is shown and the status label and bar are left as they were. On
		/// success they are reset. The cursor goes back to Default in both cases.
		/// </summary>
		private void checkStateIconsComplete(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
			}
			else
			{
				this.statusLabel.Text = "";
				this.statusPrograssBar.Value = 0;
				this.statusPrograssBar.Visible = false;
			}

			if (Cursor.Current != Cursors.Default)
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// DataBase 초기화.
		/// </summary>
		private void initDataBase()
		{
			Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

			// A new manager is created on every call. The old one is not reused.
			this.m_DbDataManager = new MDBManager();
			this.LoadMdbDataBase(this.m_DbDataManager, MDB_REPOPATH);

			sw.Stop();

			Console.WriteLine("initDataBase() {0:##,0} ms", sw.ElapsedMilliseconds);
		}

		#endregion 초기화 process

		#region DataBase loading

		/// <summary>
		/// Progress handler for loads of the 2008 format. It also forces the wait cursor, because
		/// the caller keeps pumping messages during the load.
		/// </summary>
		private void InitDataBasePrograssChange(object sender, ProgressChangedEventArgs e)
		{
			this.statusLabel.Text = Properties.Resources.StringLoading;

			if (!this.statusPrograssBar.Visible)
			{
				this.statusPrograssBar.Visible = true;
			}

			this.statusPrograssBar.Value = e.ProgressPercentage;

			if (Cursor.Current != Cursors.WaitCursor)
			{
				Cursor.Current = Cursors.WaitCursor;
			}
		}

		/// <summary>
		/// Completion handler for those loads. It behaves like checkStateIconsComplete and ends the
		/// load on the default cursor.
		/// </summary>
		private void InitDataBase_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
			}
			else
			{
				this.statusLabel.Text = "";
				this.statusPrograssBar.Value = 0;
				this.statusPrograssBar.Visible = false;
			}

			if (Cursor.Current != Cursors.Default)
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion DataBase loading

        /// <summary>
        /// Loads FullName into mdb2008 and returns only once loading is done. Progress and
        /// completion handlers run meanwhile on the UI thread through DoEvents. If
        /// CannotOpenDBException is thrown, the file is treated as the older format: it is read
        /// with MDBManager2005, and its contents are upgraded into mdb2008. OleDbException, and any
        /// exception from the older-format path, go to the caller.
        /// </summary>
        private void LoadMdbDataBase(MDBManager mdb2008, string FullName)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool bMdbVersionMismatched = false;
            try
            {
                mdb2008.loadDatabaseAsync(FullName, InitDataBasePrograssChange, InitDataBase_Completed);

                // User input is also processed during this loop. That is why callers raise
                // _isCloseLock before loading.
                while (mdb2008.IsDataLoading)
                {
                    Application.DoEvents();
                }
            }
            catch (CannotOpenDBException)
            {
                bMdbVersionMismatched = true;
            }
            catch (System.Data.OleDb.OleDbException ex)
            {
                throw ex;
            }

            if (bMdbVersionMismatched)
            {
                try
                {
                    // load 2005
                    Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

                    // No completion handler is passed for the older-format load, so only progress
                    // reaches the status bar.
                    IMDBManager mdb2005 = new MDBManager2005();
                    mdb2005.loadDatabaseAsync(FullName, OldBaseLoadingPrograssChange, null);

                    while (mdb2005.IsDataLoading)
                    {
                        Application.DoEvents();
                    }

                    sw.Stop();

                    Console.WriteLine("load 2005 DB {0:##,0} ms", sw.ElapsedMilliseconds);

                    // DB Version UpGrade
                    sw.Reset();
                    sw.Start();

                    // The upgrade fills mdb2008 from the loaded older-format data, again waiting
                    // in a DoEvents loop until IsUpgrading clears.
                    mdb2008.UpgradeDataBaseAsync(mdb2005, upgradeDataBasePrograssChange, upgradeDataBaseCompleted);
                    while (mdb2008.IsUpgrading)
                    {
                        Application.DoEvents();
                    }

                    sw.Stop();

                    Console.WriteLine("upgrade DB {0:##,0} ms", sw.ElapsedMilliseconds);

                    // The repository file is replaced only when the older-format file was the
                    // repository itself. chageRepositoryFile then also runs initResources again.
                    // For any other file, the upgraded mdb2008 simply goes back to the caller.
                    if (mdb2005.FileName == MainForm.REPOSITORY_FILENAME)
                    {
                        this.chageRepositoryFile(Path.Combine("temp", mdb2008.FileName));
                    }
                }
                catch (CannotOpenDBException ex)
                {
                    // Both exception types are rethrown to the caller.
                    // OnMdbExplorer_NodeMouseDoubleClick catches each and shows its own message.
                    throw ex;
                }
                catch (System.Data.OleDb.OleDbException ex)
                {
                    throw ex;
                }
            }

            // Reached only when no exception escapes.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Right-button double-clicks and nodes that are not database files are ignored. Otherwise
        /// the file is loaded into a new manager and shown as a new temporary tab at index 0.
        /// </summary>
        private void OnMdbExplorer_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            if (this.mdbExplorer1.isMdbSelected == false)
            {
                return;
            }

            this._isCloseLock = true;

            string fileName = this.mdbExplorer1.FileName;
            string m_FullName = this.mdbExplorer1.FilePath;

            MDBManager mdbManager = new MDBManager();

            try
            {
                this.LoadMdbDataBase(mdbManager, m_FullName);
            }
            catch (CannotOpenDBException)
            {
                // By the time this is reached, the older-format fallback in LoadMdbDataBase has
                // also failed.
                MessageBox.Show(string.Format("{0} {1}", Properties.Resources.exceptiongStringOfCannotOpenDb, Properties.Resources.reasonStringOfCannotSupportDB),
                                Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this._isCloseLock = false;
                return;
            }
            catch (System.Data.OleDb.OleDbException)
            {
                MessageBox.Show(string.Format("{0} {1}", Properties.Resources.exceptiongStringOfCannotOpenDb, Properties.Resources.reasonStringOfInvalidDataBaseType),
                                Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this._isCloseLock = false;
                return;
            }

            Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();

            this.createTreeTabPage(mdbManager, fileName, 0);

            sw.Stop();
            Console.WriteLine("create tab {0:##,0} ms", sw.ElapsedMilliseconds);

            this._isCloseLock = false;
        }

        /// <summary>
        /// Progress handler for the older-format load. It behaves the same way as
        /// InitDataBasePrograssChange.
        /// </summary>
        private void OldBaseLoadingPrograssChange(object sender, ProgressChangedEventArgs e)
        {
            this.statusLabel.Text = Properties.Resources.StringLoading;

            if (!this.statusPrograssBar.Visible)
            {
                this.statusPrograssBar.Visible = true;
            }

            this.statusPrograssBar.Value = e.ProgressPercentage;

            if (Cursor.Current != Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
        }

		/// <summary>
		/// Progress handler for the format upgrade, shown under the converting text.
		/// </summary>
		private void upgradeDataBasePrograssChange(object sender, ProgressChangedEventArgs e)
		{
			this.statusLabel.Text = Properties.Resources.StringMdbConverting;

			if (!this.statusPrograssBar.Visible)
			{
				this.statusPrograssBar.Visible = true;
			}

			this.statusPrograssBar.Value = e.ProgressPercentage;

			if (Cursor.Current != Cursors.WaitCursor)
			{
				Cursor.Current = Cursors.WaitCursor;
			}
		}

		/// <summary>
		/// Completion handler for the upgrade. It clears the status bar only on success and always
		/// restores the cursor.
		/// </summary>
		private void upgradeDataBaseCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
			}
			else
			{
				this.statusLabel.Text = "";
				this.statusPrograssBar.Value = 0;
				this.statusPrograssBar.Visible = false;
			}

			if (Cursor.Current != Cursors.Default)
			{
				Cursor.Current = Cursors.Default;
			}
		}

        /// <summary>
        /// First copies every bank's state up to its site and projects, then wraps mdbManager in a
        /// new RepositoryTreeForm inside a new tab in front of the others. Banks are processed in
        /// the order NORMAL, WARNING, FAIL, so when banks share a site the last write wins. For
        /// example, a site with one NORMAL and one FAIL bank ends up FAIL.
        /// </summary>
        private void createTreeTabPage(MDBManager mdbManager, string tabName, int tabIndex)
        {
            RepositoryDataSet.BanksDataTable banks = mdbManager.RepositoryDataSet.Banks;
            // Each filter is "State =" followed by the NodeState value as an integer.
            DataRow[] TreeState_Normal = banks.Select(String.Concat("State =", (int)NodeState.NOMARL));
            DataRow[] TreeState_Warning = banks.Select(String.Concat("State =", (int)NodeState.WARNING));
            DataRow[] TreeState_Failed = banks.Select(String.Concat("State =", (int)NodeState.FAIL));

            CollectStateValue(mdbManager, TreeState_Normal);
            CollectStateValue(mdbManager, TreeState_Warning);
            CollectStateValue(mdbManager, TreeState_Failed);

            try
            {
                // The temporary tree hides the create buttons and shows Add to Repository instead.
                // It shares the main tree's ChangeData and UpdatedDataNode handlers, but
                // double-clicks go to OnTempTreeForm_AfterNodeDoubleClick.
                RepositoryTreeForm tempTreeForm = new RepositoryTreeForm();
                tempTreeForm.CreateButtonsVisible = false;
                tempTreeForm.IsTempRepository = true;
                tempTreeForm.initialize(mdbManager);
                tempTreeForm.AddToRepositoryButtonVisible = true;
                tempTreeForm.ClickAddToRepository += new EventHandler(this.OnTreeForm_ClickAddToRepository);
                tempTreeForm.AfterNodeDoubleClick += new TreeNodeMouseClickEventHandler(this.OnTempTreeForm_AfterNodeDoubleClick);
                tempTreeForm.ChangeData += new ChangeDataEventHandler(this.OnRepositoryTreeForm_ChangeData);
                tempTreeForm.UpdatedDataNode += this.OnRepositoryTreeForm_UpdatedDataNode;
                tempTreeForm.Dock = DockStyle.Fill;
                tempTreeForm.SelectedTabIndex = tabIndex;

                // Inserting at 0 keeps the newest file first, and the new page is filled and named
                // after insertion.
                this.tempTabControl.TabPages.Insert(0, new TabPage());
                this.tempTabControl.TabPages[0].Controls.Add(tempTreeForm);
                this.tempTabControl.TabPages[0].Text = tabName;
                // Mono keeps index 0 on the page it showed, now at 1: it is selected first so that 0 switches.
                this.tempTabControl.SelectedIndex = Math.Min(1, this.tempTabControl.TabCount - 1);
                this.tempTabControl.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure while the tree or tab is being built is shown as a message. In that
                // case the tab may not have been added.
                MessageBox.Show(ex.Message, Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For each bank row, copies its State value to the matching site, that site's project, and
        /// that project's parent project. Each changed row is saved through mdbManager.update under
        /// the RESISTANCE category.
        /// </summary>
        private static void CollectStateValue(MDBManager mdbManager, DataRow[] TreeState)
		{
			foreach (DataRow row in TreeState)
			{
				object stateValue = row["State"];

				DataRow[] site;
				DataRow[] project;
				DataRow[] rootProject;

				// Site
				RepositoryDataSet.SitesDataTable sites = mdbManager.RepositoryDataSet.Sites;
				// The filter is built from the value, so SiteID 7 gives "SiteID=7".
				site = sites.Select(String.Concat("SiteID=", row["SiteID"]));
				if (site.Length != 0)
				{
					site[0]["State"] = stateValue;
					mdbManager.update(DataCategory.RESISTANCE, DataType.SITE, (int)row["SiteID"]);
				};

				// Project
				object projectID = site[0]["ProjectID"];

				RepositoryDataSet.ProjectsDataTable projects = mdbManager.RepositoryDataSet.Projects;
				project = projects.Select(String.Concat("ProjectID=", projectID));
				if (project.Length != 0)
				{
					project[0]["State"] = stateValue;
					mdbManager.update(DataCategory.RESISTANCE, DataType.PROJECT, (int)projectID);
				}

				// RootProject
				object rootProjectID = project[0]["ParentID"];

				// The parent comes from ParentID. When no project has that ID, no root row is
				// written.
				rootProject = projects.Select(String.Concat("ProjectID=", rootProjectID));
				if (rootProject.Length != 0)
				{
					rootProject[0]["State"] = stateValue;
					mdbManager.update(DataCategory.RESISTANCE, DataType.PROJECT, (int)rootProjectID);
				}
			}
		}

        /// <summary>
        /// 임시 뷰에서 메인뷰안으로 넣는다.
        /// </summary>
        private void OnTreeForm_ClickAddToRepository(object sender, EventArgs e)
        {
            // The dialog receives both the main tree and the temporary tree. Whatever it returns,
            // the main tree and the views are refreshed afterwards and the bank-state check is run
            // again.
            RepositoryTreeForm tempTree = sender as RepositoryTreeForm;

            using (RepositoryCommander repoCommander = new RepositoryCommander())
            {
                repoCommander.RepositoryTreeForm = this.repositoryTreeForm;
                repoCommander.TemporaryTreeForm = tempTree;
                repoCommander.ShowDialog(this);


                this.repositoryTreeForm.RefreshAll();
                this.BankViewHelper.refreshView();
                RuntimeContext.Default.StartCheckAllState();
            }
        }

        private void OnTempTreeForm_AfterNodeDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The flag tells the helper whether the node came from the main repository (true,
                // as in the handler below) or from a temporary tree (false).
                this.BankViewHelper.IsReporsitory = false;
                this.BankViewHelper.loadView(e.Node.Tag as DataInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void OnRepositoryTreeForm_AfterNodeDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                this.BankViewHelper.IsReporsitory = true;
                this.BankViewHelper.loadView(e.Node.Tag as DataInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

		/// <summary>
		/// Raised by the main tree and by every temporary tree. Views are refreshed first, and when
		/// that leaves no view selected, the report, history and export items are hidden.
		/// </summary>
		private void OnRepositoryTreeForm_ChangeData(object obj, CHANGE_TYPE type)
		{
			this.BankViewHelper.refreshView();

			if (this.BankViewHelper.selectedView == null)
			{
				this.HistoryButton.Visible = false;
				this.ExcelExportButton.Visible = false;
				this.ReportButton.Visible = false;
				this.reportToolStripMenuItem.Available = false;
			}
		}

		/// <summary>
		/// update된 DataNode의 결과를 반영한다.
		/// </summary>
		private void OnRepositoryTreeForm_UpdatedDataNode(object sender, DataInfoEventArgs e)
		{
			// Events that arrive once the form is disposing, or that carry no DataInfo, are
			// ignored.
			if (this.Disposing || this.IsDisposed || e == null || e.DataInfo == null)
			{
				return;
			}

			this.BankViewHelper.UpdateView(e.DataInfo);
		}

		private void OnHistoryButton_Click(object sender, EventArgs e)
		{
			this.BankViewHelper.showHistory();
		}

		/// <summary>
		/// Export needs both an active view state and a selected view. The chosen path is passed to
		/// the helper, and any exception is shown as an error message.
		/// </summary>
		private void OnExcelExportClick(object sender, EventArgs e)
		{
			if (this.BankViewHelper.CurrentView == VIEWSTATE.NONE)
			{
				return;
			}
			else if (this.BankViewHelper.selectedView == null)
			{
				return;
			}

			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{

				Cursor.Current = Cursors.WaitCursor;

				try
				{
					saveFileDialog.Filter = "Excel Files (*.xls) |*.xls";
					saveFileDialog.FilterIndex = 1;
					saveFileDialog.RestoreDirectory = true;
					if (saveFileDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					this.BankViewHelper.excelExport(saveFileDialog.FileName);

					MessageBox.Show(Properties.Resources.StringCompleted, Properties.Resources.Exmons2008String, 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Properties.Resources.Exmons2008String, 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Reads a spreadsheet through ExcelImportHelper and asks the user to choose a target bank,
		/// with the dialog pre-filled from the sheet's site, bank, date and last cell number. The
		/// rows are then written in a ProgressBox worker. Afterwards the main tree is refreshed,
		/// and the view is reloaded if it currently shows the bank that was imported.
		/// </summary>
		private void ExcelImportButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "Excel Files (*.xls)|*.xls|all|*.*";
				openFileDialog.FilterIndex = 1;
				openFileDialog.RestoreDirectory = true;
				openFileDialog.Title = Properties.Resources.StringImport;

				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					using (ExcelImportHelper excelHelper = new ExcelImportHelper())
					{
						if (excelHelper.OpenExcel(openFileDialog.FileName) == false)
						{
							MessageBox.Show(excelHelper.LastErrMsg);
							return;
						}

						// form 생성, 유저 입력
						DataInfo bankDataInfo = null;

						using (frmImportBankSelectView bankDataSelector = new frmImportBankSelectView())
						{
							bankDataSelector.RepositoryTreeForm = this.repositoryTreeForm;
							bankDataSelector.ResistanceType = excelHelper.ExcelTypeString;
							bankDataSelector.SiteName = excelHelper.SiteName;
							bankDataSelector.BankName = excelHelper.BankName;
							bankDataSelector.MeasuredDate = excelHelper.MeasuredDateString;
							bankDataSelector.LastCellNo = excelHelper.MaxCellNo.ToString();

							if (bankDataSelector.ShowDialog() == DialogResult.OK)
							{
								bankDataInfo = bankDataSelector.SelectedBankDataInfo;
							}
						}

						if (bankDataInfo != null)
						{
							using (ProgressBox progressBox = new ProgressBox("Import Excel data", "ready"))
							{
								progressBox.BackgroundWorker.DoWork += this.BackgroundWorker_DoWork;

								// The order of the argument array must match how
								// BackgroundWorker_DoWork unpacks it: the DataInfo first, then the
								// helper.
								progressBox.RunWorkerAsync(new object[] { bankDataInfo, excelHelper });

								progressBox.ShowDialog();

								while (progressBox.IsBusy)
								{
									System.Threading.Thread.Sleep(100);
								}
							}
						}

						// The refresh also runs when the user cancelled the bank selector.
						this.repositoryTreeForm.RefreshAll();

						// 현재 뷰와 변경된 파일이 같으면 reload
						IBankView bankView = this.BankViewHelper.selectedView;

						if (bankView != null)
						{
							DataInfo currentBankInfo = bankView.CurrentBankInfo;

							if (currentBankInfo != null)
							{
								// Only an exact EqualsAll match reloads the view. Other banks keep
								// their current display.
								if (currentBankInfo.EqualsAll(bankDataInfo))
								{
									this.BankViewHelper.loadView(bankDataInfo);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes each data row of the sheet into the chosen bank's category. Rows are read
		/// 1-based, starting at 2 because row 1 holds the column names. Every row adds (length − 1)
		/// parts of 100 to the progress. For example, length 5 gives four data rows, reported at
		/// 25, 50, 75 and 100.
		/// </summary>
		private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			System.ComponentModel.BackgroundWorker bgw_sender = sender as System.ComponentModel.BackgroundWorker;

			object[] args = e.Argument as object[];

			if (args == null)
			{
				e.Cancel = true;
				return;
			}

			// A wrong argument shape cancels the work before anything is written.
			if (args.Length != 2)
			{
				e.Cancel = true;
				return;
			}

			DataInfo bankDataInfo = args[0] as DataInfo;
			ExcelImportHelper excelHelper = args[1] as ExcelImportHelper;

			if (bankDataInfo == null || excelHelper == null)
			{
				e.Cancel = true;
				return;
			}

			object[,] xlsDataArray = excelHelper.DataObjects;

			int length = xlsDataArray.GetLength(0);

			// A sheet with only the header row writes nothing and skips the final update as well.
			if (length == 1)
			{
				return;
			}

			double cellCount = (double)(100.0 / (length - 1));
			double i_progress = 0;

			DataCategory category = excelHelper.ExcelType == ExcelType.RESISTANCE
										? DataCategory.RESISTANCE
										: DataCategory.CONNECTION;

			int siteId = bankDataInfo.ParentKeyID;

			// The date and cell sections are fetched once, for the category that matches the sheet
			// type.
			IDataBaseSection dateSection = bankDataInfo.IMdbManager.getDataBsaseSectioin(category, DataType.DATE);
			IDataBaseSection cellSection = bankDataInfo.IMdbManager.getDataBsaseSectioin(category, DataType.CELL);

			// 1라인은 column이름이므로 2라인부터 읽는다.
			for (int i = 2; i <= length; i++)
			{
				String msg = null;

				try
				{
					if (excelHelper.ExcelType == ExcelType.RESISTANCE)
					{
						msg = this.InsertResistanceCellData(bankDataInfo, excelHelper, siteId, dateSection, cellSection, i, msg);
					}
					else if (excelHelper.ExcelType == ExcelType.CONNECTION)
					{
						msg = this.InsertConnectionCellData(bankDataInfo, excelHelper, siteId, dateSection, cellSection, i, msg);
					}

				}
				catch (System.Exception ex)
				{
					// A failing row replaces its summary with the exception message and does not
					// stop the loop. The message is passed on as the ReportProgress user state.
					msg = ex.Message;
				}

				i_progress += cellCount;
				// Adding fractional steps can go slightly past 100, so the value is clamped before
				// the int cast.
				if (i_progress > 100)
				{
					i_progress = 100;
				}

				bgw_sender.ReportProgress((int)i_progress, msg);
			}

			// Cell rows are written for the site in a single update after every row has been
			// processed.
			cellSection.update(siteId);
		}

		/// <summary>
		/// Resistance sheets use column 1 for the timestamp, 4 for the cell number, 5 for voltage,
		/// 6 for internal resistance and 8 for temperature. A 13-column sheet also carries the sg
		/// values in columns 9 to 12. Each row adds its own date row and then a cell row linked to
		/// it by DateID. When the cell number is 0 or cannot be read, nothing is inserted, but the
		/// summary is still returned.
		/// </summary>
		private string InsertResistanceCellData(DataInfo bankDataInfo, ExcelImportHelper helper, int siteId, IDataBaseSection dateSection, IDataBaseSection cellSection, int i, String msg)
		{
			object[,] xlsDataArray = helper.DataObjects;

			// The timestamp is read with the invariant culture. A value that cannot be converted
			// throws, and the caller records that row's error.
			var ts = Convert.ToDateTime(xlsDataArray[i, 1], System.Globalization.CultureInfo.InvariantCulture);
			var cell = GetIntValue(xlsDataArray[i, 4], 0);
			var voltage = GetDoubleValue(xlsDataArray[i, 5], 0.0, RoundPlace.VOLT);

			var resist = GetDoubleValue(xlsDataArray[i, 6], 0.0, RoundPlace.IMPEDANCE);
			object temp = this.GetTempValue(helper.TempType, xlsDataArray[i, 8]);

			bool isEx = false;

			object sgvalue = null;
			object sgunit = null;
			object sgoffset = null;
			object sgtunit = null;

			if (xlsDataArray.GetLength(1) == 13)
			{
				isEx = true;
				sgvalue = xlsDataArray[i, 9];
				sgunit = xlsDataArray[i, 10];
				sgoffset = xlsDataArray[i, 11];
				sgtunit = xlsDataArray[i, 12];
			}

			// The incoming msg is always overwritten. "{0:D}" prints the date in the current
			// culture's long date pattern.
			msg = String.Format("[{0:D}] {1}, {2}, {3}, {4}", ts, cell, voltage, resist, temp);

			if (cell > 0)
			{
				// date insert
				RepositoryDataSet.DatesRow dateRow = dateSection.newDataRow() as RepositoryDataSet.DatesRow;
				dateRow.MeasureDate = ts;
				dateRow.BankID = bankDataInfo.KeyID;
				DataInfo dateInfo = dateSection.AddDataRow(dateRow);

				// cell insert
				DataRow cellRow = cellSection.newDataRow(siteId);
				cellRow["CellName"] = cell;
				cellRow["DateID"] = dateInfo.KeyID;
				cellRow["Voltage"] = voltage;
				cellRow["InternalResist"] = resist;
				// A blank or unreadable temperature gives null, so the Temperature column is left
				// unset.
				if (temp != null)
				{
					cellRow["Temperature"] = temp;
				}
				if (isEx)
				{
					if (sgvalue != null)
					{
						cellRow["sgvalue"] = sgvalue;
					}
					if (sgunit != null)
					{
						cellRow["sgunit"] = sgunit;
					}
					if (sgoffset != null)
					{
						cellRow["sgtValue"] = sgoffset;
					}
					if (sgtunit != null)
					{
						cellRow["sgtUnit"] = sgtunit;
					}
				}

				cellSection.AddDataRow(cellRow, siteId);

			}
			return msg;
		}

		/// <summary>
		/// Connection sheets carry text such as "12-13" in column 4, of which only the first number
		/// becomes the cell. Column 5 holds the resistance, rounded to RoundPlace.CONNECTION, and
		/// the voltage is stored as 0. The summary shows column 4 as written.
		/// </summary>
		private string InsertConnectionCellData(DataInfo bankDataInfo, ExcelImportHelper helper, int siteId, IDataBaseSection dateSection, IDataBaseSection cellSection, int i, String msg)
		{
			object[,] xlsDataArray = helper.DataObjects;

			var ts = Convert.ToDateTime(xlsDataArray[i, 1], System.Globalization.CultureInfo.InvariantCulture);
			var cell = this.GetConCellNoValue(xlsDataArray[i, 4]); // 여기서 Cell NO만 가져온다.

			var voltage = 0.0;
			var resist = GetDoubleValue(xlsDataArray[i, 5], 0.0, RoundPlace.CONNECTION);

			msg = String.Format("[{0:D}] {1}, {2}, {3}", ts, xlsDataArray[i, 4], voltage, resist);

			if (cell > 0)
			{
				// date insert
				RepositoryDataSet.ConDatesRow dateRow = dateSection.newDataRow() as RepositoryDataSet.ConDatesRow; 
				dateRow.MeasureDate = ts;
				dateRow.BankID = bankDataInfo.KeyID;
				DataInfo dateInfo = dateSection.AddDataRow(dateRow);

				// cell insert
				DataRow cellRow = cellSection.newDataRow(siteId);
				cellRow["CellName"] = cell;
				cellRow["DateID"] = dateInfo.KeyID;
				cellRow["Voltage"] = voltage;
				cellRow["InternalResist"] = resist;
				cellSection.AddDataRow(cellRow, siteId);
			}
			return msg;
		}

		/// <summary>
		/// Returns the number in front of exactly one '-'. "3-4" gives 3, while "3" and "3-4-5"
		/// give 0. A first part that is not a number also gives 0, through the catch.
		/// </summary>
		private int GetConCellNoValue(object obj)
		{
			string s;

			try
			{
				s = Convert.ToString(obj);

				string[] strCellNo = s.Split('-');

				if (strCellNo.Length != 2)
				{
					return 0;
				}

				int retCellNo = Convert.ToInt32(strCellNo[0]);

				return retCellNo;
			}
			catch (System.Exception)
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns null for null, blank or unreadable input, so the caller can leave the column
		/// unset. Fahrenheit sheets are converted with TempMath.ToCentigrade, and every value is
		/// rounded to RoundPlace.TEMP places.
		/// </summary>
		private object GetTempValue(CommonOption.TEMPTYPE tempType, object value)
		{
			if (value == null)
			{
				return null;
			}

			try
			{
				string valueString = System.Convert.ToString(value).Trim();
				if (string.IsNullOrEmpty(valueString))
				{
					return null;
				}

				double temp = Convert.ToDouble(value);

				if (tempType == CommonOption.TEMPTYPE.FAHRENHEIT)
				{
					temp = TempMath.ToCentigrade(temp);
				}

				temp = System.Math.Round(temp, RoundPlace.TEMP);

				return temp;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Convert.ToInt32 turns null into 0 and rounds fractions to even, so 2.5 gives 2. Text
		/// that cannot be parsed returns defaultValue.
		/// </summary>
		private int GetIntValue(object obj, int defaultValue)
		{
			try
			{
				int value = Convert.ToInt32(obj);
				return value;
			}
			catch (System.Exception)
			{
				return defaultValue;
			}
		}

		/// <summary>
		/// Null and unreadable values return defaultValue. Otherwise the value is rounded to even,
		/// so with 3 digits 1.23456 gives 1.235.
		/// </summary>
		private double GetDoubleValue(object obj, double defaultValue, int digits)
		{
			try
			{
				if (obj == null)
				{
					return defaultValue;
				}
				
				double value = System.Convert.ToDouble(obj);
				value = System.Math.Round(value, digits);
				return value;
			}
			catch (System.Exception)
			{
				return defaultValue;
			}
		}

		# region Communication button event

		private void OnDownloadMenu_Click(object sender, EventArgs e)
		{
			this.OnDownLoadButton_Click(sender, e);
		}

		/// <summary>
		/// DirectoryManager supplies a unique temp file path and tab name. When tester support is
		/// on, the name dialog runs first; OK stores the new name, and cancel keeps the previous
		/// one, which is still passed on. The download dialog writes to the absolute temp path. On
		/// OK that file is loaded and opened as a tab, on tab 1 when connection data came down.
		/// </summary>
		private void OnDownLoadButton_Click(object sender, EventArgs e)
		{
			string tabName;
			string tempPath;

			DirectoryManager.createUniqFileName("temp", "Measurement", "mdb", out tempPath, out tabName);

			using (DownLoadView downLoadForm = new DownLoadView())
			{
				if (CommonOption.Instance.IsSupportTester)
				{
					using (TesterNameForm testerName = new TesterNameForm())
					{
						testerName.TesterName = this.TesterName;
						if (DialogResult.OK == testerName.ShowDialog())
						{
							this.TesterName = testerName.TesterName;
						}
					}

					downLoadForm.TesterName = this.TesterName;
				}

				tempPath = Path.Combine(Application.StartupPath, tempPath);

				downLoadForm.MdbFilePath = tempPath;

				if (DialogResult.OK == downLoadForm.ShowDialog(this))
				{
					MDBManager mdbManager = new MDBManager();
					mdbManager.loadDatabaseAsync(tempPath, new ProgressChangedEventHandler(InitDataBasePrograssChange ), new RunWorkerCompletedEventHandler(InitDataBase_Completed ));
		
					while (mdbManager.IsDataLoading)
					{
						Application.DoEvents();
					}

					int tabIndex = 0;
					if (downLoadForm.HasConnectionData == true)
					{
						tabIndex = 1;
					}

					this.createTreeTabPage(mdbManager, tabName, tabIndex);
				}
			}
		}

		private void OnUpLoadMenu_Click(object sender, EventArgs e)
		{
			this.OnUpLoadButton_Click(sender, e);
		}

		private void OnUpLoadButton_Click(object sender, EventArgs e)
		{
			UpLoadView upLoadForm = new UpLoadView();
			upLoadForm.ShowDialog(this);
		}

		#endregion Communication button event Handler

		/// <summary>
		/// 레포트 보기 버튼.
		/// </summary>
		private void OnReportButton_Click(object sender, EventArgs e)
		{
			// Under USE_REPORT_SET_C the report is shown in this form's own viewer. Every other
			// report type goes through the helper's showReport.
			if (this.BankViewHelper == null || this.BankViewHelper.selectedView == null)
			{
				return;
			}

			this.ChangeCursor(Cursors.WaitCursor);

			if (CommonOption.Instance.ReportType == CommonOption.REPORT_TYPE.USE_REPORT_SET_C)
			{
				this.ShowReport(REPORT_TYPE.NOMARL);
			}
			else
			{
                this.BankViewHelper.showReport(REPORT_TYPE.NOMARL);
			}

			this.ChangeCursor(Cursors.Default);
		}

		#region REPORT view

		/// <summary>
		/// Holds the report currently on screen so that form_InsertedMemo can write the viewer's
		/// memo back into it.
		/// </summary>
		private Report _report = null;

		/// <summary>
		/// The report is bound to printDocument1 and the page counter before the dialog is shown,
		/// and unbound in reverse order after it closes. Exceptions are shown as messages.
		/// </summary>
		private void ShowReport(REPORT_TYPE type)
		{
			this._report = this.BankViewHelper.GetReport(type);
			if (this._report == null)
			{
				return;
			}

			using (Norbelio.Report.ReportForm reportViewer = new Norbelio.Report.ReportForm(this._report))
			{
				reportViewer.InsertedMemo += new EventHandler(this.form_InsertedMemo);

				try
				{
					this._report.BindDocument(this.printDocument1);
					reportViewer.Document = this.printDocument1;
					reportViewer.BindPageCounter(this._report);
					reportViewer.ShowDialog();
					reportViewer.UnbindPageCounter();
					this._report.UnbindDocument(this.printDocument1);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		/// <summary>
		/// Copies the memo text from the viewer back into the report on screen, clearing bApply
		/// first. Nothing happens when either the sender or the report is missing.
		/// </summary>
		private void form_InsertedMemo(object sender, EventArgs e)
		{
			// reportForm 이 갖고 있던 memo를 다시 보관 해 놓는다.
			Norbelio.Report.ReportForm repForm = sender as Norbelio.Report.ReportForm;
			if (repForm == null)
			{
				return;
			}

			if (this._report == null)
			{
				return;
			}

			this._report.bApply = false;
			this._report.Memo = repForm.GetMemoString();
		}

		/// <summary>
		/// DoEvents lets the new cursor appear before the long report work that follows.
		/// </summary>
		private void ChangeCursor(Cursor cursor)
		{
			this.Cursor = cursor;
			Application.DoEvents();
		}

		/// <summary>
		/// The designer wires both the standard-report and the connection-report menu items to this
		/// handler, so both request REPORT_TYPE.NOMARL.
		/// </summary>
		private void OnStandardReportMenu_Click(object sender, EventArgs e)
		{
			this.ChangeCursor(Cursors.WaitCursor);

			if (CommonOption.Instance.ReportType == CommonOption.REPORT_TYPE.USE_REPORT_SET_C)
			{
				this.ShowReport(REPORT_TYPE.NOMARL);
			}
			else
			{
				this.BankViewHelper.showReport(REPORT_TYPE.NOMARL);
			}

			this.ChangeCursor(Cursors.Default);
		}

		/// <summary>
		/// The warning-report item requests REPORT_TYPE.FAIL.
		/// </summary>
		private void OnWanningReportMenu_Click(object sender, EventArgs e)
		{
			this.ChangeCursor(Cursors.WaitCursor);

			if (CommonOption.Instance.ReportType == CommonOption.REPORT_TYPE.USE_REPORT_SET_C)
			{
				this.ShowReport(REPORT_TYPE.FAIL);
			}
			else
			{
				this.BankViewHelper.showReport(REPORT_TYPE.FAIL);
			}

			this.ChangeCursor(Cursors.Default);
		}

		#endregion REPORT view

		#region FileMenu event

		/// <summary>
		/// Runs after the user confirms. It can first back up the current repository, with a
		/// default name of "PelvaFen_" plus the timestamp pattern yyyyMMddhhmmss, and then replaces
		/// the repository with the file the user picks.
		/// </summary>
		private void OnImportMenu_Click(object sender, EventArgs e)
		{
			// database 작업을 한다면...
			DialogResult saveMDBResult = MessageBox.Show(Properties.Resources.StringImportDBQuestion, Properties.Resources.StringImport,
				MessageBoxButtons.YesNo, MessageBoxIcon.Information);

			if (saveMDBResult == DialogResult.No)
			{
				return;
			}

			// my 문서 밑에 폴더 생성
			DirectoryManager.createSubDirectoryOnMydocument("ExmonsPro 2008");

			// 백업 받을것인가?
			saveMDBResult = MessageBox.Show(Properties.Resources.StringSaveDBQuestion, Properties.Resources.StringSave, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
			if (saveMDBResult == DialogResult.Yes)
			{

				bool comp = this.exportMDBFile(Properties.Resources.StringBackupDb, "PelvaFen_" + DateTime.Now.ToString("yyyyMMddhhmmss"));

				if (comp)
				{
					MessageBox.Show(Properties.Resources.StringSaveComplete, Properties.Resources.Exmons2008String, 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}

			if (this.importMDBFile())
			{
				MessageBox.Show(Properties.Resources.StringImportCompleted, Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void OnExportMenu_Click(object sender, EventArgs e)
		{
			bool comp = this.exportMDBFile(Properties.Resources.StringExportDB);

			if (comp)
			{
				MessageBox.Show(Properties.Resources.StringExportDBCompleted, Properties.Resources.Exmons2008String, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private bool exportMDBFile(string caption)
		{
			return this.exportMDBFile(caption, null);
		}

		/// <summary>
		/// Returns true only when a file was chosen. Exceptions from chageRepositoryFile go to the
		/// caller.
		/// </summary>
		private bool importMDBFile()
		{
			bool retVal = false;
			string initialDir = DirectoryManager.createSubDirectoryOnMydocument("ExmonsPro 2008");

			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.InitialDirectory = initialDir;
			openFileDialog.Filter = "Exmons 2008 MDB File(*.mdb)|*.mdb";
			openFileDialog.FilterIndex = 1;
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Title = Properties.Resources.StringImport;

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.chageRepositoryFile(openFileDialog.FileName);
				retVal = true;
			}

			return retVal;
		}

		/// <summary>
		/// srcFileName may be relative, as with the temp\ path used after an upgrade. FileInfo
		/// resolves such a path against the current directory.
		/// </summary>
		private void chageRepositoryFile(string srcFileName)
		{

			// .\\foldername\\file.mdb
			FileInfo fileInfo = new FileInfo(MDB_PATH);

			// copy from source file
			FileInfo sourceFileInfo = new FileInfo(srcFileName);
			string tempCopyPath = MDB_PATH + ".tmp";
			sourceFileInfo.CopyTo(tempCopyPath, true);

			// The source is first copied beside the repository, so the old repository stays
			// in place if the copy fails. The old repository is then deleted because File.Move
			// throws when the target exists. After the move, initResources reloads the tree
			// from the new file.
			fileInfo.Delete();
			File.Move(tempCopyPath, MDB_PATH);

			// reload table
			this.initResources();
		}

		/// <summary>
		/// Copies the repository file in 1024-byte blocks into the stream opened by the save
		/// dialog, and closes both streams in finally. Returns true after the copy. Returns false
		/// when the dialog is cancelled or opens no stream, and the null-stream case also shows a
		/// message.
		/// </summary>
		private bool exportMDBFile(string caption, string defaultFileName)
		{
			string initialDir = DirectoryManager.createSubDirectoryOnMydocument("ExmonsPro 2008");

			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.InitialDirectory = initialDir;

			if (defaultFileName != null)
			{
				saveFileDialog.FileName = Path.Combine(initialDir, defaultFileName);
			}

			saveFileDialog.Filter = "Exmons 2008 MDB File(*.mdb)|*.mdb";
			saveFileDialog.FilterIndex = 1;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.Title = caption;

			FileStream sourceStream = null;
			Stream destinationStream = null;

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				//OpenFile 메서드를 사용하여 스트림을 개방합니다.
				if ((destinationStream = saveFileDialog.OpenFile()) != null)
				{
					try
					{
						// copy the file to the strem
						sourceStream = File.OpenRead(MDB_PATH);

						byte[] buffer = new byte[1024];
						int readByte = 0;

						while ((readByte = sourceStream.Read(buffer, 0, 1024)) > 0)
						{
							destinationStream.Write(buffer, 0, readByte);
						}
					}
					finally
					{
						destinationStream.Close();
						if (sourceStream != null)
						{
							sourceStream.Close();
						}
					}
					return true;
				}
				else
				{
					MessageBox.Show(Properties.Resources.StringCannotOpenFile + saveFileDialog.FileName);
				}
			}

			return false;
		}

		#endregion FileMenu event

		#region Help 메뉴

		/// <summary>
		/// Shows the about box modally and disposes it afterwards.
		/// </summary>
		private void OnPelvaFenInfoMenu_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog(this);
			about.Dispose();
		}

		/// <summary>
		/// Opens the link stored in the resources through the shell. Any failure is reported with a
		/// fixed message.
		/// </summary>
		private void OnEldelioOnlineMenu_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(Properties.Resources.StringEldelioUrl);
			}
			catch (System.Exception)
			{
				MessageBox.Show("Unable to open link that was clicked.");
			}
		}

		private void OnExitMenu_Click(object sender, EventArgs e)
		{
			this.Dispose();
		}

		#endregion Help 메뉴


		private void userInformationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (UserInfoForm frm = new UserInfoForm(UserSessionContainer.Instance.LocalUserSession))
			{
				frm.ShowDialog(this);
			}
		}

		private void settingUserToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (UserSettingForm frm = new UserSettingForm())
			{
				frm.ShowDialog(this);
			}
		}

		/// <summary>
		/// The main tree's first and second trees are passed to the alarm log as the resistance
		/// tree and the connection tree.
		/// </summary>
		private void alarmSetLogToolStripButton_Click(object sender, EventArgs e)
		{
			using (frmAlarmLogView alarmLogForm = new frmAlarmLogView())
			{
				alarmLogForm.OriginalResistanceTree = this.repositoryTreeForm.IRepositoryTrees[0];
				alarmLogForm.OriginalConnectionTree = this.repositoryTreeForm.IRepositoryTrees[1];
				alarmLogForm.InitializeTree();
				alarmLogForm.ShowDialog(this);
			}
		}

		private void repositoryTreeForm_UpdatedDataNode(object sender, DataInfoEventArgs e)
		{
		}

		/// <summary>
		/// Passes a bank state change from the resistance view to the main tree's state icons. It
		/// does nothing once the form is disposing or when the event has no DataInfo.
		/// </summary>
		private void resistanceView1_BankStateChanged(object sender, DataInfoEventArgs e)
		{
			if (this.Disposing || this.IsDisposed || e == null || e.DataInfo == null)
			{
				return;
			}

			this.repositoryTreeForm.ChangeStateByBankDataInfo(e.DataInfo);
		}
	}
}
