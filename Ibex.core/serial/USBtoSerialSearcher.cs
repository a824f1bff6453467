/*
 * Finds USB serial converters through WMI and resolves each one to a port name through the
 * registry. searchDivices queries Win32_USBHub for devices named like Serial Converter. It turns
 * each DeviceID into a key under the FTDIBUS enumeration in HKLM and reads FriendlyName and Device
 * Parameters\PortName from that key. Devices whose key is missing are skipped.
 * CannotFindDevicesException is thrown when the query returns nothing or when no device is left
 * after skipping.
 */
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;

namespace Ibex.core.serial
{
    public class USBtoSerialSearcher
    {
        private static readonly string QUERY_FIND_USBTOSERIAL = "select DeviceID from Win32_USBHub WHERE Name like '%Serial Converter%'";
        private static readonly string DEVICE_ID = "DeviceID";
        private static readonly string DEVICE_ROOTKEY = @"SYSTEM\ControlSet001\Enum\FTDIBUS";
        private static readonly string MESSAGE_CannotFindDevicesException = Properties.Resource.DevicesNotFoundError
                                        + "\n\n"
                                        + Properties.Resource.TryAgainConnectDeviceMessage;

        public static List<USBtoSerial> searchDivices()
        {
            List<USBtoSerial> retVal = null;

            ManagementObjectSearcher objSearch = new ManagementObjectSearcher(QUERY_FIND_USBTOSERIAL);
            ManagementObjectCollection retObject = objSearch.Get();

            if (retObject.Count == 0)
            {
                throw new CannotFindDevicesException(MESSAGE_CannotFindDevicesException);
            }

            retVal = new List<USBtoSerial>();
            // Only CannotFindRegistryKeyException is caught per device. Any other error, such as a
            // missing FriendlyName value making ToString throw, ends the whole search.
            foreach (ManagementObject item in retObject)
            {
                try
                {
                    USBtoSerial ior;
                    string keyStr = getDeviceKeyStr(item[DEVICE_ID].ToString());

                    RegistryKey regKeyDevice = getDeviceRegistryKey(keyStr);

                    ior.DeviceKey = keyStr;
                    ior.DeviceName = regKeyDevice.GetValue("FriendlyName").ToString();
                    ior.PortName = (regKeyDevice.OpenSubKey("Device Parameters")).GetValue("PortName").ToString();
                    retVal.Add(ior);
                }
                catch (CannotFindRegistryKeyException)
                {
                }
            }
            if (retVal.Count == 0)
            {
                throw new CannotFindDevicesException(MESSAGE_CannotFindDevicesException);
            }
            return retVal;
        }

        /// <summary>
        /// Example: USB\VID_1234&amp;PID_5678\ABC becomes VID_1234+PID_5678+ABC\0000, the subkey
        /// this code opens under FTDIBUS. Returns null when the ID contains no USB\ part.
        /// </summary>
        private static string getDeviceKeyStr(string deviceID)
        {
            int index = deviceID.IndexOf(@"USB\");
            if (index == -1) return null;
            string ret = deviceID.Substring(index + 4);
            ret = ret.Replace(@"\", "+");
            ret = ret.Replace(@"&PID", "+PID");
            ret += @"\0000";
            return ret;
        }

        /// <summary>
        /// Opens the key read-only under HKLM. It throws CannotFindRegistryKeyException instead of
        /// returning null, so the caller's catch skips that device.
        /// </summary>
        private static RegistryKey getDeviceRegistryKey(string deviceKeyStr)
        {
            RegistryKey regKeyFTDI = Registry.LocalMachine.OpenSubKey(DEVICE_ROOTKEY + @"\" + deviceKeyStr);
            if (regKeyFTDI == null)
            {
                throw new CannotFindRegistryKeyException(Properties.Resource.DeviceKeyNotFoundError);
            }
            return regKeyFTDI;
        }
    }
}
