using System.Windows.Forms;

namespace IBEX3000
{
    /// <summary>
    /// Tells the user what the upload does before the device is read; Cancel aborts the upload.
    /// </summary>
    public partial class frmUploadInfomation : Form
    {
        public frmUploadInfomation()
        {
            InitializeComponent();
        }
    }
}
