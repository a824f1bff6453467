using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mjj.Wizard
{
    /// <summary>
    /// A wizard control: its WizardPage children, in the order of Pages, above a bar of Back, Next
    /// (Finish) and Cancel buttons. Only the current page is visible.
    /// Next raises PageClosing(Next) on the current page with NextPage set to the following page of
    /// Pages (the handler may redirect it), then shows that page and raises its PageShow(Next); Back
    /// does the same with the preceding page. Next on a page marked IsFinishPage closes the form
    /// with DialogResult.OK. Cancel raises ClosingFromCancel (which may cancel), then
    /// PageClosing(Cancel) on the current page, and closes the form with DialogResult.Cancel.
    /// </summary>
    [ToolboxItem(true)]
    public class MjjWizard : UserControl
    {
        private readonly List<WizardPage> _pages = new List<WizardPage>();
        private WizardPage _current;
        private Panel _buttonBar;
        private Button _btnBack;
        private Button _btnNext;
        private Button _btnCancel;

        /// <summary>Raised when Cancel is pressed; set Cancel to keep the wizard open.</summary>
        public event CancelEventHandler ClosingFromCancel;

        public MjjWizard()
        {
            _btnBack = new Button();
            _btnNext = new Button();
            _btnCancel = new Button();
            _buttonBar = new Panel();
            _buttonBar.SuspendLayout();
            this.SuspendLayout();

            _btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnBack.Name = "btnBack";
            _btnBack.Size = new Size(75, 23);
            _btnBack.TabIndex = 0;
            _btnBack.Text = "< &Back";
            _btnBack.UseVisualStyleBackColor = true;
            _btnBack.Click += new EventHandler(this.btnBack_Click);

            _btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnNext.Name = "btnNext";
            _btnNext.Size = new Size(75, 23);
            _btnNext.TabIndex = 1;
            _btnNext.Text = "&Next >";
            _btnNext.UseVisualStyleBackColor = true;
            _btnNext.Click += new EventHandler(this.btnNext_Click);

            _btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnCancel.Name = "btnCancel";
            _btnCancel.Size = new Size(75, 23);
            _btnCancel.TabIndex = 2;
            _btnCancel.Text = "Cancel";
            _btnCancel.UseVisualStyleBackColor = true;
            _btnCancel.Click += new EventHandler(this.btnCancel_Click);

            _buttonBar.Dock = DockStyle.Bottom;
            _buttonBar.Name = "buttonBar";
            _buttonBar.Size = new Size(507, 48);
            _buttonBar.TabIndex = 100;
            _buttonBar.Controls.Add(_btnBack);
            _buttonBar.Controls.Add(_btnNext);
            _buttonBar.Controls.Add(_btnCancel);
            _buttonBar.Paint += new PaintEventHandler(this.buttonBar_Paint);
            _buttonBar.Resize += new EventHandler(this.buttonBar_Resize);

            this.Controls.Add(_buttonBar);
            this.Name = "MjjWizard";
            this.Size = new Size(507, 342);
            _buttonBar.ResumeLayout(false);
            this.ResumeLayout(false);
            LayoutButtons();
        }

        /// <summary>The pages in wizard order; the first one is shown when the wizard starts.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<WizardPage> Pages
        {
            get { return _pages; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WizardPage CurrentPage
        {
            get { return _current; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NextEnable
        {
            get { return _btnNext.Enabled; }
            set { _btnNext.Enabled = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BackEnable
        {
            get { return _btnBack.Enabled; }
            set { _btnBack.Enabled = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CancelEnable
        {
            get { return _btnCancel.Enabled; }
            set { _btnCancel.Enabled = value; }
        }

        /// <summary>Goes to the next page, or finishes on a finish page (the Next button).</summary>
        public void Next()
        {
            if (_current == null)
                return;

            int index = _pages.IndexOf(_current);
            WizardPage following = (index >= 0 && index + 1 < _pages.Count) ? _pages[index + 1] : null;
            PageClosingEventArgs e = new PageClosingEventArgs(CLOSE_REASON.Next, _current.IsFinishPage ? null : following);
            _current.OnPageClosing(e);

            if (_current.IsFinishPage)
            {
                CloseForm(DialogResult.OK);
                return;
            }
            ShowPage(e.NextPage, SHOW_REASON.Next);
        }

        /// <summary>Goes to the preceding page (the Back button).</summary>
        public void Back()
        {
            if (_current == null)
                return;

            int index = _pages.IndexOf(_current);
            WizardPage preceding = index > 0 ? _pages[index - 1] : null;
            PageClosingEventArgs e = new PageClosingEventArgs(CLOSE_REASON.Back, preceding);
            _current.OnPageClosing(e);
            ShowPage(e.NextPage, SHOW_REASON.Back);
        }

        /// <summary>Cancels the wizard (the Cancel button) unless ClosingFromCancel cancels.</summary>
        public void Cancel()
        {
            CancelEventArgs ce = new CancelEventArgs();
            CancelEventHandler handler = ClosingFromCancel;
            if (handler != null)
            {
                handler(this, ce);
            }
            if (ce.Cancel)
                return;

            if (_current != null)
            {
                _current.OnPageClosing(new PageClosingEventArgs(CLOSE_REASON.Cancel, null));
            }
            CloseForm(DialogResult.Cancel);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            WizardPage page = e.Control as WizardPage;
            if (page != null)
            {
                // A page is hidden until the wizard shows it, and the button bar stays last in the
                // collection so that it docks first and the pages fill the space above it.
                page.Visible = page == _current;
                _buttonBar.SendToBack();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_current == null && _pages.Count > 0)
            {
                ShowPage(_pages[0], SHOW_REASON.Next);
            }
        }

        internal void RefreshButtons()
        {
            if (_current != null)
            {
                _btnNext.Text = _current.IsFinishPage ? "&Finish" : "&Next >";
            }
        }

        private void ShowPage(WizardPage page, SHOW_REASON reason)
        {
            if (page == null)
                return;

            if (page.Parent != this)
            {
                this.Controls.Add(page);
            }
            WizardPage old = _current;
            _current = page;
            foreach (WizardPage p in _pages)
            {
                if (p != page)
                {
                    p.Visible = false;
                }
            }
            if (old != null && old != page)
            {
                old.Visible = false;
            }

            // Every page starts with Next enabled and Back enabled unless it is the first page; the
            // page's PageShow handler then sets what it needs.
            _btnBack.Enabled = _pages.IndexOf(page) > 0;
            _btnNext.Enabled = true;
            RefreshButtons();

            page.Visible = true;
            page.BringToFront();
            page.OnPageShow(new PageShowEventArgs(reason));
            if (_btnNext.Enabled)
            {
                _btnNext.Focus();
            }
        }

        private void CloseForm(DialogResult result)
        {
            Form form = this.FindForm();
            if (form == null)
                return;

            form.DialogResult = result;
            if (!form.Modal)
            {
                form.Close();
            }
        }

        private void LayoutButtons()
        {
            int top = (_buttonBar.Height - _btnNext.Height) / 2 + 1;
            _btnCancel.Location = new Point(_buttonBar.Width - 12 - _btnCancel.Width, top);
            _btnNext.Location = new Point(_btnCancel.Left - 12 - _btnNext.Width, top);
            _btnBack.Location = new Point(_btnNext.Left - 2 - _btnBack.Width, top);
        }

        private void buttonBar_Resize(object sender, EventArgs e)
        {
            LayoutButtons();
        }

        private void buttonBar_Paint(object sender, PaintEventArgs e)
        {
            // The etched line that separates the pages from the buttons.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, _buttonBar.Width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, _buttonBar.Width, 1);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
        }
    }
}
