using System;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;
using PelvaFen.Reports;

namespace PelvaFen.view
{
    /// <summary>
    /// The view of a resistance bank: charts of the shown date, temperature editing, history,
    /// reports, Excel export and the SG upload buttons.
    /// </summary>
    public partial class ResistanceView : UserControl, IBankView
    {
        private DataInfo _currentBankInfo;
        private bool _isReporsitory;
        private ToolStripButton[] _sgButtons;

        public event BankViewHasWarningEventHandler CheckWarning;
        public event EventHandler<DataInfoEventArgs> BankStateChanged;

        public ResistanceView()
        {
        }

        public bool IsReporsitory
        {
            get { return _isReporsitory; }
            set { _isReporsitory = value; }
        }

        public DataInfo CurrentBankInfo
        {
            get { return _currentBankInfo; }
        }

        public void visibleOn()
        {
            this.Visible = true;
        }

        public void visobleOff()
        {
            this.Visible = false;
        }

        public bool isVisible()
        {
            return this.Visible;
        }

        /// <summary>
        /// The SG upload button the main window adds to its tool strip.
        /// </summary>
        public ToolStripButton[] GetToolStripButtons()
        {
            if (_sgButtons == null)
            {
                ToolStripButton sgButton = new ToolStripButton("SG");
                sgButton.Name = "sgUploadButton";
                sgButton.ToolTipText = "S.G. upload";
                sgButton.Click += new EventHandler(this.OnSGUploadButton_Click);
                _sgButtons = new ToolStripButton[] { sgButton };
            }
            return _sgButtons;
        }

        private void OnSGUploadButton_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException();
        }

        public void loadData(DataInfo info)
        {
            throw new NotImplementedException();
        }

        public void ReloadData()
        {
            throw new NotImplementedException();
        }

        public void refresh()
        {
            throw new NotImplementedException();
        }

        public void exportExcel(string filePath)
        {
            throw new NotImplementedException();
        }

        public void showReport(REPORT_TYPE type)
        {
            throw new NotImplementedException();
        }

        public void showHistoryChart()
        {
            throw new NotImplementedException();
        }

        public Report GetReport(REPORT_TYPE rtype)
        {
            throw new NotImplementedException();
        }
    }
}
