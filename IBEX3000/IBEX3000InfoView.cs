using System;
using System.Windows.Forms;
using IBEX3000.data;

namespace IBEX3000
{
    /// <summary>
    /// Review of the IBEX3000 bank settings before the upload: the banks' texts and alarm limits
    /// can be edited; OK writes them back into IbexData, Cancel leaves it unchanged.
    /// </summary>
    public partial class IBEX3000InfoView : Form
    {
        private Ibex3000Data _ibexData;

        public IBEX3000InfoView()
        {
            InitializeComponent();
        }

        public Ibex3000Data IbexData
        {
            get { return _ibexData; }
            set { _ibexData = value; }
        }

        private void IBEX3000InfoView_Load(object sender, EventArgs e)
        {
            if (_ibexData != null)
            {
                bankSettingsGrid.setBankDatas(_ibexData.BankDatas);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_ibexData == null || bankSettingsGrid.applyBankDatas())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
