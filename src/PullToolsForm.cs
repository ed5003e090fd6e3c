using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The hub of the access-control panel screens (Name "IxreVik_PullTools", which ConnectionForm
/// keeps open when it closes the others): connects to a panel through plcommpro, whose state
/// DeviceConnection keeps for the screens, disconnects, and opens each screen. The network
/// configuration dialog connects on its own, through plcommpro or the COM SDK.
/// </summary>
public sealed class PullToolsForm : Form
{
    private Label ipAddressLabel;
    private TextBox ipAddressBox;
    private Label portLabel;
    private NumericUpDown portBox;
    private Label timeoutLabel;
    private NumericUpDown timeoutBox;
    private Label passwordLabel;
    private TextBox passwordBox;
    private Label deviceTypeLabel;
    private ComboBox deviceTypeBox;
    private Button connectButton;
    private Label stateLabel;
    private Button accessLogButton;
    private Button deviceControlButton;
    private Button deviceDataButton;
    private Button deviceIpButton;
    private Label driverLabel;
    private ComboBox driverBox;
    private Button ipConfigButton;
    private Button faceTemplateButton;
    private Button fingerTemplateButton;
    private Button veinUserButton;
    private Button userInfoButton;
    private Button recordLogButton;
    private Button deviceFileButton;

    public PullToolsForm()
    {
        InitializeComponent();
        ShowState();
    }

    private void ConnectButton_Click(object sender, EventArgs e)
    {
        if (DeviceConnection.IsConnected())
        {
            DeviceConnection.Disconnect();
        }
        else if (!DeviceConnection.Connect("protocol=TCP,ipaddress=" + ipAddressBox.Text.Trim() + ",port=" + portBox.Value + ",timeout=" + timeoutBox.Value + ",passwd=" + passwordBox.Text, deviceTypeBox.SelectedIndex))
        {
            int code = DeviceConnection.PullLastError();
            MessageDialog.ShowMessage("Error", "Unable to connect to the panel, ErrorCode = " + code + "." + DeviceConnection.GetErrorText(code), "Error");
        }
        ShowState();
    }

    private void ShowState()
    {
        bool connected = DeviceConnection.IsConnected();
        connectButton.Text = connected ? "Disconnect" : "Connect";
        stateLabel.Text = connected ? "Connected" : "Disconnected";
    }

    /// <summary>
    /// Brings the open window of that type to the front, or opens a new one at this window's
    /// top-left corner.
    /// </summary>
    private void Open(Type type, Func<Form> create)
    {
        foreach (Form open in Application.OpenForms)
        {
            if (open.GetType() == type)
            {
                open.Select();
                return;
            }
        }
        Form form = create();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private void IpConfigButton_Click(object sender, EventArgs e)
    {
        using (DeviceIpConfigForm form = new DeviceIpConfigForm(ipAddressBox.Text.Trim(), portBox.Value.ToString(), (int)timeoutBox.Value, driverBox.Text, ipAddressBox.Text.Trim() + ":" + portBox.Value))
        {
            // The dialog closes itself when it cannot reach the device.
            if (!form.IsDisposed)
            {
                form.ShowDialog(this);
            }
        }
    }

    protected override void OnClosed(EventArgs e)
    {
        DeviceConnection.Disconnect();
        base.OnClosed(e);
    }

    private void InitializeComponent()
    {
        ipAddressLabel = new Label();
        ipAddressBox = new TextBox();
        portLabel = new Label();
        portBox = new NumericUpDown();
        timeoutLabel = new Label();
        timeoutBox = new NumericUpDown();
        passwordLabel = new Label();
        passwordBox = new TextBox();
        deviceTypeLabel = new Label();
        deviceTypeBox = new ComboBox();
        connectButton = new Button();
        stateLabel = new Label();
        accessLogButton = new Button();
        deviceControlButton = new Button();
        deviceDataButton = new Button();
        deviceIpButton = new Button();
        driverLabel = new Label();
        driverBox = new ComboBox();
        ipConfigButton = new Button();
        faceTemplateButton = new Button();
        fingerTemplateButton = new Button();
        veinUserButton = new Button();
        userInfoButton = new Button();
        recordLogButton = new Button();
        deviceFileButton = new Button();
        ((System.ComponentModel.ISupportInitialize)portBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)timeoutBox).BeginInit();
        SuspendLayout();
        ipAddressLabel.Location = new Point(12, 15);
        ipAddressLabel.Size = new Size(90, 13);
        ipAddressLabel.Text = "IP Address";
        ipAddressBox.Location = new Point(108, 12);
        ipAddressBox.Name = "ipAddressBox";
        ipAddressBox.Size = new Size(150, 20);
        ipAddressBox.TabIndex = 0;
        ipAddressBox.Text = "127.0.0.1";
        portLabel.Location = new Point(12, 41);
        portLabel.Size = new Size(90, 13);
        portLabel.Text = "Port";
        portBox.Location = new Point(108, 38);
        portBox.Maximum = 65535;
        portBox.Minimum = 1;
        portBox.Name = "portBox";
        portBox.Size = new Size(80, 20);
        portBox.TabIndex = 1;
        portBox.Value = 4370;
        timeoutLabel.Location = new Point(12, 67);
        timeoutLabel.Size = new Size(90, 13);
        timeoutLabel.Text = "Timeout (ms)";
        timeoutBox.Increment = 100;
        timeoutBox.Location = new Point(108, 64);
        timeoutBox.Maximum = 20000;
        timeoutBox.Minimum = 100;
        timeoutBox.Name = "timeoutBox";
        timeoutBox.Size = new Size(80, 20);
        timeoutBox.TabIndex = 2;
        timeoutBox.Value = 5000;
        passwordLabel.Location = new Point(12, 93);
        passwordLabel.Size = new Size(90, 13);
        passwordLabel.Text = "Password";
        passwordBox.Location = new Point(108, 90);
        passwordBox.Name = "passwordBox";
        passwordBox.Size = new Size(150, 20);
        passwordBox.TabIndex = 3;
        passwordBox.UseSystemPasswordChar = true;
        deviceTypeLabel.Location = new Point(12, 119);
        deviceTypeLabel.Size = new Size(90, 13);
        deviceTypeLabel.Text = "Device Type";
        deviceTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        deviceTypeBox.Items.AddRange(new object[] {
            "0 - Access panel with fingerprint reader",
            "1 - Access panel",
            "2 - Fingerprint and finger vein terminal",
            "3 - Standalone terminal"});
        deviceTypeBox.Location = new Point(108, 116);
        deviceTypeBox.Name = "deviceTypeBox";
        deviceTypeBox.Size = new Size(250, 21);
        deviceTypeBox.TabIndex = 4;
        deviceTypeBox.SelectedIndex = 0;
        connectButton.Location = new Point(108, 145);
        connectButton.Name = "connectButton";
        connectButton.Size = new Size(100, 25);
        connectButton.TabIndex = 5;
        connectButton.Click += new EventHandler(ConnectButton_Click);
        stateLabel.Location = new Point(216, 151);
        stateLabel.Name = "stateLabel";
        stateLabel.Size = new Size(142, 13);
        accessLogButton.Location = new Point(12, 184);
        accessLogButton.Name = "accessLogButton";
        accessLogButton.Size = new Size(170, 25);
        accessLogButton.TabIndex = 6;
        accessLogButton.Text = "Real Time Monitoring";
        accessLogButton.Click += (sender, e) => Open(typeof(AccessLogForm), () => new AccessLogForm());
        deviceControlButton.Location = new Point(188, 184);
        deviceControlButton.Name = "deviceControlButton";
        deviceControlButton.Size = new Size(170, 25);
        deviceControlButton.TabIndex = 7;
        deviceControlButton.Text = "Control Device";
        deviceControlButton.Click += (sender, e) => Open(typeof(DeviceControlForm), () => new DeviceControlForm());
        deviceDataButton.Location = new Point(12, 215);
        deviceDataButton.Name = "deviceDataButton";
        deviceDataButton.Size = new Size(170, 25);
        deviceDataButton.TabIndex = 8;
        deviceDataButton.Text = "Table Data";
        deviceDataButton.Click += (sender, e) => Open(typeof(DeviceDataForm), () => new DeviceDataForm());
        deviceIpButton.Location = new Point(188, 215);
        deviceIpButton.Name = "deviceIpButton";
        deviceIpButton.Size = new Size(170, 25);
        deviceIpButton.TabIndex = 9;
        deviceIpButton.Text = "Search Devices / Change IP";
        deviceIpButton.Click += (sender, e) => Open(typeof(DeviceIpForm), () => new DeviceIpForm());
        driverLabel.Location = new Point(12, 253);
        driverLabel.Size = new Size(90, 13);
        driverLabel.Text = "Through";
        driverBox.DropDownStyle = ComboBoxStyle.DropDownList;
        driverBox.Items.AddRange(new object[] { "PullSDK", "COM SDK" });
        driverBox.Location = new Point(108, 250);
        driverBox.Name = "driverBox";
        driverBox.Size = new Size(74, 21);
        driverBox.TabIndex = 10;
        driverBox.SelectedIndex = 0;
        ipConfigButton.Location = new Point(188, 248);
        ipConfigButton.Name = "ipConfigButton";
        ipConfigButton.Size = new Size(170, 25);
        ipConfigButton.TabIndex = 11;
        ipConfigButton.Text = "Network Configuration";
        ipConfigButton.Click += new EventHandler(IpConfigButton_Click);
        faceTemplateButton.Location = new Point(12, 281);
        faceTemplateButton.Name = "faceTemplateButton";
        faceTemplateButton.Size = new Size(170, 25);
        faceTemplateButton.TabIndex = 12;
        faceTemplateButton.Text = "Face Templates";
        faceTemplateButton.Click += (sender, e) => Open(typeof(FaceTemplateForm), () => new FaceTemplateForm());
        fingerTemplateButton.Location = new Point(188, 281);
        fingerTemplateButton.Name = "fingerTemplateButton";
        fingerTemplateButton.Size = new Size(170, 25);
        fingerTemplateButton.TabIndex = 13;
        fingerTemplateButton.Text = "Fingerprint Templates";
        fingerTemplateButton.Click += (sender, e) => Open(typeof(FingerTemplateForm), () => new FingerTemplateForm(false));
        veinUserButton.Location = new Point(12, 312);
        veinUserButton.Name = "veinUserButton";
        veinUserButton.Size = new Size(170, 25);
        veinUserButton.TabIndex = 14;
        veinUserButton.Text = "Finger Vein Templates";
        veinUserButton.Click += (sender, e) => Open(typeof(VeinUserForm), () => new VeinUserForm());
        userInfoButton.Location = new Point(188, 312);
        userInfoButton.Name = "userInfoButton";
        userInfoButton.Size = new Size(170, 25);
        userInfoButton.TabIndex = 15;
        userInfoButton.Text = "User Management";
        userInfoButton.Click += (sender, e) => Open(typeof(UserInfoForm), () => new UserInfoForm());
        recordLogButton.Location = new Point(12, 343);
        recordLogButton.Name = "recordLogButton";
        recordLogButton.Size = new Size(170, 25);
        recordLogButton.TabIndex = 16;
        recordLogButton.Text = "Record Logs";
        recordLogButton.Click += (sender, e) => Open(typeof(RecordLogForm), () => new RecordLogForm());
        deviceFileButton.Location = new Point(188, 343);
        deviceFileButton.Name = "deviceFileButton";
        deviceFileButton.Size = new Size(170, 25);
        deviceFileButton.TabIndex = 17;
        deviceFileButton.Text = "Device Files";
        deviceFileButton.Click += (sender, e) => Open(typeof(MainForm3), () => new MainForm3());
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(370, 378);
        Controls.AddRange(new Control[] {
            ipAddressLabel, ipAddressBox, portLabel, portBox, timeoutLabel, timeoutBox, passwordLabel, passwordBox,
            deviceTypeLabel, deviceTypeBox, connectButton, stateLabel, accessLogButton, deviceControlButton,
            deviceDataButton, deviceIpButton, driverLabel, driverBox, ipConfigButton, faceTemplateButton,
            fingerTemplateButton, veinUserButton, userInfoButton, recordLogButton, deviceFileButton});
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MaximizeBox = false;
        Name = "IxreVik_PullTools";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Access Panels";
        ((System.ComponentModel.ISupportInitialize)portBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)timeoutBox).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
