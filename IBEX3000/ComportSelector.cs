using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace IBEX3000
{
    /// <summary>
    /// Manual port choice when the converter cannot be found: the serial ports the system lists,
    /// and any other port name or device path typed into the box (e.g. /dev/ttyUSB9).
    /// </summary>
    public partial class ComportSelector : Form
    {
        /// <summary> The last port chosen, offered first next time. </summary>
        private static string _lastComport;

        public ComportSelector()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen or typed port, trimmed.
        /// </summary>
        public string Comport
        {
            get { return comboBoxPort.Text.Trim(); }
        }

        private void ComportSelector_Load(object sender, EventArgs e)
        {
            string[] ports;
            try
            {
                ports = SerialPort.GetPortNames();
            }
            catch (Exception)
            {
                ports = new string[0];
            }
            Array.Sort(ports, StringComparer.OrdinalIgnoreCase);
            comboBoxPort.Items.AddRange(ports);
            if (!String.IsNullOrEmpty(_lastComport))
            {
                comboBoxPort.Text = _lastComport;
            }
            else if (ports.Length > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }
            buttonOK.Enabled = Comport.Length > 0;
        }

        private void comboBoxPort_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = Comport.Length > 0;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                _lastComport = Comport;
            }
            base.OnFormClosing(e);
        }
    }
}
