using System.Collections.Generic;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using PelvaFen.Reports;

namespace PelvaFen.view
{
    /// <summary>
    /// Keeps one bank view per data category and shows the one that fits the bank or date asked
    /// for, hiding the others; tells the main window which view is shown and whether it has data.
    /// </summary>
    public class BankViewHelper
    {
        private readonly Dictionary<DataCategory, IBankView> _views = new Dictionary<DataCategory, IBankView>();
        private IBankView _selectedView;
        private VIEWSTATE _currentView = VIEWSTATE.NONE;
        private bool _isReporsitory;

        public event ViewStateHandler ChangedView;

        public void resistView(DataCategory category, IBankView view)
        {
            _views[category] = view;
            view.visobleOff();
        }

        public bool IsReporsitory
        {
            set { _isReporsitory = value; }
        }

        public IBankView selectedView
        {
            get { return _selectedView; }
        }

        public VIEWSTATE CurrentView
        {
            get { return _currentView; }
        }

        /// <summary>
        /// A bank or one of its dates is shown in the view of its category.
        /// </summary>
        public void loadView(DataInfo info)
        {
            if (info == null || (info.DataType != DataType.BANK && info.DataType != DataType.DATE))
            {
                return;
            }
            IBankView view;
            if (!_views.TryGetValue(info.DataCategory, out view))
            {
                return;
            }
            foreach (IBankView other in _views.Values)
            {
                if (other != view)
                {
                    other.visobleOff();
                }
            }
            view.IsReporsitory = _isReporsitory;
            view.loadData(info);
            view.visibleOn();
            _selectedView = view;
            _currentView = info.DataCategory == DataCategory.RESISTANCE ? VIEWSTATE.RESISTANCE : VIEWSTATE.CONNECTION;

            bool haveData = info.DataType == DataType.DATE || info.getChildDataInfos().Count > 0;
            OnChangedView(_currentView, haveData);
        }

        /// <summary>
        /// Reloads the shown bank; when the bank is gone from its file the view is closed.
        /// </summary>
        public void refreshView()
        {
            if (_selectedView == null)
            {
                return;
            }
            DataInfo bankInfo = _selectedView.CurrentBankInfo;
            if (bankInfo == null || bankInfo.DataRow == null)
            {
                _selectedView.visobleOff();
                _selectedView = null;
                _currentView = VIEWSTATE.NONE;
                OnChangedView(_currentView, false);
                return;
            }
            _selectedView.refresh();
        }

        /// <summary>
        /// Reloads the shown view when the changed item is its bank.
        /// </summary>
        public void UpdateView(DataInfo info)
        {
            if (_selectedView == null || info == null)
            {
                return;
            }
            DataInfo bankInfo = _selectedView.CurrentBankInfo;
            if (bankInfo != null && bankInfo.EqualsAll(info))
            {
                _selectedView.ReloadData();
            }
        }

        public void showHistory()
        {
            if (_selectedView != null)
            {
                _selectedView.showHistoryChart();
            }
        }

        public void excelExport(string filePath)
        {
            if (_selectedView != null)
            {
                _selectedView.exportExcel(filePath);
            }
        }

        public void showReport(REPORT_TYPE type)
        {
            if (_selectedView != null)
            {
                _selectedView.showReport(type);
            }
        }

        public Report GetReport(REPORT_TYPE type)
        {
            return _selectedView == null ? null : _selectedView.GetReport(type);
        }

        private void OnChangedView(VIEWSTATE state, bool haveData)
        {
            if (ChangedView != null)
            {
                ChangedView(state, haveData);
            }
        }
    }
}
