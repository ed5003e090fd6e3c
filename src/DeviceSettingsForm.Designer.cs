using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form
{
	/// <summary>
	/// Builds the controls. The main window opens the form as type 1, which hides advancedTabs
	/// (manufacturer data, short keys, holidays, work codes); other types and the parameterless
	/// constructor show them.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.logoPicture = new PictureBox();
		this.mainTabs = new TabControl();
		this.advancedTabs = new TabControl();
		this.bottomGroup = new GroupBox();
		this.exitButton = new Button();
		this.basicTab = new TabPage();
		this.timeTab = new TabPage();
		this.voiceTab = new TabPage();
		this.footerTab = new TabPage();
		this.advancedTab = new TabPage();
		this.infoTab = new TabPage();
		this.extraTab = new TabPage();
		this.lastTab = new TabPage();
		this.playbackTab = new TabPage();
		this.scheduleTab = new TabPage();
		this.zoneTab = new TabPage();
		this.basicLabel = new Label();
		this.optionsPanel = new Panel();
		this.modeLabel = new Label();
		this.enableStateBox = new ComboBox();
		this.hintButton2 = new Button();
		this.hintLabel28 = new Label();
		this.durationTextBox = new TextBox();
		this.footerLabel3 = new Label();
		this.footerButton6 = new Button();
		this.restartButton = new Button();
		this.lockButton = new Button();
		this.voiceModeLabel = new Label();
		this.syncPcButton = new Button();
		this.setTimeButton = new Button();
		this.readTimeButton = new Button();
		this.unlockButton = new Button();
		this.disableButton = new Button();
		this.enableButton = new Button();
		this.refreshButton = new Button();
		this.resetButton = new Button();
		this.saveButton = new Button();
		this.voiceModeButton = new Button();
		this.hintButton = new Button();
		this.infoButton3 = new Button();
		this.firmwareGroupBox = new GroupBox();
		this.firmwareButton = new Button();
		this.outputTextBox = new TextBox();
		this.hintLabel1 = new Label();
		this.hintLabel23 = new Label();
		this.firstIndexCombo = new ComboBox();
		this.firstIndexLabel = new Label();
		this.hintLabel3 = new Label();
		this.lengthTextBox = new TextBox();
		this.applyButton = new Button();
		this.positionLabel = new Label();
		this.dateLabel = new Label();
		this.hourCombo = new ComboBox();
		this.hintLabel26 = new Label();
		this.hintLabel27 = new Label();
		this.dayTextBox = new TextBox();
		this.clearButton = new Button();
		this.hintLabel2 = new Label();
		this.hintLabel25 = new Label();
		this.infoTypeBox = new ComboBox();
		this.hintLabel24 = new Label();
		this.hintLabel4 = new Label();
		this.hintTextBox3 = new TextBox();
		this.resetAllButton = new Button();
		this.subTabs = new TabControl();
		this.playbackLabel = new Label();
		this.hintLabel5 = new Label();
		this.yearCombo = new ComboBox();
		this.hintLabel6 = new Label();
		this.minuteCombo = new ComboBox();
		this.hintLabel7 = new Label();
		this.startMinuteCombo = new ComboBox();
		this.hintLabel8 = new Label();
		this.startSecondCombo = new ComboBox();
		this.hintLabel9 = new Label();
		this.startHourCombo = new ComboBox();
		this.hintLabel10 = new Label();
		this.secondCombo = new ComboBox();
		this.playButton = new Button();
		this.stopButton = new Button();
		this.playVoiceButton = new Button();
		this.timeTextBox = new TextBox();
		this.scheduleLabel1 = new Label();
		this.scheduleLabel2 = new Label();
		this.voiceIndexBox = new ComboBox();
		this.scheduleButton2 = new Button();
		this.scheduleLabel3 = new Label();
		this.startTimeCombo = new ComboBox();
		this.scheduleLabel4 = new Label();
		this.lengthCombo = new ComboBox();
		this.scheduleButton1 = new Button();
		this.zoneLabel1 = new Label();
		this.daylightModeBox = new ComboBox();
		this.zoneLabel2 = new Label();
		this.hintLabel14 = new Label();
		this.dstStartMonthBox = new ComboBox();
		this.hintLabel15 = new Label();
		this.dstStartWeekBox = new ComboBox();
		this.hintLabel16 = new Label();
		this.dstStartDayBox = new ComboBox();
		this.hintLabel17 = new Label();
		this.dstStartHourBox = new ComboBox();
		this.zoneLabel3 = new Label();
		this.hintLabel18 = new Label();
		this.dstEndMonthBox = new ComboBox();
		this.hintLabel19 = new Label();
		this.dstEndWeekBox = new ComboBox();
		this.hintLabel20 = new Label();
		this.dstEndDayBox = new ComboBox();
		this.hintLabel21 = new Label();
		this.dstEndHourBox = new ComboBox();
		this.zoneLabel4 = new Label();
		this.zoneButton1 = new Button();
		this.zoneButton2 = new Button();
		this.footerLabel2 = new Label();
		this.footerLabel1 = new Label();
		this.footerTextBox = new TextBox();
		this.hintLabel12 = new Label();
		this.footerButton1 = new Button();
		this.footerButton2 = new Button();
		this.footerButton3 = new Button();
		this.footerButton4 = new Button();
		this.footerButton5 = new Button();
		this.hintLabel11 = new Label();
		this.hintLabel13 = new Label();
		this.eventCodeIdBox = new TextBox();
		this.footerLabel4 = new Label();
		this.eventCodeNameBox = new TextBox();
		this.footerLabel5 = new Label();
		this.footerButton7 = new Button();
		this.footerButton8 = new Button();
		this.footerButton9 = new Button();
		this.footerButton10 = new Button();
		this.advancedLabel = new Label();
		this.hintLabel30 = new Label();
		this.hintTextBox5 = new TextBox();
		this.hintLabel29 = new Label();
		this.hintTextBox4 = new TextBox();
		this.hintButton3 = new Button();
		this.infoLabel1 = new Label();
		this.infoLabel2 = new Label();
		this.infoCombo = new ComboBox();
		this.infoLabel3 = new Label();
		this.infoCombo3 = new ComboBox();
		this.infoLabel4 = new Label();
		this.hintTextBox = new TextBox();
		this.infoLabel5 = new Label();
		this.infoTextBox2 = new TextBox();
		this.infoLabel6 = new Label();
		this.infoCombo2 = new ComboBox();
		this.infoLabel7 = new Label();
		this.infoTextBox = new TextBox();
		this.infoButton = new Button();
		this.infoButton2 = new Button();
		this.extraPictureBox = new PictureBox();
		this.extraLabel5 = new Label();
		this.extraLabel = new Label();
		this.extraCombo1 = new ComboBox();
		this.extraLabel2 = new Label();
		this.extraCombo5 = new ComboBox();
		this.extraLabel3 = new Label();
		this.extraCombo2 = new ComboBox();
		this.extraCombo4 = new ComboBox();
		this.extraLabel4 = new Label();
		this.extraCombo3 = new ComboBox();
		this.extraCombo6 = new ComboBox();
		this.extraButton = new Button();
		this.extraButton2 = new Button();
		this.lastLabel4 = new Label();
		this.lastLabel1 = new Label();
		this.lastTextBox1 = new TextBox();
		this.lastLabel2 = new Label();
		this.lastTextBox2 = new TextBox();
		this.lastLabel3 = new Label();
		this.lastTextBox3 = new TextBox();
		this.lastButton1 = new Button();
		this.lastButton2 = new Button();
		this.lastButton3 = new Button();
		this.lastButton4 = new Button();
		this.lastButton5 = new Button();
		this.lastButton6 = new Button();
		this.lastButton7 = new Button();
		this.lastButton8 = new Button();
		this.lastLabel5 = new Label();
		this.showStatusButton = new Button();
		this.toolTip = new ToolTip(this.components);
		this.mainTabs.SuspendLayout();
		this.advancedTabs.SuspendLayout();
		this.bottomGroup.SuspendLayout();
		this.basicTab.SuspendLayout();
		this.timeTab.SuspendLayout();
		this.voiceTab.SuspendLayout();
		this.footerTab.SuspendLayout();
		this.advancedTab.SuspendLayout();
		this.infoTab.SuspendLayout();
		this.extraTab.SuspendLayout();
		this.lastTab.SuspendLayout();
		this.playbackTab.SuspendLayout();
		this.scheduleTab.SuspendLayout();
		this.zoneTab.SuspendLayout();
		this.optionsPanel.SuspendLayout();
		this.firmwareGroupBox.SuspendLayout();
		this.subTabs.SuspendLayout();
		this.SuspendLayout();
		// 
		// logoPicture
		// 
		this.logoPicture.Location = new Point(8, 8);
		this.logoPicture.Name = "logoPicture";
		this.logoPicture.Size = new Size(48, 48);
		// 
		// mainTabs
		// 
		this.mainTabs.Controls.Add(this.basicTab);
		this.mainTabs.Controls.Add(this.timeTab);
		this.mainTabs.Controls.Add(this.voiceTab);
		this.mainTabs.Controls.Add(this.footerTab);
		this.mainTabs.Location = new Point(8, 64);
		this.mainTabs.Name = "mainTabs";
		this.mainTabs.Size = new Size(440, 420);
		// 
		// advancedTabs
		// 
		this.advancedTabs.Controls.Add(this.advancedTab);
		this.advancedTabs.Controls.Add(this.infoTab);
		this.advancedTabs.Controls.Add(this.extraTab);
		this.advancedTabs.Controls.Add(this.lastTab);
		this.advancedTabs.Location = new Point(456, 64);
		this.advancedTabs.Name = "advancedTabs";
		this.advancedTabs.Size = new Size(436, 420);
		// 
		// bottomGroup
		// 
		this.bottomGroup.Controls.Add(this.exitButton);
		this.bottomGroup.Location = new Point(8, 488);
		this.bottomGroup.Name = "bottomGroup";
		this.bottomGroup.Size = new Size(884, 44);
		// 
		// exitButton
		// 
		this.exitButton.Location = new Point(796, 12);
		this.exitButton.Name = "exitButton";
		this.exitButton.Size = new Size(80, 26);
		this.exitButton.Text = "Close";
		this.exitButton.Click += new EventHandler(this.OnCloseClick);
		// 
		// basicTab
		// 
		this.basicTab.Controls.Add(this.basicLabel);
		this.basicTab.Controls.Add(this.optionsPanel);
		this.basicTab.Controls.Add(this.restartButton);
		this.basicTab.Controls.Add(this.lockButton);
		this.basicTab.Controls.Add(this.voiceModeLabel);
		this.basicTab.Controls.Add(this.syncPcButton);
		this.basicTab.Controls.Add(this.setTimeButton);
		this.basicTab.Controls.Add(this.readTimeButton);
		this.basicTab.Controls.Add(this.unlockButton);
		this.basicTab.Controls.Add(this.disableButton);
		this.basicTab.Controls.Add(this.enableButton);
		this.basicTab.Controls.Add(this.refreshButton);
		this.basicTab.Controls.Add(this.resetButton);
		this.basicTab.Controls.Add(this.saveButton);
		this.basicTab.Controls.Add(this.voiceModeButton);
		this.basicTab.Controls.Add(this.hintButton);
		this.basicTab.Controls.Add(this.infoButton3);
		this.basicTab.Controls.Add(this.firmwareGroupBox);
		this.basicTab.Controls.Add(this.outputTextBox);
		this.basicTab.Name = "basicTab";
		this.basicTab.Text = "Device";
		this.basicTab.UseVisualStyleBackColor = true;
		// 
		// timeTab
		// 
		this.timeTab.Controls.Add(this.hintLabel1);
		this.timeTab.Controls.Add(this.hintLabel23);
		this.timeTab.Controls.Add(this.firstIndexCombo);
		this.timeTab.Controls.Add(this.firstIndexLabel);
		this.timeTab.Controls.Add(this.hintLabel3);
		this.timeTab.Controls.Add(this.lengthTextBox);
		this.timeTab.Controls.Add(this.applyButton);
		this.timeTab.Controls.Add(this.positionLabel);
		this.timeTab.Controls.Add(this.dateLabel);
		this.timeTab.Controls.Add(this.hourCombo);
		this.timeTab.Controls.Add(this.hintLabel26);
		this.timeTab.Controls.Add(this.hintLabel27);
		this.timeTab.Controls.Add(this.dayTextBox);
		this.timeTab.Controls.Add(this.clearButton);
		this.timeTab.Controls.Add(this.hintLabel2);
		this.timeTab.Controls.Add(this.hintLabel25);
		this.timeTab.Controls.Add(this.infoTypeBox);
		this.timeTab.Controls.Add(this.hintLabel24);
		this.timeTab.Controls.Add(this.hintLabel4);
		this.timeTab.Controls.Add(this.hintTextBox3);
		this.timeTab.Controls.Add(this.resetAllButton);
		this.timeTab.Name = "timeTab";
		this.timeTab.Text = "Status and information";
		this.timeTab.UseVisualStyleBackColor = true;
		// 
		// voiceTab
		// 
		this.voiceTab.Controls.Add(this.subTabs);
		this.voiceTab.Name = "voiceTab";
		this.voiceTab.Text = "Time and voice";
		this.voiceTab.UseVisualStyleBackColor = true;
		// 
		// footerTab
		// 
		this.footerTab.Controls.Add(this.footerLabel2);
		this.footerTab.Controls.Add(this.footerLabel1);
		this.footerTab.Controls.Add(this.footerTextBox);
		this.footerTab.Controls.Add(this.hintLabel12);
		this.footerTab.Controls.Add(this.footerButton1);
		this.footerTab.Controls.Add(this.footerButton2);
		this.footerTab.Controls.Add(this.footerButton3);
		this.footerTab.Controls.Add(this.footerButton4);
		this.footerTab.Controls.Add(this.footerButton5);
		this.footerTab.Controls.Add(this.hintLabel11);
		this.footerTab.Controls.Add(this.hintLabel13);
		this.footerTab.Controls.Add(this.eventCodeIdBox);
		this.footerTab.Controls.Add(this.footerLabel4);
		this.footerTab.Controls.Add(this.eventCodeNameBox);
		this.footerTab.Controls.Add(this.footerLabel5);
		this.footerTab.Controls.Add(this.footerButton7);
		this.footerTab.Controls.Add(this.footerButton8);
		this.footerTab.Controls.Add(this.footerButton9);
		this.footerTab.Controls.Add(this.footerButton10);
		this.footerTab.Name = "footerTab";
		this.footerTab.Text = "Communication";
		this.footerTab.UseVisualStyleBackColor = true;
		// 
		// advancedTab
		// 
		this.advancedTab.Controls.Add(this.advancedLabel);
		this.advancedTab.Controls.Add(this.hintLabel30);
		this.advancedTab.Controls.Add(this.hintTextBox5);
		this.advancedTab.Controls.Add(this.hintLabel29);
		this.advancedTab.Controls.Add(this.hintTextBox4);
		this.advancedTab.Controls.Add(this.hintButton3);
		this.advancedTab.Name = "advancedTab";
		this.advancedTab.Text = "Manufacturer";
		this.advancedTab.UseVisualStyleBackColor = true;
		// 
		// infoTab
		// 
		this.infoTab.Controls.Add(this.infoLabel1);
		this.infoTab.Controls.Add(this.infoLabel2);
		this.infoTab.Controls.Add(this.infoCombo);
		this.infoTab.Controls.Add(this.infoLabel3);
		this.infoTab.Controls.Add(this.infoCombo3);
		this.infoTab.Controls.Add(this.infoLabel4);
		this.infoTab.Controls.Add(this.hintTextBox);
		this.infoTab.Controls.Add(this.infoLabel5);
		this.infoTab.Controls.Add(this.infoTextBox2);
		this.infoTab.Controls.Add(this.infoLabel6);
		this.infoTab.Controls.Add(this.infoCombo2);
		this.infoTab.Controls.Add(this.infoLabel7);
		this.infoTab.Controls.Add(this.infoTextBox);
		this.infoTab.Controls.Add(this.infoButton);
		this.infoTab.Controls.Add(this.infoButton2);
		this.infoTab.Name = "infoTab";
		this.infoTab.Text = "Short keys";
		this.infoTab.UseVisualStyleBackColor = true;
		// 
		// extraTab
		// 
		this.extraTab.Controls.Add(this.extraPictureBox);
		this.extraTab.Controls.Add(this.extraLabel5);
		this.extraTab.Controls.Add(this.extraLabel);
		this.extraTab.Controls.Add(this.extraCombo1);
		this.extraTab.Controls.Add(this.extraLabel2);
		this.extraTab.Controls.Add(this.extraCombo5);
		this.extraTab.Controls.Add(this.extraLabel3);
		this.extraTab.Controls.Add(this.extraCombo2);
		this.extraTab.Controls.Add(this.extraCombo4);
		this.extraTab.Controls.Add(this.extraLabel4);
		this.extraTab.Controls.Add(this.extraCombo3);
		this.extraTab.Controls.Add(this.extraCombo6);
		this.extraTab.Controls.Add(this.extraButton);
		this.extraTab.Controls.Add(this.extraButton2);
		this.extraTab.Name = "extraTab";
		this.extraTab.Text = "Holidays";
		this.extraTab.UseVisualStyleBackColor = true;
		// 
		// lastTab
		// 
		this.lastTab.Controls.Add(this.lastLabel4);
		this.lastTab.Controls.Add(this.lastLabel1);
		this.lastTab.Controls.Add(this.lastTextBox1);
		this.lastTab.Controls.Add(this.lastLabel2);
		this.lastTab.Controls.Add(this.lastTextBox2);
		this.lastTab.Controls.Add(this.lastLabel3);
		this.lastTab.Controls.Add(this.lastTextBox3);
		this.lastTab.Controls.Add(this.lastButton1);
		this.lastTab.Controls.Add(this.lastButton2);
		this.lastTab.Controls.Add(this.lastButton3);
		this.lastTab.Controls.Add(this.lastButton4);
		this.lastTab.Controls.Add(this.lastButton5);
		this.lastTab.Controls.Add(this.lastButton6);
		this.lastTab.Controls.Add(this.lastButton7);
		this.lastTab.Controls.Add(this.lastButton8);
		this.lastTab.Controls.Add(this.lastLabel5);
		this.lastTab.Controls.Add(this.showStatusButton);
		this.lastTab.Name = "lastTab";
		this.lastTab.Text = "Work codes";
		this.lastTab.UseVisualStyleBackColor = true;
		// 
		// playbackTab
		// 
		this.playbackTab.Controls.Add(this.playbackLabel);
		this.playbackTab.Controls.Add(this.hintLabel5);
		this.playbackTab.Controls.Add(this.yearCombo);
		this.playbackTab.Controls.Add(this.hintLabel6);
		this.playbackTab.Controls.Add(this.minuteCombo);
		this.playbackTab.Controls.Add(this.hintLabel7);
		this.playbackTab.Controls.Add(this.startMinuteCombo);
		this.playbackTab.Controls.Add(this.hintLabel8);
		this.playbackTab.Controls.Add(this.startSecondCombo);
		this.playbackTab.Controls.Add(this.hintLabel9);
		this.playbackTab.Controls.Add(this.startHourCombo);
		this.playbackTab.Controls.Add(this.hintLabel10);
		this.playbackTab.Controls.Add(this.secondCombo);
		this.playbackTab.Controls.Add(this.playButton);
		this.playbackTab.Controls.Add(this.stopButton);
		this.playbackTab.Controls.Add(this.playVoiceButton);
		this.playbackTab.Controls.Add(this.timeTextBox);
		this.playbackTab.Name = "playbackTab";
		this.playbackTab.Text = "Clock";
		this.playbackTab.UseVisualStyleBackColor = true;
		// 
		// scheduleTab
		// 
		this.scheduleTab.Controls.Add(this.scheduleLabel1);
		this.scheduleTab.Controls.Add(this.scheduleLabel2);
		this.scheduleTab.Controls.Add(this.voiceIndexBox);
		this.scheduleTab.Controls.Add(this.scheduleButton2);
		this.scheduleTab.Controls.Add(this.scheduleLabel3);
		this.scheduleTab.Controls.Add(this.startTimeCombo);
		this.scheduleTab.Controls.Add(this.scheduleLabel4);
		this.scheduleTab.Controls.Add(this.lengthCombo);
		this.scheduleTab.Controls.Add(this.scheduleButton1);
		this.scheduleTab.Name = "scheduleTab";
		this.scheduleTab.Text = "Voice";
		this.scheduleTab.UseVisualStyleBackColor = true;
		// 
		// zoneTab
		// 
		this.zoneTab.Controls.Add(this.zoneLabel1);
		this.zoneTab.Controls.Add(this.daylightModeBox);
		this.zoneTab.Controls.Add(this.zoneLabel2);
		this.zoneTab.Controls.Add(this.hintLabel14);
		this.zoneTab.Controls.Add(this.dstStartMonthBox);
		this.zoneTab.Controls.Add(this.hintLabel15);
		this.zoneTab.Controls.Add(this.dstStartWeekBox);
		this.zoneTab.Controls.Add(this.hintLabel16);
		this.zoneTab.Controls.Add(this.dstStartDayBox);
		this.zoneTab.Controls.Add(this.hintLabel17);
		this.zoneTab.Controls.Add(this.dstStartHourBox);
		this.zoneTab.Controls.Add(this.zoneLabel3);
		this.zoneTab.Controls.Add(this.hintLabel18);
		this.zoneTab.Controls.Add(this.dstEndMonthBox);
		this.zoneTab.Controls.Add(this.hintLabel19);
		this.zoneTab.Controls.Add(this.dstEndWeekBox);
		this.zoneTab.Controls.Add(this.hintLabel20);
		this.zoneTab.Controls.Add(this.dstEndDayBox);
		this.zoneTab.Controls.Add(this.hintLabel21);
		this.zoneTab.Controls.Add(this.dstEndHourBox);
		this.zoneTab.Controls.Add(this.zoneLabel4);
		this.zoneTab.Controls.Add(this.zoneButton1);
		this.zoneTab.Controls.Add(this.zoneButton2);
		this.zoneTab.Name = "zoneTab";
		this.zoneTab.Text = "Daylight saving";
		this.zoneTab.UseVisualStyleBackColor = true;
		// 
		// basicLabel
		// 
		this.basicLabel.AutoSize = true;
		this.basicLabel.Location = new Point(8, 8);
		this.basicLabel.Name = "basicLabel";
		this.basicLabel.Text = "Enable, disable, restart or power off the device, and read its information.";
		// 
		// optionsPanel
		// 
		this.optionsPanel.BorderStyle = BorderStyle.FixedSingle;
		this.optionsPanel.Controls.Add(this.modeLabel);
		this.optionsPanel.Controls.Add(this.enableStateBox);
		this.optionsPanel.Controls.Add(this.hintButton2);
		this.optionsPanel.Controls.Add(this.hintLabel28);
		this.optionsPanel.Controls.Add(this.durationTextBox);
		this.optionsPanel.Controls.Add(this.footerLabel3);
		this.optionsPanel.Controls.Add(this.footerButton6);
		this.optionsPanel.Location = new Point(8, 28);
		this.optionsPanel.Name = "optionsPanel";
		this.optionsPanel.Size = new Size(416, 64);
		// 
		// modeLabel
		// 
		this.modeLabel.AutoSize = true;
		this.modeLabel.Location = new Point(4, 8);
		this.modeLabel.Name = "modeLabel";
		this.modeLabel.Text = "State:";
		// 
		// enableStateBox
		// 
		this.enableStateBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.enableStateBox.Items.AddRange(new object[] { "Enable", "Disable" });
		this.enableStateBox.Location = new Point(110, 4);
		this.enableStateBox.Name = "enableStateBox";
		this.enableStateBox.Size = new Size(100, 21);
		// 
		// hintButton2
		// 
		this.hintButton2.Location = new Point(290, 3);
		this.hintButton2.Name = "hintButton2";
		this.hintButton2.Size = new Size(120, 24);
		this.hintButton2.Text = "Apply state";
		this.hintButton2.Click += new EventHandler(this.OnEnableDeviceClick);
		// 
		// hintLabel28
		// 
		this.hintLabel28.AutoSize = true;
		this.hintLabel28.Location = new Point(4, 36);
		this.hintLabel28.Name = "hintLabel28";
		this.hintLabel28.Text = "Disable for (s):";
		// 
		// durationTextBox
		// 
		this.durationTextBox.Location = new Point(110, 33);
		this.durationTextBox.Name = "durationTextBox";
		this.durationTextBox.Size = new Size(60, 20);
		this.durationTextBox.KeyPress += new KeyPressEventHandler(this.FilterDigitOrControlKey);
		// 
		// footerLabel3
		// 
		this.footerLabel3.AutoSize = true;
		this.footerLabel3.Location = new Point(176, 36);
		this.footerLabel3.Name = "footerLabel3";
		this.footerLabel3.Text = "0: until enabled";
		// 
		// footerButton6
		// 
		this.footerButton6.Location = new Point(290, 31);
		this.footerButton6.Name = "footerButton6";
		this.footerButton6.Size = new Size(120, 24);
		this.footerButton6.Text = "Disable";
		this.footerButton6.Click += new EventHandler(this.OnDisableDeviceClick);
		// 
		// restartButton
		// 
		this.restartButton.Location = new Point(8, 100);
		this.restartButton.Name = "restartButton";
		this.restartButton.Size = new Size(136, 26);
		this.restartButton.Text = "Restart";
		this.restartButton.Click += new EventHandler(this.OnRestartDeviceClick);
		// 
		// lockButton
		// 
		this.lockButton.Location = new Point(148, 100);
		this.lockButton.Name = "lockButton";
		this.lockButton.Size = new Size(136, 26);
		this.lockButton.Text = "Power off";
		this.lockButton.Click += new EventHandler(this.OnPowerOffClick);
		// 
		// voiceModeLabel
		// 
		this.voiceModeLabel.AutoSize = true;
		this.voiceModeLabel.Location = new Point(8, 136);
		this.voiceModeLabel.Name = "voiceModeLabel";
		this.voiceModeLabel.Text = "Read from the device:";
		// 
		// syncPcButton
		// 
		this.syncPcButton.Location = new Point(8, 156);
		this.syncPcButton.Name = "syncPcButton";
		this.syncPcButton.Size = new Size(136, 26);
		this.syncPcButton.Text = "String information";
		this.syncPcButton.Click += new EventHandler(this.OnGetStringInfoClick);
		// 
		// setTimeButton
		// 
		this.setTimeButton.Location = new Point(148, 156);
		this.setTimeButton.Name = "setTimeButton";
		this.setTimeButton.Size = new Size(136, 26);
		this.setTimeButton.Text = "Serial number";
		this.setTimeButton.Click += new EventHandler(this.OnGetSerialNumberClick);
		// 
		// readTimeButton
		// 
		this.readTimeButton.Location = new Point(288, 156);
		this.readTimeButton.Name = "readTimeButton";
		this.readTimeButton.Size = new Size(136, 26);
		this.readTimeButton.Text = "Product code";
		this.readTimeButton.Click += new EventHandler(this.OnGetProductCodeClick);
		// 
		// unlockButton
		// 
		this.unlockButton.Location = new Point(8, 186);
		this.unlockButton.Name = "unlockButton";
		this.unlockButton.Size = new Size(136, 26);
		this.unlockButton.Text = "Firmware version";
		this.unlockButton.Click += new EventHandler(this.FetchFirmwareVersionClick);
		// 
		// disableButton
		// 
		this.disableButton.Location = new Point(148, 186);
		this.disableButton.Name = "disableButton";
		this.disableButton.Size = new Size(136, 26);
		this.disableButton.Text = "SDK version";
		this.disableButton.Click += new EventHandler(this.ReadSdkVersionClick);
		// 
		// enableButton
		// 
		this.enableButton.Location = new Point(288, 186);
		this.enableButton.Name = "enableButton";
		this.enableButton.Size = new Size(136, 26);
		this.enableButton.Text = "IP address";
		this.enableButton.Click += new EventHandler(this.ReadDeviceIpClick);
		// 
		// refreshButton
		// 
		this.refreshButton.Location = new Point(8, 216);
		this.refreshButton.Name = "refreshButton";
		this.refreshButton.Size = new Size(136, 26);
		this.refreshButton.Text = "MAC address";
		this.refreshButton.Click += new EventHandler(this.ReadDeviceMacClick);
		// 
		// resetButton
		// 
		this.resetButton.Location = new Point(148, 216);
		this.resetButton.Name = "resetButton";
		this.resetButton.Size = new Size(136, 26);
		this.resetButton.Text = "Card function";
		this.resetButton.Click += new EventHandler(this.ReadCardFunctionClick);
		// 
		// saveButton
		// 
		this.saveButton.Location = new Point(288, 216);
		this.saveButton.Name = "saveButton";
		this.saveButton.Size = new Size(136, 26);
		this.saveButton.Text = "State";
		this.saveButton.Click += new EventHandler(this.QueryDeviceStateClick);
		// 
		// voiceModeButton
		// 
		this.voiceModeButton.Location = new Point(8, 246);
		this.voiceModeButton.Name = "voiceModeButton";
		this.voiceModeButton.Size = new Size(136, 26);
		this.voiceModeButton.Text = "Vendor";
		this.voiceModeButton.Click += new EventHandler(this.ReadVendorClick);
		// 
		// hintButton
		// 
		this.hintButton.Location = new Point(148, 246);
		this.hintButton.Name = "hintButton";
		this.hintButton.Size = new Size(136, 26);
		this.hintButton.Text = "Platform";
		this.hintButton.Click += new EventHandler(this.ReadPlatformClick);
		// 
		// infoButton3
		// 
		this.infoButton3.Location = new Point(288, 246);
		this.infoButton3.Name = "infoButton3";
		this.infoButton3.Size = new Size(136, 26);
		this.infoButton3.Text = "System option";
		this.infoButton3.Click += new EventHandler(this.ReadSysOptionClick);
		// 
		// firmwareGroupBox
		// 
		this.firmwareGroupBox.Controls.Add(this.firmwareButton);
		this.firmwareGroupBox.Location = new Point(8, 278);
		this.firmwareGroupBox.Name = "firmwareGroupBox";
		this.firmwareGroupBox.Size = new Size(416, 52);
		this.firmwareGroupBox.Text = "New firmware";
		// 
		// firmwareButton
		// 
		this.firmwareButton.Location = new Point(8, 18);
		this.firmwareButton.Name = "firmwareButton";
		this.firmwareButton.Size = new Size(180, 26);
		this.firmwareButton.Text = "Device firmware version";
		this.firmwareButton.Click += new EventHandler(this.ReadFirmwareVersionClick);
		// 
		// outputTextBox
		// 
		this.outputTextBox.Location = new Point(8, 340);
		this.outputTextBox.Name = "outputTextBox";
		this.outputTextBox.ReadOnly = true;
		this.outputTextBox.Size = new Size(416, 20);
		// 
		// hintLabel1
		// 
		this.hintLabel1.AutoSize = true;
		this.hintLabel1.Location = new Point(8, 8);
		this.hintLabel1.Name = "hintLabel1";
		this.hintLabel1.Text = "Status";
		// 
		// hintLabel23
		// 
		this.hintLabel23.AutoSize = true;
		this.hintLabel23.Location = new Point(8, 32);
		this.hintLabel23.Name = "hintLabel23";
		this.hintLabel23.Text = "Item:";
		// 
		// firstIndexCombo
		// 
		this.firstIndexCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.firstIndexCombo.Items.AddRange(new object[] { "Administrators", "Users", "Fingerprints", "Passwords", "Operation records", "Attendance records", "Fingerprint capacity", "User capacity", "Record capacity", "Free fingerprints", "Free users", "Free records" });
		this.firstIndexCombo.Location = new Point(110, 28);
		this.firstIndexCombo.Name = "firstIndexCombo";
		this.firstIndexCombo.Size = new Size(200, 21);
		this.firstIndexCombo.SelectedIndexChanged += new EventHandler(this.UpdateFirstIndexLabel);
		// 
		// firstIndexLabel
		// 
		this.firstIndexLabel.AutoSize = true;
		this.firstIndexLabel.Location = new Point(320, 32);
		this.firstIndexLabel.Name = "firstIndexLabel";
		this.firstIndexLabel.Text = "0";
		// 
		// hintLabel3
		// 
		this.hintLabel3.AutoSize = true;
		this.hintLabel3.Location = new Point(8, 62);
		this.hintLabel3.Name = "hintLabel3";
		this.hintLabel3.Text = "Count:";
		// 
		// lengthTextBox
		// 
		this.lengthTextBox.Location = new Point(110, 58);
		this.lengthTextBox.Name = "lengthTextBox";
		this.lengthTextBox.ReadOnly = true;
		this.lengthTextBox.Size = new Size(100, 20);
		// 
		// applyButton
		// 
		this.applyButton.Location = new Point(316, 56);
		this.applyButton.Name = "applyButton";
		this.applyButton.Size = new Size(108, 26);
		this.applyButton.Text = "Read status";
		this.applyButton.Click += new EventHandler(this.OnGetStatusClick);
		// 
		// positionLabel
		// 
		this.positionLabel.AutoSize = true;
		this.positionLabel.Location = new Point(8, 100);
		this.positionLabel.Name = "positionLabel";
		this.positionLabel.Text = "Device information";
		// 
		// dateLabel
		// 
		this.dateLabel.AutoSize = true;
		this.dateLabel.Location = new Point(8, 124);
		this.dateLabel.Name = "dateLabel";
		this.dateLabel.Text = "Item:";
		// 
		// hourCombo
		// 
		this.hourCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.hourCombo.Items.AddRange(NumberItems(1, 64, ""));
		this.hourCombo.Items.AddRange(NumberItems(66, 81, ""));
		this.hourCombo.Location = new Point(110, 120);
		this.hourCombo.Name = "hourCombo";
		this.hourCombo.Size = new Size(200, 21);
		this.hourCombo.SelectedIndexChanged += new EventHandler(this.UpdateThirdIndexLabel);
		// 
		// hintLabel26
		// 
		this.hintLabel26.AutoSize = true;
		this.hintLabel26.Location = new Point(320, 124);
		this.hintLabel26.Name = "hintLabel26";
		this.hintLabel26.Text = "0";
		// 
		// hintLabel27
		// 
		this.hintLabel27.AutoSize = true;
		this.hintLabel27.Location = new Point(8, 154);
		this.hintLabel27.Name = "hintLabel27";
		this.hintLabel27.Text = "Value:";
		// 
		// dayTextBox
		// 
		this.dayTextBox.Location = new Point(110, 150);
		this.dayTextBox.Name = "dayTextBox";
		this.dayTextBox.ReadOnly = true;
		this.dayTextBox.Size = new Size(100, 20);
		// 
		// clearButton
		// 
		this.clearButton.Location = new Point(316, 148);
		this.clearButton.Name = "clearButton";
		this.clearButton.Size = new Size(108, 26);
		this.clearButton.Text = "Read";
		this.clearButton.Click += new EventHandler(this.OnGetInfoClick);
		// 
		// hintLabel2
		// 
		this.hintLabel2.AutoSize = true;
		this.hintLabel2.Location = new Point(8, 192);
		this.hintLabel2.Name = "hintLabel2";
		this.hintLabel2.Text = "Set device information";
		// 
		// hintLabel25
		// 
		this.hintLabel25.AutoSize = true;
		this.hintLabel25.Location = new Point(8, 216);
		this.hintLabel25.Name = "hintLabel25";
		this.hintLabel25.Text = "Item:";
		// 
		// infoTypeBox
		// 
		this.infoTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.infoTypeBox.Items.AddRange(NumberItems(1, 80, ""));
		this.infoTypeBox.Location = new Point(110, 212);
		this.infoTypeBox.Name = "infoTypeBox";
		this.infoTypeBox.Size = new Size(200, 21);
		this.infoTypeBox.SelectedIndexChanged += new EventHandler(this.UpdateSecondIndexLabel);
		// 
		// hintLabel24
		// 
		this.hintLabel24.AutoSize = true;
		this.hintLabel24.Location = new Point(320, 216);
		this.hintLabel24.Name = "hintLabel24";
		this.hintLabel24.Text = "0";
		// 
		// hintLabel4
		// 
		this.hintLabel4.AutoSize = true;
		this.hintLabel4.Location = new Point(8, 246);
		this.hintLabel4.Name = "hintLabel4";
		this.hintLabel4.Text = "New value:";
		// 
		// hintTextBox3
		// 
		this.hintTextBox3.Location = new Point(110, 242);
		this.hintTextBox3.Name = "hintTextBox3";
		this.hintTextBox3.Size = new Size(100, 20);
		this.hintTextBox3.KeyPress += new KeyPressEventHandler(this.FilterNumericKey);
		// 
		// resetAllButton
		// 
		this.resetAllButton.Location = new Point(316, 240);
		this.resetAllButton.Name = "resetAllButton";
		this.resetAllButton.Size = new Size(108, 26);
		this.resetAllButton.Text = "Set";
		this.resetAllButton.Click += new EventHandler(this.OnSetInfoClick);
		// 
		// subTabs
		// 
		this.subTabs.Controls.Add(this.playbackTab);
		this.subTabs.Controls.Add(this.scheduleTab);
		this.subTabs.Controls.Add(this.zoneTab);
		this.subTabs.Location = new Point(4, 4);
		this.subTabs.Name = "subTabs";
		this.subTabs.Size = new Size(424, 386);
		// 
		// playbackLabel
		// 
		this.playbackLabel.AutoSize = true;
		this.playbackLabel.Location = new Point(8, 8);
		this.playbackLabel.Name = "playbackLabel";
		this.playbackLabel.Text = "Device clock (year, month, day, hour, minute, second):";
		// 
		// hintLabel5
		// 
		this.hintLabel5.AutoSize = true;
		this.hintLabel5.Location = new Point(8, 32);
		this.hintLabel5.Name = "hintLabel5";
		this.hintLabel5.Text = "Year";
		// 
		// yearCombo
		// 
		this.yearCombo.Location = new Point(8, 50);
		this.yearCombo.Name = "yearCombo";
		this.yearCombo.Size = new Size(62, 21);
		// 
		// hintLabel6
		// 
		this.hintLabel6.AutoSize = true;
		this.hintLabel6.Location = new Point(76, 32);
		this.hintLabel6.Name = "hintLabel6";
		this.hintLabel6.Text = "Month";
		// 
		// minuteCombo
		// 
		this.minuteCombo.Items.AddRange(NumberItems(1, 12, ""));
		this.minuteCombo.Location = new Point(76, 50);
		this.minuteCombo.Name = "minuteCombo";
		this.minuteCombo.Size = new Size(62, 21);
		// 
		// hintLabel7
		// 
		this.hintLabel7.AutoSize = true;
		this.hintLabel7.Location = new Point(144, 32);
		this.hintLabel7.Name = "hintLabel7";
		this.hintLabel7.Text = "Day";
		// 
		// startMinuteCombo
		// 
		this.startMinuteCombo.Items.AddRange(NumberItems(1, 31, ""));
		this.startMinuteCombo.Location = new Point(144, 50);
		this.startMinuteCombo.Name = "startMinuteCombo";
		this.startMinuteCombo.Size = new Size(62, 21);
		// 
		// hintLabel8
		// 
		this.hintLabel8.AutoSize = true;
		this.hintLabel8.Location = new Point(212, 32);
		this.hintLabel8.Name = "hintLabel8";
		this.hintLabel8.Text = "Hour";
		// 
		// startSecondCombo
		// 
		this.startSecondCombo.Items.AddRange(NumberItems(0, 23, ""));
		this.startSecondCombo.Location = new Point(212, 50);
		this.startSecondCombo.Name = "startSecondCombo";
		this.startSecondCombo.Size = new Size(62, 21);
		// 
		// hintLabel9
		// 
		this.hintLabel9.AutoSize = true;
		this.hintLabel9.Location = new Point(280, 32);
		this.hintLabel9.Name = "hintLabel9";
		this.hintLabel9.Text = "Minute";
		// 
		// startHourCombo
		// 
		this.startHourCombo.Items.AddRange(NumberItems(0, 59, ""));
		this.startHourCombo.Location = new Point(280, 50);
		this.startHourCombo.Name = "startHourCombo";
		this.startHourCombo.Size = new Size(62, 21);
		// 
		// hintLabel10
		// 
		this.hintLabel10.AutoSize = true;
		this.hintLabel10.Location = new Point(348, 32);
		this.hintLabel10.Name = "hintLabel10";
		this.hintLabel10.Text = "Second";
		// 
		// secondCombo
		// 
		this.secondCombo.Items.AddRange(NumberItems(0, 59, ""));
		this.secondCombo.Location = new Point(348, 50);
		this.secondCombo.Name = "secondCombo";
		this.secondCombo.Size = new Size(62, 21);
		// 
		// playButton
		// 
		this.playButton.Location = new Point(8, 84);
		this.playButton.Name = "playButton";
		this.playButton.Size = new Size(120, 26);
		this.playButton.Text = "Set";
		this.playButton.Click += new EventHandler(this.OnSetDeviceTimeClick);
		// 
		// stopButton
		// 
		this.stopButton.Location = new Point(134, 84);
		this.stopButton.Name = "stopButton";
		this.stopButton.Size = new Size(120, 26);
		this.stopButton.Text = "Read";
		this.stopButton.Click += new EventHandler(this.OnReadDeviceTimeClick);
		// 
		// playVoiceButton
		// 
		this.playVoiceButton.Location = new Point(260, 84);
		this.playVoiceButton.Name = "playVoiceButton";
		this.playVoiceButton.Size = new Size(140, 26);
		this.playVoiceButton.Text = "Set to the PC time";
		this.playVoiceButton.Click += new EventHandler(this.OnSyncTimeClick);
		// 
		// timeTextBox
		// 
		this.timeTextBox.Location = new Point(8, 120);
		this.timeTextBox.Name = "timeTextBox";
		this.timeTextBox.ReadOnly = true;
		this.timeTextBox.Size = new Size(200, 20);
		// 
		// scheduleLabel1
		// 
		this.scheduleLabel1.AutoSize = true;
		this.scheduleLabel1.Location = new Point(8, 8);
		this.scheduleLabel1.Name = "scheduleLabel1";
		this.scheduleLabel1.Text = "Play a voice by its index, or from a position for a length.";
		// 
		// scheduleLabel2
		// 
		this.scheduleLabel2.AutoSize = true;
		this.scheduleLabel2.Location = new Point(8, 36);
		this.scheduleLabel2.Name = "scheduleLabel2";
		this.scheduleLabel2.Text = "Index:";
		// 
		// voiceIndexBox
		// 
		this.voiceIndexBox.Items.AddRange(NumberItems(0, 11, ""));
		this.voiceIndexBox.Location = new Point(90, 32);
		this.voiceIndexBox.Name = "voiceIndexBox";
		this.voiceIndexBox.Size = new Size(80, 21);
		this.voiceIndexBox.KeyPress += new KeyPressEventHandler(this.FilterControlOrDigitKey);
		// 
		// scheduleButton2
		// 
		this.scheduleButton2.Location = new Point(190, 30);
		this.scheduleButton2.Name = "scheduleButton2";
		this.scheduleButton2.Size = new Size(120, 26);
		this.scheduleButton2.Text = "Play";
		this.scheduleButton2.Click += new EventHandler(this.OnPlayVoiceClick2);
		// 
		// scheduleLabel3
		// 
		this.scheduleLabel3.AutoSize = true;
		this.scheduleLabel3.Location = new Point(8, 72);
		this.scheduleLabel3.Name = "scheduleLabel3";
		this.scheduleLabel3.Text = "Position:";
		// 
		// startTimeCombo
		// 
		this.startTimeCombo.Items.AddRange(NumberItems(0, 11, ""));
		this.startTimeCombo.Location = new Point(90, 68);
		this.startTimeCombo.Name = "startTimeCombo";
		this.startTimeCombo.Size = new Size(80, 21);
		this.startTimeCombo.KeyPress += new KeyPressEventHandler(this.FilterNonDigitUnlessControl);
		// 
		// scheduleLabel4
		// 
		this.scheduleLabel4.AutoSize = true;
		this.scheduleLabel4.Location = new Point(8, 102);
		this.scheduleLabel4.Name = "scheduleLabel4";
		this.scheduleLabel4.Text = "Length:";
		// 
		// lengthCombo
		// 
		this.lengthCombo.Items.AddRange(NumberItems(1, 12, ""));
		this.lengthCombo.Location = new Point(90, 98);
		this.lengthCombo.Name = "lengthCombo";
		this.lengthCombo.Size = new Size(80, 21);
		this.lengthCombo.KeyPress += new KeyPressEventHandler(this.FilterDigitKey);
		// 
		// scheduleButton1
		// 
		this.scheduleButton1.Location = new Point(190, 96);
		this.scheduleButton1.Name = "scheduleButton1";
		this.scheduleButton1.Size = new Size(120, 26);
		this.scheduleButton1.Text = "Play";
		this.scheduleButton1.Click += new EventHandler(this.OnPlayVoiceClick);
		// 
		// zoneLabel1
		// 
		this.zoneLabel1.AutoSize = true;
		this.zoneLabel1.Location = new Point(8, 12);
		this.zoneLabel1.Name = "zoneLabel1";
		this.zoneLabel1.Text = "Daylight saving:";
		// 
		// daylightModeBox
		// 
		this.daylightModeBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.daylightModeBox.Items.AddRange(new object[] { "Off", "On" });
		this.daylightModeBox.Location = new Point(110, 8);
		this.daylightModeBox.Name = "daylightModeBox";
		this.daylightModeBox.Size = new Size(100, 21);
		// 
		// zoneLabel2
		// 
		this.zoneLabel2.AutoSize = true;
		this.zoneLabel2.Location = new Point(8, 62);
		this.zoneLabel2.Name = "zoneLabel2";
		this.zoneLabel2.Text = "Start:";
		// 
		// hintLabel14
		// 
		this.hintLabel14.AutoSize = true;
		this.hintLabel14.Location = new Point(60, 40);
		this.hintLabel14.Name = "hintLabel14";
		this.hintLabel14.Text = "Month";
		// 
		// dstStartMonthBox
		// 
		this.dstStartMonthBox.Items.AddRange(NumberItems(1, 12, "D2"));
		this.dstStartMonthBox.Location = new Point(60, 58);
		this.dstStartMonthBox.Name = "dstStartMonthBox";
		this.dstStartMonthBox.Size = new Size(62, 21);
		// 
		// hintLabel15
		// 
		this.hintLabel15.AutoSize = true;
		this.hintLabel15.Location = new Point(130, 40);
		this.hintLabel15.Name = "hintLabel15";
		this.hintLabel15.Text = "Day";
		// 
		// dstStartWeekBox
		// 
		this.dstStartWeekBox.Items.AddRange(NumberItems(1, 31, "D2"));
		this.dstStartWeekBox.Location = new Point(130, 58);
		this.dstStartWeekBox.Name = "dstStartWeekBox";
		this.dstStartWeekBox.Size = new Size(62, 21);
		// 
		// hintLabel16
		// 
		this.hintLabel16.AutoSize = true;
		this.hintLabel16.Location = new Point(200, 40);
		this.hintLabel16.Name = "hintLabel16";
		this.hintLabel16.Text = "Hour";
		// 
		// dstStartDayBox
		// 
		this.dstStartDayBox.Items.AddRange(NumberItems(0, 23, "D2"));
		this.dstStartDayBox.Location = new Point(200, 58);
		this.dstStartDayBox.Name = "dstStartDayBox";
		this.dstStartDayBox.Size = new Size(62, 21);
		// 
		// hintLabel17
		// 
		this.hintLabel17.AutoSize = true;
		this.hintLabel17.Location = new Point(270, 40);
		this.hintLabel17.Name = "hintLabel17";
		this.hintLabel17.Text = "Minute";
		// 
		// dstStartHourBox
		// 
		this.dstStartHourBox.Items.AddRange(NumberItems(0, 59, "D2"));
		this.dstStartHourBox.Location = new Point(270, 58);
		this.dstStartHourBox.Name = "dstStartHourBox";
		this.dstStartHourBox.Size = new Size(62, 21);
		// 
		// zoneLabel3
		// 
		this.zoneLabel3.AutoSize = true;
		this.zoneLabel3.Location = new Point(8, 118);
		this.zoneLabel3.Name = "zoneLabel3";
		this.zoneLabel3.Text = "End:";
		// 
		// hintLabel18
		// 
		this.hintLabel18.AutoSize = true;
		this.hintLabel18.Location = new Point(60, 96);
		this.hintLabel18.Name = "hintLabel18";
		this.hintLabel18.Text = "Month";
		// 
		// dstEndMonthBox
		// 
		this.dstEndMonthBox.Items.AddRange(NumberItems(1, 12, "D2"));
		this.dstEndMonthBox.Location = new Point(60, 114);
		this.dstEndMonthBox.Name = "dstEndMonthBox";
		this.dstEndMonthBox.Size = new Size(62, 21);
		// 
		// hintLabel19
		// 
		this.hintLabel19.AutoSize = true;
		this.hintLabel19.Location = new Point(130, 96);
		this.hintLabel19.Name = "hintLabel19";
		this.hintLabel19.Text = "Day";
		// 
		// dstEndWeekBox
		// 
		this.dstEndWeekBox.Items.AddRange(NumberItems(1, 31, "D2"));
		this.dstEndWeekBox.Location = new Point(130, 114);
		this.dstEndWeekBox.Name = "dstEndWeekBox";
		this.dstEndWeekBox.Size = new Size(62, 21);
		// 
		// hintLabel20
		// 
		this.hintLabel20.AutoSize = true;
		this.hintLabel20.Location = new Point(200, 96);
		this.hintLabel20.Name = "hintLabel20";
		this.hintLabel20.Text = "Hour";
		// 
		// dstEndDayBox
		// 
		this.dstEndDayBox.Items.AddRange(NumberItems(0, 23, "D2"));
		this.dstEndDayBox.Location = new Point(200, 114);
		this.dstEndDayBox.Name = "dstEndDayBox";
		this.dstEndDayBox.Size = new Size(62, 21);
		// 
		// hintLabel21
		// 
		this.hintLabel21.AutoSize = true;
		this.hintLabel21.Location = new Point(270, 96);
		this.hintLabel21.Name = "hintLabel21";
		this.hintLabel21.Text = "Minute";
		// 
		// dstEndHourBox
		// 
		this.dstEndHourBox.Items.AddRange(NumberItems(0, 59, "D2"));
		this.dstEndHourBox.Location = new Point(270, 114);
		this.dstEndHourBox.Name = "dstEndHourBox";
		this.dstEndHourBox.Size = new Size(62, 21);
		// 
		// zoneLabel4
		// 
		this.zoneLabel4.AutoSize = true;
		this.zoneLabel4.Location = new Point(8, 160);
		this.zoneLabel4.Name = "zoneLabel4";
		this.zoneLabel4.Text = "The start and end come back as month, day, hour and minute.";
		// 
		// zoneButton1
		// 
		this.zoneButton1.Location = new Point(8, 184);
		this.zoneButton1.Name = "zoneButton1";
		this.zoneButton1.Size = new Size(120, 26);
		this.zoneButton1.Text = "Set";
		this.zoneButton1.Click += new EventHandler(this.OnSetDaylightClick);
		// 
		// zoneButton2
		// 
		this.zoneButton2.Location = new Point(134, 184);
		this.zoneButton2.Name = "zoneButton2";
		this.zoneButton2.Size = new Size(120, 26);
		this.zoneButton2.Text = "Read";
		this.zoneButton2.Click += new EventHandler(this.OnGetDaylightClick);
		// 
		// footerLabel2
		// 
		this.footerLabel2.AutoSize = true;
		this.footerLabel2.Location = new Point(8, 8);
		this.footerLabel2.Name = "footerLabel2";
		this.footerLabel2.Text = "Communication";
		// 
		// footerLabel1
		// 
		this.footerLabel1.AutoSize = true;
		this.footerLabel1.Location = new Point(8, 32);
		this.footerLabel1.Name = "footerLabel1";
		this.footerLabel1.Text = "Address or password:";
		// 
		// footerTextBox
		// 
		this.footerTextBox.Location = new Point(140, 28);
		this.footerTextBox.Name = "footerTextBox";
		this.footerTextBox.Size = new Size(180, 20);
		// 
		// hintLabel12
		// 
		this.hintLabel12.AutoSize = true;
		this.hintLabel12.Location = new Point(8, 56);
		this.hintLabel12.Name = "hintLabel12";
		this.hintLabel12.Text = "An IP address, or a password of digits.";
		// 
		// footerButton1
		// 
		this.footerButton1.Location = new Point(8, 76);
		this.footerButton1.Name = "footerButton1";
		this.footerButton1.Size = new Size(136, 26);
		this.footerButton1.Text = "Set device IP";
		this.footerButton1.Click += new EventHandler(this.ApplyDeviceIpClick);
		// 
		// footerButton2
		// 
		this.footerButton2.Location = new Point(148, 76);
		this.footerButton2.Name = "footerButton2";
		this.footerButton2.Size = new Size(136, 26);
		this.footerButton2.Text = "Set device password";
		this.footerButton2.Click += new EventHandler(this.ApplyDeviceCommPasswordClick);
		// 
		// footerButton3
		// 
		this.footerButton3.Location = new Point(288, 76);
		this.footerButton3.Name = "footerButton3";
		this.footerButton3.Size = new Size(136, 26);
		this.footerButton3.Text = "Set PC password";
		this.footerButton3.Click += new EventHandler(this.ApplyComputerCommPasswordClick);
		// 
		// footerButton4
		// 
		this.footerButton4.Location = new Point(8, 106);
		this.footerButton4.Name = "footerButton4";
		this.footerButton4.Size = new Size(136, 26);
		this.footerButton4.Text = "Idle";
		this.footerButton4.Click += new EventHandler(this.IdleClick);
		// 
		// footerButton5
		// 
		this.footerButton5.Location = new Point(148, 106);
		this.footerButton5.Name = "footerButton5";
		this.footerButton5.Size = new Size(136, 26);
		this.footerButton5.Text = "Reserved";
		this.footerButton5.Click += new EventHandler(this.PlaceholderClick);
		// 
		// hintLabel11
		// 
		this.hintLabel11.AutoSize = true;
		this.hintLabel11.Location = new Point(8, 148);
		this.hintLabel11.Name = "hintLabel11";
		this.hintLabel11.Text = "Event codes";
		// 
		// hintLabel13
		// 
		this.hintLabel13.AutoSize = true;
		this.hintLabel13.Location = new Point(8, 172);
		this.hintLabel13.Name = "hintLabel13";
		this.hintLabel13.Text = "Event code ID:";
		// 
		// eventCodeIdBox
		// 
		this.eventCodeIdBox.Location = new Point(140, 168);
		this.eventCodeIdBox.Name = "eventCodeIdBox";
		this.eventCodeIdBox.Size = new Size(100, 20);
		this.eventCodeIdBox.KeyPress += new KeyPressEventHandler(this.FilterDigitOnlyKey);
		// 
		// footerLabel4
		// 
		this.footerLabel4.AutoSize = true;
		this.footerLabel4.Location = new Point(8, 198);
		this.footerLabel4.Name = "footerLabel4";
		this.footerLabel4.Text = "Name:";
		// 
		// eventCodeNameBox
		// 
		this.eventCodeNameBox.Location = new Point(140, 194);
		this.eventCodeNameBox.Name = "eventCodeNameBox";
		this.eventCodeNameBox.Size = new Size(180, 20);
		// 
		// footerLabel5
		// 
		this.footerLabel5.AutoSize = true;
		this.footerLabel5.Location = new Point(8, 222);
		this.footerLabel5.Name = "footerLabel5";
		this.footerLabel5.Text = "Clear removes every event code.";
		// 
		// footerButton7
		// 
		this.footerButton7.Location = new Point(8, 242);
		this.footerButton7.Name = "footerButton7";
		this.footerButton7.Size = new Size(100, 26);
		this.footerButton7.Text = "Set";
		this.footerButton7.Click += new EventHandler(this.OnSetEventCodeClick);
		// 
		// footerButton8
		// 
		this.footerButton8.Location = new Point(112, 242);
		this.footerButton8.Name = "footerButton8";
		this.footerButton8.Size = new Size(100, 26);
		this.footerButton8.Text = "Read";
		this.footerButton8.Click += new EventHandler(this.OnGetEventCodeClick);
		// 
		// footerButton9
		// 
		this.footerButton9.Location = new Point(216, 242);
		this.footerButton9.Name = "footerButton9";
		this.footerButton9.Size = new Size(100, 26);
		this.footerButton9.Text = "Delete";
		this.footerButton9.Click += new EventHandler(this.OnDeleteEventCodeClick);
		// 
		// footerButton10
		// 
		this.footerButton10.Location = new Point(320, 242);
		this.footerButton10.Name = "footerButton10";
		this.footerButton10.Size = new Size(100, 26);
		this.footerButton10.Text = "Clear";
		this.footerButton10.Click += new EventHandler(this.OnClearEventCodesClick);
		// 
		// advancedLabel
		// 
		this.advancedLabel.AutoSize = true;
		this.advancedLabel.Location = new Point(8, 8);
		this.advancedLabel.Name = "advancedLabel";
		this.advancedLabel.Text = "Manufacturer data: the COM SDK only.";
		// 
		// hintLabel30
		// 
		this.hintLabel30.AutoSize = true;
		this.hintLabel30.Location = new Point(8, 36);
		this.hintLabel30.Name = "hintLabel30";
		this.hintLabel30.Text = "Name:";
		// 
		// hintTextBox5
		// 
		this.hintTextBox5.Location = new Point(90, 32);
		this.hintTextBox5.Name = "hintTextBox5";
		this.hintTextBox5.Size = new Size(200, 20);
		// 
		// hintLabel29
		// 
		this.hintLabel29.AutoSize = true;
		this.hintLabel29.Location = new Point(8, 62);
		this.hintLabel29.Name = "hintLabel29";
		this.hintLabel29.Text = "Value:";
		// 
		// hintTextBox4
		// 
		this.hintTextBox4.Location = new Point(90, 58);
		this.hintTextBox4.Name = "hintTextBox4";
		this.hintTextBox4.Size = new Size(200, 20);
		// 
		// hintButton3
		// 
		this.hintButton3.Location = new Point(90, 88);
		this.hintButton3.Name = "hintButton3";
		this.hintButton3.Size = new Size(120, 26);
		this.hintButton3.Text = "Set";
		this.hintButton3.Click += new EventHandler(this.OnSetManufacturerDataClick);
		// 
		// infoLabel1
		// 
		this.infoLabel1.AutoSize = true;
		this.infoLabel1.Location = new Point(8, 8);
		this.infoLabel1.Name = "infoLabel1";
		this.infoLabel1.Text = "A function 1 key also sets a state and its weekly change times.";
		// 
		// infoLabel2
		// 
		this.infoLabel2.AutoSize = true;
		this.infoLabel2.Location = new Point(8, 36);
		this.infoLabel2.Name = "infoLabel2";
		this.infoLabel2.Text = "Key ID:";
		// 
		// infoCombo
		// 
		this.infoCombo.Items.AddRange(NumberItems(1, 15, ""));
		this.infoCombo.Location = new Point(120, 32);
		this.infoCombo.Name = "infoCombo";
		this.infoCombo.Size = new Size(80, 21);
		this.infoCombo.KeyPress += new KeyPressEventHandler(this.FilterDigitOrControlLoop);
		// 
		// infoLabel3
		// 
		this.infoLabel3.AutoSize = true;
		this.infoLabel3.Location = new Point(8, 64);
		this.infoLabel3.Name = "infoLabel3";
		this.infoLabel3.Text = "Function:";
		// 
		// infoCombo3
		// 
		this.infoCombo3.Items.AddRange(NumberItems(0, 3, ""));
		this.infoCombo3.Location = new Point(120, 60);
		this.infoCombo3.Name = "infoCombo3";
		this.infoCombo3.Size = new Size(80, 21);
		this.infoCombo3.KeyPress += new KeyPressEventHandler(this.FilterDigitKeyStrict);
		this.infoCombo3.SelectedIndexChanged += new EventHandler(this.OnShortKeyFunctionChanged);
		// 
		// infoLabel4
		// 
		this.infoLabel4.AutoSize = true;
		this.infoLabel4.Location = new Point(8, 92);
		this.infoLabel4.Name = "infoLabel4";
		this.infoLabel4.Text = "State code:";
		// 
		// hintTextBox
		// 
		this.hintTextBox.Location = new Point(120, 88);
		this.hintTextBox.Name = "hintTextBox";
		this.hintTextBox.Size = new Size(80, 20);
		this.hintTextBox.KeyPress += new KeyPressEventHandler(this.FilterNumericKeyAlt);
		// 
		// infoLabel5
		// 
		this.infoLabel5.AutoSize = true;
		this.infoLabel5.Location = new Point(8, 120);
		this.infoLabel5.Name = "infoLabel5";
		this.infoLabel5.Text = "State name:";
		// 
		// infoTextBox2
		// 
		this.infoTextBox2.Location = new Point(120, 116);
		this.infoTextBox2.Name = "infoTextBox2";
		this.infoTextBox2.Size = new Size(160, 20);
		// 
		// infoLabel6
		// 
		this.infoLabel6.AutoSize = true;
		this.infoLabel6.Location = new Point(8, 148);
		this.infoLabel6.Name = "infoLabel6";
		this.infoLabel6.Text = "Auto change:";
		// 
		// infoCombo2
		// 
		this.infoCombo2.Items.AddRange(NumberItems(0, 1, ""));
		this.infoCombo2.Location = new Point(120, 144);
		this.infoCombo2.Name = "infoCombo2";
		this.infoCombo2.Size = new Size(80, 21);
		this.infoCombo2.KeyPress += new KeyPressEventHandler(this.FilterDigitOrControlAlt);
		// 
		// infoLabel7
		// 
		this.infoLabel7.AutoSize = true;
		this.infoLabel7.Location = new Point(8, 176);
		this.infoLabel7.Name = "infoLabel7";
		this.infoLabel7.Text = "Change times:";
		// 
		// infoTextBox
		// 
		this.infoTextBox.Location = new Point(120, 172);
		this.infoTextBox.Name = "infoTextBox";
		this.infoTextBox.Size = new Size(290, 20);
		this.infoTextBox.KeyPress += new KeyPressEventHandler(this.FilterNumberAndBackspace);
		// 
		// infoButton
		// 
		this.infoButton.Location = new Point(120, 204);
		this.infoButton.Name = "infoButton";
		this.infoButton.Size = new Size(100, 26);
		this.infoButton.Text = "Read";
		this.infoButton.Click += new EventHandler(this.OnGetShortKeyClick);
		// 
		// infoButton2
		// 
		this.infoButton2.Location = new Point(226, 204);
		this.infoButton2.Name = "infoButton2";
		this.infoButton2.Size = new Size(100, 26);
		this.infoButton2.Text = "Set";
		this.infoButton2.Click += new EventHandler(this.OnSetShortKeyClick);
		// 
		// extraPictureBox
		// 
		this.extraPictureBox.Location = new Point(380, 8);
		this.extraPictureBox.Name = "extraPictureBox";
		this.extraPictureBox.Size = new Size(40, 40);
		// 
		// extraLabel5
		// 
		this.extraLabel5.AutoSize = true;
		this.extraLabel5.Location = new Point(8, 8);
		this.extraLabel5.Name = "extraLabel5";
		this.extraLabel5.Text = "A holiday runs from its begin date to its end date in a time zone.";
		// 
		// extraLabel
		// 
		this.extraLabel.AutoSize = true;
		this.extraLabel.Location = new Point(8, 36);
		this.extraLabel.Name = "extraLabel";
		this.extraLabel.Text = "Holiday ID:";
		// 
		// extraCombo1
		// 
		this.extraCombo1.Items.AddRange(NumberItems(1, 24, ""));
		this.extraCombo1.Location = new Point(120, 32);
		this.extraCombo1.Name = "extraCombo1";
		this.extraCombo1.Size = new Size(62, 21);
		this.extraCombo1.KeyPress += new KeyPressEventHandler(this.FilterDigitKeyAlt);
		// 
		// extraLabel2
		// 
		this.extraLabel2.AutoSize = true;
		this.extraLabel2.Location = new Point(8, 64);
		this.extraLabel2.Name = "extraLabel2";
		this.extraLabel2.Text = "Time zone:";
		// 
		// extraCombo5
		// 
		this.extraCombo5.Items.AddRange(NumberItems(1, 50, ""));
		this.extraCombo5.Location = new Point(120, 60);
		this.extraCombo5.Name = "extraCombo5";
		this.extraCombo5.Size = new Size(62, 21);
		this.extraCombo5.KeyPress += new KeyPressEventHandler(this.FilterNumericKeyAltTwo);
		// 
		// extraLabel3
		// 
		this.extraLabel3.AutoSize = true;
		this.extraLabel3.Location = new Point(8, 92);
		this.extraLabel3.Name = "extraLabel3";
		this.extraLabel3.Text = "Begin (month, day):";
		// 
		// extraCombo2
		// 
		this.extraCombo2.Items.AddRange(NumberItems(1, 12, "D2"));
		this.extraCombo2.Location = new Point(120, 88);
		this.extraCombo2.Name = "extraCombo2";
		this.extraCombo2.Size = new Size(62, 21);
		// 
		// extraCombo4
		// 
		this.extraCombo4.Items.AddRange(NumberItems(1, 31, "D2"));
		this.extraCombo4.Location = new Point(188, 88);
		this.extraCombo4.Name = "extraCombo4";
		this.extraCombo4.Size = new Size(62, 21);
		// 
		// extraLabel4
		// 
		this.extraLabel4.AutoSize = true;
		this.extraLabel4.Location = new Point(8, 120);
		this.extraLabel4.Name = "extraLabel4";
		this.extraLabel4.Text = "End (month, day):";
		// 
		// extraCombo3
		// 
		this.extraCombo3.Items.AddRange(NumberItems(1, 12, "D2"));
		this.extraCombo3.Location = new Point(120, 116);
		this.extraCombo3.Name = "extraCombo3";
		this.extraCombo3.Size = new Size(62, 21);
		// 
		// extraCombo6
		// 
		this.extraCombo6.Items.AddRange(NumberItems(1, 31, "D2"));
		this.extraCombo6.Location = new Point(188, 116);
		this.extraCombo6.Name = "extraCombo6";
		this.extraCombo6.Size = new Size(62, 21);
		// 
		// extraButton
		// 
		this.extraButton.Location = new Point(120, 148);
		this.extraButton.Name = "extraButton";
		this.extraButton.Size = new Size(100, 26);
		this.extraButton.Text = "Set";
		this.extraButton.Click += new EventHandler(this.OnSetHolidayClick);
		// 
		// extraButton2
		// 
		this.extraButton2.Location = new Point(226, 148);
		this.extraButton2.Name = "extraButton2";
		this.extraButton2.Size = new Size(100, 26);
		this.extraButton2.Text = "Read";
		this.extraButton2.Click += new EventHandler(this.OnGetHolidayClick);
		// 
		// lastLabel4
		// 
		this.lastLabel4.AutoSize = true;
		this.lastLabel4.Location = new Point(8, 8);
		this.lastLabel4.Name = "lastLabel4";
		this.lastLabel4.Text = "Work codes by number, by ID (creation order) or by name.";
		// 
		// lastLabel1
		// 
		this.lastLabel1.AutoSize = true;
		this.lastLabel1.Location = new Point(8, 36);
		this.lastLabel1.Name = "lastLabel1";
		this.lastLabel1.Text = "Number:";
		// 
		// lastTextBox1
		// 
		this.lastTextBox1.Location = new Point(90, 32);
		this.lastTextBox1.Name = "lastTextBox1";
		this.lastTextBox1.Size = new Size(120, 20);
		this.lastTextBox1.KeyPress += new KeyPressEventHandler(this.FilterDigitsFinal);
		// 
		// lastLabel2
		// 
		this.lastLabel2.AutoSize = true;
		this.lastLabel2.Location = new Point(8, 62);
		this.lastLabel2.Name = "lastLabel2";
		this.lastLabel2.Text = "Name:";
		// 
		// lastTextBox2
		// 
		this.lastTextBox2.Location = new Point(90, 58);
		this.lastTextBox2.Name = "lastTextBox2";
		this.lastTextBox2.Size = new Size(200, 20);
		// 
		// lastLabel3
		// 
		this.lastLabel3.AutoSize = true;
		this.lastLabel3.Location = new Point(8, 88);
		this.lastLabel3.Name = "lastLabel3";
		this.lastLabel3.Text = "ID:";
		// 
		// lastTextBox3
		// 
		this.lastTextBox3.Location = new Point(90, 84);
		this.lastTextBox3.Name = "lastTextBox3";
		this.lastTextBox3.Size = new Size(120, 20);
		this.lastTextBox3.KeyPress += new KeyPressEventHandler(this.FilterDigitOrControlReverse);
		// 
		// lastButton1
		// 
		this.lastButton1.Location = new Point(8, 116);
		this.lastButton1.Name = "lastButton1";
		this.lastButton1.Size = new Size(136, 26);
		this.lastButton1.Text = "Read";
		this.lastButton1.Click += new EventHandler(this.QueryWorkCode);
		// 
		// lastButton2
		// 
		this.lastButton2.Location = new Point(148, 116);
		this.lastButton2.Name = "lastButton2";
		this.lastButton2.Size = new Size(136, 26);
		this.lastButton2.Text = "Set";
		this.lastButton2.Click += new EventHandler(this.SaveWorkCode);
		// 
		// lastButton3
		// 
		this.lastButton3.Location = new Point(288, 116);
		this.lastButton3.Name = "lastButton3";
		this.lastButton3.Size = new Size(136, 26);
		this.lastButton3.Text = "Delete";
		this.lastButton3.Click += new EventHandler(this.DeleteWorkCode);
		// 
		// lastButton4
		// 
		this.lastButton4.Location = new Point(8, 146);
		this.lastButton4.Name = "lastButton4";
		this.lastButton4.Size = new Size(136, 26);
		this.lastButton4.Text = "Read by ID";
		this.lastButton4.Click += new EventHandler(this.LoadWorkCodeById);
		// 
		// lastButton5
		// 
		this.lastButton5.Location = new Point(148, 146);
		this.lastButton5.Name = "lastButton5";
		this.lastButton5.Size = new Size(136, 26);
		this.lastButton5.Text = "Find ID by name";
		this.lastButton5.Click += new EventHandler(this.LookupWorkCodeId);
		// 
		// lastButton6
		// 
		this.lastButton6.Location = new Point(288, 146);
		this.lastButton6.Name = "lastButton6";
		this.lastButton6.Size = new Size(136, 26);
		this.lastButton6.Text = "List all";
		this.lastButton6.Click += new EventHandler(this.ListWorkCodes);
		// 
		// lastButton7
		// 
		this.lastButton7.Location = new Point(8, 176);
		this.lastButton7.Name = "lastButton7";
		this.lastButton7.Size = new Size(136, 26);
		this.lastButton7.Text = "Preview";
		this.lastButton7.Click += new EventHandler(this.ShowWorkCodeDetails);
		// 
		// lastButton8
		// 
		this.lastButton8.Location = new Point(148, 176);
		this.lastButton8.Name = "lastButton8";
		this.lastButton8.Size = new Size(136, 26);
		this.lastButton8.Text = "Set as batch";
		this.lastButton8.Click += new EventHandler(this.SaveWorkCodeBatch);
		// 
		// lastLabel5
		// 
		this.lastLabel5.AutoSize = true;
		this.lastLabel5.Location = new Point(8, 216);
		this.lastLabel5.Name = "lastLabel5";
		this.lastLabel5.Text = "Work code on the device menu:";
		// 
		// showStatusButton
		// 
		this.showStatusButton.Location = new Point(200, 210);
		this.showStatusButton.Name = "showStatusButton";
		this.showStatusButton.Size = new Size(120, 26);
		this.showStatusButton.Text = "Enabled / Disabled";
		this.showStatusButton.Click += new EventHandler(this.OnToggleWorkCodeOptionClick);
		// 
		// DeviceSettingsForm
		// 
		this.ClientSize = new Size(900, 540);
		this.Controls.Add(this.logoPicture);
		this.Controls.Add(this.mainTabs);
		this.Controls.Add(this.advancedTabs);
		this.Controls.Add(this.bottomGroup);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "DeviceSettingsForm";
		this.Text = "Device settings";
		this.subTabs.ResumeLayout(false);
		this.firmwareGroupBox.ResumeLayout(false);
		this.firmwareGroupBox.PerformLayout();
		this.optionsPanel.ResumeLayout(false);
		this.optionsPanel.PerformLayout();
		this.zoneTab.ResumeLayout(false);
		this.zoneTab.PerformLayout();
		this.scheduleTab.ResumeLayout(false);
		this.scheduleTab.PerformLayout();
		this.playbackTab.ResumeLayout(false);
		this.playbackTab.PerformLayout();
		this.lastTab.ResumeLayout(false);
		this.lastTab.PerformLayout();
		this.extraTab.ResumeLayout(false);
		this.extraTab.PerformLayout();
		this.infoTab.ResumeLayout(false);
		this.infoTab.PerformLayout();
		this.advancedTab.ResumeLayout(false);
		this.advancedTab.PerformLayout();
		this.footerTab.ResumeLayout(false);
		this.footerTab.PerformLayout();
		this.voiceTab.ResumeLayout(false);
		this.voiceTab.PerformLayout();
		this.timeTab.ResumeLayout(false);
		this.timeTab.PerformLayout();
		this.basicTab.ResumeLayout(false);
		this.basicTab.PerformLayout();
		this.bottomGroup.ResumeLayout(false);
		this.bottomGroup.PerformLayout();
		this.advancedTabs.ResumeLayout(false);
		this.mainTabs.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	// The numbers from first to last as text in format ("" for plain, "D2" for two digits).
	internal static object[] NumberItems(int first, int last, string format)
	{
		object[] items = new object[last - first + 1];
		for (int i = 0; i < items.Length; i++)
		{
			items[i] = (first + i).ToString(format);
		}
		return items;
	}
}
