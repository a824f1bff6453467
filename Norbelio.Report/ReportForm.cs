/*
 * Shows a PrintDocument in a PrintPreviewControl with page buttons and a "page / count" label. The
 * count is read from the report passed to the constructor. It is refreshed whenever a report bound
 * through BindPageCounter raises PangeCountChanged. Applying the memo raises InsertedMemo, so the
 * owner can read GetMemoString. The preview then restarts at page one and redraws. Printing first
 * renders every page into images through a PreviewPrintController, then sends those images to the
 * printer in a second PrintDocument. Document must be set before printing does anything.
 */
namespace Norbelio.Report {
    using System;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Print preview of a report: page counter and page buttons, a memo that the report draws,
    /// and printing to the default printer.
    /// </summary>
    public partial class ReportForm : Form {
        private IReport _report;
        /// <summary>
        /// This is the report whose PangeCountChanged is subscribed, kept so the handler can be
        /// removed. ShowPageNumber reads _report, not this field.
        /// </summary>
        private IReport _countedReport;
        private PrintDocument _document;

        /// <summary>
        /// Raised when the memo is applied; the owner reads GetMemoString and the preview is drawn
        /// again with it.
        /// </summary>
        public event EventHandler InsertedMemo;

        public ReportForm(IReport report) {
            InitializeComponent();
            _report = report;
        }

        public PrintDocument Document {
            set {
                _document = value;
                previewControl.Document = value;
            }
        }

        public void BindPageCounter(IReport report) {
            // Unbinding first keeps a single subscription, even when the same report is bound
            // twice.
            UnbindPageCounter();
            _countedReport = report;
            // A null report throws here, after any earlier binding has been removed.
            _countedReport.PangeCountChanged += OnPageCountChanged;
        }

        public void UnbindPageCounter() {
            if (_countedReport != null) {
                _countedReport.PangeCountChanged -= OnPageCountChanged;
                _countedReport = null;
            }
        }

        public string GetMemoString() {
            return memoTextBox.Text;
        }

        private void OnPageCountChanged(object sender, EventArgs e) {
            ShowPageNumber();
        }

        private void ShowPageNumber() {
            int count = _report == null ? 0 : _report.PageCount;
            // With StartPage 2 and count 5 the label reads "3 / 5", and both buttons are enabled
            // because 3 < 5. With count 0 it reads "0 / 0" and Next is disabled.
            pageLabel.Text = string.Format("{0} / {1}", count == 0 ? 0 : previewControl.StartPage + 1, count);
            prevButton.Enabled = previewControl.StartPage > 0;
            nextButton.Enabled = previewControl.StartPage + 1 < count;
        }

        private void OnPrevButton_Click(object sender, EventArgs e) {
            if (previewControl.StartPage > 0) {
                previewControl.StartPage--;
            }
            ShowPageNumber();
        }

        private void OnNextButton_Click(object sender, EventArgs e) {
            // With no report the page stays as it is.
            if (_report != null && previewControl.StartPage + 1 < _report.PageCount) {
                previewControl.StartPage++;
            }
            ShowPageNumber();
        }

        private void OnApplyMemoButton_Click(object sender, EventArgs e) {
            if (InsertedMemo != null) {
                InsertedMemo(this, EventArgs.Empty);
            }
            // The memo can change how many pages there are, so the view returns to the first page
            // before the pages are regenerated.
            previewControl.StartPage = 0;
            previewControl.InvalidatePreview();
        }

        private void OnPrintButton_Click(object sender, EventArgs e) {
            if (_document == null) {
                return;
            }
            try {
                // Mono places text wrongly on a printer's page: the pages are drawn as the preview
                // draws them, and those images are printed.
                PreviewPrintController pages = new PreviewPrintController();
                pages.UseAntiAlias = true;
                // _document keeps this controller after the call returns.
                _document.PrintController = pages;
                _document.Print();
                // Each entry holds the image of one page. This print run also fires the document's
                // PrintPage handlers, so a bound report recounts its pages.
                PreviewPageInfo[] images = pages.GetPreviewPageInfo();
                using (PrintDocument printed = new PrintDocument()) {
                    printed.DocumentName = _document.DocumentName;
                    printed.PrinterSettings = _document.PrinterSettings;
                    printed.DefaultPageSettings = _document.DefaultPageSettings;
                    printed.PrintController = new StandardPrintController();
                    int page = 0;
                    printed.PrintPage += delegate(object s, PrintPageEventArgs ev) {
                        // The captured page index moves through the images in order. Each image is
                        // stretched over the whole PageBounds, not just the margins.
                        ev.Graphics.DrawImage(images[page].Image, ev.PageBounds);
                        ev.HasMorePages = ++page < images.Length;
                    };
                    printed.Print();
                }
            } catch (InvalidPrinterException ex) {
                // Only InvalidPrinterException is caught; any other exception propagates to the
                // caller.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OnCloseButton_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
