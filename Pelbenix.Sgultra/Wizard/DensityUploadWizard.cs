/*
 * Imports specific gravity records into the shared SGUltraBinder by one of three routes: keeping
 * the records the binder already holds, a serial transfer from an SG-Ultra or SG-Ultra Max, or
 * reading an Excel file. The user then checks records on the selection page, and the save page
 * hands them to SavingSGDatas subscribers on a BackgroundWorker. The info page picks the route by
 * setting NextPage in its PageClosing handler. Each import page backs up the binder on entry and
 * restores it when the user goes Back. Most handlers recompute mjjWizard1.NextEnable, so whichever
 * page is shown decides when the user may continue. Work on other threads reaches the form only
 * through the Invoke-based helpers near the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using System.IO.Ports;
using Mjj.Wizard;
using VelvoLix;

namespace Pelbenix.Sgultra.Wizard
{
    /// <summary>
    /// The caller must subscribe to SavingSGDatas before the save page is shown; with no subscriber
    /// nothing is saved, yet the progress bar still ends at 100% with "n/n".
    /// </summary>
    public class DensityUploadWizard : Form
    {
        /// <summary>
        /// Lets the text-append helpers re-invoke themselves on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void AppendTextCallback(string text);
        /// <summary>
        /// Lets NextEnable re-invoke itself on the UI thread when called from the transfer thread.
        /// </summary>
        private delegate void EnableCallback(bool enable);

        private IContainer components;
        private MjjWizard mjjWizard1;
        private WizardPage wizpgInfo1;
        private MjjInfoPage Infopg1;
        private WizardPage wizpgSerialport;
        private RadioButton rbtnInfo1ExsistData;
        private Label label1;
        private RadioButton rbtnInfo1TransSgultra;
        private RadioButton rbtnInfo1Excel;
        private WizardPage wizpgSrRecvSgUltra;
        private MjjInfoPage Infopg2;
        private Header header1;
        private ListBox lboxComPorts;
        private Label label2;
        private Button btnRefreshComPorts;
        private Header header2;
        private Label label3;
        private RichTextBox rcTxBoxRecvSerial;
        private WizardPage wizpgSelectSGID;
        private Header header3;
        private SGDataSelectControl sgDataSelectControl1;
        private WizardPage wizpgSaveSGDatas;
        private Header header4;
        private BackgroundWorker bgwSaveSGDatas;
        private CyrenoProgressBar pgbReportSaveSGDatas;
        private OpenFileDialog ofdExcel;
        private WizardPage wizpgParseExcelSgUltra;
        private ComboBox cbxFilePath;
        private Button btnOpenExcelFile;
        private RichTextBox rcTxBoxParseExcel;
        private Header header5;
        private WizardPage wizardPage1;
        private RadioButton rbtnInfo1TransSgultraMax;

        /// <summary>
        /// The binder passed in by the caller; every page reads and changes its records, so it must
        /// not be null (the Load handler reads SGDataMap straight away).
        /// </summary>
        private SGUltraBinder _sgBinder;

        /// <summary>
        /// Raised on the worker thread from bgwSaveSGDatas_DoWork with the worker and the checked
        /// records; subscribers do the actual saving.
        /// </summary>
        public event EventHandler<SavingSGDataEventArgs> SavingSGDatas;

        /// <summary>
        /// Constructor
        /// </summary>
        public DensityUploadWizard(SGUltraBinder sgBinder)
        {
            _sgBinder = sgBinder;
            InitializeComponent();
            // The designer sets this to false, so the title is turned on after InitializeComponent
            // has run.
            Infopg1.PageTitleVisible = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order given to Pages.AddRange is the wizard's default page sequence; the PageClosing
        /// handlers below set NextPage to leave that order for each route.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DensityUploadWizard));
            this.bgwSaveSGDatas = new BackgroundWorker();
            this.mjjWizard1 = new MjjWizard();
            this.wizardPage1 = new WizardPage();
            this.wizpgParseExcelSgUltra = new WizardPage();
            this.cbxFilePath = new ComboBox();
            this.btnOpenExcelFile = new Button();
            this.rcTxBoxParseExcel = new RichTextBox();
            this.header5 = new Header();
            this.wizpgSrRecvSgUltra = new WizardPage();
            this.rcTxBoxRecvSerial = new RichTextBox();
            this.label3 = new Label();
            this.header2 = new Header();
            this.wizpgSerialport = new WizardPage();
            this.btnRefreshComPorts = new Button();
            this.label2 = new Label();
            this.lboxComPorts = new ListBox();
            this.header1 = new Header();
            this.Infopg2 = new MjjInfoPage();
            this.wizpgSaveSGDatas = new WizardPage();
            this.pgbReportSaveSGDatas = new CyrenoProgressBar();
            this.header4 = new Header();
            this.wizpgSelectSGID = new WizardPage();
            this.sgDataSelectControl1 = new SGDataSelectControl();
            this.header3 = new Header();
            this.wizpgInfo1 = new WizardPage();
            this.rbtnInfo1TransSgultraMax = new RadioButton();
            this.rbtnInfo1TransSgultra = new RadioButton();
            this.rbtnInfo1Excel = new RadioButton();
            this.label1 = new Label();
            this.rbtnInfo1ExsistData = new RadioButton();
            this.Infopg1 = new MjjInfoPage();
            this.ofdExcel = new OpenFileDialog();
            this.mjjWizard1.SuspendLayout();
            this.wizpgParseExcelSgUltra.SuspendLayout();
            this.wizpgSrRecvSgUltra.SuspendLayout();
            this.wizpgSerialport.SuspendLayout();
            this.wizpgSaveSGDatas.SuspendLayout();
            this.wizpgSelectSGID.SuspendLayout();
            this.wizpgInfo1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bgwSaveSGDatas
            // 
            this.bgwSaveSGDatas.WorkerReportsProgress = true;
            this.bgwSaveSGDatas.DoWork += new DoWorkEventHandler(this.bgwSaveSGDatas_DoWork);
            this.bgwSaveSGDatas.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwSaveSGDatas_RunWorkerCompleted);
            this.bgwSaveSGDatas.ProgressChanged += new ProgressChangedEventHandler(this.bgwSaveSGDatas_ProgressChanged);
            // 
            // mjjWizard1
            // 
            this.mjjWizard1.Controls.Add(this.wizpgInfo1);
            this.mjjWizard1.Controls.Add(this.wizardPage1);
            this.mjjWizard1.Controls.Add(this.wizpgParseExcelSgUltra);
            this.mjjWizard1.Controls.Add(this.wizpgSrRecvSgUltra);
            this.mjjWizard1.Controls.Add(this.wizpgSerialport);
            this.mjjWizard1.Controls.Add(this.wizpgSaveSGDatas);
            this.mjjWizard1.Controls.Add(this.wizpgSelectSGID);
            this.mjjWizard1.Dock = DockStyle.Fill;
            this.mjjWizard1.Font = new Font("Tahoma", 8.25F);
            this.mjjWizard1.Location = new Point(0, 0);
            this.mjjWizard1.Name = "mjjWizard1";
            this.mjjWizard1.Pages.AddRange(new WizardPage[] {
                this.wizpgInfo1,
                this.wizpgSelectSGID,
                this.wizpgSaveSGDatas,
                this.wizpgSerialport,
                this.wizpgSrRecvSgUltra,
                this.wizpgParseExcelSgUltra,
                this.wizardPage1});
            this.mjjWizard1.Size = new Size(507, 342);
            this.mjjWizard1.TabIndex = 0;
            this.mjjWizard1.ClosingFromCancel += new CancelEventHandler(this.mjjWizard1_ClosingFromCancel);
            // 
            // wizardPage1
            // 
            this.wizardPage1.Dock = DockStyle.Fill;
            this.wizardPage1.IsFinishPage = false;
            this.wizardPage1.Location = new Point(0, 0);
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new Size(507, 294);
            this.wizardPage1.TabIndex = 7;
            // 
            // wizpgParseExcelSgUltra
            // 
            this.wizpgParseExcelSgUltra.Controls.Add(this.cbxFilePath);
            this.wizpgParseExcelSgUltra.Controls.Add(this.btnOpenExcelFile);
            this.wizpgParseExcelSgUltra.Controls.Add(this.rcTxBoxParseExcel);
            this.wizpgParseExcelSgUltra.Controls.Add(this.header5);
            this.wizpgParseExcelSgUltra.Dock = DockStyle.Fill;
            this.wizpgParseExcelSgUltra.IsFinishPage = false;
            this.wizpgParseExcelSgUltra.Location = new Point(0, 0);
            this.wizpgParseExcelSgUltra.Name = "wizpgParseExcelSgUltra";
            this.wizpgParseExcelSgUltra.Size = new Size(507, 294);
            this.wizpgParseExcelSgUltra.TabIndex = 6;
            this.wizpgParseExcelSgUltra.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgParseExcelSgUltra_PageShow);
            this.wizpgParseExcelSgUltra.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgParseExcelSgUltra_PageClosing);
            // 
            // cbxFilePath
            // 
            this.cbxFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbxFilePath.FormattingEnabled = true;
            this.cbxFilePath.Location = new Point(13, 72);
            this.cbxFilePath.Name = "cbxFilePath";
            this.cbxFilePath.Size = new Size(401, 21);
            this.cbxFilePath.TabIndex = 4;
            this.cbxFilePath.SelectedIndexChanged += new EventHandler(this.cbxFilePath_SelectedIndexChanged);
            // 
            // btnOpenExcelFile
            // 
            this.btnOpenExcelFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOpenExcelFile.Location = new Point(420, 72);
            this.btnOpenExcelFile.Name = "btnOpenExcelFile";
            this.btnOpenExcelFile.Size = new Size(75, 23);
            this.btnOpenExcelFile.TabIndex = 3;
            this.btnOpenExcelFile.Text = "&Open";
            this.btnOpenExcelFile.UseVisualStyleBackColor = true;
            this.btnOpenExcelFile.Click += new EventHandler(this.btnOpenExcelFile_Click);
            // 
            // rcTxBoxParseExcel
            // 
            this.rcTxBoxParseExcel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rcTxBoxParseExcel.Location = new Point(13, 101);
            this.rcTxBoxParseExcel.Name = "rcTxBoxParseExcel";
            this.rcTxBoxParseExcel.Size = new Size(483, 182);
            this.rcTxBoxParseExcel.TabIndex = 2;
            this.rcTxBoxParseExcel.Text = "";
            // 
            // header5
            // 
            this.header5.BackColor = SystemColors.Control;
            this.header5.CausesValidation = false;
            this.header5.Description = "Press Open button or select recently file path.";
            this.header5.Dock = DockStyle.Top;
            this.header5.Font = new Font("Tahoma", 8.25F);
            this.header5.Image = (Image)resources.GetObject("header5.Image");
            this.header5.Location = new Point(0, 0);
            this.header5.Name = "header5";
            this.header5.Size = new Size(507, 65);
            this.header5.TabIndex = 0;
            this.header5.Title = "Upload the density results from Excel file.";
            // 
            // wizpgSrRecvSgUltra
            // 
            this.wizpgSrRecvSgUltra.Controls.Add(this.rcTxBoxRecvSerial);
            this.wizpgSrRecvSgUltra.Controls.Add(this.label3);
            this.wizpgSrRecvSgUltra.Controls.Add(this.header2);
            this.wizpgSrRecvSgUltra.Dock = DockStyle.Fill;
            this.wizpgSrRecvSgUltra.IsFinishPage = false;
            this.wizpgSrRecvSgUltra.Location = new Point(0, 0);
            this.wizpgSrRecvSgUltra.Name = "wizpgSrRecvSgUltra";
            this.wizpgSrRecvSgUltra.Size = new Size(507, 294);
            this.wizpgSrRecvSgUltra.TabIndex = 3;
            this.wizpgSrRecvSgUltra.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgSrRecvSgUltra_PageShow);
            this.wizpgSrRecvSgUltra.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgSrRecvSgUltra_PageClosing);
            // 
            // rcTxBoxRecvSerial
            // 
            this.rcTxBoxRecvSerial.Location = new Point(12, 71);
            this.rcTxBoxRecvSerial.Name = "rcTxBoxRecvSerial";
            this.rcTxBoxRecvSerial.Size = new Size(483, 211);
            this.rcTxBoxRecvSerial.TabIndex = 2;
            this.rcTxBoxRecvSerial.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.White;
            this.label3.Location = new Point(5, 39);
            this.label3.Name = "label3";
            this.label3.Size = new Size(194, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Then execute transfer result manually.";
            // 
            // header2
            // 
            this.header2.BackColor = SystemColors.Control;
            this.header2.CausesValidation = false;
            this.header2.Description = "Hold the instrument in the direction of the infrared adapter.";
            this.header2.Dock = DockStyle.Top;
            this.header2.Font = new Font("Tahoma", 8.25F);
            this.header2.Image = (Image)resources.GetObject("header2.Image");
            this.header2.Location = new Point(0, 0);
            this.header2.Name = "header2";
            this.header2.Size = new Size(507, 65);
            this.header2.TabIndex = 0;
            this.header2.Title = "Import SG from the SG-Ultra or SG-Ultra Max.";
            // 
            // wizpgSerialport
            // 
            this.wizpgSerialport.Controls.Add(this.btnRefreshComPorts);
            this.wizpgSerialport.Controls.Add(this.label2);
            this.wizpgSerialport.Controls.Add(this.lboxComPorts);
            this.wizpgSerialport.Controls.Add(this.header1);
            this.wizpgSerialport.Controls.Add(this.Infopg2);
            this.wizpgSerialport.Dock = DockStyle.Fill;
            this.wizpgSerialport.IsFinishPage = false;
            this.wizpgSerialport.Location = new Point(0, 0);
            this.wizpgSerialport.Name = "wizpgSerialport";
            this.wizpgSerialport.Size = new Size(507, 294);
            this.wizpgSerialport.TabIndex = 2;
            this.wizpgSerialport.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgSerialport_PageShow);
            this.wizpgSerialport.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgSerialport_PageClosing);
            // 
            // btnRefreshComPorts
            // 
            this.btnRefreshComPorts.Location = new Point(374, 254);
            this.btnRefreshComPorts.Name = "btnRefreshComPorts";
            this.btnRefreshComPorts.Size = new Size(75, 23);
            this.btnRefreshComPorts.TabIndex = 7;
            this.btnRefreshComPorts.Text = "Refresh list";
            this.btnRefreshComPorts.UseVisualStyleBackColor = true;
            this.btnRefreshComPorts.Click += new EventHandler(this.btnRefreshComPorts_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(219, 69);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Serial port list";
            // 
            // lboxComPorts
            // 
            this.lboxComPorts.FormattingEnabled = true;
            this.lboxComPorts.Location = new Point(219, 91);
            this.lboxComPorts.Name = "lboxComPorts";
            this.lboxComPorts.Size = new Size(129, 186);
            this.lboxComPorts.TabIndex = 5;
            this.lboxComPorts.SelectedIndexChanged += new EventHandler(this.lboxComPorts_SelectedIndexChanged);
            // 
            // header1
            // 
            this.header1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.header1.BackColor = SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Select serial port for SG-Ultra(Max) then press 'Next' button";
            this.header1.Font = new Font("Tahoma", 8.25F);
            this.header1.Image = (Image)resources.GetObject("header1.Image");
            this.header1.Location = new Point(178, 0);
            this.header1.Name = "header1";
            this.header1.Size = new Size(329, 62);
            this.header1.TabIndex = 4;
            this.header1.Title = "Select serial port (COM)";
            // 
            // Infopg2
            // 
            this.Infopg2.Dock = DockStyle.Fill;
            this.Infopg2.Font = new Font("Tahoma", 8.25F);
            this.Infopg2.Image = (Image)resources.GetObject("Infopg2.Image");
            this.Infopg2.Location = new Point(0, 0);
            this.Infopg2.Name = "Infopg2";
            this.Infopg2.PageTitle = "Welcome to the title message";
            this.Infopg2.PageTitleVisible = false;
            this.Infopg2.Size = new Size(507, 294);
            this.Infopg2.TabIndex = 3;
            // 
            // wizpgSaveSGDatas
            // 
            this.wizpgSaveSGDatas.BackColor = SystemColors.Control;
            this.wizpgSaveSGDatas.Controls.Add(this.pgbReportSaveSGDatas);
            this.wizpgSaveSGDatas.Controls.Add(this.header4);
            this.wizpgSaveSGDatas.Dock = DockStyle.Fill;
            this.wizpgSaveSGDatas.IsFinishPage = true;
            this.wizpgSaveSGDatas.Location = new Point(0, 0);
            this.wizpgSaveSGDatas.Name = "wizpgSaveSGDatas";
            this.wizpgSaveSGDatas.Size = new Size(507, 294);
            this.wizpgSaveSGDatas.TabIndex = 5;
            this.wizpgSaveSGDatas.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgSaveSGDatas_PageShow);
            this.wizpgSaveSGDatas.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgSaveSGDatas_PageClosing);
            // 
            // pgbReportSaveSGDatas
            // 
            this.pgbReportSaveSGDatas.Location = new Point(24, 148);
            this.pgbReportSaveSGDatas.Name = "pgbReportSaveSGDatas";
            this.pgbReportSaveSGDatas.Size = new Size(455, 23);
            this.pgbReportSaveSGDatas.TabIndex = 3;
            this.pgbReportSaveSGDatas.Text = "mjjProgressBar1";
            this.pgbReportSaveSGDatas.TextFont = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.pgbReportSaveSGDatas.TextForeColor = Color.Black;
            this.pgbReportSaveSGDatas.TextMode = ProgressTextMode.TEXT;
            this.pgbReportSaveSGDatas.TextVisible = true;
            // 
            // header4
            // 
            this.header4.BackColor = SystemColors.Control;
            this.header4.CausesValidation = false;
            this.header4.Description = "Description";
            this.header4.Dock = DockStyle.Top;
            this.header4.Font = new Font("Tahoma", 8.25F);
            this.header4.Image = (Image)resources.GetObject("header4.Image");
            this.header4.Location = new Point(0, 0);
            this.header4.Name = "header4";
            this.header4.Size = new Size(507, 65);
            this.header4.TabIndex = 0;
            this.header4.Title = "Title";
            // 
            // wizpgSelectSGID
            // 
            this.wizpgSelectSGID.Controls.Add(this.sgDataSelectControl1);
            this.wizpgSelectSGID.Controls.Add(this.header3);
            this.wizpgSelectSGID.Dock = DockStyle.Fill;
            this.wizpgSelectSGID.IsFinishPage = false;
            this.wizpgSelectSGID.Location = new Point(0, 0);
            this.wizpgSelectSGID.Name = "wizpgSelectSGID";
            this.wizpgSelectSGID.Size = new Size(507, 294);
            this.wizpgSelectSGID.TabIndex = 4;
            this.wizpgSelectSGID.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgSelectSGID_PageShow);
            this.wizpgSelectSGID.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgSelectSGID_PageClosing);
            // 
            // sgDataSelectControl1
            // 
            this.sgDataSelectControl1.Dock = DockStyle.Fill;
            this.sgDataSelectControl1.Font = new Font("Tahoma", 8.25F);
            this.sgDataSelectControl1.Location = new Point(0, 60);
            this.sgDataSelectControl1.Name = "sgDataSelectControl1";
            this.sgDataSelectControl1.Size = new Size(507, 234);
            this.sgDataSelectControl1.TabIndex = 4;
            this.sgDataSelectControl1.CheckItemChanged += new EventHandler(this.sgDataSelectControl1_CheckItemChanged);
            // 
            // header3
            // 
            this.header3.BackColor = SystemColors.Control;
            this.header3.CausesValidation = false;
            this.header3.Description = "Description";
            this.header3.Dock = DockStyle.Top;
            this.header3.Font = new Font("Tahoma", 8.25F);
            this.header3.Image = (Image)resources.GetObject("header3.Image");
            this.header3.Location = new Point(0, 0);
            this.header3.Name = "header3";
            this.header3.Size = new Size(507, 60);
            this.header3.TabIndex = 3;
            this.header3.Title = "Title";
            // 
            // wizpgInfo1
            // 
            this.wizpgInfo1.Controls.Add(this.rbtnInfo1TransSgultraMax);
            this.wizpgInfo1.Controls.Add(this.rbtnInfo1TransSgultra);
            this.wizpgInfo1.Controls.Add(this.rbtnInfo1Excel);
            this.wizpgInfo1.Controls.Add(this.label1);
            this.wizpgInfo1.Controls.Add(this.rbtnInfo1ExsistData);
            this.wizpgInfo1.Controls.Add(this.Infopg1);
            this.wizpgInfo1.Dock = DockStyle.Fill;
            this.wizpgInfo1.IsFinishPage = false;
            this.wizpgInfo1.Location = new Point(0, 0);
            this.wizpgInfo1.Name = "wizpgInfo1";
            this.wizpgInfo1.Size = new Size(507, 294);
            this.wizpgInfo1.TabIndex = 1;
            this.wizpgInfo1.PageShow += new EventHandler<PageShowEventArgs>(this.wizpgInfo1_PageShow);
            this.wizpgInfo1.PageClosing += new EventHandler<PageClosingEventArgs>(this.wizpgInfo1_PageClosing);
            // 
            // rbtnInfo1TransSgultraMax
            // 
            this.rbtnInfo1TransSgultraMax.AutoSize = true;
            this.rbtnInfo1TransSgultraMax.Location = new Point(201, 177);
            this.rbtnInfo1TransSgultraMax.Name = "rbtnInfo1TransSgultraMax";
            this.rbtnInfo1TransSgultraMax.Size = new Size(115, 17);
            this.rbtnInfo1TransSgultraMax.TabIndex = 4;
            this.rbtnInfo1TransSgultraMax.Text = "From SG-Ultra Max";
            this.rbtnInfo1TransSgultraMax.UseVisualStyleBackColor = true;
            this.rbtnInfo1TransSgultraMax.CheckedChanged += new EventHandler(this.rbtnInfo1_CheckedChanged);
            // 
            // rbtnInfo1TransSgultra
            // 
            this.rbtnInfo1TransSgultra.AutoSize = true;
            this.rbtnInfo1TransSgultra.Location = new Point(201, 143);
            this.rbtnInfo1TransSgultra.Name = "rbtnInfo1TransSgultra";
            this.rbtnInfo1TransSgultra.Size = new Size(92, 17);
            this.rbtnInfo1TransSgultra.TabIndex = 3;
            this.rbtnInfo1TransSgultra.Text = "From SG-Ultra";
            this.rbtnInfo1TransSgultra.UseVisualStyleBackColor = true;
            this.rbtnInfo1TransSgultra.CheckedChanged += new EventHandler(this.rbtnInfo1_CheckedChanged);
            // 
            // rbtnInfo1Excel
            // 
            this.rbtnInfo1Excel.AutoSize = true;
            this.rbtnInfo1Excel.Location = new Point(201, 211);
            this.rbtnInfo1Excel.Name = "rbtnInfo1Excel";
            this.rbtnInfo1Excel.Size = new Size(69, 17);
            this.rbtnInfo1Excel.TabIndex = 5;
            this.rbtnInfo1Excel.Text = "Excel File";
            this.rbtnInfo1Excel.UseVisualStyleBackColor = true;
            this.rbtnInfo1Excel.CheckedChanged += new EventHandler(this.rbtnInfo1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(196, 78);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Import method ";
            // 
            // rbtnInfo1ExsistData
            // 
            this.rbtnInfo1ExsistData.AutoSize = true;
            this.rbtnInfo1ExsistData.Location = new Point(201, 109);
            this.rbtnInfo1ExsistData.Name = "rbtnInfo1ExsistData";
            this.rbtnInfo1ExsistData.Size = new Size(124, 17);
            this.rbtnInfo1ExsistData.TabIndex = 2;
            this.rbtnInfo1ExsistData.Text = "Use Existing SG data";
            this.rbtnInfo1ExsistData.UseVisualStyleBackColor = true;
            this.rbtnInfo1ExsistData.CheckedChanged += new EventHandler(this.rbtnInfo1_CheckedChanged);
            // 
            // Infopg1
            // 
            this.Infopg1.Dock = DockStyle.Fill;
            this.Infopg1.Font = new Font("Tahoma", 8.25F);
            this.Infopg1.Image = (Image)resources.GetObject("Infopg1.Image");
            this.Infopg1.Location = new Point(0, 0);
            this.Infopg1.Name = "Infopg1";
            this.Infopg1.PageTitle = "Import Specific Gravity Data.";
            this.Infopg1.PageTitleVisible = false;
            this.Infopg1.Size = new Size(507, 294);
            this.Infopg1.TabIndex = 0;
            // 
            // ofdExcel
            // 
            this.ofdExcel.FileName = "openFileDialog1";
            this.ofdExcel.Filter = "Excel files(*.xls;*.xlsx)|*.xls;*.xlsx";
            // 
            // DensityUploadWizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(507, 342);
            this.ControlBox = false;
            this.Controls.Add(this.mjjWizard1);
            this.Font = new Font("Tahoma", 8.25F);
            this.MinimumSize = new Size(523, 358);
            this.Name = "DensityUploadWizard";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Import S.G";
            this.Load += new EventHandler(this.DensityUploadWizard_Load);
            this.mjjWizard1.ResumeLayout(false);
            this.wizpgParseExcelSgUltra.ResumeLayout(false);
            this.wizpgSrRecvSgUltra.ResumeLayout(false);
            this.wizpgSrRecvSgUltra.PerformLayout();
            this.wizpgSerialport.ResumeLayout(false);
            this.wizpgSerialport.PerformLayout();
            this.wizpgSaveSGDatas.ResumeLayout(false);
            this.wizpgSelectSGID.ResumeLayout(false);
            this.wizpgInfo1.ResumeLayout(false);
            this.wizpgInfo1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads the check state of the selection control, so the result reflects the last Bind and
        /// the user's checks.
        /// </summary>
        public SGData[] GetSelectedDatas()
        {
            return sgDataSelectControl1.GetCheckedSGDatas();
        }

        private void DensityUploadWizard_Load(object sender, EventArgs e)
        {
            // Existing data is offered and preselected only when the binder already holds records.
            // Otherwise the SG-Ultra transfer becomes the default.
            if (_sgBinder.SGDataMap.Count > 0)
            {
                rbtnInfo1ExsistData.Enabled = true;
                rbtnInfo1ExsistData.Checked = true;
            }
            else
            {
                rbtnInfo1ExsistData.Enabled = false;
                rbtnInfo1TransSgultra.Checked = true;
            }
        }

        private void mjjWizard1_ClosingFromCancel(object sender, CancelEventArgs e)
        {
            // Answering No keeps the wizard open by cancelling the close.
            if (MessageBox.Show(this, "Are you sure you want to close this?", "Wizard Cancelled", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        private void wizpgInfo1_PageShow(object sender, PageShowEventArgs e)
        {
            // Recomputes the Next state for the current radio buttons, since another page may have
            // left it disabled.
            rbtnInfo1_CheckedChanged(null, null);
        }

        private void wizpgInfo1_PageClosing(object sender, PageClosingEventArgs e)
        {
            // Only Next is redirected. With "Use Existing SG data" the wizard's own page order
            // applies, so the selection page follows.
            if (e.Reason == CLOSE_REASON.Next)
            {
                if (rbtnInfo1TransSgultra.Checked)
                {
                    e.NextPage = wizpgSerialport;
                    // The device type is set on the binder before the serial pages use it.
                    _sgBinder.SgDevice = SGDevice.SGUltra;
                }
                else if (rbtnInfo1TransSgultraMax.Checked)
                {
                    e.NextPage = wizpgSerialport;
                    _sgBinder.SgDevice = SGDevice.SGUltraMax;
                }
                else if (rbtnInfo1Excel.Checked)
                {
                    // The Excel route leaves SgDevice at whatever value it already had.
                    e.NextPage = wizpgParseExcelSgUltra;
                }
            }
        }

        /// <summary>
        /// Runs when any radio button is checked or unchecked, and directly from the info page's
        /// PageShow; Load always checks one button, so Next is normally enabled here.
        /// </summary>
        private void rbtnInfo1_CheckedChanged(object sender, EventArgs e)
        {
            mjjWizard1.NextEnable = rbtnInfo1Excel.Checked || rbtnInfo1ExsistData.Checked
                || rbtnInfo1TransSgultra.Checked || rbtnInfo1TransSgultraMax.Checked;
        }

        private void wizpgSelectSGID_PageShow(object sender, PageShowEventArgs e)
        {
            if (_sgBinder.SGDataMap.Count > 0)
            {
                // The list is rebound only when the page is reached by Next or Back. With an empty
                // map the previous binding is left as it is.
                if (e.Reason == SHOW_REASON.Next || e.Reason == SHOW_REASON.Back)
                {
                    sgDataSelectControl1.Bind(_sgBinder);
                }
            }
        }

        /// <summary>
        /// Back from the selection page always returns to the info page, skipping the import page;
        /// that page's Rallback therefore does not run, and the imported records stay in the
        /// binder.
        /// </summary>
        private void wizpgSelectSGID_PageClosing(object sender, PageClosingEventArgs e)
        {
            if (e.Reason == CLOSE_REASON.Back)
            {
                e.NextPage = wizpgInfo1;
            }
        }

        private void sgDataSelectControl1_CheckItemChanged(object sender, EventArgs e)
        {
            // Bind can raise check changes while the page is hidden, so the Next state is only
            // changed when this page is on screen.
            if (wizpgSelectSGID.Visible)
            {
                mjjWizard1.NextEnable = sgDataSelectControl1.CheckItemCount > 0;
            }
        }

        private void wizpgSaveSGDatas_PageShow(object sender, PageShowEventArgs e)
        {
            // Cancel and Next stay disabled while the save runs. RunWorkerCompleted turns Next
            // back on.
            mjjWizard1.CancelEnable = false;
            mjjWizard1.NextEnable = false;
            pgbReportSaveSGDatas.Value = 0;
            pgbReportSaveSGDatas.Text = "0/0";

            // With no checked records the worker is not started, so Next and Cancel stay disabled
            // as set above.
            SGData[] datas = sgDataSelectControl1.GetCheckedSGDatas();
            if (datas.Length > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // The array is passed as the worker argument; DoWork checks its type before using
                // it.
                bgwSaveSGDatas.RunWorkerAsync(datas);
            }
        }

        private void wizpgSaveSGDatas_PageClosing(object sender, PageClosingEventArgs e)
        {
            // Every way of leaving the save page restores both buttons that PageShow turned off.
            mjjWizard1.CancelEnable = true;
            mjjWizard1.NextEnable = true;
        }

        /// <summary>
        /// Runs on a thread pool thread; an argument of the wrong type or a sender that is not a
        /// BackgroundWorker ends the work silently with no progress report.
        /// </summary>
        private void bgwSaveSGDatas_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!(e.Argument is SGData[]))
                return;

            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker == null)
                return;

            SGData[] datas = (SGData[])e.Argument;
            // The handler is copied to a local so a subscriber removed on the UI thread between
            // the null check and the call cannot cause a null call.
            EventHandler<SavingSGDataEventArgs> handler = SavingSGDatas;
            if (handler != null)
            {
                // Subscribers run on the worker thread and receive the worker so they can report
                // per-record progress themselves.
                handler(this, new SavingSGDataEventArgs(worker, datas));
            }

            // The final report always forces 100% and "n/n", for example "12/12" for 12 records,
            // whatever the subscribers reported.
            worker.ReportProgress(100, string.Format(CultureInfo.InvariantCulture, "{0}/{0}", datas.Length));
        }

        /// <summary>
        /// Raised on the UI thread; a report without UserState changes only the bar value and keeps
        /// the previous text.
        /// </summary>
        private void bgwSaveSGDatas_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pgbReportSaveSGDatas.Value = e.ProgressPercentage;
            if (e.UserState != null)
            {
                pgbReportSaveSGDatas.Text = e.UserState.ToString();
            }
        }

        private void bgwSaveSGDatas_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (e.Error != null)
            {
                // An exception thrown by a SavingSGDatas subscriber arrives here as e.Error.
                MessageBox.Show(e.Error.Message);
            }
            mjjWizard1.NextEnable = true;
            // After saving, Back and Cancel stay off, so the user can only finish and saved
            // records cannot be edited again.
            mjjWizard1.BackEnable = false;
            mjjWizard1.CancelEnable = false;
        }

        /// <summary>
        /// The port list is rebuilt on every visit, so ports attached since the last visit appear;
        /// the helper keeps the earlier selection when that port still exists.
        /// </summary>
        private void wizpgSerialport_PageShow(object sender, PageShowEventArgs e)
        {
            btnRefreshComPorts_Click(null, null);
        }

        private void wizpgSerialport_PageClosing(object sender, PageClosingEventArgs e)
        {
            // As on the selection page, Back always leads to the info page.
            if (e.Reason == CLOSE_REASON.Back)
            {
                e.NextPage = wizpgInfo1;
            }
        }

        private void btnRefreshComPorts_Click(object sender, EventArgs e)
        {
            // The previous selection is remembered so a refresh keeps the same port when it still
            // exists.
            string selected = lboxComPorts.SelectedItem == null ? null : lboxComPorts.SelectedItem.ToString();
            lboxComPorts.Items.Clear();
            // Port names are listed in the order the system returns them, without sorting.
            lboxComPorts.Items.AddRange(SerialPort.GetPortNames());

            // With no ports found nothing is selected, so Next is disabled here explicitly.
            if (lboxComPorts.Items.Count == 0)
            {
                mjjWizard1.NextEnable = false;
                return;
            }

            if (!string.IsNullOrEmpty(selected) && lboxComPorts.Items.Contains(selected))
            {
                lboxComPorts.SelectedIndex = lboxComPorts.Items.IndexOf(selected);
            }
            else
            {
                // With no earlier choice, the first port is selected, which enables Next through
                // SelectedIndexChanged.
                lboxComPorts.SelectedIndex = 0;
            }
        }

        private void lboxComPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected index of -1 means no port is chosen, which keeps the user on this page.
            mjjWizard1.NextEnable = lboxComPorts.SelectedIndex >= 0;
        }

        private void wizpgSrRecvSgUltra_PageShow(object sender, PageShowEventArgs e)
        {
            // The transfer starts only when the page is entered by Next, so other show reasons
            // neither clear the binder nor start a second transfer.
            if (e.Reason == SHOW_REASON.Next)
            {
                mjjWizard1.NextEnable = false;
                // Subscribe before BackupAndClear so every record the binder creates from here on
                // is echoed into the text box.
                _sgBinder.CreatedSGData += wizpgSrRecvSgUltra_sgultra_CreatedSGData;
                _sgBinder.Error += wizpgSrRecvSgUltra_sgultra_Error;
                // The current records are backed up before clearing, so pressing Back can restore
                // them through Rallback.
                _sgBinder.BackupAndClear();
                rcTxBoxRecvSerial.Clear();
                // The transfer blocks until it ends, so it runs on a thread pool thread and the
                // wizard stays responsive. The port name is passed as state because the worker
                // must not read the list box itself.
                ThreadPool.QueueUserWorkItem(new WaitCallback(SGultraSerialTransTask), lboxComPorts.SelectedItem.ToString());
            }
        }

        private void wizpgSrRecvSgUltra_PageClosing(object sender, PageClosingEventArgs e)
        {
            // Unsubscribe and cancel first, whatever the close reason, so a running transfer stops
            // feeding a page that is no longer shown.
            _sgBinder.CreatedSGData -= wizpgSrRecvSgUltra_sgultra_CreatedSGData;
            _sgBinder.Error -= wizpgSrRecvSgUltra_sgultra_Error;
            _sgBinder.SerialCancelTransfer();

            if (e.Reason == CLOSE_REASON.Next)
            {
                e.NextPage = wizpgSelectSGID;
            }
            else if (e.Reason == CLOSE_REASON.Back)
            {
                // Going Back discards what was received and restores the records saved by
                // BackupAndClear on entry.
                _sgBinder.Rallback();
            }
        }

        /// <summary>
        /// Runs on a thread pool thread, so it touches the UI only through NextEnable and
        /// AppendrcTbxRecvSerial, which marshal to the UI thread.
        /// </summary>
        private void SGultraSerialTransTask(object stateInfo)
        {
            if (stateInfo != null)
            {
                // Next is enabled only when the transfer reports OK; on any other result the user
                // can only go Back or cancel.
                if (SerialResult.OK == _sgBinder.SerialStartTransfer(stateInfo.ToString()))
                {
                    // The Next button is enabled before the completion message so the user can go
                    // on as soon as the transfer succeeds.
                    NextEnable(true);
                    AppendrcTbxRecvSerial("Serial transfer complete");
                }
            }
            else
            {
                // This is reached when the state is null, that is, when no port name was passed.
                AppendrcTbxRecvSerial("Serial transfer failure. COM port no found.");
            }
        }

        private void wizpgSrRecvSgUltra_sgultra_CreatedSGData(object sender, SGDataEventArgs e)
        {
            // Binder events can arrive on the transfer thread after the form has closed, so a
            // disposed form is skipped rather than invoked.
            if (this.Disposing || this.IsDisposed)
                return;

            string msg = e.SGData.ToString() + Environment.NewLine;
            AppendrcTbxRecvSerial(msg);
        }

        /// <summary>
        /// Can be raised on the transfer thread; the append helper handles the switch to the UI
        /// thread.
        /// </summary>
        private void wizpgSrRecvSgUltra_sgultra_Error(object sender, SGExceptionEventArgs e)
        {
            // A port that cannot be opened or a bad record is shown on the page; Next stays off.
            AppendrcTbxRecvSerial("Error: " + e.Exception.Message + Environment.NewLine);
        }

        /// <summary>
        /// Appends a line to the serial log from any thread; it returns without effect once the
        /// form is being disposed.
        /// </summary>
        private void AppendrcTbxRecvSerial(string msg)
        {
            if (this.Disposing || this.IsDisposed)
                return;

            if (rcTxBoxRecvSerial.InvokeRequired)
            {
                AppendTextCallback callback = new AppendTextCallback(AppendrcTbxRecvSerial);
                // Invoke is synchronous, so the calling thread waits until the text has been
                // appended on the UI thread.
                this.Invoke(callback, new object[] { msg });
                return;
            }

            rcTxBoxRecvSerial.AppendText(msg);
            // Moves the caret to the end and scrolls, so the newest line stays in view as records
            // arrive.
            rcTxBoxRecvSerial.Select(rcTxBoxRecvSerial.TextLength, 0);
            rcTxBoxRecvSerial.ScrollToCaret();
        }

        private void wizpgParseExcelSgUltra_PageShow(object sender, PageShowEventArgs e)
        {
            // As on the selection page, only Next and Back entries reset the page; other show
            // reasons keep the file list selection and the log.
            if (e.Reason == SHOW_REASON.Next || e.Reason == SHOW_REASON.Back)
            {
                mjjWizard1.NextEnable = false;
                rcTxBoxParseExcel.Clear();
                // Resetting the selection means picking the same file again raises
                // SelectedIndexChanged and reloads it. The handler ignores -1.
                cbxFilePath.SelectedIndex = -1;
                // The handler added here is removed in PageClosing whatever the reason, so each
                // Next or Back entry adds exactly one subscription.
                _sgBinder.CreatedSGData += wizpgParseExcel_sgultra_CreatedSGData;
                // As on the serial page, the records are backed up so Back can restore them
                // through Rallback.
                _sgBinder.BackupAndClear();
            }
        }

        private void wizpgParseExcelSgUltra_PageClosing(object sender, PageClosingEventArgs e)
        {
            // Removed first so records the binder creates after this page has closed are not
            // written to its log.
            _sgBinder.CreatedSGData -= wizpgParseExcel_sgultra_CreatedSGData;

            if (e.Reason == CLOSE_REASON.Back)
            {
                e.NextPage = wizpgInfo1;
                _sgBinder.Rallback();
            }
            else if (e.Reason == CLOSE_REASON.Next)
            {
                e.NextPage = wizpgSelectSGID;
            }
        }

        /// <summary>
        /// Echoes each record created while reading an Excel file into the page log, one line per
        /// record.
        /// </summary>
        private void wizpgParseExcel_sgultra_CreatedSGData(object sender, SGDataEventArgs e)
        {
            if (this.Disposing || this.IsDisposed)
                return;

            string msg = e.SGData.ToString() + Environment.NewLine;
            AppenrcTbxParseExcel(msg);
        }

        private void btnOpenExcelFile_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the list, the log and the binder's records as they
            // were.
            if (ofdExcel.ShowDialog() == DialogResult.Cancel)
                return;

            int index = -1;
            // A file already in the list is loaded by selecting its entry, which runs
            // SelectedIndexChanged, so it is not added twice.
            if ((index = cbxFilePath.Items.IndexOf(ofdExcel.FileName)) >= 0)
            {
                cbxFilePath.SelectedIndex = index;
                Console.WriteLine("already index " + index);
                return;
            }

            // New files go to the top so the most recent path is first in the list.
            cbxFilePath.Items.Insert(0, ofdExcel.FileName);
            cbxFilePath.SelectedIndex = 0;

            rcTxBoxParseExcel.Clear();
            try
            {
                // The binder is cleared before reading, so only the records of the chosen file
                // remain after a successful read.
                _sgBinder.ClearDatas();
                _sgBinder.ReadExcel(ofdExcel.FileName);
                mjjWizard1.NextEnable = true;
            }
            catch (Exception ex)
            {
                // A failed read leaves Next disabled and shows the full exception text in the page
                // log.
                AppenrcTbxParseExcel(ex.ToString());
            }
        }

        /// <summary>
        /// Same pattern as AppendrcTbxRecvSerial for the Excel log: it skips a disposed form,
        /// marshals through Invoke and then scrolls to the end.
        /// </summary>
        private void AppenrcTbxParseExcel(string msg)
        {
            if (this.Disposing || this.IsDisposed)
                return;

            if (rcTxBoxParseExcel.InvokeRequired)
            {
                AppendTextCallback callback = new AppendTextCallback(AppenrcTbxParseExcel);
                this.Invoke(callback, new object[] { msg });
                return;
            }

            rcTxBoxParseExcel.AppendText(msg);
            rcTxBoxParseExcel.Select(rcTxBoxParseExcel.TextLength, 0);
            rcTxBoxParseExcel.ScrollToCaret();
        }

        /// <summary>
        /// Reloads the chosen path whenever the user picks an entry from the recent-files list or
        /// code selects one.
        /// </summary>
        private void cbxFilePath_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 is set on page entry and must not trigger a read.
            if (cbxFilePath.SelectedIndex < 0)
                return;

            rcTxBoxParseExcel.Clear();
            try
            {
                // As in the Open handler, earlier records are cleared first, and an exception
                // leaves Next disabled with the error shown in the log.
                _sgBinder.ClearDatas();
                _sgBinder.ReadExcel(cbxFilePath.SelectedItem as string);
                mjjWizard1.NextEnable = true;
            }
            catch (Exception ex)
            {
                AppenrcTbxParseExcel(ex.ToString());
            }
        }

        private void NextEnable(bool enable)
        {
            // Called from the transfer thread, so it checks for disposal and marshals to the UI
            // thread like the append helpers.
            if (this.Disposing || this.IsDisposed)
                return;

            if (mjjWizard1.InvokeRequired)
            {
                EnableCallback callback = new EnableCallback(NextEnable);
                this.Invoke(callback, new object[] { enable });
                return;
            }

            mjjWizard1.NextEnable = enable;
        }
    }
}
