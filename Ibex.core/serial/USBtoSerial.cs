/*
 * One USB serial converter that was found: its FTDIBUS registry key, its friendly name and its
 * port name.
 */
namespace Ibex.core.serial
{
    public struct USBtoSerial
    {
        public string DeviceKey;
        public string DeviceName;
        public string PortName;
    }
}
