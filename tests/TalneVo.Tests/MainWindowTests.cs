extern alias standin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The main window (ConnectionForm) driven through its own controls against the terminal
/// stand-in, hosted in-process on a free port. Message boxes are answered OK and recorded; the
/// options dialog gets the password the test asks for.
/// </summary>
[Collection("ConnectionForm")]
public class MainWindowTests : IDisposable
{
    private readonly List<string> messages = new List<string>();
    private readonly List<Action> cleanup = new List<Action>();
    private int password;

    public void Dispose()
    {
        cleanup.ForEach(a => a());
    }

    private TerminalServer Start(Model model = Model.Tft, int commKey = 0)
    {
        var server = new TerminalServer(new Terminal(model, commKey));
        server.Start(0, 0);
        cleanup.Add(server.Dispose);
        return server;
    }

    // The signed-in sessions (a refused one stays behind, unauthenticated, as over UDP).
    private static int Sessions(TerminalServer server)
    {
        return Sdk.Get<IDictionary>(server, "sessions").Values.Cast<Session>().Count(s => s.Authenticated);
    }

    // A serial port COMn: a pseudo terminal joined to the stand-in's TCP port, linked as COMn in
    // the working directory, where the SDK looks for that name.
    private void Link(string name, TerminalServer server)
    {
        string link = Path.Combine(Directory.GetCurrentDirectory(), name);
        var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={link} tcp:127.0.0.1:{server.Port}") { UseShellExecute = false });
        for (int i = 0; i < 100 && !File.Exists(link); i++)
            Thread.Sleep(50);
        cleanup.Insert(0, () => { socat.Kill(); socat.WaitForExit(); File.Delete(link); });
    }

    private static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    // As a user would: first the tab that holds the button, then the button.
    internal static void Click(Form form, string button)
    {
        Button target = Find<Button>(form, button);
        for (Control page = target.Parent; page != null; page = page.Parent)
        {
            if (page is TabPage)
                ((TabControl)page.Parent).SelectedTab = (TabPage)page;
        }
        target.PerformClick();
    }

    private static string State(Form form)
    {
        return Find<Label>(form, "stateLabel").Text;
    }

    private static string Family(Form form)
    {
        return Find<Label>(form, "addressHintLabel").Text + " / " + Find<TabControl>(form, "settingsTabs").SelectedTab.Name;
    }

    private void AnswerDialogs()
    {
        foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
        {
            if ((open.Name == "CustomMessageForm" || open.Modal && open.Name != "SettingsDialog") && open.DialogResult == DialogResult.None)
            {
                messages.Add(open.Text + ": " + string.Join(" ", open.Controls.OfType<Label>().Select(l => l.Text)));
                open.DialogResult = DialogResult.Yes;
            }
            else if (open.Name == "SettingsDialog")
            {
                Find<NumericUpDown>(open, "commPasswordBox").Value = password;
                open.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }
        }
    }

    // Opens the window on an STA thread with the SDK entry chosen, runs the steps, closes it.
    private void OnWindow(int sdkEntry, Action<Form> steps)
    {
        StaThread.Run(() =>
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => AnswerDialogs();
                timer.Start();
                var form = new ConnectionForm();
                form.Show();
                Find<ComboBox>(form, "modeBox").SelectedIndex = sdkEntry;
                try
                {
                    steps(form);
                }
                finally
                {
                    form.Close();
                }
            }
        });
    }

    internal static void ConnectNet(Form form, TerminalServer server)
    {
        Find<TextBox>(form, "ipAddressBox").Text = "127.0.0.1";
        Find<TextBox>(form, "portBox").Text = server.Port.ToString();
        Click(form, "connectButton");
    }

    [Fact]
    public void NetworkConnectIdentifiesTheModelAndDisconnectsOnEitherSdkEntry()
    {
        var tft = Start();
        var bw = Start(Model.BlackWhite);
        bw.Terminal.Options["~IsOnlyRFMachine"] = "1";
        OnWindow(1, form =>
        {
            ConnectNet(form, tft);
            Assert.Equal("Current State: Connected", State(form));
            Assert.Equal(1, Sessions(tft));
            Assert.Equal("TFT (ZEM600) Standard / securityTab", Family(form));
            Assert.False(Find<Button>(form, "getTimeButton").Enabled);
            Assert.True(Find<Button>(form, "browseButton").Enabled);
            Assert.False(Find<TabPage>(form, "userTab").Enabled);
            Click(form, "connectButton");
            Assert.Equal("Current State: Disconnected", State(form));
            Assert.Equal(0, Sessions(tft));

            ConnectNet(form, bw);
            Assert.Equal("Black && White / networkTab", Family(form));
            Assert.Equal("Only RF support", Find<Label>(form, "detailLabel").Text);
            Assert.False(Find<Button>(form, "saveButton").Enabled);
            Assert.False(Find<TabPage>(form, "securityTab").Enabled);
            Click(form, "connectButton");
            Assert.Equal(0, Sessions(bw));
        });
        Assert.Empty(messages);

        // On the COM entry the network connect still runs on the C# SDK, while the model
        // detection asks the COM SDK (the hidden string decides), which has no connection.
        OnWindow(0, form =>
        {
            ConnectNet(form, tft);
            Assert.Equal("Current State: Connected", State(form));
            Click(form, "connectButton");
            Assert.Equal(0, Sessions(tft));
        });
        Assert.Equal(new[] { "Error: Object reference not set to an instance of an object" }, messages);
    }

    [Fact]
    public void ConnectsNotWithAPortThatIsNoNumber()
    {
        OnWindow(1, form =>
        {
            Find<TextBox>(form, "portBox").Text = "43o0";
            Click(form, "connectButton");
            Assert.Equal("Connect", Find<Button>(form, "connectButton").Text);
        });
        Assert.Equal(new[] { "Value required: Port must be a number" }, messages);
    }

    [Fact]
    public void ConnectsWithTheCommPasswordSetInTheOptionsDialog()
    {
        var server = Start(commKey: 4321);
        OnWindow(1, form =>
        {
            password = 1234;
            Click(form, "setPasswordButton");
            ConnectNet(form, server);
            Assert.Equal("Current State: Disconnected", State(form));
            password = 4321;
            Click(form, "setPasswordButton");
            ConnectNet(form, server);
            Assert.Equal("Current State: Connected", State(form));
            password = 0;
            Click(form, "setPasswordButton");
        });
        // Closing the window ends the session.
        Assert.Equal(0, Sessions(server));
        Assert.Equal(new[] { "Error: Unable to connect to the Device, ErrorCode = -2." }, messages);
    }

    [Fact]
    public void ConnectsOverSerialOnEitherSdkEntryAndClosingDisconnects()
    {
        var server = Start(Model.BlackWhite);
        Link("COM7", server);
        foreach (int entry in new[] { 0, 1 })
        {
            OnWindow(entry, form =>
            {
                Find<ComboBox>(form, "comPortBox").Text = "COM7";
                Click(form, "serialConnectButton");
                // The connected state texts are hidden strings: their placeholders show.
                Assert.Equal("[6]", State(form));
                Assert.Equal("[5]", Find<Button>(form, "serialConnectButton").Text);
                Assert.Equal("Black && White / networkTab", Family(form));
                Assert.Equal(1, Sessions(server));
            });
            Assert.Equal(0, Sessions(server));
        }
        Assert.Empty(messages);
    }

    [Fact]
    public void UsbAndP4PConnectOnTheComSdkEntryOnly()
    {
        var server = Start();
        Link("COM8", server);
        string before = UsbPort.Record("COM8");
        cleanup.Add(() => UsbPort.Clear(before));
        zkeuemkeeper.CZKEUEMClass.P4PServer = "127.0.0.1:" + server.Port;
        OnWindow(1, form =>
        {
            Click(form, "connectButton2");
            Click(form, "p4pConnectButton");
        });
        Assert.Equal("Alert: The C# SDK don't support USB Connection, please choose another SDK.", messages[0]);
        Assert.Equal("Alert: [9]", messages[1]);
        messages.Clear();
        OnWindow(0, form =>
        {
            Click(form, "connectButton2");
            Assert.Equal("[6]", State(form));
            Assert.Equal("TFT (ZEM600) Standard / securityTab", Family(form));
        });
        Assert.Equal(0, Sessions(server));
        OnWindow(0, form =>
        {
            Find<TextBox>(form, "passwordBox").Text = "TVT0000000000";
            Click(form, "p4pConnectButton");
            Assert.Equal(0, Sessions(server));
            Find<TextBox>(form, "passwordBox").Text = "TVT6011042301";
            Click(form, "p4pConnectButton");
            Assert.Equal("Current State: Connected", State(form));
            Assert.Equal("TFT (ZEM600) Standard / securityTab", Family(form));
            Click(form, "p4pConnectButton");
            Assert.Equal("Current State: Disconnected", State(form));
            Assert.Equal(0, Sessions(server));
        });
        Assert.Equal(new[] { "Error: Unable to connect to the Device, ErrorCode = -6.[2]Authentication Error (ERR_AUTH)" }, messages);
    }

    [Fact]
    public void AutoReconnectConnectsAgainToATerminalStartedAgain()
    {
        var server = Start();
        OnWindow(1, form =>
        {
            Find<CheckBox>(form, "autoReconnectCheck").Checked = true;
            ConnectNet(form, server);
            server.Dispose();
            var again = new TerminalServer(new Terminal(Model.Tft, 0));
            again.Start(server.Port, 0);
            cleanup.Add(again.Dispose);
            PullHost.Pump(() => Sessions(again) == 1, 30000);
            Assert.Equal(1, Sessions(again));
            Assert.Equal("Current State: Connected", State(form));
        });
        Assert.Empty(messages);
    }

    [Fact]
    public void PingsTheAddressInTheBox()
    {
        OnWindow(1, form =>
        {
            Click(form, "pingButton");
            Find<TextBox>(form, "ipAddressBox").Text = "";
            Click(form, "pingButton");
        });
        Assert.StartsWith("Ping IP Address: Ping IP Address '127.0.0.1' with Success!", messages[0]);
        Assert.Equal("Value required: IP Address cannot be null", messages[1]);
    }

    // Each family's buttons, with a terminal of that family connected, open their screens.
    [Fact]
    public void TheFeatureButtonsOpenTheScreensOfTheConnectedFamily()
    {
        var opened = new List<string>();
        foreach (string family in new[] { "bw", "bw ~Platform=ZEM560 ~KeyLayout=0", "~Platform=ZMM220_TFT_NF", "Cur_Lang_Voice_Set=1 VerifyStyleFunOn=1 ~UserExtFmt=1", "JobCostFun=1 UseExtBarcode=1", "~FaceVer=7 ~Platform=ZMM220_TFT" })
        {
            var server = Start(family.StartsWith("bw") ? Model.BlackWhite : Model.Tft);
            foreach (string option in (family + " CameraOpen=1 ~AAFO=1").Split(' ').Where(o => o != "bw"))
                server.Terminal.Options[option.Split('=')[0]] = option.Split('=')[1];
            OnWindow(1, form =>
            {
                ConnectNet(form, server);
                var tab = Find<TabControl>(form, "settingsTabs").SelectedTab;
                var screens = new List<string> { tab.Name + ":" };
                foreach (Button button in tab.Controls.OfType<Button>().Where(b => b.Enabled).Concat(new[] { Find<Button>(form, "monitorButton") }))
                {
                    var before = Application.OpenForms.Cast<Form>().ToList();
                    button.PerformClick();
                    Form screen = Application.OpenForms.Cast<Form>().Except(before).Single();
                    screens.Add(screen.GetType().Name);
                    screen.Close();
                }
                opened.Add(string.Join(" ", screens));
                Click(form, "connectButton");
            });
        }
        Assert.Equal(new[]
        {
            "networkTab: OnlineEnrollForm DeviceSettingsForm2 AttendanceLogForm DeviceLogForm",
            "generalTab: AttendanceLogForm DeviceLogForm",
            "securityTab: OnlineEnrollForm UserPhotoForm DeviceSettingsForm OperationLogForm CardManagementForm BellsManagementForm AccessControlForm SmsManagerForm DevicePhotoForm RolePermissionForm GlobalOptionsForm DeviceLogForm",
            "userTab: DeviceSettingsForm2 PenDriveSettingsForm PersonalVerifyForm UserPhotoForm DeviceLogForm",
            "fingerprintTab: JobCostingForm BarcodeForm ProjectForm JobNumberForm TaskManagerForm ShortcutForm JobCostSetupForm DeviceLogForm",
            "logTab: BalanceMainForm MainForm PersonalVerifyForm AccessControlForm DeviceLogForm",
        }, opened);
    }
}
