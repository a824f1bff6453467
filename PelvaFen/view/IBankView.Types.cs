/*
 * Defines the view states, report kinds and range kinds the bank views use, plus a callback that
 * reports a view-state change with a data flag.
 */
using NorbeMex._2008.core.dataBase;
using System.Windows.Forms;
using PelvaFen.Reports;
using NorbeMex._2008.core.form;

namespace PelvaFen.view
{
    public enum VIEWSTATE
    {
        NONE,
        RESISTANCE,
        CONNECTION

    }
    public delegate void ViewStateHandler(VIEWSTATE viewState,bool haveData);
    public enum REPORT_TYPE
    {
        NOMARL,
        FAIL
    }

    enum RangeType
    {

        Normal,
        SG,
        SGTemp
    }
}
