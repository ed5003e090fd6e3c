/*
 * Sets up one data-entry dialog for a single device table. The constructor picks a branch from the
 * trimmed, lower-cased table name. That branch shows and relabels the generic labels and text
 * boxes the table needs, and sets their length limits, tooltips and KeyPress handlers. When Params
 * is given, it fills those boxes from "key=value" strings. DeviceType and Aux also pick
 * sub-layouts inside some branches and are kept in counter1 and counter2. Each loaded pair is also
 * appended, unchanged, to LogBuilder, so the log text follows the order in which a branch reads
 * its entries, not the order of the array.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

public sealed partial class MainForm4 : System.Windows.Forms.Form
{
	/// <summary>
	/// Requires a non-null TableName, because every comparison calls Trim on it. Params may be
	/// null, which leaves the boxes empty. Otherwise each Params[i] is an array whose element 0
	/// holds a "key=value" string, and most branches read those entries by fixed position. A
	/// shorter array throws IndexOutOfRangeException before the form finishes building. A table
	/// name matching no branch gets only the group title and commandMode set, and every optional
	/// control keeps its designer state.
	/// </summary>
	public MainForm4(int DeviceType, String TableName, string[][] Params, int Aux)
	{
		// commandMode holds an empty string while InitializeComponent runs and is replaced with
		// the table key three lines below.
		commandMode = "";
		// Every later statement reads or changes controls, tooltips or sizes that this call
		// creates, so it must stay ahead of them.
		InitializeComponent();
		// The title keeps the caller's casing and is only trimmed. For example, " FirstCard "
		// shows as "Table: FirstCard".
		detailsGroup.Text = "Table: " + TableName.Trim();
		// This is the same lower-cased, trimmed key that the branch tests below compare against.
		// With the example above it becomes "firstcard", so casing and surrounding spaces in
		// TableName never affect which layout is chosen.
		commandMode = TableName.Trim().ToLower();
		counter1 = DeviceType;
		counter2 = Aux;
		// Created fresh for each form. It stays empty when Params is null, because every Append
		// below sits inside a Params check.
		LogBuilder = new System.Text.StringBuilder();
		if (TableName.Trim().ToLower() == "firstcard")
		{
			// Three fields: DoorID, Pin and TimezoneID. Each is numeric and each gets the
			// FilterDigitKeys handler.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "DoorID";
			firstValueBox.Visible = true;
			// Two characters allow door numbers up to 99. The box does not check any narrower
			// range.
			firstValueBox.MaxLength = 2;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric");
			label3.Visible = true;
			label3.Text = "Pin";
			nameBox.Visible = true;
			nameBox.MaxLength = 9;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric");
			toolTip.SetToolTip(nameBox, "Format: Numeric");
			label2.Visible = true;
			label2.Text = "TimezoneID";
			passwordBox.Visible = true;
			passwordBox.MaxLength = 2;
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			// The tooltip gives 1–50, but MaxLength 2 still lets 51–99 through. Nothing in this
			// constructor checks the range.
			toolTip.SetToolTip(label2, "Format: Numeric (1-50)");
			toolTip.SetToolTip(passwordBox, "Format: Numeric (1-50)");
			// When Params is present it must have at least three entries, read in the order
			// DoorID, Pin, TimezoneID.
			if (!(Params == null))
			{
				// Each pair is logged with its key, then stripped for the box. Remove(0,
				// IndexOf("=") + 1) drops everything up to and including the first '='. For
				// example, "DoorID=3" has '=' at index 6, so 7 characters go and "3" remains. A
				// string with no '=' gives IndexOf -1, Remove(0, 0) removes nothing, and the whole
				// string lands in the box.
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				// The last pair gets an empty separator, so the log has tabs only between entries.
				LogBuilder.Append(Params[2][0] + "");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
			}
		}
		else if (TableName.Trim().ToLower() == "userauthorize")
		{
			// Same three-box layout as firstcard, but the fields sit in a different order:
			// AuthorizeDoorId, AuthorizeTimezoneId, then Pin. The Params positions follow that
			// order.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "AuthorizeDoorId";
			firstValueBox.Visible = true;
			// Two characters suit the tooltip's 1–15 door combination. The digit filter alone
			// still lets up to 99 through.
			firstValueBox.MaxLength = 2;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric, Number 1 to 15 --> LOCK combination");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric, Number 1 to 15 --> LOCK combination");
			// The door box shrinks to 94×20, and button5 is then made visible with a "Code List
			// ..." tooltip. The narrowed box and the button shown next appear as a pair in each
			// branch that uses this pattern.
			firstValueBox.Size = new Size(94, 20);
			button5.Visible = true;
			toolTip.SetToolTip(button5, "Code List ...");
			label3.Visible = true;
			label3.Text = "AuthorizeTimezoneId";
			nameBox.Visible = true;
			nameBox.MaxLength = 2;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric");
			toolTip.SetToolTip(nameBox, "Format: Numeric");
			label2.Visible = true;
			label2.Text = "Pin";
			passwordBox.Visible = true;
			passwordBox.MaxLength = 9;
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label2, "Format: Numeric");
			toolTip.SetToolTip(passwordBox, "Format: Numeric");
			// Three entries: [0] AuthorizeDoorId, [1] AuthorizeTimezoneId, [2] Pin.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
			}
		}
		else if (TableName.Trim().ToLower() == "fvtemplate")
		{
			// Up to seven fields. The last one, Fv_ID_Index, appears only when DeviceType is not
			// 102, so the expected Params count depends on the device.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "Size";
			firstValueBox.Visible = true;
			// Size gets a digit handler but no MaxLength here, so its length is whatever the
			// designer set.
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric");
			label3.Visible = true;
			label3.Text = "PIN2";
			nameBox.Visible = true;
			nameBox.MaxLength = 9;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric");
			toolTip.SetToolTip(nameBox, "Format: Numeric");
			label2.Visible = true;
			label2.Text = "FingerID";
			passwordBox.Visible = true;
			// One character matches the 0–9 FingerID range in the tooltip.
			passwordBox.MaxLength = 1;
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label2, "Format: Numeric (0 - 9)");
			toolTip.SetToolTip(passwordBox, "Format: Numeric (0 - 9)");
			fourthValueLabel.Visible = true;
			fourthValueLabel.Text = "Duress";
			// The Duress box (cardNoBox) gets neither a handler nor a length limit in this branch.
			cardNoBox.Visible = true;
			label16.Visible = true;
			label16.Text = "UserCode";
			groupBox.Visible = true;
			groupBox.MaxLength = 9;
			groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label16, "Format: Numeric");
			toolTip.SetToolTip(groupBox, "Format: Numeric");
			label15.Visible = true;
			label15.Text = "Fv";
			priorityBox.Visible = true;
			priorityBox.TextAlign = HorizontalAlignment.Left;
			// A 50000-character limit makes room for the template text, and left alignment keeps
			// its start visible.
			priorityBox.MaxLength = 50000;
			toolTip.SetToolTip(label15, "Format: Text");
			toolTip.SetToolTip(priorityBox, "Format: Text");
			// For DeviceType 102 the Fv_ID_Index label and box stay hidden, and the Params layout
			// has six entries instead of seven.
			if (DeviceType != 102)
			{
				label14.Visible = true;
				label14.Text = "Fv_ID_Index";
				startDateTimeBox.Visible = true;
				startDateTimeBox.MaxLength = 1;
				startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label14, "Format: Numeric (0 - 9)");
				toolTip.SetToolTip(startDateTimeBox, "Format: Numeric (0 - 9)");
			}
			// Positions: [0] Size, [1] PIN2, [2] FingerID, [3] Duress, [4] UserCode, [5] Fv, and,
			// except for DeviceType 102, [6] Fv_ID_Index.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "\t");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[3][0] + "\t");
				cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[4][0] + "\t");
				groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
				// Fv is put in its box before its log entry is written. The entry is logged inside
				// the device check below, so Fv still comes before Fv_ID_Index in the log.
				priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
				if (DeviceType != 102)
				{
					// With Fv_ID_Index present, Fv is followed by a tab and the final pair ends
					// with a space.
					LogBuilder.Append(Params[5][0] + "\t");
					LogBuilder.Append(Params[6][0] + " ");
					startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
				}
				else
				{
					// For DeviceType 102, Fv is the final pair and ends with a single space
					// instead of a tab.
					LogBuilder.Append(Params[5][0] + " ");
				}
			}
		}
		else if (TableName.Trim().ToLower() == "holiday")
		{
			// Three fields: Holiday date, HolidayType and Loop, each one numeric.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "Holiday";
			firstValueBox.Visible = true;
			// Eight characters hold a date in the YYYYMMDD form named in the tooltip. Only the key
			// handler limits the content.
			firstValueBox.MaxLength = 8;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric, YYYYMMDD");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric, YYYYMMDD");
			label3.Visible = true;
			label3.Text = "HolidayType";
			nameBox.Visible = true;
			// One digit holds the type. The tooltip allows 1, 2 or 3, but the box accepts any
			// single digit.
			nameBox.MaxLength = 1;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric. Number 1, 2 or 3");
			toolTip.SetToolTip(nameBox, "Format: Numeric. Number 1, 2 or 3");
			label2.Visible = true;
			label2.Text = "Loop";
			passwordBox.Visible = true;
			// One digit holds the loop flag. The tooltip gives 1 for yearly and 2 for not yearly,
			// and the box does not enforce that choice.
			passwordBox.MaxLength = 1;
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label2, "Format: Numeric. Number 1: Loop By Year, Number 2: Not loop by Year");
			toolTip.SetToolTip(passwordBox, "Format: Numeric. Number 1: Loop By Year, Number 2: Not loop by Year");
			// Three entries: [0] Holiday, [1] HolidayType, [2] Loop.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
			}
		}
		else if (TableName.Trim().ToLower() == "inoutfun")
		{
			// Seven fields. Two of them, InAddr and OutAddr, take their meaning from other fields
			// (EventType and OutType), and the constructor does not cross-check them.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "EventType";
			firstValueBox.Visible = true;
			// Three digits fit the tooltip's 0–255 range, but values up to 999 can still be typed.
			firstValueBox.MaxLength = 3;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric (0 - 255)");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric (0 - 255)");
			// Narrowed so that button5, shown next with a "Code List ..." tooltip, fits beside the
			// EventType box.
			firstValueBox.Size = new Size(94, 20);
			button5.Visible = true;
			toolTip.SetToolTip(button5, "Code List ...");
			label3.Visible = true;
			label3.Text = "InAddr";
			nameBox.Visible = true;
			nameBox.MaxLength = 1;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			// For EventType 220 or 221, the InAddr digit picks an auxiliary input; for any other
			// EventType it picks a door. In both cases 0 means "any".
			toolTip.SetToolTip(label3, "Format: Numeric.\nFor EventType = 220/221 --> 0: Any Aux Input, 1: Aux Inp. 1, 2: Aux Inp. 2, 3: Aux Inp. 3, 4: Aux Inp. 4\nFor EventType != 220/221 --> 0: Any Door, 1: Door 1, 2: Door 2, 3: Door 3, 4: Door 4");
			toolTip.SetToolTip(nameBox, "Format: Numeric.\nFor EventType = 220/221 --> 0: Any Aux Input, 1: Aux Inp. 1, 2: Aux Inp. 2, 3: Aux Inp. 3, 4: Aux Inp. 4\nFor EventType != 220/221 --> 0: Any Door, 1: Door 1, 2: Door 2, 3: Door 3, 4: Door 4");
			label2.Visible = true;
			label2.Text = "Index";
			passwordBox.Visible = true;
			// Index has a digit handler but no MaxLength set here.
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label2, "Format: Numeric");
			toolTip.SetToolTip(passwordBox, "Format: Numeric");
			fourthValueLabel.Visible = true;
			fourthValueLabel.Text = "OutAddr";
			cardNoBox.Visible = true;
			cardNoBox.MaxLength = 1;
			cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			// For OutType 0, the OutAddr digit names a lock (1–4); for OutType 1 it names an
			// auxiliary output (1–6). Only one digit is accepted.
			toolTip.SetToolTip(fourthValueLabel, "Format: Numeric.\nFor OutType = 0 --> 1: Lock 1, 2: Lock 2, 3: Lock 3, 4: Lock 4.\nFor OutType = 1 --> 1: AO 1, 2: AO 2, 3: AO 3, 4: AO 4, 5: AO 5, 6: AO 6");
			toolTip.SetToolTip(cardNoBox, "Format: Numeric.\nFor OutType = 0 --> 1: Lock 1, 2: Lock 2, 3: Lock 3, 4: Lock 4.\nFor OutType = 1 --> 1: AO 1, 2: AO 2, 3: AO 3, 4: AO 4, 5: AO 5, 6: AO 6");
			label16.Visible = true;
			label16.Text = "OutTime";
			// OutTime is marked as text and gets no key handler, so any characters can be entered.
			groupBox.Visible = true;
			toolTip.SetToolTip(label16, "Format: Text");
			toolTip.SetToolTip(groupBox, "Format: Text");
			label15.Visible = true;
			label15.Text = "OutType";
			priorityBox.Visible = true;
			// OutType is one digit. The tooltip allows only 0 or 1, and other digits are not
			// rejected here.
			priorityBox.MaxLength = 1;
			priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label15, "Format: Numeric. 0: OutAddr used for Lock, 1: OutAddr used for Auxiliary Output");
			toolTip.SetToolTip(priorityBox, "Format: Numeric. 0: OutAddr used for Lock, 1: OutAddr used for Auxiliary Output");
			label14.Visible = true;
			label14.Text = "Reserved";
			// Reserved is free text with no handler or limit set here.
			startDateTimeBox.Visible = true;
			toolTip.SetToolTip(label14, "Format: Text");
			toolTip.SetToolTip(startDateTimeBox, "Format: Text");
			// Seven entries: [0] EventType, [1] InAddr, [2] Index, [3] OutAddr, [4] OutTime, [5]
			// OutType, [6] Reserved.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "\t");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[3][0] + "\t");
				cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[4][0] + "\t");
				groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[5][0] + "\t");
				priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[6][0] + "");
				startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
			}
		}
		else if (TableName.Trim().ToLower() == "multimcard")
		{
			// DoorId and Index are read by position. Group1 to Group5 are matched by key, so they
			// may appear in any order or be left out.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "DoorId";
			firstValueBox.Visible = true;
			firstValueBox.MaxLength = 2;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric");
			label3.Visible = true;
			label3.Text = "Index";
			nameBox.Visible = true;
			// Index gets a digit handler but no MaxLength here.
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric");
			toolTip.SetToolTip(nameBox, "Format: Numeric");
			label16.Visible = true;
			// Group1 through Group5 each get a MidnightBlue label, a two-digit limit and a digit
			// handler.
			label16.ForeColor = Color.MidnightBlue;
			label16.Text = "Group1";
			groupBox.Visible = true;
			groupBox.MaxLength = 2;
			groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label16, "Format: Numeric");
			toolTip.SetToolTip(groupBox, "Format: Numeric");
			label15.Visible = true;
			label15.ForeColor = Color.MidnightBlue;
			label15.Text = "Group2";
			priorityBox.Visible = true;
			priorityBox.MaxLength = 2;
			priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label15, "Format: Numeric");
			toolTip.SetToolTip(priorityBox, "Format: Numeric");
			label14.Visible = true;
			label14.ForeColor = Color.MidnightBlue;
			label14.Text = "Group3";
			startDateTimeBox.Visible = true;
			startDateTimeBox.MaxLength = 2;
			startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label14, "Format: Numeric");
			toolTip.SetToolTip(startDateTimeBox, "Format: Numeric");
			endTimeLabel.Visible = true;
			endTimeLabel.ForeColor = Color.MidnightBlue;
			endTimeLabel.Text = "Group4";
			endDateTimeBox.Visible = true;
			endDateTimeBox.MaxLength = 2;
			endDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(endTimeLabel, "Format: Numeric");
			toolTip.SetToolTip(endDateTimeBox, "Format: Numeric");
			fifthValueLabel.Visible = true;
			fifthValueLabel.ForeColor = Color.MidnightBlue;
			fifthValueLabel.Text = "Group5";
			fifthValueBox.Visible = true;
			fifthValueBox.MaxLength = 2;
			fifthValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(fifthValueLabel, "Format: Numeric");
			toolTip.SetToolTip(fifthValueBox, "Format: Numeric");
			// Only entries [0] DoorId and [1] Index are required. Anything after them is scanned
			// for group keys.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				// Index is logged with no separator, so the first group entry that follows is
				// joined directly to it in the log text.
				LogBuilder.Append(Params[1][0] + "");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				// With exactly two entries the loop is skipped and every group box stays empty.
				if (Params.Length >= 3)
				{
					// Scans every entry from index 2 to the end. Entries whose key matches no
					// group are ignored.
					for (int i = 2; i < Params.Length; i++)
					{
						// Null or empty entries are skipped before any StartsWith call.
						if (!(string.IsNullOrEmpty(Params[i][0])))
						{
							// Keys compare case-sensitively, so "group1=2" fills nothing. If a key
							// appears twice, both are logged, and the later value overwrites the
							// box.
							if (Params[i][0].StartsWith("Group1="))
							{
								LogBuilder.Append("Group1=" + Params[i][0] + "\t");
								groupBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
							}
							if (Params[i][0].StartsWith("Group2="))
							{
								LogBuilder.Append("Group2=" + Params[i][0] + "\t");
								priorityBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
							}
							if (Params[i][0].StartsWith("Group3="))
							{
								LogBuilder.Append("Group3=" + Params[i][0] + "\t");
								startDateTimeBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
							}
							if (Params[i][0].StartsWith("Group4="))
							{
								LogBuilder.Append("Group4=" + Params[i][0] + "\t");
								endDateTimeBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
							}
							// Any entry that is not Group5 moves on to the next index here. A
							// Group5 entry falls through to be logged and placed.
							if (!(Params[i][0].StartsWith("Group5=")))
							{
								continue;
							}
							LogBuilder.Append("Group5=" + Params[i][0] + "\t");
							fifthValueBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
							continue;
						}
						continue;
					}
				}
			}
		}
		else if (TableName.Trim().ToLower() == "pers_biotemplate")
		{
			// Ten fixed-position fields. The last one, Tmp, holds long text in an enlarged
			// multi-line box.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "Pin";
			firstValueBox.Visible = true;
			firstValueBox.MaxLength = 9;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric");
			label3.Visible = true;
			label3.Text = "Valid";
			nameBox.Visible = true;
			// Valid is one digit. The tooltip gives 0–1, and other digits are not rejected here.
			nameBox.MaxLength = 1;
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric (0 - 1)");
			toolTip.SetToolTip(nameBox, "Format: Numeric (0 - 1)");
			label2.Visible = true;
			label2.Text = "Duress";
			// The Duress box is shown without a handler or length limit in this branch.
			passwordBox.Visible = true;
			fourthValueLabel.Visible = true;
			fourthValueLabel.Text = "Type";
			cardNoBox.Visible = true;
			cardNoBox.MaxLength = 1;
			cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(fourthValueLabel, "Format: Numeric");
			toolTip.SetToolTip(cardNoBox, "Format: Numeric");
			label16.Visible = true;
			label16.Text = "MajorVer";
			groupBox.Visible = true;
			groupBox.MaxLength = 2;
			groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label16, "Format: Numeric");
			toolTip.SetToolTip(groupBox, "Format: Numeric");
			label15.Visible = true;
			label15.Text = "MinorVer";
			priorityBox.Visible = true;
			priorityBox.MaxLength = 2;
			priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label15, "Format: Numeric");
			toolTip.SetToolTip(priorityBox, "Format: Numeric");
			label14.Visible = true;
			label14.Text = "Format";
			// Format is shown with no handler or limit, unlike the numeric fields around it.
			startDateTimeBox.Visible = true;
			endTimeLabel.Visible = true;
			endTimeLabel.Text = "No";
			endDateTimeBox.Visible = true;
			endDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(endTimeLabel, "Format: Numeric");
			toolTip.SetToolTip(endDateTimeBox, "Format: Numeric");
			fifthValueLabel.Visible = true;
			fifthValueLabel.Text = "Index";
			fifthValueBox.Visible = true;
			fifthValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(fifthValueLabel, "Format: Numeric");
			toolTip.SetToolTip(fifthValueBox, "Format: Numeric");
			label11.Visible = true;
			label11.Text = "Tmp";
			textBox11.Visible = true;
			textBox11.TextAlign = HorizontalAlignment.Left;
			textBox11.MaxLength = 50000;
			// Width becomes three times the current width plus 12, and height becomes 18 times the
			// current height. For a box 94 wide and 20 high, that gives 294 by 360.
			textBox11.Size = new Size(textBox11.Width * 3 + 12, textBox11.Height * 18);
			// counter3 is set only in this branch of the constructor. Every other layout leaves it
			// as it was.
			counter3 = -340;
			// Multiline lets the enlarged Tmp box show the template across several lines instead
			// of one.
			textBox11.Multiline = true;
			toolTip.SetToolTip(label11, "Format: Text");
			toolTip.SetToolTip(textBox11, "Format: Text");
			// Ten entries: [0] Pin, [1] Valid, [2] Duress, [3] Type, [4] MajorVer, [5] MinorVer,
			// [6] Format, [7] No, [8] Index, [9] Tmp.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "\t");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[3][0] + "\t");
				cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[4][0] + "\t");
				groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[5][0] + "\t");
				priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[6][0] + "\t");
				startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
				// From No onward, pairs are separated by a space instead of a tab. Tmp also ends
				// with a space.
				LogBuilder.Append(Params[7][0] + " ");
				endDateTimeBox.Text = Params[7][0].Remove(0, Params[7][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[8][0] + " ");
				fifthValueBox.Text = Params[8][0].Remove(0, Params[8][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[9][0] + " ");
				// Only the first '=' is removed, so a value that itself contains '=' stays whole.
				// For example, "Tmp=ab==" becomes "ab==".
				textBox11.Text = Params[9][0].Remove(0, Params[9][0].IndexOf("=") + 1);
			}
		}
		else if (TableName.Trim().ToLower() == "ssrface7")
		{
			// Eight fixed-position fields, ending with the Face text.
			hintLabel.Text = "";
			firstValueLabel.Visible = true;
			firstValueLabel.Text = "Size";
			firstValueBox.Visible = true;
			firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
			toolTip.SetToolTip(firstValueBox, "Format: Numeric");
			label3.Visible = true;
			label3.Text = "FaceID";
			nameBox.Visible = true;
			// FaceID has a digit handler but no MaxLength here.
			nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label3, "Format: Numeric");
			toolTip.SetToolTip(nameBox, "Format: Numeric");
			label2.Visible = true;
			label2.Text = "Valid";
			passwordBox.Visible = true;
			passwordBox.MaxLength = 1;
			passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label2, "Format: Numeric (0 - 1)");
			toolTip.SetToolTip(passwordBox, "Format: Numeric (0 - 1)");
			fourthValueLabel.Visible = true;
			fourthValueLabel.Text = "Reserved";
			// Reserved and ActiveTime are shown without handlers, limits or tooltips in this
			// branch.
			cardNoBox.Visible = true;
			label16.Visible = true;
			label16.Text = "ActiveTime";
			groupBox.Visible = true;
			label15.Visible = true;
			label15.Text = "VfCount";
			priorityBox.Visible = true;
			// VfCount has a digit handler but no length limit here.
			priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label15, "Format: Numeric");
			toolTip.SetToolTip(priorityBox, "Format: Numeric");
			label14.Visible = true;
			label14.Text = "Pin";
			startDateTimeBox.Visible = true;
			startDateTimeBox.MaxLength = 9;
			startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
			toolTip.SetToolTip(label14, "Format: Numeric");
			toolTip.SetToolTip(startDateTimeBox, "Format: Numeric");
			endTimeLabel.Visible = true;
			endTimeLabel.Text = "Face";
			endDateTimeBox.Visible = true;
			endDateTimeBox.TextAlign = HorizontalAlignment.Left;
			// Face uses the same 50000-character, left-aligned setup as the other long text fields
			// in this form.
			endDateTimeBox.MaxLength = 50000;
			toolTip.SetToolTip(endTimeLabel, "Format: Text");
			toolTip.SetToolTip(endDateTimeBox, "Format: Text");
			// Eight entries: [0] Size, [1] FaceID, [2] Valid, [3] Reserved, [4] ActiveTime, [5]
			// VfCount, [6] Pin, [7] Face.
			if (!(Params == null))
			{
				LogBuilder.Append(Params[0][0] + "\t");
				firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[1][0] + "\t");
				nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[2][0] + "\t");
				passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[3][0] + "\t");
				cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[4][0] + "\t");
				groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[5][0] + "\t");
				priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[6][0] + "\t");
				startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
				LogBuilder.Append(Params[7][0] + " ");
				endDateTimeBox.Text = Params[7][0].Remove(0, Params[7][0].IndexOf("=") + 1);
			}
		}
		else
		{
			// The remaining tables are tested inside this else block. Any name that matches none
			// of them falls through with no layout change.
			if (TableName.Trim().ToLower() == "timezone")
			{
				// The timezone layout uses 31 numeric boxes: TimeZoneId plus three packed time
				// ranges for each weekday and for each of three holiday types. Each time box is
				// narrowed to 94×20 and paired with a button made visible right after it.
				hintLabel.Text = "";
				// The tooltip's worked example checks out. 8:30 becomes 8*100+30 = 830 = 0x33E,
				// and 12:30 becomes 1230 = 0x4CE. Then 830*65536 + 1230 = 54396110, which is
				// 0x033E04CE. The start time sits in the high 16 bits and the end time in the low
				// 16.
				string multilineText = "Formula: (hour * 100 + minute) << 16 + (hour * 100 + minute)\n";
				multilineText = multilineText + "Example: Set 8:30–12:30 --> 8:30 → 8 * 100 + 30 → 33E, 12:30 → 12 * 100 + 30 → 4CE\n";
				multilineText = multilineText + "--> 033E04CE (Hex) --> Final Number: 54396110 (Decimal)";
				firstValueLabel.Visible = true;
				firstValueLabel.Text = "TimeZoneId";
				firstValueBox.Visible = true;
				// Two digits hold the 1–50 TimeZoneId. The range itself is not checked here.
				firstValueBox.MaxLength = 2;
				firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(firstValueLabel, "Format: Numeric (1-50)");
				toolTip.SetToolTip(firstValueBox, "Format: Numeric (1-50)");
				label3.Visible = true;
				label3.Text = "MonTime1";
				nameBox.Visible = true;
				// Nine digits cover every packed value. The largest range, 23:59–23:59, is
				// 2359*65536 + 2359 = 154601783. The key filter passes
				// digits only and does not check the packed value.
				nameBox.MaxLength = 9;
				nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label3, multilineText);
				toolTip.SetToolTip(nameBox, multilineText);
				nameBox.Size = new Size(94, 20);
				button8.Visible = true;
				label2.Visible = true;
				label2.Text = "MonTime2";
				passwordBox.Visible = true;
				passwordBox.MaxLength = 9;
				passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label2, multilineText);
				toolTip.SetToolTip(passwordBox, multilineText);
				passwordBox.Size = new Size(94, 20);
				// The on-screen rows run Monday to Sunday and then the three holiday types, but
				// the Params layout further down follows a different order.
				button7.Visible = true;
				fourthValueLabel.Visible = true;
				fourthValueLabel.Text = "MonTime3";
				cardNoBox.Visible = true;
				cardNoBox.MaxLength = 9;
				cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(fourthValueLabel, multilineText);
				toolTip.SetToolTip(cardNoBox, multilineText);
				cardNoBox.Size = new Size(94, 20);
				button6.Visible = true;
				label15.Visible = true;
				label15.Text = "TueTime1";
				priorityBox.Visible = true;
				priorityBox.MaxLength = 9;
				priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label15, multilineText);
				toolTip.SetToolTip(priorityBox, multilineText);
				priorityBox.Size = new Size(94, 20);
				button11.Visible = true;
				label14.Visible = true;
				label14.Text = "TueTime2";
				startDateTimeBox.Visible = true;
				startDateTimeBox.MaxLength = 9;
				startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label14, multilineText);
				toolTip.SetToolTip(startDateTimeBox, multilineText);
				startDateTimeBox.Size = new Size(94, 20);
				button10.Visible = true;
				endTimeLabel.Visible = true;
				endTimeLabel.Text = "TueTime3";
				endDateTimeBox.Visible = true;
				endDateTimeBox.MaxLength = 9;
				endDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(endTimeLabel, multilineText);
				toolTip.SetToolTip(endDateTimeBox, multilineText);
				endDateTimeBox.Size = new Size(94, 20);
				button9.Visible = true;
				label11.Visible = true;
				label11.Text = "WedTime1";
				textBox11.Visible = true;
				textBox11.MaxLength = 9;
				textBox11.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label11, multilineText);
				toolTip.SetToolTip(textBox11, multilineText);
				textBox11.Size = new Size(94, 20);
				button19.Visible = true;
				label10.Visible = true;
				label10.Text = "WedTime2";
				textBox10.Visible = true;
				textBox10.MaxLength = 9;
				textBox10.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label10, multilineText);
				toolTip.SetToolTip(textBox10, multilineText);
				textBox10.Size = new Size(94, 20);
				button18.Visible = true;
				label9.Visible = true;
				label9.Text = "WedTime3";
				textBox9.Visible = true;
				textBox9.MaxLength = 9;
				textBox9.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label9, multilineText);
				toolTip.SetToolTip(textBox9, multilineText);
				textBox9.Size = new Size(94, 20);
				button17.Visible = true;
				label7.Visible = true;
				label7.Text = "ThuTime1";
				textBox7.Visible = true;
				textBox7.MaxLength = 9;
				textBox7.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label7, multilineText);
				toolTip.SetToolTip(textBox7, multilineText);
				textBox7.Size = new Size(94, 20);
				button15.Visible = true;
				label6.Visible = true;
				label6.Text = "ThuTime2";
				textBox6.Visible = true;
				textBox6.MaxLength = 9;
				textBox6.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label6, multilineText);
				toolTip.SetToolTip(textBox6, multilineText);
				textBox6.Size = new Size(94, 20);
				button14.Visible = true;
				label5.Visible = true;
				label5.Text = "ThuTime3";
				textBox5.Visible = true;
				textBox5.MaxLength = 9;
				textBox5.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label5, multilineText);
				toolTip.SetToolTip(textBox5, multilineText);
				textBox5.Size = new Size(94, 20);
				button13.Visible = true;
				label31.Visible = true;
				label31.Text = "FriTime1";
				// The control names do not match the labels. holiday3Time1Box shows FriTime1, and
				// fridayTime1Box and fridayTime2Box show FriTime2 and FriTime3. Go by the label
				// text when mapping fields.
				holiday3Time1Box.Visible = true;
				holiday3Time1Box.MaxLength = 9;
				holiday3Time1Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label31, multilineText);
				toolTip.SetToolTip(holiday3Time1Box, multilineText);
				holiday3Time1Box.Size = new Size(94, 20);
				button27.Visible = true;
				label30.Visible = true;
				label30.Text = "FriTime2";
				fridayTime1Box.Visible = true;
				fridayTime1Box.MaxLength = 9;
				fridayTime1Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label30, multilineText);
				toolTip.SetToolTip(fridayTime1Box, multilineText);
				fridayTime1Box.Size = new Size(94, 20);
				button26.Visible = true;
				label29.Visible = true;
				label29.Text = "FriTime3";
				fridayTime2Box.Visible = true;
				fridayTime2Box.MaxLength = 9;
				fridayTime2Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label29, multilineText);
				toolTip.SetToolTip(fridayTime2Box, multilineText);
				fridayTime2Box.Size = new Size(94, 20);
				button25.Visible = true;
				label27.Visible = true;
				label27.Text = "SatTime1";
				saturdayTime1Box.Visible = true;
				saturdayTime1Box.MaxLength = 9;
				saturdayTime1Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				// Here the box is resized and its button shown before the tooltips are set. That
				// order has no effect on the result.
				saturdayTime1Box.Size = new Size(94, 20);
				button23.Visible = true;
				toolTip.SetToolTip(label27, multilineText);
				toolTip.SetToolTip(saturdayTime1Box, multilineText);
				label26.Visible = true;
				label26.Text = "SatTime2";
				saturdayTime2Box.Visible = true;
				saturdayTime2Box.MaxLength = 9;
				saturdayTime2Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label26, multilineText);
				toolTip.SetToolTip(saturdayTime2Box, multilineText);
				saturdayTime2Box.Size = new Size(94, 20);
				button22.Visible = true;
				label25.Visible = true;
				label25.Text = "SatTime3";
				saturdayTime3Box.Visible = true;
				saturdayTime3Box.MaxLength = 9;
				saturdayTime3Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label25, multilineText);
				toolTip.SetToolTip(saturdayTime3Box, multilineText);
				saturdayTime3Box.Size = new Size(94, 20);
				button21.Visible = true;
				label23.Visible = true;
				label23.Text = "SunTime1";
				sundayTime1Box2.Visible = true;
				sundayTime1Box2.MaxLength = 9;
				sundayTime1Box2.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label23, multilineText);
				toolTip.SetToolTip(sundayTime1Box2, multilineText);
				sundayTime1Box2.Size = new Size(94, 20);
				button40.Visible = true;
				label22.Visible = true;
				label22.Text = "SunTime2";
				sundayTime2Box2.Visible = true;
				sundayTime2Box2.MaxLength = 9;
				sundayTime2Box2.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label22, multilineText);
				toolTip.SetToolTip(sundayTime2Box2, multilineText);
				sundayTime2Box2.Size = new Size(94, 20);
				button39.Visible = true;
				label21.Visible = true;
				label21.Text = "SunTime3";
				sundayTime2Box.Visible = true;
				sundayTime2Box.MaxLength = 9;
				sundayTime2Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label21, multilineText);
				toolTip.SetToolTip(sundayTime2Box, multilineText);
				sundayTime2Box.Size = new Size(94, 20);
				button38.Visible = true;
				label19.Visible = true;
				label19.Text = "Hol1Time1";
				// holiday1Time1Box to holiday1Time3Box and holiday2Time1Row to holiday2Time3Box
				// show Hol1 and Hol2 as their labels say. holiday2Time1Box, holiday3Time2Value and
				// holiday3Time3Box further down show Hol3Time1–3.
				holiday1Time1Box.Visible = true;
				holiday1Time1Box.MaxLength = 9;
				holiday1Time1Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label19, multilineText);
				toolTip.SetToolTip(holiday1Time1Box, multilineText);
				holiday1Time1Box.Size = new Size(94, 20);
				button36.Visible = true;
				label18.Visible = true;
				label18.Text = "Hol1Time2";
				holiday1Time2Box.Visible = true;
				holiday1Time2Box.MaxLength = 9;
				holiday1Time2Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label18, multilineText);
				toolTip.SetToolTip(holiday1Time2Box, multilineText);
				holiday1Time2Box.Size = new Size(94, 20);
				button35.Visible = true;
				label17.Visible = true;
				label17.Text = "Hol1Time3";
				holiday1Time3Box.Visible = true;
				holiday1Time3Box.MaxLength = 9;
				holiday1Time3Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label17, multilineText);
				toolTip.SetToolTip(holiday1Time3Box, multilineText);
				holiday1Time3Box.Size = new Size(94, 20);
				button34.Visible = true;
				label39.Visible = true;
				label39.Text = "Hol2Time1";
				holiday2Time1Row.Visible = true;
				holiday2Time1Row.MaxLength = 9;
				holiday2Time1Row.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label39, multilineText);
				toolTip.SetToolTip(holiday2Time1Row, multilineText);
				holiday2Time1Row.Size = new Size(94, 20);
				button32.Visible = true;
				label38.Visible = true;
				label38.Text = "Hol2Time2";
				holiday2Time2Row.Visible = true;
				holiday2Time2Row.MaxLength = 9;
				holiday2Time2Row.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label38, multilineText);
				toolTip.SetToolTip(holiday2Time2Row, multilineText);
				holiday2Time2Row.Size = new Size(94, 20);
				button31.Visible = true;
				label37.Visible = true;
				label37.Text = "Hol2Time3";
				holiday2Time3Box.Visible = true;
				holiday2Time3Box.MaxLength = 9;
				holiday2Time3Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label37, multilineText);
				toolTip.SetToolTip(holiday2Time3Box, multilineText);
				holiday2Time3Box.Size = new Size(94, 20);
				button30.Visible = true;
				label35.Visible = true;
				label35.Text = "Hol3Time1";
				holiday2Time1Box.Visible = true;
				holiday2Time1Box.MaxLength = 9;
				holiday2Time1Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label35, multilineText);
				toolTip.SetToolTip(holiday2Time1Box, multilineText);
				holiday2Time1Box.Size = new Size(94, 20);
				button44.Visible = true;
				label34.Visible = true;
				label34.Text = "Hol3Time2";
				holiday3Time2Value.Visible = true;
				holiday3Time2Value.MaxLength = 9;
				holiday3Time2Value.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label34, multilineText);
				toolTip.SetToolTip(holiday3Time2Value, multilineText);
				holiday3Time2Value.Size = new Size(94, 20);
				button43.Visible = true;
				label33.Visible = true;
				label33.Text = "Hol3Time3";
				holiday3Time3Box.Visible = true;
				holiday3Time3Box.MaxLength = 9;
				holiday3Time3Box.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label33, multilineText);
				toolTip.SetToolTip(holiday3Time3Box, multilineText);
				holiday3Time3Box.Size = new Size(94, 20);
				button42.Visible = true;
				// Exactly 31 entries, read by label: [0–2] Fri, [3–5] Hol1, [6–8] Hol2, [9–11]
				// Hol3, [12–14] Mon, [15–17] Sat, [18–20] Sun, [21–23] Thu, [24–26] Tue, [27–29]
				// Wed, [30] TimeZoneId.
				if (!(Params == null))
				{
					LogBuilder.Append(Params[0][0] + "\t");
					// Entry 0 is FriTime1 and goes into holiday3Time1Box, because that control
					// carries the FriTime1 label.
					holiday3Time1Box.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[1][0] + "\t");
					fridayTime1Box.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[2][0] + "\t");
					fridayTime2Box.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[3][0] + "\t");
					holiday1Time1Box.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[4][0] + "\t");
					holiday1Time2Box.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[5][0] + "\t");
					holiday1Time3Box.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[6][0] + "\t");
					holiday2Time1Row.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[7][0] + "\t");
					holiday2Time2Row.Text = Params[7][0].Remove(0, Params[7][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[8][0] + "\t");
					holiday2Time3Box.Text = Params[8][0].Remove(0, Params[8][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[9][0] + "\t");
					// Entry 9 starts the Hol3 group. holiday2Time1Box is the box labelled
					// Hol3Time1.
					holiday2Time1Box.Text = Params[9][0].Remove(0, Params[9][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[10][0] + "\t");
					holiday3Time2Value.Text = Params[10][0].Remove(0, Params[10][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[11][0] + "\t");
					holiday3Time3Box.Text = Params[11][0].Remove(0, Params[11][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[12][0] + "\t");
					// Entries 12–14 are the Monday ranges and go into the first three boxes of the
					// layout.
					nameBox.Text = Params[12][0].Remove(0, Params[12][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[13][0] + "\t");
					passwordBox.Text = Params[13][0].Remove(0, Params[13][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[14][0] + "\t");
					cardNoBox.Text = Params[14][0].Remove(0, Params[14][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[15][0] + "\t");
					saturdayTime1Box.Text = Params[15][0].Remove(0, Params[15][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[16][0] + "\t");
					saturdayTime2Box.Text = Params[16][0].Remove(0, Params[16][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[17][0] + "\t");
					saturdayTime3Box.Text = Params[17][0].Remove(0, Params[17][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[18][0] + "\t");
					sundayTime1Box2.Text = Params[18][0].Remove(0, Params[18][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[19][0] + "\t");
					sundayTime2Box2.Text = Params[19][0].Remove(0, Params[19][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[20][0] + "\t");
					sundayTime2Box.Text = Params[20][0].Remove(0, Params[20][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[21][0] + "\t");
					// Entries 21–23 are Thursday, held by textBox7, textBox6 and textBox5.
					textBox7.Text = Params[21][0].Remove(0, Params[21][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[22][0] + "\t");
					textBox6.Text = Params[22][0].Remove(0, Params[22][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[23][0] + "\t");
					textBox5.Text = Params[23][0].Remove(0, Params[23][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[24][0] + "\t");
					// Entries 24–26 are Tuesday and reuse priorityBox, startDateTimeBox and
					// endDateTimeBox, which this layout relabels as TueTime1–3.
					priorityBox.Text = Params[24][0].Remove(0, Params[24][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[25][0] + "\t");
					startDateTimeBox.Text = Params[25][0].Remove(0, Params[25][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[26][0] + "\t");
					endDateTimeBox.Text = Params[26][0].Remove(0, Params[26][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[27][0] + "\t");
					textBox11.Text = Params[27][0].Remove(0, Params[27][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[28][0] + "\t");
					textBox10.Text = Params[28][0].Remove(0, Params[28][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[29][0] + "\t");
					textBox9.Text = Params[29][0].Remove(0, Params[29][0].IndexOf("=") + 1);
					// TimeZoneId comes last in Params and is the only pair followed by a line
					// break in the log.
					LogBuilder.Append(Params[30][0] + "\r\n");
					firstValueBox.Text = Params[30][0].Remove(0, Params[30][0].IndexOf("=") + 1);
				}
			}
			else if (TableName.Trim().ToLower() == "templatev10")
			{
				// hintLabel is not cleared in this branch, so it keeps whatever text it already
				// had.
				firstValueLabel.Visible = true;
				firstValueLabel.Text = "EndTag";
				// EndTag is shown without a handler, limit or tooltip.
				firstValueBox.Visible = true;
				label3.Visible = true;
				label3.Text = "FingerID";
				nameBox.Visible = true;
				nameBox.MaxLength = 1;
				nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label3, "Format: Numeric (0 - 9)");
				toolTip.SetToolTip(nameBox, "Format: Numeric (0 - 9)");
				label2.Visible = true;
				label2.Text = "Pin";
				passwordBox.Visible = true;
				// Pin allows nine digits, the same limit the other Pin and PIN2 boxes use.
				passwordBox.MaxLength = 9;
				passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label2, "Format: Numeric");
				toolTip.SetToolTip(passwordBox, "Format: Numeric");
				fourthValueLabel.Visible = true;
				fourthValueLabel.Text = "Resverd";
				// The box labelled "Resverd" gets no handler or limit.
				cardNoBox.Visible = true;
				label16.Visible = true;
				label16.Text = "Size";
				groupBox.Visible = true;
				// Size has a digit handler but no MaxLength here.
				groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label16, "Format: Numeric");
				toolTip.SetToolTip(groupBox, "Format: Numeric");
				label15.Visible = true;
				label15.Text = "Template";
				priorityBox.Visible = true;
				priorityBox.TextAlign = HorizontalAlignment.Left;
				priorityBox.MaxLength = 50000;
				toolTip.SetToolTip(label15, "Format: Text");
				toolTip.SetToolTip(priorityBox, "Format: Text");
				label14.Visible = true;
				label14.Text = "Valid";
				startDateTimeBox.Visible = true;
				// Valid is one digit. The tooltip gives 0–1.
				startDateTimeBox.MaxLength = 1;
				startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label14, "Format: Numeric (0 - 1)");
				toolTip.SetToolTip(startDateTimeBox, "Format: Numeric (0 - 1)");
				endTimeLabel.Visible = true;
				endTimeLabel.Text = "UID";
				endDateTimeBox.Visible = true;
				endDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(endTimeLabel, "Format: Numeric");
				toolTip.SetToolTip(endDateTimeBox, "Format: Numeric");
				// Eight entries: [0] EndTag, [1] FingerID, [2] Pin, [3] the reserved field, [4]
				// Size, [5] Template, [6] Valid, [7] UID.
				if (!(Params == null))
				{
					LogBuilder.Append(Params[0][0] + "\t");
					firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[1][0] + "\t");
					nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[2][0] + "\t");
					passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[3][0] + "\t");
					cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[4][0] + "\t");
					groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[5][0] + "\t");
					priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[6][0] + "\t");
					startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[7][0] + "");
					endDateTimeBox.Text = Params[7][0].Remove(0, Params[7][0].IndexOf("=") + 1);
				}
			}
			else if (TableName.Trim().ToLower() == "transaction")
			{
				// The warning is written first, and each Aux case adds to it with +=. For an
				// unhandled Aux, the form closes before anything is added.
				hintLabel.Text = "WARNING: The Data send to Device can be inconsistent. Fields relations are not validated on Device.\n";
				// Aux 7 uses seven fixed-position fields. Aux 10 uses two fixed fields followed by
				// keyed entries.
				if (Aux == 7)
				{
					// This text describes what the device does with a Pin that already exists or
					// is new. The form itself sends nothing here.
					hintLabel.Text += "For existent 'Pin', it will modify all previous Logs for same 'Pin', with same Information.\nFor new 'Pin' in Attendance Logs, a new Log will be created (can be created for a inexistent User).";
					firstValueLabel.Visible = true;
					firstValueLabel.Text = "Cardno";
					firstValueBox.Visible = true;
					// Ten digits is the length of 4294967295, the largest 4-byte unsigned value.
					// The digit filter does not stop larger ten-digit numbers.
					firstValueBox.MaxLength = 10;
					firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(firstValueLabel, "Format: Number. Max: 4 Byte");
					toolTip.SetToolTip(firstValueBox, "Format: Number. Max: 4 Byte");
					label3.Visible = true;
					label3.Text = "DoorID";
					nameBox.Visible = true;
					nameBox.MaxLength = 2;
					nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					label2.Visible = true;
					label2.Text = "Pin";
					passwordBox.Visible = true;
					passwordBox.MaxLength = 9;
					passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					fourthValueLabel.Visible = true;
					fourthValueLabel.Text = "EventType";
					cardNoBox.Visible = true;
					cardNoBox.MaxLength = 3;
					cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					// The EventType box is narrowed for button6. No tooltip is set on button6 in
					// this branch.
					cardNoBox.Size = new Size(94, 20);
					button6.Visible = true;
					label16.Visible = true;
					label16.Text = "InOutState";
					groupBox.Visible = true;
					groupBox.MaxLength = 3;
					groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					label15.Visible = true;
					label15.Text = "Time_second";
					priorityBox.Visible = true;
					priorityBox.MaxLength = 9;
					priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label15, "Format: Numeric");
					toolTip.SetToolTip(priorityBox, "Format: Numeric");
					priorityBox.Size = new Size(94, 20);
					// button11 is shown beside the narrowed Time_second box, without a tooltip
					// here.
					button11.Visible = true;
					label14.Visible = true;
					label14.Text = "Verified";
					startDateTimeBox.Visible = true;
					startDateTimeBox.MaxLength = 3;
					startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label14, "Format: Numeric (0 - 200)");
					toolTip.SetToolTip(startDateTimeBox, "Format: Numeric (0 - 200)");
					startDateTimeBox.Size = new Size(94, 20);
					button10.Visible = true;
					toolTip.SetToolTip(button10, "Code List ...");
					// Seven entries: [0] Cardno, [1] DoorID, [2] Pin, [3] EventType, [4]
					// InOutState, [5] Time_second, [6] Verified.
					if (!(Params == null))
					{
						LogBuilder.Append(Params[0][0] + "\t");
						firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[1][0] + "\t");
						nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[2][0] + "\t");
						passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[3][0] + "\t");
						cardNoBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[4][0] + "\t");
						groupBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[5][0] + "\t");
						priorityBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[6][0] + "");
						startDateTimeBox.Text = Params[6][0].Remove(0, Params[6][0].IndexOf("=") + 1);
					}
				}
				else if (Aux == 10)
				{
					// Same warning pattern as Aux 7, but it refers to PIN2 instead of Pin.
					hintLabel.Text += "For existent 'PIN2', it will modify all previous Logs for same 'PIN2', with same Information.\nFor new 'PIN2' in Attendance Logs, a new Log will be created (can be created for a inexistent User).";
					firstValueLabel.Visible = true;
					firstValueLabel.Text = "PIN2";
					firstValueBox.Visible = true;
					firstValueBox.MaxLength = 9;
					firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					label3.Visible = true;
					label3.Text = "time_second";
					nameBox.Visible = true;
					nameBox.MaxLength = 9;
					nameBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label3, "Format: Numeric");
					toolTip.SetToolTip(nameBox, "Format: Numeric");
					// time_second is narrowed and paired with button8.
					nameBox.Size = new Size(94, 20);
					button8.Visible = true;
					label2.Visible = true;
					label2.ForeColor = Color.MidnightBlue;
					label2.Text = "start_time_second";
					passwordBox.Visible = true;
					passwordBox.MaxLength = 9;
					passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label2, "Format: Numeric");
					toolTip.SetToolTip(passwordBox, "Format: Numeric");
					fourthValueLabel.Visible = true;
					fourthValueLabel.ForeColor = Color.MidnightBlue;
					fourthValueLabel.Text = "end_time_second";
					cardNoBox.Visible = true;
					cardNoBox.MaxLength = 9;
					cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(fourthValueLabel, "Format: Numeric");
					toolTip.SetToolTip(cardNoBox, "Format: Numeric");
					label16.Visible = true;
					label16.Text = "status";
					groupBox.Visible = true;
					groupBox.MaxLength = 3;
					groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label16, "Format: Numeric");
					toolTip.SetToolTip(groupBox, "Format: Numeric");
					label15.Visible = true;
					label15.Text = "verified";
					priorityBox.Visible = true;
					priorityBox.MaxLength = 3;
					priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label15, "Format: Numeric (0 - 200)");
					toolTip.SetToolTip(priorityBox, "Format: Numeric (0 - 200)");
					priorityBox.Size = new Size(94, 20);
					button11.Visible = true;
					toolTip.SetToolTip(button11, "Code List ...");
					label14.Visible = true;
					label14.Text = "workcode";
					startDateTimeBox.Visible = true;
					// workcode allows eight digits.
					startDateTimeBox.MaxLength = 8;
					startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
					toolTip.SetToolTip(label14, "Format: Numeric");
					toolTip.SetToolTip(startDateTimeBox, "Format: Numeric");
					endTimeLabel.Visible = true;
					endTimeLabel.Text = "RESERVED1";
					endDateTimeBox.Visible = true;
					// RESERVED1 and RESERVED2 are free fields with no handler or limit.
					fifthValueLabel.Visible = true;
					fifthValueLabel.Text = "RESERVED2";
					fifthValueBox.Visible = true;
					label11.Visible = true;
					label11.ForeColor = Color.MidnightBlue;
					label11.Text = "RecordOffset";
					// RecordOffset is shown with no limit or handler here.
					textBox11.Visible = true;
					// Only [0] PIN2 and [1] time_second are positional. The remaining fields are
					// matched by key from index 2 on, so any of them may be missing or come in any
					// order.
					if (!(Params == null))
					{
						LogBuilder.Append(Params[0][0] + "\t");
						firstValueBox.Text = Params[0][0].Remove(0, Params[0][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[1][0] + "\t");
						nameBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
						// Each entry is tested against every key prefix. Because the prefixes are
						// distinct, a single entry fills at most one box. A repeated key is logged
						// each time, and its last value stays in the box.
						for (int i = 2; i < Params.Length; i++)
						{
							// Null entries are skipped. StartsWith on a null string would throw,
							// so this check must come before the prefix tests.
							if (Params[i][0] != null)
							{
								if (Params[i][0].StartsWith("status="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									groupBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("verified="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									priorityBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("workcode="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									startDateTimeBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("RESERVED1="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									endDateTimeBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("RESERVED2="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									fifthValueBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								// An empty string fails every StartsWith test above and is skipped
								// here before the last three key checks. Reordering the checks
								// does not change which boxes get filled.
								if (string.IsNullOrEmpty(Params[i][0]))
								{
									continue;
								}
								// start_time_second, end_time_second and RecordOffset are matched
								// the same way, case-sensitively on the exact key text.
								if (Params[i][0].StartsWith("start_time_second="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									passwordBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("end_time_second="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									cardNoBox.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								if (Params[i][0].StartsWith("RecordOffset="))
								{
									LogBuilder.Append(Params[i][0] + "\t");
									textBox11.Text = Params[i][0].Remove(0, Params[i][0].IndexOf("=") + 1);
								}
								// Every matched or unmatched entry ends its iteration here. The
								// loop has no other exit before its index limit.
								continue;
							}
							continue;
						}
					}
				}
				else
				{
					// Any Aux value other than 7 or 10 closes the form from inside the
					// constructor. No fields are set up and Params is not read.
					Close();
				}
			}
			else if (TableName.Trim().ToLower() == "user")
			{
				// The form, its group and the hint label each widen by 52 pixels. That makes room
				// for the date buttons and the end-date controls, which are moved right further
				// down.
				Size = new Size(Size.Width + 52, Size.Height);
				detailsGroup.Size = new Size(detailsGroup.Width + 52, detailsGroup.Height);
				hintLabel.Size = new Size(hintLabel.Width + 52, hintLabel.Height);
				hintLabel.Text = "";
				firstValueLabel.Visible = true;
				firstValueLabel.Text = "Pin";
				firstValueBox.Visible = true;
				// Pin allows nine digits, with FilterDigitKeys attached.
				firstValueBox.MaxLength = 9;
				firstValueBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(firstValueLabel, "Format: Numeric");
				toolTip.SetToolTip(firstValueBox, "Format: Numeric");
				label3.Visible = true;
				label3.Text = "Name";
				nameBox.Visible = true;
				// Name accepts up to 24 characters of any kind and is left-aligned, since it is
				// text rather than a number.
				nameBox.MaxLength = 24;
				nameBox.TextAlign = HorizontalAlignment.Left;
				toolTip.SetToolTip(label3, "Format: Text");
				toolTip.SetToolTip(nameBox, "Format: Text");
				label2.Visible = true;
				label2.Text = "Password";
				passwordBox.Visible = true;
				// Password is limited to eight digits.
				passwordBox.MaxLength = 8;
				passwordBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label2, "Format: Numeric");
				toolTip.SetToolTip(passwordBox, "Format: Numeric");
				fourthValueLabel.Visible = true;
				fourthValueLabel.Text = "CardNo";
				cardNoBox.Visible = true;
				cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				// Ten digits covers 4294967295, the largest 4-byte value in the tooltip.
				cardNoBox.MaxLength = 10;
				cardNoBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(fourthValueLabel, "Format: Number. Max: 4 Byte");
				toolTip.SetToolTip(cardNoBox, "Format: Number. Max: 4 Byte");
				label16.Visible = true;
				label16.Text = "Group";
				groupBox.Visible = true;
				groupBox.MaxLength = 2;
				groupBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label16, "Format: Numeric");
				toolTip.SetToolTip(groupBox, "Format: Numeric");
				label15.Visible = true;
				label15.Text = "Pri";
				priorityBox.Visible = true;
				// Pri is a single digit.
				priorityBox.MaxLength = 1;
				priorityBox.KeyPress += new KeyPressEventHandler(FilterDigitKeys);
				toolTip.SetToolTip(label15, "Format: Numeric");
				toolTip.SetToolTip(priorityBox, "Format: Numeric");
				label14.Visible = true;
				label14.Text = "StartDatetime";
				startDateTimeBox.Visible = true;
				// Nineteen characters is the exact length of "YYYY-MM-DDTHH:MM:SS". This box uses
				// FilterDateTimeKeys instead of the digit handler.
				startDateTimeBox.MaxLength = 19;
				startDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDateTimeKeys);
				toolTip.SetToolTip(label14, "Format: DateTime\nYYYY-MM-DDTHH:MM:SS");
				toolTip.SetToolTip(startDateTimeBox, "Format: DateTime\nYYYY-MM-DDTHH:MM:SS");
				button10.Visible = true;
				// The start button moves 26 pixels right. The end label and end box also move 26,
				// and their button moves 52. That spreads the 52-pixel widening across the row.
				button10.Location = new Point(button10.Location.X + 26, button10.Location.Y);
				toolTip.SetToolTip(button10, "Edit ...");
				endTimeLabel.Visible = true;
				endTimeLabel.Text = "EndDatetime";
				endDateTimeBox.Visible = true;
				endDateTimeBox.MaxLength = 19;
				endDateTimeBox.KeyPress += new KeyPressEventHandler(FilterDateTimeKeys);
				toolTip.SetToolTip(endTimeLabel, "Format: DateTime\nYYYY-MM-DDTHH:MM:SS");
				toolTip.SetToolTip(endDateTimeBox, "Format: DateTime\nYYYY-MM-DDTHH:MM:SS");
				endTimeLabel.Location = new Point(endTimeLabel.Location.X + 26, endTimeLabel.Location.Y);
				endDateTimeBox.Location = new Point(endDateTimeBox.Location.X + 26, endDateTimeBox.Location.Y);
				button9.Visible = true;
				button9.Location = new Point(button9.Location.X + 52, button9.Location.Y);
				toolTip.SetToolTip(button9, "Edit ...");
				// Which entries are read depends on DeviceType. [1] Pin and [4] CardNo are always
				// read. The others shift according to whether the device has a Name field and a
				// Pri field.
				if (!(Params == null))
				{
					// CardNo is read and logged before Pin, so the log starts with the card number
					// whatever the array order is.
					LogBuilder.Append(Params[4][0] + "\t");
					cardNoBox.Text = Params[4][0].Remove(0, Params[4][0].IndexOf("=") + 1);
					LogBuilder.Append(Params[1][0] + "\t");
					firstValueBox.Text = Params[1][0].Remove(0, Params[1][0].IndexOf("=") + 1);
					// Device types 1, 2, 4 and 7 have no Name field. Other devices read [2] Name,
					// [3] Password and [5] Group.
					if (DeviceType != 1 && DeviceType != 2 && DeviceType != 4 && DeviceType != 7)
					{
						LogBuilder.Append(Params[2][0] + "\t");
						nameBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[3][0] + "\t");
						passwordBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[5][0] + "\t");
						groupBox.Text = Params[5][0].Remove(0, Params[5][0].IndexOf("=") + 1);
					}
					else
					{
						// For those four device types the Name row is hidden, and [2] and [3] hold
						// Password and Group. This hiding only happens when Params is given; with
						// null Params the Name row stays visible.
						label3.Visible = false;
						nameBox.Visible = false;
						LogBuilder.Append(Params[2][0] + "\t");
						passwordBox.Text = Params[2][0].Remove(0, Params[2][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[3][0] + "\t");
						groupBox.Text = Params[3][0].Remove(0, Params[3][0].IndexOf("=") + 1);
					}
					// The start and end date strings are gathered first and put into their boxes
					// together after the device-specific branches.
					string text = "";
					string text2 = "";
					// Devices 12, 101, 102, 103 and 1000 have Pri at [7] and their dates at [14]
					// and [15]. For example, DeviceType 12 reads entries 1 to 5, 7, 14 and 15, so
					// it needs at least 16 entries.
					if (DeviceType == 12 || DeviceType == 101 || DeviceType == 102 || DeviceType == 103 || DeviceType == 1000)
					{
						LogBuilder.Append(Params[7][0] + "\t");
						priorityBox.Text = Params[7][0].Remove(0, Params[7][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[14][0] + "\t");
						text = Params[14][0].Remove(0, Params[14][0].IndexOf("=") + 1);
						LogBuilder.Append(Params[15][0] + "\r\n");
						text2 = Params[15][0].Remove(0, Params[15][0].IndexOf("=") + 1);
					}
					else
					{
						// Every other device hides the Pri row, but only when Params is present.
						label15.Visible = false;
						priorityBox.Visible = false;
						// Devices with a Name field read their dates from [13] and [14]. For
						// example, DeviceType 5 needs at least 15 entries.
						if (DeviceType != 1 && DeviceType != 2 && DeviceType != 4 && DeviceType != 7)
						{
							LogBuilder.Append(Params[13][0] + "\t");
							text = Params[13][0].Remove(0, Params[13][0].IndexOf("=") + 1);
							LogBuilder.Append(Params[14][0] + "\r\n");
							text2 = Params[14][0].Remove(0, Params[14][0].IndexOf("=") + 1);
						}
						else
						{
							// Devices 1, 2, 4 and 7 read their dates from [12] and [13]. For
							// example, DeviceType 4 reads entries 1 to 4, 12 and 13, so it needs
							// at least 14.
							LogBuilder.Append(Params[12][0] + "\t");
							text = Params[12][0].Remove(0, Params[12][0].IndexOf("=") + 1);
							LogBuilder.Append(Params[13][0] + "\r\n");
							text2 = Params[13][0].Remove(0, Params[13][0].IndexOf("=") + 1);
						}
					}
					// Both date boxes are set only when Params is present. Their text is not
					// checked against the YYYY-MM-DDTHH:MM:SS format.
					startDateTimeBox.Text = text;
					endDateTimeBox.Text = text2;
				}
			}
		}
	}

}
