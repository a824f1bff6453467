using System.Windows.Forms;

namespace NorbeMex._2008.core.form
{
    /// <summary>
    /// The bank dialog for a connection bank (ConBanksRow): the same fields as the resistance bank;
    /// the standard value is a connection resistance.
    /// </summary>
    public class frmConnectBankProperty : frmBankProperty
    {
        public frmConnectBankProperty()
        {
            this.Text = "Connection bank";
            this.StandardLabelText = "Standard resistance";
        }
    }
}
