using System;
using System.Windows.Forms;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.form;

namespace PelvaFen
{
	/// <summary>
	/// Excel import: shows what the sheet holds and lets the user choose the repository bank the
	/// rows go into.
	/// </summary>
	public class frmImportBankSelectView : Form
	{
		public frmImportBankSelectView()
		{
			throw new NotImplementedException();
		}

		public RepositoryTreeForm RepositoryTreeForm { set { throw new NotImplementedException(); } }
		public string ResistanceType { set { throw new NotImplementedException(); } }
		public string SiteName { set { throw new NotImplementedException(); } }
		public string BankName { set { throw new NotImplementedException(); } }
		public string MeasuredDate { set { throw new NotImplementedException(); } }
		public string LastCellNo { set { throw new NotImplementedException(); } }
		public DataInfo SelectedBankDataInfo { get { throw new NotImplementedException(); } }
	}
}
