/*
 * A Windows Forms dialog whose buttons read and write settings on the device that ConnectionForm
 * is currently connected to. Each device handler first checks
 * ConnectionForm.GetLastConnectStatus(), then validates its inputs and shows the wait cursor. It
 * then picks the serial or the net device object from ConnectionForm.GetSdkKind() and calls a
 * like-named method, usually with ConnectionForm.GetLastMachineNumber(). On success, getters write
 * into text boxes and most setters call RefreshData. On failure, GetLastError and
 * ConnectionForm.GetAltErrorText build the error dialog. The connection, SDK kind and machine
 * number all come from ConnectionForm's static state, so this form needs that connection to exist
 * before any button is used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm2 : Form
{
    #region private fields
    /// <summary>
    /// Designer container released by Dispose. It may be null when the designer registered nothing
    /// in it, which is why Dispose checks it first.
    /// </summary>
    private IContainer components;
    private Button button1;
    private Button button2;
    private Button button3;
    private Button button4;
    private Button button5;
    private Button button6;
    private Button button7;
    private Button button8;
    private Button button9;
    private Button button10;
    private Button button11;
    private Button button12;
    /// <summary>
    /// Shared output box for the single-value getters: string info, serial number, product code,
    /// firmware and SDK versions, IP, MAC, card function, query state, vendor, platform and PIN2
    /// width. Each getter writes here only on success, so after a failed call the box still shows
    /// the result of whatever call last succeeded.
    /// </summary>
    private TextBox resultTextBox;
    private Label label1;
    private Button button13;
    /// <summary>
    /// Shared input box read, trimmed, by SetDeviceIpButton_Click, SetDeviceMacButton_Click, both
    /// password setters and SetPin2WidthButton_Click. One typed value goes to whichever of those
    /// buttons is clicked. The password setters additionally require it to convert to an Int32.
    /// </summary>
    private TextBox valueTextBox;
    private Button button14;
    private Button button15;
    private Button button16;
    private Button button17;
    /// <summary>
    /// When TFT_Type is 3, the second constructor removes the page at position 2 from this control.
    /// After that, later pages sit one position lower, so code that addresses these pages by index
    /// must allow for both layouts.
    /// </summary>
    private TabControl mainTabControl;
    private TabPage tabPage1;
    private Button button18;
    private Button button19;
    private Button button20;
    private Button button21;
    private ComboBox monthComboBox;
    private Button button22;
    private ComboBox dayComboBox;
    /// <summary>
    /// The constructor fills this box with five ints, from three years before the current year to
    /// one year after. SetDeviceTimeButton_Click reads Text rather than SelectedItem, so a year
    /// typed into the box is used as long as it converts to an integer.
    /// </summary>
    private ComboBox yearComboBox;
    private ComboBox hourComboBox;
    /// <summary>
    /// Shows the device clock as year-month-day hour:minute:second with no zero padding. It is
    /// written by GetDeviceTimeButton_Click and also after a successful sync in
    /// SyncTimeButton_Click.
    /// </summary>
    private TextBox deviceTimeTextBox;
    private ComboBox minuteComboBox;
    private ComboBox secondComboBox;
    private Label label2;
    private Button button23;
    private ComboBox lcdColumnComboBox;
    private ComboBox lcdRowComboBox;
    private ComboBox voiceStartComboBox;
    private Label label3;
    private Label label4;
    private TextBox lcdTextTextBox;
    private Button button24;
    private Button button25;
    private Button button26;
    private ComboBox voiceLengthComboBox;
    private Label label5;
    private Label label6;
    private Button button27;
    private Button button28;
    private Button button29;
    private Button button30;
    /// <summary>
    /// Serves as both the input for SetHolidayButton_Click and the output of
    /// GetHolidayButton_Click. A successful read replaces whatever the user had typed.
    /// </summary>
    private TextBox holidayTextBox;
    private Button button31;
    private Button button32;
    private Button button33;
    private Button button34;
    /// <summary>
    /// Holds the work code value. SetWorkCodeButton_Click reads it. GetWorkCodeButton_Click clears
    /// it before validating and fills it only when a read succeeds.
    /// </summary>
    private TextBox workCodeTextBox;
    private Label label7;
    private Label label8;
    private Button button35;
    private TabPage tabPage2;
    private TabPage tabPage3;
    private TabPage tabPage4;
    /// <summary>
    /// Hidden by the TFT_Type constructor when the type is 3. The control stays in the form, so its
    /// child controls still exist.
    /// </summary>
    private TabControl secondaryTabControl;
    private TabPage tabPage5;
    private TabPage tabPage6;
    private GroupBox groupBox1;
    private Label label9;
    private ComboBox voiceIndexComboBox;
    private TabControl tabControl3;
    private TabPage tabPage7;
    private TabPage tabPage8;
    private TabPage tabPage9;
    private TabPage tabPage10;
    /// <summary>
    /// SelectedIndex + 1 is the status number that GetDeviceStatusButton_Click requests and that
    /// statusIndexLabel shows.
    /// </summary>
    private ComboBox deviceStatusComboBox;
    private TextBox deviceStatusTextBox;
    private Button button36;
    /// <summary>
    /// SetDeviceInfoButton_Click sends SelectedIndex + 1 as the info number, together with the
    /// integer parsed from setInfoValueTextBox.
    /// </summary>
    private ComboBox setInfoComboBox;
    private TextBox deviceInfoTextBox;
    /// <summary>
    /// SelectedIndex + 1 gives the info number. GetDeviceInfoButton_Click then adds one more for
    /// positions whose number would be 65 or above.
    /// </summary>
    private ComboBox deviceInfoComboBox;
    private Button button37;
    private Button button38;
    private GroupBox groupBox2;
    private Label label10;
    private Label label11;
    private Label label12;
    private Label label13;
    private Label label14;
    private Label label15;
    private Label label16;
    private Label label17;
    private Label label18;
    private Label label19;
    private Label label20;
    private Label label21;
    private ToolTip toolTip;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Label label22;
    private Label label23;
    private Label label24;
    private Label label25;
    private Label label26;
    private Label label27;
    private Label label28;
    private Label label29;
    private Label label30;
    /// <summary>
    /// Work code ID used by the set, get and delete handlers. It is parsed with int.TryParse in all
    /// three. Only set and get refuse values above 65534.
    /// </summary>
    private TextBox workCodeIdTextBox;
    private Button button39;
    private ComboBox dstEndMonthComboBox;
    private ComboBox dstEndMinuteComboBox;
    private ComboBox dstEndDayComboBox;
    private ComboBox dstEndHourComboBox;
    private Label label31;
    private Label label32;
    private Label label33;
    private Label label34;
    /// <summary>
    /// The eight daylight-saving begin and end combo boxes are parsed as integers by
    /// SetDaylightButton_Click. GetDaylightButton_Click writes them back as two-digit text.
    /// </summary>
    private ComboBox dstBeginMonthComboBox;
    private ComboBox dstBeginMinuteComboBox;
    private ComboBox dstBeginDayComboBox;
    private ComboBox dstBeginHourComboBox;
    /// <summary>
    /// In both daylight handlers, index 0 stands for disabled and any other index for enabled.
    /// GetDaylightButton_Click writes back only indices 0 and 1.
    /// </summary>
    private ComboBox dstEnableComboBox;
    private Label label35;
    private Label label36;
    private Label label37;
    private Label label38;
    /// <summary>
    /// Shows the 1-based status number derived from deviceStatusComboBox, kept current by
    /// DeviceStatusComboBox_SelectedIndexChanged.
    /// </summary>
    private Label statusIndexLabel;
    private Label label39;
    private Label infoIndexLabel;
    private Label label40;
    private Label setInfoIndexLabel;
    private Label label41;
    private TextBox setInfoValueTextBox;
    private Button button40;
    private Label label42;
    /// <summary>
    /// Number of seconds passed to DisableDeviceWithTimeOut. When left blank, the handler keeps its
    /// built-in default of 5. A value of 0 produces the keep-disabled message.
    /// </summary>
    private TextBox disableTimeoutTextBox;
    private Label label43;
    private Label label44;
    /// <summary>
    /// Index 0 makes EnableDeviceButton_Click send true. Any other index, including -1 with nothing
    /// selected, sends false.
    /// </summary>
    private ComboBox enableStateComboBox;
    #endregion
    #region protected methods

    /// <summary>
    /// Releases the designer container only on an explicit dispose, when disposing is true. Base
    /// Form cleanup runs in either case and comes last, after this class has released its own
    /// components.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
    #region public methods

    /// <summary>
    /// Builds the controls, runs SetupAnimations, then gives every selection box a starting value.
    /// Setting SelectedIndex to 0 requires that InitializeComponent has already put at least one
    /// item in each of these boxes. On an empty ComboBox that assignment throws
    /// ArgumentOutOfRangeException, so these lines cannot move above InitializeComponent.
    /// </summary>
    public DeviceSettingsForm2()
    {
        this.InitializeComponent();
        // Returns at once when MessageDialog.imc is false. Otherwise it hides groupBox1, groupBox2
        // and both picture boxes before handing them to their animators.
        this.SetupAnimations();
        this.voiceIndexComboBox.SelectedIndex = 0;
        this.voiceStartComboBox.SelectedIndex = 0;
        this.voiceLengthComboBox.SelectedIndex = 0;
        // The five year items are boxed ints added in ascending order: current year minus 3, minus
        // 2, minus 1, the current year, then plus 1. Their display text is the plain number, which
        // SetDeviceTimeButton_Click later converts back with Convert.ToInt32.
        this.yearComboBox.Items.Add(DateTime.Now.Year - 3);
        this.yearComboBox.Items.Add(DateTime.Now.Year - 2);
        this.yearComboBox.Items.Add(DateTime.Now.Year - 1);
        this.yearComboBox.Items.Add(DateTime.Now.Year);
        this.yearComboBox.Items.Add(DateTime.Now.Year + 1);
        // SelectedItem is matched by equality against the boxed ints just added. The current year,
        // the fourth item at index 3, therefore becomes the selection.
        this.yearComboBox.SelectedItem = DateTime.Now.Year;
        this.monthComboBox.SelectedIndex = 0;
        this.dayComboBox.SelectedIndex = 0;
        this.hourComboBox.SelectedIndex = 0;
        this.minuteComboBox.SelectedIndex = 0;
        this.secondComboBox.SelectedIndex = 0;
        // Index 0 of dstEnableComboBox is the disabled state in both daylight handlers, so the
        // form starts with daylight saving shown as off.
        this.dstEnableComboBox.SelectedIndex = 0;
        this.dstBeginMonthComboBox.SelectedIndex = 0;
        this.dstBeginDayComboBox.SelectedIndex = 0;
        this.dstBeginHourComboBox.SelectedIndex = 0;
        this.dstBeginMinuteComboBox.SelectedIndex = 0;
        this.dstEndMonthComboBox.SelectedIndex = 0;
        this.dstEndDayComboBox.SelectedIndex = 0;
        this.dstEndHourComboBox.SelectedIndex = 0;
        this.dstEndMinuteComboBox.SelectedIndex = 0;
        // If the SelectedIndexChanged handlers below are attached to these three boxes, moving
        // from -1 to 0 raises them, and each index label then reads 1.
        this.deviceStatusComboBox.SelectedIndex = 0;
        this.deviceInfoComboBox.SelectedIndex = 0;
        this.setInfoComboBox.SelectedIndex = 0;
        this.enableStateComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so all controls exist and all defaults are
    /// set before the TFT_Type check. Any value other than 3 leaves the layout unchanged.
    /// </summary>
    public DeviceSettingsForm2(int TFT_Type) : this()
    {
        if (TFT_Type == 3)
        {
            // Removes the third page by position. This needs mainTabControl to hold at least three
            // pages at this point, or RemoveAt throws ArgumentOutOfRangeException.
            this.mainTabControl.TabPages.RemoveAt(2);
            this.secondaryTabControl.Visible = false;
        }
    }
    #endregion
    #region private methods

    /// <summary>
    /// Disables the device for the number of seconds in disableTimeoutTextBox. It passes the
    /// connection guard, parses the timeout, calls DisableDeviceWithTimeOut on the chosen device
    /// object, refreshes on success and picks a message by whether the timeout is 0.
    /// </summary>
    private void DisableDeviceButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        // Default used when the box is blank or whitespace. For example, an empty box sends 5 and
        // the message names 5 seconds, while a typed 0 sends 0 and shows the keep-disabled message
        // instead.
        int timeout = 5;
        // The wait cursor is set before the timeout is parsed. The parse-failure branch therefore
        // has to restore the default cursor itself before returning.
        this.Cursor = Cursors.WaitCursor;
        if (this.disableTimeoutTextBox.Text.Trim() != "")
        {
            // int.TryParse on the trimmed text rejects letters and values outside Int32. A
            // negative number such as -3 parses and is sent unchanged, and the success message
            // then names -3 seconds.
            if (!int.TryParse(this.disableTimeoutTextBox.Text.Trim(), out timeout))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Please input a valid number of seconds!", "Error");
                return;
            }
        }
        // The SDK kind string selects the device object: this literal selects the serial device,
        // anything else the net device. The two branches call the same operation and differ only
        // in which object they use and in some dialog text.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().DisableDeviceWithTimeOut(ConnectionForm.GetLastMachineNumber(), timeout))
            {
                // RefreshData follows a successful change on the same machine number. The other
                // settings writers in this form, except the voice and daylight-saving ones, do the
                // same.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                // Only a timeout of exactly 0 gets the keep-disabled message. Any other value,
                // including negative ones, is reported as a duration in seconds.
                if (timeout == 0)
                {
                    MessageDialog.imd("Success", "The Device will keep Disabled!", "Success");
                }
                else
                {
                    MessageDialog.imd("Success", "The Device will under working state for " + timeout + " seconds!", "Success");
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                // GetLastError fills errorCode by reference from the same device object that
                // failed. The dialog shows the number followed by ConnectionForm.GetAltErrorText
                // for that number.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().DisableDeviceWithTimeOut(ConnectionForm.GetLastMachineNumber(), timeout))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                if (timeout == 0)
                {
                    MessageDialog.imd("Success", "The Device will keep Disabled!", "Success");
                }
                else
                {
                    MessageDialog.imd("Success", "The Device will under working state for " + timeout + " seconds!", "Success");
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        // Final reset for every path that reaches the end. The success branches already reset the
        // cursor before their dialogs, so this mainly guarantees the default cursor whichever
        // branch ran.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Enables or disables the device according to enableStateComboBox by calling EnableDevice with
    /// a boolean, with no timeout. Every path after the connection guard returns from inside an if,
    /// so this handler has no closing cursor reset and each path restores the cursor itself.
    /// </summary>
    private void EnableDeviceButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        bool enable = true;
        this.Cursor = Cursors.WaitCursor;
        // Only index 0 keeps enable true. Index 1, a later index, or -1 with no selection all send
        // false to the device.
        if (this.enableStateComboBox.SelectedIndex != 0)
        {
            enable = false;
        }
        // This handler compares the SDK kind with StringTable.GetString0() rather than with a
        // literal. Other handlers in this form use one form or the other, and the branch taken
        // depends only on that comparison.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), enable))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                // After a successful call the dialog depends on the flag that was sent, and the
                // method returns straight away, so the net-device code below is not reached.
                if (enable)
                {
                    MessageDialog.imd(StringTable.GetString189(), StringTable.GetString327(), StringTable.GetString189());
                    return;
                }
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString316(), StringTable.GetString189());
                return;
            }
            this.Cursor = Cursors.Default;
            ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            return;
        }
        // Reached only when the SDK kind comparison above failed, because each serial-device path
        // ends in return.
        if (ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), enable))
        {
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            this.Cursor = Cursors.Default;
            if (enable)
            {
                MessageDialog.imd("Success", "The Device will keep Enabled!", "Success");
                return;
            }
            MessageDialog.imd("Success", "The Device will keep Disabled!", "Success");
            return;
        }
        this.Cursor = Cursors.Default;
        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
        MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
    }

    /// <summary>
    /// Reads one numeric status value, chosen by deviceStatusComboBox, into deviceStatusTextBox.
    /// </summary>
    private void GetDeviceStatusButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int value = 0;
        // Cleared before the call, so a failed read leaves the box empty rather than showing the
        // value from an earlier query.
        this.deviceStatusTextBox.Text = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The status number is SelectedIndex + 1. The first entry asks for status 1 and the
            // fifth for status 5. With nothing selected, SelectedIndex is -1 and 0 is sent.
            if (ConnectionForm.GetSerialDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), this.deviceStatusComboBox.SelectedIndex + 1, ref value))
            {
                // On success the cursor is not reset here. It stays as the wait cursor until the
                // reset at the end of the method.
                this.deviceStatusTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), this.deviceStatusComboBox.SelectedIndex + 1, ref value))
            {
                this.deviceStatusTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads one numeric info value into deviceInfoTextBox. The info number comes from
    /// deviceInfoComboBox with a step that skips one number.
    /// </summary>
    private void GetDeviceInfoButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int value = 0;
        // Emptied first, so the box shows either the new value or nothing.
        this.deviceInfoTextBox.Text = "";
        this.Cursor = Cursors.WaitCursor;
        // Maps list position to info number: SelectedIndex + 1, plus one more from 65 upward, so
        // 65 itself is never requested. Worked values: SelectedIndex 63 gives 64; SelectedIndex 64
        // gives 65, which becomes 66; SelectedIndex 65 gives 67.
        int infoIndex = this.deviceInfoComboBox.SelectedIndex + 1;
        if (infoIndex >= 65)
        {
            infoIndex++;
        }
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref value))
            {
                this.deviceInfoTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref value))
            {
                this.deviceInfoTextBox.Text = value.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes an integer into one device info slot. It checks that both inputs are present and that
    /// the value parses, then calls SetDeviceInfo and RefreshData.
    /// </summary>
    private void SetDeviceInfoButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Both the combo text and the value text must be non-blank after trimming. The presence
        // check looks at setInfoComboBox.Text, while the number actually sent comes from its
        // SelectedIndex.
        if (this.setInfoComboBox.Text.Trim() == "" || this.setInfoValueTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please choose the corresponding Info Type Number and his value!", "Alert");
            return;
        }
        int infoValue;
        // TryParse runs on the untrimmed text, which still accepts surrounding spaces because the
        // default integer style allows leading and trailing white space. It rejects anything
        // non-numeric and values beyond Int32.
        if (!int.TryParse(this.setInfoValueTextBox.Text, out infoValue))
        {
            MessageDialog.imd("Error", "The value must be a valid number!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Sends SelectedIndex + 1 as the info number. For example, choosing the third entry
            // and typing 10 writes 10 into info number 3.
            if (ConnectionForm.GetSerialDevice().SetDeviceInfo(ConnectionForm.GetLastMachineNumber(), this.setInfoComboBox.SelectedIndex + 1, infoValue))
            {
                // The cursor is reset before RefreshData, so the refresh runs while the normal
                // cursor is showing.
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set the Device information", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceInfo(ConnectionForm.GetLastMachineNumber(), this.setInfoComboBox.SelectedIndex + 1, infoValue))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4239(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sets the device clock from the PC through SetDeviceTime, which takes only the machine
    /// number. It then reads the clock back and displays it in deviceTimeTextBox.
    /// </summary>
    private void SyncTimeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        // These locals are filled through ref by GetDeviceTime during the read-back. They start at
        // 0.
        int year = 0;
        int month = 0;
        int day = 0;
        int hour = 0;
        int minute = 0;
        int second = 0;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetDeviceTime(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                // The success dialog is shown before the clock is read back, so deviceTimeTextBox
                // is updated only after that call returns.
                MessageDialog.imd("Success", "Successfully set the time of the machine and the terminal to sync PC!", "Success");
                // A failed read-back is not reported. The sync itself has already succeeded, so
                // the text box simply keeps its old text.
                if (ConnectionForm.GetSerialDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref year, ref month, ref day, ref hour, ref minute, ref second))
                {
                    // Fields are joined with no zero padding. For example, hour 9, minute 7 and
                    // second 2 appear as 9:7:2.
                    this.deviceTimeTextBox.Text = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceTime(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Successfully set the time of the machine and the terminal to sync PC!", "Success");
                if (ConnectionForm.GetNetDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref year, ref month, ref day, ref hour, ref minute, ref second))
                {
                    this.deviceTimeTextBox.Text = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes a specific time, built from the six date and time combo boxes, to the device with
    /// SetDeviceTime2, then refreshes.
    /// </summary>
    private void SetDeviceTimeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        int year;
        try
        {
            // Convert.ToInt32 on a string throws FormatException for empty or non-numeric text and
            // OverflowException beyond Int32. The catch turns either into a message and stops
            // before any device call.
            year = Convert.ToInt32(this.yearComboBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString321(), StringTable.GetString10());
            return;
        }
        int month = Convert.ToInt32(this.monthComboBox.Text.Trim());
        int day = Convert.ToInt32(this.dayComboBox.Text.Trim());
        int hour = Convert.ToInt32(this.hourComboBox.Text.Trim());
        int minute;
        try
        {
            // Minute and second each get their own catch and their own message, so the dialog
            // tells the user which of those two fields failed to convert.
            minute = Convert.ToInt32(this.minuteComboBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString322(), StringTable.GetString10());
            return;
        }
        int second;
        try
        {
            second = Convert.ToInt32(this.secondComboBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString323(), StringTable.GetString10());
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // No range check happens in this handler. The six integers are passed to the device
            // exactly as parsed, and the device call's result decides success.
            if (ConnectionForm.GetSerialDevice().SetDeviceTime2(ConnectionForm.GetLastMachineNumber(), year, month, day, hour, minute, second))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString324(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceTime2(ConnectionForm.GetLastMachineNumber(), year, month, day, hour, minute, second))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set the time of the machine as you have set!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device clock into deviceTimeTextBox and copies the parts back into the six combo
    /// boxes so they can be edited and sent with SetDeviceTimeButton_Click.
    /// </summary>
    private void GetDeviceTimeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int year = 0;
        int month = 0;
        int day = 0;
        int hour = 0;
        int minute = 0;
        int second = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // GetDeviceTime fills the six locals through ref, using the same order as the display
            // string: year, month, day, hour, minute, second.
            if (ConnectionForm.GetSerialDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref year, ref month, ref day, ref hour, ref minute, ref second))
            {
                this.deviceTimeTextBox.Text = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref year, ref month, ref day, ref hour, ref minute, ref second))
            {
                this.deviceTimeTextBox.Text = year + "-" + month + "-" + day + " " + hour + ":" + minute + ":" + second;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        // This block runs after both success and failure. After a failed read the combo boxes
        // receive whatever the locals then hold, which start at 0.
        try
        {
            // The empty catch swallows any exception from these Text assignments, so the closing
            // cursor reset below still runs.
            this.yearComboBox.Text = year.ToString();
            this.monthComboBox.Text = month.ToString();
            this.dayComboBox.Text = day.ToString();
            this.hourComboBox.Text = hour.ToString();
            this.minuteComboBox.Text = minute.ToString();
            this.secondComboBox.Text = second.ToString();
        }
        catch
        {
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads string info number 1 into resultTextBox. The number is fixed in code, not taken from
    /// any control.
    /// </summary>
    private void GetDeviceStrInfoButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        int infoIndex = 1;
        string value = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The serial device hands back the string through out, and the net device through ref
            // on a local that starts as an empty string. Both write resultTextBox only on success.
            if (ConnectionForm.GetSerialDevice().GetDeviceStrInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, out value))
            {
                this.resultTextBox.Text = value;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceStrInfo(ConnectionForm.GetLastMachineNumber(), infoIndex, ref value))
            {
                this.resultTextBox.Text = value;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device serial number into resultTextBox using the current machine number.
    /// </summary>
    private void GetSerialNumberButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        string serialNumber = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Serial device uses an out parameter, and the net device below uses ref, for the same
            // result.
            if (ConnectionForm.GetSerialDevice().GetSerialNumber(ConnectionForm.GetLastMachineNumber(), out serialNumber))
            {
                this.resultTextBox.Text = serialNumber;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetSerialNumber(ConnectionForm.GetLastMachineNumber(), ref serialNumber))
            {
                this.resultTextBox.Text = serialNumber;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the product code into resultTextBox. It follows the same out-versus-ref split between
    /// the two device objects as the serial-number handler.
    /// </summary>
    private void GetProductCodeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string productCode = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetProductCode(ConnectionForm.GetLastMachineNumber(), out productCode))
            {
                this.resultTextBox.Text = productCode;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetProductCode(ConnectionForm.GetLastMachineNumber(), ref productCode))
            {
                this.resultTextBox.Text = productCode;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the firmware version string into resultTextBox. Both device objects take it through
    /// ref here.
    /// </summary>
    private void GetFirmwareVersionButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string version = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref version))
            {
                this.resultTextBox.Text = version;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref version))
            {
                this.resultTextBox.Text = version;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the SDK version into resultTextBox. No machine number is passed to GetSDKVersion on
    /// either device object.
    /// </summary>
    private void GetSdkVersionButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string version = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetSDKVersion(ref version))
            {
                this.resultTextBox.Text = version;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetSDKVersion(ref version))
            {
                this.resultTextBox.Text = version;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device IP address as a string into resultTextBox. SetDeviceIpButton_Click writes
    /// it back from valueTextBox.
    /// </summary>
    private void GetDeviceIpButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string ipAddress = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetDeviceIP(ConnectionForm.GetLastMachineNumber(), ref ipAddress))
            {
                this.resultTextBox.Text = ipAddress;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceIP(ConnectionForm.GetLastMachineNumber(), ref ipAddress))
            {
                this.resultTextBox.Text = ipAddress;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the device MAC address as a string into resultTextBox. SetDeviceMacButton_Click is its
    /// write counterpart.
    /// </summary>
    private void GetDeviceMacButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string macAddress = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetDeviceMAC(ConnectionForm.GetLastMachineNumber(), ref macAddress))
            {
                this.resultTextBox.Text = macAddress;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDeviceMAC(ConnectionForm.GetLastMachineNumber(), ref macAddress))
            {
                this.resultTextBox.Text = macAddress;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the card function value as an integer and shows its decimal text in resultTextBox.
    /// </summary>
    private void GetCardFunButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        int cardFunction = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetCardFun(ConnectionForm.GetLastMachineNumber(), ref cardFunction))
            {
                this.resultTextBox.Text = cardFunction.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetCardFun(ConnectionForm.GetLastMachineNumber(), ref cardFunction))
            {
                this.resultTextBox.Text = cardFunction.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads a state value through QueryState, which takes no machine number, and shows it as
    /// decimal text in resultTextBox.
    /// </summary>
    private void QueryStateButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        int state = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().QueryState(ref state))
            {
                this.resultTextBox.Text = state.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().QueryState(ref state))
            {
                this.resultTextBox.Text = state.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the vendor string through GetVendor, which takes no machine number, into
    /// resultTextBox.
    /// </summary>
    private void GetVendorButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        string vendor = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetVendor(ref vendor))
            {
                this.resultTextBox.Text = vendor;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetVendor(ref vendor))
            {
                this.resultTextBox.Text = vendor;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the platform string for the current machine number into resultTextBox.
    /// </summary>
    private void GetPlatformButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string platform = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetPlatform(ConnectionForm.GetLastMachineNumber(), ref platform))
            {
                this.resultTextBox.Text = platform;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetPlatform(ConnectionForm.GetLastMachineNumber(), ref platform))
            {
                this.resultTextBox.Text = platform;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the system option named by option through GetSysOption into resultTextBox.
    /// </summary>
    private void GetPin2WidthButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        // SetPin2WidthButton_Click writes under the same option key, so the two must change
        // together or they will address different options.
        string option = "~PIN2Width";
        string value = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), option, out value))
            {
                this.resultTextBox.Text = value;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), option, ref value))
            {
                this.resultTextBox.Text = value;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the trimmed valueTextBox text to SetDeviceIP as the new address. No address format is
    /// checked in this handler, so the device call decides whether the text is accepted.
    /// </summary>
    private void SetDeviceIpButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Only blank or whitespace-only input is refused before the device is contacted.
        if (this.valueTextBox.Text.Trim() == "")
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetCachedString4240(), StringTable.GetString10());
            return;
        }
        int errorCode = 0;
        string ipAddress = this.valueTextBox.Text.Trim();
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SetDeviceIP(ConnectionForm.GetLastMachineNumber(), ipAddress))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4241() + ipAddress, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceIP(ConnectionForm.GetLastMachineNumber(), ipAddress))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set IP address! IP = " + ipAddress, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the trimmed valueTextBox text to SetDeviceMAC. As with the IP setter, only emptiness
    /// is checked here, and the success message repeats the text that was sent.
    /// </summary>
    private void SetDeviceMacButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.valueTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the MAC address first!", "Alert");
            return;
        }
        int errorCode = 0;
        string macAddress = this.valueTextBox.Text.Trim();
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SetDeviceMAC(ConnectionForm.GetLastMachineNumber(), macAddress))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4242() + macAddress, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceMAC(ConnectionForm.GetLastMachineNumber(), macAddress))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set MAC address! MAC = " + macAddress, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sets the communication password held by the device for the current machine number. The value
    /// must be an integer typed into valueTextBox.
    /// </summary>
    private void SetDeviceCommPasswordButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        if (this.valueTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the Device communication password first!", "Alert");
            return;
        }
        int errorCode = 0;
        int password = 0;
        try
        {
            // Convert.ToInt32 fails for letters and for values beyond Int32, such as 2147483648.
            // The catch reports both as a non-numeric password and returns before the wait cursor
            // is set.
            password = Convert.ToInt32(this.valueTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd("Value required", "You must enter a numeric Password.", "Alert");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetDeviceCommPwd(ConnectionForm.GetLastMachineNumber(), password))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set commKey! commKey = " + password, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDeviceCommPwd(ConnectionForm.GetLastMachineNumber(), password))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set commKey! commKey = " + password, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sets the computer-side communication password. SetCommPassword takes no machine number,
    /// unlike SetDeviceCommPwd in the handler above. Both handlers read the same valueTextBox.
    /// </summary>
    private void SetCommPasswordButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.valueTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the Computer communication password first!", "Alert");
            return;
        }
        int errorCode = 0;
        int password;
        try
        {
            password = Convert.ToInt32(this.valueTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd("Value required", "You must enter a numeric Password.", "Alert");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Only the password is passed, and RefreshData still follows on the current machine
            // number.
            if (ConnectionForm.GetSerialDevice().SetCommPassword(password))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set Computer's commKey! commKey = " + password, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetCommPassword(password))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set Computer's commKey! commKey = " + password, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes the trimmed valueTextBox text to the ~PIN2Width option. There is no blank check, so
    /// an empty box sends an empty string and the success message shows an empty value.
    /// </summary>
    private void SetPin2WidthButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string option = "~PIN2Width";
        string value = this.valueTextBox.Text.Trim();
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), option, value))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set " + option + "! value = " + value, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), option, value))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Successfully set " + option + "! value = " + value, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes text to the device display at the row and column chosen in the two LCD combo boxes.
    /// </summary>
    private void WriteLcdButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // All three inputs must be non-blank after trimming before any conversion is attempted.
        if (this.lcdRowComboBox.Text.Trim() == "" || this.lcdColumnComboBox.Text.Trim() == "" || this.lcdTextTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Row, Col and Text cannot be null", "Alert");
            return;
        }
        int errorCode = 0;
        // Row and column come from the combo boxes' Text, so a typed value is used as well as a
        // listed one.
        int row = Convert.ToInt32(this.lcdRowComboBox.Text.Trim());
        int column = Convert.ToInt32(this.lcdColumnComboBox.Text.Trim());
        string text = this.lcdTextTextBox.Text.Trim();
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // WriteLCD takes no machine number. Row, column and the trimmed text are passed
            // through unchanged, and RefreshData follows on success.
            if (ConnectionForm.GetSerialDevice().WriteLCD(row, column, text))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Write LCD!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().WriteLCD(row, column, text))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4243(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Clears the device display with ClearLCD, which takes no arguments, then refreshes.
    /// </summary>
    private void ClearLcdButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().ClearLCD())
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4244(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ClearLCD())
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Clear LCD!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Plays voice using the numbers from voiceStartComboBox and voiceLengthComboBox. Unlike the
    /// settings writers, no RefreshData follows.
    /// </summary>
    private void PlayVoiceButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Both combo texts must be non-blank after trimming before conversion.
        if (this.voiceStartComboBox.Text.Trim() == "" || this.voiceLengthComboBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Position and Length cannot be null!", "Alert");
            return;
        }
        int errorCode = 0;
        // Start position and length are converted from the combo Text, and PlayVoice receives them
        // in that order.
        int position = Convert.ToInt32(this.voiceStartComboBox.Text.Trim());
        int length = Convert.ToInt32(this.voiceLengthComboBox.Text.Trim());
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().PlayVoice(position, length))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Play Voice from " + position + " to " + length, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().PlayVoice(position, length))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Play Voice from " + position + " to " + length, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Plays a voice prompt by index. The index is parsed with TryParse, so non-numeric or
    /// overflowing text is refused with a message instead of reaching the device.
    /// </summary>
    private void PlayVoiceByIndexButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // A blank voice index is refused first, with its own message, before the number check
        // below.
        if (this.voiceIndexComboBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Position (Voice Index) cannot be null!", "Alert");
            return;
        }
        int errorCode = 0;
        int index;
        if (!int.TryParse(this.voiceIndexComboBox.Text.Trim(), out index))
        {
            MessageDialog.imd("Error", "Position (Voice Index) must be a valid number!", "Error");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().PlayVoiceByIndex(index))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "PlayVoiceByIndex " + index, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().PlayVoiceByIndex(index))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "PlayVoiceByIndex " + index, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the daylight-saving settings from the nine DST combo boxes to SetDaylightEx.
    /// </summary>
    private void SetDaylightButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // These initial values are never sent. A conversion failure returns before the device
        // call, and success overwrites all of them.
        bool enabled = false;
        int beginMonth = 1;
        int beginDay = 1;
        int beginHour = 0;
        int beginMinute = 0;
        int endMonth = 1;
        int endDay = 1;
        int endHour = 0;
        int endMinute = 0;
        try
        {
            // Index 0 maps to disabled and any other index, including -1, to enabled.
            if (this.dstEnableComboBox.SelectedIndex == 0)
            {
                enabled = false;
            }
            else
            {
                enabled = true;
            }
            // One catch covers all eight conversions. The first bad field stops the rest, and the
            // same message appears whichever field failed.
            beginMonth = Convert.ToInt32(this.dstBeginMonthComboBox.Text.Trim());
            beginDay = Convert.ToInt32(this.dstBeginDayComboBox.Text.Trim());
            beginHour = Convert.ToInt32(this.dstBeginHourComboBox.Text.Trim());
            beginMinute = Convert.ToInt32(this.dstBeginMinuteComboBox.Text.Trim());
            endMonth = Convert.ToInt32(this.dstEndMonthComboBox.Text.Trim());
            endDay = Convert.ToInt32(this.dstEndDayComboBox.Text.Trim());
            endHour = Convert.ToInt32(this.dstEndHourComboBox.Text.Trim());
            endMinute = Convert.ToInt32(this.dstEndMinuteComboBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd("Value required", "Enable DST, Begin Time and End Time cannot be null", "Alert");
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // SetDaylightEx receives the enable flag, then begin month, day, hour and minute, then
            // the same four for the end. No RefreshData follows a success.
            if (ConnectionForm.GetSerialDevice().SetDaylightEx(ConnectionForm.GetLastMachineNumber(), enabled, beginMonth, beginDay, beginHour, beginMinute, endMonth, endDay, endHour, endMinute))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "SetDaylight!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetDaylightEx(ConnectionForm.GetLastMachineNumber(), enabled, beginMonth, beginDay, beginHour, beginMinute, endMonth, endDay, endHour, endMinute))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString326(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the daylight-saving settings and writes them into the DST combo boxes, where
    /// SetDaylightButton_Click can read them back.
    /// </summary>
    private void GetDaylightButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        bool enabled = false;
        int beginMonth = 1;
        int beginDay = 1;
        int beginHour = 0;
        int beginMinute = 0;
        int endMonth = 1;
        int endDay = 1;
        int endHour = 0;
        int endMinute = 0;
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // GetDaylightEx fills the flag and the eight numbers through ref, in the same order
            // that SetDaylightEx takes them.
            if (ConnectionForm.GetSerialDevice().GetDaylightEx(ConnectionForm.GetLastMachineNumber(), ref enabled, ref beginMonth, ref beginDay, ref beginHour, ref beginMinute, ref endMonth, ref endDay, ref endHour, ref endMinute))
            {
                if (!enabled)
                {
                    this.dstEnableComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.dstEnableComboBox.SelectedIndex = 1;
                }
                // D2 pads to at least two digits. For example, 3 becomes 03 and 12 stays 12.
                // Convert.ToInt32 in SetDaylightButton_Click reads 03 back as 3.
                this.dstBeginMonthComboBox.Text = beginMonth.ToString("D2");
                this.dstBeginDayComboBox.Text = beginDay.ToString("D2");
                this.dstBeginHourComboBox.Text = beginHour.ToString("D2");
                this.dstBeginMinuteComboBox.Text = beginMinute.ToString("D2");
                this.dstEndMonthComboBox.Text = endMonth.ToString("D2");
                this.dstEndDayComboBox.Text = endDay.ToString("D2");
                this.dstEndHourComboBox.Text = endHour.ToString("D2");
                this.dstEndMinuteComboBox.Text = endMinute.ToString("D2");
                this.Cursor = Cursors.Default;
                // The form's fields are updated before the success dialog appears, so the values
                // are already visible when it shows.
                MessageDialog.imd("Success", "GetDaylight!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetDaylightEx(ConnectionForm.GetLastMachineNumber(), ref enabled, ref beginMonth, ref beginDay, ref beginHour, ref beginMinute, ref endMonth, ref endDay, ref endHour, ref endMinute))
            {
                if (enabled)
                {
                    this.dstEnableComboBox.SelectedIndex = 1;
                }
                else
                {
                    this.dstEnableComboBox.SelectedIndex = 0;
                }
                this.dstBeginMonthComboBox.Text = beginMonth.ToString("D2");
                this.dstBeginDayComboBox.Text = beginDay.ToString("D2");
                this.dstBeginHourComboBox.Text = beginHour.ToString("D2");
                this.dstBeginMinuteComboBox.Text = beginMinute.ToString("D2");
                this.dstEndMonthComboBox.Text = endMonth.ToString("D2");
                this.dstEndDayComboBox.Text = endDay.ToString("D2");
                this.dstEndHourComboBox.Text = endHour.ToString("D2");
                this.dstEndMinuteComboBox.Text = endMinute.ToString("D2");
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "GetDaylight!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the trimmed holidayTextBox text to SetHoliday, then refreshes. Only emptiness is
    /// checked here.
    /// </summary>
    private void SetHolidayButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.holidayTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the Holiday!", "Alert");
            return;
        }
        int errorCode = 0;
        string holiday = this.holidayTextBox.Text.Trim();
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetHoliday(ConnectionForm.GetLastMachineNumber(), holiday))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "SetHoliday!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetHoliday(ConnectionForm.GetLastMachineNumber(), holiday))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4245(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the holiday string into holidayTextBox. The box changes only when the read succeeds.
    /// </summary>
    private void GetHolidayButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        string holiday = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The serial branch reads into a separate local, result, while the net branch reads
            // into holiday itself. Both start from the same empty string.
            string result = holiday;
            if (ConnectionForm.GetSerialDevice().GetHoliday(ConnectionForm.GetLastMachineNumber(), ref result))
            {
                this.holidayTextBox.Text = result;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetHoliday(ConnectionForm.GetLastMachineNumber(), ref holiday))
            {
                this.holidayTextBox.Text = holiday;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Stores a work code value under a work code ID. SetWorkCode takes no machine number, and
    /// RefreshData follows on success.
    /// </summary>
    private void SetWorkCodeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Both the ID box and the value box must be non-blank before the ID is parsed.
        if (this.workCodeIdTextBox.Text.Trim() == "" || this.workCodeTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID and AWorkCode values!", "Alert");
            return;
        }
        // IDs above 65534 are refused before the device is contacted, and so is an ID that is not
        // an integer or that overflows Int32.
        int workCodeId;
        if (!int.TryParse(this.workCodeIdTextBox.Text.Trim(), out workCodeId))
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID!", "Alert");
            return;
        }
        // The bound is inclusive: 65534 passes and 65535 is refused. Zero and negative IDs pass
        // this check and go on to the device call.
        if (workCodeId > 65534)
        {
            MessageDialog.imd("Wrong Value", "WorkCodeID value cannot be bigger than 65534!", "Alert");
            return;
        }
        int errorCode = 0;
        int workCode = Convert.ToInt32(this.workCodeTextBox.Text.Trim());
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // ID and value go straight to the device. Its result alone decides which dialog
            // appears.
            if (ConnectionForm.GetSerialDevice().SetWorkCode(workCodeId, workCode))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4246(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetWorkCode(workCodeId, workCode))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Set WorkCode!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the work code stored under the ID in workCodeIdTextBox into workCodeTextBox. It
    /// applies the same ID checks as the setter.
    /// </summary>
    private void GetWorkCodeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // Cleared before validation, so any rejected ID or failed read leaves the box empty.
        this.workCodeTextBox.Text = "";
        if (this.workCodeIdTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID!", "Alert");
            return;
        }
        int workCodeId;
        if (!int.TryParse(this.workCodeIdTextBox.Text.Trim(), out workCodeId))
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID!", "Alert");
            return;
        }
        if (workCodeId > 65534)
        {
            MessageDialog.imd("Wrong Value", "WorkCodeID value cannot be bigger than 65534!", "Alert");
            return;
        }
        int errorCode = 0;
        int workCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The serial device returns the code through out, and its value is displayed without
            // further checks.
            if (ConnectionForm.GetSerialDevice().GetWorkCode(workCodeId, out workCode))
            {
                this.workCodeTextBox.Text = workCode.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetWorkCode(workCodeId, ref workCode))
            {
                // On the net device, a successful call that yields 0 or less is handled like a
                // failure: the last error is read, the error dialog is shown, and the method
                // returns after resetting the cursor itself. For example, a read returning 0 ends
                // with the error dialog and an empty box.
                if (workCode <= 0)
                {
                    this.Cursor = Cursors.Default;
                    ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                    MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
                    return;
                }
                this.workCodeTextBox.Text = workCode.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Deletes the work code stored under the ID in workCodeIdTextBox. Unlike set and get, this
    /// handler has no upper bound on the ID, only the integer parse.
    /// </summary>
    private void DeleteWorkCodeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.workCodeIdTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID!", "Alert");
            return;
        }
        int errorCode = 0;
        int workCodeId;
        if (!int.TryParse(this.workCodeIdTextBox.Text.Trim(), out workCodeId))
        {
            MessageDialog.imd("Value required", "Please input the WorkCodeID!", "Alert");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().DeleteWorkCode(workCodeId))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Delete WorkCode! ID = " + workCodeId, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().DeleteWorkCode(workCodeId))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Delete WorkCode! ID = " + workCodeId, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Clears every stored work code through ClearWorkCode, which takes no arguments, then
    /// refreshes.
    /// </summary>
    private void ClearWorkCodeButton_Click(object sender, EventArgs args)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().ClearWorkCode())
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4247(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ClearWorkCode())
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "Clear all WorkCode!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Restarts the device and, on success, shows a dialog and then calls Application.Exit. On
    /// failure the program keeps running and shows the error.
    /// </summary>
    private void RestartDeviceButton_Click(object sender, EventArgs args)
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
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString328(), StringTable.GetString189());
                // Application.Exit asks the message loops to stop and closes the open forms. It
                // returns normally, so the cursor reset at the end of the method still runs.
                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().RestartDevice(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "The Device will restart!\nThis program will be closed.", "Success");
                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Powers off the device and, on success, ends the program with Application.Exit in the same
    /// way as the restart handler.
    /// </summary>
    private void PowerOffDeviceButton_Click(object sender, EventArgs args)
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
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else
        {
            // The net branch stores the machine number in a long local before the call. The serial
            // branch passes GetLastMachineNumber() directly.
            long machineNumber = ConnectionForm.GetLastMachineNumber();
            if (ConnectionForm.GetNetDevice().PowerOffDevice(machineNumber))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Power Off Device successful.\nThis program will be closed.", "Success");
                Application.Exit();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + errorCode + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Drops any typed character that is neither a control character nor a digit by marking the key
    /// press as handled. Control characters such as Backspace still pass, so editing keys keep
    /// working.
    /// </summary>
    private void NumericInput1_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. char.IsDigit also accepts decimal digits from other
    /// scripts, which the integer parsing in the click handlers then rejects.
    /// </summary>
    private void NumericInput2_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. KeyPress sees only typed characters, so text that
    /// arrives by pasting is not filtered here.
    /// </summary>
    private void NumericInput3_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress: an empty box is still possible, so the blank checks
    /// in the click handlers still apply.
    /// </summary>
    private void NumericInput4_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. The minus sign is blocked, so negative values cannot
    /// be typed into a box that uses this handler.
    /// </summary>
    private void NumericInput5_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. Setting Handled to true stops the character from
    /// reaching the control.
    /// </summary>
    private void NumericInput6_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. It does not limit length, so a long run of digits can
    /// still exceed Int32 and fail later parsing.
    /// </summary>
    private void NumericInput7_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. The decimal point is blocked as well, so only whole
    /// numbers can be typed.
    /// </summary>
    private void NumericInput8_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. Which controls use which of these handlers is decided
    /// by the event wiring, not by this code.
    /// </summary>
    private void NumericInput9_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. Spaces are blocked, although TryParse and
    /// Convert.ToInt32 would tolerate them at the ends.
    /// </summary>
    private void NumericInput10_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. Control characters such as Tab and Enter pass through
    /// unchanged.
    /// </summary>
    private void NumericInput11_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. Letters typed into a box using it never appear in its
    /// Text.
    /// </summary>
    private void NumericInput12_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Same filter as NumericInput1_KeyPress. It is the last of the thirteen identical key filters
    /// in this form.
    /// </summary>
    private void NumericInput13_KeyPress(object sender, KeyPressEventArgs args)
    {
        if (!char.IsControl(args.KeyChar) && !char.IsDigit(args.KeyChar))
        {
            args.Handled = true;
        }
    }

    /// <summary>
    /// Shows the 1-based status number. With nothing selected, SelectedIndex is -1 and the label
    /// reads 0.
    /// </summary>
    private void DeviceStatusComboBox_SelectedIndexChanged(object sender, EventArgs args)
    {
        this.statusIndexLabel.Text = (this.deviceStatusComboBox.SelectedIndex + 1).ToString();
    }

    /// <summary>
    /// Shows SelectedIndex + 1. For the number actually requested from the device, see the
    /// adjustment in GetDeviceInfoButton_Click.
    /// </summary>
    private void DeviceInfoComboBox_SelectedIndexChanged(object sender, EventArgs args)
    {
        this.infoIndexLabel.Text = (this.deviceInfoComboBox.SelectedIndex + 1).ToString();
    }

    /// <summary>
    /// Shows SelectedIndex + 1, which is the same info number SetDeviceInfoButton_Click sends.
    /// </summary>
    private void SetInfoComboBox_SelectedIndexChanged(object sender, EventArgs args)
    {
        this.setInfoIndexLabel.Text = (this.setInfoComboBox.SelectedIndex + 1).ToString();
    }

    /// <summary>
    /// Closes this form through Form.Close. No device call is made and the connection held by
    /// ConnectionForm is left as it is.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs args)
    {
        base.Close();
    }

    /// <summary>
    /// Does nothing when MessageDialog.imc is false, and the four controls then keep the visibility
    /// set by the designer. Otherwise groupBox1, groupBox2, pictureBox2 and pictureBox1 each get
    /// their own FadeAnimator. Each animator is given a BoxStyle and then 0.06f through kem, its
    /// control is hidden, and the control is passed to kem with false and null.
    /// </summary>
    private void SetupAnimations()
    {
        if (!MessageDialog.imc)
        {
            return;
        }
        // The order for each control is: style, then 0.06f, then hiding the control, then the
        // three-argument kem call that receives the control.
        FadeAnimator groupBox1Animator = new FadeAnimator();
        groupBox1Animator.kem(BoxStyle.CreateShifted());
        groupBox1Animator.kem(0.06f);
        // The control is set invisible before the three-argument kem call, so that call receives a
        // hidden control.
        this.groupBox1.Visible = false;
        groupBox1Animator.kem(this.groupBox1, false, null);

        // Same sequence for groupBox2, using the style from BoxStyle.CreateFramed.
        FadeAnimator groupBox2Animator = new FadeAnimator();
        groupBox2Animator.kem(BoxStyle.CreateFramed());
        groupBox2Animator.kem(0.06f);
        this.groupBox2.Visible = false;
        groupBox2Animator.kem(this.groupBox2, false, null);

        // Same sequence for pictureBox2, using the style from BoxStyle.CreateVertical.
        FadeAnimator pictureBox2Animator = new FadeAnimator();
        pictureBox2Animator.kem(BoxStyle.CreateVertical());
        pictureBox2Animator.kem(0.06f);
        this.pictureBox2.Visible = false;
        pictureBox2Animator.kem(this.pictureBox2, false, null);

        // Same sequence for pictureBox1, using the style from BoxStyle.CreateSpaced. This is the
        // last control handled.
        FadeAnimator pictureBox1Animator = new FadeAnimator();
        pictureBox1Animator.kem(BoxStyle.CreateSpaced());
        pictureBox1Animator.kem(0.06f);
        this.pictureBox1.Visible = false;
        pictureBox1Animator.kem(this.pictureBox1, false, null);
    }
    #endregion
}
