/*
 * Finds the serial port of one USB device in the registry. It reads the values under a key taken
 * from StringTable, considers only the value named "\\Device\\USBSER000", and checks its port
 * against PortName under instances 0 to 10 of a fixed USB vendor/product path. It returns true,
 * with lpszExtComName set, only when the two match.
 */
using System;
using Microsoft.Win32;

internal sealed class UsbPortFinder
{
    public bool TryFindPortName(ref string lpszExtComName)
    {
        RegistryKey key = Registry.LocalMachine.OpenSubKey(StringTable.GetCachedString4248());
        string portNum = "";
        // With no USB serial device ever seen the key is missing: no port.
        if (key == null)
        {
            return false;
        }
        string[] sSubKeys = key.GetValueNames();
        for (int i = 0; i < sSubKeys.Length; i++)
        {
            portNum = "";
            portNum = key.GetValue(sSubKeys[i]).ToString();
            if (portNum == "")
            {
                continue;
            }
            // The output is cleared for every non-empty value, even one whose name doesn't match,
            // so it can be empty when the method returns false.
            lpszExtComName = "";
            if (sSubKeys[i] != "\\Device\\USBSER000")
            {
                continue;
            }
            // Checks 11 instance keys, 0 through 10, and skips any that are missing.
            for (int j = 0; j <= 10; j++)
            {
                string usbDevice = "";
                RegistryKey myUSB = Registry.LocalMachine;
                RegistryKey myKey = myUSB.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_1B55&PID_B400\\" + j.ToString() + "\\Device Parameters");
                if (myKey == null)
                {
                    continue;
                }
                usbDevice = myKey.GetValue("PortName").ToString();
                if (portNum == usbDevice)
                {
                    lpszExtComName = usbDevice;
                    return true;
                }
            }
        }
        return false;
    }
}
