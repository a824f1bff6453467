using System;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;
using PelvaFen.Reports;

namespace PelvaFen.view
{
    /// <summary>
    /// The view of a connection bank: the connection resistance charts of the shown date,
    /// history, reports and Excel export.
    /// </summary>
    public partial class ConnectionView : UserControl, IBankView
    {
        private DataInfo _currentBankInfo;
        private bool _isReporsitory;

        public event BankViewHasWarningEventHandler CheckWarning;
        public event EventHandler<DataInfoEventArgs> BankStateChanged;

        public ConnectionView()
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
