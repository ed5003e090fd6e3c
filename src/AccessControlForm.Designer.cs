using System.Linq;
using System.Windows.Forms;

public sealed partial class AccessControlForm : Form
{
    /// <summary>
    /// Builds the controls: four main tabs (users and groups, time zones, the lock tabs, and at
    /// index 3 a status tab, which the constructor drops for old firmware of types 0 and 1 and
    /// when the lock function is off) and an Exit bar. The poll timer loads the user IDs into
    /// both user boxes once connected. The inputs take digits, the user's time zones also ':'.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        pollTimer = new Timer(components);
        firstGroup = new GroupBox();
        secondGroup = new GroupBox();
        mainTabControl = new TabControl();
        lockTabControl = new TabControl();
        accessTabPage = Page(mainTabControl, "Users and Groups");
        timeZoneTabPage = Page(mainTabControl, "Time Zones");
        lockTabPage = Page(mainTabControl, "Lock");
        statusTabPage = Page(mainTabControl, "Status");
        scheduleTabPage = Page(lockTabControl, "OT / CT");
        holidayTabPage = Page(lockTabControl, "Unlock Groups");
        doorTabPage = Page(lockTabControl, "Door");
        alarmTabPage = Page(lockTabControl, "Alarm");
        linkageTabPage = Page(lockTabControl, "Wiegand");

        firstGroup.SetBounds(8, 4, 604, 360);
        mainTabControl.Dock = DockStyle.Fill;
        firstGroup.Controls.Add(mainTabControl);
        lockTabControl.Dock = DockStyle.Fill;
        lockTabPage.Controls.Add(lockTabControl);
        secondGroup.SetBounds(8, 366, 604, 50);
        Put(secondGroup, devicePictureBox = new PictureBox(), 8, 14, 32, "");
        Put(secondGroup, userClearButton = new Button(), 497, 15, 95, "Exit").Click += ExitClick;

        // Users and groups: a user's group, a user's own time zones, a group's time zones.
        Put(accessTabPage, userIdLabel = new Label(), 10, 17, 80, "User ID");
        Put(accessTabPage, userIdBox2 = new ComboBox(), 95, 14, 90, "").KeyPress += FilterNonDigitKeyPress;
        Put(accessTabPage, userGroupLabel = new Label(), 200, 17, 80, "Group");
        Put(accessTabPage, userGroupBox = new ComboBox(), 285, 14, 90, "").KeyPress += AllowControlOrDigitKeyPress;
        Put(accessTabPage, readUserButton = new Button(), 390, 13, 95, "Get Group").Click += OnGetUserGroupClick;
        Put(accessTabPage, setUserGroupButton = new Button(), 495, 13, 95, "Set Group").Click += OnSetUserGroupClick;
        Put(accessTabPage, userIdHintLabel = new Label(), 10, 67, 80, "User ID");
        Put(accessTabPage, userIdBox = new ComboBox(), 95, 64, 90, "").KeyPress += DigitValidationKeyPress;
        Put(accessTabPage, userGroupHintLabel = new Label(), 200, 67, 80, "Time zones");
        Put(accessTabPage, startTimeBox = new TextBox(), 285, 64, 90, "").KeyPress += TimeColonKeyPress;
        Put(accessTabPage, userRefreshButton = new Button(), 390, 63, 95, "Get User TZ").Click += QueryUserTimeZone;
        Put(accessTabPage, userSaveButton = new Button(), 495, 63, 95, "Set User TZ").Click += ApplyUserTimeZone;
        Put(accessTabPage, userHelpButton = new Button(), 390, 93, 200, "Uses Group TZ?").Click += QueryUseGroupTimeZone;
        Put(accessTabPage, timeLabel = new Label(), 10, 147, 80, "Group No");
        Put(accessTabPage, endTimeBox = new TextBox(), 95, 144, 90, "").KeyPress += ControlOrDigitInputKeyPress;
        Put(accessTabPage, weekLabel1 = new Label(), 200, 147, 80, "TZ 1");
        Put(accessTabPage, groupTimeZone1Box = new ComboBox(), 285, 144, 90, "").KeyPress += DigitGateKeyPress;
        Put(accessTabPage, weekLabel2 = new Label(), 10, 177, 80, "TZ 2");
        Put(accessTabPage, groupTimeZone2Box = new ComboBox(), 95, 174, 90, "").KeyPress += DigitGateKeyPress;
        Put(accessTabPage, weekLabel3 = new Label(), 200, 177, 80, "TZ 3");
        Put(accessTabPage, groupTimeZone3Box = new ComboBox(), 285, 174, 90, "").KeyPress += DigitGateKeyPress;
        Put(accessTabPage, weekLabel4 = new Label(), 10, 207, 80, "Holiday");
        Put(accessTabPage, verifyStyle1Box = new ComboBox(), 95, 204, 90, "").KeyPress += BlockInvalidKeyPress;
        Put(accessTabPage, lockFunctionLabel = new Label(), 200, 207, 80, "Verify style");
        Put(accessTabPage, verifyStyle2Box = new ComboBox(), 285, 204, 90, "").KeyPress += BlockInvalidKeyPress;
        Put(accessTabPage, userPrevButton = new Button(), 390, 143, 95, "Get Group TZ").Click += QueryGroupTimeZone;
        Put(accessTabPage, userNextButton = new Button(), 495, 143, 95, "Set Group TZ").Click += ApplyGroupTimeZone;

        // Time zones: one row a day, the start and the end as hour and minute, in the order
        // OnSetTimeZoneClick joins them.
        Put(timeZoneTabPage, tzLabel1 = new Label(), 10, 17, 80, "TZ index");
        Put(timeZoneTabPage, tzIndexBox = new ComboBox(), 95, 14, 60, "").KeyPress += PreventNonDigitKeyPress;
        tzIndexBox.Items.AddRange(Numbers(1, 50, "0"));
        Put(timeZoneTabPage, tzDetailLabel1 = new Label(), 200, 17, 80, "");
        Put(timeZoneTabPage, tzDetailBox8 = new ComboBox(), 285, 14, 60, "");
        Put(timeZoneTabPage, weekButton1 = new Button(), 390, 13, 95, "Get TZ").Click += OnGetTimeZoneClick;
        Put(timeZoneTabPage, weekButton2 = new Button(), 495, 13, 95, "Set TZ").Click += OnSetTimeZoneClick;
        Put(timeZoneTabPage, tzLabel2 = new Label(), 95, 50, 130, "From (hour, minute)");
        Put(timeZoneTabPage, tzLabel3 = new Label(), 235, 50, 130, "To (hour, minute)");
        ComboBox[][] days =
        {
            new[] { tzSegmentBox1 = new ComboBox(), tzSegmentBox8 = new ComboBox(), tzDetailBox7 = new ComboBox(), tzEndBox7 = new ComboBox() },
            new[] { tzSegmentBox7 = new ComboBox(), tzExtraBox6 = new ComboBox(), tzDetailBox6 = new ComboBox(), tzEndBox6 = new ComboBox() },
            new[] { tzSegmentBox6 = new ComboBox(), tzExtraBox5 = new ComboBox(), tzDetailBox5 = new ComboBox(), tzEndBox5 = new ComboBox() },
            new[] { tzSegmentBox5 = new ComboBox(), tzExtraBox4 = new ComboBox(), tzDetailBox4 = new ComboBox(), tzEndBox4 = new ComboBox() },
            new[] { tzSegmentBox4 = new ComboBox(), tzExtraBox3 = new ComboBox(), tzDetailBox3 = new ComboBox(), tzEndBox3 = new ComboBox() },
            new[] { tzSegmentBox3 = new ComboBox(), tzExtraBox2 = new ComboBox(), tzDetailBox2 = new ComboBox(), tzEndBox2 = new ComboBox() },
            new[] { tzSegmentBox2 = new ComboBox(), tzExtraBox1 = new ComboBox(), tzDetailBox1 = new ComboBox(), tzEndBox1 = new ComboBox() },
        };
        Label[] dayLabels = { tzLabel4 = new Label(), tzLabel5 = new Label(), tzLabel6 = new Label(), tzLabel7 = new Label(), tzLabel8 = new Label(), tzLabel9 = new Label(), tzLabel10 = new Label() };
        for (int day = 0; day < 7; day++)
        {
            Put(timeZoneTabPage, dayLabels[day], 10, 79 + 30 * day, 80, "Day " + (day + 1));
            for (int field = 0; field < 4; field++)
            {
                ComboBox box = Put(timeZoneTabPage, days[day][field], 95 + 70 * field, 76 + 30 * day, 60, "");
                box.Items.AddRange(Numbers(0, field % 2 == 0 ? 23 : 59, "00"));
                box.KeyPress += HandleDigitKeyPress;
            }
        }
        tzDetailBox8.Items.AddRange(Numbers(0, 23, "00"));
        tzDetailBox8.KeyPress += HandleDigitKeyPress;

        // The lock tabs: the OT and CT time zones, unlock groups, the door, the alarm, Wiegand.
        Put(scheduleTabPage, holidayLabel1 = new Label(), 10, 17, 100, "OT time zone");
        Put(scheduleTabPage, holidayEndBox = new TextBox(), 115, 14, 90, "").KeyPress += RestrictToDigitsKeyPress;
        Put(scheduleTabPage, holidayButton1 = new Button(), 370, 13, 95, "Read OT").Click += ReadOtTimeZoneClick;
        Put(scheduleTabPage, holidayButton2 = new Button(), 475, 13, 95, "Save OT").Click += SaveOtTimeZoneClick;
        Put(scheduleTabPage, holidayLabel2 = new Label(), 10, 57, 100, "CT time zone");
        Put(scheduleTabPage, ctTimeZoneBox = new TextBox(), 115, 54, 90, "").KeyPress += RestrictToDigitsKeyPress;
        Put(scheduleTabPage, holidayButton3 = new Button(), 370, 53, 95, "Read CT").Click += ReadCtTimeZoneClick;
        Put(scheduleTabPage, holidayButton4 = new Button(), 475, 53, 95, "Save CT").Click += SaveCtTimeZoneClick;

        Put(holidayTabPage, holidayLabel3 = new Label(), 10, 17, 100, "Comb No");
        Put(holidayTabPage, comNoBox = new ComboBox(), 115, 14, 60, "").KeyPress += AcceptDigitsKeyPress;
        Put(holidayTabPage, userExportButton = new Button(), 370, 13, 95, "Get Groups").Click += OnGetUnlockGroupClick;
        Put(holidayTabPage, userImportButton = new Button(), 475, 13, 95, "Set Groups").Click += ApplyUnlockGroups;
        Put(holidayTabPage, holidayLabel4 = new Label(), 10, 57, 100, "Groups");
        ComboBox[] unlockGroups = { unlockGroup1Box = new ComboBox(), unlockGroup2Box = new ComboBox(), unlockGroup3Box = new ComboBox(), unlockGroup4Box = new ComboBox(), unlockGroup5Box = new ComboBox() };
        KeyPressEventHandler[] unlockFilters = { DigitOrControlKeyPress, ControlFilterKeyPress, ValidateDigitInputKeyPress, ControlOrDigitCheckKeyPress, DigitCheckKeyPress };
        for (int i = 0; i < 5; i++)
            Put(holidayTabPage, unlockGroups[i], 115 + 65 * i, 54, 55, "").KeyPress += unlockFilters[i];

        Put(doorTabPage, holidayLabel5 = new Label(), 10, 17, 100, "Delay seconds");
        Put(doorTabPage, delaySecondsBox = new TextBox(), 115, 14, 60, "").KeyPress += ControlInputKeyPress;
        Put(doorTabPage, addUserButton = new Button(), 475, 13, 95, "Unlock").Click += TriggerAcUnlock;
        Put(doorTabPage, doorStateLabel = new Label(), 10, 57, 350, "");
        Put(doorTabPage, copyTimeZoneButton = new Button(), 475, 53, 95, "Door State").Click += QueryDoorState;
        Put(doorTabPage, deleteUserButton = new Button(), 475, 93, 95, "AC Function").Click += QueryAcFun;

        Put(alarmTabPage, holidayAddButton = new Button(), 10, 13, 140, "Turn Off Alarm").Click += TurnOffAlarmClick;
        Put(alarmTabPage, holidayDeleteButton = new Button(), 160, 13, 140, "Close Alarm").Click += CloseAlarmClick;

        Put(linkageTabPage, lockLabel2 = new Label(), 10, 17, 100, "Wiegand format");
        Put(linkageTabPage, lockValueBox = new TextBox(), 115, 14, 240, "");
        Put(linkageTabPage, cancelLockButton = new Button(), 475, 13, 95, "Get Format").Click += QueryWiegandFormat;
        Put(linkageTabPage, lockLabel1 = new Label(), 10, 57, 100, "New format");
        Put(linkageTabPage, lockNameBox = new TextBox(), 115, 54, 240, "").KeyPress += DigitOrControlGateKeyPress;
        Put(linkageTabPage, saveLockButton = new Button(), 475, 53, 95, "Set Format").Click += SetWiegandFmtClick;

        // What the constructor hides when the terminal has no lock function.
        Put(statusTabPage, statusPicture = new PictureBox(), 10, 14, 48, "");
        Put(statusTabPage, statusLabel3 = new Label(), 70, 17, 200, "");
        Put(statusTabPage, lockNumberLabel2 = new Label(), 70, 47, 200, "");
        Put(statusTabPage, lockNumberLabel3 = new Label(), 70, 77, 200, "");

        pollTimer.Interval = 1000;
        pollTimer.Tick += LoadUserIds;
        pollTimer.Enabled = true;
        ClientSize = new System.Drawing.Size(620, 422);
        Controls.Add(firstGroup);
        Controls.Add(secondGroup);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        Name = "AccessControlForm";
        Text = "Access Control";
    }

    private static TabPage Page(TabControl tabs, string text)
    {
        TabPage page = new TabPage(text);
        tabs.TabPages.Add(page);
        return page;
    }

    // Adds the control to the parent at (x, y) with the width and text given.
    private static T Put<T>(Control parent, T control, int x, int y, int width, string text) where T : Control
    {
        control.SetBounds(x, y, width, control is PictureBox ? width : control.Height);
        control.Text = text;
        parent.Controls.Add(control);
        return control;
    }

    // The numbers from first to last as text, padded to the format given ("0", "00").
    private static object[] Numbers(int first, int last, string format)
    {
        return Enumerable.Range(first, last - first + 1).Select(n => (object)n.ToString(format)).ToArray();
    }
}
