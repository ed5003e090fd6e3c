/*
 * A Windows Forms dialog that reads and writes access-control settings on a connected device: a
 * user's group, a time-zone record, and the unlock groups for a given number. Each handler first
 * checks ConnectionForm.GetLastConnectStatus, converts a box's text to an integer and shows a wait
 * cursor. It then calls the same operation on either ConnectionForm.GetSerialDevice or
 * ConnectionForm.GetNetDevice, depending on GetSdkKind, and on failure shows the GetLastError code
 * with GetAltErrorText. The time-zone get and set handlers share one fixed order of 28 combo
 * boxes, two characters each. The two-argument constructor runs the parameterless one first, then
 * hides or removes tabs by device type, firmware flag and the device's "~LockFunOn" option.
 */
using System;
using System.Windows.Forms;

public sealed partial class AccessControlForm : Form
{
    /// <summary>
    /// Device type passed to the two-argument constructor; stays 0 when only the parameterless
    /// constructor runs, and the constructor branches on its argument rather than on this field.
    /// </summary>
    private int tftType = 0;
    /// <summary>
    /// Set to true as the first step of the parameterless constructor, before InitializeComponent
    /// creates any control.
    /// </summary>
    private bool isInitialized = false;
    private int colonCount;
    private System.ComponentModel.IContainer components;
    private Label userIdLabel;
    private Label userGroupLabel;
    private ComboBox userIdBox;
    /// <summary>
    /// Both user-group handlers read the user number from this box, not from userIdBox.
    /// </summary>
    private ComboBox userIdBox2;
    private ComboBox userGroupBox;
    private Label userIdHintLabel;
    private Label userGroupHintLabel;
    private Label lockFunctionLabel;
    private Button readUserButton;
    private Button setUserGroupButton;
    private Button deleteUserButton;
    private Button addUserButton;
    private Button userExportButton;
    private Button userImportButton;
    private Label userListLabel;
    private Button userRefreshButton;
    private Button userClearButton;
    private Button userSaveButton;
    private TextBox delaySecondsBox;
    private Button userHelpButton;
    private GroupBox userPanel;
    private Button userPrevButton;
    private Button userNextButton;
    private Label doorStateLabel;
    private ComboBox groupTimeZone1Box;
    private ComboBox verifyStyle1Box;
    private Button weekButton1;
    private ComboBox groupTimeZone2Box;
    private Label weekLabel1;
    private ComboBox groupTimeZone3Box;
    private Label weekLabel2;
    private Label weekLabel3;
    private Label weekLabel4;
    private ComboBox verifyStyle2Box;
    private Button weekButton2;
    private PictureBox devicePictureBox;
    private Button saveLockButton;
    private Button cancelLockButton;
    private TextBox lockNameBox;
    private TextBox lockValueBox;
    private Label lockLabel1;
    private Label lockLabel2;
    private ComboBox comNoBox;
    private ComboBox unlockGroup1Box;
    private ComboBox unlockGroup2Box;
    private ComboBox unlockGroup4Box;
    private ComboBox unlockGroup3Box;
    private ComboBox unlockGroup5Box;
    private TabControl mainTabControl;
    private TabPage accessTabPage;
    private TabPage lockTabPage;
    private TabControl lockTabControl;
    private TabPage scheduleTabPage;
    private TabPage holidayTabPage;
    private TabPage doorTabPage;
    private TabPage alarmTabPage;
    private TabPage linkageTabPage;
    private GroupBox firstGroup;
    private Label lockNumberLabel1;
    private Label lockNumberLabel2;
    private Label lockNumberLabel3;
    private Label lockNumberLabel4;
    private TabPage statusTabPage;
    private Label statusLabel1;
    private Label statusLabel2;
    private Label statusLabel3;
    private Label statusLabel4;
    private GroupBox secondGroup;
    private Label statusLabel5;
    private Label statusLabel6;
    private Label statusLabel7;
    private Label statusLabel8;
    private Label statusLabel9;
    private PictureBox statusPicture;
    /// <summary>
    /// Disabled by the two-argument constructor for TFT_Type 4 and 6.
    /// </summary>
    private Timer pollTimer;
    private ToolTip toolTip;
    private Label timeLabel;
    private TextBox startTimeBox;
    private TextBox endTimeBox;
    private Button copyTimeZoneButton;
    private ComboBox tzIndexBox;
    private Label tzLabel1;
    private Label tzLabel2;
    private Label tzLabel3;
    private Label tzLabel4;
    private Label tzLabel5;
    private Label tzLabel6;
    private Label tzLabel7;
    private Label tzLabel8;
    /// <summary>
    /// The tz boxes are numbered in display order but sent in another order: the time-zone string
    /// starts with tzSegmentBox1 and then tzSegmentBox8, and then runs from index 7 down to 1
    /// through the Detail, End, Segment and Extra boxes.
    /// </summary>
    private ComboBox tzSegmentBox1;
    private ComboBox tzSegmentBox2;
    private ComboBox tzSegmentBox3;
    private ComboBox tzSegmentBox4;
    private ComboBox tzSegmentBox5;
    private ComboBox tzSegmentBox6;
    private ComboBox tzSegmentBox7;
    private ComboBox tzSegmentBox8;
    private Label tzLabel9;
    private Label tzLabel10;
    private Label tzLabel11;
    private Label tzLabel12;
    private Label tzLabel13;
    private Label tzLabel14;
    private Label tzLabel15;
    private Label tzLabel16;
    private Label tzLabel17;
    private Label tzLabel18;
    private Label tzLabel19;
    private Label tzLabel20;
    private Label tzLabel21;
    private Label tzLabel22;
    private ComboBox tzExtraBox1;
    private ComboBox tzExtraBox2;
    private ComboBox tzExtraBox3;
    private ComboBox tzExtraBox4;
    private ComboBox tzExtraBox5;
    private ComboBox tzExtraBox6;
    private Label tzLabel23;
    private Label tzLabel24;
    private Label tzLabel25;
    private Label tzLabel26;
    private Label tzLabel27;
    private Label tzLabel28;
    private Label tzLabel29;
    private ComboBox tzEndBox1;
    private ComboBox tzEndBox2;
    private ComboBox tzEndBox3;
    private ComboBox tzEndBox4;
    private ComboBox tzEndBox5;
    private ComboBox tzEndBox6;
    private ComboBox tzEndBox7;
    private Label tzLabel30;
    private Label tzLabel31;
    private Label tzLabel32;
    private Label tzLabel33;
    private Label tzLabel34;
    private Label tzLabel35;
    private Label tzLabel36;
    private ComboBox tzDetailBox1;
    private ComboBox tzDetailBox2;
    private ComboBox tzDetailBox3;
    private ComboBox tzDetailBox4;
    private ComboBox tzDetailBox5;
    private ComboBox tzDetailBox6;
    private ComboBox tzDetailBox7;
    /// <summary>
    /// Not part of the 56-character time-zone string; the two-argument constructor selects its
    /// first item for TFT_Type 0 and hides it for TFT_Type 1.
    /// </summary>
    private ComboBox tzDetailBox8;
    private Label tzDetailLabel1;
    private Label tzDetailLabel2;
    private Label tzDetailLabel3;
    private Label tzDetailLabel4;
    private Label tzDetailLabel5;
    private Label tzDetailLabel6;
    private Label tzDetailLabel7;
    private Label tzDetailLabel8;
    private TabPage timeZoneTabPage;
    private Button holidayAddButton;
    private Button holidayDeleteButton;
    private Label holidayLabel1;
    private Label holidayLabel2;
    private Label holidayLabel3;
    private GroupBox holidayGroupBox;
    private TextBox ctTimeZoneBox;
    private TextBox holidayEndBox;
    private Button holidayButton1;
    private Button holidayButton2;
    private Button holidayButton3;
    private Button holidayButton4;
    private Label holidayLabel4;
    private Label holidayLabel5;
    private Label holidayLabel6;

    /// <summary>
    /// Builds the controls, then gives every box in the time-zone string a starting value so that
    /// OnSetTimeZoneClick can send the form unchanged.
    /// </summary>
    public AccessControlForm()
    {
        isInitialized = true;
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        RunIntroAnimation();

        // SelectedIndex = 0 throws ArgumentOutOfRangeException on a box with no items, so each of
        // these combo boxes needs items once InitializeComponent has run.
        tzIndexBox.SelectedIndex = 0;
        tzSegmentBox1.SelectedIndex = 0;
        tzSegmentBox8.SelectedIndex = 0;
        tzSegmentBox7.SelectedIndex = 0;
        tzExtraBox6.SelectedIndex = 0;
        tzSegmentBox6.SelectedIndex = 0;
        tzExtraBox5.SelectedIndex = 0;
        tzSegmentBox5.SelectedIndex = 0;
        tzExtraBox4.SelectedIndex = 0;
        tzSegmentBox4.SelectedIndex = 0;
        tzExtraBox3.SelectedIndex = 0;
        tzSegmentBox3.SelectedIndex = 0;
        tzExtraBox2.SelectedIndex = 0;
        tzSegmentBox2.SelectedIndex = 0;
        tzExtraBox1.SelectedIndex = 0;

        // Seven Detail/End pairs get "23" and "59"; with the eight Segment and six Extra
        // selections above, this fills all 28 fields that OnSetTimeZoneClick joins.
        tzDetailBox7.Text = "23";
        tzEndBox7.Text = "59";
        tzDetailBox6.Text = "23";
        tzEndBox6.Text = "59";
        tzDetailBox5.Text = "23";
        tzEndBox5.Text = "59";
        tzDetailBox4.Text = "23";
        tzEndBox4.Text = "59";
        tzDetailBox3.Text = "23";
        tzEndBox3.Text = "59";
        tzDetailBox2.Text = "23";
        tzEndBox2.Text = "59";
        tzDetailBox1.Text = "23";
        tzEndBox1.Text = "59";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so every control exists and the time-zone
    /// defaults are set before tabs are removed or hidden here. TFT_Type values 0, 1, 4, 5 and 6
    /// change the layout, and any other value leaves it as built. The lock-function block below
    /// runs for every TFT_Type, but only while ConnectionForm reports a connection.
    /// </summary>
    public AccessControlForm(int TFT_Type, Boolean IsNewFirmware)
        : this()
    {
        tftType = TFT_Type;

        // Types 0 and 1 drop the fourth main tab (index 3) only when IsNewFirmware is false. The
        // later removals need IsNewFirmware to be true, so at most one page ever leaves
        // mainTabControl in this constructor.
        if (TFT_Type == 0)
        {
            tzDetailBox8.SelectedIndex = 0;
            if (!IsNewFirmware)
            {
                mainTabControl.TabPages.RemoveAt(3);
            }
        }
        else if (TFT_Type == 1)
        {
            // Type 1 hides tzDetailLabel1 and tzDetailBox8 instead of selecting an item as type 0
            // does.
            tzDetailLabel1.Visible = false;
            tzDetailBox8.Visible = false;
            if (!IsNewFirmware)
            {
                mainTabControl.TabPages.RemoveAt(3);
            }

        }
        else if (TFT_Type == 4)
        {
            // Type 4 disables the lock tabs, the access tab and the poll timer; type 5 disables
            // only the lock tabs.
            lockTabControl.Enabled = false;
            pollTimer.Enabled = false;
            accessTabPage.Enabled = false;
        }
        else if (TFT_Type == 5)
        {
            lockTabControl.Enabled = false;

        }
        else if (TFT_Type == 6)
        {
            pollTimer.Enabled = false;
            // Calling RemoveAt(3) twice removes the pages that were fourth and fifth: after the
            // first call the old fifth page moves to index 3. lockTabControl therefore needs at
            // least five pages at this point.
            lockTabControl.TabPages.RemoveAt(3);
            lockTabControl.TabPages.RemoveAt(3);
        }
        // The device is queried only while connected; otherwise the lock controls stay as the type
        // branches left them.
        if (ConnectionForm.GetLastConnectStatus())
        {
            // Starts as an empty string; any value other than "0", this one included, takes the
            // else branch below.
            String LockFInuse = "";


            // The serial device returns the option through an out parameter and the network device
            // through ref; both read the same "~LockFunOn" key for the last machine number.
            if (ConnectionForm.GetSdkKind() == "C++")
            {
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~LockFunOn", out LockFInuse);
            }
            else
            {
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~LockFunOn", ref LockFInuse);
            }

            // A value of "0" hides two lock-number labels, one status label and lockTabControl,
            // and for new firmware also removes the fourth main tab.
            if (LockFInuse == "0")
            {
                lockNumberLabel3.Visible = false;
                lockNumberLabel2.Visible = false;
                statusLabel3.Visible = false;
                lockTabControl.Visible = false;

                if (IsNewFirmware)
                {
                    mainTabControl.TabPages.RemoveAt(3);
                }
            }
            else
            {
                // Read only when the lock option is not "0".
                String FirmVer = "";

                if (ConnectionForm.GetSdkKind() == "C++")
                {
                     ConnectionForm.GetSerialDevice().GetDeviceFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref FirmVer);
                }
                else
                {
                     ConnectionForm.GetNetDevice().GetDeviceFirmwareVersion(ConnectionForm.GetLastMachineNumber(), ref FirmVer);
                }
                
                // An empty or whitespace-only version removes the fourth main tab for new
                // firmware. Example: FirmVer "  " trims to "", so with IsNewFirmware true
                // mainTabControl.TabPages.RemoveAt(3) runs.
                if (FirmVer.Trim() == "")
                {
                    if (IsNewFirmware)
                    {
                        mainTabControl.TabPages.RemoveAt(3);
                    }
                }

            }
        }

    }

    /// <summary>
    /// Reads the group of the user number typed in userIdBox2 and writes it into userGroupBox. On
    /// failure the box keeps its previous text and the error code is shown.
    /// </summary>
    private void OnGetUserGroupClick(object sender, EventArgs e)
    {
        int UserID = 0;
        int UserGrp = 0;
        
   
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return;
        }

        // A blank box is caught here with an alert before any conversion or device call.
        if (userIdBox2.Text.Trim() == "" )
        {
             MessageDialog.Show("Value required", "Please input the UserID first!", "Alert");
             return;
        }


        int idwErrorCode = 0;

        // Convert.ToInt32 throws FormatException on text that is not an integer, such as "12a",
        // which the blank check above lets through.
        UserID = System.Convert.ToInt32(userIdBox2.Text.Trim());

        // The wait cursor covers the device round trip; each branch and the last line restore the
        // default.
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // UserGrp is passed by ref and copied to the box only when the call returns true.
            if (ConnectionForm.GetSerialDevice().GetUserGroup(ConnectionForm.GetLastMachineNumber(), UserID, ref UserGrp))
            {
                userGroupBox.Text = UserGrp.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                // The error code is read after the failed call and shown together with
                // GetAltErrorText, joined by a period.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetUserGroup(ConnectionForm.GetLastMachineNumber(), UserID, ref UserGrp))
            {
                userGroupBox.Text = UserGrp.ToString();
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes the group in userGroupBox for the user in userIdBox2. Both boxes must be non-blank,
    /// and text such as " 7 " is trimmed to "7" before conversion. On success RefreshData is called
    /// for the same machine number before the confirmation, and the serial and network branches
    /// take the same steps.
    /// </summary>
    private void OnSetUserGroupClick(object sender, EventArgs e)
    {
        int UserID = 0;
        int UserGrp = 0;

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return;
        }
        


        if (userIdBox2.Text.Trim() == "" || userGroupBox.Text.Trim() == "")
        {
            MessageDialog.Show("Value required", "Please input the UserID and UserGrp first!", "Alert");
            return;
        }
        
        int idwErrorCode = 0;

        UserID = System.Convert.ToInt32(userIdBox2.Text.Trim());
        UserGrp = System.Convert.ToInt32(userGroupBox.Text.Trim());


        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SetUserGroup(ConnectionForm.GetLastMachineNumber(), UserID, UserGrp))
            {
                this.Cursor = Cursors.Default;
                // The cursor is reset before RefreshData and the modal message box.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.Show("Success", "SetUserGroup, UserID: " + UserID.ToString() + " UserGrp: " + UserGrp.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetUserGroup(ConnectionForm.GetLastMachineNumber(), UserID, UserGrp))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The network branch builds its message from StringTable lookups, with the user
                // number and group placed between them.
                MessageDialog.Show(StringTable.GetString189(), StringTable.LookupString3078() + UserID.ToString() + StringTable.LookupString3079() + UserGrp.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }

        }
        
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the time-zone record for the index in tzIndexBox and splits it into 28 two-character
    /// fields across the tz boxes. Only a 56-character result is used; any other length leaves
    /// every box unchanged and shows no message, even though the call succeeded.
    /// </summary>
    private void OnGetTimeZoneClick(object sender, EventArgs e)
    {
        int TZindex = 0;
        String TZInfo = "";

        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (tzIndexBox.Text.Trim() == "")
        {
            MessageDialog.Show("Value required", "Please input the TZIndex first!", "Alert");
            return;
        }

        int idwErrorCode = 0;

        TZindex = System.Convert.ToInt32(tzIndexBox.Text.Trim());
        
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetTZInfo(ConnectionForm.GetLastMachineNumber(), TZindex, ref TZInfo))
            {

                // Field k (counting from 0) is Substring(2k, 2): field 0 at offset 0 goes to
                // tzSegmentBox1, field 1 at offset 2 to tzSegmentBox8, and field 27 at offset 54
                // to tzEndBox1. Offsets 4 to 51 repeat Detail n, End n, Segment n, Extra n-1 for n
                // from 7 down to 2, and offsets 52 and 54 hold Detail1 and End1.
                if (TZInfo.Length == 56)
                {
                    tzSegmentBox1.Text = TZInfo.Substring(0, 2);
                    tzSegmentBox8.Text = TZInfo.Substring(2, 2);
                    tzDetailBox7.Text = TZInfo.Substring(4, 2);
                    tzEndBox7.Text = TZInfo.Substring(6, 2);
                    tzSegmentBox7.Text = TZInfo.Substring(8, 2);
                    tzExtraBox6.Text = TZInfo.Substring(10, 2);
                    tzDetailBox6.Text = TZInfo.Substring(12, 2);
                    tzEndBox6.Text = TZInfo.Substring(14, 2);
                    tzSegmentBox6.Text = TZInfo.Substring(16, 2);
                    tzExtraBox5.Text = TZInfo.Substring(18, 2);
                    tzDetailBox5.Text = TZInfo.Substring(20, 2);
                    tzEndBox5.Text = TZInfo.Substring(22, 2);
                    tzSegmentBox5.Text = TZInfo.Substring(24, 2);
                    tzExtraBox4.Text = TZInfo.Substring(26, 2);
                    tzDetailBox4.Text = TZInfo.Substring(28, 2);
                    tzEndBox4.Text = TZInfo.Substring(30, 2);
                    tzSegmentBox4.Text = TZInfo.Substring(32, 2);
                    tzExtraBox3.Text = TZInfo.Substring(34, 2);
                    tzDetailBox3.Text = TZInfo.Substring(36, 2);
                    tzEndBox3.Text = TZInfo.Substring(38, 2);
                    tzSegmentBox3.Text = TZInfo.Substring(40, 2);
                    tzExtraBox2.Text = TZInfo.Substring(42, 2);
                    tzDetailBox2.Text = TZInfo.Substring(44, 2);
                    tzEndBox2.Text = TZInfo.Substring(46, 2);
                    tzSegmentBox2.Text = TZInfo.Substring(48, 2);
                    tzExtraBox1.Text = TZInfo.Substring(50, 2);
                    tzDetailBox1.Text = TZInfo.Substring(52, 2);
                    tzEndBox1.Text = TZInfo.Substring(54, 2);
                    this.Cursor = Cursors.Default;
                    MessageDialog.Show("Success", "GetTZInfo, TZIndex: " + TZindex.ToString() + "\nTimeZone: " + TZInfo, "Success");
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }

        }
        else
        {

            if (ConnectionForm.GetNetDevice().GetTZInfo(ConnectionForm.GetLastMachineNumber(), TZindex, ref TZInfo))
            {

                // The same 56-character split as the serial branch; only the source device and the
                // message texts differ.
                if (TZInfo.Length == 56)
                {
                    tzSegmentBox1.Text = TZInfo.Substring(0, 2);
                    tzSegmentBox8.Text = TZInfo.Substring(2, 2);
                    tzDetailBox7.Text = TZInfo.Substring(4, 2);
                    tzEndBox7.Text = TZInfo.Substring(6, 2);
                    tzSegmentBox7.Text = TZInfo.Substring(8, 2);
                    tzExtraBox6.Text = TZInfo.Substring(10, 2);
                    tzDetailBox6.Text = TZInfo.Substring(12, 2);
                    tzEndBox6.Text = TZInfo.Substring(14, 2);
                    tzSegmentBox6.Text = TZInfo.Substring(16, 2);
                    tzExtraBox5.Text = TZInfo.Substring(18, 2);
                    tzDetailBox5.Text = TZInfo.Substring(20, 2);
                    tzEndBox5.Text = TZInfo.Substring(22, 2);
                    tzSegmentBox5.Text = TZInfo.Substring(24, 2);
                    tzExtraBox4.Text = TZInfo.Substring(26, 2);
                    tzDetailBox4.Text = TZInfo.Substring(28, 2);
                    tzEndBox4.Text = TZInfo.Substring(30, 2);
                    tzSegmentBox4.Text = TZInfo.Substring(32, 2);
                    tzExtraBox3.Text = TZInfo.Substring(34, 2);
                    tzDetailBox3.Text = TZInfo.Substring(36, 2);
                    tzEndBox3.Text = TZInfo.Substring(38, 2);
                    tzSegmentBox3.Text = TZInfo.Substring(40, 2);
                    tzExtraBox2.Text = TZInfo.Substring(42, 2);
                    tzDetailBox2.Text = TZInfo.Substring(44, 2);
                    tzEndBox2.Text = TZInfo.Substring(46, 2);
                    tzSegmentBox2.Text = TZInfo.Substring(48, 2);
                    tzExtraBox1.Text = TZInfo.Substring(50, 2);
                    tzDetailBox1.Text = TZInfo.Substring(52, 2);
                    tzEndBox1.Text = TZInfo.Substring(54, 2);
                    this.Cursor = Cursors.Default;
                    MessageDialog.Show(StringTable.GetString189(), StringTable.LookupString3251() + TZindex.ToString() + StringTable.LookupString3252() + TZInfo, StringTable.GetString189());
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }
        }
        // Also covers a successful call whose result fails the length check, since that path sets
        // no cursor of its own.
        this.Cursor = Cursors.Default;

    }




    /// <summary>
    /// Joins the 28 tz boxes in the same order that OnGetTimeZoneClick splits them and sends the
    /// result for the index in tzIndexBox. tzIndexBox is converted directly, with no blank check,
    /// so it must hold integer text.
    /// </summary>
    private void OnSetTimeZoneClick(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }


        int idwErrorCode = 0;

        int TZindex = System.Convert.ToInt32(tzIndexBox.Text.Trim());
        // Plain concatenation with no separators or padding: the result is 56 characters only when
        // every box holds exactly two. With the constructor's defaults, each Detail/End pair adds
        // "2359".
        string TZInfo = tzSegmentBox1.Text + tzSegmentBox8.Text + tzDetailBox7.Text + tzEndBox7.Text + tzSegmentBox7.Text + tzExtraBox6.Text
                      + tzDetailBox6.Text + tzEndBox6.Text + tzSegmentBox6.Text + tzExtraBox5.Text + tzDetailBox5.Text + tzEndBox5.Text
                      + tzSegmentBox5.Text + tzExtraBox4.Text + tzDetailBox4.Text + tzEndBox4.Text + tzSegmentBox4.Text + tzExtraBox3.Text
                      + tzDetailBox3.Text + tzEndBox3.Text + tzSegmentBox3.Text + tzExtraBox2.Text + tzDetailBox2.Text + tzEndBox2.Text
                      + tzSegmentBox2.Text + tzExtraBox1.Text + tzDetailBox1.Text + tzEndBox1.Text;

        this.Cursor = Cursors.WaitCursor;

        // Uses the serial device when GetSdkKind equals StringTable.GetString0(), and the network
        // device otherwise.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {

            if (ConnectionForm.GetSerialDevice().SetTZInfo(ConnectionForm.GetLastMachineNumber(), TZindex, TZInfo))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.Show(StringTable.GetString189(), StringTable.LookupString3253() + TZindex.ToString() + StringTable.LookupString3252() + TZInfo, StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

            }


        }
        else
        {
            if (ConnectionForm.GetNetDevice().SetTZInfo(ConnectionForm.GetLastMachineNumber(), TZindex, TZInfo))
            {
                this.Cursor = Cursors.Default;
                // RefreshData runs only after a successful SetTZInfo, as in the serial branch.
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.Show("Success", "SetTZInfo, TZIndex: " + TZindex.ToString() + "\nTimeZone: " + TZInfo, "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), StringTable.GetString7());

            }


        }
        this.Cursor = Cursors.Default;

    }

    /// <summary>
    /// Reads a slave id and four unlock groups for the number in comNoBox through
    /// SSR_GetUnLockGroup and fills the five unlockGroup boxes. On failure it shows the error and
    /// returns early, leaving the boxes unchanged.
    /// </summary>
    private void OnGetUnlockGroupClick(object sender, EventArgs e)
    {
        int comno = 0;
        int slaveid = 0;
        int UnlockGrp1 = 0;
        int UnlockGrp2 = 0;
        int UnlockGrp3 = 0;
        int UnlockGrp4 = 0;


        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");

            return;
        }

        // A blank box is rejected here; a non-integer value still reaches Convert.ToInt32 below
        // and throws FormatException.
        if (comNoBox.Text.Trim() == "")
        {
            MessageDialog.Show("Value required", "Please input the ComNo first!", "Alert");
            return;
        }

        int idwErrorCode = 0;

        comno = System.Convert.ToInt32(comNoBox.Text.Trim());

        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_GetUnLockGroup(ConnectionForm.GetLastMachineNumber(), comno, ref slaveid, ref UnlockGrp1, ref UnlockGrp2, ref UnlockGrp3, ref UnlockGrp4))
            {
                // The boxes are offset by one from the value names: unlockGroup1Box gets slaveid,
                // and UnlockGrp1 to UnlockGrp4 go to unlockGroup2Box to unlockGroup5Box.
                unlockGroup1Box.Text = slaveid.ToString();
                unlockGroup2Box.Text = UnlockGrp1.ToString();
                unlockGroup3Box.Text = UnlockGrp2.ToString();
                unlockGroup4Box.Text = UnlockGrp3.ToString();
                unlockGroup5Box.Text = UnlockGrp4.ToString();
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

                // The cursor is already restored, so returning here skips only the final reset,
                // which would repeat it.
                return;
            }
        }
        else
        {

            if (ConnectionForm.GetNetDevice().SSR_GetUnLockGroup(ConnectionForm.GetLastMachineNumber(), comno, ref slaveid, ref UnlockGrp1, ref UnlockGrp2, ref UnlockGrp3, ref UnlockGrp4))
            {
                unlockGroup1Box.Text = slaveid.ToString();
                unlockGroup2Box.Text = UnlockGrp1.ToString();
                unlockGroup3Box.Text = UnlockGrp2.ToString();
                unlockGroup4Box.Text = UnlockGrp3.ToString();
                unlockGroup5Box.Text = UnlockGrp4.ToString();
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

                return;
            }
        }
        // Reached only after a successful read, whose branches have already reset the cursor.
        this.Cursor = Cursors.Default;
    }
}
