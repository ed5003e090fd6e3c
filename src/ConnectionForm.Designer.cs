using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ConnectionForm : Form
{
    public ConnectionForm()
    {
        InitializeComponent();
        // No terminal yet: the device area stays off until a connect succeeds.
        ShowDisconnectedState();
        SetOnlineMonitorButtonState();
        // The C# SDK, the one this program carries; SdkSelectionChanged stores the choice.
        modeBox.SelectedIndex = 1;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The connection tabs (network, serial, USB, P4P, SDK) and the status box at the top, the
    /// device area below: the model labels and one tab per model family, holding the feature
    /// buttons that ApplyDeviceState turns on and off for the connected model.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        mainMenu = new MenuStrip();
        optionsMenu = new ToolStripMenuItem();
        closeOtherFormsItem = new ToolStripMenuItem();
        pullToolsItem = new ToolStripMenuItem();
        dataFilesItem = new ToolStripMenuItem();
        templateFilesItem = new ToolStripMenuItem();
        deviceToolItem = new ToolStripMenuItem();
        connectionGroup = new GroupBox();
        mainTabs = new TabControl();
        netTab = new TabPage();
        ipAddressLabel = new Label();
        ipAddressBox = new TextBox();
        portLabel = new Label();
        portBox = new TextBox();
        retryLabel = new Label();
        timeoutBox = new TextBox();
        connectButton = new Button();
        pingButton = new Button();
        serialTab = new TabPage();
        comPortLabel = new Label();
        comPortBox = new ComboBox();
        baudRateLabel = new Label();
        baudRateBox = new ComboBox();
        machineSnLabel = new Label();
        machineSnBox = new TextBox();
        serialConnectButton = new Button();
        sdkTab = new TabPage();
        portHintLabel = new Label();
        machineNumberBox = new TextBox();
        connectButton2 = new Button();
        advancedTab = new TabPage();
        passwordLabel = new Label();
        passwordBox = new TextBox();
        p4pConnectButton = new Button();
        aboutTab = new TabPage();
        versionLabel = new Label();
        modeBox = new ComboBox();
        sdkVersionLabel = new Label();
        setPasswordButton = new Button();
        statusGroup = new GroupBox();
        stateLabel = new Label();
        netStatusPanel = new Panel();
        portIndicator = new Panel();
        machineIndicator = new Panel();
        readyIndicator = new Panel();
        autoReconnectCheck = new CheckBox();
        monitorButton = new Button();
        advancedGroup = new GroupBox();
        modelLabel = new Label();
        addressHintLabel = new Label();
        caption = new Label();
        hintLabel = new Label();
        detailLabel = new Label();
        settingsTabs = new TabControl();
        generalTab = new TabPage();
        reportButton = new Button();
        networkTab = new TabPage();
        saveButton = new Button();
        importButton = new Button();
        logButton = new Button();
        securityTab = new TabPage();
        browseButton = new Button();
        getTimeButton = new Button();
        generateButton = new Button();
        importLogButton = new Button();
        lockoutButton = new Button();
        stampButton = new Button();
        seedButton = new Button();
        // renameButton (TFT) and stopButton (iFace), which ApplyDeviceState turns off for some
        // models, open no screen (the attendance logs read black-and-white records): on no tab.
        renameButton = new Button();
        selectButton = new Button();
        getIpButton = new Button();
        copyButton = new Button();
        quitButton = new Button();
        userTab = new TabPage();
        powerButton = new Button();
        timeButton = new Button();
        dateButton = new Button();
        infoButton = new Button();
        setTimeButton = new Button();
        fingerprintTab = new TabPage();
        cancelButton = new Button();
        applyButton = new Button();
        exportButton = new Button();
        actionButton = new Button();
        downloadButton = new Button();
        refreshButton = new Button();
        backupButton = new Button();
        restoreButton = new Button();
        logTab = new TabPage();
        stopButton = new Button();
        hashButton = new Button();
        validateButton = new Button();
        keyButton = new Button();
        unitButton = new Button();
        hintToolTip = new ToolTip(components);
        mainMenu.SuspendLayout();
        connectionGroup.SuspendLayout();
        mainTabs.SuspendLayout();
        netTab.SuspendLayout();
        serialTab.SuspendLayout();
        sdkTab.SuspendLayout();
        advancedTab.SuspendLayout();
        aboutTab.SuspendLayout();
        statusGroup.SuspendLayout();
        advancedGroup.SuspendLayout();
        settingsTabs.SuspendLayout();
        generalTab.SuspendLayout();
        networkTab.SuspendLayout();
        securityTab.SuspendLayout();
        userTab.SuspendLayout();
        fingerprintTab.SuspendLayout();
        logTab.SuspendLayout();
        SuspendLayout();
        // 
        // mainMenu
        // 
        mainMenu.Items.AddRange(new ToolStripItem[] { optionsMenu, pullToolsItem, dataFilesItem, templateFilesItem, deviceToolItem });
        mainMenu.Location = new Point(0, 0);
        mainMenu.Name = "mainMenu";
        mainMenu.Size = new Size(664, 24);
        mainMenu.TabIndex = 0;
        // 
        // optionsMenu
        // 
        optionsMenu.DropDownItems.AddRange(new ToolStripItem[] { closeOtherFormsItem });
        optionsMenu.Name = "optionsMenu";
        optionsMenu.Text = "Options";
        // 
        // closeOtherFormsItem
        // 
        closeOtherFormsItem.CheckOnClick = true;
        closeOtherFormsItem.Name = "closeOtherFormsItem";
        closeOtherFormsItem.Text = "Close Other Windows on Connect";
        // 
        // pullToolsItem
        // 
        pullToolsItem.Name = "pullToolsItem";
        pullToolsItem.Text = "Access Panels";
        pullToolsItem.Click += new EventHandler(OnPullToolsOpenClick);
        // 
        // dataFilesItem
        // 
        dataFilesItem.Name = "dataFilesItem";
        dataFilesItem.Text = "Pen-Drive Files";
        dataFilesItem.Click += new EventHandler(OnDataFilesOpenClick);
        // 
        // templateFilesItem
        // 
        templateFilesItem.Name = "templateFilesItem";
        templateFilesItem.Text = "Pen-Drive Files (TFT)";
        templateFilesItem.Click += new EventHandler(OnTemplateFilesOpenClick);
        // 
        // deviceToolItem
        // 
        deviceToolItem.Name = "deviceToolItem";
        deviceToolItem.Text = "Pen-Drive Tool";
        deviceToolItem.Click += new EventHandler(OnDeviceToolOpenClick);
        // 
        // connectionGroup
        // 
        connectionGroup.Controls.Add(mainTabs);
        connectionGroup.Location = new Point(8, 32);
        connectionGroup.Name = "connectionGroup";
        connectionGroup.Size = new Size(420, 166);
        connectionGroup.TabIndex = 1;
        connectionGroup.TabStop = false;
        connectionGroup.Text = "Connection";
        // 
        // mainTabs
        // 
        mainTabs.Controls.Add(netTab);
        mainTabs.Controls.Add(serialTab);
        mainTabs.Controls.Add(sdkTab);
        mainTabs.Controls.Add(advancedTab);
        mainTabs.Controls.Add(aboutTab);
        mainTabs.Location = new Point(8, 18);
        mainTabs.Name = "mainTabs";
        mainTabs.SelectedIndex = 0;
        mainTabs.Size = new Size(404, 140);
        mainTabs.TabIndex = 0;
        // 
        // netTab
        // 
        netTab.Controls.Add(ipAddressLabel);
        netTab.Controls.Add(ipAddressBox);
        netTab.Controls.Add(portLabel);
        netTab.Controls.Add(portBox);
        netTab.Controls.Add(retryLabel);
        netTab.Controls.Add(timeoutBox);
        netTab.Controls.Add(connectButton);
        netTab.Controls.Add(pingButton);
        netTab.Location = new Point(4, 22);
        netTab.Name = "netTab";
        netTab.Padding = new Padding(3);
        netTab.Size = new Size(396, 114);
        netTab.TabIndex = 0;
        netTab.Text = "TCP/IP";
        netTab.UseVisualStyleBackColor = true;
        // 
        // ipAddressLabel
        // 
        ipAddressLabel.Location = new Point(8, 14);
        ipAddressLabel.Name = "ipAddressLabel";
        ipAddressLabel.Size = new Size(100, 20);
        ipAddressLabel.Text = "IP Address";
        // 
        // ipAddressBox
        // 
        ipAddressBox.Location = new Point(110, 11);
        ipAddressBox.Name = "ipAddressBox";
        ipAddressBox.Size = new Size(130, 20);
        ipAddressBox.TabIndex = 0;
        ipAddressBox.Text = "127.0.0.1";
        // 
        // portLabel
        // 
        portLabel.Location = new Point(8, 44);
        portLabel.Name = "portLabel";
        portLabel.Size = new Size(100, 20);
        portLabel.Text = "Port";
        // 
        // portBox
        // 
        portBox.Location = new Point(110, 41);
        portBox.Name = "portBox";
        portBox.Size = new Size(130, 20);
        portBox.TabIndex = 1;
        portBox.Text = "4370";
        // 
        // retryLabel
        // 
        retryLabel.Location = new Point(8, 74);
        retryLabel.Name = "retryLabel";
        retryLabel.Size = new Size(100, 20);
        retryLabel.Text = "Time Out (ms)";
        // 
        // timeoutBox
        // 
        timeoutBox.Location = new Point(110, 71);
        timeoutBox.Name = "timeoutBox";
        timeoutBox.Size = new Size(130, 20);
        timeoutBox.TabIndex = 2;
        timeoutBox.Text = "5000";
        // 
        // connectButton
        // 
        connectButton.ImageAlign = ContentAlignment.MiddleLeft;
        connectButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        connectButton.Image = ButtonImages.GetConnectIcon();
        connectButton.Location = new Point(262, 9);
        connectButton.Name = "connectButton";
        connectButton.Size = new Size(120, 28);
        connectButton.TabIndex = 3;
        connectButton.Text = "Connect";
        connectButton.UseVisualStyleBackColor = true;
        connectButton.Click += OnConnectNetClick;
        // 
        // pingButton
        // 
        pingButton.Location = new Point(262, 43);
        pingButton.Name = "pingButton";
        pingButton.Size = new Size(120, 28);
        pingButton.TabIndex = 4;
        pingButton.Text = "Ping";
        pingButton.UseVisualStyleBackColor = true;
        pingButton.Click += OnPingClick;
        // 
        // serialTab
        // 
        serialTab.Controls.Add(comPortLabel);
        serialTab.Controls.Add(comPortBox);
        serialTab.Controls.Add(baudRateLabel);
        serialTab.Controls.Add(baudRateBox);
        serialTab.Controls.Add(machineSnLabel);
        serialTab.Controls.Add(machineSnBox);
        serialTab.Controls.Add(serialConnectButton);
        serialTab.Location = new Point(4, 22);
        serialTab.Name = "serialTab";
        serialTab.Padding = new Padding(3);
        serialTab.Size = new Size(396, 114);
        serialTab.TabIndex = 1;
        serialTab.Text = "RS232/485";
        serialTab.UseVisualStyleBackColor = true;
        // 
        // comPortLabel
        // 
        comPortLabel.Location = new Point(8, 14);
        comPortLabel.Name = "comPortLabel";
        comPortLabel.Size = new Size(100, 20);
        comPortLabel.Text = "Port";
        // 
        // comPortBox
        // 
        comPortBox.DropDownStyle = ComboBoxStyle.DropDown;
        comPortBox.Items.AddRange(new object[] { "COM1", "COM2", "COM3", "COM4", "COM5", "COM6", "COM7", "COM8", "COM9" });
        comPortBox.Location = new Point(110, 11);
        comPortBox.Name = "comPortBox";
        comPortBox.Size = new Size(130, 21);
        comPortBox.TabIndex = 0;
        comPortBox.Text = "COM1";
        // 
        // baudRateLabel
        // 
        baudRateLabel.Location = new Point(8, 44);
        baudRateLabel.Name = "baudRateLabel";
        baudRateLabel.Size = new Size(100, 20);
        baudRateLabel.Text = "Baud Rate";
        // 
        // baudRateBox
        // 
        baudRateBox.DropDownStyle = ComboBoxStyle.DropDown;
        baudRateBox.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
        baudRateBox.Location = new Point(110, 41);
        baudRateBox.Name = "baudRateBox";
        baudRateBox.Size = new Size(130, 21);
        baudRateBox.TabIndex = 1;
        baudRateBox.Text = "115200";
        // 
        // machineSnLabel
        // 
        machineSnLabel.Location = new Point(8, 74);
        machineSnLabel.Name = "machineSnLabel";
        machineSnLabel.Size = new Size(100, 20);
        machineSnLabel.Text = "Machine No.";
        // 
        // machineSnBox
        // 
        machineSnBox.Location = new Point(110, 71);
        machineSnBox.Name = "machineSnBox";
        machineSnBox.Size = new Size(130, 20);
        machineSnBox.TabIndex = 2;
        machineSnBox.Text = "1";
        // 
        // serialConnectButton
        // 
        serialConnectButton.ImageAlign = ContentAlignment.MiddleLeft;
        serialConnectButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        serialConnectButton.Image = ButtonImages.GetConnectIcon();
        serialConnectButton.Location = new Point(262, 9);
        serialConnectButton.Name = "serialConnectButton";
        serialConnectButton.Size = new Size(120, 28);
        serialConnectButton.TabIndex = 3;
        serialConnectButton.Text = "Connect";
        serialConnectButton.UseVisualStyleBackColor = true;
        serialConnectButton.Click += OnConnectSerialClick;
        // 
        // sdkTab
        // 
        sdkTab.Controls.Add(portHintLabel);
        sdkTab.Controls.Add(machineNumberBox);
        sdkTab.Controls.Add(connectButton2);
        sdkTab.Location = new Point(4, 22);
        sdkTab.Name = "sdkTab";
        sdkTab.Padding = new Padding(3);
        sdkTab.Size = new Size(396, 114);
        sdkTab.TabIndex = 2;
        sdkTab.Text = "USB";
        sdkTab.UseVisualStyleBackColor = true;
        // 
        // portHintLabel
        // 
        portHintLabel.Location = new Point(8, 14);
        portHintLabel.Name = "portHintLabel";
        portHintLabel.Size = new Size(100, 20);
        portHintLabel.Text = "Machine No.";
        // 
        // machineNumberBox
        // 
        machineNumberBox.Location = new Point(110, 11);
        machineNumberBox.Name = "machineNumberBox";
        machineNumberBox.Size = new Size(130, 20);
        machineNumberBox.TabIndex = 0;
        machineNumberBox.Text = "1";
        // 
        // connectButton2
        // 
        connectButton2.ImageAlign = ContentAlignment.MiddleLeft;
        connectButton2.TextImageRelation = TextImageRelation.ImageBeforeText;
        connectButton2.Image = ButtonImages.UsbConnection;
        connectButton2.Location = new Point(262, 9);
        connectButton2.Name = "connectButton2";
        connectButton2.Size = new Size(120, 28);
        connectButton2.TabIndex = 1;
        connectButton2.Text = "Connect";
        connectButton2.UseVisualStyleBackColor = true;
        connectButton2.Click += UsbConnectClick;
        // 
        // advancedTab
        // 
        advancedTab.Controls.Add(passwordLabel);
        advancedTab.Controls.Add(passwordBox);
        advancedTab.Controls.Add(p4pConnectButton);
        advancedTab.Location = new Point(4, 22);
        advancedTab.Name = "advancedTab";
        advancedTab.Padding = new Padding(3);
        advancedTab.Size = new Size(396, 114);
        advancedTab.TabIndex = 3;
        advancedTab.Text = "P4P";
        advancedTab.UseVisualStyleBackColor = true;
        // 
        // passwordLabel
        // 
        passwordLabel.Location = new Point(8, 14);
        passwordLabel.Name = "passwordLabel";
        passwordLabel.Size = new Size(100, 20);
        passwordLabel.Text = "UID";
        // 
        // passwordBox
        // 
        passwordBox.Location = new Point(110, 11);
        passwordBox.Name = "passwordBox";
        passwordBox.Size = new Size(130, 20);
        passwordBox.TabIndex = 0;
        passwordBox.Text = "";
        // 
        // p4pConnectButton
        // 
        p4pConnectButton.ImageAlign = ContentAlignment.MiddleLeft;
        p4pConnectButton.TextImageRelation = TextImageRelation.ImageBeforeText;
        p4pConnectButton.Image = ButtonImages.UsbConnection;
        p4pConnectButton.Location = new Point(262, 9);
        p4pConnectButton.Name = "p4pConnectButton";
        p4pConnectButton.Size = new Size(120, 28);
        p4pConnectButton.TabIndex = 1;
        p4pConnectButton.Text = "Connect";
        p4pConnectButton.UseVisualStyleBackColor = true;
        p4pConnectButton.Click += P4PConnectClick;
        // 
        // aboutTab
        // 
        aboutTab.Controls.Add(versionLabel);
        aboutTab.Controls.Add(modeBox);
        aboutTab.Controls.Add(sdkVersionLabel);
        aboutTab.Controls.Add(setPasswordButton);
        aboutTab.Location = new Point(4, 22);
        aboutTab.Name = "aboutTab";
        aboutTab.Padding = new Padding(3);
        aboutTab.Size = new Size(396, 114);
        aboutTab.TabIndex = 4;
        aboutTab.Text = "SDK";
        aboutTab.UseVisualStyleBackColor = true;
        // 
        // versionLabel
        // 
        versionLabel.Location = new Point(8, 14);
        versionLabel.Name = "versionLabel";
        versionLabel.Size = new Size(100, 20);
        versionLabel.Text = "SDK";
        // 
        // modeBox
        // 
        modeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        modeBox.Items.AddRange(new object[] { "C++ SDK (COM)", "C# SDK" });
        modeBox.Location = new Point(110, 11);
        modeBox.Name = "modeBox";
        modeBox.Size = new Size(130, 21);
        modeBox.TabIndex = 0;
        modeBox.SelectedIndexChanged += SdkSelectionChanged;
        // 
        // sdkVersionLabel
        // 
        sdkVersionLabel.Location = new Point(110, 44);
        sdkVersionLabel.Name = "sdkVersionLabel";
        sdkVersionLabel.Size = new Size(140, 20);
        // 
        // setPasswordButton
        // 
        setPasswordButton.Location = new Point(262, 9);
        setPasswordButton.Name = "setPasswordButton";
        setPasswordButton.Size = new Size(120, 28);
        setPasswordButton.TabIndex = 1;
        setPasswordButton.Text = "Options...";
        setPasswordButton.UseVisualStyleBackColor = true;
        setPasswordButton.Click += OnOptionsClick;
        // 
        // statusGroup
        // 
        statusGroup.Controls.Add(stateLabel);
        statusGroup.Controls.Add(netStatusPanel);
        statusGroup.Controls.Add(portIndicator);
        statusGroup.Controls.Add(machineIndicator);
        statusGroup.Controls.Add(readyIndicator);
        statusGroup.Controls.Add(autoReconnectCheck);
        statusGroup.Controls.Add(monitorButton);
        statusGroup.Location = new Point(436, 32);
        statusGroup.Name = "statusGroup";
        statusGroup.Size = new Size(220, 166);
        statusGroup.TabIndex = 2;
        statusGroup.TabStop = false;
        statusGroup.Text = "Status";
        // 
        // stateLabel
        // 
        stateLabel.ForeColor = Color.MidnightBlue;
        stateLabel.Location = new Point(10, 22);
        stateLabel.Name = "stateLabel";
        stateLabel.Size = new Size(200, 20);
        stateLabel.Text = "Current State: Disconnected";
        // 
        // netStatusPanel
        // 
        netStatusPanel.BorderStyle = BorderStyle.FixedSingle;
        netStatusPanel.Location = new Point(10, 50);
        netStatusPanel.Name = "netStatusPanel";
        netStatusPanel.Size = new Size(18, 18);
        // 
        // portIndicator
        // 
        portIndicator.BorderStyle = BorderStyle.FixedSingle;
        portIndicator.Location = new Point(34, 50);
        portIndicator.Name = "portIndicator";
        portIndicator.Size = new Size(18, 18);
        // 
        // machineIndicator
        // 
        machineIndicator.BorderStyle = BorderStyle.FixedSingle;
        machineIndicator.Location = new Point(58, 50);
        machineIndicator.Name = "machineIndicator";
        machineIndicator.Size = new Size(18, 18);
        // 
        // readyIndicator
        // 
        readyIndicator.BorderStyle = BorderStyle.FixedSingle;
        readyIndicator.Location = new Point(82, 50);
        readyIndicator.Name = "readyIndicator";
        readyIndicator.Size = new Size(18, 18);
        // 
        // autoReconnectCheck
        // 
        autoReconnectCheck.Location = new Point(10, 80);
        autoReconnectCheck.Name = "autoReconnectCheck";
        autoReconnectCheck.Size = new Size(200, 22);
        autoReconnectCheck.TabIndex = 0;
        autoReconnectCheck.Text = "Auto Reconnect";
        autoReconnectCheck.UseVisualStyleBackColor = true;
        // 
        // monitorButton
        // 
        monitorButton.Location = new Point(10, 116);
        monitorButton.Name = "monitorButton";
        monitorButton.Size = new Size(120, 28);
        monitorButton.TabIndex = 1;
        monitorButton.Text = "Online Monitor";
        monitorButton.UseVisualStyleBackColor = true;
        monitorButton.Click += OnDeviceLogOpenClick;
        // 
        // advancedGroup
        // 
        advancedGroup.Controls.Add(modelLabel);
        advancedGroup.Controls.Add(addressHintLabel);
        advancedGroup.Controls.Add(caption);
        advancedGroup.Controls.Add(hintLabel);
        advancedGroup.Controls.Add(detailLabel);
        advancedGroup.Controls.Add(settingsTabs);
        advancedGroup.Location = new Point(8, 204);
        advancedGroup.Name = "advancedGroup";
        advancedGroup.Size = new Size(648, 300);
        advancedGroup.TabIndex = 3;
        advancedGroup.TabStop = false;
        advancedGroup.Text = "Device";
        // 
        // modelLabel
        // 
        modelLabel.Location = new Point(10, 22);
        modelLabel.Name = "modelLabel";
        modelLabel.Size = new Size(70, 20);
        modelLabel.Text = "Model";
        // 
        // addressHintLabel
        // 
        addressHintLabel.Location = new Point(80, 22);
        addressHintLabel.Name = "addressHintLabel";
        addressHintLabel.Size = new Size(300, 20);
        // 
        // caption
        // 
        caption.Location = new Point(390, 22);
        caption.Name = "caption";
        caption.Size = new Size(70, 20);
        caption.Text = "Firmware";
        // 
        // hintLabel
        // 
        hintLabel.Location = new Point(460, 22);
        hintLabel.Name = "hintLabel";
        hintLabel.Size = new Size(180, 20);
        // 
        // detailLabel
        // 
        detailLabel.Location = new Point(80, 44);
        detailLabel.Name = "detailLabel";
        detailLabel.Size = new Size(560, 20);
        // 
        // settingsTabs
        // 
        settingsTabs.Controls.Add(generalTab);
        settingsTabs.Controls.Add(networkTab);
        settingsTabs.Controls.Add(securityTab);
        settingsTabs.Controls.Add(userTab);
        settingsTabs.Controls.Add(fingerprintTab);
        settingsTabs.Controls.Add(logTab);
        settingsTabs.Location = new Point(8, 68);
        settingsTabs.Name = "settingsTabs";
        settingsTabs.SelectedIndex = 0;
        settingsTabs.Size = new Size(632, 224);
        settingsTabs.TabIndex = 0;
        // 
        // generalTab
        // 
        generalTab.Controls.Add(reportButton);
        generalTab.Location = new Point(4, 22);
        generalTab.Name = "generalTab";
        generalTab.Padding = new Padding(3);
        generalTab.Size = new Size(624, 198);
        generalTab.TabIndex = 0;
        generalTab.Text = "MA300";
        generalTab.UseVisualStyleBackColor = true;
        // 
        // reportButton
        // 
        reportButton.Location = new Point(8, 10);
        reportButton.Name = "reportButton";
        reportButton.Size = new Size(120, 28);
        reportButton.TabIndex = 0;
        reportButton.Text = "Attendance Logs";
        reportButton.UseVisualStyleBackColor = true;
        reportButton.Click += OnMa300AttendanceLogOpenClick;
        // 
        // networkTab
        // 
        networkTab.Controls.Add(saveButton);
        networkTab.Controls.Add(importButton);
        networkTab.Controls.Add(logButton);
        networkTab.Location = new Point(4, 22);
        networkTab.Name = "networkTab";
        networkTab.Padding = new Padding(3);
        networkTab.Size = new Size(624, 198);
        networkTab.TabIndex = 1;
        networkTab.Text = "Black && White";
        networkTab.UseVisualStyleBackColor = true;
        // 
        // saveButton
        // 
        saveButton.Location = new Point(8, 10);
        saveButton.Name = "saveButton";
        saveButton.Size = new Size(120, 28);
        saveButton.TabIndex = 0;
        saveButton.Text = "Users && Fingerprints";
        saveButton.UseVisualStyleBackColor = true;
        saveButton.Click += OnBlackWhiteOnlineEnrollOpenClick;
        // 
        // importButton
        // 
        importButton.Location = new Point(160, 10);
        importButton.Name = "importButton";
        importButton.Size = new Size(120, 28);
        importButton.TabIndex = 1;
        importButton.Text = "Device Settings";
        importButton.UseVisualStyleBackColor = true;
        importButton.Click += OnBlackWhiteDeviceSettings2OpenClick;
        // 
        // logButton
        // 
        logButton.Location = new Point(312, 10);
        logButton.Name = "logButton";
        logButton.Size = new Size(120, 28);
        logButton.TabIndex = 2;
        logButton.Text = "Attendance Logs";
        logButton.UseVisualStyleBackColor = true;
        logButton.Click += OnBlackWhiteAttendanceLogOpenClick;
        // 
        // securityTab
        // 
        securityTab.Controls.Add(browseButton);
        securityTab.Controls.Add(getTimeButton);
        securityTab.Controls.Add(generateButton);
        securityTab.Controls.Add(importLogButton);
        securityTab.Controls.Add(lockoutButton);
        securityTab.Controls.Add(stampButton);
        securityTab.Controls.Add(seedButton);
        securityTab.Controls.Add(selectButton);
        securityTab.Controls.Add(getIpButton);
        securityTab.Controls.Add(copyButton);
        securityTab.Controls.Add(quitButton);
        securityTab.Location = new Point(4, 22);
        securityTab.Name = "securityTab";
        securityTab.Padding = new Padding(3);
        securityTab.Size = new Size(624, 198);
        securityTab.TabIndex = 2;
        securityTab.Text = "TFT";
        securityTab.UseVisualStyleBackColor = true;
        // 
        // browseButton
        // 
        browseButton.Location = new Point(8, 10);
        browseButton.Name = "browseButton";
        browseButton.Size = new Size(120, 28);
        browseButton.TabIndex = 0;
        browseButton.Text = "Users && Fingerprints";
        browseButton.UseVisualStyleBackColor = true;
        browseButton.Click += OnTftOnlineEnrollOpenClick;
        // 
        // getTimeButton
        // 
        getTimeButton.Location = new Point(160, 10);
        getTimeButton.Name = "getTimeButton";
        getTimeButton.Size = new Size(120, 28);
        getTimeButton.TabIndex = 1;
        getTimeButton.Text = "Capture && Photos";
        getTimeButton.UseVisualStyleBackColor = true;
        getTimeButton.Click += OnUserPhotoOpenClick;
        // 
        // generateButton
        // 
        generateButton.Location = new Point(312, 10);
        generateButton.Name = "generateButton";
        generateButton.Size = new Size(120, 28);
        generateButton.TabIndex = 2;
        generateButton.Text = "Device Settings";
        generateButton.UseVisualStyleBackColor = true;
        generateButton.Click += OnDeviceSettingsOpenClick;
        // 
        // importLogButton
        // 
        importLogButton.Location = new Point(464, 10);
        importLogButton.Name = "importLogButton";
        importLogButton.Size = new Size(120, 28);
        importLogButton.TabIndex = 3;
        importLogButton.Text = "Operation Logs";
        importLogButton.UseVisualStyleBackColor = true;
        importLogButton.Click += OnOperationLogOpenClick;
        // 
        // lockoutButton
        // 
        lockoutButton.Location = new Point(8, 46);
        lockoutButton.Name = "lockoutButton";
        lockoutButton.Size = new Size(120, 28);
        lockoutButton.TabIndex = 4;
        lockoutButton.Text = "Cards";
        lockoutButton.UseVisualStyleBackColor = true;
        lockoutButton.Click += OnCardManagementOpenClick;
        // 
        // stampButton
        // 
        stampButton.Location = new Point(160, 46);
        stampButton.Name = "stampButton";
        stampButton.Size = new Size(120, 28);
        stampButton.TabIndex = 5;
        stampButton.Text = "Bells";
        stampButton.UseVisualStyleBackColor = true;
        stampButton.Click += OnBellsOpenClick;
        // 
        // seedButton
        // 
        seedButton.Location = new Point(312, 46);
        seedButton.Name = "seedButton";
        seedButton.Size = new Size(120, 28);
        seedButton.TabIndex = 6;
        seedButton.Text = "Access Control";
        seedButton.UseVisualStyleBackColor = true;
        seedButton.Click += OnTftAccessControlOpenClick;
        // 
        // selectButton
        // 
        selectButton.Location = new Point(8, 82);
        selectButton.Name = "selectButton";
        selectButton.Size = new Size(120, 28);
        selectButton.TabIndex = 8;
        selectButton.Text = "Short Messages";
        selectButton.UseVisualStyleBackColor = true;
        selectButton.Click += OnSmsManagerOpenClick;
        // 
        // getIpButton
        // 
        getIpButton.Location = new Point(160, 82);
        getIpButton.Name = "getIpButton";
        getIpButton.Size = new Size(120, 28);
        getIpButton.TabIndex = 9;
        getIpButton.Text = "Pictures";
        getIpButton.UseVisualStyleBackColor = true;
        getIpButton.Click += OnPicturesOpenClick;
        // 
        // copyButton
        // 
        copyButton.Location = new Point(312, 82);
        copyButton.Name = "copyButton";
        copyButton.Size = new Size(120, 28);
        copyButton.TabIndex = 10;
        copyButton.Text = "Roles";
        copyButton.UseVisualStyleBackColor = true;
        copyButton.Click += OnRolesOpenClick;
        // 
        // quitButton
        // 
        quitButton.Location = new Point(464, 82);
        quitButton.Name = "quitButton";
        quitButton.Size = new Size(120, 28);
        quitButton.TabIndex = 11;
        quitButton.Text = "System Options";
        quitButton.UseVisualStyleBackColor = true;
        quitButton.Click += OnGlobalOptionsOpenClick;
        // 
        // userTab
        // 
        userTab.Controls.Add(powerButton);
        userTab.Controls.Add(timeButton);
        userTab.Controls.Add(dateButton);
        userTab.Controls.Add(infoButton);
        userTab.Controls.Add(setTimeButton);
        userTab.Location = new Point(4, 22);
        userTab.Name = "userTab";
        userTab.Padding = new Padding(3);
        userTab.Size = new Size(624, 198);
        userTab.TabIndex = 3;
        userTab.Text = "TFT Professional";
        userTab.UseVisualStyleBackColor = true;
        // 
        // powerButton
        // 
        powerButton.Location = new Point(8, 10);
        powerButton.Name = "powerButton";
        powerButton.Size = new Size(120, 28);
        powerButton.TabIndex = 0;
        powerButton.Text = "Device Settings";
        powerButton.UseVisualStyleBackColor = true;
        powerButton.Click += OnTftProfessionalDeviceSettings2OpenClick;
        // 
        // timeButton
        // 
        timeButton.Location = new Point(160, 10);
        timeButton.Name = "timeButton";
        timeButton.Size = new Size(120, 28);
        timeButton.TabIndex = 1;
        timeButton.Text = "Pen-Drive Settings";
        timeButton.UseVisualStyleBackColor = true;
        timeButton.Click += OnTftProfessionalPenDriveSettingsOpenClick;
        // 
        // dateButton
        // 
        dateButton.Location = new Point(312, 10);
        dateButton.Name = "dateButton";
        dateButton.Size = new Size(120, 28);
        dateButton.TabIndex = 2;
        dateButton.Text = "Barcodes";
        dateButton.UseVisualStyleBackColor = true;
        dateButton.Click += OnTftProfessionalBarcodeOpenClick;
        // 
        // infoButton
        // 
        infoButton.Location = new Point(464, 10);
        infoButton.Name = "infoButton";
        infoButton.Size = new Size(120, 28);
        infoButton.TabIndex = 3;
        infoButton.Text = "Verify Methods";
        infoButton.UseVisualStyleBackColor = true;
        infoButton.Click += OnPersonalVerifyOpenClick;
        // 
        // setTimeButton
        // 
        setTimeButton.Location = new Point(8, 46);
        setTimeButton.Name = "setTimeButton";
        setTimeButton.Size = new Size(120, 28);
        setTimeButton.TabIndex = 4;
        setTimeButton.Text = "Capture && Photos";
        setTimeButton.UseVisualStyleBackColor = true;
        setTimeButton.Click += OnUserPhotoOpenClick;
        // 
        // fingerprintTab
        // 
        fingerprintTab.Controls.Add(cancelButton);
        fingerprintTab.Controls.Add(applyButton);
        fingerprintTab.Controls.Add(exportButton);
        fingerprintTab.Controls.Add(actionButton);
        fingerprintTab.Controls.Add(downloadButton);
        fingerprintTab.Controls.Add(refreshButton);
        fingerprintTab.Controls.Add(backupButton);
        fingerprintTab.Controls.Add(restoreButton);
        fingerprintTab.Location = new Point(4, 22);
        fingerprintTab.Name = "fingerprintTab";
        fingerprintTab.Padding = new Padding(3);
        fingerprintTab.Size = new Size(624, 198);
        fingerprintTab.TabIndex = 4;
        fingerprintTab.Text = "TFT Job Costing";
        fingerprintTab.UseVisualStyleBackColor = true;
        // 
        // cancelButton
        // 
        cancelButton.Location = new Point(8, 10);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(120, 28);
        cancelButton.TabIndex = 0;
        cancelButton.Text = "Job Costing Logs";
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += OnJobCostingOpenClick;
        // 
        // applyButton
        // 
        applyButton.Location = new Point(160, 10);
        applyButton.Name = "applyButton";
        applyButton.Size = new Size(120, 28);
        applyButton.TabIndex = 1;
        applyButton.Text = "Pen-Drive Settings";
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += OnTftJobCostingPenDriveSettingsOpenClick;
        // 
        // exportButton
        // 
        exportButton.Location = new Point(312, 10);
        exportButton.Name = "exportButton";
        exportButton.Size = new Size(120, 28);
        exportButton.TabIndex = 2;
        exportButton.Text = "Barcodes";
        exportButton.UseVisualStyleBackColor = true;
        exportButton.Click += OnTftJobCostingBarcodeOpenClick;
        // 
        // actionButton
        // 
        actionButton.Location = new Point(464, 10);
        actionButton.Name = "actionButton";
        actionButton.Size = new Size(120, 28);
        actionButton.TabIndex = 3;
        actionButton.Text = "Projects";
        actionButton.UseVisualStyleBackColor = true;
        actionButton.Click += OnProjectOpenClick;
        // 
        // downloadButton
        // 
        downloadButton.Location = new Point(8, 46);
        downloadButton.Name = "downloadButton";
        downloadButton.Size = new Size(120, 28);
        downloadButton.TabIndex = 4;
        downloadButton.Text = "Job Numbers";
        downloadButton.UseVisualStyleBackColor = true;
        downloadButton.Click += OnJobNumberOpenClick;
        // 
        // refreshButton
        // 
        refreshButton.Location = new Point(160, 46);
        refreshButton.Name = "refreshButton";
        refreshButton.Size = new Size(120, 28);
        refreshButton.TabIndex = 5;
        refreshButton.Text = "Tasks";
        refreshButton.UseVisualStyleBackColor = true;
        refreshButton.Click += OnTaskManagerOpenClick;
        // 
        // backupButton
        // 
        backupButton.Location = new Point(312, 46);
        backupButton.Name = "backupButton";
        backupButton.Size = new Size(120, 28);
        backupButton.TabIndex = 6;
        backupButton.Text = "Short Keys";
        backupButton.UseVisualStyleBackColor = true;
        backupButton.Click += OnShortcutOpenClick;
        // 
        // restoreButton
        // 
        restoreButton.Location = new Point(464, 46);
        restoreButton.Name = "restoreButton";
        restoreButton.Size = new Size(120, 28);
        restoreButton.TabIndex = 7;
        restoreButton.Text = "Job Costing Setup";
        restoreButton.UseVisualStyleBackColor = true;
        restoreButton.Click += OnJobCostSetupOpenClick;
        // 
        // logTab
        // 
        logTab.Controls.Add(hashButton);
        logTab.Controls.Add(validateButton);
        logTab.Controls.Add(keyButton);
        logTab.Controls.Add(unitButton);
        logTab.Location = new Point(4, 22);
        logTab.Name = "logTab";
        logTab.Padding = new Padding(3);
        logTab.Size = new Size(624, 198);
        logTab.TabIndex = 5;
        logTab.Text = "iFace";
        logTab.UseVisualStyleBackColor = true;
        // 
        // hashButton
        // 
        hashButton.Location = new Point(160, 10);
        hashButton.Name = "hashButton";
        hashButton.Size = new Size(120, 28);
        hashButton.TabIndex = 1;
        hashButton.Text = "Balances";
        hashButton.UseVisualStyleBackColor = true;
        hashButton.Click += OnBalanceMainOpenClick;
        // 
        // validateButton
        // 
        validateButton.Location = new Point(312, 10);
        validateButton.Name = "validateButton";
        validateButton.Size = new Size(120, 28);
        validateButton.TabIndex = 2;
        validateButton.Text = "Concepts";
        validateButton.UseVisualStyleBackColor = true;
        validateButton.Click += OnConceptsOpenClick;
        // 
        // keyButton
        // 
        keyButton.Location = new Point(464, 10);
        keyButton.Name = "keyButton";
        keyButton.Size = new Size(120, 28);
        keyButton.TabIndex = 3;
        keyButton.Text = "Verify Methods";
        keyButton.UseVisualStyleBackColor = true;
        keyButton.Click += OnPersonalVerifyOpenClick;
        // 
        // unitButton
        // 
        unitButton.Location = new Point(8, 46);
        unitButton.Name = "unitButton";
        unitButton.Size = new Size(120, 28);
        unitButton.TabIndex = 4;
        unitButton.Text = "Access Control";
        unitButton.UseVisualStyleBackColor = true;
        unitButton.Click += OnIFaceAccessControlOpenClick;
        // 
        // ConnectionForm
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(664, 512);
        Controls.Add(connectionGroup);
        Controls.Add(statusGroup);
        Controls.Add(advancedGroup);
        Controls.Add(mainMenu);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        MainMenuStrip = mainMenu;
        MaximizeBox = false;
        Name = "TalneVo";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "TalneVo";
        hintToolTip.SetToolTip(connectButton, "Connect via TCP/IP");
        hintToolTip.SetToolTip(serialConnectButton, "Connect via RS232/485");
        hintToolTip.SetToolTip(connectButton2, "Connect via USB");
        hintToolTip.SetToolTip(p4pConnectButton, "Connect via P4P");
        mainMenu.ResumeLayout(false);
        mainMenu.PerformLayout();
        generalTab.ResumeLayout(false);
        networkTab.ResumeLayout(false);
        securityTab.ResumeLayout(false);
        userTab.ResumeLayout(false);
        fingerprintTab.ResumeLayout(false);
        logTab.ResumeLayout(false);
        settingsTabs.ResumeLayout(false);
        advancedGroup.ResumeLayout(false);
        statusGroup.ResumeLayout(false);
        netTab.ResumeLayout(false);
        netTab.PerformLayout();
        serialTab.ResumeLayout(false);
        serialTab.PerformLayout();
        sdkTab.ResumeLayout(false);
        sdkTab.PerformLayout();
        advancedTab.ResumeLayout(false);
        advancedTab.PerformLayout();
        aboutTab.ResumeLayout(false);
        aboutTab.PerformLayout();
        mainTabs.ResumeLayout(false);
        connectionGroup.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private ToolStripMenuItem pullToolsItem;

    /// <summary>
    /// The hub of the access-panel screens; like the screens of ConnectionForm.ScreenOpeners.cs, one window at
    /// a time, opened at this window's top-left corner.
    /// </summary>
    private void OnPullToolsOpenClick(object sender, EventArgs e)
    {
        PullToolsForm form = (PullToolsForm)FindOpenForm(typeof(PullToolsForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        form = new PullToolsForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
    }

    private ToolStripMenuItem dataFilesItem;

    private ToolStripMenuItem templateFilesItem;

    private ToolStripMenuItem deviceToolItem;

    /// <summary>
    /// The offline pen-drive data-file tools, opened as ConnectionForm.ScreenOpeners.cs opens DeviceToolForm.
    /// </summary>
    private void OnDataFilesOpenClick(object sender, EventArgs e)
    {
        DeviceManagerForm form = (DeviceManagerForm)FindOpenForm(typeof(DeviceManagerForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        form = new DeviceManagerForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }

    private void OnTemplateFilesOpenClick(object sender, EventArgs e)
    {
        TemplateManagerForm form = (TemplateManagerForm)FindOpenForm(typeof(TemplateManagerForm));
        if (form != null)
        {
            form.Select();
            return;
        }
        form = new TemplateManagerForm();
        form.Show();
        form.DesktopLocation = new Point(DesktopLocation.X - 5, DesktopLocation.Y);
    }
}
