extern alias standin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The realtime monitor, the card screen and the operation logs, driven through their controls
/// against the terminal stand-in with the main window's SDK connected to it. Message boxes are
/// answered and recorded.
/// </summary>
[Collection("ConnectionForm")]
public class MonitorCardsTests : ScreenTest
{
    // A TFT terminal with users 2001 (card 777) and 2002.
    private Terminal Start()
    {
        server.Terminal.Users[1] = new User { Pin = 1, Id = "2001", Card = new byte[] { 9, 3, 0, 0, 0 } };
        server.Terminal.Users[2] = new User { Pin = 2, Id = "2002" };
        return server.Terminal;
    }

    private new void OnScreen(Func<Form> open, Action<Form> steps, string kind = "C#")
    {
        ScreenHost.Run(server.Port, open, steps, ScreenHost.Recording(messages, DialogResult.Yes), kind);
    }

    private static void Click(Form form, string button)
    {
        Sdk.Get<Button>(form, button).PerformClick();
    }

    // The list box's lines once it has count of them.
    private static string[] Lines(Form form, string list, int count)
    {
        var box = Sdk.Get<ListBox>(form, list);
        PullHost.Pump(() => box.Items.Count >= count);
        return box.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    private static string[] Rows(Form form, string list)
    {
        return Sdk.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    [Fact]
    public void TheMonitorShowsTheTerminalsEventsAsTheyHappenAndKeepsThemInAFile()
    {
        var t = Start();
        string file = Path.GetDirectoryName(Application.ExecutablePath) + "[2527]";
        File.Delete(file);
        t.Options["WorkCode"] = "1";
        OnScreen(() => new DeviceLogForm(1), form =>
        {
            t.Punch("2001", 0, 1, 7);
            t.Verify("2001");
            t.Raise(512, new byte[] { 1, 0, 0, 0 });
            t.Raise(512, new byte[] { 53, 0, 0, 0 });
            t.Raise(1024, BitConverter.GetBytes(12345));
            Assert.Equal(new[]
            {
                "RTEvent OnAttTrasactionEx Has been Triggered, Verified OK", "...UserID:2001", "...UserEnable: Yes", "...StatusCode: 0",
                "...VerifyMode:   1: FP", "...EventCode: 7", "...Time: " + t.AttLogs[0].Time.ToString("dd-MM-yyyy HH:mm:ss"),
                "[1026]", "[1024]2001", "[2547]", "[2548]1", "[1022]0", "[2549]0", "[2551]", "[2550]53", "[1014]", "[1015]12345",
            }, Lines(form, "LstMessages", 17));
            // Kept messages go to the file (its name a hidden string) instead of the list.
            Sdk.Get<CheckBox>(form, "chkKeepMsg").Checked = true;
            t.Raise(512, new byte[] { 53, 0, 0, 0 });
            PullHost.Pump(() => File.Exists(file) && File.ReadAllLines(file).Length == 2);
            Sdk.Get<CheckBox>(form, "chkKeepMsg").Checked = false;
            Assert.Equal(new[] { "[2552]", "[2553]" }, Lines(form, "LstMessages", 19).Skip(17));
        });
        Assert.Equal(new[] { "[2551]", "[2550]53" }, File.ReadAllLines(file));
        File.Delete(file);

        // The COM SDK's plain sinks: the verify the terminal could not match, a punch.
        OnScreen(() =>
        {
            ConnectionForm.GetSerialDevice().Connect_Net("127.0.0.1", server.Port);
            return new DeviceLogForm(1);
        }, form =>
        {
            t.Verify("99");
            t.Punch("2001", 0, 1, 0);
            Assert.Equal(new[] { "[1026]", "[1025]", "RTEvent OnAttTrasactionEx Has been Triggered, Verified OK", "...UserID: 2001" }, Lines(form, "LstMessages", 9).Take(4));
        }, "[0]");
    }

    // A template as the fingerprint library reads it: "BK", the length, the checksum, the data.
    private static byte[] Template(int length)
    {
        var b = new byte[length];
        new Random(length).NextBytes(b);
        int sum = b.Skip(6).Sum(x => x) & 0xFFFF;
        new byte[] { 0x42, 0x4B, (byte)length, (byte)(length >> 8), (byte)sum, (byte)(sum >> 8) }.CopyTo(b, 0);
        return b;
    }

    [Fact]
    public void WritesTemplatesToACardEmptiesItAndReadsAHidCardNumber()
    {
        var t = Start();
        byte[] first = Template(300), second = Template(40);
        t.Fingers[Terminal.Key(1, 0)] = first;
        t.Fingers[Terminal.Key(1, 3)] = second;
        t.FingerFlags[Terminal.Key(1, 0)] = t.FingerFlags[Terminal.Key(1, 3)] = 1;
        OnScreen(() => new CardManagementForm(1), form =>
        {
            var users = Sdk.Get<ComboBox>(form, "cbUserID");
            PullHost.Pump(() => users.Items.Count == 2);
            users.SelectedIndex = 0;
            Sdk.Get<ComboBox>(form, "cbTmpToWrite").SelectedIndex = 3;
            Click(form, "btWriteCard");
            // The user number, each template's length and slot, the templates.
            byte[] index = { 44, 1, 0, 40, 0, 1, 0, 0, 0, 0, 0, 0 };
            Assert.Equal(BitConverter.GetBytes(2001).Concat(index).Concat(first).Concat(second), t.Records["76:0"]);
            Click(form, "btEmptyCard");
            Assert.False(t.Records.ContainsKey("76:0"));
            Click(form, "btEmptyCard");
            t.Raise(1024, BitConverter.GetBytes(4242));
            Assert.Equal(new[] { "[1020]", "[1021]", "[1022]0", "[1023]0", "[1018]", "[1016]", "[1014]", "[1015]4242" }, Lines(form, "lbInfo", 8));
            Click(form, "btGetHIDEventCardNumAsStr");
            // Four templates of 1000 bytes: each slot's length takes two bytes.
            byte[] large = Template(1000);
            int shown = Sdk.Get<ListBox>(form, "lbInfo").Items.Count;
            Assert.True(ConnectionForm.GetNetDevice().WriteCard(1, 2001, 0, large, 1, large, 2, large, 3, large));
            Assert.Equal(new byte[] { 232, 3, 0, 232, 3, 1, 232, 3, 2, 232, 3, 3 }, t.Records["76:0"].Skip(4).Take(12));
            // The card's answer is shown before the screen closes.
            Assert.Equal("[1020]", Lines(form, "lbInfo", shown + 4)[shown]);
        });
        Assert.Equal(new[]
        {
            "[189]: [1033]", "Success: Empty Card (Mifare)!", "Error: Operation failed, ErrorCode = 0.[2]Data not found or Data repeated (Z_ERROR_NO_DATA / Z_ERROR_REPEAT_DATA)",
            "Success: GetHIDEventCardNumAsStr! HIDCardNum = 4242",
        }, messages);
    }

    [Fact]
    public void WritesNoCardForAUserIdBeyondTheCardsRange()
    {
        var t = Start();
        t.Options["~PIN2Width"] = "10";
        t.Users[3] = new User { Pin = 3, Id = "3000000000" };
        OnScreen(() => new CardManagementForm(1), form =>
        {
            var users = Sdk.Get<ComboBox>(form, "cbUserID");
            PullHost.Pump(() => users.Items.Count == 3);
            users.SelectedIndex = 2;
            Sdk.Get<ComboBox>(form, "cbTmpToWrite").SelectedIndex = 0;
            Click(form, "btWriteCard");
            Assert.False(t.Records.ContainsKey("76:0"));
        });
        Assert.Equal(new[] { "Error: UserID is out of range for WriteCard!" }, messages);
    }

    [Fact]
    public void ListsUsersSetsOneWithACardNumberAndKeepsItsIdCardData()
    {
        var t = Start();
        OnScreen(() => new CardManagementForm(1), form =>
        {
            Click(form, "btGetAllUserInfo");
            Assert.Equal(new[] { "2001||777|Normal User||Yes", "2002||0|Normal User||Yes" }, Rows(form, "lvUserInfo"));
            Sdk.Get<TextBox>(form, "tbUserID").Text = "2002";
            Sdk.Get<TextBox>(form, "tbName").Text = "Bo";
            Click(form, "btSetUserInfo");
            Sdk.Get<TextBox>(form, "tCardNum").Text = "123456";
            Sdk.Get<CheckBox>(form, "chbEnabled").Checked = true;
            Click(form, "btSetUserInfo");
            Assert.Equal("2002|Bo|123456|Normal User||Yes", Rows(form, "lvUserInfo")[1]);
            Assert.Equal(123456, BitConverter.ToInt32(t.Users[2].Card, 0));
            // The form keeps its ID-card buttons hidden: shown here to be clicked.
            foreach (string button in new[] { "button3", "button4", "button1", "button1" })
            {
                Sdk.Get<Button>(form, button).Visible = true;
                Click(form, button);
                if (button == "button3")
                    Assert.Empty(t.Records["10051:2"]);
            }
            Assert.False(t.Records.ContainsKey("10051:2"));
        });
        Assert.Equal(new[]
        {
            "Value required: 'User ID', 'Privilege' and 'Card Number' must be inputted first!",
            "Success: (SSR_)SetUserInfo, UserID: 2002, Privilege: [992], Enabled: Yes",
            "Success: SetUserIDCardInfo, UserID: 2002, IDCardData: 0, CardDataLength: 0",
            "Success: GetUserIDCardInfo, UserID: 2002[4373]50[4374]0",
            "Success: Successfull DelUserIDCardInfo for UserID: 2002",
            "Error: Operation failed, ErrorCode = 0.[2]Data not found or Data repeated (Z_ERROR_NO_DATA / Z_ERROR_REPEAT_DATA)",
        }, messages);
    }

    [Fact]
    public void ReadsOperationLogsTellsWhatOneMeansAndClearsThem()
    {
        var t = Start();
        t.AddOp(3, 55);
        t.OpLogs.Add(new OpRecord { Op = 6, Time = t.Now, Users = new ushort[] { 7, 0, 2, 300 } });
        OnScreen(() => new OperationLogForm(1, false), form =>
        {
            ConnectionForm.SetLastConnectStatus(false);
            Click(form, "buttonStatistic");
            ConnectionForm.SetLastConnectStatus(true);
            Click(form, "buttonStatistic");
            string time = t.OpLogs[2].Time.ToString("dd-MM-yyyy HH:mm:ss");
            Assert.Equal(new[] { "1|1|---|0|0|0|0|0|", "2|1|---|3|55|0|0|0|", "3|1|7|6|7|0|2|300|" }, Rows(form, "listView1").Take(3).Select(r => r.Substring(0, r.Length - time.Length)));
            var list = Sdk.Get<ListView>(form, "listView1");
            foreach (int row in new[] { 1, 2 })
            {
                list.Items[row].Selected = true;
                messages.Add(string.Join(" / ", new[] { "lblOptype", "lblPara1", "lblPara2", "label5", "lblPara3" }.Select(n => Sdk.Get<Label>(form, n).Text)));
                list.Items[row].Selected = false;
            }
            Click(form, "buttonClear");
            Assert.Empty(t.OpLogs);
            Click(form, "buttonStatistic");
            Assert.Empty(Rows(form, "listView1"));
        });
        Assert.Equal(new[]
        {
            "[7]: [183]", "Alarm / 55: Tamper Alarm / Not used / Not used / Not used",
            "Register a Fingerprint / ID of the operated User / 0: Success / Index of the registered Fingerprint / Length of the fingerprint template (2: Threatened fingerprint)",
            "Success: All Operation Logs have been cleared from terminal!", "Alert: No Data from Device returns!",
        }, messages);
    }

    [Fact]
    public void ReadsOperationLogsIntoASortedList()
    {
        var t = Start();
        t.AddOp(3, 55);
        t.OpLogs.Add(new OpRecord { Op = 6, Time = t.Now, Users = new ushort[] { 7, 0, 2, 300 } });
        OnScreen(() => new OperationLogForm(1, false), form =>
        {
            Click(form, "buttonStatistic");
            // A click on the first column sorts it descending; a new read keeps each row whole.
            Sdk.Call(Sdk.Get<ListView>(form, "listView1"), "OnColumnClick", new ColumnClickEventArgs(0));
            Click(form, "buttonStatistic");
            string time = t.OpLogs[2].Time.ToString("dd-MM-yyyy HH:mm:ss");
            Assert.Equal(new[] { "1|1|---|0|0|0|0|0|", "2|1|---|3|55|0|0|0|", "3|1|7|6|7|0|2|300|" }, Enumerable.Reverse(Rows(form, "listView1")).Take(3).Select(r => r.Substring(0, r.Length - time.Length)));
        });
    }
}
