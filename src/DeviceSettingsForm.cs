/*
 * Runs device commands from a settings window against the connection that ConnectionForm exposes
 * through static accessors: disabling the device with a timeout, syncing or setting its clock,
 * reading the clock back, and playing a voice range. The type-and-firmware constructor hides,
 * disables or removes tabs and controls per device type, and when connected it reads system
 * options that decide the tab pages and a status button label. Every handler first returns if
 * GetLastConnectStatus is false, then shows a wait cursor and picks the GetSerialDevice object or
 * the GetNetDevice object from GetSdkKind. It calls with GetLastMachineNumber and, on failure,
 * shows the GetLastError code followed by GetAltErrorText of that code. The form keeps no state of
 * its own beyond its controls.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using TalleVik;
using zkeuemkeeper;

public sealed partial class DeviceSettingsForm : Form
{
	private System.ComponentModel.IContainer components;
	private PictureBox logoPicture;
	private TabControl mainTabs;
	private TabPage basicTab;
	private Label basicLabel;
	private Button restartButton;
	private Button syncPcButton;
	private Button setTimeButton;
	private Button readTimeButton;
	private Button lockButton;
	private Button unlockButton;
	private TextBox outputTextBox;
	private Button disableButton;
	private Button enableButton;
	private Button refreshButton;
	private Button resetButton;
	private Button saveButton;
	private TabPage timeTab;
	private Label dateLabel;
	private Label positionLabel;
	private ComboBox firstIndexCombo;
	private TextBox lengthTextBox;
	private Button applyButton;
	private ComboBox infoTypeBox;
	private TextBox dayTextBox;
	private ComboBox hourCombo;
	private Button clearButton;
	private Button resetAllButton;
	private TabPage voiceTab;
	private Label voiceModeLabel;
	private Button voiceModeButton;
	private Button exitButton;
	private GroupBox firmwareGroupBox;
	private GroupBox bottomGroup;
	private TabControl subTabs;
	private TabPage playbackTab;
	private Label playbackLabel;
	private Button playButton;
	private Button stopButton;
	private ComboBox secondCombo;
	private ComboBox minuteCombo;
	private ComboBox startHourCombo;
	private Button playVoiceButton;
	private TextBox timeTextBox;
	private ComboBox startMinuteCombo;
	private ComboBox startSecondCombo;
	/// <summary>
	/// Filled by the constructor with five years, from three before the current year to one after,
	/// and read as the first of the six values passed to SetDeviceTime2.
	/// </summary>
	private ComboBox yearCombo;
	private TabPage scheduleTab;
	private Label scheduleLabel1;
	private Label scheduleLabel2;
	private ComboBox voiceIndexBox;
	private Label scheduleLabel3;
	private ComboBox startTimeCombo;
	private ComboBox lengthCombo;
	private Button scheduleButton1;
	private Button scheduleButton2;
	private Label scheduleLabel4;
	private TabPage zoneTab;
	private Label zoneLabel1;
	private Label zoneLabel2;
	private Label zoneLabel3;
	private Label zoneLabel4;
	private Button zoneButton1;
	private Button zoneButton2;
	private TabControl advancedTabs;
	private TabPage advancedTab;
	private Label advancedLabel;
	private TabPage extraTab;
	private Label extraLabel;
	private PictureBox extraPictureBox;
	private Label extraLabel2;
	private Label extraLabel3;
	private Label extraLabel4;
	private Button extraButton;
	private Label extraLabel5;
	private Button extraButton2;
	private ComboBox extraCombo1;
	private ComboBox extraCombo2;
	private ComboBox extraCombo3;
	private ComboBox extraCombo4;
	private ComboBox extraCombo5;
	private ComboBox extraCombo6;
	private TabPage infoTab;
	private Label infoLabel1;
	private Label infoLabel2;
	private TextBox infoTextBox;
	private Label infoLabel3;
	private Button infoButton;
	private Label infoLabel4;
	private TextBox infoTextBox2;
	private ComboBox infoCombo;
	private Button infoButton2;
	private Label infoLabel5;
	private ComboBox infoCombo2;
	private Label infoLabel6;
	private Label infoLabel7;
	private ComboBox infoCombo3;
	private Button infoButton3;
	private TabPage footerTab;
	private Label footerLabel1;
	private Label footerLabel2;
	private Button footerButton1;
	private Button footerButton2;
	private Button footerButton3;
	private TextBox footerTextBox;
	private Button footerButton4;
	private Button footerButton5;
	private Label footerLabel3;
	private Button footerButton6;
	private TextBox eventCodeNameBox;
	private Label footerLabel4;
	private Label footerLabel5;
	private Button footerButton7;
	private Button footerButton8;
	private Button footerButton9;
	private Button footerButton10;
	private ToolTip toolTip;
	private Label hintLabel1;
	private Label hintLabel2;
	private Label hintLabel3;
	private Label hintLabel4;
	private Label hintLabel5;
	private Label hintLabel6;
	private Label hintLabel7;
	private TextBox hintTextBox;
	private Label hintLabel8;
	private Label hintLabel9;
	private Label hintLabel10;
	private Label hintLabel11;
	private Label hintLabel12;
	private Label hintLabel13;
	private TextBox eventCodeIdBox;
	private Button hintButton;
	private Label hintLabel14;
	private Label hintLabel15;
	private Label hintLabel16;
	private Label hintLabel17;
	private ComboBox daylightModeBox;
	private ComboBox dstEndMonthBox;
	private ComboBox dstEndHourBox;
	private ComboBox dstEndWeekBox;
	private ComboBox dstEndDayBox;
	private Label hintLabel18;
	private Label hintLabel19;
	private Label hintLabel20;
	private Label hintLabel21;
	private ComboBox dstStartMonthBox;
	private ComboBox dstStartHourBox;
	private ComboBox dstStartWeekBox;
	private ComboBox dstStartDayBox;
	private Label firstIndexLabel;
	private Label hintLabel23;
	private Label hintLabel24;
	private Label hintLabel25;
	private Label hintLabel26;
	private Label hintLabel27;
	private TextBox hintTextBox3;
	private Button hintButton2;
	private Label hintLabel28;
	/// <summary>
	/// Seconds passed to DisableDeviceWithTimeOut; an empty box means 5, and a parsed 0 is reported
	/// to the user as the device staying disabled.
	/// </summary>
	private TextBox durationTextBox;
	private Button firmwareButton;
	private Button hintButton3;
	private Label hintLabel29;
	private TextBox hintTextBox4;
	private Label hintLabel30;
	private TextBox hintTextBox5;
	private Panel optionsPanel;
	private ComboBox enableStateBox;
	private Label modeLabel;
	private TabPage lastTab;
	private Button lastButton1;
	private Button lastButton2;
	private Button lastButton3;
	private Button lastButton4;
	private Button lastButton5;
	private Button lastButton6;
	private Button lastButton7;
	private TextBox lastTextBox1;
	private TextBox lastTextBox2;
	private Label lastLabel1;
	private Label lastLabel2;
	private Label lastLabel3;
	private Label lastLabel4;
	/// <summary>
	/// Its text becomes Enabled or Disabled from the ~WCFO option only when connected with new
	/// firmware and a non-empty value is returned; otherwise the text set at design time stays.
	/// </summary>
	private Button showStatusButton;
	private Label lastLabel5;
	private TextBox lastTextBox3;
	private Button lastButton8;

	/// <summary>
	/// Builds the controls and presets the selections; each SelectedIndex = 0 needs that combo to
	/// already hold at least one item, since setting an index past the list throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public DeviceSettingsForm()
	{
		this.InitializeComponent();
		this.ApplyLayout();
		this.voiceIndexBox.SelectedIndex = 0;
		this.startTimeCombo.SelectedIndex = 0;
		this.lengthCombo.SelectedIndex = 0;
		// Five boxed int items, e.g. the current year minus 3 through the current year plus 1, so
		// the selectable range moves with the clock.
		this.yearCombo.Items.Add(DateTime.Now.Year - 3);
		this.yearCombo.Items.Add(DateTime.Now.Year - 2);
		this.yearCombo.Items.Add(DateTime.Now.Year - 1);
		this.yearCombo.Items.Add(DateTime.Now.Year);
		this.yearCombo.Items.Add(DateTime.Now.Year + 1);
		// The items are boxed ints, so the boxed current year matches the fourth item by value
		// equality and becomes the selection.
		this.yearCombo.SelectedItem = DateTime.Now.Year;
		this.minuteCombo.SelectedIndex = 0;
		this.startMinuteCombo.SelectedIndex = 0;
		this.startSecondCombo.SelectedIndex = 0;
		this.startHourCombo.SelectedIndex = 0;
		this.secondCombo.SelectedIndex = 0;
		this.extraCombo1.SelectedIndex = 0;
		this.extraCombo5.SelectedIndex = 0;
		this.extraCombo2.SelectedIndex = 0;
		this.extraCombo4.SelectedIndex = 0;
		this.extraCombo3.SelectedIndex = 0;
		this.extraCombo6.SelectedIndex = 0;
		this.daylightModeBox.SelectedIndex = 0;
		this.dstStartMonthBox.SelectedIndex = 0;
		this.dstStartWeekBox.SelectedIndex = 0;
		this.dstStartDayBox.SelectedIndex = 0;
		this.dstStartHourBox.SelectedIndex = 0;
		this.dstEndMonthBox.SelectedIndex = 0;
		this.dstEndWeekBox.SelectedIndex = 0;
		this.dstEndDayBox.SelectedIndex = 0;
		this.dstEndHourBox.SelectedIndex = 0;
		this.firstIndexCombo.SelectedIndex = 0;
		this.hourCombo.SelectedIndex = 0;
		this.infoTypeBox.SelectedIndex = 0;
		this.enableStateBox.SelectedIndex = 0;
	}

	/// <summary>
	/// Chains to the parameterless constructor, so the default selections exist before the per-type
	/// changes below; the later block for connected new firmware runs after every type branch and
	/// can override them.
	/// </summary>
	public DeviceSettingsForm(int TFT_Type, bool IsNewFirmware) : this()
	{
		// The firmware button is enabled only for new firmware on types other than 1; type 1
		// always disables it.
		if (TFT_Type != 1)
		{
			this.firmwareButton.Enabled = IsNewFirmware;
		}
		else
		{
			this.firmwareButton.Enabled = false;
		}
		// This group of controls is usable only with older firmware; types 3 and 4 re-enable four
		// of them below, but not the disable button or the mode controls.
		this.disableButton.Enabled = !IsNewFirmware;
		// Receives the ~LockFunOn option value in the type 0 branch; it stays empty when that
		// branch does not run.
		string text = "";
		this.footerLabel3.Enabled = !IsNewFirmware;
		this.footerButton6.Enabled = !IsNewFirmware;
		this.modeLabel.Enabled = !IsNewFirmware;
		this.hintButton2.Enabled = !IsNewFirmware;
		this.enableStateBox.Enabled = !IsNewFirmware;
		this.durationTextBox.Enabled = !IsNewFirmware;
		this.hintLabel28.Enabled = !IsNewFirmware;
		if (TFT_Type == 1)
		{
			this.advancedTabs.Visible = false;
		}
		else if (TFT_Type == 0)
		{
			// Indexes shift after each removal. With pages P0..P3 this first call leaves P0,P2,P3;
			// a "0" option then removes index 1 twice, leaving P0 only, and any other value or no
			// connection removes index 2, leaving P0,P2. This needs at least four pages here.
			this.advancedTabs.TabPages.RemoveAt(1);
			if (ConnectionForm.GetLastConnectStatus())
			{
				// The serial object returns the option through an out parameter, while the net
				// object takes the string by ref, so text keeps its empty default if nothing is
				// written.
				if (ConnectionForm.GetSdkKind() == "C++")
				{
					ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~LockFunOn", out text);
				}
				else
				{
					ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~LockFunOn", ref text);
				}
				// Only an exact "0" takes this path; an empty or other value falls to the else
				// branch.
				if (text == "0")
				{
					this.advancedTabs.TabPages.RemoveAt(1);
					this.advancedTabs.TabPages.RemoveAt(1);
				}
				else
				{
					this.advancedTabs.TabPages.RemoveAt(2);
				}
			}
			else
			{
				// Without a connection no option is read, and the result matches the non-"0" case.
				this.advancedTabs.TabPages.RemoveAt(2);
			}
		}
		else if (TFT_Type == 2)
		{
			// Only type 2 presets this combo, so it must hold at least one item by then.
			this.infoCombo3.SelectedIndex = 0;
			// Page 1 is removed only when connected with older firmware; otherwise all pages stay.
			if (ConnectionForm.GetLastConnectStatus() && !IsNewFirmware)
			{
				this.advancedTabs.TabPages.RemoveAt(1);
			}
		}
		else if (TFT_Type == 3)
		{
			// Type 3 disables two tabs and the voice mode button, but turns the duration controls
			// back on even for new firmware.
			this.advancedTab.Enabled = false;
			this.infoTab.Enabled = false;
			this.footerLabel3.Enabled = true;
			this.footerButton6.Enabled = true;
			this.durationTextBox.Enabled = true;
			this.hintLabel28.Enabled = true;
			this.voiceModeButton.Enabled = false;
		}
		else if (TFT_Type == 4)
		{
			// Type 4 disables the zone tab and the whole advanced tab control, and also turns the
			// duration controls back on.
			this.zoneTab.Enabled = false;
			this.advancedTabs.Enabled = false;
			this.footerLabel3.Enabled = true;
			this.footerButton6.Enabled = true;
			this.durationTextBox.Enabled = true;
			this.hintLabel28.Enabled = true;
		}
		else if (TFT_Type == 5)
		{
			// Type 5 disables the lock button, two tabs, the schedule start and length controls,
			// and the voice mode button.
			this.lockButton.Enabled = false;
			this.advancedTab.Enabled = false;
			this.extraTab.Enabled = false;
			this.scheduleLabel3.Enabled = false;
			this.startTimeCombo.Enabled = false;
			this.scheduleLabel4.Enabled = false;
			this.lengthCombo.Enabled = false;
			this.scheduleButton1.Enabled = false;
			this.voiceModeButton.Enabled = false;
		}
		else if (TFT_Type == 6)
		{
			// Type 6 hides the advanced tabs, drops page 1 of the sub tabs, and moves
			// positionLabel to y = 70 while keeping its x, then hides the index, apply, duration
			// and mode controls.
			this.advancedTabs.Visible = false;
			this.subTabs.TabPages.RemoveAt(1);
			this.positionLabel.Text = StringTable.GetString314();
			this.positionLabel.Location = new Point(this.positionLabel.Location.X, 70);
			this.hintLabel23.Visible = false;
			this.firstIndexLabel.Visible = false;
			this.hintLabel3.Visible = false;
			this.firstIndexCombo.Visible = false;
			this.applyButton.Visible = false;
			this.lengthTextBox.Visible = false;
			this.footerLabel3.Visible = false;
			this.footerButton6.Visible = false;
			this.durationTextBox.Visible = false;
			this.hintLabel28.Visible = false;
			this.modeLabel.Visible = false;
			this.hintButton2.Visible = false;
			this.enableStateBox.Visible = false;
			this.voiceModeLabel.Text = StringTable.GetString315();
			this.voiceModeButton.Visible = false;
		}
		// Runs for every type after the branches above, so connected new firmware always ends with
		// the schedule start and length controls disabled.
		if (ConnectionForm.GetLastConnectStatus() && IsNewFirmware)
		{
			this.scheduleLabel3.Enabled = false;
			this.startTimeCombo.Enabled = false;
			this.scheduleLabel4.Enabled = false;
			this.lengthCombo.Enabled = false;
			this.scheduleButton1.Enabled = false;
			string text2 = "";
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", out text2);
			}
			else
			{
				ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", ref text2);
			}
			// A null or empty option leaves the button text unchanged; "1" gives Enabled and any
			// other value gives Disabled.
			if (text2 != null && text2 != "")
			{
				if (text2 == "1")
				{
					this.showStatusButton.Text = "Enabled";
				}
				else
				{
					this.showStatusButton.Text = "Disabled";
				}
			}
		}
	}

	/// <summary>
	/// Disables the device for a number of seconds, refreshes its data on success, and reports the
	/// outcome.
	/// </summary>
	private void OnDisableDeviceClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.imd("Error", "Please connect the Device first!", "Error");
			return;
		}
		int num2 = 0;
		// Default timeout used when the duration box is empty or only whitespace.
		int num = 5;
		bool flag = this.durationTextBox.Text.Trim() != "";
		if (flag)
		{
			// Text that is not an int stops the handler before any device call; e.g. "abc" shows
			// the error, while " 10 " is trimmed and parsed as 10.
			if (!int.TryParse(this.durationTextBox.Text.Trim(), out num))
			{
				MessageDialog.imd("Error", "Please input a valid number of seconds!", "Error");
				return;
			}
		}
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// RefreshData is called only after a successful disable and before the cursor is
			// reset.
			if (ConnectionForm.GetSerialDevice().DisableDeviceWithTimeOut(ConnectionForm.GetLastMachineNumber(), num))
			{
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				this.Cursor = Cursors.Default;
				// A timeout of 0 gets its own message; any other value is echoed in seconds, e.g.
				// 5 gives a message with "5".
				if (num == 0)
				{
					MessageDialog.imd("Success", "The Device will keep Disabled!", "Success");
				}
				else
				{
					MessageDialog.imd("Success", "The Device will under working state for " + num.ToString() + " seconds!", "Success");
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				// The error code is fetched only on failure and shown together with
				// GetAltErrorText of the same code.
				ConnectionForm.GetSerialDevice().GetLastError(ref num2);
				MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num2.ToString() + "." + ConnectionForm.GetAltErrorText(num2), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().DisableDeviceWithTimeOut(ConnectionForm.GetLastMachineNumber(), num))
		{
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			this.Cursor = Cursors.Default;
			if (num == 0)
			{
				MessageDialog.imd(StringTable.GetString189(), StringTable.GetString316(), StringTable.GetString189());
			}
			else
			{
				MessageDialog.imd(StringTable.GetString189(), StringTable.GetString317() + num.ToString() + StringTable.GetString318(), StringTable.GetString189());
			}
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref num2);
			MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + num2.ToString() + "." + ConnectionForm.GetAltErrorText(num2), "Error");
		}
		// Resets the cursor on every path that reached the device call, including the branches
		// that already reset it.
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Calls SetDeviceTime without explicit values, refreshes, then reads the clock back into
	/// timeTextBox, so the box shows what the device reports rather than the PC time.
	/// </summary>
	private void OnSyncTimeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.imd("Error", "Please connect the Device first!", "Error");
			return;
		}
		int num = 0;
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SetDeviceTime(ConnectionForm.GetLastMachineNumber()))
			{
				// Refresh runs before the read-back, and a failed read-back leaves timeTextBox as
				// it was but still shows success.
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				int num3 = 0;
				int num4 = 0;
				int num5 = 0;
				int num6 = 0;
				int num7 = 0;
				int num8 = 0;
				if (ConnectionForm.GetSerialDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref num3, ref num4, ref num5, ref num6, ref num7, ref num8))
				{
					// The six values are joined with "-", " " and ":" without zero padding, so
					// single-digit values stay one character, e.g. 7 is shown as "7", not "07".
					this.timeTextBox.Text = string.Concat(new string[]
					{
						num3.ToString(),
						"-",
						num4.ToString(),
						"-",
						num5.ToString(),
						" ",
						num6.ToString(),
						":",
						num7.ToString(),
						":",
						num8.ToString()
					});
				}
				this.Cursor = Cursors.Default;
				MessageDialog.imd("Success", "Successfully set the time of the machine and the terminal to sync PC!", "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref num);
				MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SetDeviceTime(ConnectionForm.GetLastMachineNumber()))
		{
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			int num9 = 0;
			int num10 = 0;
			int num11 = 0;
			int num12 = 0;
			int num13 = 0;
			int num14 = 0;
			if (ConnectionForm.GetNetDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref num9, ref num10, ref num11, ref num12, ref num13, ref num14))
			{
				this.timeTextBox.Text = string.Concat(new string[]
				{
					num9.ToString(),
					"-",
					num10.ToString(),
					"-",
					num11.ToString(),
					" ",
					num12.ToString(),
					":",
					num13.ToString(),
					":",
					num14.ToString()
				});
			}
			this.Cursor = Cursors.Default;
			MessageDialog.imd("Success", "Successfully set the time of the machine and the terminal to sync PC!", "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref num);
			MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Sends a user-chosen time: six combos are converted to ints in order and passed positionally
	/// to SetDeviceTime2.
	/// </summary>
	private void OnSetDeviceTimeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		int num = 0;
		int num2;
		try
		{
			// A year that does not convert shows its own message and returns before the wait
			// cursor is set.
			num2 = Convert.ToInt32(this.yearCombo.Text.Trim());
		}
		catch
		{
			MessageDialog.imd(StringTable.GetString320(), StringTable.GetString321(), StringTable.GetString10());
			return;
		}
		int num3 = Convert.ToInt32(this.minuteCombo.Text.Trim());
		int num4 = Convert.ToInt32(this.startMinuteCombo.Text.Trim());
		int num5 = Convert.ToInt32(this.startSecondCombo.Text.Trim());
		int num6;
		try
		{
			// The fifth and sixth values each have their own try, so each shows a distinct
			// message.
			num6 = Convert.ToInt32(this.startHourCombo.Text.Trim());
		}
		catch
		{
			MessageDialog.imd(StringTable.GetString320(), StringTable.GetString322(), StringTable.GetString10());
			return;
		}
		int num7;
		try
		{
			num7 = Convert.ToInt32(this.secondCombo.Text.Trim());
		}
		catch
		{
			MessageDialog.imd(StringTable.GetString320(), StringTable.GetString323(), StringTable.GetString10());
			return;
		}
		this.Cursor = Cursors.WaitCursor;
		// This handler compares the SDK kind with a StringTable value instead of a literal, then
		// takes the same serial or net split.
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			// Argument order matches the combo order above and the order the read handler writes
			// back.
			if (ConnectionForm.GetSerialDevice().SetDeviceTime2(ConnectionForm.GetLastMachineNumber(), num2, num3, num4, num5, num6, num7))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.imd(StringTable.GetString189(), StringTable.GetString324(), StringTable.GetString189());
				// The cursor is reset before the refresh, and each branch returns so no code after
				// it runs.
				return;
			}
			this.Cursor = Cursors.Default;
			ConnectionForm.GetSerialDevice().GetLastError(ref num);
			MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			return;
		}
		else
		{
			if (ConnectionForm.GetNetDevice().SetDeviceTime2(ConnectionForm.GetLastMachineNumber(), num2, num3, num4, num5, num6, num7))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.imd("Success", "Successfully set the time of the machine as you have set!", "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref num);
				MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			}
			this.Cursor = Cursors.Default;
			return;
		}
	}

	/// <summary>
	/// Reads the device clock into timeTextBox and copies the six values back into the time combos.
	/// </summary>
	private void OnReadDeviceTimeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.imd("Error", "Please connect the Device first!", "Error");
			return;
		}
		int num7 = 0;
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		int num4 = 0;
		int num5 = 0;
		int num6 = 0;
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The six ref values start at 0 and are filled by GetDeviceTime in the order the text
			// is built.
			if (ConnectionForm.GetSerialDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref num, ref num2, ref num3, ref num4, ref num5, ref num6))
			{
				this.timeTextBox.Text = string.Concat(new string[]
				{
					num.ToString(),
					"-",
					num2.ToString(),
					"-",
					num3.ToString(),
					" ",
					num4.ToString(),
					":",
					num5.ToString(),
					":",
					num6.ToString()
				});
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref num7);
				MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num7.ToString() + "." + ConnectionForm.GetAltErrorText(num7), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().GetDeviceTime(ConnectionForm.GetLastMachineNumber(), ref num, ref num2, ref num3, ref num4, ref num5, ref num6))
		{
			this.timeTextBox.Text = string.Concat(new string[]
			{
				num.ToString(),
				"-",
				num2.ToString(),
				"-",
				num3.ToString(),
				" ",
				num4.ToString(),
				":",
				num5.ToString(),
				":",
				num6.ToString()
			});
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref num7);
			MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num7.ToString() + "." + ConnectionForm.GetAltErrorText(num7), "Error");
		}
		// Writes the values into the combos in the same positional order the set handler reads
		// them, so reading then setting sends back the same six values; any exception here is
		// ignored.
		try
		{
			this.yearCombo.Text = num.ToString();
			this.minuteCombo.Text = num2.ToString();
			this.startMinuteCombo.Text = num3.ToString();
			this.startSecondCombo.Text = num4.ToString();
			this.startHourCombo.Text = num5.ToString();
			this.secondCombo.Text = num6.ToString();
		}
		catch
		{
		}
		// The success paths do not reset the cursor inside their branch, so this line does it.
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Plays a voice range given by the two schedule combos and reports the range played.
	/// </summary>
	private void OnPlayVoiceClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.imd("Error", "Please connect the Device first!", "Error");
			return;
		}
		// Both combos must be non-empty after trimming before any conversion is tried.
		bool flag = this.startTimeCombo.Text.Trim() == "";
		if (flag || this.lengthCombo.Text.Trim() == "")
		{
			MessageDialog.imd("Value required", "Position and Length cannot be null!", "Alert");
			return;
		}
		int num = 0;
		// The first value is the start and the second the end of the range, shown as "from start
		// to end" in the success message.
		int type = Convert.ToInt32(this.startTimeCombo.Text.Trim());
		string text = this.lengthCombo.Text.Trim();
		int value = Convert.ToInt32(text);
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// Unlike the other device calls here, PlayVoice takes no machine number.
			if (ConnectionForm.GetSerialDevice().PlayVoice(type, value))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.imd("Success", "Play Voice from " + type.ToString() + " to " + value.ToString(), "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref num);
				MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().PlayVoice(type, value))
		{
			this.Cursor = Cursors.Default;
			MessageDialog.imd("Success", "Play Voice from " + type.ToString() + " to " + value.ToString(), "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref num);
			MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
		}
		// Final reset; every branch above already restores the default cursor.
		this.Cursor = Cursors.Default;
	}
}
