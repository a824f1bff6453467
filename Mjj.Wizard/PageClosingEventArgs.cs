using System;

namespace Mjj.Wizard
{
    /// <summary>
    /// Why the shown page is being left: Next (also Finish on the finish page), Back, or Cancel
    /// (the wizard is closing).
    /// </summary>
    public enum CLOSE_REASON
    {
        Next,
        Back,
        Cancel
    }

    /// <summary>
    /// Arguments of WizardPage.PageClosing. NextPage starts as the page that follows (Next) or
    /// precedes (Back) in MjjWizard.Pages; a handler may set another page to go to, or null to
    /// stay on the current page.
    /// </summary>
    public class PageClosingEventArgs : EventArgs
    {
        private CLOSE_REASON _reason;
        private WizardPage _nextPage;

        public PageClosingEventArgs(CLOSE_REASON reason, WizardPage nextPage)
        {
            _reason = reason;
            _nextPage = nextPage;
        }

        public CLOSE_REASON Reason
        {
            get { return _reason; }
        }

        public WizardPage NextPage
        {
            get { return _nextPage; }
            set { _nextPage = value; }
        }
    }
}
