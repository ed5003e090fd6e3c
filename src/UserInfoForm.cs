/*
 * Runs a window that lists the user records held on a connected device and lets the operator read,
 * add, replace, count and delete them. btGetUsersInfo_Click fills UserTable from the device and
 * builds one list row per table row, so list index i and table row i name the same user.
 * btDeleteUsers_Click depends on that match. The SDK run condition read from DeviceConnection
 * picks one of two column layouts in the constructor, and the code that builds list subitems and
 * the code that reads them back must both follow that layout. Uploads and editor saves reload the
 * list afterward, and every device action first checks the connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class UserInfoForm : Form
{
    /// <summary>
    /// Holds the last table read from the device, or null before the first successful read. Its
    /// rows stay in the same order as lvUsers items, which is why the delete handler can find a row
    /// by its list item's Index.
    /// </summary>
    private DataTable UserTable = null;
    /// <summary>
    /// Owns ttMessages, which is created with this container, and is disposed in Dispose.
    /// </summary>
    private IContainer components;
    private ColumnHeader UID;
    private PictureBox pbTitle;
    private ColumnHeader PIN;
    private ColumnHeader Privilege;
    private Button btUploadUserInfo;
    private Button btRecordEditor;
    private ToolTip ttMessages;
    private ColumnHeader TZ;
    private ColumnHeader S;
    private ColumnHeader PW;
    private ColumnHeader CardNO;
    private PictureBox pbLogo;
    private Button btGetUsersInfo;
    private ListView lvUsers;
    private Button btClose;
    private ColumnHeader Group;
    private ColumnHeader F;
    private ColumnHeader H;
    private ColumnHeader IsGroupTz;
    private ColumnHeader verified;
    private ColumnHeader valid;
    private ColumnHeader VaildCount;
    private ColumnHeader StartTime;
    private ColumnHeader EndTime;
    private ColumnHeader TimeZone1;
    private ColumnHeader TimezZone2;
    private Button btGetRecordCount;
    private Button btDeleteUsers;
    private GroupBox gbUserInfo;
    private Label label7;
    private Label label6;
    private Label label5;
    private Label label4;
    private TextBox tbEndTime;
    private TextBox tbStartTime;
    private Label label3;
    private TextBox tbGroupNumber;
    private Label lbGroupNumber;
    private TextBox tbCardNumber;
    private Label lbCardNumber;
    private Label lbPrivilege;
    private ComboBox cbPrivilege;
    private Label lbPassword;
    private TextBox tbPassword;
    private TextBox tbUserName;
    private Label lbUserName;
    private TextBox tbUserID;
    private Label lbUserID;
    private ColumnHeader TimeZone3;
    /// <summary>
    /// Picker for the end date: its selection is written into tbEndTime, and tbEndTime_MouseClick
    /// toggles it.
    /// </summary>
    private MonthCalendar monthCalFD;
    /// <summary>
    /// Picker for the start date: its selection is written into tbStartTime, and
    /// tbStartTime_MouseClick toggles it.
    /// </summary>
    private MonthCalendar monthCalSD;
    #region Constructor
    public UserInfoForm()
    {
        InitializeComponent();
        // Index 0 is "Normal User", so an upload sends privilege "0" unless the operator picks
        // "Super Admin".
        cbPrivilege.SelectedIndex = 0;

        // With a connected device on run condition 0 or 1, the 19-column layout is cut to the 9
        // columns that btGetUsersInfo_Click fills in that case. If no device is connected here,
        // the full layout stays.
        if ((DeviceConnection.IsConnected() == true) && (DeviceConnection.GetSDKRunCondition() < 2))
        {
            // Removing at index 6 eight times drops TZ, Privilege, F, H, IsGroupTz, verified,
            // valid and VaildCount, because each removal shifts the next one into slot 6. That
            // leaves StartTime and EndTime at 6 and 7, and the three time-zone columns at 8 to 10.
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            lvUsers.Columns.Remove(lvUsers.Columns[6]);
            // Removing at index 8 three times drops TimeZone1, TimezZone2 and TimeZone3, which
            // leaves 8 columns.
            lvUsers.Columns.Remove(lvUsers.Columns[8]);
            lvUsers.Columns.Remove(lvUsers.Columns[8]);
            lvUsers.Columns.Remove(lvUsers.Columns[8]);

            // Appends a ninth column at index 8. In this layout the list code fills it from
            // SuperAuthorize.
            lvUsers.Columns.Add(StringTable.CachedText3498(), StringTable.CachedText3499(), 92, HorizontalAlignment.Right, 0);

            // Hiding cbPrivilege also acts as the layout marker: lvUsers_SelectedIndexChanged
            // tests its Visible flag to choose subitem indexes 6 and 7 instead of 14 and 15.
            lbPrivilege.Visible = false;
            this.cbPrivilege.Visible = false;
            label7.Visible = false;

            // Run condition 1 here, since the outer test already limits it to below 2, also
            // shrinks the window to 810 by 480. It then moves the group box, the date fields and
            // the buttons so they fit, and shifts both calendars 138 left and 50 up.
            if (DeviceConnection.GetSDKRunCondition() != 0)
            {
                Size = new Size(810, (int)(480));

                //Main Window
                pbTitle.Size = new Size(804, 30);
                lvUsers.Width = 794;

                gbUserInfo.Location = new Point(162, 318);
                gbUserInfo.Width = 637;

                label3.Location = new Point(label3.Location.X, 28);
                label5.Location = new Point(label5.Location.X, 28);

                tbStartTime.Location = new Point(tbStartTime.Location.X, 20);

                monthCalSD.Location = new Point(monthCalSD.Location.X - 138, monthCalSD.Location.Y - 50);
                label4.Location = new Point(label4.Location.X, 56);
                tbEndTime.Location = new Point(tbEndTime.Location.X, 49);
                label6.Location = new Point(label6.Location.X, 56);
                monthCalFD.Location = new Point(monthCalFD.Location.X - 138, monthCalFD.Location.Y - 50);

                btUploadUserInfo.Location = new Point(413, 76);
                btRecordEditor.Location = new Point(561, 76);

                btClose.Location = new Point(719, 426);
            }

        }
        // Runs after the layout choice, so the animations work on the final sizes and positions.
        AnimateControls();
    }
    #endregion
    #region ButtonClick
    private void btGetUsersInfo_Click(object sender, EventArgs e)
    {
        try
        {
            if (DeviceConnection.IsConnected() != true)
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // A negative result means failure, and the error detail is pulled separately.
            DataTable table;
            int isSuccess = GetUserInfoFromTerminal(out table);
            if (isSuccess < 0)
            {
                int errorCode = MessageDialog.PullLastError();
                MessageDialog.Show(StringTable.GetString7(), StringTable.CachedText3500() + errorCode.ToString() + "." + DeviceConnection.GetResultText(errorCode), "Error");
                return;
            }

            // UserTable is replaced only after a successful read, so on failure the previous table
            // and list stay as they were.
            UserTable = table;
            lvUsers.Items.Clear();
            // Clearing the inputs drops any values from a selection that no longer exists after
            // the reload.
            ClearTextBox();

            for (int i = 0; i < UserTable.Rows.Count; i++)
            {
                DataRow r = UserTable.Rows[i];
                ListViewItem lvItem = null;

                //UID
                if (UserTable.Columns["UID"] != null)
                {
                    // The first six subitems are UID, Pin, Name, Password, CardNo and Group. They
                    // fill columns 0 to 5, whose header texts are "UID", "Pin (User ID)", "User
                    // Name", "Password", "Card Number" and "Group". Any missing column shows "-".
                    lvItem = new ListViewItem(r["UID"].ToString());
                    if (UserTable.Columns["Pin"] != null)
                    {
                        lvItem.SubItems.Add(r["Pin"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Name"] != null)
                    {
                        lvItem.SubItems.Add(r["Name"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Password"] != null)
                    {
                        lvItem.SubItems.Add(r["Password"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["CardNo"] != null)
                    {
                        lvItem.SubItems.Add(r["CardNo"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Group"] != null)
                    {
                        lvItem.SubItems.Add(r["Group"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                }
                else
                {
                    //other terminal,no UID
                    lvItem = new ListViewItem("-");
                    // Rows from a table without a UID column get "-" in column 0 and the same five
                    // following fields, so the column count does not change.
                    if (UserTable.Columns["Pin"] != null)
                    {
                        lvItem.SubItems.Add(r["Pin"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Name"] != null)
                    {
                        lvItem.SubItems.Add(r["Name"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Password"] != null)
                    {
                        lvItem.SubItems.Add(r["Password"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["CardNo"] != null)
                    {
                        lvItem.SubItems.Add(r["CardNo"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    if (UserTable.Columns["Group"] != null)
                    {
                        lvItem.SubItems.Add(r["Group"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                }

                // Run condition 2 or higher adds eight subitems for columns 6 to 13, from TZ
                // through VaildCount, matching the full layout. Skipping them keeps the shorter
                // layout aligned at StartTime in column 6.
                if (DeviceConnection.GetSDKRunCondition() >= 2)
                {
                    //"TZ"
                    if (UserTable.Columns["TZ"] != null)
                    {
                        lvItem.SubItems.Add(r["TZ"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    //"Privilege"
                    string strPrivilege = "";
                    if (UserTable.Columns["Privilege"] != null)
                    {
                        strPrivilege = r["Privilege"].ToString().Trim();
                    }
                    else
                    {
                        strPrivilege = "-";
                    }
                    // Device privilege "0" displays as "Normal User" and "14" as "Super Admin".
                    // These are the same texts cbPrivilege offers, and btUploadUserInfo_Click maps
                    // them back to these codes. Any other value shows "Unknown", and a missing
                    // column keeps "-".
                    if (strPrivilege == "0")
                    {
                        strPrivilege = "Normal User";
                    }
                    else if (strPrivilege == "14")
                    {
                        strPrivilege = "Super Admin";
                    }
                    else if (strPrivilege != "-")
                    {
                        strPrivilege = "Unknown";
                    }
                    lvItem.SubItems.Add(strPrivilege);
                    //F
                    if (UserTable.Columns["f"] != null)
                    {
                        lvItem.SubItems.Add(r["f"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    //H
                    if (UserTable.Columns["h"] != null)
                    {
                        lvItem.SubItems.Add(r["h"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    //IsGroupTz
                    string strIsGroupTz = "";
                    if (UserTable.Columns["IsGroupTz"] != null)
                    {
                        strIsGroupTz = r["IsGroupTz"].ToString().Trim();
                    }
                    else
                    {
                        strIsGroupTz = "-";
                    }
                    // Only "0" shows "No". Any other value, including the "-" used for a missing
                    // column, shows "Yes".
                    if (strIsGroupTz == "0")
                    {
                        strIsGroupTz = "No";
                    }
                    else
                    {
                        strIsGroupTz = "Yes";
                    }
                    lvItem.SubItems.Add(strIsGroupTz);

                    //verified
                    if (UserTable.Columns["verified"] != null)
                    {
                        lvItem.SubItems.Add(r["verified"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }

                    //valid
                    string strvalid = "";
                    if (UserTable.Columns["valid"] != null)
                    {
                        strvalid = r["valid"].ToString().Trim();
                    }
                    else
                    {
                        strvalid = "-";
                    }
                    // Same rule as IsGroupTz: only "0" shows "No", so a missing valid column also
                    // shows "Yes".
                    if (strvalid == "0")
                    {
                        strvalid = "No";
                    }
                    else
                    {
                        strvalid = "Yes";
                    }
                    lvItem.SubItems.Add(strvalid);

                    //VaildCount
                    if (UserTable.Columns["VaildCount"] != null)
                    {
                        lvItem.SubItems.Add(r["VaildCount"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                }

                //StartTime
                if (UserTable.Columns["StartTime"] != null)
                {
                    lvItem.SubItems.Add(r["StartTime"].ToString());
                }
                else
                {
                    lvItem.SubItems.Add("-");
                }
                //EndTime
                if (UserTable.Columns["EndTime"] != null)
                {
                    lvItem.SubItems.Add(r["EndTime"].ToString());
                }
                else
                {
                    lvItem.SubItems.Add("-");
                }

                // The short layout gets one last subitem, SuperAuthorize, under the column added
                // in the constructor. The full layout gets the three time zones in columns 16 to
                // 18.
                if (DeviceConnection.GetSDKRunCondition() < 2)
                {
                    if (UserTable.Columns["SuperAuthorize"] != null)
                    {
                        lvItem.SubItems.Add(r["SuperAuthorize"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                }
                else
                {
                    //Timezone1
                    if (UserTable.Columns["Timezone1"] != null)
                    {
                        lvItem.SubItems.Add(r["Timezone1"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    //Timezone2
                    if (UserTable.Columns["Timezone2"] != null)
                    {
                        lvItem.SubItems.Add(r["Timezone2"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }
                    //Timezone3
                    if (UserTable.Columns["Timezone3"] != null)
                    {
                        lvItem.SubItems.Add(r["Timezone3"].ToString());
                    }
                    else
                    {
                        lvItem.SubItems.Add("-");
                    }

                }
                lvUsers.Items.Add(lvItem);
            }
        }
        catch (Exception ex)
        {
            // Any exception while reading or building the list is shown in a message box and not
            // rethrown. The list may then hold only the rows added before the failure.
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btDeleteUsers_Click(object sender, EventArgs e)
    {
        try
        {
            if (DeviceConnection.IsConnected() != true)
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // Nothing happens until a read has filled UserTable and at least one row is selected.
            if (UserTable != null)
            {
                if (lvUsers.SelectedItems.Count > 0)
                {
                    // Copy then Rows.Clear keeps UserTable's columns with no rows, so ImportRow
                    // can copy a row with the same schema into it.
                    DataTable newTable = UserTable.Copy();
                    newTable.Rows.Clear();
                    // Walks the selection from last to first, so removing a list item does not
                    // shift the indexes of items still to be handled. For example, with items 2
                    // and 5 selected, item 5 goes first and item 2 keeps its index.
                    for (int i = lvUsers.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem lvItem = lvUsers.Items[lvUsers.SelectedItems[i].Index];

                        // Cleared on each pass, so every delete call carries exactly one row.
                        newTable.Rows.Clear();
                        newTable.ImportRow(UserTable.Rows[lvItem.Index]);
                        int isSuccess = DeleteUserInfoFromTerminal(newTable, 200);
                        // A failed delete leaves that user in both the table and the list, shows
                        // the row's key value and the error text, and moves on to the next
                        // selected item.
                        if (isSuccess < 0)
                        {
                            MessageDialog.Show(StringTable.GetString7(), StringTable.CachedText3501() + UserTable.Rows[lvItem.Index][StringTable.GetString161()]
                                + StringTable.GetString1888()
                                + isSuccess.ToString() + "." + DeviceConnection.GetResultText(isSuccess),
                                "Error");
                        }
                        else
                        {
                            // The table row and the list item are removed together, which keeps
                            // list index i and table row i on the same user.
                            UserTable.Rows[lvItem.Index].Delete();
                            lvUsers.Items[lvItem.Index].Remove();
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btUploadUserInfo_Click(object sender, EventArgs e)
    {
        try
        {
            if (DeviceConnection.IsConnected() != true)
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            //*** Start Check User Input
            if (tbUserID.Text.Trim() == "")
            {
                // Pin is the only field checked before upload. The KeyPress filters have already
                // limited typed input to digits.
                MessageDialog.Show("Value required", "Please select the UserID first!", "Alert");
                return;
            }
            //*** End Check User Input

            DataTable dt = new DataTable();
            // Columns are added in the same order as the values passed to Rows.Add below, because
            // Rows.Add fills the columns by position.
            dt.Columns.Add("CardNo");
            dt.Columns.Add("Pin");
            dt.Columns.Add("Name");
            dt.Columns.Add("Password");
            dt.Columns.Add("Group");
            dt.Columns.Add("StartTime");
            dt.Columns.Add("EndTime");

            List<string> columns;
            if (DeviceConnection.GetSDKRunCondition() >= 2)
            {
                dt.Columns.Add("Privilege");
                // Only "Super Admin" maps to "14". Every other combo text is sent as "0".
                string strPrivilege = "0";
                if (cbPrivilege.Text == "Super Admin")
                    strPrivilege = "14";

                // This names list has to list the same columns, in the same order, as dt.
                columns = new List<string> { "CardNo", "Pin", "Name", "Password", "Group", "StartTime", "EndTime", "Privilege" };
                dt.Rows.Add(tbCardNumber.Text.Trim(),
                                    tbUserID.Text.Trim(),
                                    tbUserName.Text.Trim(),
                                    tbPassword.Text.Trim(),
                                    tbGroupNumber.Text.Trim(),
                                    tbStartTime.Text.Trim(),
                                    tbEndTime.Text.Trim(),
                                    strPrivilege);

            }
            else
            {
                // Below run condition 2 no Privilege column is sent, which matches the hidden
                // privilege box.
                columns = new List<string> { "CardNo", "Pin", "Name", "Password", "Group", "StartTime", "EndTime" };
                dt.Rows.Add(tbCardNumber.Text.Trim(),
                    tbUserID.Text.Trim(),
                    tbUserName.Text.Trim(),
                    tbPassword.Text.Trim(),
                    tbGroupNumber.Text.Trim(),
                    tbStartTime.Text.Trim(),
                    tbEndTime.Text.Trim());
            }

            {
                int timeOut = 200;
                // A result of 0 or more is success, and a negative value is an error code that
                // GetResultText turns into text.
                int y = MessageDialog.SetDeviceData("User", columns, dt, timeOut, "");
                if (y >= 0)
                {
                    MessageDialog.Show("Success", "Upload User Info (SetDeviceData) operation successfull!", "Success");
                    // Reloads the list so it shows the device state after the write. This also
                    // clears the input fields.
                    btGetUsersInfo_Click(sender, e);
                }
                else
                {
                    MessageDialog.Show("Error", "Upload User Info (SetDeviceData) operation failed! Error Code = " + y.ToString() + "." + DeviceConnection.GetResultText(y), "Error");
                }
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    /// <summary>
    /// Opens the table record editor on a new user record. The record it builds on OK is written
    /// as it stands, so a Pin already on the device replaces that user.
    /// </summary>
    private void btRecordEditor_Click(object sender, EventArgs e)
    {
        try
        {
            if (DeviceConnection.IsConnected() != true)
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // The editor form is disposed by the using block once the dialog closes and its result
            // has been read.
            using (MainForm4 editor = new MainForm4(DeviceConnection.GetSDKRunCondition(), "User", null, 0))
            {
                editor.ShowDialog(this);
                // If IsActive is not true after the dialog closes, nothing is written.
                if (editor.IsActive != true)
                    return;
                // Sends the editor's LogBuilder text as the record data. This is a different call
                // from the table-based MessageDialog.SetDeviceData used by the upload button.
                int y = DeviceConnection.SetDeviceData("User", editor.LogBuilder.ToString(), "");
                if (y < 0)
                {
                    MessageDialog.Show("Error", "Save User Record (SetDeviceData) operation failed! Error Code = " + y.ToString() + "." + DeviceConnection.GetResultText(y), "Error");
                    return;
                }
                MessageDialog.Show("Success", "Save User Record (SetDeviceData) operation successfull!", "Success");
                // Reloads the list so the saved record appears.
                btGetUsersInfo_Click(sender, e);
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btGetRecordCount_Click(object sender, EventArgs e)
    {
        try
        {
            if (DeviceConnection.IsConnected() != true)
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            int count = 0;

            // The count is requested only when a non-zero connection handle exists. A zero handle
            // reports a failed connection even though IsConnected passed.
            if (IntPtr.Zero != DeviceConnection.GetDeviceConnectionHandle())
            {
                // A count of 0 or more is the number of records, and a negative count is an error
                // code.
                count = MessageDialog.PullGetDeviceDataCount(DeviceConnection.GetDeviceConnectionHandle(), StringTable.LookupString1104(), "*", "");
                if (count >= 0)
                {
                    MessageDialog.Show("Success", "GetDeviceDataCount operation successfull!\r\nTotal 'user' Table registered records: " + count.ToString(), "Success");
                }
                else
                {
                    MessageDialog.Show("Error", "GetDeviceDataCount operation failed!\r\nError Code = " + count.ToString() + "." + DeviceConnection.GetResultText(count), "Error");
                }
            }
            else
            {
                MessageDialog.Show("Error", "Connection to Controller failed!", "Error");
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btClose_Click(object sender, EventArgs e)
    {
        Close();
    }
    #endregion
    #region Event
    void UserInfoForm_MouseHover(object sender, EventArgs e)
    {
        // On hover the list's tooltip shows the current number of rows, and the title is blanked
        // for that message.
        ttMessages.SetToolTip(this.lvUsers, StringTable.GetString1246() + lvUsers.Items.Count.ToString());
        ttMessages.ToolTipTitle = "";
    }

    void UserInfoForm_MouseLeave(object sender, EventArgs e)
    {
        ttMessages.SetToolTip(this.lvUsers, "");
        // Restores the "Function:" title set in InitializeComponent, which the button tooltips
        // use.
        ttMessages.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Empties every input and sets the privilege back to "Normal User". It is called after a
    /// reload and when the selection becomes empty.
    /// </summary>
    private void ClearTextBox()
    {
        tbUserID.Text = "";
        tbPassword.Text = "";
        tbCardNumber.Text = "";
        tbGroupNumber.Text = "";
        tbUserName.Text = "";
        tbStartTime.Text = "";
        tbEndTime.Text = "";
        cbPrivilege.SelectedIndex = 0;
    }

    private void lvUsers_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            if (lvUsers.SelectedItems.Count > 0)
            {
                // Subitem 1 is Pin, 2 Name, 3 Password, 4 CardNo and 5 Group in both layouts.
                tbUserID.Text = lvUsers.SelectedItems[0].SubItems[1].Text.Trim();
                tbPassword.Text = lvUsers.SelectedItems[0].SubItems[3].Text.Trim();
                tbCardNumber.Text = lvUsers.SelectedItems[0].SubItems[4].Text.Trim();
                tbGroupNumber.Text = lvUsers.SelectedItems[0].SubItems[5].Text.Trim();
                tbUserName.Text = lvUsers.SelectedItems[0].SubItems[2].Text.Trim();
                // A visible privilege box means the full layout, where start and end times sit at
                // 14 and 15 and privilege text at 7. Otherwise they sit at 6 and 7.
                if (cbPrivilege.Visible == true)
                {
                    tbStartTime.Text = lvUsers.SelectedItems[0].SubItems[14].Text.Trim();
                    tbEndTime.Text = lvUsers.SelectedItems[0].SubItems[15].Text.Trim();
                    cbPrivilege.Text = lvUsers.SelectedItems[0].SubItems[7].Text.Trim();
                }
                else
                {
                    tbStartTime.Text = lvUsers.SelectedItems[0].SubItems[6].Text.Trim();
                    tbEndTime.Text = lvUsers.SelectedItems[0].SubItems[7].Text.Trim();
                }
            }
            else
            {
                ClearTextBox();
            }
        }
        catch
        { }
    }
    /// <summary>
    /// Hides the end-date calendar first, then toggles the start-date one, so at most one calendar
    /// is open at a time.
    /// </summary>
    private void tbStartTime_MouseClick(object sender, MouseEventArgs e)
    {
        monthCalFD.Visible = false;

        if (monthCalSD.Visible == true)
        {
            monthCalSD.Visible = false;
        }
        else
        {
            monthCalSD.Visible = true;
        }
    }

    /// <summary>
    /// Control characters such as Backspace pass through. Any other non-digit keystroke is marked
    /// handled, so it never reaches the box. The other five numeric fields use the same filter.
    /// </summary>
    private void tbUserID_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void tbCardNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void tbGroupNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void tbStartTime_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void tbEndTime_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;
        if (Char.IsDigit(e.KeyChar) == false)
            e.Handled = true;
    }

    private void monthCalSD_DateSelected(object sender, DateRangeEventArgs e)
    {
        // Writes the date as a four-digit year followed by two-digit month and day, eight digits
        // in all. That fills tbStartTime's MaxLength of 8 and passes its digit-only filter.
        this.tbStartTime.Text = monthCalSD.SelectionStart.Date.Year.ToString("D4")
                                + monthCalSD.SelectionStart.Date.Month.ToString("D2")
                                + monthCalSD.SelectionStart.Date.Day.ToString("D2");
        this.monthCalSD.Visible = false;
        this.tbStartTime.Focus();
    }

    /// <summary>
    /// The calendar closes as soon as the pointer leaves it, without changing the date text.
    /// </summary>
    private void monthCalSD_MouseLeave(object sender, EventArgs e)
    {
        this.monthCalSD.Visible = false;
    }

    private void monthCalFD_DateSelected(object sender, DateRangeEventArgs e)
    {
        // Uses the same eight-digit year, month, day format as the start date.
        this.tbEndTime.Text = monthCalFD.SelectionStart.Date.Year.ToString("D4")
                                + monthCalFD.SelectionStart.Date.Month.ToString("D2")
                                + monthCalFD.SelectionStart.Date.Day.ToString("D2");
        this.monthCalFD.Visible = false;
        this.tbEndTime.Focus();
    }

    private void monthCalFD_MouseLeave(object sender, EventArgs e)
    {
        this.monthCalFD.Visible = false;
    }

    /// <summary>
    /// Mirror of tbStartTime_MouseClick: closes the start-date calendar, then toggles the end-date
    /// one.
    /// </summary>
    private void tbEndTime_MouseClick(object sender, MouseEventArgs e)
    {
        monthCalSD.Visible = false;
        if (this.monthCalFD.Visible == true)
        {
            this.monthCalFD.Visible = false;
        }
        else
        {
            this.monthCalFD.Visible = true;
        }
    }
    #endregion
    #region Terminal
    /// <summary>
    /// Reads the user table that btUploadUserInfo_Click writes, every field of every row, into
    /// table. A negative return is an error code, and exceptions propagate to the caller.
    /// </summary>
    private int GetUserInfoFromTerminal(out DataTable table)
    {
        return MessageDialog.GetDeviceData("User", out table, "*", "", "");
    }

    /// <summary>
    /// Deletes by the single key column named by StringTable.GetString161. btDeleteUsers_Click
    /// shows that same column in its failure message. The rows in table must include that column,
    /// and exceptions from the call reach the caller.
    /// </summary>
    private int DeleteUserInfoFromTerminal(DataTable table, int timeOut = 200)
    {
        int result = -5000;
        try
        {
            List<string> columns = new List<string> { StringTable.GetString161() };
            result = MessageDialog.DeleteDeviceData(StringTable.CachedText3502(), columns, table, timeOut, "");
        }
        catch (Exception)
        {
            throw;
        }
        return result;
    }
    #endregion
    #region Animation
    /// <summary>
    /// Nothing animates when MessageDialog.AnimationsEnabled is false. Otherwise the list and the
    /// title are hidden and handed to their own FadeAnimator with a 0.06 interval. The logo is
    /// animated only at run condition 2 or higher.
    /// </summary>
    private void AnimateControls()
    {
        if (!MessageDialog.AnimationsEnabled)
            return;

        FadeAnimator listAnimator = new FadeAnimator();
        listAnimator.SetStyle(BoxStyle.CreateDiagonal());
        listAnimator.SetInterval(0.06f);
        lvUsers.Visible = false;
        listAnimator.Animate(lvUsers, false, null);

        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.SetStyle(BoxStyle.CreateVertical());
        titleAnimator.SetInterval(0.06f);
        pbTitle.Visible = false;
        titleAnimator.Animate(pbTitle, false, null);

        if (DeviceConnection.GetSDKRunCondition() < 2)
            return;

        FadeAnimator logoAnimator = new FadeAnimator();
        logoAnimator.SetStyle(BoxStyle.CreateFaded());
        logoAnimator.SetInterval(0.06f);
        pbLogo.Visible = false;
        logoAnimator.Animate(pbLogo, false, null);
    }
    #endregion
    #region Disposal
    /// <summary>
    /// Disposes the component container, and with it the tooltip, before the base form disposes its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    #endregion
    /// <summary>
    /// Builds the controls with layout suspended. The order of the AnimateRange call is replaced
    /// here: the column order in lvUsers.Columns.AddRange fixes the subitem indexes that the
    /// constructor's removals, the list filling and the selection handler all rely on.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserInfoForm));
        this.UID = new System.Windows.Forms.ColumnHeader();
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.Group = new System.Windows.Forms.ColumnHeader();
        this.PW = new System.Windows.Forms.ColumnHeader();
        this.btUploadUserInfo = new System.Windows.Forms.Button();
        this.btRecordEditor = new System.Windows.Forms.Button();
        this.TZ = new System.Windows.Forms.ColumnHeader();
        this.S = new System.Windows.Forms.ColumnHeader();
        this.PIN = new System.Windows.Forms.ColumnHeader();
        this.CardNO = new System.Windows.Forms.ColumnHeader();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.btGetUsersInfo = new System.Windows.Forms.Button();
        this.ttMessages = new System.Windows.Forms.ToolTip(this.components);
        this.btGetRecordCount = new System.Windows.Forms.Button();
        this.btDeleteUsers = new System.Windows.Forms.Button();
        this.lvUsers = new System.Windows.Forms.ListView();
        this.Privilege = new System.Windows.Forms.ColumnHeader();
        this.F = new System.Windows.Forms.ColumnHeader();
        this.H = new System.Windows.Forms.ColumnHeader();
        this.IsGroupTz = new System.Windows.Forms.ColumnHeader();
        this.verified = new System.Windows.Forms.ColumnHeader();
        this.valid = new System.Windows.Forms.ColumnHeader();
        this.VaildCount = new System.Windows.Forms.ColumnHeader();
        this.StartTime = new System.Windows.Forms.ColumnHeader();
        this.EndTime = new System.Windows.Forms.ColumnHeader();
        this.TimeZone1 = new System.Windows.Forms.ColumnHeader();
        this.TimezZone2 = new System.Windows.Forms.ColumnHeader();
        this.TimeZone3 = new System.Windows.Forms.ColumnHeader();
        this.btClose = new System.Windows.Forms.Button();
        this.gbUserInfo = new System.Windows.Forms.GroupBox();
        this.label7 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.tbEndTime = new System.Windows.Forms.TextBox();
        this.tbStartTime = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.tbGroupNumber = new System.Windows.Forms.TextBox();
        this.lbGroupNumber = new System.Windows.Forms.Label();
        this.tbCardNumber = new System.Windows.Forms.TextBox();
        this.lbCardNumber = new System.Windows.Forms.Label();
        this.lbPrivilege = new System.Windows.Forms.Label();
        this.cbPrivilege = new System.Windows.Forms.ComboBox();
        this.lbPassword = new System.Windows.Forms.Label();
        this.tbPassword = new System.Windows.Forms.TextBox();
        this.tbUserName = new System.Windows.Forms.TextBox();
        this.lbUserName = new System.Windows.Forms.Label();
        this.tbUserID = new System.Windows.Forms.TextBox();
        this.lbUserID = new System.Windows.Forms.Label();
        this.monthCalFD = new System.Windows.Forms.MonthCalendar();
        this.monthCalSD = new System.Windows.Forms.MonthCalendar();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.gbUserInfo.SuspendLayout();
        this.SuspendLayout();
        // 
        // UID
        // 
        this.UID.Text = "Card Number";
        this.UID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.UID.Width = 76;
        // 
        // pbTitle
        // 
        this.pbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(1274, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 65;
        this.pbTitle.TabStop = false;
        // 
        // Group
        // 
        this.Group.Text = "Group";
        this.Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.Group.Width = 42;
        // 
        // PW
        // 
        this.PW.Text = "Password";
        this.PW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.PW.Width = 62;
        // 
        // btUploadUserInfo
        // 
        this.btUploadUserInfo.Location = new System.Drawing.Point(719, 74);
        this.btUploadUserInfo.Name = "btUploadUserInfo";
        this.btUploadUserInfo.Size = new System.Drawing.Size(142, 23);
        this.btUploadUserInfo.TabIndex = 11;
        this.btUploadUserInfo.Text = "Upload User Info";
        this.ttMessages.SetToolTip(this.btUploadUserInfo, "SetDeviceData(IntPtr h, \"User\", string data, \"\")");
        this.btUploadUserInfo.UseVisualStyleBackColor = true;
        this.btUploadUserInfo.Click += new System.EventHandler(this.btUploadUserInfo_Click);
        // 
        // btRecordEditor
        // 
        this.btRecordEditor.Location = new System.Drawing.Point(786, 45);
        this.btRecordEditor.Name = "btRecordEditor";
        this.btRecordEditor.Size = new System.Drawing.Size(75, 23);
        this.btRecordEditor.TabIndex = 12;
        this.btRecordEditor.Text = "Editor...";
        this.ttMessages.SetToolTip(this.btRecordEditor, "Type a user record in the table record editor and save it");
        this.btRecordEditor.UseVisualStyleBackColor = true;
        this.btRecordEditor.Click += new System.EventHandler(this.btRecordEditor_Click);
        // 
        // TZ
        // 
        this.TZ.Text = "Time Zone";
        this.TZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.TZ.Width = 72;
        // 
        // S
        // 
        this.S.Text = "UID";
        this.S.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.S.Width = 42;
        // 
        // PIN
        // 
        this.PIN.Text = "Pin (User ID)";
        this.PIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.PIN.Width = 76;
        // 
        // CardNO
        // 
        this.CardNO.Text = "User Name";
        this.CardNO.Width = 122;
        // 
        // pbLogo
        // 
        this.pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
        this.pbLogo.InitialImage = null;
        this.pbLogo.Location = new System.Drawing.Point(1107, 333);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(162, 50);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbLogo.TabIndex = 66;
        this.pbLogo.TabStop = false;
        // 
        // btGetUsersInfo
        // 
        this.btGetUsersInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btGetUsersInfo.Location = new System.Drawing.Point(12, 331);
        this.btGetUsersInfo.Name = "btGetUsersInfo";
        this.btGetUsersInfo.Size = new System.Drawing.Size(142, 23);
        this.btGetUsersInfo.TabIndex = 0;
        this.btGetUsersInfo.Text = "Get Users Info";
        this.ttMessages.SetToolTip(this.btGetUsersInfo, "GetDeviceData(IntPtr h, ref byte buffer, int buffersize, \"user\", \"*\", \"\", \"\");");
        this.btGetUsersInfo.UseVisualStyleBackColor = true;
        this.btGetUsersInfo.Click += new System.EventHandler(this.btGetUsersInfo_Click);
        this.ttMessages.ToolTipTitle = "Function:";
        // 
        // btGetRecordCount
        // 
        this.btGetRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btGetRecordCount.Location = new System.Drawing.Point(12, 360);
        this.btGetRecordCount.Name = "btGetRecordCount";
        this.btGetRecordCount.Size = new System.Drawing.Size(142, 23);
        this.btGetRecordCount.TabIndex = 1;
        this.btGetRecordCount.Text = "Get Users Record Count";
        this.ttMessages.SetToolTip(this.btGetRecordCount, "GetDeviceDataCount(IntPtr h, \"user\", \"*\", \"\")");
        this.btGetRecordCount.UseVisualStyleBackColor = true;
        this.btGetRecordCount.Click += new System.EventHandler(this.btGetRecordCount_Click);
        // 
        // btDeleteUsers
        // 
        this.btDeleteUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btDeleteUsers.Location = new System.Drawing.Point(12, 390);
        this.btDeleteUsers.Name = "btDeleteUsers";
        this.btDeleteUsers.Size = new System.Drawing.Size(142, 23);
        this.btDeleteUsers.TabIndex = 2;
        this.btDeleteUsers.Text = "Delete Selected Users";
        this.ttMessages.SetToolTip(this.btDeleteUsers, "DeleteDeviceData(IntPtr h, \"User\", string data, \"\")");
        this.btDeleteUsers.UseVisualStyleBackColor = true;
        this.btDeleteUsers.Click += new System.EventHandler(this.btDeleteUsers_Click);
        // 
        // lvUsers
        // 
        this.lvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.S,
        this.PIN,
        this.CardNO,
        this.PW,
        this.UID,
        this.Group,
        this.TZ,
        this.Privilege,
        this.F,
        this.H,
        this.IsGroupTz,
        this.verified,
        this.valid,
        this.VaildCount,
        this.StartTime,
        this.EndTime,
        this.TimeZone1,
        this.TimezZone2,
        this.TimeZone3});
        this.lvUsers.FullRowSelect = true;
        this.lvUsers.GridLines = true;
        this.lvUsers.Location = new System.Drawing.Point(5, 30);
        this.lvUsers.Name = "lvUsers";
        this.lvUsers.Size = new System.Drawing.Size(1264, 282);
        this.lvUsers.TabIndex = 12;
        this.lvUsers.UseCompatibleStateImageBehavior = false;
        this.lvUsers.View = System.Windows.Forms.View.Details;
        this.lvUsers.SelectedIndexChanged += new System.EventHandler(this.lvUsers_SelectedIndexChanged);
        this.lvUsers.MouseLeave += new System.EventHandler(this.UserInfoForm_MouseLeave);
        this.lvUsers.MouseHover += new System.EventHandler(this.UserInfoForm_MouseHover);
        // 
        // Privilege
        // 
        this.Privilege.Text = "Privilege";
        this.Privilege.Width = 92;
        // 
        // F
        // 
        this.F.Text = "F";
        this.F.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.F.Width = 22;
        // 
        // H
        // 
        this.H.Text = "H";
        this.H.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.H.Width = 22;
        // 
        // IsGroupTz
        // 
        this.IsGroupTz.Text = "Is Group TZ";
        this.IsGroupTz.Width = 72;
        // 
        // verified
        // 
        this.verified.Text = "Verified";
        this.verified.Width = 52;
        // 
        // valid
        // 
        this.valid.Text = "Valid";
        this.valid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.valid.Width = 38;
        // 
        // VaildCount
        // 
        this.VaildCount.Text = "Valid Count";
        this.VaildCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.VaildCount.Width = 72;
        // 
        // StartTime
        // 
        this.StartTime.Text = "Start Time";
        this.StartTime.Width = 82;
        // 
        // EndTime
        // 
        this.EndTime.Text = "End Time";
        this.EndTime.Width = 82;
        // 
        // TimeZone1
        // 
        this.TimeZone1.Text = "Time Zone 1";
        this.TimeZone1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.TimeZone1.Width = 72;
        // 
        // TimezZone2
        // 
        this.TimezZone2.Text = "Time Zone 2";
        this.TimezZone2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.TimezZone2.Width = 72;
        // 
        // TimeZone3
        // 
        this.TimeZone3.Text = "Time Zone 3";
        this.TimeZone3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.TimeZone3.Width = 72;
        // 
        // btClose
        // 
        this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btClose.ForeColor = System.Drawing.Color.Black;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btClose.Location = new System.Drawing.Point(1194, 401);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 12;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        // 
        // gbUserInfo
        // 
        this.gbUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.gbUserInfo.Controls.Add(this.label7);
        this.gbUserInfo.Controls.Add(this.label6);
        this.gbUserInfo.Controls.Add(this.label5);
        this.gbUserInfo.Controls.Add(this.label4);
        this.gbUserInfo.Controls.Add(this.tbEndTime);
        this.gbUserInfo.Controls.Add(this.tbStartTime);
        this.gbUserInfo.Controls.Add(this.label3);
        this.gbUserInfo.Controls.Add(this.tbGroupNumber);
        this.gbUserInfo.Controls.Add(this.lbGroupNumber);
        this.gbUserInfo.Controls.Add(this.tbCardNumber);
        this.gbUserInfo.Controls.Add(this.lbCardNumber);
        this.gbUserInfo.Controls.Add(this.lbPrivilege);
        this.gbUserInfo.Controls.Add(this.cbPrivilege);
        this.gbUserInfo.Controls.Add(this.lbPassword);
        this.gbUserInfo.Controls.Add(this.btUploadUserInfo);
        this.gbUserInfo.Controls.Add(this.btRecordEditor);
        this.gbUserInfo.Controls.Add(this.tbPassword);
        this.gbUserInfo.Controls.Add(this.tbUserName);
        this.gbUserInfo.Controls.Add(this.lbUserName);
        this.gbUserInfo.Controls.Add(this.tbUserID);
        this.gbUserInfo.Controls.Add(this.lbUserID);
        this.gbUserInfo.Location = new System.Drawing.Point(192, 318);
        this.gbUserInfo.Name = "gbUserInfo";
        this.gbUserInfo.Size = new System.Drawing.Size(867, 106);
        this.gbUserInfo.TabIndex = 80;
        this.gbUserInfo.TabStop = false;
        this.gbUserInfo.Text = "User Information";
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label7.Location = new System.Drawing.Point(519, 28);
        this.label7.Name = StringTable.CachedText3503();
        this.label7.Size = new System.Drawing.Size(295, 13);
        this.label7.TabIndex = 31;
        this.label7.Text = StringTable.CachedText3504();
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label6.Location = new System.Drawing.Point(519, 84);
        this.label6.Name = StringTable.GetString1715();
        this.label6.Size = new System.Drawing.Size(113, 13);
        this.label6.TabIndex = 29;
        this.label6.Text = StringTable.CachedText3505();
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label5.Location = new System.Drawing.Point(519, 52);
        this.label5.Name = StringTable.GetString1720();
        this.label5.Size = new System.Drawing.Size(113, 13);
        this.label5.TabIndex = 26;
        this.label5.Text = StringTable.CachedText3505();
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(351, 84);
        this.label4.Name = StringTable.CachedText3506();
        this.label4.Size = new System.Drawing.Size(52, 13);
        this.label4.TabIndex = 28;
        this.label4.Text = StringTable.CachedText3507();
        // 
        // tbEndTime
        // 
        this.tbEndTime.Location = new System.Drawing.Point(413, 77);
        this.tbEndTime.MaxLength = 8;
        this.tbEndTime.Name = StringTable.CachedText3508();
        this.tbEndTime.Size = new System.Drawing.Size(100, 20);
        this.tbEndTime.TabIndex = 10;
        this.tbEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbEndTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbEndTime_MouseClick);
        this.tbEndTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEndTime_KeyPress);
        // 
        // tbStartTime
        // 
        this.tbStartTime.Location = new System.Drawing.Point(413, 49);
        this.tbStartTime.MaxLength = 8;
        this.tbStartTime.Name = StringTable.CachedText3509();
        this.tbStartTime.Size = new System.Drawing.Size(100, 20);
        this.tbStartTime.TabIndex = 8;
        this.tbStartTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbStartTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbStartTime_MouseClick);
        this.tbStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartTime_KeyPress);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(352, 56);
        this.label3.Name = StringTable.CachedText3510();
        this.label3.Size = new System.Drawing.Size(55, 13);
        this.label3.TabIndex = 25;
        this.label3.Text = StringTable.GetString1726();
        // 
        // tbGroupNumber
        // 
        this.tbGroupNumber.Location = new System.Drawing.Point(241, 49);
        this.tbGroupNumber.MaxLength = 1;
        this.tbGroupNumber.Name = StringTable.CachedText3511();
        this.tbGroupNumber.Size = new System.Drawing.Size(32, 20);
        this.tbGroupNumber.TabIndex = 7;
        this.tbGroupNumber.Text = "1";
        this.tbGroupNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbGroupNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGroupNumber_KeyPress);
        // 
        // lbGroupNumber
        // 
        this.lbGroupNumber.AutoSize = true;
        this.lbGroupNumber.Location = new System.Drawing.Point(197, 52);
        this.lbGroupNumber.Name = "lbGroupNumber";
        this.lbGroupNumber.Size = new System.Drawing.Size(36, 13);
        this.lbGroupNumber.TabIndex = 24;
        this.lbGroupNumber.Text = "Group";
        // 
        // tbCardNumber
        // 
        this.tbCardNumber.Location = new System.Drawing.Point(81, 49);
        this.tbCardNumber.MaxLength = 9;
        this.tbCardNumber.Name = "tbCardNumber";
        this.tbCardNumber.Size = new System.Drawing.Size(76, 20);
        this.tbCardNumber.TabIndex = 6;
        this.tbCardNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbCardNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCardNumber_KeyPress);
        // 
        // lbCardNumber
        // 
        this.lbCardNumber.AutoSize = true;
        this.lbCardNumber.Location = new System.Drawing.Point(5, 54);
        this.lbCardNumber.Name = "lbCardNumber";
        this.lbCardNumber.Size = new System.Drawing.Size(69, 13);
        this.lbCardNumber.TabIndex = 23;
        this.lbCardNumber.Text = "Card Number";
        // 
        // lbPrivilege
        // 
        this.lbPrivilege.AutoSize = true;
        this.lbPrivilege.Location = new System.Drawing.Point(357, 28);
        this.lbPrivilege.Name = "lbPrivilege";
        this.lbPrivilege.Size = new System.Drawing.Size(47, 13);
        this.lbPrivilege.TabIndex = 22;
        this.lbPrivilege.Text = "Privilege";
        // 
        // cbPrivilege
        // 
        this.cbPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPrivilege.Items.AddRange(new object[] {
        "Normal User",
        "Super Admin"});
        this.cbPrivilege.Location = new System.Drawing.Point(413, 20);
        this.cbPrivilege.Name = "cbPrivilege";
        this.cbPrivilege.Size = new System.Drawing.Size(94, 21);
        this.cbPrivilege.TabIndex = 5;
        // 
        // lbPassword
        // 
        this.lbPassword.AutoSize = true;
        this.lbPassword.Location = new System.Drawing.Point(179, 28);
        this.lbPassword.Name = "lbPassword";
        this.lbPassword.Size = new System.Drawing.Size(53, 13);
        this.lbPassword.TabIndex = 21;
        this.lbPassword.Text = "Password";
        // 
        // tbPassword
        // 
        this.tbPassword.Location = new System.Drawing.Point(241, 20);
        this.tbPassword.MaxLength = 8;
        this.tbPassword.Name = "tbPassword";
        this.tbPassword.Size = new System.Drawing.Size(95, 20);
        this.tbPassword.TabIndex = 4;
        this.tbPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
        // 
        // tbUserName
        // 
        this.tbUserName.Location = new System.Drawing.Point(81, 77);
        this.tbUserName.MaxLength = 24;
        this.tbUserName.Name = "tbUserName";
        this.tbUserName.Size = new System.Drawing.Size(255, 20);
        this.tbUserName.TabIndex = 9;
        // 
        // lbUserName
        // 
        this.lbUserName.AutoSize = true;
        this.lbUserName.Location = new System.Drawing.Point(14, 84);
        this.lbUserName.Name = "lbUserName";
        this.lbUserName.Size = new System.Drawing.Size(60, 13);
        this.lbUserName.TabIndex = 27;
        this.lbUserName.Text = "User Name";
        // 
        // tbUserID
        // 
        this.tbUserID.Location = new System.Drawing.Point(81, 21);
        this.tbUserID.MaxLength = 9;
        this.tbUserID.Name = "tbUserID";
        this.tbUserID.Size = new System.Drawing.Size(76, 20);
        this.tbUserID.TabIndex = 3;
        this.tbUserID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUserID_KeyPress);
        // 
        // lbUserID
        // 
        this.lbUserID.AutoSize = true;
        this.lbUserID.Location = new System.Drawing.Point(7, 28);
        this.lbUserID.Name = "lbUserID";
        this.lbUserID.Size = new System.Drawing.Size(67, 13);
        this.lbUserID.TabIndex = 20;
        this.lbUserID.Text = "Pin (User ID)";
        // 
        // monthCalFD
        // 
        this.monthCalFD.Location = new System.Drawing.Point(712, 253);
        this.monthCalFD.Name = "monthCalFD";
        this.monthCalFD.TabIndex = 82;
        this.monthCalFD.Visible = false;
        this.monthCalFD.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalFD_DateSelected);
        this.monthCalFD.MouseLeave += new System.EventHandler(this.monthCalFD_MouseLeave);
        // 
        // monthCalSD
        // 
        this.monthCalSD.Location = new System.Drawing.Point(712, 225);
        this.monthCalSD.Name = "monthCalSD";
        this.monthCalSD.TabIndex = 81;
        this.monthCalSD.Visible = false;
        this.monthCalSD.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalSD_DateSelected);
        this.monthCalSD.MouseLeave += new System.EventHandler(this.monthCalSD_MouseLeave);
        // 
        // UserInfoForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1274, 430);
        this.Controls.Add(this.monthCalFD);
        this.Controls.Add(this.monthCalSD);
        this.Controls.Add(this.btDeleteUsers);
        this.Controls.Add(this.btGetRecordCount);
        this.Controls.Add(this.pbTitle);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.btGetUsersInfo);
        this.Controls.Add(this.gbUserInfo);
        this.Controls.Add(this.btClose);
        this.Controls.Add(this.lvUsers);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "ZKControllerUserInfo";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "LorbeVel PULL Tools - User Management";
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.gbUserInfo.ResumeLayout(false);
        this.gbUserInfo.PerformLayout();
        this.ResumeLayout(false);

    }
}
