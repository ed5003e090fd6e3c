/*
 * Lets the user read and write a connected device's default verify type, and apply one verify type
 * to a range of user IDs. Every device action first checks ConnectionForm.GetLastConnectStatus. It
 * then picks the serial or the network device object by comparing ConnectionForm.GetSdkKind with a
 * string, and makes the matching call. A verify type is passed to and from the device as its index
 * in the two 15-entry combo boxes. On failure the device's GetLastError fills lastErrorCode, which
 * is shown together with ConnectionForm.GetAltErrorText.
 */
using System;
using System.Windows.Forms;
using TalleVik;
using zkeuemkeeper;

public sealed partial class PersonalVerifyForm : Form
{
    /// <summary>
    /// Filled by GetLastError after a failed device call. It is reset to 0 before a read.
    /// </summary>
    private int lastErrorCode;

    // Set when a read of the default verify option fails, since the device may report code 0.
    private bool readVerifyFailed;

    public PersonalVerifyForm()
    {
        // InitializeComponent has to run first, because ShowAnimated reads groupBox1 and picTitle,
        // which are null until it creates them.
        this.InitializeComponent();
        this.ShowAnimated();
    }

    //read device's verify method
    private void DefautReadVerifyMode()
    {
        // Starts as an empty string because the network call passes it by ref, which needs an
        // assigned variable; the serial call fills it through out instead.
        string str2 = "";
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (!ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~VerifyType", out str2))
            {
                readverifymethoderror("~VerifyType");
                return;
            }
        }
        else if (!ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~VerifyType", ref str2))
        {
            readverifymethoderror("~VerifyType");
            return;
        }
        // The option value is used directly as the combo index, so a value of "3" selects the
        // fourth entry, "PIN&PW". int.Parse throws on a non-numeric value, and the combo box
        // rejects an index outside -1 to 14.
        this.cbDefaultVerSett.SelectedIndex = int.Parse(str2);
    }

    private void readverifymethoderror(string option) {
        string content;
        this.readVerifyFailed = true;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().GetLastError(ref this.lastErrorCode);
            content = StringTable.GetString1956() + option + StringTable.GetString1777() + this.lastErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(this.lastErrorCode);
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref this.lastErrorCode);
            content = StringTable.GetString1956() + option + StringTable.GetString1777() + this.lastErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(this.lastErrorCode);
        }

        MessageDialog.imd(StringTable.GetString7(), content, "Error");
    }

    /// <summary>
    /// Unlike the read error path, this leaves readVerifyFailed untouched; its caller returns
    /// straight after it, so no success dialog follows.
    /// </summary>
    private void setverifymethoderror(string option) {
        string content;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            ConnectionForm.GetSerialDevice().GetLastError(ref this.lastErrorCode);
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref this.lastErrorCode);
        }
        content = StringTable.GetString1805() + option + StringTable.GetString1777() + this.lastErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(this.lastErrorCode);

        MessageDialog.imd(StringTable.GetString7(), content, "Error");
    }

    //read device's default verify method
    private void btnReadDefaultVerifyMethod_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        this.lastErrorCode = 0;
        this.readVerifyFailed = false;
        this.DefautReadVerifyMode();
        // The success dialog depends on the read not having failed. The flag is reset
        // before the read, since only the error path sets it.
        if (!this.readVerifyFailed)
        {
            MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1802(), StringTable.GetString189());
        }
    }

    //set device's verify method
    private void btnSetDefaultVerifyMethod_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // The selected index is sent as decimal text, the same form DefautReadVerifyMode
            // parses back; with no entry selected the index is -1 and "-1" is sent.
            if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~VerifyType", this.cbDefaultVerSett.SelectedIndex.ToString()))
            {
                this.setverifymethoderror("~VerifyType");
                return;
            }
        }
        else if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~VerifyType", this.cbDefaultVerSett.SelectedIndex.ToString()))
        {
            this.setverifymethoderror("~VerifyType");
            return;
        }
        MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1803(), StringTable.GetString189());
    }

    //set users' verify method
    private void btnSetPersonalVerifyMethod_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // The trimmed check rejects fields that are empty or hold only whitespace before any
        // parsing is tried.
        if ((this.tbFrom.Text.Trim() == "") || (this.tbTo.Text.Trim() == ""))
        {
            MessageDialog.imd("Value required", "'From UserID' and 'To UserID' must be inputted first!", "Alert");
            return;
        }
        int fromId, toId;
        // Each box allows at most 9 characters, so a typed value is at most 999,999,999, which is
        // below int.MaxValue of 2,147,483,647; parsing therefore fails only when the text holds a
        // non-digit character.
        if (!int.TryParse(this.tbFrom.Text.Trim(), out fromId) || !int.TryParse(this.tbTo.Text, out toId))
        {
            MessageDialog.imd("Value required", "'From UserID' and 'To UserID' must be numbers!", "Alert");
            return;
        }
        // Each branch restores the cursor before showing its dialog, and the reset after the
        // branches restores it on every path that reaches the end.
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Sends the ID range and the selected verify-type index in one batch call rather than
            // one call per user.
            if (ConnectionForm.GetSerialDevice().SetBatchUserInfoEx(ConnectionForm.GetLastMachineNumber(), fromId, toId, this.cbPersonalVerSett.SelectedIndex))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Successful Set Personal Users Verify Method!", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref this.lastErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + this.lastErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(this.lastErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetBatchUserInfoEx(ConnectionForm.GetLastMachineNumber(), fromId, toId, this.cbPersonalVerSett.SelectedIndex))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Successful Set Personal Users Verify Method!", StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref this.lastErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + this.lastErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(this.lastErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    //close window
    private void btnExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    //allow digits only
    private void tbFrom_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Control characters pass through so Backspace and clipboard shortcuts still work; any
        // other non-digit is dropped by marking the key as handled.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    //allow digits only
    private void tbTo_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    //show the controls with a fade animation
    private void ShowAnimated()
    {
        // When MessageDialog.imc is false, no animator is created and every control keeps the
        // visibility the designer gave it.
        if (!MessageDialog.imc)
        {
            return;
        }
        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.kem(BoxStyle.CreateDiagonal());
        groupAnimator.kem(0.06f);
        // groupBox1 contains every input control of the form, so hiding it hides the whole
        // settings area; btnExit is never hidden here.
        this.groupBox1.Visible = false;
        groupAnimator.kem(this.groupBox1, false, null);
        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.kem(BoxStyle.CreateVertical());
        titleAnimator.kem(0.06f);
        this.picTitle.Visible = false;
        titleAnimator.kem(this.picTitle, false, null);
    }
}
