extern alias standin;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;
using static PullHost;

/// <summary>
/// The access-panel hub and its screens, driven through their controls on an STA thread against
/// the plcommpro stand-in (one in-memory panel for the process, so each test uses rows and keys
/// of its own). Message boxes and the picker are answered and recorded.
/// </summary>
public class AccessPanelTests
{
    private readonly List<string> messages = new List<string>();

    private void Answer(Form open)
    {
        messages.Add(open.Text + ": " + string.Join(" ", open.Controls.OfType<Label>().Select(l => l.Text)));
        open.DialogResult = DialogResult.OK;
    }

    private void OnHub(bool connect, Action<Form> steps, Func<Form> open = null)
    {
        PullHost.Run(connect, steps, Answer, open);
    }

    [Fact]
    public void TheMainWindowMenuOpensTheHubWhichConnectsWithThePanelPasswordAndDisconnects()
    {
        OnHub(false, main =>
        {
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "pullToolsItem").PerformClick();
            var hub = Mine().Single(f => f.Name == "IxreVik_PullTools");
            Find<TextBox>(hub, "passwordBox").Text = "1234";
            Click(hub, "connectButton");
            Assert.Equal("Disconnected", Find<Label>(hub, "stateLabel").Text);
            Find<TextBox>(hub, "passwordBox").Text = "";
            Click(hub, "connectButton");
            Assert.Equal("Connected", Find<Label>(hub, "stateLabel").Text);
            Assert.Equal(1, Rows("userauthorize", "Pin=1"));
            Click(hub, "connectButton");
            Assert.Equal("Disconnected", Find<Label>(hub, "stateLabel").Text);
            Assert.Equal(-1, Rows("userauthorize", "Pin=1"));
        }, () => new ConnectionForm());
        Assert.Equal(new[] { "Error: Unable to connect to the panel, ErrorCode = -4. Wrong communication password." }, messages);
    }

    [Fact]
    public void TheRealTimeLogListsNewEventsWhileViewingUntilStartedAgainAndClears()
    {
        OnHub(false, hub =>
        {
            var log = Screen<AccessLogForm>(hub, "accessLogButton");
            Click(log, "buttonView");
            Click(hub, "connectButton");
            var events = new DataTable();
            events.Columns.Add("Pin");
            events.Columns.Add("EventType");
            events.Columns.Add("Verified");
            events.Rows.Add("9071", "27", "4");
            events.Rows.Add("9072", "202", "3");
            MessageDialog.SetDeviceData("transaction", new List<string> { "Pin", "EventType", "Verified" }, events, 1, "");
            Click(log, "buttonView");
            var list = Find<ListView>(log, "LogsListView");
            Pump(() => list.Items.Count > 3);
            Click(log, "buttonStart");
            int count = list.Items.Count;
            Pump(() => false, 300);
            Assert.Equal(count, list.Items.Count);
            // Every row has its own cells (the time left out): PIN, door, card, event, in/out, mode.
            var rows = list.Items.Cast<ListViewItem>().Select(i => string.Join("|", new[] { 0, 2, 3, 4, 5, 6 }.Select(k => i.SubItems[k].Text))).ToList();
            Assert.Contains("9071|0|0|27: Unregistered Card|2: None|4: Only Card", rows);
            Assert.Contains("9072|0|0|202: Exit Button Open|2: None|3: Only Password", rows);
            Assert.Contains(rows, r => r.StartsWith("0|0|") && r.EndsWith("|255: Get Door Status and Alarm Status|2: None|200: Others"));
            Click(log, "buttonStop");
            Assert.Empty(list.Items);
            // Losing the panel while viewing stops the polling with one message, not one a tick.
            Click(log, "buttonView");
            Click(hub, "connectButton");
            Pump(() => false, 500);
        });
        Assert.Equal(new[] { "[7]: [183]", "Error: Connection to Controller failed!" }, messages);
    }

    [Fact]
    public void ControlsNormalOpenAndAuxiliaryOutputsFromTheCountsTheParametersGive()
    {
        OnHub(true, hub =>
        {
            var control = Screen<DeviceControlForm>(hub, "deviceControlButton");
            int opened = Rows("transaction", "DoorID=3,EventType=11");
            Find<ComboBox>(control, "cbOperationID").SelectedIndex = 3;
            Assert.Equal(new[] { "1", "2", "3", "4" }, Find<ComboBox>(control, "cbDoorID").Items.Cast<string>());
            Find<ComboBox>(control, "cbDoorID").SelectedIndex = 2;
            Click(control, "btControlDevice");
            Find<ComboBox>(control, "cbEnableOrDisable").SelectedIndex = 1;
            Click(control, "btControlDevice");
            Assert.Equal(opened + 1, Rows("transaction", "DoorID=3,EventType=11"));
            Find<ComboBox>(control, "cbEnableOrDisable").SelectedIndex = 0;
            Click(control, "btControlDevice");

            int switched = Rows("transaction", "DoorID=2,EventType=12") + Rows("transaction", "DoorID=2,EventType=13");
            Find<ComboBox>(control, "cbOperationID").SelectedIndex = 0;
            Find<ComboBox>(control, "cbAddressType").SelectedIndex = 1;
            Find<ComboBox>(control, "cbAuxoutID").SelectedIndex = 1;
            Click(control, "btControlDevice");
            Assert.Equal(switched + 1, Rows("transaction", "DoorID=2,EventType=12") + Rows("transaction", "DoorID=2,EventType=13"));
        });
        Assert.Equal("PullGetDeviceParam Info: LockCount=4,~AuxOutCount=4", messages[0]);
        Assert.Equal("Select Enable/Disable option: You must select the Enable/Disable option first!", messages[1]);
        Assert.Equal("Success: Operation Success!\r\n\nOperation ID: 4\r\nDoor ID: 3\r\nAddress Type: 1", messages[2]);
        Assert.Equal("Success: Operation Success!\r\n\nOperation ID: 1\r\nAux. Out. ID: 2\r\nAddress Type: 2\r\nDoor Action: 0", messages.Last());
    }

    [Fact]
    public void SetsGetsCountsAndDeletesRowsOfAPlaceholderNamedTable()
    {
        OnHub(true, hub =>
        {
            var form = Screen<DeviceDataForm>(hub, "deviceDataButton");
            var table = Find<ComboBox>(form, "[1111]");
            var data = Find<TextBox>(form, "[1103]");
            var result = Find<TextBox>(form, "[1080]");
            var field = Find<ComboBox>(form, "[1087]");
            // The tables are named by hidden strings; only "[1106]" has its field list.
            table.SelectedIndex = 4;
            Sdk.Call(table, "OnDropDownClosed", EventArgs.Empty);
            Assert.Equal("[1125]", data.Text);
            data.Text = "";
            Click(form, "[1097]");
            Assert.Equal("Please input 'Set Device Data' in here!", data.Text);
            data.Text = "[1126]=8841\t[161]=7\r\n[1126]=8842\t[161]=8";
            Click(form, "[1097]");
            data.Text = "[161]\t[1126]";
            field.SelectedIndex = 0;
            Find<TextBox>(form, "[1085]").Text = "8841";
            Click(form, "[1117]");
            Click(form, "[1094]");
            Assert.StartsWith("[161],[1126]\r\n7,8841\r\n", result.Text);
            Click(form, "[1100]");
            Assert.Equal("Total '[1106]' Table registered records: 1\r\n", result.Text);
            Click(form, "[1078]");
            Click(form, "[1100]");
            Assert.Equal("Total '[1106]' Table registered records: 0\r\n", result.Text);
            Assert.Equal(1, Rows("[1106]", "[1126]=8842"));

            // Delete-all and the code picker are hidden: their buttons show only for field names
            // that the hidden strings do not match. Raised, they still do their work.
            field.SelectedIndex = 4;
            Assert.False(Find<Button>(form, "[1123]").Visible);
            Sdk.Call(Find<Button>(form, "[1123]"), "OnClick", EventArgs.Empty);
            data.Text = "[1126]=8842";
            Sdk.Call(Find<Button>(form, "[1075]"), "OnClick", EventArgs.Empty);
            Assert.Equal(0, Rows("[1106]", "[1126]=8842"));
        });
        Assert.Equal("Success: SetDeviceData operation successfull!", messages[0]);
        Assert.Equal("Success: GetDeviceData operation successfull!\r\nGet 1 records.", messages[1]);
        Assert.Equal("Success: DeleteDeviceData operation successfull!", messages[3]);
        Assert.Equal("[164]: [164]", messages[5]);
        // One report per listed table (a table whose rows, left by other tests, lack the field says so).
        Assert.Equal(9, messages.Count(m => m.Contains("All DeleteDeviceData operations")));
    }

    [Fact]
    public void SearchesThePanelAndChangesItsAddressByMac()
    {
        OnHub(false, hub =>
        {
            var form = Screen<DeviceIpForm>(hub, "deviceIpButton");
            var list = Find<ListView>(form, "[3103]");
            var device = Find<ComboBox>(form, "[3102]");
            var newIp = Find<TextBox>(form, "[3099]");
            Find<ComboBox>(form, "[3092]").SelectedIndex = 0;
            Click(form, "[3110]");
            Assert.Equal("02:00:00:00:00:01 127.0.0.1 255.0.0.0 127.0.0.254 AccessPanel-4", string.Join(" ", list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            device.SelectedIndex = 0;
            Click(form, "[3107]");
            foreach (string ip in new[] { "300.1.1.1", "10.1.2.3" })
            {
                newIp.Text = ip;
                Click(form, "[3107]");
            }
            Click(form, "[3110]");
            Assert.Equal("10.1.2.3", list.Items[0].SubItems[1].Text);
            device.SelectedIndex = 0;
            newIp.Text = "127.0.0.1";
            Click(form, "[3107]");
            Assert.Equal("127.0.0.1", list.Items[0].SubItems[1].Text);
        });
        Assert.Contains("Select New IP: Please input New IP first!", messages);
        Assert.Contains("Error: ModifyIPAddress operation failed! Error Code = -9. Value out of range.", messages);
        Assert.Equal(2, messages.Count(m => m == "Success: ModifyIPAddress operation Successfull!"));
    }

    [Fact]
    public void SavesTheNetworkConfigurationThroughTheComSdkAndNotThroughTheHiddenConnectString()
    {
        using (var server = new TerminalServer(new Terminal(Model.Tft, 0)))
        {
            server.Start(0, 0);
            OnHub(false, hub =>
            {
                Click(hub, "ipConfigButton");
                var form = new DeviceIpConfigForm("127.0.0.1", server.Port.ToString(), 3000, "COM SDK", "Panel (Locks: 4)");
                form.Show();
                Assert.Equal("255.255.255.0", string.Join(".", new[] { "tbSNM1", "tbSNM2", "tbSNM3", "tbSNM4" }.Select(b => Find<TextBox>(form, b).Text)));
                Assert.Equal("(Locks: 4)", Find<Label>(form, "lbDeviceInfoAux").Text);
                Find<TextBox>(form, "tbGW1").Text = "300";
                Click(form, "btSaveConfig");
                Find<TextBox>(form, "tbGW1").Text = "192";
                Find<TextBox>(form, "tbPort").Text = "99999";
                Click(form, "btSaveConfig");
                Find<TextBox>(form, "tbPort").Text = "4371";
                Find<TextBox>(form, "tbIP4").Text = "5";
                Click(form, "btSaveConfig");
                Assert.True(form.IsDisposed);
                // A terminal without a mask option opens the dialog with the mask boxes empty.
                server.Terminal.Options.Remove("NetMask");
                var bare = new DeviceIpConfigForm("127.0.0.1", server.Port.ToString(), 3000, "COM SDK", "Panel");
                bare.Show();
                Assert.Equal("|192", Find<TextBox>(bare, "tbSNM1").Text + "|" + Find<TextBox>(bare, "tbGW1").Text);
                bare.Close();
            });
            Assert.Equal("192.0.0.0", server.Terminal.Options["GATEIPAddress"]);
            Assert.Equal("4371", server.Terminal.Options["TCPPort"]);
            Assert.Equal("127.0.0.5", server.Terminal.Options["IPAddress"]);
        }
        Assert.Equal(new[] { "Cannot connect: Cannot access to the Device at this Time.\nPlease try later or check Device connection.",
            "[312]: [313]", "Invalid value: 'TCP Port' must be a number from 0 to 65535.", "Configuration saved: Configuration Saved! Please scan Devices again on main menu." }, messages);
    }
}
