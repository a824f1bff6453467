/*
 * Lists each USB-serial converter in a list box as "name (port)", preselects the first, and
 * enables OK only while an entry is selected. PortName maps the selected row back to its device,
 * and a double-click on a selected row closes the form with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ibex.core.serial;

namespace IBEX3000
{
    /// <summary>
    /// Lets the user pick one of several USB-serial converters; PortName is the chosen port.
    /// </summary>
    public partial class frmSelectSerialDevice : Form
    {
        private List<USBtoSerial> _devices;

        public frmSelectSerialDevice(List<USBtoSerial> devices)
        {
            InitializeComponent();
            // A null list becomes an empty one, so the loop and PortName still work.
            _devices = devices == null ? new List<USBtoSerial>() : devices;
            foreach (USBtoSerial device in _devices)
            {
                listBoxDevices.Items.Add(String.Format("{0} ({1})", device.DeviceName, device.PortName));
            }
            if (listBoxDevices.Items.Count > 0)
            {
                listBoxDevices.SelectedIndex = 0;
            }
            // With no devices the index stays -1, so OK stays disabled.
            buttonOK.Enabled = listBoxDevices.SelectedIndex >= 0;
        }

        /// <summary>
        /// The port of the selected converter, or null when none is selected.
        /// </summary>
        public string PortName
        {
            get
            {
                int index = listBoxDevices.SelectedIndex;
                // Row i is _devices[i] because the rows were added in list order and none are
                // removed.
                return index < 0 ? null : _devices[index].PortName;
            }
        }

        private void listBoxDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listBoxDevices.SelectedIndex >= 0;
        }

        private void listBoxDevices_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxDevices.SelectedIndex >= 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
