using System;
using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// Asks for the name of a group (new root group, new child group, or renaming). The caller
    /// reads NameText after OK; OK stays disabled while the name is empty.
    /// </summary>
    public partial class frmProjectName : Form
    {
        public frmProjectName()
        {
            InitializeComponent();
            this.NameTextBox.TextChanged += new EventHandler(this.NameTextBox_TextChanged);
        }

        /// <summary>
        /// The name without leading and trailing blanks.
        /// </summary>
        public string NameText
        {
            get { return this.NameTextBox.Text.Trim(); }
            set { this.NameTextBox.Text = value; }
        }

        private void frmProjectName_Load(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.NameText.Length != 0;
            this.NameTextBox.SelectAll();
        }

        private void NameTextBox_TextChanged(object sender, EventArgs e)
        {
            this.okButton.Enabled = this.NameText.Length != 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (this.NameText.Length == 0) return;
            this.DialogResult = DialogResult.OK;
        }
    }
}
