/*
 * Edits a DataRow through seven text boxes. Setting SiteRow copies the Name, Person, Mobile,
 * Telephone, Fax, Address and Memos columns into the boxes through RowEditHelper.GetText. OK
 * copies the boxes back with RowEditHelper.SetText and sets DialogResult to OK. OK is enabled only
 * while the trimmed name is non-empty. SiteRow must be set before OK is clicked, because the click
 * writes into the stored row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Edits a Sites / ConSites row in place: name, person in charge, phone numbers, address and
    /// memo. The row is written only when OK is pressed; OK needs a name.
    /// </summary>
    public partial class frmSiteProperty : Form
    {
        private DataRow _siteRow;

        public frmSiteProperty()
        {
            InitializeComponent();
            // Each edit of the name re-checks whether OK may be enabled.
            this.NameTextBox.TextChanged += new EventHandler(this.NameTextBox_TextChanged);
        }

        public DataRow SiteRow
        {
            get { return _siteRow; }
            set
            {
                // The row is stored first; assigning NameTextBox.Text below raises TextChanged,
                // which already updates okButton.
                _siteRow = value;
                this.NameTextBox.Text = RowEditHelper.GetText(value, "Name");
                this.PersonTextBox.Text = RowEditHelper.GetText(value, "Person");
                this.MobileTextBox.Text = RowEditHelper.GetText(value, "Mobile");
                this.TelephoneTextBox.Text = RowEditHelper.GetText(value, "Telephone");
                this.FaxTextBox.Text = RowEditHelper.GetText(value, "Fax");
                this.AddressTextBox.Text = RowEditHelper.GetText(value, "Address");
                this.MemosTextBox.Text = RowEditHelper.GetText(value, "Memos");
            }
        }

        private void frmSiteProperty_Load(object sender, EventArgs e)
        {
            // This covers a form shown without SiteRow ever being set, where no TextChanged has
            // run. A name of only spaces leaves OK disabled.
            this.okButton.Enabled = this.NameTextBox.Text.Trim().Length != 0;
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.NameTextBox.Text.Trim().Length != 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A whitespace-only name writes nothing and leaves DialogResult unset.
            if (this.NameTextBox.Text.Trim().Length == 0) return;

            RowEditHelper.SetText(_siteRow, "Name", this.NameTextBox);
            RowEditHelper.SetText(_siteRow, "Person", this.PersonTextBox);
            RowEditHelper.SetText(_siteRow, "Mobile", this.MobileTextBox);
            RowEditHelper.SetText(_siteRow, "Telephone", this.TelephoneTextBox);
            RowEditHelper.SetText(_siteRow, "Fax", this.FaxTextBox);
            RowEditHelper.SetText(_siteRow, "Address", this.AddressTextBox);
            RowEditHelper.SetText(_siteRow, "Memos", this.MemosTextBox);

            // The row has already been changed at this point, whatever the caller does with the
            // result.
            this.DialogResult = DialogResult.OK;
        }
    }
}
