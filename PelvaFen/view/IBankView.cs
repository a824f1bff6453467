/*
 * Declares what a bank view must do: load or reload a DataInfo, switch its visibility, export to
 * Excel, show or return reports, and raise warning and bank-state events.
 */
using System;
using NorbeMex._2008.core.dataBase;
using System.Windows.Forms;
using PelvaFen.Reports;
using NorbeMex._2008.core.form;

namespace PelvaFen.view
{
    /// <summary>
    /// 해당 화면의 그래프의 Warning여부를 판단한 결과값을 반환한다.
    /// </summary>
    public delegate void BankViewHasWarningEventHandler(object obj, bool isWarning );


    public interface IBankView
    {

        /// <summary>
        /// Category and Description only shape how designer tools, such as the Properties window,
        /// group and describe this event.
        /// </summary>
        [System.ComponentModel.Category("IBankView 이벤트")]
        [System.ComponentModel.Description("현재 보여주는 데이터에 알람을 체크한 결과를 알려준다.")]
        event BankViewHasWarningEventHandler CheckWarning;

        event EventHandler<DataInfoEventArgs> BankStateChanged;
        
        void loadData(DataInfo info);
        bool IsReporsitory { get; set;}
        void ReloadData();
        void visibleOn();
        void visobleOff();
        bool isVisible();
            
        void exportExcel(string filePath);
        void showReport(REPORT_TYPE type);
        void showHistoryChart();

        void refresh();

        DataInfo CurrentBankInfo { get;  }
        Report GetReport ( REPORT_TYPE rtype );
    }
}
