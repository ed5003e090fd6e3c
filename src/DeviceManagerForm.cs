/*
 * Loads device data files into editable list views and writes them back. The files cover users,
 * attendance log, fingerprint templates, short messages, user-to-message links and the operation
 * log. Each Open handler reads the whole file, checks its length against a fixed record size (the
 * attendance log is CRLF lines between a header and a footer), decodes each slice with
 * RecordCodec2 and adds one ListView row per record. Each Save handler reads the row cells back by
 * sub-item index, encodes every row, joins the bytes and overwrites the chosen file, so the column
 * order an Open handler fills must match the indices its Save handler reads. The two file dialogs
 * are shared by all tabs, so every handler resets Filter, FileName and FilterIndex before showing
 * one; each list also has its own ColumnSorter, which column clicks flip.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

public sealed partial class DeviceManagerForm : Form
{
    /// <summary>
    /// Stays 0 unless the int constructor sets it; the value 1 changes the default user file name
    /// and filter, the visible tabs and labels, and the text shown for operation code 35.
    /// </summary>
    int deviceType = 0;
    /// <summary>
    /// One sorter per list view, created in InitLatViewSorter and kept here so the matching
    /// column-click handler can change the column and direction that the list's Sort uses.
    /// </summary>
    ColumnSorter UsersInfoSorter;
    ColumnSorter AttendanceLogSorter;
    ColumnSorter TemplateDataSorter;
    ColumnSorter ShortMessesageSorter;
    ColumnSorter PersonnalSMSSorter;
    ColumnSorter OperationLogSorter;

    /// <summary>
    /// InitializeComponent must run first, because BackgroundImageModify and InitLatViewSorter both
    /// work on controls that it creates.
    /// </summary>
    public DeviceManagerForm()
    {
        InitializeComponent();
        BackgroundImageModify();
        InitLatViewSorter();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so every control and sorter exists before tabs are
    /// removed or relabelled.
    /// </summary>
    public DeviceManagerForm(int DeviceType)
        : this()
    {
        deviceType = DeviceType;
        if (DeviceType == 1)
        {
            // Pages were added as tabPage1, tabPage3, tabPage4, smsTabPage, userSmsTabPage,
            // tabPage10. Each removal shifts the later pages down, so three removals at index 2
            // drop tabPage4, then smsTabPage, then userSmsTabPage, leaving tabPage1, tabPage3 and
            // tabPage10.
            tabControl.TabPages.RemoveAt(2);
            tabControl.TabPages.RemoveAt(2);
            tabControl.TabPages.RemoveAt(2);
            // The three pages that remain get alternate captions and label texts for device type
            // 1.
            tabPage1.Text = StringTable.GetString1895();
            tabPage3.Text = StringTable.GetString1896();
            tabPage10.Text = StringTable.GetString1897();
            usersInfoLabel.Text = StringTable.GetString1898();
            usersHintLabel.Text = StringTable.GetString1899();
            attInfoLabel.Text = StringTable.GetString1894();
        }
    }

    /// <summary>
    /// Decodes fixed 28-byte user records. Each record is copied out, split by ParseEntry into
    /// eight values, and shown as one row in the column order that ClickSaveUsers reads back.
    /// </summary>
    private void ClickOpenUsers(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] TheFileData = null;
        int iPrivilege = 0, RfIdLen = 0, imploc = 0, GroupID = 0, Timezone = 0, PIN = 0;
        string Password = "", Name = "";

        // The list is cleared before the dialog opens, so cancelling the dialog also leaves the
        // user list empty.
        uListView.Items.Clear();
        // FilterIndex is 1-based, so the value 2 set below for device type 1 selects the second
        // pattern, *_user.dat, instead of user.dat.
        UsersInfoDataFile.Filter = "Users Info Logs|user.dat|Users Info Logs|*_user.dat|All Dat Files|*.dat";
        UsersInfoDataFile.FileName = "user.dat";
        if (deviceType == 1)
        {
            UsersInfoDataFile.FilterIndex = 2;
            UsersInfoDataFile.FileName = StringTable.GetString1900();
        }
        if (UsersInfoDataFile.ShowDialog() == DialogResult.OK)
        {
            string FilePath;
            FilePath = UsersInfoDataFile.FileName;
            // The stream is used only for its Length and is closed on each exit path below; the
            // record bytes themselves come from ReadAllBytes.
            FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.Read);
            TheFileData = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);

            int FileDataSize = Convert.ToInt32(fs.Length);
            // Only whole records are accepted. For example, 84 bytes gives 3 users, while 85 bytes
            // shows the error and loads nothing. An empty file passes the check and yields an
            // empty list.
            if (FileDataSize % 28 != 0)
            {
                fs.Close();
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
                return;
            }

            int i = 0, j = 0;
            int UsersNumber = FileDataSize / 28;
            for (i = 0; i < UsersNumber; i++)
            {
                // A fresh 28-byte buffer is made for each record; record i starts at byte i * 28,
                // so the third record (i = 2) covers bytes 56 to 83.
                byte[] OuterArray = new byte[28];
                for (j = 0; j < 28; j++)
                {
                    OuterArray[j] = TheFileData[i * 28 + j];
                }
                codec.ParseEntry(OuterArray, out iPrivilege, out RfIdLen, out Name, out Password, out imploc, out GroupID, out Timezone, out PIN);
                ListViewItem myListViewItem = new ListViewItem();
                // Column order is PIN, password, imploc, RfIdLen, name, group, time zone,
                // privilege; ClickSaveUsers reads sub-items 0 to 7 in this same order.
                myListViewItem.Text = PIN.ToString();
                myListViewItem.SubItems.Add(Password);
                myListViewItem.SubItems.Add(imploc.ToString());
                myListViewItem.SubItems.Add(RfIdLen.ToString());
                myListViewItem.SubItems.Add(Name);
                myListViewItem.SubItems.Add(GroupID.ToString());
                myListViewItem.SubItems.Add(Timezone.ToString());
                myListViewItem.SubItems.Add(iPrivilege.ToString());
                uListView.Items.Add(myListViewItem);
            }
            fs.Close();
        }
    }

    /// <summary>
    /// Encodes each user row back into a 28-byte record and writes all records as one file. The
    /// numeric cells go through Convert.ToInt32, so a cell that is not an integer throws before
    /// WriteAllBytes is reached, and the file is then left untouched.
    /// </summary>
    private void ClickSaveUsers(object sender, EventArgs e)
    {
        int uCount;
        RecordCodec2 GUFuntion = new RecordCodec2();

        int iPIN;
        string sPassword;
        int iPosition;
        int iPrivilege;
        string sName;
        int iCardnumber;
        int igroupID;
        int iTimezone;
        // Every save dialog in this form starts in the folder of the running assembly.
        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = StringTable.GetString1901();
        UsersInfoDataSaveFile.FileName = StringTable.GetString629();
        if (deviceType == 1)
        {
            UsersInfoDataSaveFile.FilterIndex = 2;
            UsersInfoDataSaveFile.FileName = StringTable.GetString1900();
        }
        uCount = uListView.Items.Count;
        // The output buffer is sized from the row count before the dialog opens; for example, 3
        // rows give 84 bytes.
        byte[] SaveUserInfoRev = new byte[uCount * 28];
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                // Sub-item 0 is the row's own Text, which ClickOpenUsers filled with the PIN.
                iPIN = Convert.ToInt32(uListView.Items[i].SubItems[0].Text.Trim());
                sPassword = uListView.Items[i].SubItems[1].Text.Trim();
                iPosition = Convert.ToInt32(uListView.Items[i].SubItems[2].Text.Trim());
                iCardnumber = Convert.ToInt32(uListView.Items[i].SubItems[3].Text.Trim());
                sName = uListView.Items[i].SubItems[4].Text.Trim();
                igroupID = Convert.ToInt32(uListView.Items[i].SubItems[5].Text.Trim());
                iTimezone = Convert.ToInt32(uListView.Items[i].SubItems[6].Text.Trim());
                iPrivilege = Convert.ToInt32(uListView.Items[i].SubItems[7].Text.Trim());
                byte[] TransformArray = null;
                // BuildEntry takes privilege first, unlike the column order; only the first 28
                // bytes of its result are copied, at offset outPos, which grows by 28 for each
                // row.
                GUFuntion.BuildEntry(out TransformArray, iPrivilege, iCardnumber, sName, sPassword, iPosition, igroupID, iTimezone, iPIN);
                Array.Copy(TransformArray, 0, SaveUserInfoRev, outPos, 28);
                outPos = outPos + 28;
            }
            // Overwrites the whole file; with zero rows an empty file is written.
            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, SaveUserInfoRev);
        }
    }

    /// <summary>
    /// Splits a text attendance log into a header line, body lines ending in CRLF, and a footer
    /// line. It keeps the header and footer in hidden text boxes and parses each body line with
    /// ParseTabLine into six columns. Unlike the other Open handlers, it clears the list only after
    /// a non-empty file is chosen, so cancelling keeps the current rows.
    /// </summary>
    private void ClickOpenAttendLog(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] FileDataArry = null;
        string userId = "", workCode = "", dateTime = "", deviceId = "", state = "", verifyMode = "";

        UsersInfoDataFile.Filter = "Attendance Logs|*_attlog.dat|All Dat Files|*.dat";
        UsersInfoDataFile.FileName = "1_attlog.dat";
        UsersInfoDataFile.FilterIndex = 1;
        if (UsersInfoDataFile.ShowDialog() != DialogResult.OK) return;

        FileStream fs = new FileStream(UsersInfoDataFile.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        FileDataArry = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);
        int FileLen = Convert.ToInt32(fs.Length);
        fs.Close();
        // An empty file returns here before anything is cleared.
        if (FileLen == 0) return;
        int headerEnd = 0;
        int footerStart = 0;
        int i;
        // The header ends at the first LF byte. If the file has none, headerEnd stays 0 and the
        // header is just the first byte.
        for (i = 0; i < FileLen; i++)
        {
            if (FileDataArry[i] == 10)
            {
                headerEnd = i;
                break;
            }
        }
        // The search starts at FileLen - 2, which skips the trailing LF of the last line, so
        // footerStart lands on the LF that ends the line before the footer. For "H\r\nA\r\nF\r\n"
        // (9 bytes), headerEnd is 2 and footerStart is 5.
        for (i = FileLen - 2; i >= 0; i--)
        {
            if (FileDataArry[i] == 10)
            {
                footerStart = i;
                break;
            }
        }
        // Header keeps its line ending: in the example, bytes 0 to 2 give "H\r\n". The footer
        // takes FileLen - 1 - footerStart bytes after footerStart, which is 3 bytes from index 6,
        // "F\r\n".
        byte[] headerBytes = new byte[headerEnd + 1];
        Array.Copy(FileDataArry, 0, headerBytes, 0, headerEnd + 1);
        // Encoding.Default is also used by ClickSaveAttendLog, so header and footer text go back
        // out in the same encoding.
        headerTextBox.Text = Encoding.Default.GetString(headerBytes);
        byte[] footerBytes = new byte[FileLen - 1 - footerStart];
        Array.Copy(FileDataArry, footerStart + 1, footerBytes, 0, FileLen - 1 - footerStart);
        footerTextBox.Text = Encoding.Default.GetString(footerBytes);

        rListView.Items.Clear();
        int lineStart = headerEnd + 1;
        // Scans up to footerStart. A line counts only when a CR is directly followed by LF; in the
        // example i = 4 matches, with its LF at 5. A line ending in a bare LF is not split off,
        // and its bytes join the next CRLF line.
        for (i = lineStart; i < footerStart + 1; i++)
        {
            if (FileDataArry[i] == 13 && FileDataArry[i + 1] == 10)
            {
                // Length runs from lineStart through the LF, so both terminator bytes are passed
                // to ParseTabLine; in the example 4 + 2 - 3 gives 3 bytes, "A\r\n".
                int lineLen = i + 1 + 1 - lineStart;
                byte[] line = new byte[lineLen];
                Array.Copy(FileDataArry, lineStart, line, 0, lineLen);
                codec.ParseTabLine(line, lineLen, out userId, out dateTime, out deviceId, out state, out verifyMode, out workCode);
                ListViewItem myListViewItem = new ListViewItem();
                myListViewItem.Text = userId;
                myListViewItem.SubItems.Add(dateTime);
                myListViewItem.SubItems.Add(deviceId);
                myListViewItem.SubItems.Add(state);
                myListViewItem.SubItems.Add(verifyMode);
                myListViewItem.SubItems.Add(workCode);
                rListView.Items.Add(myListViewItem);
                // The next line starts just past this LF.
                lineStart += lineLen;
            }
        }
    }

    /// <summary>
    /// Rebuilds the attendance file as header, then each row encoded by FormatTabLine, then footer,
    /// and writes the result in one call.
    /// </summary>
    private void ClickSaveAttendLog(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        int uCount = rListView.Items.Count;
        int TotalDataLen = 0;
        // Scratch space of 41943040 bytes (40 MiB) collects the encoded rows; only the first
        // TotalDataLen bytes are later copied out.
        byte[] TempStore = new byte[41943040];

        // Trim drops the CRLF kept from loading, and exactly one CRLF is added back, so a header
        // loaded as "H\r\n" is written as "H\r\n" again. An empty box writes just "\r\n".
        string Premsg = headerTextBox.Text.Trim() + "\r\n";
        byte[] Prebytes = Encoding.Default.GetBytes(Premsg);
        string Endmsg = footerTextBox.Text.Trim() + "\r\n";
        byte[] Endbytes = Encoding.Default.GetBytes(Endmsg);

        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = "Attendance Logs|*_attlog.dat|All Dat Files|*.dat";
        UsersInfoDataSaveFile.FileName = "1_attlog.dat";
        UsersInfoDataSaveFile.FilterIndex = 1;
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                string userId = rListView.Items[i].SubItems[0].Text;
                string dateTime = rListView.Items[i].SubItems[1].Text;
                string deviceId = rListView.Items[i].SubItems[2].Text;
                string state = rListView.Items[i].SubItems[3].Text;
                string verifyMode = rListView.Items[i].SubItems[4].Text;
                string workCode = rListView.Items[i].SubItems[5].Text;
                byte[] TransformArray = null;
                int lineLen = 0;
                // FormatTabLine reports the used length separately, and only lineLen bytes of its
                // array are copied.
                codec.FormatTabLine(out TransformArray, out lineLen, userId, dateTime, deviceId, state, verifyMode, workCode);
                Array.Copy(TransformArray, 0, TempStore, outPos, lineLen);
                outPos = outPos + lineLen;
                TotalDataLen += lineLen;
            }

            // Final layout is header bytes, row bytes, then footer bytes, each placed at the
            // running offset.
            byte[] TestRev = new byte[Prebytes.Length + Endbytes.Length + TotalDataLen];
            Array.Copy(Prebytes, TestRev, Prebytes.Length);
            Array.Copy(TempStore, 0, TestRev, Prebytes.Length, TotalDataLen);
            Array.Copy(Endbytes, 0, TestRev, Prebytes.Length + TotalDataLen, Endbytes.Length);

            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, TestRev);
        }
    }

    /// <summary>
    /// Shows the selected row's state code (column 3) and verify code (column 4) with a text label.
    /// A code outside the listed ones is shown as the bare code. The event also fires on
    /// deselection; when nothing is selected the count check skips the update, and the previous
    /// labels stay.
    /// </summary>
    private void OnAttLogSelected(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        if (rListView.SelectedItems.Count >= 1)
        {
            // Each lookup has its own try, so a row missing that sub-item blanks only its own
            // label.
            try
            {
                stateValueLabel.Text = "";
                // A cell of "0" becomes "0: Check-IN", while "7" stays "7".
                string x = rListView.SelectedItems[0].SubItems[3].Text;
                if (x == "0")
                {
                    x = x + ": Check-IN";
                }
                else if (x == "1")
                {
                    x = x + ": Check-OUT";
                }
                else if (x == "2")
                {
                    x = x + ": Break-OUT";
                }
                else if (x == "3")
                {
                    x = x + ": Break-IN";
                }
                else if (x == "4")
                {
                    x = x + ": OT-IN";
                }
                else if (x == "5")
                {
                    x = x + ": OT-OUT";
                }
                stateValueLabel.Text = x;
            }
            catch
            {
                stateValueLabel.Text = "";
            }
            try
            {
                verifyValueLabel.Text = "";
                // Verify codes 0 to 9 and 101 have texts; for example "4" becomes "4: PIN & FP".
                string y = rListView.SelectedItems[0].SubItems[4].Text;
                if (y == "0")
                {
                    y = y + ": FP";
                }
                else if (y == "1")
                {
                    y = y + ": PIN";
                }
                else if (y == "2")
                {
                    y = y + ": RF";
                }
                else if (y == "3")
                {
                    y = y + ": PIN & PW";
                }
                else if (y == "4")
                {
                    y = y + ": PIN & FP";
                }
                else if (y == "5")
                {
                    y = y + ": FP & (PIN & PW)";
                }
                else if (y == "6")
                {
                    y = y + ": FP & RF";
                }
                else if (y == "7")
                {
                    y = y + ": (PIN & PW) & RF";
                }
                else if (y == "8")
                {
                    y = y + ": FP & PW & RF";
                }
                else if (y == "9")
                {
                    y = y + ": (PIN & PW) & FP";
                }
                else if (y == "101")
                {
                    y = y + ": Slave Device";
                }
                verifyValueLabel.Text = y;
            }
            catch
            {
                verifyValueLabel.Text = "";
            }
        }
    }

    /// <summary>
    /// Decodes fixed 608-byte fingerprint template records with ParseRecordHash into PIN, finger
    /// index, template length, valid flag and template text columns, in the order ClickSaveTemplate
    /// reads back.
    /// </summary>
    private void ClickOpenTemplate(object sender, EventArgs e)
    {
        RecordCodec2 GTF = new RecordCodec2();

        int PIN = 0;
        int Size;
        int iFid = 0, fValid = 0, iTemplatelen = 0;
        string TemplateData = "";
        int FileLen;
        byte[] FileDataArry = null;
        byte[] TmpArray = null;
        gListView.Items.Clear();
        UsersInfoDataFile.Filter = "Fingerprint Tmp 9.0|template.dat|All Dat Files|*.dat";
        UsersInfoDataFile.FileName = "template.dat";
        UsersInfoDataFile.FilterIndex = 1;
        if (UsersInfoDataFile.ShowDialog() != DialogResult.OK) return;

        FileStream fs = new FileStream(UsersInfoDataFile.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        FileDataArry = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);
        FileLen = Convert.ToInt32(fs.Length);
        // For example, 1216 bytes gives 2 templates; any remainder shows the error, and the list,
        // already cleared above, stays empty.
        if (FileLen % 608 != 0)
        {
            fs.Close();
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }
        Size = FileLen / 608;
        int i = 0;
        for (i = 0; i < Size; i++)
        {
            TmpArray = new byte[608];
            for (int j = 0; j < 608; j++)
            {
                // Record i starts at byte i * 608.
                TmpArray[j] = FileDataArry[i * 608 + j];
            }
            GTF.ParseRecordHash(TmpArray, out PIN, out iFid, out iTemplatelen, out fValid, out TemplateData);
            ListViewItem ListItem = new ListViewItem();
            ListItem.Text = PIN.ToString();
            ListItem.SubItems.Add(iFid.ToString());
            ListItem.SubItems.Add(iTemplatelen.ToString());
            ListItem.SubItems.Add(fValid.ToString());
            ListItem.SubItems.Add(TemplateData);
            gListView.Items.Add(ListItem);
        }
        fs.Close();
    }

    /// <summary>
    /// Re-encodes each template row with BuildRecordHash into 608 bytes and writes them all in row
    /// order; a non-integer in the first four cells throws before the file is written.
    /// </summary>
    private void ClickSaveTemplate(object sender, EventArgs e)
    {
        int uCount;
        RecordCodec2 GTF = new RecordCodec2();

        int PIN;
        int iFid, fValid, iTemplatelen;
        string TemplateData;

        uCount = gListView.Items.Count;
        byte[] SaveUserInfoRev = new byte[uCount * 608];
        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = StringTable.GetString633();
        UsersInfoDataSaveFile.FileName = StringTable.GetString634();
        UsersInfoDataSaveFile.FilterIndex = 1;
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                PIN = Convert.ToInt32(gListView.Items[i].SubItems[0].Text.Trim());
                iFid = Convert.ToInt32(gListView.Items[i].SubItems[1].Text.Trim());
                iTemplatelen = Convert.ToInt32(gListView.Items[i].SubItems[2].Text.Trim());
                fValid = Convert.ToInt32(gListView.Items[i].SubItems[3].Text.Trim());
                TemplateData = gListView.Items[i].SubItems[4].Text.Trim();
                byte[] TransformArray = null;
                GTF.BuildRecordHash(out TransformArray, PIN, iFid, iTemplatelen, fValid, TemplateData);
                // Only 608 bytes of each encoded record are copied.
                Array.Copy(TransformArray, 0, SaveUserInfoRev, outPos, 608);
                outPos = outPos + 608;
            }
            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, SaveUserInfoRev);
        }
    }

    /// <summary>
    /// Decodes fixed 72-byte short-message records with ParseTimestamp into six columns: tag, id,
    /// valid minutes, reserved value, start time and content.
    /// </summary>
    private void ClickOpenSMS(object sender, EventArgs e)
    {
        RecordCodec2 ShortMessassFun = new RecordCodec2();
        byte[] FileDataArry = null;
        int smsTag = 0, smsId = 0, validMinutes = 0, reserved = 0;
        string startTime = "", content = "";

        dListView.Items.Clear();
        UsersInfoDataFile.Filter = "Short Messages|sms.dat|All Dat Files|*.dat";
        UsersInfoDataFile.FileName = "sms.dat";
        UsersInfoDataFile.FilterIndex = 1;
        if (UsersInfoDataFile.ShowDialog() != DialogResult.OK) return;

        FileStream fs = new FileStream(UsersInfoDataFile.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        FileDataArry = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);
        int FileLen = Convert.ToInt32(fs.Length);
        // For example, 144 bytes gives 2 messages; any other length that is not a multiple of 72
        // shows the error.
        if (FileLen % 72 != 0)
        {
            fs.Close();
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }
        int SMSNumber = FileLen / 72;
        for (int Startloc = 0; Startloc < SMSNumber; Startloc++)
        {
            byte[] InnerFileArry = new byte[72];
            for (int i = 0; i < 72; i++)
            {
                InnerFileArry[i] = FileDataArry[Startloc * 72 + i];
            }
            ShortMessassFun.ParseTimestamp(InnerFileArry, out smsTag, out smsId, out validMinutes, out reserved, out startTime, out content);
            ListViewItem myListViewItem = new ListViewItem();
            myListViewItem.Text = smsTag.ToString();
            myListViewItem.SubItems.Add(smsId.ToString());
            myListViewItem.SubItems.Add(validMinutes.ToString());
            myListViewItem.SubItems.Add(reserved.ToString());
            myListViewItem.SubItems.Add(startTime);
            myListViewItem.SubItems.Add(content);
            dListView.Items.Add(myListViewItem);
        }
        fs.Close();
    }

    /// <summary>
    /// Encodes each message row into 72 bytes with FormatTimestamp and writes the concatenation;
    /// the buffer is sized from the row count before the dialog opens.
    /// </summary>
    private void ClickSaveSMS(object sender, EventArgs e)
    {
        RecordCodec2 GSMFunction = new RecordCodec2();
        int uCount = dListView.Items.Count;
        byte[] SaveUserInfoRev = new byte[uCount * 72];
        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = StringTable.GetString1241();
        UsersInfoDataSaveFile.FileName = StringTable.CachedText813();
        UsersInfoDataSaveFile.FilterIndex = 1;
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                int smsTag = Convert.ToInt32(dListView.Items[i].SubItems[0].Text.Trim());
                int smsId = Convert.ToInt32(dListView.Items[i].SubItems[1].Text.Trim());
                int validMinutes = Convert.ToInt32(dListView.Items[i].SubItems[2].Text.Trim());
                int reserved = Convert.ToInt32(dListView.Items[i].SubItems[3].Text.Trim());
                string startTime = dListView.Items[i].SubItems[4].Text.Trim();
                // Content is the one cell read without Trim, so leading and trailing spaces in a
                // message survive the save.
                string content = dListView.Items[i].SubItems[5].Text;
                byte[] TransformArray = null;
                GSMFunction.FormatTimestamp(out TransformArray, smsTag, smsId, validMinutes, reserved, startTime, content);
                Array.Copy(TransformArray, 0, SaveUserInfoRev, outPos, 72);
                outPos = outPos + 72;
            }
            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, SaveUserInfoRev);
        }
    }

    /// <summary>
    /// Decodes 4-byte records, each split by ParsePair into a user id and a message id.
    /// </summary>
    private void ClickOpenUserSMS(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] FileDataArry = null;
        int userId = 0, smsId = 0;

        pListView.Items.Clear();
        UsersInfoDataFile.Filter = StringTable.GetString1242();
        UsersInfoDataFile.FileName = StringTable.CachedText803();
        UsersInfoDataFile.FilterIndex = 1;
        if (UsersInfoDataFile.ShowDialog() != DialogResult.OK) return;

        string FilePath = UsersInfoDataFile.FileName;
        FileStream fs = new FileStream(FilePath, FileMode.OpenOrCreate, FileAccess.Read);
        FileDataArry = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);
        int FileLen = Convert.ToInt32(fs.Length);
        // For example, 12 bytes gives 3 pairs; a length such as 10 shows the error.
        if (FileLen % 4 != 0)
        {
            fs.Close();
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            return;
        }
        int RecordNumber = FileLen / 4;
        for (int i = 0; i < RecordNumber; i++)
        {
            byte[] InnerFileArry = new byte[4];
            for (int j = 0; j < 4; j++)
            {
                InnerFileArry[j] = FileDataArry[i * 4 + j];
            }
            codec.ParsePair(InnerFileArry, out userId, out smsId);
            ListViewItem myListViewItem = new ListViewItem();
            myListViewItem.Text = userId.ToString();
            myListViewItem.SubItems.Add(smsId.ToString());
            pListView.Items.Add(myListViewItem);
        }
        fs.Close();
    }

    /// <summary>
    /// Writes each user/message row back as a 4-byte pair from FormatPair, in row order; an empty
    /// list writes an empty file.
    /// </summary>
    private void ClickSaveUserSMS(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        int uCount = pListView.Items.Count;
        byte[] SaveUserInfoRev = new byte[uCount * 4];
        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = StringTable.GetString1242();
        UsersInfoDataSaveFile.FileName = StringTable.CachedText803();
        UsersInfoDataSaveFile.FilterIndex = 1;
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                int userId = Convert.ToInt32(pListView.Items[i].SubItems[0].Text.Trim());
                int smsId = Convert.ToInt32(pListView.Items[i].SubItems[1].Text.Trim());
                byte[] TransformArray = null;
                codec.FormatPair(out TransformArray, userId, smsId);
                Array.Copy(TransformArray, 0, SaveUserInfoRev, outPos, 4);
                outPos = outPos + 4;
            }
            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, SaveUserInfoRev);
        }
    }

    /// <summary>
    /// Decodes fixed 16-byte operation log records with ParseDateRecord into eight text columns:
    /// number, admin id, operation code, four parameters and time.
    /// </summary>
    private void ClickOperationLog(object sender, EventArgs e)
    {
        RecordCodec2 codec = new RecordCodec2();
        byte[] FileDataArry = null;
        string opNo = "", adminId = "", opCode = "", opParam1 = "", opParam2 = "", opParam3 = "", opParam4 = "", opTime = "";

        UsersInfoDataFile.Filter = "Operation Logs|*_oplog.dat|All Dat Files|*.dat";
        UsersInfoDataFile.FileName = "1_oplog.dat";
        UsersInfoDataFile.FilterIndex = 1;
        if (UsersInfoDataFile.ShowDialog() != DialogResult.OK) return;
        FileStream fs = new FileStream(UsersInfoDataFile.FileName, FileMode.OpenOrCreate, FileAccess.Read);
        FileDataArry = System.IO.File.ReadAllBytes(UsersInfoDataFile.FileName);
        int FileLen = Convert.ToInt32(fs.Length);

        // The list and detail labels are cleared after the dialog but before the length check, so
        // choosing a file of the wrong length leaves the list empty.
        OperationLogListView.Items.Clear();
        operationValueLabel.Text = "";
        info1ValueLabel.Text = "";
        info2ValueLabel.Text = "";
        info3ValueLabel.Text = "";
        info4ValueLabel.Text = "";

        int Startloc = 0;
        int RecordLen = 16;
        if (FileLen % RecordLen != 0)
        {
            fs.Close();
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }
        int LogNumber = FileLen / RecordLen;
        for (int i = 0; i < LogNumber; i++)
        {
            byte[] InnerFileArry = new byte[RecordLen];
            // Startloc advances by RecordLen after each row, so record i is read from byte i * 16.
            Array.Copy(FileDataArry, Startloc, InnerFileArry, 0, RecordLen);
            codec.ParseDateRecord(InnerFileArry, out opNo, out adminId, out opCode, out opParam1, out opParam2, out opParam3, out opParam4, out opTime);

            ListViewItem myListViewItem = new ListViewItem();
            myListViewItem.Text = opNo;
            myListViewItem.SubItems.Add(adminId);
            myListViewItem.SubItems.Add(opCode);
            myListViewItem.SubItems.Add(opParam1);
            myListViewItem.SubItems.Add(opParam2);
            myListViewItem.SubItems.Add(opParam3);
            myListViewItem.SubItems.Add(opParam4);
            myListViewItem.SubItems.Add(opTime);
            OperationLogListView.Items.Add(myListViewItem);
            Startloc = Startloc + RecordLen;
        }
        fs.Close();
    }

    /// <summary>
    /// Encodes each operation log row with FormatDateRecord, collects the bytes in a scratch
    /// buffer, and writes only the bytes actually produced.
    /// </summary>
    private void ClickSaveLog(object sender, EventArgs e)
    {
        RecordCodec2 GOPFun = new RecordCodec2();
        int uCount = OperationLogListView.Items.Count;
        int TotalDataLen = 0;
        byte[] TempStore = new byte[41943040];

        UsersInfoDataSaveFile.InitialDirectory = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        UsersInfoDataSaveFile.Filter = StringTable.GetString1902();
        UsersInfoDataSaveFile.FileName = StringTable.GetString1903();
        UsersInfoDataSaveFile.FilterIndex = 1;
        if (UsersInfoDataSaveFile.ShowDialog() == DialogResult.OK)
        {
            int outPos = 0;
            for (int i = 0; i < uCount; i++)
            {
                string opNo = OperationLogListView.Items[i].SubItems[0].Text;
                string adminId = OperationLogListView.Items[i].SubItems[1].Text;
                // An empty admin cell is written as "0" rather than passed on blank.
                if (adminId == "")
                {
                    adminId = "0";
                }
                string opCode = OperationLogListView.Items[i].SubItems[2].Text;
                string opParam1 = OperationLogListView.Items[i].SubItems[3].Text;
                string opParam2 = OperationLogListView.Items[i].SubItems[4].Text;
                string opParam3 = OperationLogListView.Items[i].SubItems[5].Text;
                string opParam4 = OperationLogListView.Items[i].SubItems[6].Text;
                string opTime = OperationLogListView.Items[i].SubItems[7].Text;

                byte[] TransformArrayLog = null;
                int RecordLen = 0;
                GOPFun.FormatDateRecord(out TransformArrayLog, out RecordLen, opNo, adminId, opCode, opParam1, opParam2, opParam3, opParam4, opTime);

                Array.Copy(TransformArrayLog, 0, TempStore, outPos, RecordLen);
                outPos = outPos + RecordLen;
                TotalDataLen += RecordLen;
            }
            // Trims the 40 MiB scratch buffer down to the bytes produced; for example, 3 rows of
            // 16 bytes give a 48-byte file.
            byte[] TestRev = new byte[TotalDataLen];
            Array.Copy(TempStore, TestRev, TotalDataLen);

            System.IO.File.WriteAllBytes(UsersInfoDataSaveFile.FileName, TestRev);
        }
    }

    /// <summary>
    /// Runs on every selection change, not only deselection. It maps the operation code in sub-item
    /// 2 to a name and the meanings of the four parameters. For codes 3, 6, 7, 14 and 20 it decodes
    /// a parameter cell itself (sub-item 3 or 4). Codes without a case, such as 33, fall to the
    /// default and blank every label.
    /// </summary>
    private void OpLogDeSelected(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        if (OperationLogListView.SelectedItems.Count < 1) return;
        ListViewItem.ListViewSubItemCollection fields = OperationLogListView.SelectedItems[0].SubItems;
        switch (fields[2].Text)
        {
            case "0":
                ShowOpLogDetails("Power On", "Not used", "Not used", "Not used", "Not used");
                break;
            case "1":
                ShowOpLogDetails("Power Off", "Not used", "Not used", "Not used", "Not used");
                break;
            case "2":
                ShowOpLogDetails("Alarm Verify", "", "", "", "");
                break;
            case "3":
                // Sub-item 3 holds the first parameter, which is read here as an alarm code.
                ShowOpLogDetails("Alarm", AlarmText(fields[3].Text), "Not used", "Not used", "Not used");
                break;
            case "4":
                ShowOpLogDetails("Enter Menu", "Not used", "Not used", "Not used", "Not used");
                break;
            case "5":
                ShowOpLogDetails("Change Settings", "Number of the set option", "Not used", "Not used", "Not used");
                break;
            case "6":
                // Sub-item 4 holds the second parameter, which is read here as a result code.
                ShowOpLogDetails("Register a Fingerprint", "ID of the operated User", OperationResult(fields[4].Text), "Index of the registered Fingerprint", "Length of the fingerprint template (2: Threatened fingerprint)");
                break;
            case "7":
                ShowOpLogDetails("Register a Password", "ID of the operated User", OperationResult(fields[4].Text), "Not used", "Not used");
                break;
            case "8":
                ShowOpLogDetails("Enroll a RF Card", "", "", "", "");
                break;
            case "9":
                ShowOpLogDetails("Delete User", "", "", "", "");
                break;
            case "10":
                ShowOpLogDetails("Delete Fingerprint", "", "", "Index of the deleted Fingerprint", "");
                break;
            case "11":
                ShowOpLogDetails("Delete Password", "", "", "", "");
                break;
            case "12":
                ShowOpLogDetails("Delete RF Card", "", "", "", "");
                break;
            case "13":
                ShowOpLogDetails("Clear Data", "", "", "", "");
                break;
            case "14":
                ShowOpLogDetails("Create an MF Card", "ID of the operated User", OperationResult(fields[4].Text), "Number of fingerprints written into the MF card", "Size of fingerprint data written into the MF card");
                break;
            case "15":
                ShowOpLogDetails("Enroll MF Card", "", "", "", "");
                break;
            case "16":
                ShowOpLogDetails("Register a MF Card", "", "", "", "");
                break;
            case "17":
                ShowOpLogDetails("Unregister a MF Card", "", "", "", "");
                break;
            case "18":
                ShowOpLogDetails("Clear MF Card", "", "", "", "");
                break;
            case "19":
                ShowOpLogDetails("Move MF Card", "", "", "", "");
                break;
            case "20":
                ShowOpLogDetails("Copy data from the MF Card to the device", "ID of the operated User", OperationResult(fields[4].Text), "Number of fingerprints read out from the MF card", "Not used");
                break;
            case "21":
                ShowOpLogDetails("Set Time", "Year", "Month", "Day", "");
                break;
            case "22":
                ShowOpLogDetails("Restore Factory Settings", "Not used", "Not used", "Not used", "Not used");
                break;
            case "23":
                ShowOpLogDetails("Clear Log", "", "", "", "");
                break;
            case "24":
                ShowOpLogDetails("Clear Admin", "", "", "", "");
                break;
            case "25":
                ShowOpLogDetails("Access GRP", "", "", "", "");
                break;
            case "26":
                ShowOpLogDetails("Access User", "ID of the operated User", "", "", "");
                break;
            case "27":
                ShowOpLogDetails("Access TZ", "", "", "", "");
                break;
            case "28":
                ShowOpLogDetails("Access", "", "", "", "");
                break;
            case "29":
                ShowOpLogDetails("Unlock", "", "", "", "");
                break;
            case "30":
                ShowOpLogDetails("Enroll a New User", "ID of the operated User", "Operation result", "Not used", "Not used");
                break;
            case "31":
                ShowOpLogDetails("Change Fingerprint", "", "", "", "");
                break;
            case "32":
                ShowOpLogDetails("Threatened Alarm", "Whether to verify. 0: Key Alarm. 1: Verify Alarm", "Not used", "Not used", "Not used");
                break;
            case "34":
                ShowOpLogDetails("Anti-Pass Back", "Whether the alarm is an anti-pass back alarm.", "Not used", "Not used", "Not used");
                break;
            case "35":
                // For device type 1, code 35 shows blank labels instead of a name.
                if (deviceType == 1)
                    ShowOpLogDetails("", "", "", "", "");
                else
                    ShowOpLogDetails("Delete ATT Photo", "", "", "", "");
                break;
            // Codes 36 and 65 share one description.
            case "36":
            case "65":
                ShowOpLogDetails("Modify User", "", "", "", "");
                break;
            case "66":
                ShowOpLogDetails("Add Holiday TZ", "", "", "", "");
                break;
            case "67":
                ShowOpLogDetails("Delete Holiday TZ", "", "", "", "");
                break;
            case "70":
                ShowOpLogDetails("Change User Name", "", "", "", "");
                break;
            case "71":
                ShowOpLogDetails("Change User Priviledge", "", "", "", "");
                break;
            case "74":
                ShowOpLogDetails("Enroll EventCode (WorkCode)", "", "", "", "");
                break;
            case "76":
                ShowOpLogDetails("Set Group (OP_ACC_D_GRP)", "", "", "", "");
                break;
            case "77":
                ShowOpLogDetails("OP_ACC_D_USER", "", "", "", "");
                break;
            case "78":
                ShowOpLogDetails("OP_ACC_D_TZ", "", "", "", "");
                break;
            case "79":
                ShowOpLogDetails("OP_ACC_D", "", "", "", "");
                break;
            default:
                ShowOpLogDetails("", "", "", "", "");
                break;
        }
    }

    /// <summary>
    /// Every branch of OpLogDeSelected goes through here, so all five labels are rewritten together
    /// and none keeps text from an earlier selection.
    /// </summary>
    private void ShowOpLogDetails(string operation, string info1, string info2, string info3, string info4)
    {
        operationValueLabel.Text = operation;
        info1ValueLabel.Text = info1;
        info2ValueLabel.Text = info2;
        info3ValueLabel.Text = info3;
        info4ValueLabel.Text = info4;
    }

    /// <summary>
    /// "0" gives "0: Success"; any other code, for example "3", gives "3: Error".
    /// </summary>
    private static string OperationResult(string code)
    {
        if (code == "0")
            return "0: Success";
        return code + ": Error";
    }

    /// <summary>
    /// Known alarm codes get a label; any other code comes back unchanged, so "12" stays "12".
    /// </summary>
    private static string AlarmText(string code)
    {
        if (code == "58")
            return "58: False Alarm";
        if (code == "54")
            return "54: Door Entry Alarm";
        if (code == "53")
            return "53: Exit Button Alarm";
        if (code == "55")
            return "55: Tamper Alarm";
        if (code == "65535")
            return "65535: Tamper Alarm Off";
        return code;
    }

    /// <summary>
    /// Each ColumnSorter gets one StringTable entry per column; the array lengths 8, 6, 5, 6, 2 and
    /// 8 match the column counts of the users, attendance, template, message, user-message and
    /// operation lists. Assigning ListViewItemSorter makes each list order its rows through that
    /// sorter.
    /// </summary>
    private void InitLatViewSorter()
    {
        UsersInfoSorter = new ColumnSorter(new string[] {
            StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(),
            StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184() });
        uListView.ListViewItemSorter = UsersInfoSorter;
        uListView.Sorting = SortOrder.Ascending;
        uListView.AutoArrange = true;

        AttendanceLogSorter = new ColumnSorter(new string[] {
            StringTable.GetString184(), StringTable.GetString185(), StringTable.GetString194(),
            StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194() });
        rListView.ListViewItemSorter = AttendanceLogSorter;
        rListView.Sorting = SortOrder.Ascending;
        rListView.AutoArrange = true;

        TemplateDataSorter = new ColumnSorter(new string[] {
            StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(),
            StringTable.GetString194(), StringTable.GetString184() });
        gListView.ListViewItemSorter = TemplateDataSorter;
        gListView.Sorting = SortOrder.Ascending;
        gListView.AutoArrange = true;

        ShortMessesageSorter = new ColumnSorter(new string[] {
            StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184(),
            StringTable.GetString194(), StringTable.GetString185(), StringTable.GetString184() });
        dListView.ListViewItemSorter = ShortMessesageSorter;
        dListView.Sorting = SortOrder.Ascending;
        dListView.AutoArrange = true;

        PersonnalSMSSorter = new ColumnSorter(new string[] {
            StringTable.GetString184(), StringTable.GetString194() });
        pListView.ListViewItemSorter = PersonnalSMSSorter;
        pListView.Sorting = SortOrder.Ascending;
        pListView.AutoArrange = true;

        OperationLogSorter = new ColumnSorter(new string[] {
            StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(),
            StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString185() });
        OperationLogListView.ListViewItemSorter = OperationLogSorter;
        OperationLogListView.Sorting = SortOrder.Ascending;
        OperationLogListView.AutoArrange = true;
    }

    /// <summary>
    /// Acts only when MessageDialog.SkinEnabled is set. It then hides groupBox1 and pictureBox1 and
    /// registers each one with its own FadeAnimator, using a framed or vertical BoxStyle and an
    /// opacity setting of 0.06.
    /// </summary>
    private void BackgroundImageModify()
    {
        if (!MessageDialog.SkinEnabled) return;
        FadeAnimator AnyGIF1 = new FadeAnimator();
        AnyGIF1.SetStyle(BoxStyle.CreateFramed());
        AnyGIF1.SetOpacityAsPercentage(0.06f);
        groupBox1.Visible = false;
        AnyGIF1.RegisterControl(this.groupBox1, false, null);
        FadeAnimator AnyGIF2 = new FadeAnimator();
        AnyGIF2.SetStyle(BoxStyle.CreateVertical());
        AnyGIF2.SetOpacityAsPercentage(0.06f);
        pictureBox1.Visible = false;
        AnyGIF2.RegisterControl(this.pictureBox1, false, null);
    }

    /// <summary>
    /// The components container owns toolTip1, which was created with it in InitializeComponent, so
    /// disposing the container also disposes the tooltip.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Clicking the sorted column again flips its direction; clicking another column sorts that
    /// column ascending. For example, clicking column 2 twice gives ascending, then descending.
    /// </summary>
    private void IntervalListViewSorter(object sender, ColumnClickEventArgs e)
    {
        ListView SortListView = (ListView)sender;
        if (e.Column == UsersInfoSorter.ColumnToSort)
        {
            if (UsersInfoSorter.OrderOfSort == SortOrder.Ascending)
                UsersInfoSorter.OrderOfSort = SortOrder.Descending;
            else
                UsersInfoSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            UsersInfoSorter.ColumnToSort = e.Column;
            UsersInfoSorter.OrderOfSort = SortOrder.Ascending;
        }
        // The list is taken from sender, but the sorter state changed above is always
        // UsersInfoSorter.
        SortListView.Sort();
    }

    /// <summary>
    /// Shows the user count as the tooltip text with an empty title; OnULisAreaHover, wired to
    /// MouseLeave, puts the title back.
    /// </summary>
    private void OnUListCountHover(object sender, EventArgs e)
    {
        string ULabel = "Total Users: ";
        string ULabel1 = uListView.Items.Count.ToString();
        toolTip1.SetToolTip(this.uListView, ULabel + ULabel1);
        toolTip1.ToolTipTitle = "";
    }

    /// <summary>
    /// Wired to MouseLeave rather than hover. It clears the count text and restores a title, so the
    /// button tooltips that share toolTip1 get their title back.
    /// </summary>
    private void OnULisAreaHover(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.uListView, "");
        toolTip1.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same toggle rule as IntervalListViewSorter, applied to the attendance log sorter.
    /// </summary>
    private void ColumnClick2(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == AttendanceLogSorter.ColumnToSort)
        {
            if (AttendanceLogSorter.OrderOfSort == SortOrder.Ascending)
                AttendanceLogSorter.OrderOfSort = SortOrder.Descending;
            else
                AttendanceLogSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            AttendanceLogSorter.ColumnToSort = e.Column;
            AttendanceLogSorter.OrderOfSort = SortOrder.Ascending;
        }
        ListView myListView = (ListView)sender;
        myListView.Sort();
    }

    /// <summary>
    /// Shows the attendance row count, prefixed by a StringTable text, with an empty title.
    /// </summary>
    private void AttLogCountHover(object sender, EventArgs e)
    {
        string ULabel = StringTable.GetString642();
        int iiii = rListView.Items.Count;
        toolTip1.SetToolTip(this.rListView, ULabel + iiii.ToString());
        toolTip1.ToolTipTitle = "";
    }

    /// <summary>
    /// Restores the shared tooltip title from the same StringTable entry that InitializeComponent
    /// set.
    /// </summary>
    private void AttLogLeave(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.rListView, "");
        toolTip1.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Same toggle rule, applied to the template sorter.
    /// </summary>
    private void ColumnClickTemplate(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == TemplateDataSorter.ColumnToSort)
        {
            if (TemplateDataSorter.OrderOfSort == SortOrder.Ascending)
                TemplateDataSorter.OrderOfSort = SortOrder.Descending;
            else
                TemplateDataSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            TemplateDataSorter.ColumnToSort = e.Column;
            TemplateDataSorter.OrderOfSort = SortOrder.Ascending;
        }
        ListView myListView = (ListView)sender;
        myListView.Sort();
    }

    private void FPTmpMouseHover(object sender, EventArgs e)
    {
        string ULabel = "Total Templates: ";
        toolTip1.SetToolTip(this.gListView, ULabel + gListView.Items.Count.ToString());
        toolTip1.ToolTipTitle = "";
    }

    private void FPTmpLeaveListView(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.gListView, "");
        toolTip1.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Same toggle rule, applied to the short-message sorter.
    /// </summary>
    private void ColumnClick1(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == ShortMessesageSorter.ColumnToSort)
        {
            if (ShortMessesageSorter.OrderOfSort == SortOrder.Ascending)
                ShortMessesageSorter.OrderOfSort = SortOrder.Descending;
            else
                ShortMessesageSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            ShortMessesageSorter.ColumnToSort = e.Column;
            ShortMessesageSorter.OrderOfSort = SortOrder.Ascending;
        }
        ListView myListView = (ListView)sender;
        myListView.Sort();
    }

    private void SmsCountHover(object sender, EventArgs e)
    {
        string ULabel = StringTable.GetString1904();
        string ULabel1 = dListView.Items.Count.ToString();
        toolTip1.SetToolTip(this.dListView, ULabel + ULabel1);
        toolTip1.ToolTipTitle = "";
    }

    private void SmsLeave(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.dListView, "");
        toolTip1.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same toggle rule, applied to the user/message pair sorter.
    /// </summary>
    private void ColumnClick3(object sender, ColumnClickEventArgs e)
    {
        ListView myListView = (ListView)sender;
        if (e.Column == PersonnalSMSSorter.ColumnToSort)
        {
            if (PersonnalSMSSorter.OrderOfSort == SortOrder.Ascending)
                PersonnalSMSSorter.OrderOfSort = SortOrder.Descending;
            else
                PersonnalSMSSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            PersonnalSMSSorter.ColumnToSort = e.Column;
            PersonnalSMSSorter.OrderOfSort = SortOrder.Ascending;
        }
        myListView.Sort();
    }

    private void OnRecodeMouseHover(object sender, EventArgs e)
    {
        string Tex1 = "Total Personal SMS's: ";
        toolTip1.SetToolTip(pListView, Tex1 + pListView.Items.Count.ToString());
        toolTip1.ToolTipTitle = "";
    }

    private void OnRecodeMouseLeave(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(pListView, "");
        toolTip1.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Same toggle rule, applied to the operation log sorter.
    /// </summary>
    private void OpLogViewListClick(object sender, ColumnClickEventArgs e)
    {
        ListView myListView = (ListView)sender;
        if (e.Column == OperationLogSorter.ColumnToSort)
        {
            if (OperationLogSorter.OrderOfSort == SortOrder.Ascending)
                OperationLogSorter.OrderOfSort = SortOrder.Descending;
            else
                OperationLogSorter.OrderOfSort = SortOrder.Ascending;
        }
        else
        {
            OperationLogSorter.ColumnToSort = e.Column;
            OperationLogSorter.OrderOfSort = SortOrder.Ascending;
        }
        myListView.Sort();
    }

    private void OpLogCountHover(object sender, EventArgs e)
    {
        string ULabel = "Total Operation Logs: ";
        int iiii = OperationLogListView.Items.Count;
        toolTip1.SetToolTip(this.OperationLogListView, ULabel + iiii.ToString());
        toolTip1.ToolTipTitle = "";
    }

    private void OpLogLeave(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.OperationLogListView, "");
        toolTip1.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// All five exit buttons share this handler, and each one closes the whole form.
    /// </summary>
    private void ExitWindow(object sender, EventArgs e)
    {
        this.Close();
    }
}
