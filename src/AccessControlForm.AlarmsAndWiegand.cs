/*
 * Handles the access-control form's device actions for the Wiegand format, the alarm, the user-ID
 * lists and two system options, plus the key filters for its text boxes. Each device handler first
 * checks ConnectionForm.GetLastConnectStatus. It then picks the serial device when GetSdkKind
 * matches the C++ kind (a StringTable entry in some handlers) and the net device otherwise, sets
 * the wait cursor and makes one device call. It reports either success or the device's last error
 * code, with its text from GetAltErrorText. Writes are followed by RefreshData on the same device,
 * and LoadUserIds uses the form's isInitialized flag to decide whether to read the user list at
 * all.
 */
using System;
using System.Windows.Forms;

public sealed partial class AccessControlForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Sends the Wiegand format typed in lockNameBox to the current machine. The text must parse as
    /// an int before anything is sent, but the device receives the trimmed string itself, not the
    /// parsed number.
    /// </summary>
    private void SetWiegandFmtClick(object sender, EventArgs e)
    {
        // Despite its name, this only receives the device's last error code in the failure
        // branches.
        int iReadGeneralLogData = 0;

        // Without a connection no device call is made; the user is told and the handler returns
        // before the cursor is changed.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        try
        {
            // int.Parse is used only as a check and its result is dropped. For example "26"
            // passes, while "", "26a" or "3000000000" (above the int range) throw and land in the
            // catch; a leading sign, as in "-26", also parses.
            int.Parse(lockNameBox.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage(StringTable.GetString320(), StringTable.LookupString3255(), StringTable.GetString10());
            return;
        }

        // The text is trimmed the same way as in the check, so the string sent is the one that
        // parsed.
        string data = lockNameBox.Text.Trim();
        // The wait cursor is set only after validation, so the early returns above never need to
        // restore it.
        this.Cursor = Cursors.WaitCursor;
        // Here the serial branch is chosen by comparing with StringTable.GetString0(), where most
        // other handlers in this file compare with the literal "C++".
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SetWiegandFmt(ConnectionForm.GetLastMachineNumber(), data))
            {
                // The cursor is restored before the message box, so the dialog appears with a
                // normal pointer.
                this.Cursor = Cursors.Default;
                // RefreshData is called only after a successful write, on the same device that
                // took the write.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3256() + data, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                // GetLastError fills the code by reference; it is shown next to its text from
                // GetAltErrorText, joined by a period.
                ConnectionForm.GetSerialDevice().GetLastError(ref iReadGeneralLogData);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + iReadGeneralLogData + "." + ConnectionForm.GetAltErrorText(iReadGeneralLogData), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SetWiegandFmt(ConnectionForm.GetLastMachineNumber(), data))
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            MessageDialog.ShowMessage("Success", "Setting WiegandFmt address succeeded! WiegandFmt = " + data, "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref iReadGeneralLogData);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + iReadGeneralLogData + "." + ConnectionForm.GetAltErrorText(iReadGeneralLogData), "Error");
        }
        // Each branch has already restored the cursor; this repeats that reset after the branches.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Fills userIdBox and userIdBox2 with the enrolled user numbers, read from the device into a
    /// 65535-slot buffer. The read runs only while isInitialized is true, and a successful read
    /// clears the flag, so later calls leave the lists as they are until a disconnected call sets
    /// it again.
    /// </summary>
    private void LoadUserIds(object sender, EventArgs e)
    {
        // Unused slots stay 0, and the > 0 filter below relies on that to tell filled slots from
        // empty ones.
        long[] iUserIDNum = new long[65535];
        string sName = "";
        string sPassword = "";
        string sVoicepath = "";
        int iPrivilege = 0;
        bool bEnabled = false;
        // Counts the filled slots and is also the index of the next free one.
        int iUserIDMax = 0;

        // When disconnected, both lists are emptied and isInitialized is set, so the next call
        // made while connected loads the list again.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            userIdBox2.Items.Clear();
            userIdBox.Items.Clear();
            isInitialized = true;
            return;
        }

        if (isInitialized)
        {
            if (ConnectionForm.GetSdkKind() == "C++")
            {
                // The device is disabled during the read and re-enabled on both the success and
                // the failure path.
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                // SSR_GetAllUserInfo is called only after ReadAllUserID succeeds, and the loop
                // takes one record per call until it returns false.
                if (ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                {
                    // This SDK returns the fields through out parameters; the net device's version
                    // below takes ref parameters instead.
                    while (ConnectionForm.GetSerialDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), out sName, out sPassword,
                                                       out sVoicepath, out iPrivilege, out bEnabled))
                    {
                        if (sName.Trim() != "")
                        {
                            // The name returned by SSR_GetAllUserInfo is read as the enrolled user
                            // number. A non-numeric value is skipped, so the re-enable call below
                            // is still reached.
                            long parsedId;
                            if (Int64.TryParse(sName, out parsedId))
                            {
                                iUserIDNum[iUserIDMax] = parsedId;
                                iUserIDMax++;
                            }
                        }
                    }
                }
                else
                {
                    int i = 0;
                    ConnectionForm.GetSerialDevice().GetLastError(ref i);
                    // On a failed read the poll timer is stopped and the device re-enabled;
                    // isInitialized stays true, so a later call tries the read again.
                    pollTimer.Stop();
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    return;
                }

                // The flag is cleared only after a successful read, which keeps later calls from
                // adding the same IDs to the lists again.
                isInitialized = false;
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                // Sorting the whole buffer moves the unused zeros to the front. For example, names
                // "12", "5" and "abc" leave 12 and 5 in the first two slots; after sorting, 65533
                // zeros come first and then 5 and 12, so both lists show 5 then 12.
                Array.Sort(iUserIDNum);

                for (int i = 0; i < iUserIDNum.Length; i++)
                {
                    // Skips the empty zero slots, and also any parsed number that is zero or
                    // negative.
                    if (iUserIDNum[i] > 0)
                    {
                        // Both lists receive the same values in the same ascending order.
                        userIdBox2.Items.Add(iUserIDNum[i]);
                        userIdBox.Items.Add(iUserIDNum[i]);
                    }
                }
            }
            else
            {
                // Same sequence as the serial branch, run on the net device.
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                if (ConnectionForm.GetNetDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                {
                    while (ConnectionForm.GetNetDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), ref sName, ref sPassword,
                                                       ref sVoicepath, ref iPrivilege, ref bEnabled))
                    {
                        // Same rules as the other SDK branch: a blank name is skipped, a
                        // non-numeric name is skipped, and more than 65535 entries overflows the
                        // buffer.
                        long parsedId;
                        if ((sName.Trim() != "") && Int64.TryParse(sName, out parsedId))
                            iUserIDNum[iUserIDMax++] = parsedId;
                    }
                }
                else
                {
                    int i = 0;
                    ConnectionForm.GetNetDevice().GetLastError(ref i);
                    // Same failure handling as the serial branch: the timer is stopped, the device
                    // re-enabled and the flag left set.
                    pollTimer.Stop();
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    return;
                }

                isInitialized = false;
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                // Same sort-then-filter step as above, so both branches fill the lists the same
                // way.
                Array.Sort(iUserIDNum);

                for (int i = 0; i < iUserIDNum.Length; i++)
                {
                    if (iUserIDNum[i] > 0)
                    {
                        userIdBox2.Items.Add(iUserIDNum[i]);
                        userIdBox.Items.Add(iUserIDNum[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns off the alarm on the current machine. Nothing is written that needs a RefreshData, so
    /// the handler only reports success or the device error.
    /// </summary>
    private void TurnOffAlarmClick(object sender, EventArgs e)
    {
        int idwErrorCode = 0;

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        // Here, as in the handlers below that use a literal, the serial device is chosen by
        // matching "C++".
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().TurnOffAlarm(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Turn Off Alarm succeeded!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                // The error code is read from the same device whose call failed, since each SDK
                // keeps its own last error.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().TurnOffAlarm(ConnectionForm.GetLastMachineNumber()))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage("Success", "Turn Off Alarm succeeded!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Same flow as TurnOffAlarmClick but calls CloseAlarm; its messages come partly from literals
    /// and partly from StringTable entries, so a wording change has to be made in both places.
    /// </summary>
    private void CloseAlarmClick(object sender, EventArgs e)
    {
        int idwErrorCode = 0;

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().CloseAlarm(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Close Alarm succeeded!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }
        else if (ConnectionForm.GetNetDevice().CloseAlarm(ConnectionForm.GetLastMachineNumber()))
        {
            this.Cursor = Cursors.Default;
            // The net branch reports success with StringTable entries rather than the literal text
            // used in the serial branch.
            MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3257(), StringTable.GetString189());
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the "~DOTZ" system option from the current machine into holidayEndBox.
    /// </summary>
    private void ReadOtTimeZoneClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // The box is cleared before the read, so it stays empty when the read fails or the option
        // is missing.
        holidayEndBox.Text = "";
        int ret = 0;
        string value = "";

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // A successful call can still give a null or empty value; that case is reported as a
            // missing option key and the box stays empty.
            if (ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~DOTZ", out value))
            {
                this.Cursor = Cursors.Default;
                if ((value == null) || (value == ""))
                {
                    MessageDialog.ShowMessage("No Options Key", "This Device don't have this Option Key", "Alert");
                }
                else
                {
                    holidayEndBox.Text = value;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref ret);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~DOTZ", ref value))
        {
            // The net device fills value by ref, so if the call leaves it unchanged it keeps its
            // "" start value and is reported as a missing key.
            this.Cursor = Cursors.Default;
            if ((value == null) || (value == ""))
            {
                MessageDialog.ShowMessage("No Options Key", "This Device don't have this Option Key", "Alert");
            }
            else
            {
                holidayEndBox.Text = value;
            }
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref ret);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes holidayEndBox's trimmed text to the device as a system option, then refreshes the
    /// device.
    /// </summary>
    private void SaveOtTimeZoneClick(object sender, EventArgs e)
    {
        int ret = 0;

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        // The serial branch takes its key from StringTable.LookupString3258(), while the net
        // branch below passes the literal "~DOTZ".
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // The text is sent without any format check here, so an empty box sends an empty
            // value.
            if (ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.LookupString3258(), holidayEndBox.Text.Trim()))
            {
                this.Cursor = Cursors.Default;
                // RefreshData follows only a successful SetSysOption.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3259() + holidayEndBox.Text.Trim(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref ret);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~DOTZ", holidayEndBox.Text.Trim()))
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            // The message shows the box's trimmed text again, not a value read back from the
            // device.
            MessageDialog.ShowMessage("Success", "Successfully SetNOTimeZone! value = " + holidayEndBox.Text.Trim(), "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref ret);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the "~DCTZ" system option into ctTimeZoneBox, following the same steps as
    /// ReadOtTimeZoneClick.
    /// </summary>
    private void ReadCtTimeZoneClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        // Cleared first, so a failed read or a missing option leaves the box empty.
        ctTimeZoneBox.Text = "";
        int ret = 0;
        string value = "";

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~DCTZ", out value))
            {
                this.Cursor = Cursors.Default;
                // A successful call with a null or empty value counts as a missing option key.
                if ((value == null) || (value == ""))
                {
                    MessageDialog.ShowMessage("No Options Key", "This Device don't have this Option Key", "Alert");
                }
                else
                {
                    ctTimeZoneBox.Text = value;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref ret);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~DCTZ", ref value))
        {
            this.Cursor = Cursors.Default;
            if ((value == null) || (value == ""))
            {
                MessageDialog.ShowMessage("No Options Key", "This Device don't have this Option Key", "Alert");
            }
            else
            {
                ctTimeZoneBox.Text = value;
            }
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref ret);
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes ctTimeZoneBox's trimmed text as the "~DCTZ" option and refreshes the device on
    /// success.
    /// </summary>
    private void SaveCtTimeZoneClick(object sender, EventArgs e)
    {
        int ret = 0;

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // As in the other write, no format check is made before the text is sent.
            if (ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~DCTZ", ctTimeZoneBox.Text.Trim()))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage("Success", "Successfully SetNCTimeZone! value = " + ctTimeZoneBox.Text.Trim(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref ret);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.LookupString3260(), ctTimeZoneBox.Text.Trim()))
        {
            // In the net branch the key comes from StringTable.LookupString3260(), while the
            // serial branch uses the literal "~DCTZ".
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3261() + ctTimeZoneBox.Text.Trim(), StringTable.GetString189());
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref ret);
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + ret + "." + ConnectionForm.GetAltErrorText(ret), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Only closes the form; this handler itself makes no device call.
    /// </summary>
    private void ExitClick(object sender, EventArgs e)
        => Close();

    /// <summary>
    /// A KeyPress filter: setting e.Handled to true keeps the character out of the text box. Digits
    /// and control characters such as Backspace pass, so the box can still be edited.
    /// </summary>
    private void FilterNonDigitKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Same rule as FilterNonDigitKeyPress. Each copy is a separate handler, so a change to the
    /// rule has to be made in every copy meant to share it.
    /// </summary>
    private void AllowControlOrDigitKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9, so such a digit passes this
    /// filter; in lockNameBox, int.Parse in SetWiegandFmtClick would then fail and show the parse
    /// message.
    /// </summary>
    private void PreventNonDigitKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Enter arrives as a control character, so it is let through.
    /// </summary>
    private void AcceptDigitsKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// sender is not read, so the handler acts the same for whichever box raised the event.
    /// </summary>
    private void DigitOrControlKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Despite its name, this keeps digits as well as control characters.
    /// </summary>
    private void ControlFilterKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Digits-or-control rule again; anything else is dropped before the box sees it.
    /// </summary>
    private void ValidateDigitInputKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    private void ControlOrDigitCheckKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Same check as the handlers above; only the name differs.
    /// </summary>
    private void DigitCheckKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    private void ControlOrDigitInputKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Blocks letters, spaces and punctuation alike, since only the two character classes are
    /// tested.
    /// </summary>
    private void DigitGateKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    private void BlockInvalidKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Same digits-or-control rule as the other filters.
    /// </summary>
    private void DigitValidationKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    private void ControlInputKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Last copy of the shared digits-or-control rule.
    /// </summary>
    private void DigitOrControlGateKeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!((char.IsDigit(e.KeyChar)) || (char.IsControl(e.KeyChar)))))
            e.Handled = true;
    }

    /// <summary>
    /// Keeps digits, control keys and ':' and blocks everything else; it also stops a run of more
    /// than two colons in a row. colonCount lives on the form, so the run is counted across
    /// keystrokes and any other key that is let through sets it back to zero.
    /// </summary>
    private void TimeColonKeyPress(object sender, KeyPressEventArgs e)
    {
        char ch = e.KeyChar;

        // Allow control keys, digits and ':'
        if (!(char.IsControl(ch) || char.IsDigit(ch) || ch == ':'))
        {
            e.Handled = true;
            return;
        }

        // Any key other than ':' resets the run of colons
        if (ch != ':')
        {
            // A blocked key, such as a letter, has already returned above, so only a key that
            // reaches the box ends the run.
            colonCount = 0;
            // Control keys such as Backspace also pass the first check and so reset the run here,
            // even when they remove a colon.
            return;
        }

        // Allow ':' only if not more than 2 in a row
        colonCount = colonCount + 1;
        // Example: typing "1", ":", ":", ":" moves the count from 0 to 1, 2, then 3. The third
        // colon is blocked and the count is held at 2, so a fourth is blocked too until an allowed
        // non-colon key resets it.
        if (colonCount > 2)
        {
            e.Handled = true;
            // Clamping keeps the count at 2 instead of letting it grow with each blocked colon, so
            // one allowed key is enough to reset it.
            colonCount = 2;
        }
    }

    /// <summary>
    /// Same digits-or-control rule as the filters above, written with both checks negated instead
    /// of one negated OR.
    /// </summary>
    private void RestrictToDigitsKeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            e.Handled = true;
    }
}
