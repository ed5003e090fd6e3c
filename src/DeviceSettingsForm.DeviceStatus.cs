/*
 * Event handlers for a device-settings form. Each handler checks the connection state held by
 * ConnectionForm, validates or reads the form's controls, then makes one call on the device object
 * picked by ConnectionForm.GetSdkKind(): GetSerialDevice() when the kind matches "C++" (or
 * StringTable.GetString0() in some handlers), otherwise GetNetDevice(). Every handler sets a wait
 * cursor around the device call and restores the default cursor before any dialog that follows the
 * call. On failure each handler reads the failing object's last error code and shows it with
 * ConnectionForm.GetAltErrorText. Read results go back into the form's boxes and combos, and a
 * successful restart or power-off ends the application.
 */
using System;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form
{
    /// <summary>
    /// Asks the device to play the voice at the index typed in voiceIndexBox. Unlike the other
    /// device calls here, PlayVoiceByIndex takes no machine number, only the parsed index.
    /// </summary>
    private void OnPlayVoiceClick2(object sender, EventArgs e)
    {
        // Every handler starts with this guard. If the last connect attempt did not succeed, it
        // shows a dialog and returns without touching the cursor or any device object.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        string text = this.voiceIndexBox.Text.Trim();
        // Whitespace-only input trims to "" and is caught here, so the parse below only ever sees
        // non-blank text.
        if (text == "")
        {
            MessageDialog.imd("Value required", "Position (Voice Index) cannot be null!", "Alert");
            return;
        }
        // errorCode starts at 0 and is passed by ref to GetLastError only on a failure path.
        int errorCode = 0;
        // Non-numeric or overflowing text is rejected here, before the wait cursor is set.
        int voiceIndex;
        if (!int.TryParse(this.voiceIndexBox.Text.Trim(), out voiceIndex))
        {
            MessageDialog.imd("Error", "Position (Voice Index) must be a valid number!", "Error");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        // The SDK kind string picks which device object gets the call. Both branches show the same
        // success text, but the serial-device failure dialog takes its title and prefix from
        // StringTable while the net-device one uses literal text.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().PlayVoiceByIndex(voiceIndex))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "PlayVoiceByIndex " + voiceIndex.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().PlayVoiceByIndex(voiceIndex))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "PlayVoiceByIndex " + voiceIndex.ToString(), "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            // Example: if GetLastError sets errorCode to -4, the message reads "Operation failed,
            // ErrorCode = -4." followed by whatever GetAltErrorText returns for -4.
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        // This final reset covers every path that gets here. Each branch has already restored the
        // cursor before its dialog, so no dialog appears under the wait cursor.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends daylight-saving rules to the device: an on/off flag plus a start and an end month,
    /// week, day and hour, all read from text boxes.
    /// </summary>
    private void OnSetDaylightClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // These starting values are either overwritten below or never used, because any parse
        // failure returns before the device call.
        bool flag = false;
        int startMonth = 1;
        int startWeek = 1;
        int startDay = 0;
        int startHour = 0;
        int endMonth = 1;
        int endWeek = 1;
        int endDay = 0;
        int endHour = 0;
        try
        {
            // Index 0 means off. Any other index, including -1 when nothing is selected, sends
            // true.
            if (this.daylightModeBox.SelectedIndex == 0)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            // Convert.ToInt32 throws FormatException on empty or non-numeric text and
            // OverflowException outside int range, and the catch turns either into one dialog.
            // Values are not range-checked here, so month 13 would reach the device as typed.
            // Zero-padded text such as "03" parses to 3.
            startMonth = Convert.ToInt32(this.dstStartMonthBox.Text.Trim());
            startWeek = Convert.ToInt32(this.dstStartWeekBox.Text.Trim());
            startDay = Convert.ToInt32(this.dstStartDayBox.Text.Trim());
            startHour = Convert.ToInt32(this.dstStartHourBox.Text.Trim());
            endMonth = Convert.ToInt32(this.dstEndMonthBox.Text.Trim());
            endWeek = Convert.ToInt32(this.dstEndWeekBox.Text.Trim());
            endDay = Convert.ToInt32(this.dstEndDayBox.Text.Trim());
            endHour = Convert.ToInt32(this.dstEndHourBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString325(), StringTable.GetString10());
            return;
        }
        int errorCode = 0;
        // The wait cursor is set only after all eight fields have parsed.
        this.Cursor = Cursors.WaitCursor;
        // Here the serial-device branch is chosen by comparing with StringTable.GetString0()
        // rather than a literal.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SetDaylightEx(ConnectionForm.GetLastMachineNumber(), flag, startMonth, startWeek, startDay, startHour, endMonth, endWeek, endDay, endHour))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString326(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SetDaylightEx(ConnectionForm.GetLastMachineNumber(), flag, startMonth, startWeek, startDay, startHour, endMonth, endWeek, endDay, endHour))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "SetDaylight!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the daylight-saving settings back into the same controls OnSetDaylightClick reads. A
    /// get followed by a set therefore sends the same values back unless they are edited.
    /// </summary>
    private void OnGetDaylightClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // The ref parameters carry these values into GetDaylightEx. If the call fails the controls
        // are left untouched, so these defaults are never shown.
        bool flag = false;
        int startMonth = 1;
        int startWeek = 1;
        int startDay = 0;
        int startHour = 0;
        int endMonth = 1;
        int endWeek = 1;
        int endDay = 0;
        int endHour = 0;
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        bool ok;
        // Unlike the other handlers, the result is kept in ok so one block can fill the form for
        // either device object. The failure path branches on the SDK kind again to read the error
        // from the object that failed.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ok = ConnectionForm.GetSerialDevice().GetDaylightEx(ConnectionForm.GetLastMachineNumber(), ref flag, ref startMonth, ref startWeek, ref startDay, ref startHour, ref endMonth, ref endWeek, ref endDay, ref endHour);
        }
        else
        {
            ok = ConnectionForm.GetNetDevice().GetDaylightEx(ConnectionForm.GetLastMachineNumber(), ref flag, ref startMonth, ref startWeek, ref startDay, ref startHour, ref endMonth, ref endWeek, ref endDay, ref endHour);
        }
        if (ok)
        {
            // false selects index 0 and true selects index 1, matching how OnSetDaylightClick maps
            // the combo back to the flag.
            if (!flag)
            {
                this.daylightModeBox.SelectedIndex = 0;
            }
            else
            {
                this.daylightModeBox.SelectedIndex = 1;
            }
            // "D2" pads to at least two digits, so month 3 shows as "03" and 11 as "11".
            // OnSetDaylightClick parses the padded text back to the same number.
            this.dstStartMonthBox.Text = startMonth.ToString("D2");
            this.dstStartWeekBox.Text = startWeek.ToString("D2");
            this.dstStartDayBox.Text = startDay.ToString("D2");
            this.dstStartHourBox.Text = startHour.ToString("D2");
            this.dstEndMonthBox.Text = endMonth.ToString("D2");
            this.dstEndWeekBox.Text = endWeek.ToString("D2");
            this.dstEndDayBox.Text = endDay.ToString("D2");
            this.dstEndHourBox.Text = endHour.ToString("D2");
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "GetDaylight!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            if (ConnectionForm.GetSdkKind() == "C++")
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            }
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Enables or disables the device according to enableStateBox. After a successful change it
    /// calls RefreshData on the same object.
    /// </summary>
    private void OnEnableDeviceClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        bool flag = true;
        // Index 0 enables. Any other index, including -1 with no selection, disables.
        if (this.enableStateBox.SelectedIndex == 0)
        {
            flag = true;
        }
        else
        {
            flag = false;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), flag))
            {
                // RefreshData runs only when EnableDevice succeeded. It runs before the cursor
                // reset, so the wait cursor stays up during it.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                if (flag)
                {
                    MessageDialog.imd("Success", "The Device will keep Enabled!", "Success");
                }
                else
                {
                    MessageDialog.imd("Success", "The Device will keep Disabled!", "Success");
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        else if (ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), flag))
        {
            // Same order as the serial branch: refresh first, then cursor reset, then a success
            // dialog whose text depends on flag.
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            this.Cursor = Cursors.Default;
            if (flag)
            {
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString327(), StringTable.GetString189());
            }
            else
            {
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString316(), StringTable.GetString189());
            }
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Asks the device to restart. On success the application ends after the dialog call returns.
    /// </summary>
    private void OnRestartDeviceClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().RestartDevice(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "The Device will restart!\nThis program will be closed.", "Success");
                // Application.Exit closes the forms and stops the message loops but returns to
                // this method, so the cursor reset at the end still runs.
                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().RestartDevice(ConnectionForm.GetLastMachineNumber()))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd(StringTable.GetString189(), StringTable.GetString328(), StringTable.GetString189());
            Application.Exit();
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Same flow as OnRestartDeviceClick but calls PowerOffDevice. Both device branches exit the
    /// application on success.
    /// </summary>
    private void OnPowerOffClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().PowerOffDevice(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Power Off Device successful.\nThis program will be closed.", "Success");
                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().PowerOffDevice(ConnectionForm.GetLastMachineNumber()))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "Power Off Device successful.\nThis program will be closed.", "Success");
            Application.Exit();
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads one status value into lengthTextBox. The status number sent is
    /// firstIndexCombo.SelectedIndex + 1, so the first entry asks for 1 and no selection sends 0.
    /// </summary>
    private void OnGetStatusClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int value = 0;
        // Cleared before the call so a failed read leaves the box empty instead of showing the
        // previous value.
        this.lengthTextBox.Text = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // Success shows no dialog. The value appearing in lengthTextBox is the only result,
            // and the final line resets the cursor.
            if (ConnectionForm.GetSerialDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), this.firstIndexCombo.SelectedIndex + 1, ref value))
            {
                this.lengthTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), this.firstIndexCombo.SelectedIndex + 1, ref value))
        {
            this.lengthTextBox.Text = value.ToString();
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads one numeric info value into dayTextBox, using hourCombo's position to choose which
    /// info number to request.
    /// </summary>
    private void OnGetInfoClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        int value = 0;
        // Cleared first for the same reason as in OnGetStatusClick: a failure leaves the box
        // blank.
        this.dayTextBox.Text = "";
        // Combo positions map to info numbers with one gap. Indexes 0 to 63 send 1 to 64, and from
        // index 64 on the number shifts up by one, so index 64 sends 66 and 65 is never requested.
        // No selection (-1) sends 0.
        int infoIndex = this.hourCombo.SelectedIndex + 1;
        if (infoIndex >= 65)
        {
            infoIndex++;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref value))
            {
                this.dayTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref value))
        {
            this.dayTextBox.Text = value.ToString();
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes one numeric info value to the device. Both infoTypeBox text and hintTextBox3 must be
    /// non-blank after trimming.
    /// </summary>
    private void OnSetInfoClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        string text = this.infoTypeBox.Text.Trim();
        if (text == "" || this.hintTextBox3.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please choose the corresponding Info Type Number and his value", "Alert");
            return;
        }
        int infoValue;
        // int.TryParse with its default style accepts leading and trailing white space, so
        // untrimmed text such as " 12 " still parses to 12.
        if (!int.TryParse(this.hintTextBox3.Text, out infoValue))
        {
            MessageDialog.imd("Error", "The value must be a valid number!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The info type sent is the combo's SelectedIndex plus one, not the trimmed text
            // checked above. A non-numeric or overflowing value is rejected before the wait
            // cursor is set.
            if (ConnectionForm.GetSerialDevice().SetDeviceInfo(ConnectionForm.GetLastMachineNumber(), this.infoTypeBox.SelectedIndex + 1, infoValue))
            {
                this.Cursor = Cursors.Default;
                // Here the cursor is restored before RefreshData, so the refresh runs under the
                // default cursor. RefreshData runs only after SetDeviceInfo succeeded.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set the device information", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SetDeviceInfo(ConnectionForm.GetLastMachineNumber(), this.infoTypeBox.SelectedIndex + 1, infoValue))
        {
            this.Cursor = Cursors.Default;
            // The net-device branch keeps the same order: cursor reset, refresh, then the success
            // dialog.
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            MessageDialog.imd("Success", "Successfully set the device information", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads a string info item into outputTextBox. The info number is fixed at 1 and is not taken
    /// from any control.
    /// </summary>
    private void OnGetStringInfoClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int infoIndex = 1;
        string text = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // The serial-device call returns text through an out parameter and the net-device call
            // through ref, so text starts as "". outputTextBox is not cleared first, so a failure
            // leaves whatever the last successful string, serial-number or product-code query
            // wrote.
            if (ConnectionForm.GetSerialDevice().GetDeviceStrInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, out text))
            {
                this.outputTextBox.Text = text;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetDeviceStrInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref text))
        {
            this.outputTextBox.Text = text;
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device serial number into outputTextBox. OnGetStringInfoClick and
    /// OnGetProductCodeClick write to the same box, so each result replaces the previous one.
    /// </summary>
    private void OnGetSerialNumberClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            // In this handler the not-connected dialog takes its title, text and caption from
            // StringTable instead of literal text.
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        string serialNumber = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Success shows no dialog. The serial number in outputTextBox is the only result, and
            // the final line resets the cursor.
            if (ConnectionForm.GetSerialDevice().GetSerialNumber(ConnectionForm.GetLastMachineNumber(), out serialNumber))
            {
                this.outputTextBox.Text = serialNumber;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetSerialNumber(ConnectionForm.GetLastMachineNumber(), ref serialNumber))
        {
            this.outputTextBox.Text = serialNumber;
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the product code into outputTextBox using the same pattern: an out parameter for the
    /// serial device, ref for the net device, and no success dialog.
    /// </summary>
    private void OnGetProductCodeClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        string productCode = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetProductCode(ConnectionForm.GetLastMachineNumber(), out productCode))
            {
                this.outputTextBox.Text = productCode;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetProductCode(ConnectionForm.GetLastMachineNumber(), ref productCode))
        {
            this.outputTextBox.Text = productCode;
        }
        else
        {
            // The cursor is reset before GetLastError so the failure dialog that follows appears
            // under the default cursor.
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
        }
        this.Cursor = Cursors.Default;
    }
}
