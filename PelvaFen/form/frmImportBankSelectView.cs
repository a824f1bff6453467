using System;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;

namespace PelvaFen
{
	/// <summary>
	/// Excel import: shows what the sheet holds and lets the user choose the repository bank the
	/// rows go into (a bank of the sheet's kind: resistance or connection).
	/// </summary>
	public partial class frmImportBankSelectView : Form
	{
		private DataInfo _selectedBankDataInfo;

		public frmImportBankSelectView()
		{
			InitializeComponent();
		}

		/// <summary> The trees are copied from the main window's repository tree. </summary>
		public RepositoryTreeForm RepositoryTreeForm
		{
			set { this.bankTreeForm.initialize(value); }
		}

		public string ResistanceType
		{
			set
			{
				this.typeValueLabel.Text = value;
				this.bankTreeForm.SelectedTabIndex = this.IsConnection ? 1 : 0;
			}
		}

		public string SiteName
		{
			set { this.siteValueLabel.Text = value; }
		}

		public string BankName
		{
			set { this.bankValueLabel.Text = value; }
		}

		public string MeasuredDate
		{
			set { this.dateValueLabel.Text = value; }
		}

		public string LastCellNo
		{
			set { this.cellValueLabel.Text = value; }
		}

		public DataInfo SelectedBankDataInfo
		{
			get { return _selectedBankDataInfo; }
		}

		private bool IsConnection
		{
			get { return this.typeValueLabel.Text.StartsWith("Connection", StringComparison.Ordinal); }
		}

		private void OnBankTreeForm_AfterSelect(object sender, TreeViewEventArgs e)
		{
			DataInfo info = e.Node == null ? null : e.Node.Tag as DataInfo;
			DataCategory category = this.IsConnection ? DataCategory.CONNECTION : DataCategory.RESISTANCE;
			_selectedBankDataInfo = info != null && info.DataType == DataType.BANK && info.DataCategory == category ? info : null;
			this.okButton.Enabled = _selectedBankDataInfo != null;
		}
	}
}
