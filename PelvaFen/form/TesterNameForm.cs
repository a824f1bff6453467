using System.Windows.Forms;

namespace PelvaFen
{
	/// <summary>
	/// Asks the name of the tester before a download; the name is stored with the measured dates.
	/// </summary>
	public partial class TesterNameForm : Form
	{
		public TesterNameForm()
		{
			InitializeComponent();
		}

		public string TesterName
		{
			get { return this.testerNameTextBox.Text; }
			set { this.testerNameTextBox.Text = value; }
		}
	}
}
