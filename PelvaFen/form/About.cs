using System;
using System.Reflection;
using System.Windows.Forms;

namespace PelvaFen
{
	/// <summary>
	/// Help > About: the product name, its version and the logo.
	/// </summary>
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();
			this.logoPictureBox.Image = Properties.Resources.miveto_logo;
			this.productLabel.Text = Properties.Resources.Exmons2008String;
			this.versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
		}

		private void OnOkButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
