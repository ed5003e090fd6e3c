/*
 * A Windows Forms dialog that reads and edits which device menus each of three roles may reach. It
 * talks to either a serial or a network device object, chosen by ConnectionForm.GetSdkKind(). The
 * constructor fills fifteen string arrays with the top menu names and the sub menu names of each
 * top menu. AllMenuLists and SubMenuNames keep the fifteen checked lists and those names in one
 * shared order, with the top menu first. Get reads the role's top and sub menu lists from the
 * device, marks matches with 1 and copies them into the check boxes. Set reads the check boxes
 * back and grants or removes each sub menu one call at a time, reporting errors through
 * MessageDialog with the device's last error code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Reads and writes the menu permissions of the device user roles.
/// </summary>
public sealed class RolePermissionForm : Form
{
    /// <summary>
    /// Top menu names followed by the sub menu names of each top menu.
    /// </summary>
    private string[] myArray1, myArray2, myArray3, myArray4, myArray5, myArray6, myArray7, myArray8, myArray9, myArray10, myArray11, myArray12, myArray13, myArray14, myArray15;

    /// <summary>
    /// Owns the tool tip created in InitializeComponent, and Dispose releases it together with the
    /// form.
    /// </summary>
    private IContainer components;
    private GroupBox SDKGroupBox;
    private Button ButtonSet;
    private Button ButtonGet;
    /// <summary>
    /// Role picker with three fixed items. GetPrivilegeRole and SetPrivilegeRoleFun turn its
    /// SelectedIndex 0, 1 or 2 into the role area 1, 2 or 4, while IsUserDefRoleEnable sends the
    /// index itself.
    /// </summary>
    private ComboBox ComboBoxCompany;
    private CheckedListBox CheckedListBox_ReportType;
    private CheckedListBox CheckedListBox_AutoTest;
    private CheckedListBox CheckedListBox_WorkCode;
    private CheckedListBox CheckedListBox_BellSet;
    private CheckedListBox CheckedListBox_Print;
    private CheckedListBox CheckedListBox_AttParam;
    private CheckedListBox CheckedListBox_USB;
    private CheckedListBox CheckedListBox_Data;
    private CheckedListBox CheckedListBox_Personalize;
    /// <summary>
    /// Sub menu list of the fifth top menu. It sits at index 5 of AllMenuLists, and its five items
    /// pair with iSysMgnt and myArray6.
    /// </summary>
    private CheckedListBox chkSystem;
    private CheckedListBox CheckedListBox_PCCommu;
    private CheckedListBox CheckedListBox_Card;
    private CheckedListBox CheckedListBox_AccessControl;
    private CheckedListBox CheckedListBox_UserMgnt;
    /// <summary>
    /// Lists the fourteen top menus. Unlike the sub menu lists it has no CheckOnClick, and
    /// selecting an item switches which sub menu list is shown.
    /// </summary>
    private CheckedListBox CheckedListBox_TopMenu;
    private Label LabelRole;
    private PictureBox PictureBoxHeader;
    private Button ButtonExit;
    private PictureBox PictureBoxLogo;
    private GroupBox AppFunGroupBox;
    private Button ButtonGetAllAppFun;
    private ToolTip toolTip;
    private Button ButtonIsUserDefRoleEnable;
    /// <summary>
    /// Filled with the raw function string that GetAllAppFun returns; TextBoxUserFunVersions gets
    /// the matching version string.
    /// </summary>
    private TextBox TextBoxUserFunFlags;
    private TextBox TextBoxUserFunVersions;
    private Label LabelAppVersions;
    private Label LabelFunFlags;
    private Button ButtonGetAllRole;
    private GroupBox MainGroupBox;
    /// <summary>
    /// Read-only box that GetAllRole fills with the raw role string from the device.
    /// </summary>
    private TextBox TextBoxUserRole;
    private Label LabelRoles;
    /// <summary>
    /// Checks or clears every item of all fifteen lists, not only the visible one, and is moved
    /// under whichever sub menu list is shown.
    /// </summary>
    private CheckBox CheckBoxSelectAll;
    private Label LabelRoleInfo;

    /// <summary>
    /// Initializes a new instance of the <see cref="RolePermissionForm"/> class.
    /// </summary>
    public RolePermissionForm()
    {
        // myArray1 holds the fourteen top menu names, with index k lining up with top menu k.
        // GetPrivilegeRole matches the device replies against these exact strings, and
        // SetPrivilegeRoleFun sends them as names, so they must stay identical to what the device
        // uses.
        myArray1 = new string[] { StringTable.GetString431(), StringTable.GetString432(), StringTable.GetString433(), StringTable.GetString434(), StringTable.GetString435(), StringTable.GetString436(), StringTable.GetString437(), StringTable.GetString438(), StringTable.GetString439(), StringTable.GetString440(), StringTable.GetString441(), StringTable.GetString442(), StringTable.GetString443(), StringTable.GetString444() };
        // Each sub menu array must keep the same length as its checked list's item count and the
        // int array size in Get and Set. For example, myArray2 has 3 names for iUserMgnt[3] and
        // the 3 items of CheckedListBox_UserMgnt. Changing one of the three means changing the
        // other two.
        myArray2 = new string[] { StringTable.GetString445(), StringTable.GetString446(), StringTable.GetString447() };
        myArray3 = new string[] { StringTable.GetString448(), StringTable.GetString449(), StringTable.GetString450(), StringTable.GetString451(), StringTable.GetString452(), StringTable.GetString453(), StringTable.GetString454() };
        myArray4 = new string[] { StringTable.GetString455(), StringTable.GetString456(), StringTable.GetString457(), StringTable.GetString458(), StringTable.GetString459() };
        myArray5 = new string[] { StringTable.GetString460(), StringTable.GetString461(), StringTable.GetString462(), StringTable.GetString463(), StringTable.GetString464(), StringTable.GetString465(), StringTable.GetString466() };
        myArray6 = new string[] { StringTable.GetString467(), StringTable.GetString468(), StringTable.GetString469(), StringTable.GetString470(), StringTable.GetString471() };
        myArray7 = new string[] { StringTable.GetString472(), StringTable.GetString473(), StringTable.GetString474(), StringTable.GetString475(), StringTable.GetString476(), StringTable.GetString477() };
        myArray8 = new string[] { StringTable.GetString478(), StringTable.GetString479(), StringTable.GetString480() };
        myArray9 = new string[] { StringTable.GetString408(), StringTable.GetString409(), StringTable.GetString410() };
        myArray10 = new string[] { StringTable.GetString411(), StringTable.GetString412(), StringTable.GetString413() };
        myArray11 = new string[] { StringTable.GetString414(), StringTable.GetString415() };
        myArray12 = new string[] { StringTable.GetString416(), StringTable.GetString417() };
        myArray13 = new string[] { StringTable.GetString418(), StringTable.GetString419(), StringTable.GetString420() };
        myArray14 = new string[] { StringTable.GetString421(), StringTable.GetString422(), StringTable.GetString423(), StringTable.GetString424(), StringTable.GetString425(), StringTable.GetString426(), StringTable.GetString427() };
        myArray15 = new string[] { StringTable.GetString428(), StringTable.GetString429(), StringTable.GetString430() };
        // Creates the controls, so every layout change below must come after it; the name arrays
        // above do not depend on it.
        InitializeComponent();
        // The next two lines narrow SDKGroupBox from the designed 934 to 500 pixels and the form
        // by the same 434. That cuts away x 755, where MainGroupBox was designed to sit, so it is
        // moved to x 320 inside the narrowed box first.
        MainGroupBox.Location = new Point(320, 14);
        SDKGroupBox.Size = new Size(SDKGroupBox.Width - 434, SDKGroupBox.Height);
        Size = new Size(Width - 434, Height);
        // Puts the select-all box level with the first sub menu list, at y 18.
        CheckBoxSelectAll.Location = new Point(142, CheckedListBox_UserMgnt.Location.Y);
        // Setting index 0 fires ComboBoxCompany_SelectedIndexChanged, which fills the role
        // description. It also makes Get and Set start with role area 1 instead of the unmapped 0.
        ComboBoxCompany.SelectedIndex = 0;
        // Runs last, so it hides and animates controls that are already laid out.
        Animate();
    }

    /// <summary>
    /// Sub menu names, in the order of the top menus.
    /// </summary>
    private string[][] SubMenuNames()
    {
        // Fourteen entries, one per top menu: entry k holds the sub menu names of myArray1[k].
        // This is also the order of iSubMenus in GetPrivilegeRole and SetPrivilegeRoleFun.
        return new string[][] { myArray2, myArray3, myArray4, myArray5, myArray6, myArray7, myArray8, myArray9, myArray10, myArray11, myArray12, myArray13, myArray14, myArray15 };
    }

    /// <summary>
    /// The top menu list followed by the sub menu lists, in the order of the top menus.
    /// </summary>
    private CheckedListBox[] AllMenuLists()
    {
        // Index 0 is the top menu list and index k+1 is the sub menu list of top menu k. This
        // matches the iMenus arrays of both button handlers and the k + 1 lookup in
        // CheckedListBox_TopMenu_SelectedIndexChanged.
        return new CheckedListBox[] { CheckedListBox_TopMenu, CheckedListBox_UserMgnt, CheckedListBox_AccessControl, CheckedListBox_Card, CheckedListBox_PCCommu, chkSystem, CheckedListBox_Personalize, CheckedListBox_Data, CheckedListBox_USB, CheckedListBox_AttParam, CheckedListBox_Print, CheckedListBox_BellSet, CheckedListBox_WorkCode, CheckedListBox_AutoTest, CheckedListBox_ReportType };
    }

    #region Get All App Fun Button Event
    /// <summary>
    /// Reads all application functions and their versions from the device.
    /// </summary>
    private void GetAllAppFun_Click(object sender, EventArgs e)
    {
        // Stops before any device call when no connection is recorded.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Both boxes are cleared first, so a failed read leaves them empty rather than showing the
        // previous result.
        TextBoxUserFunFlags.Text = "";
        TextBoxUserFunVersions.Text = "";
        int idwErrorCode = 0;
        string objUserInfo = "";
        string objAppVersion = "";
        Cursor = Cursors.WaitCursor;
        // The "C++" kind uses the serial device object, whose methods return through out
        // parameters; the other kind uses the net device with ref parameters. Both report failure
        // by returning false, and GetLastError then supplies the code shown in the message.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetAllAppFun(ConnectionForm.GetLastMachineNumber(), out objUserInfo, out objAppVersion))
            {
                TextBoxUserFunFlags.Text = objUserInfo;
                TextBoxUserFunVersions.Text = objAppVersion;
                // The cursor is reset before each dialog, so the modal message box does not appear
                // under the wait cursor.
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString189(), StringTable.GetString481(), StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString482() + idwErrorCode.ToString(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetAllAppFun(ConnectionForm.GetLastMachineNumber(), ref objUserInfo, ref objAppVersion))
            {
                TextBoxUserFunFlags.Text = objUserInfo;
                TextBoxUserFunVersions.Text = objAppVersion;
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString189(), StringTable.GetString481(), StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString482() + idwErrorCode.ToString(), StringTable.GetString7());
            }
        }
        // Restores the cursor on every path, including ones where a branch has already done so.
        Cursor = Cursors.Default;
    }
    #endregion

    #region Get All Role Button Event
    /// <summary>
    /// Reads all roles from the device.
    /// </summary>
    private void GetAllRole_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Cleared before the call, so a failure does not leave the previous role list in view.
        TextBoxUserRole.Text = "";
        int idwErrorCode = 0;
        string objUserInfo = "";
        Cursor = Cursors.WaitCursor;
        // Same serial-or-network split as GetAllAppFun_Click; only the text box and messages
        // differ.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetAllRole(ConnectionForm.GetLastMachineNumber(), out objUserInfo))
            {
                TextBoxUserRole.Text = objUserInfo;
                Cursor = Cursors.Default;
                MessageDialog.Show("Success", "Success getting All Role.", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Unable to get All Role, Error Code: " + idwErrorCode.ToString(), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().GetAllRole(ConnectionForm.GetLastMachineNumber(), ref objUserInfo))
            {
                TextBoxUserRole.Text = objUserInfo;
                Cursor = Cursors.Default;
                MessageDialog.Show("Success", "Success getting All Role.", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Unable to get All Role, Error Code: " + idwErrorCode.ToString(), "Error");
            }
        }
        Cursor = Cursors.Default;
    }
    #endregion

    #region Is User Def Role Enable Button Event
    /// <summary>
    /// Asks the device whether the selected user defined role is enabled.
    /// </summary>
    private void IsUserDefRoleEnable_Click(object sender, EventArgs e)
    {
        // This handler's button is created disabled in InitializeComponent, and nothing in this
        // class enables it.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        bool flag = false;
        int idwErrorCode = 0;
        Cursor = Cursors.WaitCursor;
        // The serial branch here is chosen by comparing with StringTable.GetString0(), not with
        // the "C++" literal the other handlers use.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // Sends the combo box index 0, 1 or 2 directly, not the area values 1, 2 and 4 used by
            // GetPrivilegeRole.
            if (ConnectionForm.GetSerialDevice().IsUserDefRoleEnable(ConnectionForm.GetLastMachineNumber(), ComboBoxCompany.SelectedIndex, out flag))
            {
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString189(), StringTable.GetString483() + flag.ToString() + StringTable.GetString484() + ComboBoxCompany.Text + "'", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Error in function IsUserDefRoleEnable, Error Code: " + idwErrorCode.ToString(), "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().IsUserDefRoleEnable(ConnectionForm.GetLastMachineNumber(), ComboBoxCompany.SelectedIndex, ref flag))
            {
                Cursor = Cursors.Default;
                MessageDialog.Show("Success", "IsUserDefRoleEnable = " + flag.ToString() + " for '" + ComboBoxCompany.Text + "'", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Error in function IsUserDefRoleEnable, Error Code: " + idwErrorCode.ToString(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }
    #endregion

    #region Get Button Event
    /// <summary>
    /// Reads the permissions of the selected role and checks the matching menu items.
    /// </summary>
    private void GetPermissions_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        // Fresh arrays start at all zeros, and MarkRoleMenus only ever writes 1. So anything the
        // device does not list stays 0 and ends up unchecked.
        int[] iTopMenu = new int[14]; int[] iUserMgnt = new int[3]; int[] iAccessControl = new int[7];
        int[] iCardMgnt = new int[5]; int[] iPCCommu = new int[7]; int[] iSysMgnt = new int[5];
        int[] iPersonalize = new int[6]; int[] iData = new int[3]; int[] iUsb = new int[3];
        int[] iAtt = new int[3]; int[] iPrint = new int[2]; int[] iBell = new int[2];
        int[] iWorkCode = new int[3]; int[] iAutoTest = new int[7]; int[] iReport = new int[3];

        int res_value = GetPrivilegeRole(ComboBoxCompany, iTopMenu, iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt,
            iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport);
        Cursor = Cursors.Default;
        // On -1 or -1024, GetPrivilegeRole has already shown its own message, and the lists keep
        // their previous check states.
        if (res_value < 0)
        {
            return;
        }

        int[][] iMenus = { iTopMenu, iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt, iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport };
        CheckedListBox[] lists = AllMenuLists();
        for (int k = 0; k < iMenus.Length; k++)
        {
            for (int i = 0; i < iMenus[k].Length; i++)
            {
                // Every item is overwritten: 1 gives Checked and any other value gives Unchecked.
                // With lists[k] paired to iMenus[k], index 0 fills the top menu list.
                lists[k].SetItemCheckState(i, iMenus[k][i] == 1 ? CheckState.Checked : CheckState.Unchecked);
            }
        }
        MessageDialog.Show(StringTable.GetString189(), StringTable.GetString485(), StringTable.GetString189());
    }
    #endregion

    #region Function - GetPrivilegeRole
    /// <summary>
    /// Reads the top menus and sub menus the role selected in <paramref name="menu"/> may use
    /// and marks them with 1 in the given arrays.
    /// </summary>
    /// <returns>1 on success, -1 on a device error, -1024 when no device is connected.</returns>
    public int GetPrivilegeRole(ComboBox menu,
        int[] iTopMenu, int[] iUserMgnt, int[] iAccessControl, int[] iCardMgnt, int[] iPCCommu,
        int[] iSysMgnt, int[] iPersonalize, int[] iData, int[] iUsb, int[] iAtt,
        int[] iPrint, int[] iBell, int[] iWorkCode, int[] iAutoTest, int[] iReport)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            Cursor = Cursors.Default;
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return -1024;
        }
        int idwErrorCode = 0, iArea = 0, result;
        string strTopMenu = "", strSubMenu = "";
        // Supervisor, administrator and normal user map to areas 1, 2 and 4. Any other index
        // leaves iArea at 0.
        switch (menu.SelectedIndex)
        {
            case 0:
                iArea = 1;
                break;
            case 1:
                iArea = 2;
                break;
            case 2:
                iArea = 4;
                break;
        }
        // Sub menu arrays in top menu order, so iSubMenus[k] belongs to myArray1[k] and
        // SubMenuNames()[k].
        int[][] iSubMenus = { iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt, iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport };

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The device is disabled for the two reads and re-enabled at the end of the branch on
            // success and failure alike.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            // The top menu read comes first; if it fails, the sub menu read is skipped and the
            // result is -1.
            if (!ConnectionForm.GetSerialDevice().GetAppOfRole(ConnectionForm.GetLastMachineNumber(), iArea, out strTopMenu))
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString486() + idwErrorCode.ToString(), StringTable.GetString7());
                result = -1;
            }
            else if (!ConnectionForm.GetSerialDevice().GetFunOfRole(ConnectionForm.GetLastMachineNumber(), iArea, out strSubMenu))
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Unable to get Sub Menu, Error Code: " + idwErrorCode.ToString(), "Error");
                result = -1;
            }
            else
            {
                MarkRoleMenus(strTopMenu, strSubMenu, iTopMenu, iSubMenus);
                // RefreshData runs only after both reads succeed and the arrays are marked.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                result = 1;
            }
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (!ConnectionForm.GetNetDevice().GetAppOfRole(ConnectionForm.GetLastMachineNumber(), iArea, ref strTopMenu))
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Unable to get Top Menu, Error Code: " + idwErrorCode.ToString(), "Error");
                result = -1;
            }
            else if (!ConnectionForm.GetNetDevice().GetFunOfRole(ConnectionForm.GetLastMachineNumber(), iArea, ref strSubMenu))
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Unable to get Sub Menu, Error Code: " + idwErrorCode.ToString(), "Error");
                result = -1;
            }
            else
            {
                MarkRoleMenus(strTopMenu, strSubMenu, iTopMenu, iSubMenus);
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                result = 1;
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        Cursor = Cursors.Default;
        // 1 after a successful read, -1 after either device error.
        return result;
    }

    /// <summary>
    /// Marks every top menu listed in <paramref name="strTopMenu"/> and, for it,
    /// every sub menu listed in <paramref name="strSubMenu"/>.
    /// </summary>
    private void MarkRoleMenus(string strTopMenu, string strSubMenu, int[] iTopMenu, int[][] iSubMenus)
    {
        // Both replies are split on CRLF. StringSplitOptions.None keeps empty entries, such as the
        // one after a trailing CRLF, and these can only match an empty name.
        string[] saTopMenu = strTopMenu.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        string[] saSubMenu = strSubMenu.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        string[][] subMenuNames = SubMenuNames();
        // Matching starts at index 1, so the first line of each reply is never compared. For
        // example, a reply "h\r\nA" where myArray1[3] is "A" sets iTopMenu[3] = 1. Each name in
        // SubMenuNames()[3] is then searched for in the sub menu reply from its index 1.
        for (int j = 1; j < saTopMenu.Length; j++)
        {
            for (int k = 0; k < myArray1.Length; k++)
            {
                if (saTopMenu[j] != myArray1[k])
                {
                    continue;
                }
                iTopMenu[k] = 1;
                // Always true here, since myArray1 and SubMenuNames both have fourteen entries.
                if (k < subMenuNames.Length)
                {
                    for (int i = 0; i < subMenuNames[k].Length; i++)
                    {
                        // The whole sub menu reply is searched, not a section belonging to this
                        // top menu. A sub menu is marked only when its top menu was also found.
                        for (int l = 1; l < saSubMenu.Length; l++)
                        {
                            if (saSubMenu[l] == subMenuNames[k][i])
                            {
                                iSubMenus[k][i] = 1;
                                break;
                            }
                        }
                    }
                }
                // Stops at the first equal name, so a name appearing twice in myArray1 only ever
                // marks its first index.
                break;
            }
        }
    }
    #endregion

    #region Set Button Event
    /// <summary>
    /// Writes the checked menu items as the permissions of the selected role.
    /// </summary>
    private void SetPermissions_Click(object sender, EventArgs e)
    {
        Cursor = Cursors.WaitCursor;
        int[] iTopMenu = new int[14]; int[] iUserMgnt = new int[3]; int[] iAccessControl = new int[7];
        int[] iCardMgnt = new int[5]; int[] iPCCommu = new int[7]; int[] iSysMgnt = new int[5];
        int[] iPersonalize = new int[6]; int[] iData = new int[3]; int[] iUsb = new int[3];
        int[] iAtt = new int[3]; int[] iPrint = new int[2]; int[] iBell = new int[2];
        int[] iWorkCode = new int[3]; int[] iAutoTest = new int[7]; int[] iReport = new int[3];

        int[][] iMenus = { iTopMenu, iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt, iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport };
        CheckedListBox[] lists = AllMenuLists();
        // Reads all fifteen lists, including the top menu list into iTopMenu. The item counts
        // equal the array lengths, so no index runs past an array.
        for (int k = 0; k < lists.Length; k++)
        {
            for (int i = 0; i < lists[k].Items.Count; i++)
            {
                iMenus[k][i] = lists[k].GetItemChecked(i) ? 1 : 0;
            }
        }

        // The return value is not used; SetPrivilegeRoleFun reports both success and errors
        // itself.
        SetPrivilegeRoleFun(ComboBoxCompany, iTopMenu, iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt,
            iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport);
        Cursor = Cursors.Default;
    }
    #endregion

    #region Function - SetPrivilegeRoleFun
    /// <summary>
    /// Grants every sub menu marked with 1 to the role selected in <paramref name="menu"/>
    /// and removes every other one.
    /// </summary>
    /// <returns>1 when done, -1024 when no device is connected.</returns>
    public int SetPrivilegeRoleFun(ComboBox menu,
        int[] iTopMenu, int[] iUserMgnt, int[] iAccessControl, int[] iCardMgnt, int[] iPCCommu,
        int[] iSysMgnt, int[] iPersonalize, int[] iData, int[] iUsb, int[] iAtt,
        int[] iPrint, int[] iBell, int[] iWorkCode, int[] iAutoTest, int[] iReport)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            Cursor = Cursors.Default;
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return -1024;
        }
        int idwErrorCode = 0, iArea = 0, iErr = 0;
        string strErr = "";
        switch (menu.SelectedIndex)
        {
            case 0://Supervisor
                iArea = 1;
                break;
            case 1://Administrator
                iArea = 2;
                break;
            case 2://Normal User
                iArea = 4;
                break;
        }

        // Computed once, so the SDK kind cannot change partway through the loop.
        bool isCpp = ConnectionForm.GetSdkKind() == "C++";
        int[][] iSubMenus = { iUserMgnt, iAccessControl, iCardMgnt, iPCCommu, iSysMgnt, iPersonalize, iData, iUsb, iAtt, iPrint, iBell, iWorkCode, iAutoTest, iReport };
        string[][] subMenuNames = SubMenuNames();
        // Short English titles used only in the generic error text, indexed by the same k as
        // iSubMenus.
        string[] menuTitles = { "User Mgt", "Access Control", "IC Card", "Comm", "System", "Personalize", "Data Mgt", "USB Manager", "Attendance", "Print", "Short Message", "Work Code", "Auto Test", "System Info" };

        // iTopMenu is not read here. Each of the 59 sub menu items gets one call, with myArray1[k]
        // as the top menu name and its own sub menu name: Set when marked 1, Delete otherwise. An
        // unchecked item is therefore actively removed from the role.
        for (int k = 0; k < iSubMenus.Length; k++)
        {
            for (int i = 0; i < iSubMenus[k].Length; i++)
            {
                bool grant = iSubMenus[k][i] == 1;
                bool ok;
                if (isCpp)
                {
                    ok = grant
                        ? ConnectionForm.GetSerialDevice().SetPermOfAppFun(ConnectionForm.GetLastMachineNumber(), iArea, myArray1[k], subMenuNames[k][i])
                        : ConnectionForm.GetSerialDevice().DeletePermOfAppFun(ConnectionForm.GetLastMachineNumber(), iArea, myArray1[k], subMenuNames[k][i]);
                }
                else
                {
                    ok = grant
                        ? ConnectionForm.GetNetDevice().SetPermOfAppFun(ConnectionForm.GetLastMachineNumber(), iArea, myArray1[k], subMenuNames[k][i])
                        : ConnectionForm.GetNetDevice().DeletePermOfAppFun(ConnectionForm.GetLastMachineNumber(), iArea, myArray1[k], subMenuNames[k][i]);
                }
                // A failed call does not stop the loop; each failure adds one error line and
                // raises iErr.
                if (ok)
                {
                    continue;
                }

                if (isCpp)
                {
                    ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                }
                else
                {
                    ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                }

                string prefix;
                string separator = ", Error Code: ";
                string ending = ")\n\n";
                // For the network SDK, top menus 11 to 13 take their prefix, separator and ending
                // from StringTable. Every other case uses the English template with ", Error Code:
                // " and ")\n\n".
                if (!isCpp && k == 11)
                {
                    prefix = grant ? StringTable.GetString487() : StringTable.GetString490();
                    separator = StringTable.GetString488();
                    ending = StringTable.GetString489();
                }
                else if (!isCpp && k == 12)
                {
                    prefix = grant ? StringTable.GetString491() : StringTable.GetString492();
                    separator = StringTable.GetString488();
                    ending = StringTable.GetString489();
                }
                else if (!isCpp && k == 13)
                {
                    prefix = grant ? StringTable.GetString493() : StringTable.GetString494();
                    separator = StringTable.GetString488();
                    ending = StringTable.GetString489();
                }
                else
                {
                    prefix = "Unable to " + (grant ? "Set" : "Delete") + " '" + menuTitles[k] + "' Menu failed\n(Sub Menu Index = ";
                }
                // Example: a failed C++ delete at k 0, i 2 with code -5 adds "Unable to Delete
                // 'User Mgt' Menu failed\n(Sub Menu Index = 2, Error Code: -5)\n\n".
                strErr += prefix + i.ToString() + separator + idwErrorCode.ToString() + ending;
                iErr++;
            }
        }

        Cursor = Cursors.Default;
        // One summary dialog at the end: a success message when no call failed, otherwise the
        // collected error lines.
        if (iErr == 0) MessageDialog.Show(StringTable.GetString189(), StringTable.GetString495(), StringTable.GetString189());
        else MessageDialog.Show(StringTable.GetString7(), StringTable.GetString496() + strErr, StringTable.GetString7());
        // Returns 1 whatever iErr is, so callers learn about failed calls only from the dialog.
        return 1;
    }
    #endregion

    private void CheckedListBox_TopMenu_ItemCheck(object sender, ItemCheckEventArgs e)
    {
    }

    /// <summary>
    /// Shows the sub menu list of the selected top menu.
    /// </summary>
    private void CheckedListBox_TopMenu_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The selected item's text is matched against the same fourteen StringTable calls that
        // filled CheckedListBox_TopMenu. So position k in topMenuTitles is top menu k.
        string selected = CheckedListBox_TopMenu.SelectedItem.ToString();
        string[] topMenuTitles =
        {
            StringTable.GetString508(), StringTable.GetString509(), StringTable.GetString510(), StringTable.GetString497(),
            StringTable.GetString498(), StringTable.GetString499(), StringTable.GetString500(), StringTable.GetString501(),
            StringTable.GetString502(), StringTable.GetString503(), StringTable.GetString504(), StringTable.GetString505(),
            StringTable.GetString506(), StringTable.GetString507()
        };
        CheckedListBox[] lists = AllMenuLists();
        for (int k = 0; k < topMenuTitles.Length; k++)
        {
            if (selected != topMenuTitles[k])
            {
                continue;
            }
            // lists[0] is the top menu list itself, so top menu k maps to lists[k + 1].
            CheckedListBox shown = lists[k + 1];
            // Hides every sub menu list except the chosen one; the top menu list at index 0 is
            // left alone.
            for (int j = 1; j < lists.Length; j++)
            {
                lists[j].Visible = lists[j] == shown;
            }
            // Every shown list goes to the same spot at the top of the group box, so only one is
            // visible there at a time.
            shown.Location = new Point(139, 18);
            // Puts the select-all box just under the shown list. For example, a list 49 pixels
            // high puts it at y 73.
            CheckBoxSelectAll.Location = new Point(142, shown.Height + 24);
            return;
        }
    }

    /// <summary>
    /// Checks or unchecks every item of every menu list.
    /// </summary>
    private void CheckBoxSelectAll_CheckedChanged(object sender, EventArgs e)
    {
        bool check = CheckBoxSelectAll.Checked;
        // Includes the top menu list, so select-all also checks every top menu.
        foreach (CheckedListBox list in AllMenuLists())
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, check);
            }
        }
    }

    /// <summary>
    /// Shows the description of the selected role.
    /// </summary>
    private void ComboBoxCompany_SelectedIndexChanged(object sender, EventArgs e)
    {
        // An index outside 0 to 2 leaves the description unchanged.
        switch (ComboBoxCompany.SelectedIndex)
        {
            case 0:
                LabelRoleInfo.Text = StringTable.GetString511();
                break;
            case 1:
                LabelRoleInfo.Text = StringTable.GetString512();
                break;
            case 2:
                LabelRoleInfo.Text = StringTable.GetString513();
                break;
        }
    }

    private void ButtonExit_Click(object sender, EventArgs e)
    {
        // Closes the form; releasing the tool tip is left to Dispose.
        Close();
    }

    /// <summary>
    /// Shows the group boxes and the header with an animation.
    /// </summary>
    private void Animate()
    {
        // With animations off, the three controls simply keep their designed visibility.
        if (!MessageDialog.AnimationsEnabled)
        {
            return;
        }
        // Each of the three controls gets its own FadeAnimator with a different style and step.
        // Each is hidden first and then handed to Show.
        FadeAnimator appFunAnimator = new FadeAnimator();
        appFunAnimator.DefaultAnimation = BoxStyle.CreateShifted();
        appFunAnimator.TimeStep = 0.08f;
        AppFunGroupBox.Visible = false;
        appFunAnimator.Show(AppFunGroupBox, false, null);

        FadeAnimator sdkAnimator = new FadeAnimator();
        sdkAnimator.DefaultAnimation = BoxStyle.CreateFaded();
        sdkAnimator.TimeStep = 0.06f;
        SDKGroupBox.Visible = false;
        sdkAnimator.Show(SDKGroupBox, false, null);

        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.DefaultAnimation = BoxStyle.CreateVertical();
        headerAnimator.TimeStep = 0.06f;
        PictureBoxHeader.Visible = false;
        headerAnimator.Show(PictureBoxHeader, false, null);
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the tool tip container only when disposing managed resources; base.Dispose then
        // handles the controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control with fixed pixel layout and StringTable texts, and wires the button,
    /// combo box, list and check box handlers. All sub menu lists start hidden, and only the top
    /// menu list starts visible. The sizes here are the designed ones that the constructor
    /// afterwards narrows. Each list's item count must stay equal to its name array and int array
    /// length.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RolePermissionForm));
        SDKGroupBox = new GroupBox();
        LabelRoleInfo = new Label();
        CheckBoxSelectAll = new CheckBox();
        MainGroupBox = new GroupBox();
        LabelRoles = new Label();
        ButtonGetAllRole = new Button();
        TextBoxUserRole = new TextBox();
        ButtonIsUserDefRoleEnable = new Button();
        PictureBoxLogo = new PictureBox();
        ButtonExit = new Button();
        LabelRole = new Label();
        ButtonSet = new Button();
        ButtonGet = new Button();
        ComboBoxCompany = new ComboBox();
        CheckedListBox_ReportType = new CheckedListBox();
        CheckedListBox_AutoTest = new CheckedListBox();
        CheckedListBox_WorkCode = new CheckedListBox();
        CheckedListBox_BellSet = new CheckedListBox();
        CheckedListBox_Print = new CheckedListBox();
        CheckedListBox_AttParam = new CheckedListBox();
        CheckedListBox_USB = new CheckedListBox();
        CheckedListBox_Data = new CheckedListBox();
        CheckedListBox_Personalize = new CheckedListBox();
        chkSystem = new CheckedListBox();
        CheckedListBox_PCCommu = new CheckedListBox();
        CheckedListBox_Card = new CheckedListBox();
        CheckedListBox_AccessControl = new CheckedListBox();
        CheckedListBox_UserMgnt = new CheckedListBox();
        CheckedListBox_TopMenu = new CheckedListBox();
        PictureBoxHeader = new PictureBox();
        AppFunGroupBox = new GroupBox();
        LabelAppVersions = new Label();
        LabelFunFlags = new Label();
        TextBoxUserFunVersions = new TextBox();
        TextBoxUserFunFlags = new TextBox();
        ButtonGetAllAppFun = new Button();
        toolTip = new ToolTip(components);
        SDKGroupBox.SuspendLayout();
        MainGroupBox.SuspendLayout();
        ((ISupportInitialize)PictureBoxLogo).BeginInit();
        ((ISupportInitialize)PictureBoxHeader).BeginInit();
        AppFunGroupBox.SuspendLayout();
        SuspendLayout();
        //
        // SDKGroupBox
        //
        SDKGroupBox.Controls.Add(LabelRoleInfo);
        SDKGroupBox.Controls.Add(CheckBoxSelectAll);
        SDKGroupBox.Controls.Add(MainGroupBox);
        SDKGroupBox.Controls.Add(ButtonIsUserDefRoleEnable);
        SDKGroupBox.Controls.Add(PictureBoxLogo);
        SDKGroupBox.Controls.Add(ButtonExit);
        SDKGroupBox.Controls.Add(LabelRole);
        SDKGroupBox.Controls.Add(ButtonSet);
        SDKGroupBox.Controls.Add(ButtonGet);
        SDKGroupBox.Controls.Add(ComboBoxCompany);
        SDKGroupBox.Controls.Add(CheckedListBox_ReportType);
        SDKGroupBox.Controls.Add(CheckedListBox_AutoTest);
        SDKGroupBox.Controls.Add(CheckedListBox_WorkCode);
        SDKGroupBox.Controls.Add(CheckedListBox_BellSet);
        SDKGroupBox.Controls.Add(CheckedListBox_Print);
        SDKGroupBox.Controls.Add(CheckedListBox_AttParam);
        SDKGroupBox.Controls.Add(CheckedListBox_USB);
        SDKGroupBox.Controls.Add(CheckedListBox_Data);
        SDKGroupBox.Controls.Add(CheckedListBox_Personalize);
        SDKGroupBox.Controls.Add(chkSystem);
        SDKGroupBox.Controls.Add(CheckedListBox_PCCommu);
        SDKGroupBox.Controls.Add(CheckedListBox_Card);
        SDKGroupBox.Controls.Add(CheckedListBox_AccessControl);
        SDKGroupBox.Controls.Add(CheckedListBox_UserMgnt);
        SDKGroupBox.Controls.Add(CheckedListBox_TopMenu);
        SDKGroupBox.Location = new Point(301, 32);
        SDKGroupBox.Name = StringTable.GetString516();
        SDKGroupBox.Size = new Size(934, 360);
        SDKGroupBox.TabIndex = 0;
        SDKGroupBox.TabStop = false;
        SDKGroupBox.Text = StringTable.GetString517();
        //
        // LabelRoleInfo
        //
        LabelRoleInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        LabelRoleInfo.AutoSize = true;
        LabelRoleInfo.ForeColor = Color.MidnightBlue;
        LabelRoleInfo.Location = new Point(61, 307);
        LabelRoleInfo.Name = StringTable.GetString518();
        LabelRoleInfo.Size = new Size(90, 13);
        LabelRoleInfo.TabIndex = 106;
        LabelRoleInfo.Text = StringTable.GetString511();
        //
        // CheckBoxSelectAll
        //
        CheckBoxSelectAll.AutoSize = true;
        CheckBoxSelectAll.Font = new Font(StringTable.GetString73(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        CheckBoxSelectAll.Location = new Point(500, 309);
        CheckBoxSelectAll.Name = StringTable.GetString519();
        CheckBoxSelectAll.Size = new Size(80, 17);
        CheckBoxSelectAll.TabIndex = 20;
        CheckBoxSelectAll.Text = StringTable.GetString520();
        CheckBoxSelectAll.UseVisualStyleBackColor = true;
        CheckBoxSelectAll.CheckedChanged += new EventHandler(CheckBoxSelectAll_CheckedChanged);
        //
        // MainGroupBox
        //
        MainGroupBox.Controls.Add(LabelRoles);
        MainGroupBox.Controls.Add(ButtonGetAllRole);
        MainGroupBox.Controls.Add(TextBoxUserRole);
        MainGroupBox.Location = new Point(755, 12);
        MainGroupBox.Name = StringTable.GetString521();
        MainGroupBox.Size = new Size(172, 194);
        MainGroupBox.TabIndex = 101;
        MainGroupBox.TabStop = false;
        MainGroupBox.Text = StringTable.GetString522();
        //
        // LabelRoles
        //
        LabelRoles.AutoSize = true;
        LabelRoles.ForeColor = Color.MidnightBlue;
        LabelRoles.Location = new Point(6, 20);
        LabelRoles.Name = StringTable.GetString523();
        LabelRoles.Size = new Size(90, 13);
        LabelRoles.TabIndex = 101;
        LabelRoles.Text = StringTable.GetString524();
        //
        // ButtonGetAllRole
        //
        ButtonGetAllRole.Location = new Point(66, 164);
        ButtonGetAllRole.Name = StringTable.GetString525();
        ButtonGetAllRole.Size = new Size(100, 23);
        ButtonGetAllRole.TabIndex = 21;
        ButtonGetAllRole.Text = StringTable.GetString526();
        toolTip.SetToolTip(ButtonGetAllRole, StringTable.GetString527());
        ButtonGetAllRole.UseVisualStyleBackColor = true;
        ButtonGetAllRole.Click += new EventHandler(GetAllRole_Click);
        //
        // TextBoxUserRole
        //
        TextBoxUserRole.BackColor = Color.White;
        TextBoxUserRole.ForeColor = Color.Black;
        TextBoxUserRole.Location = new Point(6, 36);
        TextBoxUserRole.Multiline = true;
        TextBoxUserRole.Name = StringTable.GetString528();
        TextBoxUserRole.ReadOnly = true;
        TextBoxUserRole.ScrollBars = ScrollBars.Vertical;
        TextBoxUserRole.Size = new Size(160, 122);
        TextBoxUserRole.TabIndex = 100;
        //
        // ButtonIsUserDefRoleEnable
        //
        ButtonIsUserDefRoleEnable.Enabled = false;
        ButtonIsUserDefRoleEnable.Location = new Point(64, 326);
        ButtonIsUserDefRoleEnable.Name = StringTable.GetString529();
        ButtonIsUserDefRoleEnable.Size = new Size(120, 23);
        ButtonIsUserDefRoleEnable.TabIndex = 2;
        ButtonIsUserDefRoleEnable.Text = StringTable.GetString530();
        toolTip.SetToolTip(ButtonIsUserDefRoleEnable, StringTable.GetString531());
        ButtonIsUserDefRoleEnable.UseVisualStyleBackColor = true;
        ButtonIsUserDefRoleEnable.Click += new EventHandler(IsUserDefRoleEnable_Click);
        //
        // PictureBoxLogo
        //
        PictureBoxLogo.Image = (Image)resources.GetObject(StringTable.GetString167());
        PictureBoxLogo.Location = new Point(190, 209);
        PictureBoxLogo.Name = StringTable.GetString168();
        PictureBoxLogo.Size = new Size(162, 50);
        PictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        PictureBoxLogo.TabIndex = 91;
        PictureBoxLogo.TabStop = false;
        //
        // ButtonExit
        //
        ButtonExit.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        ButtonExit.ForeColor = Color.Black;
        ButtonExit.Image = (Image)resources.GetObject(StringTable.GetString172());
        ButtonExit.ImageAlign = ContentAlignment.MiddleLeft;
        ButtonExit.Location = new Point(419, 235);
        ButtonExit.Name = StringTable.GetString173();
        ButtonExit.Size = new Size(75, 23);
        ButtonExit.TabIndex = 22;
        ButtonExit.Text = StringTable.GetString174();
        ButtonExit.TextAlign = ContentAlignment.MiddleRight;
        ButtonExit.UseVisualStyleBackColor = true;
        ButtonExit.Click += new EventHandler(ButtonExit_Click);
        //
        // LabelRole
        //
        LabelRole.AutoSize = true;
        LabelRole.Location = new Point(4, 286);
        LabelRole.Name = StringTable.GetString532();
        LabelRole.Size = new Size(54, 13);
        LabelRole.TabIndex = 42;
        LabelRole.Text = StringTable.GetString517();
        //
        // ButtonSet
        //
        ButtonSet.Location = new Point(190, 309);
        ButtonSet.Name = StringTable.GetString533();
        ButtonSet.Size = new Size(304, 40);
        ButtonSet.TabIndex = 4;
        ButtonSet.Text = StringTable.GetString534();
        toolTip.SetToolTip(ButtonSet, StringTable.GetString535());
        ButtonSet.UseVisualStyleBackColor = true;
        ButtonSet.Click += new EventHandler(SetPermissions_Click);
        //
        // ButtonGet
        //
        ButtonGet.Location = new Point(190, 263);
        ButtonGet.Name = StringTable.GetString536();
        ButtonGet.Size = new Size(304, 40);
        ButtonGet.TabIndex = 3;
        ButtonGet.Text = StringTable.GetString537();
        toolTip.SetToolTip(ButtonGet, StringTable.GetString538());
        ButtonGet.UseVisualStyleBackColor = true;
        ButtonGet.Click += new EventHandler(GetPermissions_Click);
        //
        // ComboBoxCompany
        //
        ComboBoxCompany.DropDownStyle = ComboBoxStyle.DropDownList;
        ComboBoxCompany.FormattingEnabled = true;
        ComboBoxCompany.Items.AddRange(new object[] { StringTable.GetString539(), StringTable.GetString540(), StringTable.GetString541() });
        ComboBoxCompany.Location = new Point(64, 281);
        ComboBoxCompany.Name = StringTable.GetString542();
        ComboBoxCompany.Size = new Size(120, 21);
        ComboBoxCompany.TabIndex = 1;
        ComboBoxCompany.SelectedIndexChanged += new EventHandler(ComboBoxCompany_SelectedIndexChanged);
        //
        // CheckedListBox_ReportType
        //
        CheckedListBox_ReportType.CheckOnClick = true;
        CheckedListBox_ReportType.ForeColor = Color.Black;
        CheckedListBox_ReportType.FormattingEnabled = true;
        CheckedListBox_ReportType.Items.AddRange(new object[] { StringTable.GetString543(), StringTable.GetString544(), StringTable.GetString545() });
        CheckedListBox_ReportType.Location = new Point(608, 231);
        CheckedListBox_ReportType.Name = StringTable.GetString546();
        CheckedListBox_ReportType.Size = new Size(141, 49);
        CheckedListBox_ReportType.TabIndex = 19;
        CheckedListBox_ReportType.Visible = false;
        //
        // CheckedListBox_AutoTest
        //
        CheckedListBox_AutoTest.CheckOnClick = true;
        CheckedListBox_AutoTest.ForeColor = Color.Black;
        CheckedListBox_AutoTest.FormattingEnabled = true;
        CheckedListBox_AutoTest.Items.AddRange(new object[] { StringTable.GetString547(), StringTable.GetString548(), StringTable.GetString549(), StringTable.GetString550(), StringTable.GetString551(), StringTable.GetString552(), StringTable.GetString553() });
        CheckedListBox_AutoTest.Location = new Point(608, 105);
        CheckedListBox_AutoTest.Name = StringTable.GetString554();
        CheckedListBox_AutoTest.Size = new Size(141, 124);
        CheckedListBox_AutoTest.TabIndex = 18;
        CheckedListBox_AutoTest.Visible = false;
        //
        // CheckedListBox_WorkCode
        //
        CheckedListBox_WorkCode.CheckOnClick = true;
        CheckedListBox_WorkCode.ForeColor = Color.Black;
        CheckedListBox_WorkCode.FormattingEnabled = true;
        CheckedListBox_WorkCode.Items.AddRange(new object[] { StringTable.GetString555(), StringTable.GetString556(), StringTable.GetString557() });
        CheckedListBox_WorkCode.Location = new Point(608, 54);
        CheckedListBox_WorkCode.Name = StringTable.GetString558();
        CheckedListBox_WorkCode.Size = new Size(141, 49);
        CheckedListBox_WorkCode.TabIndex = 17;
        CheckedListBox_WorkCode.Visible = false;
        //
        // CheckedListBox_BellSet
        //
        CheckedListBox_BellSet.CheckOnClick = true;
        CheckedListBox_BellSet.ForeColor = Color.Black;
        CheckedListBox_BellSet.FormattingEnabled = true;
        CheckedListBox_BellSet.Items.AddRange(new object[] { StringTable.GetString559(), StringTable.GetString560() });
        CheckedListBox_BellSet.Location = new Point(608, 18);
        CheckedListBox_BellSet.Name = StringTable.GetString561();
        CheckedListBox_BellSet.Size = new Size(141, 34);
        CheckedListBox_BellSet.TabIndex = 16;
        CheckedListBox_BellSet.Visible = false;
        //
        // CheckedListBox_Print
        //
        CheckedListBox_Print.CheckOnClick = true;
        CheckedListBox_Print.ForeColor = Color.Black;
        CheckedListBox_Print.FormattingEnabled = true;
        CheckedListBox_Print.Items.AddRange(new object[] { StringTable.GetString562(), StringTable.GetString563() });
        CheckedListBox_Print.Location = new Point(297, 224);
        CheckedListBox_Print.Name = StringTable.GetString564();
        CheckedListBox_Print.Size = new Size(154, 34);
        CheckedListBox_Print.TabIndex = 11;
        CheckedListBox_Print.Visible = false;
        //
        // CheckedListBox_AttParam
        //
        CheckedListBox_AttParam.CheckOnClick = true;
        CheckedListBox_AttParam.ForeColor = Color.Black;
        CheckedListBox_AttParam.FormattingEnabled = true;
        CheckedListBox_AttParam.Items.AddRange(new object[] { StringTable.GetString565(), StringTable.GetString566(), StringTable.GetString567() });
        CheckedListBox_AttParam.Location = new Point(453, 216);
        CheckedListBox_AttParam.Name = StringTable.GetString568();
        CheckedListBox_AttParam.Size = new Size(154, 49);
        CheckedListBox_AttParam.TabIndex = 15;
        CheckedListBox_AttParam.Visible = false;
        //
        // CheckedListBox_USB
        //
        CheckedListBox_USB.CheckOnClick = true;
        CheckedListBox_USB.ForeColor = Color.Black;
        CheckedListBox_USB.FormattingEnabled = true;
        CheckedListBox_USB.Items.AddRange(new object[] { StringTable.GetString569(), StringTable.GetString570(), StringTable.GetString571() });
        CheckedListBox_USB.Location = new Point(453, 165);
        CheckedListBox_USB.Name = StringTable.GetString572();
        CheckedListBox_USB.Size = new Size(154, 49);
        CheckedListBox_USB.TabIndex = 14;
        CheckedListBox_USB.Visible = false;
        //
        // CheckedListBox_Data
        //
        CheckedListBox_Data.CheckOnClick = true;
        CheckedListBox_Data.ForeColor = Color.Black;
        CheckedListBox_Data.FormattingEnabled = true;
        CheckedListBox_Data.Items.AddRange(new object[] { StringTable.GetString573(), StringTable.GetString574(), StringTable.GetString575() });
        CheckedListBox_Data.Location = new Point(453, 114);
        CheckedListBox_Data.Name = StringTable.GetString576();
        CheckedListBox_Data.Size = new Size(154, 49);
        CheckedListBox_Data.TabIndex = 13;
        CheckedListBox_Data.Visible = false;
        //
        // CheckedListBox_Personalize
        //
        CheckedListBox_Personalize.CheckOnClick = true;
        CheckedListBox_Personalize.ForeColor = Color.Black;
        CheckedListBox_Personalize.FormattingEnabled = true;
        CheckedListBox_Personalize.Items.AddRange(new object[] { StringTable.GetString577(), StringTable.GetString578(), StringTable.GetString579(), StringTable.GetString580(), StringTable.GetString581(), StringTable.GetString582() });
        CheckedListBox_Personalize.Location = new Point(453, 18);
        CheckedListBox_Personalize.Name = StringTable.GetString583();
        CheckedListBox_Personalize.Size = new Size(154, 94);
        CheckedListBox_Personalize.TabIndex = 12;
        CheckedListBox_Personalize.Visible = false;
        //
        // chkSystem
        //
        chkSystem.CheckOnClick = true;
        chkSystem.ForeColor = Color.Black;
        chkSystem.FormattingEnabled = true;
        chkSystem.Items.AddRange(new object[] { StringTable.GetString584(), StringTable.GetString585(), StringTable.GetString586(), StringTable.GetString587(), StringTable.GetString588() });
        chkSystem.Location = new Point(297, 143);
        chkSystem.Name = StringTable.GetString589();
        chkSystem.Size = new Size(154, 79);
        chkSystem.TabIndex = 10;
        chkSystem.Visible = false;
        //
        // CheckedListBox_PCCommu
        //
        CheckedListBox_PCCommu.CheckOnClick = true;
        CheckedListBox_PCCommu.ForeColor = Color.Black;
        CheckedListBox_PCCommu.FormattingEnabled = true;
        CheckedListBox_PCCommu.Items.AddRange(new object[] { StringTable.GetString590(), StringTable.GetString591(), StringTable.GetString592(), StringTable.GetString593(), StringTable.GetString594(), StringTable.GetString595(), StringTable.GetString596() });
        CheckedListBox_PCCommu.Location = new Point(297, 18);
        CheckedListBox_PCCommu.Name = StringTable.GetString597();
        CheckedListBox_PCCommu.Size = new Size(154, 124);
        CheckedListBox_PCCommu.TabIndex = 9;
        CheckedListBox_PCCommu.Visible = false;
        //
        // CheckedListBox_Card
        //
        CheckedListBox_Card.CheckOnClick = true;
        CheckedListBox_Card.ForeColor = Color.Black;
        CheckedListBox_Card.FormattingEnabled = true;
        CheckedListBox_Card.Items.AddRange(new object[] { StringTable.GetString598(), StringTable.GetString599(), StringTable.GetString600(), StringTable.GetString601(), StringTable.GetString602() });
        CheckedListBox_Card.Location = new Point(139, 193);
        CheckedListBox_Card.Name = StringTable.GetString603();
        CheckedListBox_Card.Size = new Size(156, 79);
        CheckedListBox_Card.TabIndex = 8;
        CheckedListBox_Card.Visible = false;
        //
        // CheckedListBox_AccessControl
        //
        CheckedListBox_AccessControl.CheckOnClick = true;
        CheckedListBox_AccessControl.ForeColor = Color.Black;
        CheckedListBox_AccessControl.FormattingEnabled = true;
        CheckedListBox_AccessControl.Items.AddRange(new object[] { StringTable.GetString604(), StringTable.GetString605(), StringTable.GetString606(), StringTable.GetString607(), StringTable.GetString608(), StringTable.GetString609(), StringTable.GetString610() });
        CheckedListBox_AccessControl.Location = new Point(139, 68);
        CheckedListBox_AccessControl.Name = StringTable.GetString611();
        CheckedListBox_AccessControl.Size = new Size(156, 124);
        CheckedListBox_AccessControl.TabIndex = 7;
        CheckedListBox_AccessControl.Visible = false;
        //
        // CheckedListBox_UserMgnt
        //
        CheckedListBox_UserMgnt.CheckOnClick = true;
        CheckedListBox_UserMgnt.ForeColor = Color.Black;
        CheckedListBox_UserMgnt.FormattingEnabled = true;
        CheckedListBox_UserMgnt.Items.AddRange(new object[] { StringTable.GetString612(), StringTable.GetString613(), StringTable.GetString614() });
        CheckedListBox_UserMgnt.Location = new Point(139, 18);
        CheckedListBox_UserMgnt.Name = StringTable.GetString615();
        CheckedListBox_UserMgnt.Size = new Size(156, 49);
        CheckedListBox_UserMgnt.TabIndex = 6;
        CheckedListBox_UserMgnt.Visible = false;
        //
        // CheckedListBox_TopMenu
        //
        CheckedListBox_TopMenu.ForeColor = Color.Black;
        CheckedListBox_TopMenu.FormattingEnabled = true;
        CheckedListBox_TopMenu.Items.AddRange(new object[]
        {
            StringTable.GetString508(), StringTable.GetString509(), StringTable.GetString510(), StringTable.GetString497(),
            StringTable.GetString498(), StringTable.GetString499(), StringTable.GetString500(), StringTable.GetString501(),
            StringTable.GetString502(), StringTable.GetString503(), StringTable.GetString504(), StringTable.GetString505(),
            StringTable.GetString506(), StringTable.GetString507()
        });
        CheckedListBox_TopMenu.Location = new Point(6, 18);
        CheckedListBox_TopMenu.Name = StringTable.GetString616();
        CheckedListBox_TopMenu.Size = new Size(128, 259);
        CheckedListBox_TopMenu.TabIndex = 5;
        CheckedListBox_TopMenu.ItemCheck += new ItemCheckEventHandler(CheckedListBox_TopMenu_ItemCheck);
        CheckedListBox_TopMenu.SelectedIndexChanged += new EventHandler(CheckedListBox_TopMenu_SelectedIndexChanged);
        //
        // PictureBoxHeader
        //
        PictureBoxHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        PictureBoxHeader.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        PictureBoxHeader.Image = (Image)resources.GetObject(StringTable.GetString81());
        PictureBoxHeader.Location = new Point(0, 0);
        PictureBoxHeader.Name = StringTable.GetString82();
        PictureBoxHeader.Size = new Size(1245, 30);
        PictureBoxHeader.SizeMode = PictureBoxSizeMode.CenterImage;
        PictureBoxHeader.TabIndex = 76;
        PictureBoxHeader.TabStop = false;
        //
        // AppFunGroupBox
        //
        AppFunGroupBox.Controls.Add(LabelAppVersions);
        AppFunGroupBox.Controls.Add(LabelFunFlags);
        AppFunGroupBox.Controls.Add(TextBoxUserFunVersions);
        AppFunGroupBox.Controls.Add(TextBoxUserFunFlags);
        AppFunGroupBox.Controls.Add(ButtonGetAllAppFun);
        AppFunGroupBox.Location = new Point(6, 32);
        AppFunGroupBox.Name = StringTable.GetString617();
        AppFunGroupBox.Size = new Size(289, 360);
        AppFunGroupBox.TabIndex = 77;
        AppFunGroupBox.TabStop = false;
        AppFunGroupBox.Text = StringTable.GetString618();
        //
        // LabelAppVersions
        //
        LabelAppVersions.AutoSize = true;
        LabelAppVersions.ForeColor = Color.MidnightBlue;
        LabelAppVersions.Location = new Point(109, 20);
        LabelAppVersions.Name = StringTable.GetString619();
        LabelAppVersions.Size = new Size(111, 13);
        LabelAppVersions.TabIndex = 98;
        LabelAppVersions.Text = StringTable.GetString620();
        //
        // LabelFunFlags
        //
        LabelFunFlags.AutoSize = true;
        LabelFunFlags.ForeColor = Color.MidnightBlue;
        LabelFunFlags.Location = new Point(6, 20);
        LabelFunFlags.Name = StringTable.GetString621();
        LabelFunFlags.Size = new Size(64, 13);
        LabelFunFlags.TabIndex = 97;
        LabelFunFlags.Text = StringTable.GetString622();
        //
        // TextBoxUserFunVersions
        //
        TextBoxUserFunVersions.BackColor = Color.White;
        TextBoxUserFunVersions.ForeColor = Color.Black;
        TextBoxUserFunVersions.Location = new Point(112, 36);
        TextBoxUserFunVersions.Multiline = true;
        TextBoxUserFunVersions.Name = StringTable.GetString623();
        TextBoxUserFunVersions.ReadOnly = true;
        TextBoxUserFunVersions.ScrollBars = ScrollBars.Vertical;
        TextBoxUserFunVersions.Size = new Size(171, 284);
        TextBoxUserFunVersions.TabIndex = 96;
        //
        // TextBoxUserFunFlags
        //
        TextBoxUserFunFlags.BackColor = Color.White;
        TextBoxUserFunFlags.ForeColor = Color.Black;
        TextBoxUserFunFlags.Location = new Point(6, 36);
        TextBoxUserFunFlags.Multiline = true;
        TextBoxUserFunFlags.Name = StringTable.GetString624();
        TextBoxUserFunFlags.ReadOnly = true;
        TextBoxUserFunFlags.Size = new Size(100, 284);
        TextBoxUserFunFlags.TabIndex = 95;
        //
        // ButtonGetAllAppFun
        //
        ButtonGetAllAppFun.Location = new Point(6, 326);
        ButtonGetAllAppFun.Name = StringTable.GetString625();
        ButtonGetAllAppFun.Size = new Size(100, 23);
        ButtonGetAllAppFun.TabIndex = 0;
        ButtonGetAllAppFun.Text = StringTable.GetString626();
        toolTip.SetToolTip(ButtonGetAllAppFun, StringTable.GetString627());
        ButtonGetAllAppFun.UseVisualStyleBackColor = true;
        ButtonGetAllAppFun.Click += new EventHandler(GetAllAppFun_Click);
        //
        // toolTip
        //
        toolTip.ToolTipTitle = StringTable.GetString169();
        //
        // RolePermissionForm
        //
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1242, 397);
        Controls.Add(AppFunGroupBox);
        Controls.Add(PictureBoxHeader);
        Controls.Add(SDKGroupBox);
        ForeColor = Color.Black;
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject(StringTable.GetString86());
        MaximizeBox = false;
        Name = StringTable.GetString514();
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.GetString515();
        SDKGroupBox.ResumeLayout(false);
        SDKGroupBox.PerformLayout();
        MainGroupBox.ResumeLayout(false);
        MainGroupBox.PerformLayout();
        ((ISupportInitialize)PictureBoxLogo).EndInit();
        ((ISupportInitialize)PictureBoxHeader).EndInit();
        AppFunGroupBox.ResumeLayout(false);
        AppFunGroupBox.PerformLayout();
        ResumeLayout(false);
    }
}
