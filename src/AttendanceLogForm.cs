/*
 * Downloads attendance records from a connected terminal into a list view, and lets the user count
 * them, clear them from the terminal, sort them by column and export them. Each download handler
 * checks the connection flag, picks the serial device object when ConnectionForm reports the "C++"
 * SDK kind and the network device object otherwise, and disables the device. It then loads all log
 * data into SDK memory and pulls records one at a time until the getter returns false, adding one
 * row per record, and re-enables the device. The shared column sorter is detached while rows are
 * added and reattached afterwards. The export buttons are enabled only when rows exist. The export
 * methods read sub-items 1 to 4 of every row.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary> 
/// General Log form
/// </summary>
public sealed partial class AttendanceLogForm : Form
{
	/// <summary>
	/// Holds the sort column and order. InitializeSorter creates it, the column-click handler
	/// changes it, and each download handler detaches and reattaches it around filling the list.
	/// </summary>
	private ColumnSorter oListViewColumnSorter;
	/// <summary>
	/// Designer component container. Dispose releases it only when it is not null.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private GroupBox GB_AttLogsData;
	private Button BV_DownloadAttLogs_Forms;
	private Button BV_ClearAttLogs_Forms;
	/// <summary>
	/// Rows hold the running index as sub-item 0, then the enroll number, verify text, state text
	/// and time as sub-items 1 to 4. Only the extended download adds sub-items 5 and 6, the work
	/// code and the reserved value.
	/// </summary>
	private ListView ListView_AttLogs;
	private ColumnHeader Col_A_Enroll;
	private ColumnHeader Col_C_VerifyMode;
	private ColumnHeader Col_D_Action;
	private ColumnHeader Col_E_Time;
	private ColumnHeader Col_F_GpNo;
	private ColumnHeader Col_G_CusNo;
	private Button BV_DownloadStrLogs;
	private Button BV_DownloadExtLogs;
	private Button BV_GetLogCount;
	private ColumnHeader Col_B_TnA;
	private Label Label_IP;
	private Label Label_Machine;
	private Label lblMsg;
	private Label LabelRetrieve;
	private Label Label_MachineName;
	private PictureBox PictureBox_Footer;
	/// <summary>
	/// Read only by DownloadGeneralLogs_Click, and only after a successful read. The string and
	/// extended downloads never look at it.
	/// </summary>
	private CheckBox CheckBox_ClearAfterDownload;
	private ToolTip ToolTip_AttLogs;
	private PictureBox PictureBox_Header;
	private Button BV_Close;
	/// <summary>
	/// CSV, Excel and PDF exports pass its negation to the exporter or use it to hide headers. The
	/// text export uses it directly to decide whether header lines are written.
	/// </summary>
	private CheckBox CheckBox_ExportHeaders;
	private Button BV_Export;
	private SaveFileDialog SaveFileDialog_AttLogs;

	/// <summary>
	/// InitializeComponent must run first, because ApplyAnimation and InitializeSorter both use
	/// controls it creates.
	/// </summary>
	public AttendanceLogForm()
	{
		this.InitializeComponent();
		this.ApplyAnimation();
		this.InitializeSorter();
	}

	/// <summary>
	/// Chains to the default constructor, so the controls and sorter exist before their column
	/// widths are changed here.
	/// </summary>
	public AttendanceLogForm(int TFT_Type)
		: this()
	{
		// Every value of TFT_Type, 2 included, leaves columns 5 and 6 at zero width. The list view
		// must therefore define at least seven columns.
		switch (TFT_Type)
		{
			case 2:
				// Zero width hides the work code and reserved columns, which only
				// DownloadGeneralExtLogs_Click fills.
				this.ListView_AttLogs.Columns[5].Width = 0;
				this.ListView_AttLogs.Columns[6].Width = 0;
				break;
			default:
				this.ListView_AttLogs.Columns[5].Width = 0;
				this.ListView_AttLogs.Columns[6].Width = 0;
				break;
		}
	}

	/// <summary>
	/// Reads the minute-resolution log records. It fills one row per record, and when the checkbox
	/// asks for it, it clears the terminal's logs after a successful read.
	/// </summary>
	private void DownloadGeneralLogs_Click(object sender, EventArgs e)
	{
		// Without a connection the handler stops here, before the cursor, the list or the sorter
		// are touched.
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		// These locals are passed by ref on every GetGeneralLogData call, and each call overwrites
		// them with the next record.
		int dwTMachineNumber = 0;
		int dwEnrollNumber = 0;
		int dwEMachineNumber = 0;
		int dwVerifyMode = 0;
		int dwAttState = 0;
		int dwYear = 0;
		int dwMonth = 0;
		int dwDay = 0;
		int dwHour = 0;
		int dwMinute = 0;
		int iErrorCode = 0;
		int dwIdx = 0;
		int iRow = 0;
		string s;
		// The two branches run the same steps and differ only in which device object
		// ConnectionForm hands out.
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			ConnectionForm.GetSerialDevice().MachineNumber = 4370;
			this.Cursor = Cursors.WaitCursor;
			ListView_AttLogs.Items.Clear();
			// Off while the rows fill: a row is sorted as it is added, before it has its cells.
			ListView_AttLogs.ListViewItemSorter = null;
			// The device is disabled before reading. It is enabled again after the if/else, so it
			// comes back on whether or not the read succeeds.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			// ReadGeneralLogData must succeed before GetGeneralLogData can step through the
			// records it loaded. A false result goes to the error branch without touching the
			// list.
			if (ConnectionForm.GetSerialDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				// The loop stops on the first false return. A successful read with no records
				// leaves the list empty and shows no message.
				while (ConnectionForm.GetSerialDevice().GetGeneralLogData(ConnectionForm.GetLastMachineNumber(), ref dwTMachineNumber, ref dwEnrollNumber, ref dwEMachineNumber,
					ref dwVerifyMode, ref dwAttState, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute))//get records from the memory
				{
					// dwIdx is a 1-based running number shown in column 0, so the third record
					// read gets "3".
					dwIdx = dwIdx + 1;
					// Each record adds a new item and iRow is its index; iRow is taken from the
					// added item, so it always points at the item just added.
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					// The code is kept and a label is appended. For example, 4 becomes "4: PIN &
					// FP". A code with no case, such as 10, stays as the bare "10".
					s = dwVerifyMode.ToString();
					switch (s)
					{
						case "0":
							s += ": FP";
							break;
						case "1":
							s += ": PIN";
							break;
						case "2":
							s += ": RF";
							break;
						case "3":
							s += ": PIN & PW";
							break;
						case "4":
							s += ": PIN & FP";
							break;
						case "5":
							s += ": FP & (PIN & PW)";
							break;
						case "6":
							s += ": FP & RF";
							break;
						case "7":
							s += ": (PIN & PW) & RF";
							break;
						case "8":
							s += ": FP & PW & RF";
							break;
						case "9":
							s += ": (PIN & PW) & FP";
							break;
						case "101":
							s += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(s);
					// The state follows the same pattern: 5 becomes "5: OT-OUT", and an unlisted
					// state such as 6 stays "6".
					s = dwAttState.ToString();
					switch (s)
					{
						case "0":
							s += ": Check-IN";
							break;
						case "1":
							s += ": Check-OUT";
							break;
						case "2":
							s += ": Break-OUT";
							break;
						case "3":
							s += ": Break-IN";
							break;
						case "4":
							s += ": OT-IN";
							break;
						case "5":
							s += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(s);
					// A value with one digit gets a leading zero, so day 7, month 3, hour 9 and
					// minute 5 become "07-03-", then the year, then " 09:05". The year is written
					// as returned.
					string sMonth = dwMonth.ToString();
					string sDay = dwDay.ToString();
					string sHour = dwHour.ToString();
					string sMinute = dwMinute.ToString();
					if (sMonth.Length == 1)
					{
						sMonth = "0" + sMonth;
					}
					if (sDay.Length == 1)
					{
						sDay = "0" + sDay;
					}
					if (sHour.Length == 1)
					{
						sHour = "0" + sHour;
					}
					if (sMinute.Length == 1)
					{
						sMinute = "0" + sMinute;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(sDay + "-" + sMonth + "-" + dwYear.ToString() + " " + sHour + ":" + sMinute);
					iRow++;
				}
				// The clear runs while the device is still disabled. ClearAttLogs disables and
				// re-enables the device itself, and then the line after this branch enables it
				// again.
				if (CheckBox_ClearAfterDownload.Checked)//Clear Data from Terminal after Upload
				{
					this.ClearAttLogs();
				}
			}
			else
			{
				// The wait cursor is reset before the message box so the dialog is not shown under
				// it.
				Cursor = Cursors.Default;
				// An error code of 0 after a failed read is reported as an alert that no data came
				// back, not as an error.
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}
		else
		{
			// Mirrors the serial branch step by step on the network device object.
			ConnectionForm.GetNetDevice().MachineNumber = 4370;
			this.Cursor = Cursors.WaitCursor;
			ListView_AttLogs.Items.Clear();
			// Off while the rows fill: a row is sorted as it is added, before it has its cells.
			ListView_AttLogs.ListViewItemSorter = null;
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			if (ConnectionForm.GetNetDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				while (ConnectionForm.GetNetDevice().GetGeneralLogData(ConnectionForm.GetLastMachineNumber(), ref dwTMachineNumber, ref dwEnrollNumber, ref dwEMachineNumber,
					ref dwVerifyMode, ref dwAttState, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute))//get records from the memory
				{
					// As in the serial branch, the 1-based running number becomes column 0 and
					// iRow is the index of the item just added.
					dwIdx = dwIdx + 1;
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					s = dwVerifyMode.ToString();
					switch (s)
					{
						case "0":
							s += ": FP";
							break;
						case "1":
							s += ": PIN";
							break;
						case "2":
							s += ": RF";
							break;
						case "3":
							s += ": PIN & PW";
							break;
						case "4":
							s += ": PIN & FP";
							break;
						case "5":
							s += ": FP & (PIN & PW)";
							break;
						case "6":
							s += ": FP & RF";
							break;
						case "7":
							s += ": (PIN & PW) & RF";
							break;
						case "8":
							s += ": FP & PW & RF";
							break;
						case "9":
							s += ": (PIN & PW) & FP";
							break;
						case "101":
							s += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(s);
					s = dwAttState.ToString();
					switch (s)
					{
						case "0":
							s += ": Check-IN";
							break;
						case "1":
							// State 1 takes its suffix from StringTable here, while the other
							// branches use a literal, so a change to this label must be made in
							// both places.
							s += StringTable.GetString2710();
							break;
						case "2":
							s += ": Break-OUT";
							break;
						case "3":
							s += ": Break-IN";
							break;
						case "4":
							s += ": OT-IN";
							break;
						case "5":
							s += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(s);
					// Same two-digit padding and day-month-year hour:minute layout as the serial
					// branch.
					string sMonth = dwMonth.ToString();
					string sDay = dwDay.ToString();
					string sHour = dwHour.ToString();
					string sMinute = dwMinute.ToString();
					if (sMonth.Length == 1)
					{
						sMonth = "0" + sMonth;
					}
					if (sDay.Length == 1)
					{
						sDay = "0" + sDay;
					}
					if (sHour.Length == 1)
					{
						sHour = "0" + sHour;
					}
					if (sMinute.Length == 1)
					{
						sMinute = "0" + sMinute;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(sDay + "-" + sMonth + "-" + dwYear.ToString() + " " + sHour + ":" + sMinute);
					iRow++;
				}
				if (CheckBox_ClearAfterDownload.Checked)//Clear Data from Terminal after Upload
				{
					this.ClearAttLogs();
				}
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}

		// Reattaching the sorter puts the rows back under the column and order held in
		// oListViewColumnSorter.
		ListView_AttLogs.ListViewItemSorter = this.oListViewColumnSorter;
		// Export stays usable only while there is something to export. A failed or empty download
		// disables both controls.
		if (ListView_AttLogs.Items.Count > 0)
		{
			this.BV_Export.Enabled = true;
			this.CheckBox_ExportHeaders.Enabled = true;
		}
		else
		{
			this.BV_Export.Enabled = false;
			this.CheckBox_ExportHeaders.Enabled = false;
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads records whose time comes back as one string rather than as separate numeric parts. It
	/// does not clear the terminal afterwards.
	/// </summary>
	private void DownloadGeneralLogsStr_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int iErrorCode = 0;
		int dwEnrollNumber = 0;
		int dwVerifyMode = 0;
		int dwAttState = 0;
		string sTime = "";
		int dwIdx = 0;
		int iRow = 0;
		this.Cursor = Cursors.WaitCursor;
		ListView_AttLogs.Items.Clear();
		// Off while the rows fill: a row is sorted as it is added, before it has its cells.
		ListView_AttLogs.ListViewItemSorter = null;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			if (ConnectionForm.GetSerialDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				// Each call overwrites the enroll number, verify mode, state and time string with
				// the next record, and stops with false when none are left.
				while (ConnectionForm.GetSerialDevice().GetGeneralLogDataStr(ConnectionForm.GetLastMachineNumber(), ref dwEnrollNumber, ref dwVerifyMode, ref dwAttState, ref sTime))//get records from the memory
				{
					dwIdx = dwIdx + 1;
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					// Same verify-mode labelling as the numeric download; unknown codes keep only
					// their number.
					string verifyBy = dwVerifyMode.ToString();
					switch (verifyBy)
					{
						case "0":
							verifyBy += ": FP";
							break;
						case "1":
							verifyBy += ": PIN";
							break;
						case "2":
							verifyBy += ": RF";
							break;
						case "3":
							verifyBy += ": PIN & PW";
							break;
						case "4":
							verifyBy += ": PIN & FP";
							break;
						case "5":
							verifyBy += ": FP & (PIN & PW)";
							break;
						case "6":
							verifyBy += ": FP & RF";
							break;
						case "7":
							verifyBy += ": (PIN & PW) & RF";
							break;
						case "8":
							verifyBy += ": FP & PW & RF";
							break;
						case "9":
							verifyBy += ": (PIN & PW) & FP";
							break;
						case "101":
							verifyBy += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(verifyBy);
					string actionState = dwAttState.ToString();
					switch (actionState)
					{
						case "0":
							actionState += ": Check-IN";
							break;
						case "1":
							actionState += ": Check-OUT";
							break;
						case "2":
							actionState += ": Break-OUT";
							break;
						case "3":
							actionState += ": Break-IN";
							break;
						case "4":
							actionState += ": OT-IN";
							break;
						case "5":
							actionState += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(actionState);
					// Takes characters 0 to 3 as the year, 5 and 6 as the month and 8 and 9 as the
					// day, then appends everything from index 10 on. So "YYYY-MM-DD hh:mm:ss"
					// becomes "DD-MM-YYYY hh:mm:ss". The string needs at least 10 characters, or
					// Substring throws.
					string DateTime = sTime.Substring(8, 2) + "-" + sTime.Substring(5, 2) + "-" + sTime.Substring(0, 4) + sTime.Substring(10);
					ListView_AttLogs.Items[iRow].SubItems.Add(DateTime);
					iRow++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			// Re-enabled after both the success and failure paths of the read.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}
		else
		{
			// Network branch, identical to the serial one apart from the device object.
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			if (ConnectionForm.GetNetDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				while (ConnectionForm.GetNetDevice().GetGeneralLogDataStr(ConnectionForm.GetLastMachineNumber(), ref dwEnrollNumber, ref dwVerifyMode, ref dwAttState, ref sTime))//get records from the memory
				{
					dwIdx = dwIdx + 1;
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					string verifyBy = dwVerifyMode.ToString();
					switch (verifyBy)
					{
						case "0":
							verifyBy += ": FP";
							break;
						case "1":
							verifyBy += ": PIN";
							break;
						case "2":
							verifyBy += ": RF";
							break;
						case "3":
							verifyBy += ": PIN & PW";
							break;
						case "4":
							verifyBy += ": PIN & FP";
							break;
						case "5":
							verifyBy += ": FP & (PIN & PW)";
							break;
						case "6":
							verifyBy += ": FP & RF";
							break;
						case "7":
							verifyBy += ": (PIN & PW) & RF";
							break;
						case "8":
							verifyBy += ": FP & PW & RF";
							break;
						case "9":
							verifyBy += ": (PIN & PW) & FP";
							break;
						case "101":
							verifyBy += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(verifyBy);
					string actionState = dwAttState.ToString();
					switch (actionState)
					{
						case "0":
							actionState += ": Check-IN";
							break;
						case "1":
							actionState += ": Check-OUT";
							break;
						case "2":
							actionState += ": Break-OUT";
							break;
						case "3":
							actionState += ": Break-IN";
							break;
						case "4":
							actionState += ": OT-IN";
							break;
						case "5":
							actionState += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(actionState);
					// Same substring reordering as the serial branch, with the same 10-character
					// minimum.
					string DateTime = sTime.Substring(8, 2) + "-" + sTime.Substring(5, 2) + "-" + sTime.Substring(0, 4) + sTime.Substring(10);
					ListView_AttLogs.Items[iRow].SubItems.Add(DateTime);
					iRow++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}
		ListView_AttLogs.ListViewItemSorter = this.oListViewColumnSorter;
		if (ListView_AttLogs.Items.Count > 0)
		{
			this.BV_Export.Enabled = true;
			this.CheckBox_ExportHeaders.Enabled = true;
		}
		else
		{
			this.BV_Export.Enabled = false;
			this.CheckBox_ExportHeaders.Enabled = false;
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads extended records that add seconds, a work code and a reserved value, and fills
	/// sub-items 5 and 6 with the last two.
	/// </summary>
	private void DownloadGeneralExtLogs_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int iErrorCode = 0;
		int dwEnrollNumber = 0;
		int dwVerifyMode = 0;
		int dwAttState = 0;
		int dwYear = 0;
		int dwMonth = 0;
		int dwDay = 0;
		int dwHour = 0;
		int dwMinute = 0;
		int dwSecond = 0;
		int dwWorkCode = 0;
		int dwReserved = 0;
		int dwIdx = 0;
		int iRow = 0;
		this.Cursor = Cursors.WaitCursor;
		ListView_AttLogs.Items.Clear();
		// Off while the rows fill: a row is sorted as it is added, before it has its cells.
		ListView_AttLogs.ListViewItemSorter = null;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			if (ConnectionForm.GetSerialDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				// All eleven ref values are replaced on each call. The loop ends on the first
				// false return.
				while (ConnectionForm.GetSerialDevice().GetGeneralExtLogData(ConnectionForm.GetLastMachineNumber(), ref dwEnrollNumber, ref dwVerifyMode, ref dwAttState, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwWorkCode, ref dwReserved))//get records from the memory
				{
					dwIdx = dwIdx + 1;
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					string verifyBy = dwVerifyMode.ToString();
					switch (verifyBy)
					{
						case "0":
							verifyBy += ": FP";
							break;
						case "1":
							verifyBy += ": PIN";
							break;
						case "2":
							verifyBy += ": RF";
							break;
						case "3":
							verifyBy += ": PIN & PW";
							break;
						case "4":
							verifyBy += ": PIN & FP";
							break;
						case "5":
							verifyBy += ": FP & (PIN & PW)";
							break;
						case "6":
							verifyBy += ": FP & RF";
							break;
						case "7":
							verifyBy += ": (PIN & PW) & RF";
							break;
						case "8":
							verifyBy += ": FP & PW & RF";
							break;
						case "9":
							verifyBy += ": (PIN & PW) & FP";
							break;
						case "101":
							verifyBy += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(verifyBy);
					string actionState = dwAttState.ToString();
					switch (actionState)
					{
						case "0":
							actionState += ": Check-IN";
							break;
						case "1":
							actionState += ": Check-OUT";
							break;
						case "2":
							actionState += ": Break-OUT";
							break;
						case "3":
							actionState += ": Break-IN";
							break;
						case "4":
							actionState += ": OT-IN";
							break;
						case "5":
							actionState += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(actionState);
					// Seconds are padded like the other parts, so second 4 becomes "04" and the
					// time reads hour:minute:second.
					string month = dwMonth.ToString();
					string day = dwDay.ToString();
					string hour = dwHour.ToString();
					string min = dwMinute.ToString();
					string sec = dwSecond.ToString();
					if (month.Length == 1)
					{
						month = "0" + month;
					}
					if (day.Length == 1)
					{
						day = "0" + day;
					}
					if (hour.Length == 1)
					{
						hour = "0" + hour;
					}
					if (min.Length == 1)
					{
						min = "0" + min;
					}
					if (sec.Length == 1)
					{
						sec = "0" + sec;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(day + "-" + month + "-" + dwYear.ToString() + " " + hour + ":" + min + ":" + sec);
					// The work code and reserved value go into sub-items 5 and 6. When the form
					// was built with TFT_Type those columns have zero width, and the exports
					// ignore them.
					ListView_AttLogs.Items[iRow].SubItems.Add(dwWorkCode.ToString());
					ListView_AttLogs.Items[iRow].SubItems.Add(dwReserved.ToString());
					iRow++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}
		else
		{
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);//disable the device
			if (ConnectionForm.GetNetDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))//read all the attendance records to the memory
			{
				// The network branch fills rows the same way, including the two extra sub-items.
				while (ConnectionForm.GetNetDevice().GetGeneralExtLogData(ConnectionForm.GetLastMachineNumber(), ref dwEnrollNumber, ref dwVerifyMode, ref dwAttState, ref dwYear, ref dwMonth, ref dwDay, ref dwHour, ref dwMinute, ref dwSecond, ref dwWorkCode, ref dwReserved))//get records from the memory
				{
					dwIdx = dwIdx + 1;
					iRow = ListView_AttLogs.Items.Add(dwIdx.ToString()).Index;
					ListView_AttLogs.Items[iRow].SubItems.Add(dwEnrollNumber.ToString());
					string verifyBy = dwVerifyMode.ToString();
					switch (verifyBy)
					{
						case "0":
							verifyBy += ": FP";
							break;
						case "1":
							verifyBy += ": PIN";
							break;
						case "2":
							verifyBy += ": RF";
							break;
						case "3":
							verifyBy += ": PIN & PW";
							break;
						case "4":
							verifyBy += ": PIN & FP";
							break;
						case "5":
							verifyBy += ": FP & (PIN & PW)";
							break;
						case "6":
							verifyBy += ": FP & RF";
							break;
						case "7":
							verifyBy += ": (PIN & PW) & RF";
							break;
						case "8":
							verifyBy += ": FP & PW & RF";
							break;
						case "9":
							verifyBy += ": (PIN & PW) & FP";
							break;
						case "101":
							verifyBy += ": Slave Device";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(verifyBy);
					string actionState = dwAttState.ToString();
					switch (actionState)
					{
						case "0":
							actionState += ": Check-IN";
							break;
						case "1":
							actionState += ": Check-OUT";
							break;
						case "2":
							actionState += ": Break-OUT";
							break;
						case "3":
							actionState += ": Break-IN";
							break;
						case "4":
							actionState += ": OT-IN";
							break;
						case "5":
							actionState += ": OT-OUT";
							break;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(actionState);
					string month = dwMonth.ToString();
					string day = dwDay.ToString();
					string hour = dwHour.ToString();
					string min = dwMinute.ToString();
					string sec = dwSecond.ToString();
					if (month.Length == 1)
					{
						month = "0" + month;
					}
					if (day.Length == 1)
					{
						day = "0" + day;
					}
					if (hour.Length == 1)
					{
						hour = "0" + hour;
					}
					if (min.Length == 1)
					{
						min = "0" + min;
					}
					if (sec.Length == 1)
					{
						sec = "0" + sec;
					}
					ListView_AttLogs.Items[iRow].SubItems.Add(day + "-" + month + "-" + dwYear.ToString() + " " + hour + ":" + min + ":" + sec);
					ListView_AttLogs.Items[iRow].SubItems.Add(dwWorkCode.ToString());
					ListView_AttLogs.Items[iRow].SubItems.Add(dwReserved.ToString());
					iRow++;
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				if (iErrorCode != 0)
					MessageDialog.ShowMessage("Error", "Reading Data from Device failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
				else
					MessageDialog.ShowMessage("Alert", "No Data from Device returns!", "Alert");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);//enable the device
		}
		// The sorter returns and the export controls follow the row count, as in the other
		// download handlers.
		ListView_AttLogs.ListViewItemSorter = this.oListViewColumnSorter;
		if (ListView_AttLogs.Items.Count > 0)
		{
			this.BV_Export.Enabled = true;
			this.CheckBox_ExportHeaders.Enabled = true;
		}
		else
		{
			this.BV_Export.Enabled = false;
			this.CheckBox_ExportHeaders.Enabled = false;
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Clears all attendance logs on the terminal. The list view is emptied first, so the rows
	/// disappear whatever the device call returns.
	/// </summary>
	private void ClearAttLogs_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		int iErrorCode = 0;
		ListView_AttLogs.Items.Clear();
		this.Cursor = Cursors.WaitCursor;
		// Compares the SDK kind with a StringTable value rather than the "C++" literal used by the
		// other handlers.
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			// ClearGLog runs between the disable and enable calls, so no records can be added
			// while it clears.
			if (ConnectionForm.GetSerialDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear all attendance records
			{
				Cursor = Cursors.Default;
				// RefreshData is called only after a successful clear.
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.CachedString4171(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				// The failure message appends the SDK error code and ConnectionForm's alternative
				// text for it.
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		else
		{
			// The network branch runs the same disable, clear, refresh and enable sequence.
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetNetDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear all attendance records
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
				MessageDialog.ShowMessage("Success", "All AttLogs have been cleared from terminal!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Same device sequence as ClearAttLogs_Click, but with no connection check and no change to
	/// the list. It is called from DownloadGeneralLogs_Click after the records are shown.
	/// </summary>
	private void ClearAttLogs()
	{
		int iErrorCode = 0;
		this.Cursor = Cursors.WaitCursor;
		// This branch uses literal messages, and the network branch uses StringTable messages.
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetSerialDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear all attendance records
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "All AttLogs have been cleared from terminal!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		else
		{
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetNetDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear all attendance records
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());//the data in the device should be refreshed
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.CachedString4171(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads one status value from the device and shows it as the number of logs stored there.
	/// Nothing in the list view changes.
	/// </summary>
	private void GetAttLogsCount_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int iErrorCode = 0;
		int iValue = 0;
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			// GetDeviceStatus writes into iValue only through the ref argument. The value is shown
			// only when the call returns true.
			if (ConnectionForm.GetSerialDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), 6, ref iValue))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "The count of the AttLogs in the device is " + iValue.ToString(), "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}

			// The device is enabled again on both outcomes.
			ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		else
		{
			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
			if (ConnectionForm.GetNetDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), 6, ref iValue))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.CachedString4172() + iValue.ToString(), StringTable.GetString189());
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + iErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
			}

			ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// A warning appears only when the box becomes checked. Unchecking it shows nothing.
	/// </summary>
	private void ClearAfterDownload_CheckedChanged(object sender, EventArgs e)
	{
		if (this.CheckBox_ClearAfterDownload.Checked)
		{
			MessageDialog.ShowMessage(StringTable.GetString10(), StringTable.LookupString1043(), StringTable.GetString10());
		}
	}

	/// <summary>
	/// Builds one type string per list column, indexes 0 to 6, for ColumnSorter. Column 0 is "int",
	/// column 1 is "text", and the rest come from StringTable.
	/// </summary>
	private void InitializeSorter()
	{
		string[] columnTypes = new string[7];
		columnTypes[0] = "int";
		columnTypes[1] = "text";
		columnTypes[2] = StringTable.GetString184();
		columnTypes[3] = StringTable.GetString184();
		columnTypes[4] = StringTable.GetString185();
		columnTypes[5] = StringTable.GetString194();
		columnTypes[6] = "";
		this.oListViewColumnSorter = new ColumnSorter(columnTypes);
		// The sorter is attached at construction, so sorting by column is available before any
		// download.
		this.ListView_AttLogs.ListViewItemSorter = this.oListViewColumnSorter;
		this.ListView_AttLogs.Sorting = SortOrder.Ascending;
		this.ListView_AttLogs.AutoArrange = true;
	}

	/// <summary>
	/// Clicking the current sort column flips its order; clicking another column makes that column
	/// the sort column and starts it ascending. For example, clicking column 4 twice gives
	/// ascending, then descending.
	/// </summary>
	private void ListView_AttLogs_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		ListView list = (ListView)sender;
		if (e.Column == this.oListViewColumnSorter.GetSortColumn())
		{
			if (this.oListViewColumnSorter.GetOrder() == SortOrder.Ascending)
			{
				this.oListViewColumnSorter.SetOrder(SortOrder.Descending);
			}
			else
			{
				this.oListViewColumnSorter.SetOrder(SortOrder.Ascending);
			}
		}
		else
		{
			this.oListViewColumnSorter.SetSortColumn(e.Column);
			this.oListViewColumnSorter.SetOrder(SortOrder.Ascending);
		}
		// Sort re-sorts the existing rows with the updated state.
		list.Sort();
	}

	/// <summary>
	/// Refreshes the tooltip on every mouse move, so the total stays current after a download or
	/// clear.
	/// </summary>
	private void ListView_AttLogs_MouseMove(object sender, EventArgs e)
	{
		this.ToolTip_AttLogs.SetToolTip(this.ListView_AttLogs, "Total AttLogs: " + this.ListView_AttLogs.Items.Count.ToString());
		this.ToolTip_AttLogs.ToolTipTitle = "";
	}

	/// <summary>
	/// Leaving the list blanks the tooltip text and restores the "Function:" title.
	/// </summary>
	private void ListView_AttLogs_MouseLeave(object sender, EventArgs e)
	{
		this.ToolTip_AttLogs.SetToolTip(this.ListView_AttLogs, "");
		this.ToolTip_AttLogs.ToolTipTitle = "Function:";
	}

	/// <summary>
	/// Asks for a file name and routes to one exporter by the chosen extension. An empty list
	/// returns before the dialog opens.
	/// </summary>
	private void Export_Click(object sender, EventArgs e)
	{
		if (this.ListView_AttLogs.Items.Count <= 0)
		{
			return;
		}

		this.SaveFileDialog_AttLogs.Title = StringTable.CachedString4175();

		// The suggested name is a StringTable prefix followed by the two-digit year, month, day,
		// hour, minute and second. Substring(2) keeps the last two digits of a four-digit year.
		this.SaveFileDialog_AttLogs.FileName = StringTable.CachedString4176()
								+ DateTime.Now.Year.ToString().Substring(2)
								+ DateTime.Now.Month.ToString("D2")
								+ DateTime.Now.Day.ToString("D2")
								+ DateTime.Now.Hour.ToString("D2")
								+ DateTime.Now.Minute.ToString("D2")
								+ DateTime.Now.Second.ToString("D2");

		// Filter order sets which extension the dialog offers: CSV first, then Excel, PDF and
		// text.
		this.SaveFileDialog_AttLogs.Filter = "CSV File (*.csv)|*.csv|Excel File (*.xls)|*.xls|PDF File (*.pdf)|*.pdf|Text File (*.txt)|*.txt";
		// The dialog starts in the AttLogs folder beside the executable. RestoreDirectory puts the
		// working directory back after the dialog closes.
		string dir = Path.GetDirectoryName(Application.ExecutablePath) + @"\AttLogs";
		SaveFileDialog_AttLogs.InitialDirectory = dir;
		SaveFileDialog_AttLogs.RestoreDirectory = true;

		if (this.SaveFileDialog_AttLogs.ShowDialog() != DialogResult.OK)
		{
			return;
		}

		// Takes the text from the last '.' and lowercases it, so ".CSV" picks the CSV export too.
		string ofi = SaveFileDialog_AttLogs.FileName.Substring(SaveFileDialog_AttLogs.FileName.LastIndexOf(".")).ToLower();

		if (ofi == ".csv")
		{
			this.ExportToCsv(SaveFileDialog_AttLogs.FileName);
		}
		else
		{
			if (ofi == ".pdf")
			{
				this.ExportToPdf(SaveFileDialog_AttLogs.FileName);
			}
			else
			{
				// Text and Excel are chosen by comparison with StringTable values. An extension
				// matching none of the four branches writes nothing and shows no message.
				if (ofi == StringTable.CachedString4173())
				{
					this.ExportToText(SaveFileDialog_AttLogs.FileName);
				}
				else if (ofi == StringTable.CachedString4174())
				{
					this.ExportToExcel(SaveFileDialog_AttLogs.FileName);
				}
			}
		}
	}

	/// <summary>
	/// Copies sub-items 1 to 4 of every row into a four-column string DataTable. The running index
	/// and the work code are left out.
	/// </summary>
	private void ExportToCsv(string fileName)
	{
		try
		{
			DataTable table = new DataTable();
			table.Columns.Add(StringTable.LookupString1044(), typeof(string));
			table.Columns.Add(StringTable.GetString166(), typeof(string));
			table.Columns.Add(StringTable.GetString706(), typeof(string));
			table.Columns.Add(StringTable.GetString271(), typeof(string));
			for (int i = 0; i < this.ListView_AttLogs.Items.Count; i++)
			{
				table.Rows.Add(new object[] {ListView_AttLogs.Items[i].SubItems[1].Text,
											ListView_AttLogs.Items[i].SubItems[2].Text,
											ListView_AttLogs.Items[i].SubItems[3].Text,
											ListView_AttLogs.Items[i].SubItems[4].Text
										   });
			}
			// Selects all four table columns, in order, for the CSV writer.
			int[] columns = new int[] { 0, 1, 2, 3 };
			DataExporter exporter = new DataExporter(StringTable.LookupString1045());
			exporter.Export(table, columns, DataExporter.ExportFormat.CSV, fileName, !this.CheckBox_ExportHeaders.Checked);
			MessageDialog.ShowMessage(StringTable.LookupString1047(), StringTable.LookupString1048() + fileName + "'", "Success");
		}
		catch (Exception exception)
		{
			MessageDialog.ShowMessage("Error exporting to CVS file", exception.Message, "Error");
		}
	}

	/// <summary>
	/// Builds the same four-column table as the CSV export and hands it to the Excel format without
	/// a column list.
	/// </summary>
	private void ExportToExcel(string fileName)
	{
		try
		{
			DataTable table = new DataTable();
			table.Columns.Add(StringTable.LookupString1044(), typeof(string));
			table.Columns.Add(StringTable.GetString166(), typeof(string));
			table.Columns.Add(StringTable.GetString706(), typeof(string));
			table.Columns.Add(StringTable.GetString271(), typeof(string));
			for (int i = 0; i < this.ListView_AttLogs.Items.Count; i++)
			{
				table.Rows.Add(new object[] {ListView_AttLogs.Items[i].SubItems[1].Text,
											ListView_AttLogs.Items[i].SubItems[2].Text,
											ListView_AttLogs.Items[i].SubItems[3].Text,
											ListView_AttLogs.Items[i].SubItems[4].Text
										   });
			}
			DataExporter exporter = new DataExporter(StringTable.LookupString1045());
			// The header argument is the negation of the checkbox, as in the CSV export.
			exporter.Export(table, DataExporter.ExportFormat.Excel, fileName, !this.CheckBox_ExportHeaders.Checked);
			MessageDialog.ShowMessage(StringTable.LookupString1047(), StringTable.LookupString1048() + fileName + "'", "Success");
		}
		catch (Exception exception)
		{
			MessageDialog.ShowMessage("Error exporting to Excel file", exception.Message, "Error");
		}
	}

	/// <summary>
	/// Lays the four exported columns out as a PDF table with a title on each page, and saves the
	/// file once every page is built.
	/// </summary>
	private void ExportToPdf(string fileName)
	{
		try
		{
			PdfDocument document = new PdfDocument(PaperSize.FromCentimeters(17.6, 29.7));
			// The table is created with one row per list item and four columns.
			PdfTable pdfTable = document.CreateTable(new Font(StringTable.GetString282(), 12f), this.ListView_AttLogs.Items.Count, 4, 4.0);
			DataTable table = new DataTable();
			table.Columns.Add(StringTable.LookupString1044(), typeof(string));
			table.Columns.Add(StringTable.GetString166(), typeof(string));
			table.Columns.Add(StringTable.GetString706(), typeof(string));
			table.Columns.Add(StringTable.GetString271(), typeof(string));
			for (int i = 0; i < this.ListView_AttLogs.Items.Count; i++)
			{
				table.Rows.Add(new object[] {ListView_AttLogs.Items[i].SubItems[1].Text,
											ListView_AttLogs.Items[i].SubItems[2].Text,
											ListView_AttLogs.Items[i].SubItems[3].Text,
											ListView_AttLogs.Items[i].SubItems[4].Text
										   });
			}
			pdfTable.ImportDataTable(table);
			// Headers stay visible unless the checkbox is cleared.
			if (!this.CheckBox_ExportHeaders.Checked)
			{
				pdfTable.SetHeadersVisible(false);
			}
			pdfTable.HeadersRow().SetColors(Color.White, Color.Navy);
			pdfTable.SetColors(Color.Black, Color.White, Color.Gainsboro);
			pdfTable.SetBorders(Color.Black, 1.0, GridBorderStyle.CompleteGrid);
			// Column widths total 440, one width per exported column in table order.
			pdfTable.SetColumnsWidth(new int[] { 80, 130, 110, 120 });
			pdfTable.SetContentAlignment(ContentAlignment.MiddleCenter);
			pdfTable.Columns[1].SetContentAlignment(ContentAlignment.MiddleLeft);
			// Each pass starts a new page and takes the next slice of the table into the box at
			// 120 from the top. Rows continue across pages until the table reports that all its
			// pages exist.
			while (!pdfTable.AllTablePagesCreated())
			{
				PdfPage page = document.NewPage();
				PdfCell tablePage = pdfTable.CreateTablePage(new PdfBox(document, 4.0, 120.0, 490.0, 670.0));
				TextBlock title = new TextBlock(new Font(StringTable.GetString282(), 26f, FontStyle.Bold), Color.Blue, new PdfBox(document, -50.0, 20.0, 595.0, 120.0), ContentAlignment.MiddleCenter, StringTable.GetString690());
				page.Add(tablePage);
				page.Add(title);
				page.SaveToDocument();
			}
			// The document is written only after the loop, so a failure during layout leaves no
			// file from this call.
			document.SaveToFile(fileName);
			MessageDialog.ShowMessage(StringTable.LookupString1047(), StringTable.LookupString1048() + fileName + "'", "Success");
		}
		catch (Exception exception)
		{
			MessageDialog.ShowMessage("Error exporting to PDF file", exception.Message, "Error");
		}
	}

	/// <summary>
	/// Writes one comma-separated line per row from sub-items 1 to 4, with two header lines first
	/// when the checkbox is checked.
	/// </summary>
	private void ExportToText(string fileName)
	{
		try
		{
			StringBuilder builder = new StringBuilder();
			// add the headers if they are checked
			if (this.CheckBox_ExportHeaders.Checked)
			{
				builder.Append(StringTable.LookupString1049());
				builder.Append(Environment.NewLine);
				builder.Append(StringTable.LookupString1050());
				builder.Append(Environment.NewLine);
			}
			for (int i = 0; i < this.ListView_AttLogs.Items.Count; i++)
			{
				builder.Append(ListView_AttLogs.Items[i].SubItems[1].Text + ", "
											+ ListView_AttLogs.Items[i].SubItems[2].Text + ", "
											+ ListView_AttLogs.Items[i].SubItems[3].Text + ", "
											+ ListView_AttLogs.Items[i].SubItems[4].Text
										   );
				builder.Append(Environment.NewLine);
				// The file is rewritten inside the loop with everything built so far, so after the
				// last row it holds every row.
				TextWriter writer = new StreamWriter(fileName);
				writer.WriteLine(builder.ToString());
				writer.Close();
			}
			MessageDialog.ShowMessage("Attendance Log saved", "Attendance Log saved to '" + fileName + "'", "Success");
		}
		catch (Exception exception)
		{
			MessageDialog.ShowMessage("Error exporting to Text file", exception.Message, "Error");
		}
	}

	private void Close_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Runs only when MessageDialog.UseAnimation is set. It hides the group box and header picture,
	/// then hands each to a FadeAnimator with step 0.06 and a framed or vertical style.
	/// </summary>
	private void ApplyAnimation()
	{
		if (!MessageDialog.UseAnimation)
		{
			return;
		}
		FadeAnimator groupAnimator = new FadeAnimator();
		groupAnimator.SetStyle(BoxStyle.CreateFramed());
		groupAnimator.SetStep(0.06f);
		this.GB_AttLogsData.Visible = false;
		groupAnimator.Animate(this.GB_AttLogsData, false, null);
		FadeAnimator headerAnimator = new FadeAnimator();
		headerAnimator.SetStyle(BoxStyle.CreateVertical());
		headerAnimator.SetStep(0.06f);
		this.PictureBox_Header.Visible = false;
		headerAnimator.Animate(this.PictureBox_Header, false, null);
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Managed components are released only on an explicit dispose. The base class then
		// finishes the cleanup in both cases.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
