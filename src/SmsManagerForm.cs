/*
 * Lets an operator read, create, assign, delete and clear short messages on the connected device,
 * and keeps three user ID boxes filled with the device's enrolled users. Every SMS button handler
 * first asks ConnectionForm whether the last connection is up and checks its own input boxes. It
 * then uses the serial device object when the SDK kind matches and the net device object
 * otherwise, calls the matching device method, and shows the outcome or the device's last error
 * code in a MessageDialog. Most successful writes are followed by RefreshData on the same device.
 * A timer watches the connection: while it is up, the user IDs are loaded once, and on disconnect
 * the lists are emptied so the next connection reloads them. Choosing the tag at index 1 shows an
 * extra user ID box, which btSetSMS reads to assign the new message to that user.
 */
using System;
using System.Windows.Forms;

public sealed partial class SmsManagerForm : Form
{
    /// <summary>
    /// True while the three user ID boxes still need to be filled from the device. timer_Tick
    /// clears it after a full load and sets it again whenever it finds the connection down, so each
    /// reconnection starts a fresh load.
    /// </summary>
    private bool isnotloadallusertag = true;

    public SmsManagerForm()
    {

        // Must run first, because SetbtnStyle and the index assignments below work on the controls
        // it creates.
        InitializeComponent();
        // Runs before the initial selections are set, so the group boxes are already handed to
        // their animators when the form first shows.
        this.SetbtnStyle();
        // Index 0 is the item "1" in each SMS ID box, so every ID field starts with a usable
        // number.
        this.cbSMSID2.SelectedIndex = 0;
        this.cbSMSID1.SelectedIndex = 0;
        this.cbSMSID3.SelectedIndex = 0;
        // Selecting "253.Public" raises cbTag_SelectedIndexChanged, which hides the user ID label
        // and box, so btSetSMS starts out without a user assignment.
        this.cbTag.SelectedIndex = 0;
    }

    /// <summary>
    /// Puts the current local time into the start time box as zero-padded "YYYY-MM-DD HH:MM:SS".
    /// That is 19 characters, the exact length btSetSMS accepts and the MaxLength the designer
    /// gives the box.
    /// </summary>
    private void SmsManagerForm_Load(object sender, EventArgs e)
    {
        // "D4" and "D2" pad with leading zeros, so 9:05:03 in the morning becomes "09:05:03" and
        // keeps the total length at 19.
        this.tbStartTime.Text = string.Concat(new string[] {
            DateTime.Now.Year.ToString("D4"),
            "-",
            DateTime.Now.Month.ToString("D2"),
            "-",
            DateTime.Now.Day.ToString("D2"),
            " ",
            DateTime.Now.Hour.ToString("D2"),
            ":",
            DateTime.Now.Minute.ToString("D2"),
            ":",
            DateTime.Now.Second.ToString("D2")
        });
    }

    /// <summary>
    /// Reads one SMS by its ID and copies its tag, valid minutes, start time and content into the
    /// edit boxes of the same group. btSetSMS can then reuse them under a different ID.
    /// </summary>
    private void btGetSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.cbSMSID3.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Please input the 'SMS ID' first!", "Alert");
            return;
        }

        // The SMS ID boxes take free text, so text that is not a number, such as a value over
        // Int32 range typed into the box, is rejected here.
        int iSMSID;
        if (!int.TryParse(this.cbSMSID3.Text.Trim(), out iSMSID))
        {
            MessageDialog.ShowMessage("Invalid Value", "Please input a valid 'SMS ID'!", "Alert");
            return;
        }
        // Placeholders that GetSMS fills by reference; they are read only when the call returns
        // true.
        int iTag = 0, iValidMins = 0;
        string sStartTime = "", sContent = "";
        int idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;
        // The literal "C++" selects the serial device object, and any other SDK kind selects the
        // net device object. Both branches make the same calls.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                // Writes the trimmed, parsed ID back into the box, so " 07" typed by hand shows as
                // "7".
                this.cbSMSID3.Text = iSMSID.ToString();
                // Matches the tag by substring. For iTag 254, "253.Public" does not contain "254"
                // but "254.Personal" does, so index 1 is selected, and through
                // cbTag_SelectedIndexChanged that also shows the user ID box. If no item contains
                // the number, the earlier selection stays.
                for (int i = 0; i < this.cbTag.Items.Count; i++)
                {
                    if (this.cbTag.Items[i].ToString().Contains(iTag.ToString()))
                    {
                        this.cbTag.SelectedIndex = i;
                        break;
                    }
                }
                this.tbValidMinutes.Text = iValidMins.ToString();
                this.tbStartTime.Text = sStartTime.Trim();
                this.tbContent.Text = sContent;
                // Puts the cursor back before the modal dialog so the wait cursor is not shown
                // while the message is open. The final reset at the end of the method covers the
                // other paths.
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2232(), StringTable.GetString189());
            }
            else
            {
                // GetLastError fills idwErrorCode by reference after a failed call. The message
                // joins that number with the text ConnectionForm.GetAltErrorText gives for it.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            // Same steps as the serial branch, but on the net device and with fixed English
            // messages.
            if (ConnectionForm.GetNetDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.cbSMSID3.Text = iSMSID.ToString();
                for (int i = 0; i < this.cbTag.Items.Count; i++)
                {
                    if (this.cbTag.Items[i].ToString().Contains(iTag.ToString()))
                    {
                        this.cbTag.SelectedIndex = i;
                        break;
                    }
                }
                this.tbValidMinutes.Text = iValidMins.ToString();
                this.tbStartTime.Text = sStartTime.Trim();
                this.tbContent.Text = sContent;
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully get SMS!", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Creates a new SMS on the device. Checks run in this order: connection, user ID when its box
    /// is visible, presence and parsing of the ID, and a lookup that rejects IDs already on the
    /// device. After that come valid minutes and start time, then the write, then an optional
    /// assignment to one user.
    /// </summary>
    private void btSetSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        // cbUserIDStatus is visible only while the tag at index 1 is selected, so a user ID is
        // required only for that tag.
        if (this.cbUserIDStatus.Visible && this.cbUserIDStatus.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Please input the UserID first!", "Alert");
            return;
        }
        if (this.cbSMSID3.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Please input the 'SMS ID' first!", "Alert");
            return;
        }

        int iTag = 0, iValidMins = 0;
        int iSMSID;
        if (!int.TryParse(this.cbSMSID3.Text.Trim(), out iSMSID))
        {
            MessageDialog.ShowMessage("Invalid Value", "Please input a valid 'SMS ID'!", "Alert");
            return;
        }
        string sStartTime = "", sContent = "";
        int idwErrorCode = 0;

        // The wait cursor is on from here, so every early return below resets it before showing a
        // message.
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // A successful read means the ID is already taken, so the handler stops instead of
            // overwriting it. A failed read is taken to mean the ID is free.
            if (ConnectionForm.GetSerialDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Alert", "The SMS ID has existed! Please change it!", "Alert");
                return;
            }
        }
        else if (ConnectionForm.GetNetDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage(StringTable.GetString10(), StringTable.LookupString3270(), StringTable.GetString10());
            return;
        }

        // Any values the failed lookup left in iTag, iValidMins, sStartTime or sContent are
        // overwritten below before SetSMS sees them.
        if (this.tbValidMinutes.Text.Trim() == "")
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage("Value required", "Please input 'Valid Minutes' value first!", "Alert");
            return;
        }

        // The five-character box can hold up to 99999, so the range check below is what rejects,
        // for example, 70000.
        iValidMins = Convert.ToInt32(this.tbValidMinutes.Text.Trim());
        if (iValidMins < 0 || iValidMins > 65535)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage("Invalid Value", "'Valid Minutes' value is Beetween 0 and 65535!", "Alert");
            return;
        }
        // Only the length is checked. YYYY-MM-DD HH:MM:SS is 4+1+2+1+2+1+2+1+2+1+2 = 19
        // characters, and the text goes to SetSMS as typed, without being parsed as a date.
        if (this.tbStartTime.Text.Trim() == "" || this.tbStartTime.Text.Trim().Length != 19)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage("Invalid Value", "Enter a valid 'Start Time' value (Format: YYYY-MM-DD HH:MM:SS)!", "Alert");
            return;
        }

        sStartTime = this.tbStartTime.Text.Trim();
        sContent = this.tbContent.Text.Trim();
        // Recovers the tag number from the item text. For "254.Personal", searching for "253"
        // gives -1 and searching for "254" gives 0, so the loop breaks with iTag 254. cbTag is a
        // DropDownList holding only the three numbered items, so one of them matches.
        string settag = this.cbTag.Text.Trim();
        for (iTag = 253; iTag <= 255; iTag++)
        {
            if (settag.IndexOf(iTag.ToString()) > -1)
                break;
        }

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, iTag, iValidMins, sStartTime, sContent))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully set SMS! SMSType = " + iTag.ToString(), "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                return;
            }

            // Runs only after a successful SetSMS. A failed user assignment is reported after the
            // success message.
            if (this.cbUserIDStatus.Visible)
            {
                if (!ConnectionForm.GetSerialDevice().SSR_SetUserSMS(ConnectionForm.GetLastMachineNumber(), this.cbUserIDStatus.Text.Trim(), iSMSID))
                {
                    ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                    MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
            }
        }
        else
        {
            // Net-device branch. It follows the serial one step for step, including the return on
            // failure that skips the user assignment.
            if (ConnectionForm.GetNetDevice().SetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, iTag, iValidMins, sStartTime, sContent))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully set SMS! SMSType = " + iTag.ToString(), "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                return;
            }

            // The assignment uses the ID just written and the user ID from cbUserIDStatus. It is
            // not followed by a RefreshData call.
            if (this.cbUserIDStatus.Visible)
            {
                if (!ConnectionForm.GetNetDevice().SSR_SetUserSMS(ConnectionForm.GetLastMachineNumber(), this.cbUserIDStatus.Text.Trim(), iSMSID))
                {
                    ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                    MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Assigns an SMS that already exists on the device to one enrolled user, after checking that
    /// both boxes have text and that the SMS ID parses.
    /// </summary>
    private void btSetUserSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (cbSMSID2.Text.Trim() == "" || cbUserID2.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Please input the 'UserID' and 'SMS ID' first!", "Alert");
            return;
        }

        string sEnrollNumber;

        int iSMSID;
        if (!int.TryParse(this.cbSMSID2.Text.Trim(), out iSMSID))
        {
            MessageDialog.ShowMessage("Invalid Value", "Please input a valid 'SMS ID'!", "Alert");
            return;
        }
        int iTag = 0, iValidMins = 0;
        string sStartTime = "", sContent = "";
        int idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;
        // Compares the SDK kind with a string table entry instead of a literal. When they are
        // equal, the serial device object is used.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // Unlike btSetSMS, a failed read stops the handler here, because the SMS must already
            // exist before it can be assigned. The values read are not used.
            if (!ConnectionForm.GetSerialDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString10(), StringTable.LookupString3271(), StringTable.GetString10());
                return;
            }

            // The enroll number goes to the device as trimmed text. The box holds long values
            // loaded by timer_Tick, but whatever text it shows is what is sent.
            sEnrollNumber = cbUserID2.Text.Trim();

            if (!ConnectionForm.GetSerialDevice().SSR_SetUserSMS(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, iSMSID))
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            else
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3272(), StringTable.GetString189());
            }
        }
        else
        {
            // Net-device branch with the same existence check and the same assignment call.
            if (!ConnectionForm.GetNetDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Alert", "The 'SMS ID' doesn't exist!", "Alert");
                return;
            }

            sEnrollNumber = cbUserID2.Text.Trim();

            if (!ConnectionForm.GetNetDevice().SSR_SetUserSMS(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, iSMSID))
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            else
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully set User SMS!", "Success");
            }
        }

        this.Cursor = Cursors.Default;

    }

    /// <summary>
    /// Deletes one SMS after confirming through GetSMS that its ID exists on the device. A missing
    /// ID is reported as an alert instead of a device error code.
    /// </summary>
    private void btDeleteSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        // The message text comes from the string table while the title is a literal, unlike the
        // other empty-field checks in this form.
        if (this.cbSMSID1.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", StringTable.LookupString3273(), StringTable.GetString10());
            return;
        }

        int iSMSID;
        if (!int.TryParse(this.cbSMSID1.Text.Trim(), out iSMSID))
        {
            MessageDialog.ShowMessage("Invalid Value", "Please input a valid 'SMS ID'!", "Alert");
            return;
        }
        int iTag = 0, iValidMins = 0;
        string sStartTime = "", sContent = "";
        int idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (!ConnectionForm.GetSerialDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Alert", "The 'SMS ID' doesn't exist!", "Alert");
                return;
            }

            // Parses the same text a second time. TryParse above already proved it converts, so
            // this gives the same value iSMSID already holds.
            iSMSID = Convert.ToInt32(this.cbSMSID1.Text.Trim());
            if (!ConnectionForm.GetSerialDevice().DeleteSMS(ConnectionForm.GetLastMachineNumber(), iSMSID))
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            else
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully Delete corresponding SMS!", "Success");
            }
        }
        else
        {
            // Net-device branch: the same lookup, delete, refresh and messages as the serial
            // branch.
            if (!ConnectionForm.GetNetDevice().GetSMS(ConnectionForm.GetLastMachineNumber(), iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sContent))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Alert", "The 'SMS ID' doesn't exist!", "Alert");
                return;
            }

            iSMSID = Convert.ToInt32(this.cbSMSID1.Text.Trim());
            if (!ConnectionForm.GetNetDevice().DeleteSMS(ConnectionForm.GetLastMachineNumber(), iSMSID))
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            else
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully Delete corresponding SMS!", "Success");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes the link between one user and one SMS ID. No lookup runs first, so whether the pair
    /// exists is decided by the device call's own result and error code.
    /// </summary>
    private void btDeleteUserSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Shares cbSMSID1 with btDeleteSMS but needs cbUserID1 as well, because the device call
        // takes both the enroll number and the SMS ID.
        if (cbSMSID1.Text.Trim() == "" || cbUserID1.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Please input the 'UserID' and 'SMS ID' first!", "Alert");
            return;
        }

        int iSMSID;
        if (!int.TryParse(this.cbSMSID1.Text.Trim(), out iSMSID))
        {
            MessageDialog.ShowMessage("Invalid Value", "Please input a valid 'SMS ID'!", "Alert");
            return;
        }
        string sEnrollNumber;
        sEnrollNumber = cbUserID1.Text.Trim();
        int idwErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_DeleteUserSMS(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, iSMSID))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully Delete User SMS!", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_DeleteUserSMS(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, iSMSID))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully Delete User SMS!", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;

    }

    /// <summary>
    /// Removes every SMS on the device in one call. Only the connection is checked, and there is no
    /// confirmation step before the clear.
    /// </summary>
    private void btClearSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        int idwErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().ClearSMS(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                int ret = MessageDialog.ShowMessage("Success", "Successfully Clear all the SMS's!", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                // The error title here comes from the string table while the body is literal. The
                // net branch below does the reverse.
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ClearSMS(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2235(), StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes every user-to-SMS assignment on the device in one call. The SMS records themselves
    /// are handled by btClearSMS.
    /// </summary>
    private void btClearUserSMS_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        int idwErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().ClearUserSMS(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3274(), StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ClearUserSMS(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Successfully Clear all the User SMS's!", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Runs on each tick of the timer the designer enables, at the Windows Forms default interval
    /// of 100 ms since none is set. Once the lists are loaded and the connection stays up, a tick
    /// does nothing.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
        try
        {
            // While disconnected, each tick empties the three boxes and re-arms the flag, so the
            // first tick after a reconnection reloads the users.
            if (!ConnectionForm.GetLastConnectStatus())
            {
                this.cbUserID2.Items.Clear();
                this.cbUserID1.Items.Clear();
                this.cbUserIDStatus.Items.Clear();
                this.isnotloadallusertag = true;
                return;
            }
            if (isnotloadallusertag)
            {
                string sdwEnrollNumber = "";
                string sName = "";
                string sPassword = "";
                int iPrivilege = 0;
                bool bEnabled = false;
                if (ConnectionForm.GetSdkKind() == "C++")
                {
                    // The device is disabled while its user table is read and re-enabled on every
                    // exit path of this branch; after an exception thrown during the read loop,
                    // the catch below re-enables it.
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
                    // ReadAllUserID prepares the device's user table so SSR_GetAllUserInfo can
                    // step through it. On failure the timer is stopped and the flag stays set, and
                    // nothing in this form starts the timer again.
                    if (!ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                    {
                        int idwErrorCode = 0;
                        ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                        this.timer.Stop();
                        ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                        return;
                    }

                    // A fixed buffer of 65535 slots, in which unused slots stay 0. For enroll
                    // numbers "12" and "3" it holds [12, 3, 0, …]. Array.Sort makes that [0, …, 0,
                    // 3, 12], and the filter below adds 3 and then 12 to each box.
                    long[] iUserID = new long[65535];
                    int count = 0;
                    while (ConnectionForm.GetSerialDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), out sdwEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))//get all the users' information from the memory
                    {
                        // Blank enroll numbers are skipped, so they take no slot in the buffer.
                        if (sdwEnrollNumber.Trim() != "")
                        {
                            // Int64.Parse throws on an enroll number with non-digit characters,
                            // and more than 65535 non-empty IDs run past the buffer. Both end in
                            // the catch below.
                            iUserID[count++] = Int64.Parse(sdwEnrollNumber);
                        }
                    }
                    // Cleared before the boxes are filled, so later ticks skip loading for as long
                    // as the connection stays up.
                    this.isnotloadallusertag = false;
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
                    Array.Sort(iUserID);
                    // Walks the whole sorted buffer, not just count entries. The test for values
                    // above zero is what drops the empty slots.
                    for (int i = 0; i < iUserID.Length; i++)
                    {
                        if (iUserID[i] > 0)
                        {
                            this.cbUserID2.Items.Add(iUserID[i]);
                            this.cbUserID1.Items.Add(iUserID[i]);
                            this.cbUserIDStatus.Items.Add(iUserID[i]);
                        }
                    }
                }
                else
                {
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
                    if (!ConnectionForm.GetNetDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                    {
                        int idwErrorCode = 0;
                        ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                        this.timer.Stop();
                        ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                        return;
                    }

                    // Net-device branch: the same buffer, sort and filter, but SSR_GetAllUserInfo
                    // here takes its outputs by ref instead of out.
                    long[] iUserID = new long[65535];
                    int count = 0;
                    while (ConnectionForm.GetNetDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), ref sdwEnrollNumber, ref sName, ref sPassword, ref iPrivilege, ref bEnabled))//get all the users' information from the memory
                    {
                        if (sdwEnrollNumber.Trim() != "")
                        {
                            iUserID[count++] = Int64.Parse(sdwEnrollNumber);
                        }
                    }
                    this.isnotloadallusertag = false;
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
                    Array.Sort(iUserID);
                    for (int i = 0; i < iUserID.Length; i++)
                    {
                        if (iUserID[i] > 0)
                        {
                            this.cbUserID2.Items.Add(iUserID[i]);
                            this.cbUserID1.Items.Add(iUserID[i]);
                            this.cbUserIDStatus.Items.Add(iUserID[i]);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Stop and Enabled = false both halt the ticks. After an error the user lists are not
            // reloaded automatically, even across reconnects.
            timer.Stop();
            timer.Enabled = false;
            // Re-enables the device only while the connection is still reported up. Which device
            // object is used follows the same SDK kind test as the load.
            if (ConnectionForm.GetLastConnectStatus())
            {
                if (ConnectionForm.GetSdkKind() == "C++")
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
                else
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
            }
            MessageDialog.ShowMessage("Error", "Error getting All User Info:\r\n" + ex.Message, "Error");
        }
    }

    /// <summary>
    /// Wired to btExit in the designer code. Closing the form ends its timer ticks along with it.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Wired to tbValidMinutes. Control characters such as Backspace pass, and any other non-digit
    /// is dropped, so typing "6a0" leaves "60".
    /// </summary>
    private void OnlyNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsControl(e.KeyChar))
        {

            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Wired to cbUserID2 in the designer code. It uses the same rule: control characters and
    /// digits pass, and everything else is dropped.
    /// </summary>
    private void tbSMSID3_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsControl(e.KeyChar))
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Wired to cbUserID1 in the designer code. It applies the same digit-only rule as a single
    /// condition.
    /// </summary>
    private void tbSMSID1_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Lets through control characters, digits, '-', ':' and the space character (32), which are
    /// the characters of YYYY-MM-DD HH:MM:SS. Every other typed character is dropped.
    /// </summary>
    private void tbStartTime_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '-') 
        {
            if (e.KeyChar != ':')
            {
                if (e.KeyChar != 32)
                {
                    e.Handled = true;
                }
            }
        }
    }
    /// <summary>
    /// Index 1 is "254.Personal" in the designer's list. Selecting it shows the user ID label and
    /// box, and any other index hides them, which tells btSetSMS whether to require a user and
    /// assign the new SMS to them.
    /// </summary>
    private void cbTag_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cbTag.SelectedIndex != 1)
        {
            lbUserIDStatus.Visible = false;
            cbUserIDStatus.Visible = false;
        }
        else
        {
            lbUserIDStatus.Visible = true;
            cbUserIDStatus.Visible = true;
        }
    }

    /// <summary>
    /// Wired to cbUserIDStatus. Same digit-only filter, so only numeric enroll numbers can be typed
    /// for the assignment in btSetSMS.
    /// </summary>
    private void cbUserIDStatus_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    #region UI

    /// <summary>
    /// Gives the four group boxes and the title picture each their own FadeAnimator and BoxStyle,
    /// all with a 0.06 time step. Each control is made invisible and then passed to its animator's
    /// Show call.
    /// </summary>
    private void SetbtnStyle()
    {
        // With animations off, the method returns at once and every control keeps the visibility
        // the designer code gave it.
        if (!MessageDialog.AnimationsEnabled)
        {
            return;
        }

        FadeAnimator operationAnimator = new FadeAnimator();
        operationAnimator.SetAnimation(BoxStyle.CreateSkewedRight());
        operationAnimator.SetTimeStep(0.06f);
        this.gbOperationSMS.Visible = false;
        operationAnimator.Show(this.gbOperationSMS, false, null);

        FadeAnimator transmitAnimator = new FadeAnimator();
        transmitAnimator.SetAnimation(BoxStyle.CreateFaded());
        transmitAnimator.SetTimeStep(0.06f);
        this.gbTransmitSMS.Visible = false;
        transmitAnimator.Show(this.gbTransmitSMS, false, null);

        FadeAnimator othersAnimator = new FadeAnimator();
        othersAnimator.SetAnimation(BoxStyle.CreateDiagonal());
        othersAnimator.SetTimeStep(0.06f);
        this.gbOthers.Visible = false;
        othersAnimator.Show(this.gbOthers, false, null);

        FadeAnimator transmitOperationAnimator = new FadeAnimator();
        transmitOperationAnimator.SetAnimation(BoxStyle.CreateSkewedUp());
        transmitOperationAnimator.SetTimeStep(0.06f);
        this.gpTransmitOperation.Visible = false;
        transmitOperationAnimator.Show(this.gpTransmitOperation, false, null);

        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.SetAnimation(BoxStyle.CreateVertical());
        titleAnimator.SetTimeStep(0.06f);
        this.pbTitle.Visible = false;
        titleAnimator.Show(this.pbTitle, false, null);
    }
    #endregion
}
