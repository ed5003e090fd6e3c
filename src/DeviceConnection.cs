using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// The connection state of the access-control (Pull SDK) hub window, "IxreVik_PullTools"
/// (PullToolsForm), shared with the screens it opens, as ConnectionForm shares its own: the
/// plcommpro handle, the device type chosen when connecting, and the position for child windows
/// (a splash shown for the hub follows it, SplashForm). Below them, the table-data calls that
/// the screens make on MessageDialog.
/// </summary>
internal static partial class DeviceConnection
{
    [DllImport("plcommpro.dll", EntryPoint = "Connect")]
    private static extern IntPtr PullConnect(string parameters);

    [DllImport("plcommpro.dll", EntryPoint = "Disconnect")]
    private static extern void PullDisconnect(IntPtr handle);

    [DllImport("plcommpro.dll", EntryPoint = "GetDeviceData")]
    private static extern int PullGetDeviceData(IntPtr handle, ref byte buffer, int buffersize, string tablename, string fields, string filter, string options);

    [DllImport("plcommpro.dll", EntryPoint = "SetDeviceData")]
    private static extern int PullSetDeviceData(IntPtr handle, string tablename, string data, string options);

    [DllImport("plcommpro.dll", EntryPoint = "DeleteDeviceData")]
    private static extern int PullDeleteDeviceData(IntPtr handle, string tablename, string filter, string options);

    [DllImport("plcommpro.dll")]
    internal static extern int GetDeviceDataCount(IntPtr handle, string tablename, string filter, string options);

    [DllImport("plcommpro.dll")]
    internal static extern int ControlDevice(IntPtr handle, int operationID, int param1, int param2, int param3, int param4, string options);

    [DllImport("plcommpro.dll")]
    internal static extern int PullLastError();

    // Room for a table read whole, templates included.
    private const int DataBufferSize = 16 * 1024 * 1024;

    private static IntPtr handle;
    private static int deviceType;
    private static int childFormX;
    private static int childFormY;

    /// <summary>
    /// Connects with plcommpro's connect string ("protocol=TCP,ipaddress=...,port=...,
    /// timeout=...,passwd=..."); the device type is what the screens ask for afterwards.
    /// </summary>
    public static bool Connect(string parameters, int type)
    {
        handle = PullConnect(parameters);
        deviceType = type;
        return handle != IntPtr.Zero;
    }

    public static void Disconnect()
    {
        if (handle != IntPtr.Zero)
        {
            PullDisconnect(handle);
        }
        handle = IntPtr.Zero;
    }

    public static bool IsConnected() { return handle != IntPtr.Zero; }
    public static bool cnh() { return IsConnected(); }
    public static bool CheckControllerConnected() { return IsConnected(); }

    public static IntPtr GetHandle() { return handle; }
    public static IntPtr cng() { return GetHandle(); }
    public static IntPtr GetDevice() { return GetHandle(); }
    public static IntPtr GetDeviceConnectionHandle() { return GetHandle(); }

    /// <summary>
    /// 0 an access panel with fingerprint reader, 1 an access panel (no fingerprint table), 2 a
    /// fingerprint and finger-vein terminal, 3 a standalone terminal. The screens read it under
    /// several names: the short user record below 2, the restart after an upload from 2 on, the
    /// finger-vein warning at 2.
    /// </summary>
    public static int GetDeviceType() { return deviceType; }
    public static int cnj() { return GetDeviceType(); }
    public static int GetSDKRunCondition() { return GetDeviceType(); }
    public static int GetBioType() { return GetDeviceType(); }
    public static int GetDeviceVersion() { return GetDeviceType(); }

    public static int GetChildFormX() { return childFormX; }
    public static int GetChildFormY() { return childFormY; }

    /// <summary>
    /// The text for a negative result of plcommpro; the screens put it after "Error Code = n.".
    /// </summary>
    public static string GetErrorText(int code)
    {
        switch (code)
        {
            case -1: return " Not connected, or the connection was closed.";
            case -2: return " A required value is missing or malformed.";
            case -3: return " No panel answers at that protocol, address and port.";
            case -4: return " Wrong communication password.";
            case -5: return " The reply does not fit the buffer.";
            case -6: return " The panel holds no more tables.";
            case -7: return " Unknown field, or a key field is missing.";
            case -8: return " Unknown or read-only parameter.";
            case -9: return " Value out of range.";
            case -10: return " No such file on the panel.";
            case -11: return " Not a backup file.";
            case -12: return " No device with that MAC address.";
            case -13: return " The panel takes no more connections.";
            default: return " Unknown error.";
        }
    }

    public static string cni(int code) { return GetErrorText(code); }
    public static string GetErrorMessage(int code) { return GetErrorText(code); }
    public static string GetErrorString(int code) { return GetErrorText(code); }
    public static string DescribeError(int code) { return GetErrorText(code); }
    public static string GetResultText(int code) { return GetErrorText(code); }

    /// <summary>
    /// Reads a table: the reply's first line names the columns, each further line is a row.
    /// Returns the row count, or the negative error code with an empty table.
    /// </summary>
    public static int GetDeviceData(string table, out DataTable data, string fields, string filter, string options)
    {
        data = new DataTable(table);
        byte[] buffer = new byte[DataBufferSize];
        int ret = PullGetDeviceData(handle, ref buffer[0], buffer.Length, table, fields, filter, options);
        if (ret < 0)
        {
            return ret;
        }
        string text = Encoding.Default.GetString(buffer, 0, Array.IndexOf(buffer, (byte)0));
        string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string field in lines.Take(1).SelectMany(line => line.Split(',')))
        {
            data.Columns.Add(field);
        }
        foreach (string line in lines.Skip(1))
        {
            data.Rows.Add(line.Split(','));
        }
        return ret;
    }

    /// <summary>
    /// Writes the rows, each as "Column=value" pairs of the listed columns, in packages of
    /// packageSize rows.
    /// </summary>
    public static int SetDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return SendRows(columns, data, packageSize, text => PullSetDeviceData(handle, table, text, options));
    }

    /// <summary>
    /// Writes records given as text: a line a row, its "Column=value" pairs split by tabs.
    /// </summary>
    public static int SetDeviceData(string table, string data, string options)
    {
        return PullSetDeviceData(handle, table, data, options);
    }

    /// <summary>
    /// Deletes the records that match a row on the listed (key) columns, in packages of
    /// packageSize rows.
    /// </summary>
    public static int DeleteDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return SendRows(columns, data, packageSize, text => PullDeleteDeviceData(handle, table, text, options));
    }

    // One line a row, its pairs split by tabs; stops at the first package the panel refuses and
    // returns that code, else the last result.
    private static int SendRows(List<string> columns, DataTable data, int packageSize, Func<string, int> send)
    {
        int ret = 0;
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < data.Rows.Count && ret >= 0; i++)
        {
            DataRow row = data.Rows[i];
            text.Append(string.Join("\t", columns.Select(column => column + "=" + row[column]))).Append("\r\n");
            if ((i + 1) % packageSize == 0 || i == data.Rows.Count - 1)
            {
                ret = send(text.ToString());
                text.Length = 0;
            }
        }
        return ret;
    }
}
