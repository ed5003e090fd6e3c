/*
 * Stand-in for a fingerprint time-attendance terminal: its USB link. A USB terminal shows up as
 * a virtual serial port, which the program finds in the registry (UsbPortFinder): the port name
 * as the value \Device\USBSER000 of a machine key whose name is a hidden string (so the
 * placeholder "[4248]" here), and as PortName of the first instance of the terminal's USB
 * device. Under Mono the registry is a file store, which the program reads the same way. The
 * frames then go over that port as over the serial link (a pseudo terminal that socat joins to
 * the TCP port; ./run links the port name to it).
 */
namespace TalneVo.StandIn
{
    using Microsoft.Win32;

    public static class UsbPort
    {
        private const string SerialKey = "[4248]";
        private const string SerialValue = "\\Device\\USBSER000";
        private const string DeviceKey = "SYSTEM\\CurrentControlSet\\Enum\\USB\\VID_1B55&PID_B400\\0\\Device Parameters";

        // Records portName (e.g. COM3) as the port of a plugged-in USB terminal; returns the port
        // recorded before, if any (null).
        public static string Record(string portName)
        {
            string before;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SerialKey))
            {
                before = key.GetValue(SerialValue) as string;
                key.SetValue(SerialValue, portName);
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DeviceKey))
                key.SetValue("PortName", portName);
            return before;
        }

        // Unplugs it again, putting back the port recorded before it (null: none).
        public static void Clear(string before)
        {
            if (before != null)
            {
                Record(before);
                return;
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialKey, true))
                key?.DeleteValue(SerialValue, false);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DeviceKey, true))
                key?.DeleteValue("PortName", false);
        }
    }
}
