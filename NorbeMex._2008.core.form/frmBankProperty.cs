using System;
using System.Data;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Edits a Banks row in place: name, place, maker, model, capacity, number of cells, standard
    /// resistance and memo. The row is written only when OK is pressed; OK needs a name and a cell
    /// count above 0. The alarm limits are edited by the alarm dialog that follows.
    /// </summary>
    public partial class frmBankProperty : Form
    {
        private DataRow _bankRow;

        public frmBankProperty()
        {
            InitializeComponent();
            this.NameTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.CellTextBox.TextChanged += new EventHandler(this.OnNecessaryTextBox_TextChanged);
            this.CellTextBox.KeyPress += new KeyPressEventHandler(RowEditHelper.IntegerKeyPress);
            this.StandardTextBox.KeyPress += new KeyPressEventHandler(RowEditHelper.FloatKeyPress);
        }

        /// <summary>
        /// A BanksRow, or for the connection dialog a ConBanksRow (same column names).
        /// </summary>
        public DataRow BankRow
        {
            get { return _bankRow; }
            set
            {
                _bankRow = value;
                this.NameTextBox.Text = RowEditHelper.GetText(value, "Name");
                this.PlaceTextBox.Text = RowEditHelper.GetText(value, "Place");
                this.MakerTextBox.Text = RowEditHelper.GetText(value, "Maker");
                this.ModelTextBox.Text = RowEditHelper.GetText(value, "Model");
                this.QuantityTextBox.Text = RowEditHelper.GetText(value, "Quantity");
                this.CellTextBox.Text = RowEditHelper.GetText(value, "Cell");
                this.StandardTextBox.Text = RowEditHelper.GetText(value, "Imped_Standard");
                this.MemosTextBox.Text = RowEditHelper.GetText(value, "Memos");
            }
        }

        /// <summary>
        /// The caption of the standard resistance box (the connection dialog names its own).
        /// </summary>
        protected string StandardLabelText
        {
            set { this.StandardLabel.Text = value; }
        }

        private bool OKable
        {
            get
            {
                int cells;
                return this.NameTextBox.Text.Trim().Length != 0
                    && int.TryParse(this.CellTextBox.Text.Trim(), out cells) && cells > 0;
            }
        }

        private void frmBankProperty_Load(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.OKable;
        }

        private void OnNecessaryTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.OKable;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!this.OKable) return;

            RowEditHelper.SetText(_bankRow, "Name", this.NameTextBox);
            RowEditHelper.SetText(_bankRow, "Place", this.PlaceTextBox);
            RowEditHelper.SetText(_bankRow, "Maker", this.MakerTextBox);
            RowEditHelper.SetText(_bankRow, "Model", this.ModelTextBox);
            RowEditHelper.SetText(_bankRow, "Quantity", this.QuantityTextBox);
            RowEditHelper.SetNumber(_bankRow, "Cell", this.CellTextBox);
            if (!RowEditHelper.SetNumber(_bankRow, "Imped_Standard", this.StandardTextBox))
            {
                this.StandardTextBox.Focus();
                this.StandardTextBox.SelectAll();
                return;
            }
            RowEditHelper.SetText(_bankRow, "Memos", this.MemosTextBox);

            this.DialogResult = DialogResult.OK;
        }
    }
}
