using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mjj.Wizard
{
    /// <summary>
    /// One page of an MjjWizard: a panel holding the page's controls. The wizard shows one page at
    /// a time and raises PageClosing on the page it leaves and PageShow on the page it shows.
    /// </summary>
    [ToolboxItem(false)]
    public class WizardPage : Panel
    {
        private bool _isFinishPage;

        /// <summary>Raised after the page has become the visible page.</summary>
        public event EventHandler<PageShowEventArgs> PageShow;

        /// <summary>Raised before the wizard leaves the page; the handler may redirect it.</summary>
        public event EventHandler<PageClosingEventArgs> PageClosing;

        public WizardPage()
        {
            // Pages are white like the header band and the info pages; a page may set another colour.
            this.BackColor = Color.White;
        }

        /// <summary>
        /// On a finish page the Next button reads "Finish", and pressing it closes the wizard's form
        /// with DialogResult.OK.
        /// </summary>
        [DefaultValue(false)]
        public bool IsFinishPage
        {
            get { return _isFinishPage; }
            set
            {
                _isFinishPage = value;
                MjjWizard wizard = this.Parent as MjjWizard;
                if (wizard != null)
                {
                    wizard.RefreshButtons();
                }
            }
        }

        protected internal virtual void OnPageShow(PageShowEventArgs e)
        {
            EventHandler<PageShowEventArgs> handler = PageShow;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected internal virtual void OnPageClosing(PageClosingEventArgs e)
        {
            EventHandler<PageClosingEventArgs> handler = PageClosing;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
