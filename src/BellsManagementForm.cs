/*
 * Shows a device's bell schedule and lets the user edit it, through either a serial device object
 * or a network device object that ConnectionForm supplies. Each device button first checks
 * ConnectionForm's last connect status. It then picks the device object from the SDK kind: the
 * serial object fills results through out parameters, the network object through ref parameters.
 * Reading the schedule fills lvBells in a fixed column order. Selecting a row parses those columns
 * back into the Bell Info editor. Add / Edit validates the editor, builds a weekday bit mask,
 * checks the bell count and external bell support, writes the bell, and then reloads the list
 * through the Get All Bells handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The form keeps no data of its own beyond its controls. The list rows are the only record of what
/// was read from the device, and the editor fields hold whatever row was selected last or whatever
/// the user typed.
/// </summary>
public sealed class BellsManagementForm : Form
{
	/// <summary>
	/// Owns the tooltip, which is created with this container, so Dispose releases it with the
	/// form.
	/// </summary>
	private IContainer components;
	private PictureBox pbTitle;
	private GroupBox gbBellsManagement;
	/// <summary>
	/// Has fourteen columns in a fixed order: ID, status, time, wave, type, internal delay,
	/// external delay, then Monday to Sunday. Every row builder appends subitems in this order and
	/// lvBells_SelectedIndexChanged reads them back by position 1 to 13, so any column change must
	/// be made in all of them.
	/// </summary>
	private ListView lvBells;
	private Label lbInfo01;
	private Button btGetAllBells;
	private Button btClose;
	private PictureBox pbLogo;
	private ColumnHeader chBellID;
	private ColumnHeader chStatus;
	private ColumnHeader chTime;
	private ColumnHeader chWaveIndex;
	private ColumnHeader chBellType;
	private ColumnHeader chIntDelay;
	private ColumnHeader chExtDelay;
	private ColumnHeader chMonday;
	private ColumnHeader chTuesday;
	private ColumnHeader chWednesday;
	private ColumnHeader chThursday;
	private ColumnHeader chFriday;
	private ColumnHeader chSaturday;
	private ColumnHeader chSunday;
	private GroupBox gbBellInfo;
	/// <summary>
	/// Holds ten sound names. The selected index plus one is the sound number sent to the device,
	/// and the list parser subtracts one to select it again.
	/// </summary>
	private ComboBox cbWaveIndex;
	private Label lbWaveIndex;
	/// <summary>
	/// MaxLength 4 in InitializeComponent limits typed bell IDs to four digits.
	/// </summary>
	private TextBox tbBellID;
	private Label lbBellID;
	private Label lbStatus;
	/// <summary>
	/// Item order matters: the selected index is sent directly as the enabled flag.
	/// </summary>
	private ComboBox cbStatus;
	private Label lbTime;
	private Label lbHM;
	/// <summary>
	/// Minute items are the zero-padded strings 00 to 59, so the two-character text from a list row
	/// selects an entry by assigning Text.
	/// </summary>
	private ComboBox cbMinute;
	private Label lbDot;
	/// <summary>
	/// Hour items are the zero-padded strings 00 to 23, matched the same way as the minute combo.
	/// </summary>
	private ComboBox cbHour;
	private Label lbRepeat;
	private CheckBox cbSunday;
	private CheckBox cbSaturday;
	private CheckBox cbFriday;
	private CheckBox cbThursday;
	private CheckBox cbWednesday;
	private CheckBox cbTuesday;
	private CheckBox cbMonday;
	private Label lbExternalDelay;
	private Label lbInternalDelay;
	/// <summary>
	/// The selected index is sent as the bell type, so the three items must stay in internal,
	/// external, combined order.
	/// </summary>
	private ComboBox cbBellType;
	private Label lbBellType;
	/// <summary>
	/// MaxLength 3 caps typed external delays at 999, the top of the range btAddEdit_Click accepts.
	/// </summary>
	private TextBox tbExternalDelay;
	/// <summary>
	/// MaxLength 3 caps typed internal delays at 999; a typed 0 or 00 passes the key filter and is
	/// refused only when saving.
	/// </summary>
	private TextBox tbInternalDelay;
	private Label lbExternalDelayInfo;
	private Label lbInternalDelayInfo;
	private Button btAddEdit;
	private Label lbInfo02;
	private Button btGetMaxBellIDInBellSchData;
	private ToolTip toolTip;
	private Button btGetBellSchDataEx;
	private Button btGetDayBellSchCount;
	private Label lbInfo03;

	/// <summary>
	/// The components container, and with it the tooltip, is released only on an explicit dispose.
	/// Controls added to Controls are left to base.Dispose.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// The null check covers a dispose that runs before InitializeComponent has created the
		// container.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and lays out every control. The BeginInit and SuspendLayout calls at the top pair
	/// with the EndInit and ResumeLayout calls at the end, so layout runs once after all properties
	/// are set. Images and the icon come from the form's resource file by key name.
	/// </summary>
	private void InitializeComponent()
	{
		components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(BellsManagementForm));
		pbTitle = new PictureBox();
		gbBellsManagement = new GroupBox();
		lbInfo03 = new Label();
		btGetDayBellSchCount = new Button();
		btGetBellSchDataEx = new Button();
		btGetMaxBellIDInBellSchData = new Button();
		lbInfo02 = new Label();
		pbLogo = new PictureBox();
		btAddEdit = new Button();
		gbBellInfo = new GroupBox();
		lbExternalDelayInfo = new Label();
		lbInternalDelayInfo = new Label();
		tbExternalDelay = new TextBox();
		tbInternalDelay = new TextBox();
		lbExternalDelay = new Label();
		lbInternalDelay = new Label();
		cbBellType = new ComboBox();
		lbBellType = new Label();
		cbSunday = new CheckBox();
		cbSaturday = new CheckBox();
		cbFriday = new CheckBox();
		cbThursday = new CheckBox();
		cbWednesday = new CheckBox();
		cbTuesday = new CheckBox();
		cbMonday = new CheckBox();
		lbRepeat = new Label();
		lbTime = new Label();
		lbHM = new Label();
		cbMinute = new ComboBox();
		lbDot = new Label();
		cbHour = new ComboBox();
		cbStatus = new ComboBox();
		lbStatus = new Label();
		tbBellID = new TextBox();
		lbBellID = new Label();
		cbWaveIndex = new ComboBox();
		lbWaveIndex = new Label();
		btClose = new Button();
		lbInfo01 = new Label();
		btGetAllBells = new Button();
		lvBells = new ListView();
		chBellID = new ColumnHeader();
		chStatus = new ColumnHeader();
		chTime = new ColumnHeader();
		chWaveIndex = new ColumnHeader();
		chBellType = new ColumnHeader();
		chIntDelay = new ColumnHeader();
		chExtDelay = new ColumnHeader();
		chMonday = new ColumnHeader();
		chTuesday = new ColumnHeader();
		chWednesday = new ColumnHeader();
		chThursday = new ColumnHeader();
		chFriday = new ColumnHeader();
		chSaturday = new ColumnHeader();
		chSunday = new ColumnHeader();
		toolTip = new ToolTip(components);
		((ISupportInitialize)pbTitle).BeginInit();
		gbBellsManagement.SuspendLayout();
		((ISupportInitialize)pbLogo).BeginInit();
		gbBellInfo.SuspendLayout();
		this.SuspendLayout();
		// pbTitle
		pbTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		pbTitle.BackgroundImage = (Image)resources.GetObject("pbTitle.BackgroundImage");
		pbTitle.Image = (Image)resources.GetObject("pbTitle.Image");
		pbTitle.Location = new Point(0, 0);
		pbTitle.Name = "pbTitle";
		pbTitle.Size = new Size(954, 30);
		pbTitle.SizeMode = PictureBoxSizeMode.CenterImage;
		pbTitle.TabIndex = 8;
		pbTitle.TabStop = false;
		// gbBellsManagement
		gbBellsManagement.Controls.Add(lbInfo03);
		gbBellsManagement.Controls.Add(btGetDayBellSchCount);
		gbBellsManagement.Controls.Add(btGetBellSchDataEx);
		gbBellsManagement.Controls.Add(btGetMaxBellIDInBellSchData);
		gbBellsManagement.Controls.Add(lbInfo02);
		gbBellsManagement.Controls.Add(pbLogo);
		gbBellsManagement.Controls.Add(btAddEdit);
		gbBellsManagement.Controls.Add(gbBellInfo);
		gbBellsManagement.Controls.Add(btClose);
		gbBellsManagement.Controls.Add(lbInfo01);
		gbBellsManagement.Controls.Add(btGetAllBells);
		gbBellsManagement.Controls.Add(lvBells);
		gbBellsManagement.ForeColor = Color.DarkBlue;
		gbBellsManagement.Location = new Point(6, 42);
		gbBellsManagement.Name = "gbBellsManagement";
		gbBellsManagement.Size = new Size(942, 506);
		gbBellsManagement.TabIndex = 9;
		gbBellsManagement.TabStop = false;
		gbBellsManagement.Text = "Bells Management";
		// lbInfo03
		lbInfo03.AutoSize = true;
		lbInfo03.Enabled = false;
		lbInfo03.ForeColor = Color.MidnightBlue;
		lbInfo03.Location = new Point(154, 451);
		lbInfo03.Name = "lbInfo03";
		lbInfo03.Size = new Size(146, 13);
		lbInfo03.TabIndex = 30;
		lbInfo03.Text = "Get Device Bell Configuration";
		// btGetDayBellSchCount
		btGetDayBellSchCount.ForeColor = Color.Black;
		btGetDayBellSchCount.Location = new Point(602, 285);
		btGetDayBellSchCount.Name = "btGetDayBellSchCount";
		btGetDayBellSchCount.Size = new Size(142, 23);
		btGetDayBellSchCount.TabIndex = 1;
		btGetDayBellSchCount.Text = "GetDayBellSchCount";
		toolTip.SetToolTip(btGetDayBellSchCount, "GetDayBellSchCount(int dwMachineNumber, out int DayBellCnt)");
		btGetDayBellSchCount.UseVisualStyleBackColor = true;
		btGetDayBellSchCount.Click += new EventHandler(btGetDayBellSchCount_Click);
		// btGetBellSchDataEx
		btGetBellSchDataEx.Enabled = false;
		btGetBellSchDataEx.ForeColor = Color.Black;
		btGetBellSchDataEx.Location = new Point(6, 446);
		btGetBellSchDataEx.Name = "btGetBellSchDataEx";
		btGetBellSchDataEx.Size = new Size(142, 23);
		btGetBellSchDataEx.TabIndex = 18;
		btGetBellSchDataEx.Text = "GetBellSchDataEx";
		toolTip.SetToolTip(btGetBellSchDataEx, "GetBellSchDataEx(int dwMachineNumber, int Weekday, int Index, out int Enable, out int Hour, out int min, out int voice, out int way, out int InerBellDelay, out int ExtBellDelay)");
		btGetBellSchDataEx.UseVisualStyleBackColor = true;
		btGetBellSchDataEx.Click += new EventHandler(btGetBellSchDataEx_Click);
		// btGetMaxBellIDInBellSchData
		btGetMaxBellIDInBellSchData.ForeColor = Color.Black;
		btGetMaxBellIDInBellSchData.Location = new Point(750, 285);
		btGetMaxBellIDInBellSchData.Name = "btGetMaxBellIDInBellSchData";
		btGetMaxBellIDInBellSchData.Size = new Size(180, 23);
		btGetMaxBellIDInBellSchData.TabIndex = 2;
		btGetMaxBellIDInBellSchData.Text = "GetMaxBellIDInBellSchData";
		toolTip.SetToolTip(btGetMaxBellIDInBellSchData, "GetMaxBellIDInBellSchData(int dwMachineNumber, ref int MaxBellID)");
		btGetMaxBellIDInBellSchData.UseVisualStyleBackColor = true;
		btGetMaxBellIDInBellSchData.Click += new EventHandler(btGetMaxBellIDInBellSchData_Click);
		// lbInfo02
		lbInfo02.AutoSize = true;
		lbInfo02.ForeColor = Color.MidnightBlue;
		lbInfo02.Location = new Point(154, 480);
		lbInfo02.Name = "lbInfo02";
		lbInfo02.Size = new Size(483, 13);
		lbInfo02.TabIndex = 27;
		lbInfo02.Text = "Add / Edit Device Bell Configuration (GetBellSchDataEx / GetDayBellSchCount / SetBellSchDataEx)";
		// pbLogo
		pbLogo.Image = (Image)resources.GetObject("pbLogo.Image");
		pbLogo.Location = new Point(687, 448);
		pbLogo.Name = "pbLogo";
		pbLogo.Size = new Size(162, 50);
		pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
		pbLogo.TabIndex = 25;
		pbLogo.TabStop = false;
		// btAddEdit
		btAddEdit.ForeColor = Color.Black;
		btAddEdit.Location = new Point(6, 475);
		btAddEdit.Name = "btAddEdit";
		btAddEdit.Size = new Size(142, 23);
		btAddEdit.TabIndex = 19;
		btAddEdit.Text = "Add / Edit";
		toolTip.SetToolTip(btAddEdit, "Add / Edit Device Bell Configuration (GetBellSchDataEx / GetDayBellSchCount / SetBellSchDataEx)");
		btAddEdit.UseVisualStyleBackColor = true;
		btAddEdit.Click += new EventHandler(btAddEdit_Click);
		// gbBellInfo
		gbBellInfo.Controls.Add(lbExternalDelayInfo);
		gbBellInfo.Controls.Add(lbInternalDelayInfo);
		gbBellInfo.Controls.Add(tbExternalDelay);
		gbBellInfo.Controls.Add(tbInternalDelay);
		gbBellInfo.Controls.Add(lbExternalDelay);
		gbBellInfo.Controls.Add(lbInternalDelay);
		gbBellInfo.Controls.Add(cbBellType);
		gbBellInfo.Controls.Add(lbBellType);
		gbBellInfo.Controls.Add(cbSunday);
		gbBellInfo.Controls.Add(cbSaturday);
		gbBellInfo.Controls.Add(cbFriday);
		gbBellInfo.Controls.Add(cbThursday);
		gbBellInfo.Controls.Add(cbWednesday);
		gbBellInfo.Controls.Add(cbTuesday);
		gbBellInfo.Controls.Add(cbMonday);
		gbBellInfo.Controls.Add(lbRepeat);
		gbBellInfo.Controls.Add(lbTime);
		gbBellInfo.Controls.Add(lbHM);
		gbBellInfo.Controls.Add(cbMinute);
		gbBellInfo.Controls.Add(lbDot);
		gbBellInfo.Controls.Add(cbHour);
		gbBellInfo.Controls.Add(cbStatus);
		gbBellInfo.Controls.Add(lbStatus);
		gbBellInfo.Controls.Add(tbBellID);
		gbBellInfo.Controls.Add(lbBellID);
		gbBellInfo.Controls.Add(cbWaveIndex);
		gbBellInfo.Controls.Add(lbWaveIndex);
		gbBellInfo.ForeColor = Color.DarkBlue;
		gbBellInfo.Location = new Point(6, 314);
		gbBellInfo.Name = "gbBellInfo";
		gbBellInfo.Size = new Size(930, 126);
		gbBellInfo.TabIndex = 26;
		gbBellInfo.TabStop = false;
		gbBellInfo.Text = "Bell Info";
		// lbExternalDelayInfo
		lbExternalDelayInfo.AutoSize = true;
		lbExternalDelayInfo.ForeColor = Color.MidnightBlue;
		lbExternalDelayInfo.Location = new Point(449, 100);
		lbExternalDelayInfo.Name = "lbExternalDelayInfo";
		lbExternalDelayInfo.Size = new Size(89, 13);
		lbExternalDelayInfo.TabIndex = 203;
		lbExternalDelayInfo.Text = "(1 - 999 seconds)";
		// lbInternalDelayInfo
		lbInternalDelayInfo.AutoSize = true;
		lbInternalDelayInfo.ForeColor = Color.MidnightBlue;
		lbInternalDelayInfo.Location = new Point(158, 100);
		lbInternalDelayInfo.Name = "lbInternalDelayInfo";
		lbInternalDelayInfo.Size = new Size(89, 13);
		lbInternalDelayInfo.TabIndex = 202;
		lbInternalDelayInfo.Text = "(1 - 999 seconds)";
		// tbExternalDelay
		tbExternalDelay.Location = new Point(401, 97);
		tbExternalDelay.MaxLength = 3;
		tbExternalDelay.Name = "tbExternalDelay";
		tbExternalDelay.Size = new Size(42, 20);
		tbExternalDelay.TabIndex = 17;
		tbExternalDelay.TextAlign = HorizontalAlignment.Right;
		tbExternalDelay.KeyPress += new KeyPressEventHandler(tbExternalDelay_KeyPress);
		// tbInternalDelay
		tbInternalDelay.Location = new Point(110, 97);
		tbInternalDelay.MaxLength = 3;
		tbInternalDelay.Name = "tbInternalDelay";
		tbInternalDelay.Size = new Size(42, 20);
		tbInternalDelay.TabIndex = 16;
		tbInternalDelay.TextAlign = HorizontalAlignment.Right;
		tbInternalDelay.KeyPress += new KeyPressEventHandler(tbInternalDelay_KeyPress);
		// lbExternalDelay
		lbExternalDelay.AutoSize = true;
		lbExternalDelay.ForeColor = Color.Black;
		lbExternalDelay.Location = new Point(294, 100);
		lbExternalDelay.Name = "lbExternalDelay";
		lbExternalDelay.Size = new Size(101, 13);
		lbExternalDelay.TabIndex = 199;
		lbExternalDelay.Text = "External Delay (sec)";
		// lbInternalDelay
		lbInternalDelay.AutoSize = true;
		lbInternalDelay.ForeColor = Color.Black;
		lbInternalDelay.Location = new Point(6, 100);
		lbInternalDelay.Name = "lbInternalDelay";
		lbInternalDelay.Size = new Size(98, 13);
		lbInternalDelay.TabIndex = 198;
		lbInternalDelay.Text = "Internal Delay (sec)";
		// cbBellType
		cbBellType.DropDownStyle = ComboBoxStyle.DropDownList;
		cbBellType.FormattingEnabled = true;
		cbBellType.Items.AddRange(new object[] { "Internal Bell", "External Bell", "Internal and External Bell" });
		cbBellType.Location = new Point(743, 27);
		cbBellType.Name = "cbBellType";
		cbBellType.Size = new Size(180, 21);
		cbBellType.TabIndex = 8;
		// lbBellType
		lbBellType.AutoSize = true;
		lbBellType.ForeColor = Color.Black;
		lbBellType.Location = new Point(686, 32);
		lbBellType.Name = "lbBellType";
		lbBellType.Size = new Size(51, 13);
		lbBellType.TabIndex = 196;
		lbBellType.Text = "Bell Type";
		// cbSunday
		cbSunday.AutoSize = true;
		cbSunday.Location = new Point(682, 64);
		cbSunday.Name = "cbSunday";
		cbSunday.Size = new Size(62, 17);
		cbSunday.TabIndex = 15;
		cbSunday.Text = "Sunday";
		cbSunday.UseVisualStyleBackColor = true;
		// cbSaturday
		cbSaturday.AutoSize = true;
		cbSaturday.Location = new Point(582, 64);
		cbSaturday.Name = "cbSaturday";
		cbSaturday.Size = new Size(68, 17);
		cbSaturday.TabIndex = 14;
		cbSaturday.Text = "Saturday";
		cbSaturday.UseVisualStyleBackColor = true;
		// cbFriday
		cbFriday.AutoSize = true;
		cbFriday.Location = new Point(482, 64);
		cbFriday.Name = "cbFriday";
		cbFriday.Size = new Size(54, 17);
		cbFriday.TabIndex = 13;
		cbFriday.Text = "Friday";
		cbFriday.UseVisualStyleBackColor = true;
		// cbThursday
		cbThursday.AutoSize = true;
		cbThursday.Location = new Point(382, 64);
		cbThursday.Name = "cbThursday";
		cbThursday.Size = new Size(70, 17);
		cbThursday.TabIndex = 12;
		cbThursday.Text = "Thursday";
		cbThursday.UseVisualStyleBackColor = true;
		// cbWednesday
		cbWednesday.AutoSize = true;
		cbWednesday.Location = new Point(282, 63);
		cbWednesday.Name = "cbWednesday";
		cbWednesday.Size = new Size(83, 17);
		cbWednesday.TabIndex = 11;
		cbWednesday.Text = "Wednesday";
		cbWednesday.UseVisualStyleBackColor = true;
		// cbTuesday
		cbTuesday.AutoSize = true;
		cbTuesday.Location = new Point(182, 64);
		cbTuesday.Name = "cbTuesday";
		cbTuesday.Size = new Size(67, 17);
		cbTuesday.TabIndex = 10;
		cbTuesday.Text = "Tuesday";
		cbTuesday.UseVisualStyleBackColor = true;
		// cbMonday
		cbMonday.AutoSize = true;
		cbMonday.Location = new Point(82, 63);
		cbMonday.Name = "cbMonday";
		cbMonday.Size = new Size(64, 17);
		cbMonday.TabIndex = 9;
		cbMonday.Text = "Monday";
		cbMonday.UseVisualStyleBackColor = true;
		// lbRepeat
		lbRepeat.AutoSize = true;
		lbRepeat.ForeColor = Color.Black;
		lbRepeat.Location = new Point(6, 64);
		lbRepeat.Name = "lbRepeat";
		lbRepeat.Size = new Size(42, 13);
		lbRepeat.TabIndex = 188;
		lbRepeat.Text = "Repeat";
		// lbTime
		lbTime.AutoSize = true;
		lbTime.ForeColor = Color.Black;
		lbTime.Location = new Point(261, 32);
		lbTime.Name = "lbTime";
		lbTime.Size = new Size(30, 13);
		lbTime.TabIndex = 187;
		lbTime.Text = "Time";
		// lbHM
		lbHM.AutoSize = true;
		lbHM.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lbHM.ForeColor = Color.MidnightBlue;
		lbHM.Location = new Point(318, 10);
		lbHM.Name = "lbHM";
		lbHM.Size = new Size(70, 17);
		lbHM.TabIndex = 186;
		lbHM.Text = "HH  :  MM";
		// cbMinute
		cbMinute.DropDownStyle = ComboBoxStyle.DropDownList;
		cbMinute.ForeColor = Color.Black;
		cbMinute.FormattingEnabled = true;
		cbMinute.Items.AddRange(new object[]
		{
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09",
			"10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
			"20", "21", "22", "23", "24", "25", "26", "27", "28", "29",
			"30", "31", "32", "33", "34", "35", "36", "37", "38", "39",
			"40", "41", "42", "43", "44", "45", "46", "47", "48", "49",
			"50", "51", "52", "53", "54", "55", "56", "57", "58", "59"
		});
		cbMinute.Location = new Point(360, 27);
		cbMinute.Name = "cbMinute";
		cbMinute.Size = new Size(44, 21);
		cbMinute.TabIndex = 6;
		// lbDot
		lbDot.AutoSize = true;
		lbDot.Font = new Font("Goudy Stout", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
		lbDot.Location = new Point(343, 27);
		lbDot.Name = "lbDot";
		lbDot.Size = new Size(18, 22);
		lbDot.TabIndex = 185;
		lbDot.Text = ":";
		// cbHour
		cbHour.DropDownStyle = ComboBoxStyle.DropDownList;
		cbHour.ForeColor = Color.Black;
		cbHour.FormattingEnabled = true;
		cbHour.Items.AddRange(new object[]
		{
			"00", "01", "02", "03", "04", "05", "06", "07", "08", "09",
			"10", "11", "12", "13", "14", "15", "16", "17", "18", "19",
			"20", "21", "22", "23"
		});
		cbHour.Location = new Point(297, 27);
		cbHour.Name = "cbHour";
		cbHour.Size = new Size(44, 21);
		cbHour.TabIndex = 5;
		// cbStatus
		cbStatus.DisplayMember = "Month";
		cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
		cbStatus.FormattingEnabled = true;
		cbStatus.Items.AddRange(new object[] { "Disabled", "Enabled" });
		cbStatus.Location = new Point(149, 27);
		cbStatus.Name = "cbStatus";
		cbStatus.Size = new Size(82, 21);
		cbStatus.TabIndex = 4;
		// lbStatus
		lbStatus.AutoSize = true;
		lbStatus.ForeColor = Color.Black;
		lbStatus.Location = new Point(106, 32);
		lbStatus.Name = "lbStatus";
		lbStatus.Size = new Size(37, 13);
		lbStatus.TabIndex = 129;
		lbStatus.Text = "Status";
		// tbBellID
		tbBellID.Location = new Point(50, 28);
		tbBellID.MaxLength = 4;
		tbBellID.Name = "tbBellID";
		tbBellID.Size = new Size(42, 20);
		tbBellID.TabIndex = 3;
		tbBellID.TextAlign = HorizontalAlignment.Right;
		tbBellID.KeyPress += new KeyPressEventHandler(tbBellID_KeyPress);
		// lbBellID
		lbBellID.AutoSize = true;
		lbBellID.ForeColor = Color.Black;
		lbBellID.Location = new Point(6, 32);
		lbBellID.Name = "lbBellID";
		lbBellID.Size = new Size(38, 13);
		lbBellID.TabIndex = 128;
		lbBellID.Text = "Bell ID";
		// cbWaveIndex
		cbWaveIndex.DropDownStyle = ComboBoxStyle.DropDownList;
		cbWaveIndex.FormattingEnabled = true;
		cbWaveIndex.Items.AddRange(new object[]
		{
			"bell01.wav", "bell02.wav", "bell03.wav", "bell04.wav", "bell05.wav",
			"bell06.wav", "bell07.wav", "bell08.wav", "bell09.wav", "bell10.wav"
		});
		cbWaveIndex.Location = new Point(526, 27);
		cbWaveIndex.Name = "cbWaveIndex";
		cbWaveIndex.Size = new Size(100, 21);
		cbWaveIndex.TabIndex = 7;
		// lbWaveIndex
		lbWaveIndex.AutoSize = true;
		lbWaveIndex.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		lbWaveIndex.ForeColor = Color.Black;
		lbWaveIndex.Location = new Point(455, 32);
		lbWaveIndex.Name = "lbWaveIndex";
		lbWaveIndex.Size = new Size(65, 13);
		lbWaveIndex.TabIndex = 125;
		lbWaveIndex.Text = "Wave Index";
		// btClose
		btClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btClose.ForeColor = Color.Black;
		btClose.Image = (Image)resources.GetObject("btClose.Image");
		btClose.ImageAlign = ContentAlignment.MiddleLeft;
		btClose.Location = new Point(855, 475);
		btClose.Name = "btClose";
		btClose.Size = new Size(75, 23);
		btClose.TabIndex = 20;
		btClose.Text = "Close";
		btClose.TextAlign = ContentAlignment.MiddleRight;
		btClose.UseVisualStyleBackColor = true;
		btClose.Click += new EventHandler(btClose_Click);
		// lbInfo01
		lbInfo01.AutoSize = true;
		lbInfo01.ForeColor = Color.MidnightBlue;
		lbInfo01.Location = new Point(153, 289);
		lbInfo01.Name = "lbInfo01";
		lbInfo01.Size = new Size(358, 13);
		lbInfo01.TabIndex = 23;
		lbInfo01.Text = "Get All Device Bells Configuration (ReadAllBellSchData / GetEachBellInfo)";
		// btGetAllBells
		btGetAllBells.ForeColor = Color.Black;
		btGetAllBells.Location = new Point(6, 285);
		btGetAllBells.Name = "btGetAllBells";
		btGetAllBells.Size = new Size(142, 23);
		btGetAllBells.TabIndex = 0;
		btGetAllBells.Text = "Get All Bells";
		toolTip.SetToolTip(btGetAllBells, "Get All Device Bells Configuration (ReadAllBellSchData / GetEachBellInfo)");
		btGetAllBells.UseVisualStyleBackColor = true;
		btGetAllBells.Click += new EventHandler(btGetAllBells_Click);
		// lvBells
		lvBells.Columns.AddRange(new ColumnHeader[]
		{
			chBellID, chStatus, chTime, chWaveIndex, chBellType, chIntDelay, chExtDelay,
			chMonday, chTuesday, chWednesday, chThursday, chFriday, chSaturday, chSunday
		});
		lvBells.ForeColor = Color.Black;
		lvBells.FullRowSelect = true;
		lvBells.Location = new Point(6, 19);
		lvBells.MultiSelect = false;
		lvBells.Name = "lvBells";
		lvBells.Size = new Size(930, 260);
		lvBells.TabIndex = 30;
		lvBells.UseCompatibleStateImageBehavior = false;
		lvBells.View = View.Details;
		lvBells.SelectedIndexChanged += new EventHandler(lvBells_SelectedIndexChanged);
		// column headers
		chBellID.Text = "Bell ID";
		chBellID.Width = 50;
		chStatus.Text = "Status";
		chStatus.Width = 70;
		chTime.Text = "Time";
		chTime.Width = 50;
		chWaveIndex.Text = "Wave Index";
		chWaveIndex.Width = 90;
		chBellType.Text = "Bell Type";
		chBellType.Width = 90;
		chIntDelay.Text = "Int. Delay";
		chIntDelay.Width = 70;
		chExtDelay.Text = "Ext. Delay";
		chExtDelay.Width = 70;
		chMonday.Text = "Monday";
		chTuesday.Text = "Tuesday";
		chWednesday.Text = "Wednesday";
		chWednesday.Width = 70;
		chThursday.Text = "Thursday";
		chFriday.Text = "Friday";
		chSaturday.Text = "Saturday";
		chSunday.Text = "Sunday";
		// toolTip
		toolTip.ToolTipTitle = "Function:";
		// form
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(954, 553);
		this.Controls.Add(gbBellsManagement);
		this.Controls.Add(pbTitle);
		this.ForeColor = Color.Black;
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.Icon = (Icon)resources.GetObject("$this.Icon");
		this.MaximizeBox = false;
		this.Name = "BellsMngTFT";
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "LorbeVel SDK Tools - Bells Management (New Firmware)";
		((ISupportInitialize)pbTitle).EndInit();
		gbBellsManagement.ResumeLayout(false);
		gbBellsManagement.PerformLayout();
		((ISupportInitialize)pbLogo).EndInit();
		gbBellInfo.ResumeLayout(false);
		gbBellInfo.PerformLayout();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// The drop-down lists have no selection until the lines below run, so InitializeComponent must
	/// come first or the combo fields would still be null.
	/// </summary>
	public BellsManagementForm()
	{
		InitializeComponent();
		// Each drop-down starts on its first entry so the add or edit parse never sees an empty
		// selection.
		cbStatus.SelectedIndex = 0;
		cbHour.SelectedIndex = 0;
		cbMinute.SelectedIndex = 0;
		cbWaveIndex.SelectedIndex = 0;
		cbBellType.SelectedIndex = 0;
		// Runs last, after the controls exist and have their starting selections, because it hides
		// and then fades in controls created by InitializeComponent.
		StartAnimations();
	}

	/// <summary>
	/// Asks the device how many bells its schedule holds and reports the number in a dialog.
	/// Nothing on the form changes. A failed call reports the device's last error code along with
	/// ConnectionForm's alternative text for it.
	/// </summary>
	private void btGetDayBellSchCount_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int errorCode = 0;
		int bellCount = 0;
		// The wait cursor is reset on every result path before a dialog is shown, and once more at
		// the end as a catch-all.
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().GetDayBellSchCount(ConnectionForm.GetLastMachineNumber(), out bellCount))
			{
				this.Cursor = Cursors.Default;
				// The count is shown as exceeded from 64 up, the same limit btAddEdit_Click uses
				// to refuse writes.
				if (bellCount >= 64)
				{
					MessageDialog.ShowMessage(StringTable.LookupString3196(), StringTable.LookupString3197(), StringTable.GetString10());
				}
				else
				{
					MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3198() + bellCount.ToString(), StringTable.GetString189());
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				// GetLastError is read only after the call has failed, so the code describes that
				// failure.
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.LookupString3199() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().GetDayBellSchCount(ConnectionForm.GetLastMachineNumber(), ref bellCount))
		{
			this.Cursor = Cursors.Default;
			if (bellCount >= 64)
			{
				MessageDialog.ShowMessage("Bell Count Exceeded", "Bell Count Exceeded: The Bell Count is 64!", "Alert");
			}
			else
			{
				MessageDialog.ShowMessage("Success", "Successfully Get Current Bell Count: The Bell Count is " + bellCount.ToString(), "Success");
			}
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Error getting Current Bell Count, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Queries the highest bell ID in the device's schedule data and shows it. The flow and error
	/// handling mirror the day bell count handler.
	/// </summary>
	private void btGetMaxBellIDInBellSchData_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int errorCode = 0;
		int maxBellId = 0;
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().GetMaxBellIDInBellSchData(ConnectionForm.GetLastMachineNumber(), out maxBellId))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3200() + maxBellId.ToString(), StringTable.GetString189());
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.LookupString3201() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().GetMaxBellIDInBellSchData(ConnectionForm.GetLastMachineNumber(), ref maxBellId))
		{
			this.Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Successfully Get Max Bell ID In Bell Schedule Data, MaxBellID = " + maxBellId.ToString(), "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Error getting Max Bell ID In Bell Schedule Data, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Rebuilds the whole list from the device. The list is cleared before any device call, so a
	/// failed read leaves it empty rather than showing stale rows.
	/// </summary>
	private void btGetAllBells_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		lvBells.Items.Clear();
		this.Cursor = Cursors.WaitCursor;
		int errorCode = 0;
		// Counts rows added so far, so Items[index] is always the row that the loop body has just
		// created.
		int index = 0;
		int weekdays = 0;
		int bellId = 0;
		int enabled = 0;
		int hour = 0;
		int minute = 0;
		int voice = 0;
		int bellType = 0;
		int internalDelay = 0;
		int externalDelay = 0;
		// The SDK kind text decides which device object is used. Any value other than "C++" falls
		// through to the network object.
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The device stays disabled while the whole schedule is read and listed, and is
			// re-enabled whether or not the read succeeded.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetSerialDevice().ReadAllBellSchData(ConnectionForm.GetLastMachineNumber()))
			{
				// GetEachBellInfo returns one bell per call after ReadAllBellSchData and returns
				// false once none are left. The index tracks the row just added, so SubItems are
				// appended to that row in the fixed column order of lvBells.
				while (ConnectionForm.GetSerialDevice().GetEachBellInfo(ConnectionForm.GetLastMachineNumber(), out weekdays, out bellId, out enabled, out hour, out minute, out voice, out bellType, out internalDelay, out externalDelay))
				{
					lvBells.Items.Add(bellId.ToString());
					if (enabled == 1)
						lvBells.Items[index].SubItems.Add("Enabled (1)");
					else
						lvBells.Items[index].SubItems.Add("Disabled (0)");
					// "D2" pads to two digits, which keeps the fixed-position parse in
					// lvBells_SelectedIndexChanged working. Example: 7 and 5 give "07:05".
					lvBells.Items[index].SubItems.Add(hour.ToString("D2") + ":" + minute.ToString("D2"));
					// The sound number is shown twice: plain, then as a two-digit file name.
					// Example: 3 becomes "3 (bell03.wav)". Only the part before the first space is
					// parsed back.
					lvBells.Items[index].SubItems.Add(voice.ToString() + " (bell" + voice.ToString("D2") + ".wav)");
					// Only the delay or delays that belong to the type are shown; the unused one
					// is written as "0" whatever the device returned. Any type value other than 0
					// or 1 is shown as combined.
					if (bellType == 0)
					{
						lvBells.Items[index].SubItems.Add("Internal (" + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add(internalDelay.ToString());
						lvBells.Items[index].SubItems.Add("0");
					}
					else if (bellType == 1)
					{
						lvBells.Items[index].SubItems.Add("External (" + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add("0");
						lvBells.Items[index].SubItems.Add(externalDelay.ToString());
					}
					else
					{
						lvBells.Items[index].SubItems.Add("Int. & Ext. (" + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add(internalDelay.ToString());
						lvBells.Items[index].SubItems.Add(externalDelay.ToString());
					}
					// Each weekday column tests one bit of the mask from the device, Monday first.
					// Example: a mask of 3 marks Monday and Tuesday YES and the other five days
					// NO.
					lvBells.Items[index].SubItems.Add(((weekdays & 1) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 2) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 4) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 8) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 16) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 32) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 64) > 0) ? "YES (1)" : "NO (0)");
					index++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				// An error code of 0 or -2 is reported as "no data" rather than as a failure.
				if (errorCode != 0 && errorCode != -2)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns (ErrorCode = " + errorCode.ToString() + ")!", "Alert");
			}
			// Runs after both the success and the failure branch, so the device is re-enabled even
			// when nothing could be read.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		else
		{
			// The same sequence for the network object: disable, read everything, list each bell,
			// then re-enable. The row layout is identical to the serial branch.
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetNetDevice().ReadAllBellSchData(ConnectionForm.GetLastMachineNumber()))
			{
				while (ConnectionForm.GetNetDevice().GetEachBellInfo(ConnectionForm.GetLastMachineNumber(), ref weekdays, ref bellId, ref enabled, ref hour, ref minute, ref voice, ref bellType, ref internalDelay, ref externalDelay))
				{
					lvBells.Items.Add(bellId.ToString());
					if (enabled == 1)
						lvBells.Items[index].SubItems.Add("Enabled (1)");
					else
						lvBells.Items[index].SubItems.Add("Disabled (0)");
					lvBells.Items[index].SubItems.Add(hour.ToString("D2") + ":" + minute.ToString("D2"));
					lvBells.Items[index].SubItems.Add(voice.ToString() + " (bell" + voice.ToString("D2") + ".wav)");
					if (bellType == 0)
					{
						// The internal type label here comes from the string table; the digit and
						// closing parenthesis are appended exactly as in the serial branch.
						lvBells.Items[index].SubItems.Add(StringTable.LookupString3202() + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add(internalDelay.ToString());
						lvBells.Items[index].SubItems.Add("0");
					}
					else if (bellType == 1)
					{
						lvBells.Items[index].SubItems.Add("External (" + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add("0");
						lvBells.Items[index].SubItems.Add(externalDelay.ToString());
					}
					else
					{
						lvBells.Items[index].SubItems.Add("Int. & Ext. (" + bellType.ToString() + ")");
						lvBells.Items[index].SubItems.Add(internalDelay.ToString());
						lvBells.Items[index].SubItems.Add(externalDelay.ToString());
					}
					lvBells.Items[index].SubItems.Add(((weekdays & 1) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 2) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 4) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 8) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 16) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 32) > 0) ? "YES (1)" : "NO (0)");
					lvBells.Items[index].SubItems.Add(((weekdays & 64) > 0) ? "YES (1)" : "NO (0)");
					index++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
				if (errorCode != 0 && errorCode != -2)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns (ErrorCode = " + errorCode.ToString() + ")!", "Alert");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads one bell by its ID and shows it as the only row. The ID checks here match those in
	/// btAddEdit_Click, and each one returns before the list is touched.
	/// </summary>
	private void btGetBellSchDataEx_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (tbBellID.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' cannot be null!", "Alert");
			return;
		}
		int bellId;
		if (!int.TryParse(tbBellID.Text.Trim(), out bellId))
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' must be a integer!", "Alert");
			return;
		}
		// Only zero is refused here; any other integer that parses is sent to the device as the
		// index.
		if (bellId == 0)
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' cannot be 0!", "Alert");
			return;
		}
		this.Cursor = Cursors.WaitCursor;
		// The list is cleared only after validation passes, so a rejected ID keeps the current
		// rows. A failed device call, though, still leaves the list empty.
		lvBells.Items.Clear();
		int errorCode = 0;
		int weekdays = 0;
		int enabled = 0;
		int hour = 0;
		int minute = 0;
		int voice = 0;
		int bellType = 0;
		int internalDelay = 0;
		int externalDelay = 0;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The weekday mask stays 0 here, so the single-bell query passes weekday 0 with the
			// entered bell ID as the index.
			if (!ConnectionForm.GetSerialDevice().GetBellSchDataEx(ConnectionForm.GetLastMachineNumber(), weekdays, bellId, out enabled, out hour, out minute, out voice, out bellType, out internalDelay, out externalDelay))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				if (errorCode != 0 && errorCode != -2)
				{
					MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.LookupString3206() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
					return;
				}
				MessageDialog.ShowMessage("Alert", "No Data from Device returns (ErrorCode = " + errorCode.ToString() + ")!", "Alert");
				return;
			}
			// The list was just cleared, so the new row is always at position 0.
			lvBells.Items.Add(bellId.ToString());
			if (enabled == 1)
				lvBells.Items[0].SubItems.Add("Enabled (1)");
			else
				lvBells.Items[0].SubItems.Add("Disabled (0)");
			lvBells.Items[0].SubItems.Add(hour.ToString("D2") + ":" + minute.ToString("D2"));
			lvBells.Items[0].SubItems.Add(voice.ToString() + " (bell" + voice.ToString("D2") + ".wav)");
			if (bellType == 0)
			{
				lvBells.Items[0].SubItems.Add("Internal (" + bellType.ToString() + ")");
				lvBells.Items[0].SubItems.Add(internalDelay.ToString());
				lvBells.Items[0].SubItems.Add("0");
			}
			else if (bellType == 1)
			{
				lvBells.Items[0].SubItems.Add("External (" + bellType.ToString() + ")");
				lvBells.Items[0].SubItems.Add("0");
				lvBells.Items[0].SubItems.Add(externalDelay.ToString());
			}
			else
			{
				lvBells.Items[0].SubItems.Add("Int. & Ext. (" + bellType.ToString() + ")");
				lvBells.Items[0].SubItems.Add(internalDelay.ToString());
				lvBells.Items[0].SubItems.Add(externalDelay.ToString());
			}
			// The weekday columns are decoded from the local mask, which this query never changes
			// from 0, so every day shows as not set.
			lvBells.Items[0].SubItems.Add(((weekdays & 1) > 0) ? "YES (1)" : "NO (0)");
			lvBells.Items[0].SubItems.Add(((weekdays & 2) > 0) ? "YES (1)" : "NO (0)");
			lvBells.Items[0].SubItems.Add(((weekdays & 4) > 0) ? "YES (1)" : "NO (0)");
			lvBells.Items[0].SubItems.Add(((weekdays & 8) > 0) ? "YES (1)" : "NO (0)");
			// These three weekday columns use string table entries for YES and NO, while the first
			// four use literals; the parser only looks for a "1" in the text.
			lvBells.Items[0].SubItems.Add(((weekdays & 16) > 0) ? StringTable.LookupString3204() : StringTable.LookupString3203());
			lvBells.Items[0].SubItems.Add(((weekdays & 32) > 0) ? StringTable.LookupString3204() : StringTable.LookupString3203());
			lvBells.Items[0].SubItems.Add(((weekdays & 64) > 0) ? StringTable.LookupString3204() : StringTable.LookupString3203());
			this.Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3205(), StringTable.GetString189());
			return;
		}
		// The network branch repeats the serial one, with ref outputs and literal messages, and
		// also sends weekday 0.
		if (!ConnectionForm.GetNetDevice().GetBellSchDataEx(ConnectionForm.GetLastMachineNumber(), weekdays, bellId, ref enabled, ref hour, ref minute, ref voice, ref bellType, ref internalDelay, ref externalDelay))
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			if (errorCode != 0 && errorCode != -2)
			{
				MessageDialog.ShowMessage("Error", "Error in function GetBellSchDataEx, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
				return;
			}
			MessageDialog.ShowMessage("Alert", "No Data from Device returns (ErrorCode = " + errorCode.ToString() + ")!", "Alert");
			return;
		}
		lvBells.Items.Add(bellId.ToString());
		if (enabled == 1)
			lvBells.Items[0].SubItems.Add("Enabled (1)");
		else
			lvBells.Items[0].SubItems.Add("Disabled (0)");
		lvBells.Items[0].SubItems.Add(hour.ToString("D2") + ":" + minute.ToString("D2"));
		lvBells.Items[0].SubItems.Add(voice.ToString() + " (bell" + voice.ToString("D2") + ".wav)");
		if (bellType == 0)
		{
			lvBells.Items[0].SubItems.Add("Internal (" + bellType.ToString() + ")");
			lvBells.Items[0].SubItems.Add(internalDelay.ToString());
			lvBells.Items[0].SubItems.Add("0");
		}
		else if (bellType == 1)
		{
			lvBells.Items[0].SubItems.Add("External (" + bellType.ToString() + ")");
			lvBells.Items[0].SubItems.Add("0");
			lvBells.Items[0].SubItems.Add(externalDelay.ToString());
		}
		else
		{
			lvBells.Items[0].SubItems.Add("Int. & Ext. (" + bellType.ToString() + ")");
			lvBells.Items[0].SubItems.Add(internalDelay.ToString());
			lvBells.Items[0].SubItems.Add(externalDelay.ToString());
		}
		lvBells.Items[0].SubItems.Add(((weekdays & 1) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 2) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 4) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 8) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 16) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 32) > 0) ? "YES (1)" : "NO (0)");
		lvBells.Items[0].SubItems.Add(((weekdays & 64) > 0) ? "YES (1)" : "NO (0)");
		this.Cursor = Cursors.Default;
		MessageDialog.ShowMessage("Success", "Successfully using function GetBellSchDataEx!", "Success");
	}

	/// <summary>
	/// Validates the editor fields, then writes one bell to the device. The checks run in a fixed
	/// order: connection, bell ID, delays for the chosen type, bell count, external bell support.
	/// Every refusal returns before the device is disabled.
	/// </summary>
	private void btAddEdit_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (tbBellID.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' cannot be null!", "Alert");
			return;
		}
		// KeyPress allows only digits and MaxLength is 4, so typed text parses as 0 to 9999.
		// Pasted text gets past the KeyPress filter, though, and is refused when it does not parse.
		int bellId;
		if (!int.TryParse(tbBellID.Text.Trim(), out bellId))
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' must be a integer!", "Alert");
			return;
		}
		if (bellId == 0)
		{
			MessageDialog.ShowMessage("Value required", "'Bell ID' cannot be 0!", "Alert");
			return;
		}
		// The status index doubles as the device flag: index 0 is Disabled and sends 0, index 1 is
		// Enabled and sends 1. The list order in InitializeComponent must stay "Disabled",
		// "Enabled".
		int status = cbStatus.SelectedIndex;
		// The hour and minute combos are drop-down lists of zero-padded numbers, and the
		// constructor selects index 0, so Text always parses.
		int hour = int.Parse(cbHour.Text);
		int minute = int.Parse(cbMinute.Text);
		// The sound combo is 0-based while the device number is 1-based, so bell01.wav is sent as
		// 1.
		int voice = cbWaveIndex.SelectedIndex + 1;
		// The type index is sent as-is: 0 is internal, 1 is external and 2 is both. This must
		// match the item order in cbBellType.
		int bellType = cbBellType.SelectedIndex;
		int internalDelay = 0;
		int externalDelay = 0;
		int weekdays = 0;
		int flag = 0;
		// Only the delay belonging to the chosen type is read and range-checked (1 to 999); pasted
		// text that does not parse reads as 0 and fails the check. The other delay is forced to 0,
		// matching how the list shows 0 for an unused delay.
		switch (bellType)
		{
			case 0:
				if (tbInternalDelay.Text.Trim() == "")
				{
					MessageDialog.ShowMessage("Value required", "'Internal Delay' cannot be null!", "Alert");
					return;
				}
				int.TryParse(tbInternalDelay.Text.Trim(), out internalDelay);
				if (internalDelay < 1 || internalDelay > 999)
				{
					MessageDialog.ShowMessage("Value required", "'Internal Delay' must be a integer between 1 and 999!", "Alert");
					return;
				}
				externalDelay = 0;
				break;
			case 1:
				if (tbExternalDelay.Text.Trim() == "")
				{
					MessageDialog.ShowMessage("Value required", "'External Delay' cannot be null!", "Alert");
					return;
				}
				int.TryParse(tbExternalDelay.Text.Trim(), out externalDelay);
				if (externalDelay < 1 || externalDelay > 999)
				{
					MessageDialog.ShowMessage("Value required", "'External Delay' must be a integer between 1 and 999!", "Alert");
					return;
				}
				internalDelay = 0;
				break;
			case 2:
				if (tbInternalDelay.Text.Trim() == "" || tbExternalDelay.Text.Trim() == "")
				{
					MessageDialog.ShowMessage("Value required", "'Internal Delay' or 'External Delay' cannot be null!", "Alert");
					return;
				}
				int.TryParse(tbInternalDelay.Text.Trim(), out internalDelay);
				int.TryParse(tbExternalDelay.Text.Trim(), out externalDelay);
				if (internalDelay < 1 || internalDelay > 999 || externalDelay < 1 || externalDelay > 999)
				{
					MessageDialog.ShowMessage("Value required", "'Internal Delay' and 'External Delay' must be a integer between 1 and 999!", "Alert");
					return;
				}
				break;
		}
		// The weekday mask puts Monday in bit 0 through Sunday in bit 6, the same layout the list
		// decodes with masks 1 to 64. Example: Monday, Wednesday and Sunday give 1 + 4 + 64 = 69.
		// Sunday is ORed first, but because each day has its own bit, the order has no effect.
		flag = cbSunday.Checked ? 1 : 0;
		weekdays |= flag << 6;
		flag = cbMonday.Checked ? 1 : 0;
		weekdays |= flag;
		flag = cbTuesday.Checked ? 1 : 0;
		weekdays |= flag << 1;
		flag = cbWednesday.Checked ? 1 : 0;
		weekdays |= flag << 2;
		flag = cbThursday.Checked ? 1 : 0;
		weekdays |= flag << 3;
		flag = cbFriday.Checked ? 1 : 0;
		weekdays |= flag << 4;
		flag = cbSaturday.Checked ? 1 : 0;
		weekdays |= flag << 5;
		this.Cursor = Cursors.WaitCursor;
		int errorCode = 0;
		int bellCount = 0;
		// The serial object is used when the SDK kind matches this string table entry; every other
		// value uses the network object.
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			// The count call's result is not checked; on failure bellCount keeps its value of 0
			// and the add goes ahead. A count of 64 or more blocks adding and editing alike.
			ConnectionForm.GetSerialDevice().GetDayBellSchCount(ConnectionForm.GetLastMachineNumber(), out bellCount);
			if (bellCount >= 64)
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.LookupString3196(), StringTable.LookupString3207(), StringTable.GetString10());
				return;
			}
			int externalBellSupport = 0;
			// Device info item 79 is read as external bell support. A value of 0 or less rejects
			// the external and combined types before anything is written.
			ConnectionForm.GetSerialDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), 79, ref externalBellSupport);
			if (externalBellSupport <= 0 && (bellType == 1 || bellType == 2))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.LookupString3208(), StringTable.LookupString3209(), StringTable.GetString10());
				return;
			}
			// The device is disabled around the write and re-enabled on both the success and the
			// failure path. Keep every new early return above this line so the device is never
			// left disabled.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetSerialDevice().SetBellSchDataEx(ConnectionForm.GetLastMachineNumber(), weekdays, bellId, status, hour, minute, voice, bellType, internalDelay, externalDelay))
			{
				// RefreshData follows a successful write before the list is reloaded through
				// btGetAllBells_Click. That reload disables and re-enables the device again by
				// itself.
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.LookupString3210(), StringTable.GetString189());
				btGetAllBells_Click(sender, e);
			}
			else
			{
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				this.Cursor = Cursors.Default;
				// Unlike the read handlers, the write reports every nonzero code, including -2, as
				// an error. Only 0 shows the "no data" alert.
				if (errorCode != 0)
					MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.LookupString3211() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		else
		{
			// The network branch runs the same sequence: count check, external bell support check,
			// disable, write, refresh and reload, re-enable.
			ConnectionForm.GetNetDevice().GetDayBellSchCount(ConnectionForm.GetLastMachineNumber(), ref bellCount);
			if (bellCount >= 64)
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Bell Count Exceeded", "The Bell Count is 64!", "Alert");
				return;
			}
			int externalBellSupport = 0;
			ConnectionForm.GetNetDevice().GetDeviceInfo(ConnectionForm.GetLastMachineNumber(), 79, ref externalBellSupport);
			if (externalBellSupport <= 0 && (bellType == 1 || bellType == 2))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("External Bell", "The Device does not support External Bell!", "Alert");
				return;
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetNetDevice().SetBellSchDataEx(ConnectionForm.GetLastMachineNumber(), weekdays, bellId, status, hour, minute, voice, bellType, internalDelay, externalDelay))
			{
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Successfully Setting Bell Schedule Info on Device!", "Success");
				btGetAllBells_Click(sender, e);
			}
			else
			{
				ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
				this.Cursor = Cursors.Default;
				if (errorCode != 0)
					MessageDialog.ShowMessage("Error", "Error Setting Bell Schedule Info on Device, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Only digits and control keys such as Backspace are let through, so typed text stays numeric.
	/// </summary>
	private void tbBellID_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Uses the same filter as the bell ID box. With MaxLength 3, typed text parses as 0 to 999,
	/// and 0 is then refused when saving.
	/// </summary>
	private void tbInternalDelay_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Uses the same filter as the other numeric boxes. Control characters pass, so Backspace and
	/// clipboard shortcuts still work.
	/// </summary>
	private void tbExternalDelay_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}

	/// <summary>
	/// Copies the selected row back into the editor so Add / Edit can resend it with changes. This
	/// works only because every row builder writes the same fixed text formats that this parser
	/// expects.
	/// </summary>
	private void lvBells_SelectedIndexChanged(object sender, EventArgs e)
	{
		// A row built from unexpected device values, such as a sound number of 0 or above 10, can
		// make the parse or the index assignment throw. The empty catch leaves whatever fields
		// were already set and ignores the rest of the row.
		try
		{
			// The event also fires when the selection is cleared; the count is then 0 and the
			// editor keeps its current values.
			if (lvBells.SelectedItems.Count >= 1)
			{
				ListViewItem item = lvBells.SelectedItems[0];
				// The bell ID is copied as the row shows it, so saving without changing it edits
				// the same bell.
				tbBellID.Text = item.Text;
				// The status column reads "Enabled (1)" or "Disabled (0)", and only the disabled
				// text contains a zero digit.
				if (item.SubItems[1].Text.Contains("0"))
					cbStatus.SelectedIndex = 0;
				else
					cbStatus.SelectedIndex = 1;
				// The time column is always written as "HH:MM" with two-digit fields, so the first
				// two characters are the hour and everything after the colon is the minute.
				// Example: "07:05" gives hour "07" and minute "05". Both combo boxes hold
				// zero-padded items, so assigning Text selects the matching entry.
				cbHour.Text = item.SubItems[2].Text.Substring(0, 2);
				cbMinute.Text = item.SubItems[2].Text.Substring(3);
				// The wave column reads like "3 (bell03.wav)", so the text before the first space
				// is the 1-based sound number. Subtracting 1 gives the combo index, matching how
				// btAddEdit_Click adds 1 back when saving.
				cbWaveIndex.SelectedIndex = int.Parse(item.SubItems[3].Text.Remove(item.SubItems[3].Text.IndexOf(" "))) - 1;
				// The type test runs in order: "Internal (0)" holds "0", "External (1)" holds "1",
				// and anything else maps to the combined type. The combined label's digit is
				// whatever value the device returned, so if that value contained a 0 or 1 it would
				// be matched by an earlier branch.
				if (item.SubItems[4].Text.Contains("0"))
					cbBellType.SelectedIndex = 0;
				else if (item.SubItems[4].Text.Contains("1"))
					cbBellType.SelectedIndex = 1;
				else
					cbBellType.SelectedIndex = 2;
				// The unused delay is copied as "0". If the user then switches the type to one
				// that needs it, saving refuses 0 until a delay from 1 to 999 is entered.
				tbInternalDelay.Text = item.SubItems[5].Text.Trim();
				tbExternalDelay.Text = item.SubItems[6].Text.Trim();
				// Each weekday column is "YES (1)" or "NO (0)", so checking for "1" recovers the
				// flag.
				cbMonday.Checked = item.SubItems[7].Text.Contains("1");
				cbTuesday.Checked = item.SubItems[8].Text.Contains("1");
				cbWednesday.Checked = item.SubItems[9].Text.Contains("1");
				cbThursday.Checked = item.SubItems[10].Text.Contains("1");
				cbFriday.Checked = item.SubItems[11].Text.Contains("1");
				cbSaturday.Checked = item.SubItems[12].Text.Contains("1");
				cbSunday.Checked = item.SubItems[13].Text.Contains("1");
			}
		}
		catch
		{
		}
	}

	private void btClose_Click(object sender, EventArgs e)
	{
		// Closing the form also disposes it through the normal Form close path.
		Close();
	}

	/// <summary>
	/// Fades in the main group box and the title picture when animations are on. The two controls
	/// use separate animators with different box styles and the same step value.
	/// </summary>
	private void StartAnimations()
	{
		if (!MessageDialog.AnimationsEnabled)
			return;
		FadeAnimator groupAnimator = new FadeAnimator();
		groupAnimator.SetStyle(BoxStyle.CreateFramed());
		// Both animators are given the same step, so the group box and the title fade in at the
		// same rate.
		groupAnimator.SetStep(0.06f);
		// Both controls are hidden before animating so they only appear through the fade. The
		// animation runs only when MessageDialog.AnimationsEnabled is set.
		this.gbBellsManagement.Visible = false;
		groupAnimator.Animate(this.gbBellsManagement, false, null);
		FadeAnimator titleAnimator = new FadeAnimator();
		titleAnimator.SetStyle(BoxStyle.CreateVertical());
		titleAnimator.SetStep(0.06f);
		this.pbTitle.Visible = false;
		titleAnimator.Animate(this.pbTitle, false, null);
	}
}
