/*
 * Click handlers that read information from a connected device or write communication settings to
 * it. The readers cover firmware version (two calls), SDK version, IP, MAC, card function value,
 * state, vendor, platform and one system option, and put the result into outputTextBox. The
 * writers take the device IP, device password or computer password from footerTextBox. Each
 * non-empty handler follows the same order: stop with a message if
 * ConnectionForm.GetLastConnectStatus() is false, show the wait cursor, and pick the serial or net
 * device object from ConnectionForm.GetSdkKind(). It then makes one call, passing
 * GetLastMachineNumber() where the call takes it, and on failure shows GetLastError's code plus
 * ConnectionForm.GetAltErrorText for it.
 */
using System;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Reads the firmware version through GetDeviceFirmwareVersion for the last machine number and
    /// shows it in outputTextBox, replacing whatever an earlier handler wrote there.
    /// </summary>
    private void ReadFirmwareVersionClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            // Nothing is sent to the device while the last connect status is false; the handler
            // returns before the cursor is changed, so no cursor reset is needed on this path.
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        // Starts empty and is filled through the ref argument; on failure the text box is left
        // unchanged, so the value is never shown.
        string sDeviceFirmwareVer = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        // Exact, case-sensitive string match: only "C++" selects the serial device object, and any
        // other kind, including null, goes to the net device object.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The call returns true on success and writes the version into the ref string; false
            // sends control to the error branch.
            if (ConnectionForm.GetSerialDevice().GetDeviceFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref sDeviceFirmwareVer))
            {
                outputTextBox.Text = sDeviceFirmwareVer;
            }
            else
            {
                // The cursor is set back before the modal dialog so the dialog is not shown under
                // the wait cursor; the reset after the if/else runs again afterwards with no
                // further effect.
                this.Cursor = Cursors.Default;
                // The error code is taken from the same device object whose call just failed, so
                // the code matches that call.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                // The text is a table prefix, the code, a period, then the alternate error text;
                // for a code of 5 it reads the prefix, "5." and GetAltErrorText(5).
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref sDeviceFirmwareVer))
            {
                outputTextBox.Text = sDeviceFirmwareVer;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                // For a code of -2 the message reads "Operation failed, ErrorCode = -2." followed
                // by GetAltErrorText(-2).
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        // Reached on both the success and the failure paths, so the form always leaves this
        // handler with the default cursor unless a call throws.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Same flow as ReadFirmwareVersionClick, but it calls GetFirmwareVersion instead of
    /// GetDeviceFirmwareVersion, so the two buttons can show different strings in the same text
    /// box.
    /// </summary>
    private void FetchFirmwareVersionClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string sDeviceFirmwareVer = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Takes the machine number and fills sDeviceFirmwareVer through ref; true means the
            // string can be shown.
            if (ConnectionForm.GetSerialDevice().GetFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref sDeviceFirmwareVer))
            {
                outputTextBox.Text = sDeviceFirmwareVer;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref sDeviceFirmwareVer))
            {
                outputTextBox.Text = sDeviceFirmwareVer;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the SDK version; unlike most handlers here, GetSDKVersion is called without a machine
    /// number.
    /// </summary>
    private void ReadSdkVersionClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string sSDKVer = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Only the SDK version string is passed; success writes it to outputTextBox.
            if (ConnectionForm.GetSerialDevice().GetSDKVersion(ref sSDKVer))
            {
                outputTextBox.Text = sSDKVer;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (false == ConnectionForm.GetNetDevice().GetSDKVersion(ref sSDKVer))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                // The cursor was reset just above, so returning here and skipping the final reset
                // still leaves the default cursor.
                return;
            }
            outputTextBox.Text = sSDKVer;
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device IP string for the last machine number; its not-connected message comes from
    /// StringTable instead of literals.
    /// </summary>
    private void ReadDeviceIpClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string sTCPIPAdd = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The IP comes back as a string through ref and is shown as received, with no parsing.
            if (ConnectionForm.GetSerialDevice().GetDeviceIP(ConnectionForm.GetLastMachineNumber(), ref sTCPIPAdd))
            {
                outputTextBox.Text = sTCPIPAdd;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceIP(ConnectionForm.GetLastMachineNumber(), ref sTCPIPAdd))
            {
                outputTextBox.Text = sTCPIPAdd;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                // The caption comes from StringTable.GetString7() while the title and body are
                // literals.
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the MAC string for the last machine number; apart from the call and the variable it
    /// matches ReadDeviceIpClick.
    /// </summary>
    private void ReadDeviceMacClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string sMac = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The MAC comes back as a string through ref and is shown as received.
            if (ConnectionForm.GetSerialDevice().GetDeviceMAC(ConnectionForm.GetLastMachineNumber(), ref sMac))
            {
                outputTextBox.Text = sMac;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceMAC(ConnectionForm.GetLastMachineNumber(), ref sMac))
            {
                outputTextBox.Text = sMac;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the card function value, an integer, for the last machine number.
    /// </summary>
    private void ReadCardFunctionClick(object sender, System.EventArgs e)
    { 
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
         
        //Common operation
        int idwErrorCode = 0;
        // Starts at 0 and is shown only when GetCardFun returns true, so a failed read never
        // displays this 0.
        int iFunCard = 0;

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        // The SDK kind is compared with StringTable.GetString0() here, not with the literal "C++"
        // that the other handlers use, so which object is called depends on that table entry.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().GetCardFun(ConnectionForm.GetLastMachineNumber(), ref iFunCard))
            {
                // The integer is shown in decimal through ToString, for example 1 becomes "1".
                outputTextBox.Text = iFunCard.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetCardFun(ConnectionForm.GetLastMachineNumber(), ref iFunCard))
            {
                outputTextBox.Text = iFunCard.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Asks the device for its state through QueryState, which takes only the ref integer and no
    /// machine number.
    /// </summary>
    private void QueryDeviceStateClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        int iValue = 0;
        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().QueryState(ref iValue))
            {
                // The state integer is shown as its decimal text, with no interpretation of its
                // value.
                outputTextBox.Text = iValue.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().QueryState(ref iValue))
            {
                outputTextBox.Text = iValue.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the vendor string; GetVendor takes no machine number.
    /// </summary>
    private void ReadVendorClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string sVendor = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // On success the vendor string written through ref replaces the text in outputTextBox.
            if (ConnectionForm.GetSerialDevice().GetVendor(ref sVendor))
            {
                outputTextBox.Text = sVendor;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetVendor(ref sVendor))
            {
                outputTextBox.Text = sVendor;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the platform string for the last machine number.
    /// </summary>
    private void ReadPlatformClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string strValue = "";

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // GetPlatform fills strValue through ref; true means it can be shown.
            if (ConnectionForm.GetSerialDevice().GetPlatform(ConnectionForm.GetLastMachineNumber(), ref strValue))
            {
                outputTextBox.Text = strValue;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetPlatform(ConnectionForm.GetLastMachineNumber(), ref strValue))
            {
                outputTextBox.Text = strValue;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads one system option; the option's name comes from StringTable.GetString329() and the
    /// returned value is shown as text.
    /// </summary>
    private void ReadSysOptionClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        // Left unassigned here and set just before the device call, after the wait cursor is
        // shown.
        string strDataFormat; //The item's name you want to get
        // The empty start value matters only for the net branch, which passes it by ref; the
        // serial branch passes it as out, so that call must assign it.
        string strValue = "";  //The returned value

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        //Set the get content 
        strDataFormat = StringTable.GetString329();

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), strDataFormat, out strValue))
            {
                outputTextBox.Text = strValue;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }

        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), strDataFormat, ref strValue))
            {
                outputTextBox.Text = strValue;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }

        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the trimmed text of footerTextBox to the device as its IP, then refreshes the device
    /// data.
    /// </summary>
    private void ApplyDeviceIpClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Check weather or not ip is set
        if ("" == this.footerTextBox.Text.Trim())
        {
            // Only empty or all-whitespace input is rejected here; any other text reaches
            // SetDeviceIP unchanged apart from trimming.
            MessageDialog.ShowMessage("Value required", "Please input the IP address first", "Alert");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        string ip = this.footerTextBox.Text.Trim();

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // SetDeviceIP takes the machine number and the IP string and returns true on success.
            if (ConnectionForm.GetSerialDevice().SetDeviceIP(ConnectionForm.GetLastMachineNumber(), ip))
            {
                this.Cursor = Cursors.Default;
                // RefreshData is called only after a successful set, before the success dialog,
                // with the same machine number.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The success text echoes the sent IP, while the caption comes from
                // StringTable.GetString189().
                MessageDialog.ShowMessage("Success", "Successfully set IP address! IP = " + ip, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceIP(ConnectionForm.GetLastMachineNumber(), ip))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage("Success", "Successfully set IP address! IP = " + ip, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Empty handler: clicking the control it is attached to does nothing.
    /// </summary>
    private void IdleClick(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Parses footerTextBox as an integer and, if that works, sets it as the device communication
    /// password for the last machine number, then refreshes the device data.
    /// </summary>
    private void ApplyDeviceCommPasswordClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Check weather or not dwCommPwd is set
        if ("" == this.footerTextBox.Text.Trim())
        {
            // The brace-closed return means an empty or all-whitespace box stops the handler
            // before any parsing or device call.
            MessageDialog.ShowMessage("Value required", "Please input the Device communication password first", "Alert");
            return;

        }

        //Common operation
        int idwErrorCode = 0;
        // Keeps 0 only until the parse below; every path that reaches a device call has it
        // replaced by the parsed value.
        int dwCommPwd = 0;

        try
        {
            // Convert.ToInt32 parses the trimmed text in the current culture: "1234" gives 1234
            // and "-5" gives -5. "12a" throws FormatException and "3000000000" throws
            // OverflowException, and both land in the catch.
            dwCommPwd = Convert.ToInt32(this.footerTextBox.Text.Trim());
        }
        catch
        {
            // A parse failure ends the handler before the wait cursor is set, so nothing needs
            // resetting here.
            MessageDialog.ShowMessage("Value required", "You must enter a numeric Password.", "Alert");
            return;
        }

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // SetDeviceCommPwd takes the machine number together with the parsed integer.
            if (ConnectionForm.GetSerialDevice().SetDeviceCommPwd(ConnectionForm.GetLastMachineNumber(), dwCommPwd))
            {
                this.Cursor = Cursors.Default;
                // On success RefreshData runs for the same machine number before the confirmation
                // dialog shows the value that was set.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage("Success", "Successfully set commKey! commKey = " + dwCommPwd.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceCommPwd(ConnectionForm.GetLastMachineNumber(), dwCommPwd))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The net branch builds its success dialog from StringTable entries, with the
                // password appended as decimal text.
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString330() + dwCommPwd.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Parses footerTextBox as an integer and sets it through SetCommPassword, the computer-side
    /// password, then refreshes the device data.
    /// </summary>
    private void ApplyComputerCommPasswordClick(object sender, System.EventArgs e)
    {
        //Check weather or not the device is connected
        if (false == ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        //Check weather or not dwCommPwd is set
        if ("" == this.footerTextBox.Text.Trim())
        {
            MessageDialog.ShowMessage("Value required", "Please input the Computer communication password first", "Alert");
            return;
        }

        //Common operation
        int idwErrorCode = 0;
        int dwCommPwd = 0;
        try
        {
            // Same parsing rules as in ApplyDeviceCommPasswordClick: non-numeric or out-of-range
            // text goes to the catch and nothing is sent.
            dwCommPwd = Convert.ToInt32(this.footerTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "You must enter a numeric Password.", "Alert");
            return;
        }

        //Recommend users add waiting cursors to improve user experience 
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // SetCommPassword takes only the password, not a machine number; RefreshData
            // afterwards still uses GetLastMachineNumber().
            if (ConnectionForm.GetSerialDevice().SetCommPassword(dwCommPwd))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString331() + dwCommPwd.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetCommPassword(dwCommPwd))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The success text appends the parsed integer, so an input of "007" is reported as
                // "7".
                MessageDialog.ShowMessage("Success", "Successfully set computer's commKey! commKey = " + dwCommPwd.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Empty handler with no effect when invoked.
    /// </summary>
    private void PlaceholderClick(object sender, System.EventArgs e)
    {
    }
}
