extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The access-control screen (AccessControlForm) driven through its own controls against the
/// terminal stand-in, opened as the main window opens it (type 1, old firmware) with the main
/// window's C# SDK connected. Message boxes are answered OK and recorded as "title: text".
/// </summary>
public class AccessControlTests : IDisposable
{
    private readonly List<string> messages = new List<string>();
    private readonly List<TerminalServer> servers = new List<TerminalServer>();

    public void Dispose()
    {
        servers.ForEach(s => s.Dispose());
    }

    // A terminal with users 7, 8 and 12 (internal numbers 1 to 3).
    private TerminalServer Start(Model model = Model.Tft)
    {
        var server = new TerminalServer(new Terminal(model, 0));
        server.Start(0, 0);
        servers.Add(server);
        foreach (string id in new[] { "12", "7", "8" })
            server.Terminal.PutUser(new User { Pin = server.Terminal.FreePin(), Id = id });
        return server;
    }

    private static Control Field(Form form, string name)
    {
        return Sdk.Get<Control>(form, name);
    }

    // Fills boxes (name, text, ...) and clicks the button named last, on its tabs.
    private static void Do(Form form, params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
            Field(form, steps[i]).Text = steps[i + 1];
        Control button = Field(form, steps.Last());
        for (Control c = button; c != null; c = c.Parent)
            (c.Parent as TabControl)?.SelectTab((TabPage)c);
        ((Button)button).PerformClick();
    }

    private static string[] Texts(Form form, params string[] names)
    {
        return names.Select(n => Field(form, n).Text).ToArray();
    }

    // Runs the steps on the open screen once its poll timer has loaded the user IDs.
    private void OnScreen(TerminalServer server, Action<AccessControlForm> steps)
    {
        ExceptionDispatchInfo error = null;
        var thread = new Thread(() =>
        {
            // Mono starts a thread's timers only once the thread has its message queue.
            Application.DoEvents();
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.Modal && !f.InvokeRequired).ToList())
                {
                    messages.Add(box.Text + ": " + string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text)));
                    box.DialogResult = DialogResult.OK;
                }
            };
            answer.Start();
            ConnectionForm.SetSdkKind("C#");
            ConnectionForm.SetLastMachineNumber(1);
            ConnectionForm.SetLastConnectStatus(ConnectionForm.GetNetDevice().Connect_Net("127.0.0.1", server.Port));
            var form = new AccessControlForm(1, false);
            form.Show();
            try
            {
                for (int i = 0; i < 500 && Sdk.Get<bool>(form, "isInitialized"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Assert.False(Sdk.Get<bool>(form, "isInitialized"));
                steps(form);
            }
            catch (Exception e)
            {
                error = ExceptionDispatchInfo.Capture(e);
            }
            form.Close();
            answer.Dispose();
            ConnectionForm.GetNetDevice().Disconnect();
            ConnectionForm.SetLastConnectStatus(false);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        error?.Throw();
    }

    [Fact]
    public void LoadsTheUserIdsAndReadsAndSetsUserGroups()
    {
        var server = Start();
        OnScreen(server, form =>
        {
            Assert.Equal(new object[] { 7L, 8L, 12L }, ((ComboBox)Field(form, "userIdBox")).Items.Cast<object>());
            Assert.Equal(new object[] { 7L, 8L, 12L }, ((ComboBox)Field(form, "userIdBox2")).Items.Cast<object>());
            Do(form, "userIdBox2", "8", "userGroupBox", "3", "setUserGroupButton");
            Do(form, "userIdBox2", "12", "userGroupBox", "5", "setUserGroupButton");
            Do(form, "userIdBox2", "8", "userGroupBox", "", "readUserButton");
            Assert.Equal("3", Field(form, "userGroupBox").Text);
            Do(form, "userIdBox2", "7", "readUserButton");
            Assert.Equal("1", Field(form, "userGroupBox").Text);
            Do(form, "userIdBox2", "8", "userGroupBox", "", "setUserGroupButton");
        });
        Assert.Equal(new byte[] { 5, 1, 3 }, server.Terminal.Users.Values.Select(u => u.Group));
        Assert.Equal(new[] { "[189]: [3078]8[3079]3", "[189]: [3078]12[3079]5", "Value required: Please input the UserID and UserGrp first!" }, messages);
    }

    [Fact]
    public void LeavesOutAUserIdThatIsNoNumberAndEnablesTheTerminalAgain()
    {
        var server = Start();
        server.Terminal.PutUser(new User { Pin = server.Terminal.FreePin(), Id = "A9" });
        OnScreen(server, form =>
        {
            Assert.Equal(new object[] { 7L, 8L, 12L }, ((ComboBox)Field(form, "userIdBox")).Items.Cast<object>());
            Assert.True(server.Terminal.Enabled);
        });
        Assert.Empty(messages);
    }

    [Fact]
    public void ReadsAndSetsTimeZonesAndTheTimeZonesOfGroups()
    {
        var server = Start();
        string[] day1and2 = { "tzSegmentBox1", "tzSegmentBox8", "tzDetailBox7", "tzEndBox7", "tzSegmentBox7", "tzExtraBox6", "tzDetailBox6", "tzEndBox6" };
        string[] group = { "groupTimeZone1Box", "groupTimeZone2Box", "groupTimeZone3Box", "verifyStyle1Box", "verifyStyle2Box" };
        OnScreen(server, form =>
        {
            Do(form, "tzIndexBox", "2", "tzSegmentBox1", "08", "tzSegmentBox8", "30", "tzDetailBox7", "17", "tzEndBox7", "45", "weekButton2");
            Do(form, "tzIndexBox", "3", "weekButton1");
            Assert.Equal(Enumerable.Repeat("00", 8), Texts(form, day1and2));
            Do(form, "tzIndexBox", "2", "weekButton1");
            Assert.Equal(new[] { "08", "30", "17", "45", "00", "00", "23", "59" }, Texts(form, day1and2));
            Do(form, "tzIndexBox", "", "weekButton1");

            Do(form, "endTimeBox", "5", "groupTimeZone1Box", "2", "groupTimeZone2Box", "3", "groupTimeZone3Box", "0", "verifyStyle1Box", "1", "verifyStyle2Box", "4", "userNextButton");
            Do(form, "endTimeBox", "6", "userPrevButton");
            Assert.Equal(new[] { "0", "0", "0", "0", "0" }, Texts(form, group));
            Do(form, "endTimeBox", "05", "userPrevButton");
            Assert.Equal(new[] { "5", "2", "3", "0", "1", "4" }, Texts(form, new[] { "endTimeBox" }.Concat(group).ToArray()));
        });
        string zone = "08301745" + string.Concat(Enumerable.Repeat("00002359", 6));
        Assert.Equal(Enumerable.Range(0, 28).Select(i => byte.Parse(zone.Substring(2 * i, 2))), server.Terminal.TimeZones[2]);
        Assert.Equal(new byte[] { 5, 2, 0, 3, 0, 0, 0, 0x84 }, server.Terminal.Groups[5]);
        Assert.Equal(new[]
        {
            "Success: SetTZInfo, TZIndex: 2\nTimeZone: " + zone, "[189]: [3251]3[3252]" + new string('0', 56), "[189]: [3251]2[3252]" + zone,
            "Value required: Please input the TZIndex first!", "Success: SSR_SetGroupTZ, GroupNo: 5 VerifyStyle: 4",
        }, messages);
    }

    [Fact]
    public void SetsUnlockGroupsOpensTheDoorAndEndsAlarms()
    {
        var server = Start();
        Terminal t = server.Terminal;
        string[] groups = { "unlockGroup1Box", "unlockGroup2Box", "unlockGroup3Box", "unlockGroup4Box", "unlockGroup5Box" };
        OnScreen(server, form =>
        {
            Do(form, "comNoBox", "3", "unlockGroup1Box", "1", "unlockGroup2Box", "2", "unlockGroup3Box", "0", "unlockGroup4Box", "0", "unlockGroup5Box", "0", "userImportButton");
            Do(form, "comNoBox", "4", "userExportButton");
            Assert.Equal(Enumerable.Repeat("0", 5), Texts(form, groups));
            Do(form, "comNoBox", "3", "userExportButton");
            Assert.Equal(new[] { "1", "2", "0", "0", "0" }, Texts(form, groups));
            Do(form, "unlockGroup5Box", "", "userImportButton");

            Do(form, "copyTimeZoneButton");
            Assert.Equal("The Door is close now!", Field(form, "doorStateLabel").Text);
            Do(form, "delaySecondsBox", "11", "addUserButton");
            Do(form, "delaySecondsBox", "5", "addUserButton");
            Do(form, "copyTimeZoneButton");
            Assert.Equal("The Door is open now!", Field(form, "doorStateLabel").Text);
            Do(form, "deleteUserButton");

            t.Alarm = 2;
            Do(form, "holidayAddButton");
            Assert.Equal(0, t.Alarm);
            t.Alarm = 3;
            Do(form, "holidayDeleteButton");
            Assert.Equal(0, t.Alarm);
        });
        Assert.Equal(new byte[] { 3, 1, 2, 0, 0, 0, 2 }, t.UnlockCombs[3]);
        Assert.Equal(new[]
        {
            "Success: SetUnlockGroups, Groups: 1:2:0:0:0", "Value required: Please input the five groups first!",
            "Value required: 'Delay Seconds' must be a value between 0 and 10 Seconds.", "Success: ACUnlock, Delay Seconds: 5",
            "Success: GetACFun, ACFun: 10", "Success: Turn Off Alarm succeeded!", "[189]: [3257]",
        }, messages);
    }

    [Fact]
    public void ReadsAndSetsUsersTimeZonesAndWhetherTheyKeepToTheirGroups()
    {
        OnScreen(Start(), form =>
        {
            Do(form, "userIdBox", "7", "startTimeBox", "1:2:0:1", "userSaveButton");
            Do(form, "startTimeBox", "", "userRefreshButton");
            Assert.Equal("1:2:0:1", Field(form, "startTimeBox").Text);
            // The TFT model's answer carries no use-group count, so the SDK says "not using".
            Do(form, "userHelpButton");
            // The terminal refuses a user it does not hold.
            Do(form, "userIdBox", "99", "startTimeBox", "", "userRefreshButton");
        });
        OnScreen(Start(Model.BlackWhite), form =>
        {
            Do(form, "userIdBox", "8", "userHelpButton");
            Do(form, "startTimeBox", "3:4:0:0", "userSaveButton");
            Do(form, "startTimeBox", "", "userHelpButton");
            Assert.Equal("3:4:0", Field(form, "startTimeBox").Text);
        });
        Assert.Equal(new[]
        {
            "Success: SetUserTZStr, UserID: 7 TimeZones: 1:2:0:1", "Success: GetUserTZStr, UserID: 7 TimeZones: 1:2:0:1", "Success: Not Using Group TimeZone", "Error: Operation failed, ErrorCode = -2.[2]Read/Write File Error (Z_ERROR_IO)",
            "Success: Using Group TimeZone", "Success: SetUserTZStr, UserID: 8 TimeZones: 3:4:0:0", "Success: Not Using Group TimeZone",
        }, messages);
    }

    [Fact]
    public void ReadsAndSavesTheOtAndCtTimeZonesAndTheWiegandFormat()
    {
        var server = Start();
        OnScreen(server, form =>
        {
            Do(form, "holidayEndBox", "4", "holidayButton2");
            Do(form, "holidayEndBox", "", "holidayButton1");
            Assert.Equal("4", Field(form, "holidayEndBox").Text);
            // CT is saved under a hidden option name and read under "~DCTZ", which keeps its 0.
            Do(form, "ctTimeZoneBox", "6", "holidayButton4");
            Do(form, "holidayButton3");
            Assert.Equal("0", Field(form, "ctTimeZoneBox").Text);
            // The Wiegand format goes by hidden option names: no "name=value" to set, none to read.
            Do(form, "lockNameBox", "26", "saveLockButton");
            Do(form, "lockValueBox", "34", "cancelLockButton");
            Assert.Equal("", Field(form, "lockValueBox").Text);
            Do(form, "lockNameBox", "", "saveLockButton");
        });
        Assert.Equal(new[] { "4", "6" }, new[] { "~DOTZ", "[3260]" }.Select(o => server.Terminal.Options[o]));
        Assert.Equal(new[] { "Success: Successfully SetNOTimeZone! value = 4", "[189]: [3261]6", "Error: Operation failed, ErrorCode = -2.[2]Read/Write File Error (Z_ERROR_IO)", "[320]: [3255]" }, messages);
    }
}
