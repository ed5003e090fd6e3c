using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm2 : Form
{
    /// <summary>
    /// Builds the controls: device state, communication values, information, status and LCD text
    /// on the left (type 3 drops its status page), the clock, voices, daylight saving, holidays
    /// and work codes on the right (type 3 hides them), restart, power off and close below.
    /// </summary>
    private void InitializeComponent()
    {
        this.pictureBox1 = new PictureBox();
        this.pictureBox2 = new PictureBox();
        this.mainTabControl = new TabControl();
        this.secondaryTabControl = new TabControl();
        this.groupBox2 = new GroupBox();
        this.button38 = new Button();
        this.button39 = new Button();
        this.button40 = new Button();
        this.tabPage1 = new TabPage();
        this.tabPage2 = new TabPage();
        this.tabPage3 = new TabPage();
        this.tabPage4 = new TabPage();
        this.tabPage5 = new TabPage();
        this.tabPage6 = new TabPage();
        this.tabControl3 = new TabControl();
        this.tabPage7 = new TabPage();
        this.tabPage8 = new TabPage();
        this.tabPage9 = new TabPage();
        this.tabPage10 = new TabPage();
        this.label1 = new Label();
        this.enableStateComboBox = new ComboBox();
        this.button2 = new Button();
        this.label2 = new Label();
        this.disableTimeoutTextBox = new TextBox();
        this.label3 = new Label();
        this.button1 = new Button();
        this.label4 = new Label();
        this.valueTextBox = new TextBox();
        this.button21 = new Button();
        this.button22 = new Button();
        this.button23 = new Button();
        this.button24 = new Button();
        this.button25 = new Button();
        this.groupBox1 = new GroupBox();
        this.label5 = new Label();
        this.resultTextBox = new TextBox();
        this.button9 = new Button();
        this.button10 = new Button();
        this.button11 = new Button();
        this.button12 = new Button();
        this.button13 = new Button();
        this.button14 = new Button();
        this.button15 = new Button();
        this.button16 = new Button();
        this.button17 = new Button();
        this.button18 = new Button();
        this.button19 = new Button();
        this.button20 = new Button();
        this.label6 = new Label();
        this.deviceStatusComboBox = new ComboBox();
        this.statusIndexLabel = new Label();
        this.deviceStatusTextBox = new TextBox();
        this.button3 = new Button();
        this.label7 = new Label();
        this.deviceInfoComboBox = new ComboBox();
        this.infoIndexLabel = new Label();
        this.deviceInfoTextBox = new TextBox();
        this.button4 = new Button();
        this.label8 = new Label();
        this.setInfoComboBox = new ComboBox();
        this.setInfoIndexLabel = new Label();
        this.setInfoValueTextBox = new TextBox();
        this.button5 = new Button();
        this.label9 = new Label();
        this.lcdRowComboBox = new ComboBox();
        this.label10 = new Label();
        this.lcdColumnComboBox = new ComboBox();
        this.label11 = new Label();
        this.lcdTextTextBox = new TextBox();
        this.button26 = new Button();
        this.button27 = new Button();
        this.label12 = new Label();
        this.yearComboBox = new ComboBox();
        this.label13 = new Label();
        this.monthComboBox = new ComboBox();
        this.label14 = new Label();
        this.dayComboBox = new ComboBox();
        this.label15 = new Label();
        this.hourComboBox = new ComboBox();
        this.label16 = new Label();
        this.minuteComboBox = new ComboBox();
        this.label17 = new Label();
        this.secondComboBox = new ComboBox();
        this.button7 = new Button();
        this.button8 = new Button();
        this.button6 = new Button();
        this.label18 = new Label();
        this.deviceTimeTextBox = new TextBox();
        this.label19 = new Label();
        this.voiceIndexComboBox = new ComboBox();
        this.button29 = new Button();
        this.label20 = new Label();
        this.voiceStartComboBox = new ComboBox();
        this.label21 = new Label();
        this.voiceLengthComboBox = new ComboBox();
        this.button28 = new Button();
        this.label22 = new Label();
        this.dstEnableComboBox = new ComboBox();
        this.label23 = new Label();
        this.dstBeginMonthComboBox = new ComboBox();
        this.dstBeginDayComboBox = new ComboBox();
        this.dstBeginHourComboBox = new ComboBox();
        this.dstBeginMinuteComboBox = new ComboBox();
        this.label24 = new Label();
        this.dstEndMonthComboBox = new ComboBox();
        this.dstEndDayComboBox = new ComboBox();
        this.dstEndHourComboBox = new ComboBox();
        this.dstEndMinuteComboBox = new ComboBox();
        this.label25 = new Label();
        this.button30 = new Button();
        this.button31 = new Button();
        this.label26 = new Label();
        this.holidayTextBox = new TextBox();
        this.button32 = new Button();
        this.button33 = new Button();
        this.label27 = new Label();
        this.workCodeIdTextBox = new TextBox();
        this.label28 = new Label();
        this.workCodeTextBox = new TextBox();
        this.button34 = new Button();
        this.button35 = new Button();
        this.button36 = new Button();
        this.button37 = new Button();
        this.mainTabControl.SuspendLayout();
        this.secondaryTabControl.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.tabPage3.SuspendLayout();
        this.tabPage4.SuspendLayout();
        this.tabPage5.SuspendLayout();
        this.tabPage6.SuspendLayout();
        this.tabControl3.SuspendLayout();
        this.tabPage7.SuspendLayout();
        this.tabPage8.SuspendLayout();
        this.tabPage9.SuspendLayout();
        this.tabPage10.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.Location = new Point(8, 8);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(48, 48);
        // 
        // pictureBox2
        // 
        this.pictureBox2.Location = new Point(844, 8);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new Size(48, 48);
        // 
        // mainTabControl
        // 
        this.mainTabControl.Controls.Add(this.tabPage1);
        this.mainTabControl.Controls.Add(this.tabPage2);
        this.mainTabControl.Controls.Add(this.tabPage3);
        this.mainTabControl.Controls.Add(this.tabPage4);
        this.mainTabControl.Location = new Point(8, 64);
        this.mainTabControl.Name = "mainTabControl";
        this.mainTabControl.Size = new Size(440, 420);
        // 
        // secondaryTabControl
        // 
        this.secondaryTabControl.Controls.Add(this.tabPage5);
        this.secondaryTabControl.Controls.Add(this.tabPage6);
        this.secondaryTabControl.Location = new Point(456, 64);
        this.secondaryTabControl.Name = "secondaryTabControl";
        this.secondaryTabControl.Size = new Size(436, 420);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.button38);
        this.groupBox2.Controls.Add(this.button39);
        this.groupBox2.Controls.Add(this.button40);
        this.groupBox2.Location = new Point(8, 488);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(884, 44);
        // 
        // button38
        // 
        this.button38.Location = new Point(8, 12);
        this.button38.Name = "button38";
        this.button38.Size = new Size(120, 26);
        this.button38.Text = "Restart device";
        this.button38.Click += new EventHandler(this.RestartDeviceButton_Click);
        // 
        // button39
        // 
        this.button39.Location = new Point(136, 12);
        this.button39.Name = "button39";
        this.button39.Size = new Size(120, 26);
        this.button39.Text = "Power off device";
        this.button39.Click += new EventHandler(this.PowerOffDeviceButton_Click);
        // 
        // button40
        // 
        this.button40.Location = new Point(796, 12);
        this.button40.Name = "button40";
        this.button40.Size = new Size(80, 26);
        this.button40.Text = "Close";
        this.button40.Click += new EventHandler(this.CloseButton_Click);
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.label1);
        this.tabPage1.Controls.Add(this.enableStateComboBox);
        this.tabPage1.Controls.Add(this.button2);
        this.tabPage1.Controls.Add(this.label2);
        this.tabPage1.Controls.Add(this.disableTimeoutTextBox);
        this.tabPage1.Controls.Add(this.label3);
        this.tabPage1.Controls.Add(this.button1);
        this.tabPage1.Controls.Add(this.label4);
        this.tabPage1.Controls.Add(this.valueTextBox);
        this.tabPage1.Controls.Add(this.button21);
        this.tabPage1.Controls.Add(this.button22);
        this.tabPage1.Controls.Add(this.button23);
        this.tabPage1.Controls.Add(this.button24);
        this.tabPage1.Controls.Add(this.button25);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Text = "Device";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.groupBox1);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Text = "Information";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.label6);
        this.tabPage3.Controls.Add(this.deviceStatusComboBox);
        this.tabPage3.Controls.Add(this.statusIndexLabel);
        this.tabPage3.Controls.Add(this.deviceStatusTextBox);
        this.tabPage3.Controls.Add(this.button3);
        this.tabPage3.Controls.Add(this.label7);
        this.tabPage3.Controls.Add(this.deviceInfoComboBox);
        this.tabPage3.Controls.Add(this.infoIndexLabel);
        this.tabPage3.Controls.Add(this.deviceInfoTextBox);
        this.tabPage3.Controls.Add(this.button4);
        this.tabPage3.Controls.Add(this.label8);
        this.tabPage3.Controls.Add(this.setInfoComboBox);
        this.tabPage3.Controls.Add(this.setInfoIndexLabel);
        this.tabPage3.Controls.Add(this.setInfoValueTextBox);
        this.tabPage3.Controls.Add(this.button5);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Text = "Status and info";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.label9);
        this.tabPage4.Controls.Add(this.lcdRowComboBox);
        this.tabPage4.Controls.Add(this.label10);
        this.tabPage4.Controls.Add(this.lcdColumnComboBox);
        this.tabPage4.Controls.Add(this.label11);
        this.tabPage4.Controls.Add(this.lcdTextTextBox);
        this.tabPage4.Controls.Add(this.button26);
        this.tabPage4.Controls.Add(this.button27);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Text = "LCD";
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // tabPage5
        // 
        this.tabPage5.Controls.Add(this.label12);
        this.tabPage5.Controls.Add(this.yearComboBox);
        this.tabPage5.Controls.Add(this.label13);
        this.tabPage5.Controls.Add(this.monthComboBox);
        this.tabPage5.Controls.Add(this.label14);
        this.tabPage5.Controls.Add(this.dayComboBox);
        this.tabPage5.Controls.Add(this.label15);
        this.tabPage5.Controls.Add(this.hourComboBox);
        this.tabPage5.Controls.Add(this.label16);
        this.tabPage5.Controls.Add(this.minuteComboBox);
        this.tabPage5.Controls.Add(this.label17);
        this.tabPage5.Controls.Add(this.secondComboBox);
        this.tabPage5.Controls.Add(this.button7);
        this.tabPage5.Controls.Add(this.button8);
        this.tabPage5.Controls.Add(this.button6);
        this.tabPage5.Controls.Add(this.label18);
        this.tabPage5.Controls.Add(this.deviceTimeTextBox);
        this.tabPage5.Name = "tabPage5";
        this.tabPage5.Text = "Time";
        this.tabPage5.UseVisualStyleBackColor = true;
        // 
        // tabPage6
        // 
        this.tabPage6.Controls.Add(this.tabControl3);
        this.tabPage6.Name = "tabPage6";
        this.tabPage6.Text = "Voice and calendar";
        this.tabPage6.UseVisualStyleBackColor = true;
        // 
        // tabControl3
        // 
        this.tabControl3.Controls.Add(this.tabPage7);
        this.tabControl3.Controls.Add(this.tabPage8);
        this.tabControl3.Controls.Add(this.tabPage9);
        this.tabControl3.Controls.Add(this.tabPage10);
        this.tabControl3.Location = new Point(4, 4);
        this.tabControl3.Name = "tabControl3";
        this.tabControl3.Size = new Size(420, 384);
        // 
        // tabPage7
        // 
        this.tabPage7.Controls.Add(this.label19);
        this.tabPage7.Controls.Add(this.voiceIndexComboBox);
        this.tabPage7.Controls.Add(this.button29);
        this.tabPage7.Controls.Add(this.label20);
        this.tabPage7.Controls.Add(this.voiceStartComboBox);
        this.tabPage7.Controls.Add(this.label21);
        this.tabPage7.Controls.Add(this.voiceLengthComboBox);
        this.tabPage7.Controls.Add(this.button28);
        this.tabPage7.Name = "tabPage7";
        this.tabPage7.Text = "Voice";
        this.tabPage7.UseVisualStyleBackColor = true;
        // 
        // tabPage8
        // 
        this.tabPage8.Controls.Add(this.label22);
        this.tabPage8.Controls.Add(this.dstEnableComboBox);
        this.tabPage8.Controls.Add(this.label23);
        this.tabPage8.Controls.Add(this.dstBeginMonthComboBox);
        this.tabPage8.Controls.Add(this.dstBeginDayComboBox);
        this.tabPage8.Controls.Add(this.dstBeginHourComboBox);
        this.tabPage8.Controls.Add(this.dstBeginMinuteComboBox);
        this.tabPage8.Controls.Add(this.label24);
        this.tabPage8.Controls.Add(this.dstEndMonthComboBox);
        this.tabPage8.Controls.Add(this.dstEndDayComboBox);
        this.tabPage8.Controls.Add(this.dstEndHourComboBox);
        this.tabPage8.Controls.Add(this.dstEndMinuteComboBox);
        this.tabPage8.Controls.Add(this.label25);
        this.tabPage8.Controls.Add(this.button30);
        this.tabPage8.Controls.Add(this.button31);
        this.tabPage8.Name = "tabPage8";
        this.tabPage8.Text = "Daylight saving";
        this.tabPage8.UseVisualStyleBackColor = true;
        // 
        // tabPage9
        // 
        this.tabPage9.Controls.Add(this.label26);
        this.tabPage9.Controls.Add(this.holidayTextBox);
        this.tabPage9.Controls.Add(this.button32);
        this.tabPage9.Controls.Add(this.button33);
        this.tabPage9.Name = "tabPage9";
        this.tabPage9.Text = "Holidays";
        this.tabPage9.UseVisualStyleBackColor = true;
        // 
        // tabPage10
        // 
        this.tabPage10.Controls.Add(this.label27);
        this.tabPage10.Controls.Add(this.workCodeIdTextBox);
        this.tabPage10.Controls.Add(this.label28);
        this.tabPage10.Controls.Add(this.workCodeTextBox);
        this.tabPage10.Controls.Add(this.button34);
        this.tabPage10.Controls.Add(this.button35);
        this.tabPage10.Controls.Add(this.button36);
        this.tabPage10.Controls.Add(this.button37);
        this.tabPage10.Name = "tabPage10";
        this.tabPage10.Text = "Work codes";
        this.tabPage10.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        this.label1.Location = new Point(8, 14);
        this.label1.Name = "label1";
        this.label1.Text = "State:";
        this.label1.AutoSize = true;
        // 
        // enableStateComboBox
        // 
        this.enableStateComboBox.Location = new Point(120, 10);
        this.enableStateComboBox.Name = "enableStateComboBox";
        this.enableStateComboBox.Size = new Size(100, 21);
        this.enableStateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.enableStateComboBox.Items.AddRange(new object[] { "Enable", "Disable" });
        // 
        // button2
        // 
        this.button2.Location = new Point(296, 8);
        this.button2.Name = "button2";
        this.button2.Size = new Size(128, 26);
        this.button2.Text = "Apply state";
        this.button2.Click += new EventHandler(this.EnableDeviceButton_Click);
        // 
        // label2
        // 
        this.label2.Location = new Point(8, 46);
        this.label2.Name = "label2";
        this.label2.Text = "Disable for (s):";
        this.label2.AutoSize = true;
        // 
        // disableTimeoutTextBox
        // 
        this.disableTimeoutTextBox.Location = new Point(120, 42);
        this.disableTimeoutTextBox.Name = "disableTimeoutTextBox";
        this.disableTimeoutTextBox.Size = new Size(60, 20);
        this.disableTimeoutTextBox.KeyPress += new KeyPressEventHandler(this.NumericInput1_KeyPress);
        // 
        // label3
        // 
        this.label3.Location = new Point(186, 46);
        this.label3.Name = "label3";
        this.label3.Text = "0: until enabled";
        this.label3.AutoSize = true;
        // 
        // button1
        // 
        this.button1.Location = new Point(296, 40);
        this.button1.Name = "button1";
        this.button1.Size = new Size(128, 26);
        this.button1.Text = "Disable";
        this.button1.Click += new EventHandler(this.DisableDeviceButton_Click);
        // 
        // label4
        // 
        this.label4.Location = new Point(8, 94);
        this.label4.Name = "label4";
        this.label4.Text = "Value:";
        this.label4.AutoSize = true;
        // 
        // valueTextBox
        // 
        this.valueTextBox.Location = new Point(120, 90);
        this.valueTextBox.Name = "valueTextBox";
        this.valueTextBox.Size = new Size(304, 20);
        // 
        // button21
        // 
        this.button21.Location = new Point(8, 122);
        this.button21.Name = "button21";
        this.button21.Size = new Size(204, 26);
        this.button21.Text = "Set IP address";
        this.button21.Click += new EventHandler(this.SetDeviceIpButton_Click);
        // 
        // button22
        // 
        this.button22.Location = new Point(220, 122);
        this.button22.Name = "button22";
        this.button22.Size = new Size(204, 26);
        this.button22.Text = "Set MAC address";
        this.button22.Click += new EventHandler(this.SetDeviceMacButton_Click);
        // 
        // button23
        // 
        this.button23.Location = new Point(8, 154);
        this.button23.Name = "button23";
        this.button23.Size = new Size(204, 26);
        this.button23.Text = "Set device's comm key";
        this.button23.Click += new EventHandler(this.SetDeviceCommPasswordButton_Click);
        // 
        // button24
        // 
        this.button24.Location = new Point(220, 154);
        this.button24.Name = "button24";
        this.button24.Size = new Size(204, 26);
        this.button24.Text = "Set computer's comm key";
        this.button24.Click += new EventHandler(this.SetCommPasswordButton_Click);
        // 
        // button25
        // 
        this.button25.Location = new Point(8, 186);
        this.button25.Name = "button25";
        this.button25.Size = new Size(204, 26);
        this.button25.Text = "Set PIN2 width";
        this.button25.Click += new EventHandler(this.SetPin2WidthButton_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.resultTextBox);
        this.groupBox1.Controls.Add(this.button9);
        this.groupBox1.Controls.Add(this.button10);
        this.groupBox1.Controls.Add(this.button11);
        this.groupBox1.Controls.Add(this.button12);
        this.groupBox1.Controls.Add(this.button13);
        this.groupBox1.Controls.Add(this.button14);
        this.groupBox1.Controls.Add(this.button15);
        this.groupBox1.Controls.Add(this.button16);
        this.groupBox1.Controls.Add(this.button17);
        this.groupBox1.Controls.Add(this.button18);
        this.groupBox1.Controls.Add(this.button19);
        this.groupBox1.Controls.Add(this.button20);
        this.groupBox1.Location = new Point(8, 8);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(416, 372);
        this.groupBox1.Text = "Device information";
        // 
        // label5
        // 
        this.label5.Location = new Point(8, 24);
        this.label5.Name = "label5";
        this.label5.Text = "Result:";
        this.label5.AutoSize = true;
        // 
        // resultTextBox
        // 
        this.resultTextBox.Location = new Point(64, 20);
        this.resultTextBox.Name = "resultTextBox";
        this.resultTextBox.Size = new Size(344, 20);
        // 
        // button9
        // 
        this.button9.Location = new Point(8, 52);
        this.button9.Name = "button9";
        this.button9.Size = new Size(196, 26);
        this.button9.Text = "String information";
        this.button9.Click += new EventHandler(this.GetDeviceStrInfoButton_Click);
        // 
        // button10
        // 
        this.button10.Location = new Point(212, 52);
        this.button10.Name = "button10";
        this.button10.Size = new Size(196, 26);
        this.button10.Text = "Serial number";
        this.button10.Click += new EventHandler(this.GetSerialNumberButton_Click);
        // 
        // button11
        // 
        this.button11.Location = new Point(8, 84);
        this.button11.Name = "button11";
        this.button11.Size = new Size(196, 26);
        this.button11.Text = "Product code";
        this.button11.Click += new EventHandler(this.GetProductCodeButton_Click);
        // 
        // button12
        // 
        this.button12.Location = new Point(212, 84);
        this.button12.Name = "button12";
        this.button12.Size = new Size(196, 26);
        this.button12.Text = "Firmware version";
        this.button12.Click += new EventHandler(this.GetFirmwareVersionButton_Click);
        // 
        // button13
        // 
        this.button13.Location = new Point(8, 116);
        this.button13.Name = "button13";
        this.button13.Size = new Size(196, 26);
        this.button13.Text = "SDK version";
        this.button13.Click += new EventHandler(this.GetSdkVersionButton_Click);
        // 
        // button14
        // 
        this.button14.Location = new Point(212, 116);
        this.button14.Name = "button14";
        this.button14.Size = new Size(196, 26);
        this.button14.Text = "IP address";
        this.button14.Click += new EventHandler(this.GetDeviceIpButton_Click);
        // 
        // button15
        // 
        this.button15.Location = new Point(8, 148);
        this.button15.Name = "button15";
        this.button15.Size = new Size(196, 26);
        this.button15.Text = "MAC address";
        this.button15.Click += new EventHandler(this.GetDeviceMacButton_Click);
        // 
        // button16
        // 
        this.button16.Location = new Point(212, 148);
        this.button16.Name = "button16";
        this.button16.Size = new Size(196, 26);
        this.button16.Text = "Card function";
        this.button16.Click += new EventHandler(this.GetCardFunButton_Click);
        // 
        // button17
        // 
        this.button17.Location = new Point(8, 180);
        this.button17.Name = "button17";
        this.button17.Size = new Size(196, 26);
        this.button17.Text = "State";
        this.button17.Click += new EventHandler(this.QueryStateButton_Click);
        // 
        // button18
        // 
        this.button18.Location = new Point(212, 180);
        this.button18.Name = "button18";
        this.button18.Size = new Size(196, 26);
        this.button18.Text = "Vendor";
        this.button18.Click += new EventHandler(this.GetVendorButton_Click);
        // 
        // button19
        // 
        this.button19.Location = new Point(8, 212);
        this.button19.Name = "button19";
        this.button19.Size = new Size(196, 26);
        this.button19.Text = "Platform";
        this.button19.Click += new EventHandler(this.GetPlatformButton_Click);
        // 
        // button20
        // 
        this.button20.Location = new Point(212, 212);
        this.button20.Name = "button20";
        this.button20.Size = new Size(196, 26);
        this.button20.Text = "PIN2 width";
        this.button20.Click += new EventHandler(this.GetPin2WidthButton_Click);
        // 
        // label6
        // 
        this.label6.Location = new Point(8, 14);
        this.label6.Name = "label6";
        this.label6.Text = "Status:";
        this.label6.AutoSize = true;
        // 
        // deviceStatusComboBox
        // 
        this.deviceStatusComboBox.Location = new Point(110, 10);
        this.deviceStatusComboBox.Name = "deviceStatusComboBox";
        this.deviceStatusComboBox.Size = new Size(130, 21);
        this.deviceStatusComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.deviceStatusComboBox.Items.AddRange(new object[] { "Administrators", "Users", "Fingerprints", "Passwords", "Operation records", "Attendance records", "Fingerprint capacity", "User capacity", "Record capacity", "Free fingerprints", "Free users", "Free records" });
        this.deviceStatusComboBox.SelectedIndexChanged += new EventHandler(this.DeviceStatusComboBox_SelectedIndexChanged);
        // 
        // statusIndexLabel
        // 
        this.statusIndexLabel.Location = new Point(246, 14);
        this.statusIndexLabel.Name = "statusIndexLabel";
        this.statusIndexLabel.AutoSize = true;
        // 
        // deviceStatusTextBox
        // 
        this.deviceStatusTextBox.Location = new Point(276, 10);
        this.deviceStatusTextBox.Name = "deviceStatusTextBox";
        this.deviceStatusTextBox.Size = new Size(60, 20);
        // 
        // button3
        // 
        this.button3.Location = new Point(342, 8);
        this.button3.Name = "button3";
        this.button3.Size = new Size(82, 26);
        this.button3.Text = "Get";
        this.button3.Click += new EventHandler(this.GetDeviceStatusButton_Click);
        // 
        // label7
        // 
        this.label7.Location = new Point(8, 50);
        this.label7.Name = "label7";
        this.label7.Text = "Information:";
        this.label7.AutoSize = true;
        // 
        // deviceInfoComboBox
        // 
        this.deviceInfoComboBox.Location = new Point(110, 46);
        this.deviceInfoComboBox.Name = "deviceInfoComboBox";
        this.deviceInfoComboBox.Size = new Size(130, 21);
        this.deviceInfoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.deviceInfoComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 64, ""));
        this.deviceInfoComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(66, 81, ""));
        this.deviceInfoComboBox.SelectedIndexChanged += new EventHandler(this.DeviceInfoComboBox_SelectedIndexChanged);
        // 
        // infoIndexLabel
        // 
        this.infoIndexLabel.Location = new Point(246, 50);
        this.infoIndexLabel.Name = "infoIndexLabel";
        this.infoIndexLabel.AutoSize = true;
        // 
        // deviceInfoTextBox
        // 
        this.deviceInfoTextBox.Location = new Point(276, 46);
        this.deviceInfoTextBox.Name = "deviceInfoTextBox";
        this.deviceInfoTextBox.Size = new Size(60, 20);
        // 
        // button4
        // 
        this.button4.Location = new Point(342, 44);
        this.button4.Name = "button4";
        this.button4.Size = new Size(82, 26);
        this.button4.Text = "Get";
        this.button4.Click += new EventHandler(this.GetDeviceInfoButton_Click);
        // 
        // label8
        // 
        this.label8.Location = new Point(8, 86);
        this.label8.Name = "label8";
        this.label8.Text = "Set information:";
        this.label8.AutoSize = true;
        // 
        // setInfoComboBox
        // 
        this.setInfoComboBox.Location = new Point(110, 82);
        this.setInfoComboBox.Name = "setInfoComboBox";
        this.setInfoComboBox.Size = new Size(130, 21);
        this.setInfoComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.setInfoComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 80, ""));
        this.setInfoComboBox.SelectedIndexChanged += new EventHandler(this.SetInfoComboBox_SelectedIndexChanged);
        // 
        // setInfoIndexLabel
        // 
        this.setInfoIndexLabel.Location = new Point(246, 86);
        this.setInfoIndexLabel.Name = "setInfoIndexLabel";
        this.setInfoIndexLabel.AutoSize = true;
        // 
        // setInfoValueTextBox
        // 
        this.setInfoValueTextBox.Location = new Point(276, 82);
        this.setInfoValueTextBox.Name = "setInfoValueTextBox";
        this.setInfoValueTextBox.Size = new Size(60, 20);
        this.setInfoValueTextBox.KeyPress += new KeyPressEventHandler(this.NumericInput2_KeyPress);
        // 
        // button5
        // 
        this.button5.Location = new Point(342, 80);
        this.button5.Name = "button5";
        this.button5.Size = new Size(82, 26);
        this.button5.Text = "Set";
        this.button5.Click += new EventHandler(this.SetDeviceInfoButton_Click);
        // 
        // label9
        // 
        this.label9.Location = new Point(8, 14);
        this.label9.Name = "label9";
        this.label9.Text = "Row:";
        this.label9.AutoSize = true;
        // 
        // lcdRowComboBox
        // 
        this.lcdRowComboBox.Location = new Point(90, 10);
        this.lcdRowComboBox.Name = "lcdRowComboBox";
        this.lcdRowComboBox.Size = new Size(60, 21);
        this.lcdRowComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 3, ""));
        this.lcdRowComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput3_KeyPress);
        // 
        // label10
        // 
        this.label10.Location = new Point(166, 14);
        this.label10.Name = "label10";
        this.label10.Text = "Column:";
        this.label10.AutoSize = true;
        // 
        // lcdColumnComboBox
        // 
        this.lcdColumnComboBox.Location = new Point(230, 10);
        this.lcdColumnComboBox.Name = "lcdColumnComboBox";
        this.lcdColumnComboBox.Size = new Size(60, 21);
        this.lcdColumnComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 15, ""));
        this.lcdColumnComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput4_KeyPress);
        // 
        // label11
        // 
        this.label11.Location = new Point(8, 46);
        this.label11.Name = "label11";
        this.label11.Text = "Text:";
        this.label11.AutoSize = true;
        // 
        // lcdTextTextBox
        // 
        this.lcdTextTextBox.Location = new Point(90, 42);
        this.lcdTextTextBox.Name = "lcdTextTextBox";
        this.lcdTextTextBox.Size = new Size(334, 20);
        // 
        // button26
        // 
        this.button26.Location = new Point(90, 74);
        this.button26.Name = "button26";
        this.button26.Size = new Size(160, 26);
        this.button26.Text = "Write LCD";
        this.button26.Click += new EventHandler(this.WriteLcdButton_Click);
        // 
        // button27
        // 
        this.button27.Location = new Point(264, 74);
        this.button27.Name = "button27";
        this.button27.Size = new Size(160, 26);
        this.button27.Text = "Clear LCD";
        this.button27.Click += new EventHandler(this.ClearLcdButton_Click);
        // 
        // label12
        // 
        this.label12.Location = new Point(8, 14);
        this.label12.Name = "label12";
        this.label12.Text = "Year:";
        this.label12.AutoSize = true;
        // 
        // yearComboBox
        // 
        this.yearComboBox.Location = new Point(64, 10);
        this.yearComboBox.Name = "yearComboBox";
        this.yearComboBox.Size = new Size(70, 21);
        this.yearComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput5_KeyPress);
        // 
        // label13
        // 
        this.label13.Location = new Point(148, 14);
        this.label13.Name = "label13";
        this.label13.Text = "Month:";
        this.label13.AutoSize = true;
        // 
        // monthComboBox
        // 
        this.monthComboBox.Location = new Point(204, 10);
        this.monthComboBox.Name = "monthComboBox";
        this.monthComboBox.Size = new Size(70, 21);
        this.monthComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 12, ""));
        this.monthComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput6_KeyPress);
        // 
        // label14
        // 
        this.label14.Location = new Point(288, 14);
        this.label14.Name = "label14";
        this.label14.Text = "Day:";
        this.label14.AutoSize = true;
        // 
        // dayComboBox
        // 
        this.dayComboBox.Location = new Point(344, 10);
        this.dayComboBox.Name = "dayComboBox";
        this.dayComboBox.Size = new Size(70, 21);
        this.dayComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 31, ""));
        this.dayComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput7_KeyPress);
        // 
        // label15
        // 
        this.label15.Location = new Point(8, 46);
        this.label15.Name = "label15";
        this.label15.Text = "Hour:";
        this.label15.AutoSize = true;
        // 
        // hourComboBox
        // 
        this.hourComboBox.Location = new Point(64, 42);
        this.hourComboBox.Name = "hourComboBox";
        this.hourComboBox.Size = new Size(70, 21);
        this.hourComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 23, ""));
        this.hourComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput8_KeyPress);
        // 
        // label16
        // 
        this.label16.Location = new Point(148, 46);
        this.label16.Name = "label16";
        this.label16.Text = "Minute:";
        this.label16.AutoSize = true;
        // 
        // minuteComboBox
        // 
        this.minuteComboBox.Location = new Point(204, 42);
        this.minuteComboBox.Name = "minuteComboBox";
        this.minuteComboBox.Size = new Size(70, 21);
        this.minuteComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 59, ""));
        this.minuteComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput9_KeyPress);
        // 
        // label17
        // 
        this.label17.Location = new Point(288, 46);
        this.label17.Name = "label17";
        this.label17.Text = "Second:";
        this.label17.AutoSize = true;
        // 
        // secondComboBox
        // 
        this.secondComboBox.Location = new Point(344, 42);
        this.secondComboBox.Name = "secondComboBox";
        this.secondComboBox.Size = new Size(70, 21);
        this.secondComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 59, ""));
        this.secondComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput10_KeyPress);
        // 
        // button7
        // 
        this.button7.Location = new Point(8, 80);
        this.button7.Name = "button7";
        this.button7.Size = new Size(130, 26);
        this.button7.Text = "Set time";
        this.button7.Click += new EventHandler(this.SetDeviceTimeButton_Click);
        // 
        // button8
        // 
        this.button8.Location = new Point(148, 80);
        this.button8.Name = "button8";
        this.button8.Size = new Size(130, 26);
        this.button8.Text = "Read time";
        this.button8.Click += new EventHandler(this.GetDeviceTimeButton_Click);
        // 
        // button6
        // 
        this.button6.Location = new Point(288, 80);
        this.button6.Name = "button6";
        this.button6.Size = new Size(130, 26);
        this.button6.Text = "Sync with PC";
        this.button6.Click += new EventHandler(this.SyncTimeButton_Click);
        // 
        // label18
        // 
        this.label18.Location = new Point(8, 122);
        this.label18.Name = "label18";
        this.label18.Text = "Device time:";
        this.label18.AutoSize = true;
        // 
        // deviceTimeTextBox
        // 
        this.deviceTimeTextBox.Location = new Point(90, 118);
        this.deviceTimeTextBox.Name = "deviceTimeTextBox";
        this.deviceTimeTextBox.Size = new Size(200, 20);
        // 
        // label19
        // 
        this.label19.Location = new Point(8, 14);
        this.label19.Name = "label19";
        this.label19.Text = "Voice index:";
        this.label19.AutoSize = true;
        // 
        // voiceIndexComboBox
        // 
        this.voiceIndexComboBox.Location = new Point(100, 10);
        this.voiceIndexComboBox.Name = "voiceIndexComboBox";
        this.voiceIndexComboBox.Size = new Size(60, 21);
        this.voiceIndexComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 11, ""));
        this.voiceIndexComboBox.KeyPress += new KeyPressEventHandler(this.NumericInput11_KeyPress);
        // 
        // button29
        // 
        this.button29.Location = new Point(250, 8);
        this.button29.Name = "button29";
        this.button29.Size = new Size(150, 26);
        this.button29.Text = "Play voice by index";
        this.button29.Click += new EventHandler(this.PlayVoiceByIndexButton_Click);
        // 
        // label20
        // 
        this.label20.Location = new Point(8, 50);
        this.label20.Name = "label20";
        this.label20.Text = "Start:";
        this.label20.AutoSize = true;
        // 
        // voiceStartComboBox
        // 
        this.voiceStartComboBox.Location = new Point(100, 46);
        this.voiceStartComboBox.Name = "voiceStartComboBox";
        this.voiceStartComboBox.Size = new Size(60, 21);
        this.voiceStartComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 11, ""));
        // 
        // label21
        // 
        this.label21.Location = new Point(166, 50);
        this.label21.Name = "label21";
        this.label21.Text = "Length:";
        this.label21.AutoSize = true;
        // 
        // voiceLengthComboBox
        // 
        this.voiceLengthComboBox.Location = new Point(214, 46);
        this.voiceLengthComboBox.Name = "voiceLengthComboBox";
        this.voiceLengthComboBox.Size = new Size(30, 21);
        this.voiceLengthComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 12, ""));
        // 
        // button28
        // 
        this.button28.Location = new Point(250, 44);
        this.button28.Name = "button28";
        this.button28.Size = new Size(150, 26);
        this.button28.Text = "Play voice";
        this.button28.Click += new EventHandler(this.PlayVoiceButton_Click);
        // 
        // label22
        // 
        this.label22.Location = new Point(8, 14);
        this.label22.Name = "label22";
        this.label22.Text = "Daylight saving:";
        this.label22.AutoSize = true;
        // 
        // dstEnableComboBox
        // 
        this.dstEnableComboBox.Location = new Point(110, 10);
        this.dstEnableComboBox.Name = "dstEnableComboBox";
        this.dstEnableComboBox.Size = new Size(80, 21);
        this.dstEnableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.dstEnableComboBox.Items.AddRange(new object[] { "Off", "On" });
        // 
        // label23
        // 
        this.label23.Location = new Point(8, 50);
        this.label23.Name = "label23";
        this.label23.Text = "Begins:";
        this.label23.AutoSize = true;
        // 
        // dstBeginMonthComboBox
        // 
        this.dstBeginMonthComboBox.Location = new Point(110, 46);
        this.dstBeginMonthComboBox.Name = "dstBeginMonthComboBox";
        this.dstBeginMonthComboBox.Size = new Size(60, 21);
        this.dstBeginMonthComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 12, "D2"));
        // 
        // dstBeginDayComboBox
        // 
        this.dstBeginDayComboBox.Location = new Point(180, 46);
        this.dstBeginDayComboBox.Name = "dstBeginDayComboBox";
        this.dstBeginDayComboBox.Size = new Size(60, 21);
        this.dstBeginDayComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 31, "D2"));
        // 
        // dstBeginHourComboBox
        // 
        this.dstBeginHourComboBox.Location = new Point(250, 46);
        this.dstBeginHourComboBox.Name = "dstBeginHourComboBox";
        this.dstBeginHourComboBox.Size = new Size(60, 21);
        this.dstBeginHourComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 23, "D2"));
        // 
        // dstBeginMinuteComboBox
        // 
        this.dstBeginMinuteComboBox.Location = new Point(320, 46);
        this.dstBeginMinuteComboBox.Name = "dstBeginMinuteComboBox";
        this.dstBeginMinuteComboBox.Size = new Size(60, 21);
        this.dstBeginMinuteComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 59, "D2"));
        // 
        // label24
        // 
        this.label24.Location = new Point(8, 114);
        this.label24.Name = "label24";
        this.label24.Text = "Ends:";
        this.label24.AutoSize = true;
        // 
        // dstEndMonthComboBox
        // 
        this.dstEndMonthComboBox.Location = new Point(110, 110);
        this.dstEndMonthComboBox.Name = "dstEndMonthComboBox";
        this.dstEndMonthComboBox.Size = new Size(60, 21);
        this.dstEndMonthComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 12, "D2"));
        // 
        // dstEndDayComboBox
        // 
        this.dstEndDayComboBox.Location = new Point(180, 110);
        this.dstEndDayComboBox.Name = "dstEndDayComboBox";
        this.dstEndDayComboBox.Size = new Size(60, 21);
        this.dstEndDayComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(1, 31, "D2"));
        // 
        // dstEndHourComboBox
        // 
        this.dstEndHourComboBox.Location = new Point(250, 110);
        this.dstEndHourComboBox.Name = "dstEndHourComboBox";
        this.dstEndHourComboBox.Size = new Size(60, 21);
        this.dstEndHourComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 23, "D2"));
        // 
        // dstEndMinuteComboBox
        // 
        this.dstEndMinuteComboBox.Location = new Point(320, 110);
        this.dstEndMinuteComboBox.Name = "dstEndMinuteComboBox";
        this.dstEndMinuteComboBox.Size = new Size(60, 21);
        this.dstEndMinuteComboBox.Items.AddRange(DeviceSettingsForm.NumberItems(0, 59, "D2"));
        // 
        // label25
        // 
        this.label25.Location = new Point(110, 72);
        this.label25.Name = "label25";
        this.label25.Text = "month, day, hour, minute";
        this.label25.AutoSize = true;
        // 
        // button30
        // 
        this.button30.Location = new Point(110, 150);
        this.button30.Name = "button30";
        this.button30.Size = new Size(130, 26);
        this.button30.Text = "Set daylight";
        this.button30.Click += new EventHandler(this.SetDaylightButton_Click);
        // 
        // button31
        // 
        this.button31.Location = new Point(250, 150);
        this.button31.Name = "button31";
        this.button31.Size = new Size(130, 26);
        this.button31.Text = "Get daylight";
        this.button31.Click += new EventHandler(this.GetDaylightButton_Click);
        // 
        // label26
        // 
        this.label26.Location = new Point(8, 8);
        this.label26.Name = "label26";
        this.label26.Text = "Holiday (24 intervals):";
        this.label26.AutoSize = true;
        // 
        // holidayTextBox
        // 
        this.holidayTextBox.Location = new Point(8, 28);
        this.holidayTextBox.Name = "holidayTextBox";
        this.holidayTextBox.Size = new Size(396, 250);
        this.holidayTextBox.Multiline = true;
        // 
        // button32
        // 
        this.button32.Location = new Point(8, 286);
        this.button32.Name = "button32";
        this.button32.Size = new Size(130, 26);
        this.button32.Text = "Set holiday";
        this.button32.Click += new EventHandler(this.SetHolidayButton_Click);
        // 
        // button33
        // 
        this.button33.Location = new Point(148, 286);
        this.button33.Name = "button33";
        this.button33.Size = new Size(130, 26);
        this.button33.Text = "Get holiday";
        this.button33.Click += new EventHandler(this.GetHolidayButton_Click);
        // 
        // label27
        // 
        this.label27.Location = new Point(8, 14);
        this.label27.Name = "label27";
        this.label27.Text = "Work code ID:";
        this.label27.AutoSize = true;
        // 
        // workCodeIdTextBox
        // 
        this.workCodeIdTextBox.Location = new Point(110, 10);
        this.workCodeIdTextBox.Name = "workCodeIdTextBox";
        this.workCodeIdTextBox.Size = new Size(80, 20);
        this.workCodeIdTextBox.KeyPress += new KeyPressEventHandler(this.NumericInput12_KeyPress);
        // 
        // label28
        // 
        this.label28.Location = new Point(8, 46);
        this.label28.Name = "label28";
        this.label28.Text = "Work code:";
        this.label28.AutoSize = true;
        // 
        // workCodeTextBox
        // 
        this.workCodeTextBox.Location = new Point(110, 42);
        this.workCodeTextBox.Name = "workCodeTextBox";
        this.workCodeTextBox.Size = new Size(80, 20);
        this.workCodeTextBox.KeyPress += new KeyPressEventHandler(this.NumericInput13_KeyPress);
        // 
        // button34
        // 
        this.button34.Location = new Point(8, 78);
        this.button34.Name = "button34";
        this.button34.Size = new Size(96, 26);
        this.button34.Text = "Set";
        this.button34.Click += new EventHandler(this.SetWorkCodeButton_Click);
        // 
        // button35
        // 
        this.button35.Location = new Point(108, 78);
        this.button35.Name = "button35";
        this.button35.Size = new Size(96, 26);
        this.button35.Text = "Get";
        this.button35.Click += new EventHandler(this.GetWorkCodeButton_Click);
        // 
        // button36
        // 
        this.button36.Location = new Point(208, 78);
        this.button36.Name = "button36";
        this.button36.Size = new Size(96, 26);
        this.button36.Text = "Delete";
        this.button36.Click += new EventHandler(this.DeleteWorkCodeButton_Click);
        // 
        // button37
        // 
        this.button37.Location = new Point(308, 78);
        this.button37.Name = "button37";
        this.button37.Size = new Size(96, 26);
        this.button37.Text = "Clear all";
        this.button37.Click += new EventHandler(this.ClearWorkCodeButton_Click);
        // 
        // DeviceSettingsForm2
        // 
        this.ClientSize = new Size(900, 540);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.mainTabControl);
        this.Controls.Add(this.secondaryTabControl);
        this.Controls.Add(this.groupBox2);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.Name = "DeviceSettingsForm2";
        this.Text = "Device settings";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.tabPage10.ResumeLayout(false);
        this.tabPage10.PerformLayout();
        this.tabPage9.ResumeLayout(false);
        this.tabPage9.PerformLayout();
        this.tabPage8.ResumeLayout(false);
        this.tabPage8.PerformLayout();
        this.tabPage7.ResumeLayout(false);
        this.tabPage7.PerformLayout();
        this.tabControl3.ResumeLayout(false);
        this.tabPage6.ResumeLayout(false);
        this.tabPage6.PerformLayout();
        this.tabPage5.ResumeLayout(false);
        this.tabPage5.PerformLayout();
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        this.tabPage2.ResumeLayout(false);
        this.tabPage2.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.secondaryTabControl.ResumeLayout(false);
        this.mainTabControl.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
