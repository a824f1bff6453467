using System;

namespace Mjj.Wizard
{
    /// <summary>
    /// Why a page is being shown: the user pressed Next (also the first page when the wizard
    /// starts) or Back.
    /// </summary>
    public enum SHOW_REASON
    {
        Next,
        Back
    }

    /// <summary>
    /// Arguments of WizardPage.PageShow, raised after the page has become the visible page.
    /// </summary>
    public class PageShowEventArgs : EventArgs
    {
        private SHOW_REASON _reason;

        public PageShowEventArgs(SHOW_REASON reason)
        {
            _reason = reason;
        }

        public SHOW_REASON Reason
        {
            get { return _reason; }
        }
    }
}
