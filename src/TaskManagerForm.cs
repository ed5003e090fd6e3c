/*
 * Provides a window for managing two lists kept on a connected device: task definitions (code,
 * description, standard time) and relations linking a job number to a task. Each button handler
 * first checks the connection, then validates the text boxes. It then sends the same call to
 * either the serial device or the net device, chosen by the SDK kind, and reports the result
 * through MessageDialog. The bulk readers fill two ListViews. Selecting a row copies it back into
 * the edit fields, so Get, Set and Delete can act on it. Times travel as digit strings: HHMMSS for
 * tasks and HHHHMMSS for relations, shown with colons in the lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TaskManagerForm : Form
{
	/// <summary>
	/// Sorter attached to lvTasks in InitSorters; lvTasks_ColumnClick changes its SortColumn and
	/// Order before calling Sort.
	/// </summary>
	private ColumnSorter taskSorter;

	/// <summary>
	/// Same role for lvRelJobNumbTasks, driven by lvRelJobNumbTasks_ColumnClick.
	/// </summary>
	private ColumnSorter relationSorter;

	/// <summary>
	/// Owns the ToolTip created in InitializeComponent, so Dispose releases it together with the
	/// form.
	/// </summary>
	private IContainer components;

	private GroupBox gbTasks;

	private Button btClearAllTasks;

	private Button btGetAllTasks;

	private Label lbTaskStdTimeInfo;

	private Label lbTaskStdTime;

	private Label lbTaskDesc;

	private Label lbTaskCode;

	private TextBox tbTaskDesc;

	private TextBox tbTaskCode;

	private Button btDelTask;

	private Button btGetTask;

	private Button btSetTask;

	private ListView lvTasks;

	private ColumnHeader chTaskCode;

	private ColumnHeader chDescription;

	private ColumnHeader chStandardTime;

	private GroupBox gbJobNumTasks;

	private Button btClearAllRelations;

	private Button btGetAllRelations;

	private Label lbRelTaskStdTimeInfo;

	private Label lbRelTaskStdTime;

	private Label lbRelTaskName;

	private Label lbRelJobNumbCode;

	private Label lbRelTaskCode;

	/// <summary>
	/// Holds up to four hour digits (MaxLength 4), the HHHH part of a relation time; relations have
	/// no seconds field, and seconds are sent as a fixed "00".
	/// </summary>
	private TextBox tbRelTaskHour;

	/// <summary>
	/// Accepts up to 12 digits; the handlers parse it as Int64 only to validate it and pass the
	/// trimmed text to the device.
	/// </summary>
	private TextBox tbRelJobNumbCode;

	private TextBox tbRelTaskName;

	private TextBox tbRelTaskCode;

	private Button btDelRelation;

	private Button btGetRelation;

	private Button btSetRelation;

	private ListView lvRelJobNumbTasks;

	private ColumnHeader chRelJobNumber;

	private ColumnHeader chRelTaskCode;

	private ColumnHeader chRelTaskDesc;

	private ColumnHeader chRelTaskTime;

	private ToolTip toolTip;

	private PictureBox pbHeader;

	private Button btClose;

	private Label lbTaskSecond;

	private Label lbTaskMinute;

	private Label lbTaskHour;

	private ComboBox cbTaskSecond;

	private ComboBox cbTaskMinute;

	/// <summary>
	/// A DropDownList of "00" to "99", so only listed values can be picked; the minute and second
	/// combos are editable instead, limited to two characters and filtered to digits by their
	/// KeyPress handlers.
	/// </summary>
	private ComboBox cbTaskHour;

	private Label lbRelTaskHour;

	private Label lbRelTaskMinute;

	private ComboBox cbRelTaskMinute;
	/// <summary>
	/// InitializeComponent must run first because AnimateIn and InitSorters both use controls it
	/// creates; called earlier, they would find those fields still null.
	/// </summary>
	public TaskManagerForm()
	{
		InitializeComponent();
		AnimateIn();
		InitSorters();
	}
	private void btClose_Click(object sender, EventArgs e)
	{
		Close();
	}
	/// <summary>
	/// Rebuilds lvTasks from the device: one call prepares the full list of task IDs, then single
	/// records are fetched one at a time and appended as rows.
	/// </summary>
	private void btGetAllTasks_Click(object sender, EventArgs e)
	{
		// Every handler starts with this guard, so nothing is sent to a device while
		// ConnectionForm reports no connection.
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int errorCode = 0;
		ListViewItem item = null;
		int taskCode = 0;
		string taskName = "";
		string stdTime = "";
		// The list is emptied before the read, so a failed read leaves it empty rather than
		// showing rows from an earlier read.
		lvTasks.Items.Clear();
		Cursor = Cursors.WaitCursor;
		// The SDK kind chooses between the serial device object and the net device object; both
		// branches issue the same sequence of calls.
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().ReadAllTaskID_JC())
			{
				// BeginUpdate and EndUpdate pause repainting while rows are added one by one, then
				// redraw once at the end.
				lvTasks.BeginUpdate();
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				// The loop continues while GetLastError reports a nonzero code after each fetch,
				// and ends as soon as a fetch returns false, which forces errorCode to 0.
				while (errorCode != 0)
				{
					if (ConnectionForm.GetSerialDevice().SSR_GetAllTaskInfo_JC(ref taskCode, ref taskName, ref stdTime))
					{
						item = lvTasks.Items.Add(taskCode.ToString());
						item.SubItems.Add(taskName);
						// The device time is six digits HHMMSS. Two inserts add colons: "083000"
						// becomes "08:3000", then "08:30:00". The second index is 5 because the
						// first colon already moved the later characters one place right.
						item.SubItems.Add(stdTime.Insert(2, ":").Insert(5, ":"));
						ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
					}
					else
					{
						errorCode = 0;
					}
				}
				lvTasks.EndUpdate();
			}
			else
			{
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				Cursor = Cursors.Default;
				// A message appears only for a nonzero code; a failed read that reports 0 just
				// leaves the list empty with no dialog.
				if (errorCode != 0)
				{
					MessageDialog.ShowMessage("Error", "Unable to read Task ID's from terminal, Error Code: " + errorCode, "Error");
				}
			}
		}
		else if (ConnectionForm.GetNetDevice().ReadAllTaskID_JC())
		{
			lvTasks.BeginUpdate();
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			while (errorCode != 0)
			{
				if (ConnectionForm.GetNetDevice().SSR_GetAllTaskInfo_JC(ref taskCode, ref taskName, ref stdTime))
				{
					item = lvTasks.Items.Add(taskCode.ToString());
					item.SubItems.Add(taskName);
					item.SubItems.Add(stdTime.Insert(2, ":").Insert(5, ":"));
					ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
				}
				else
				{
					errorCode = 0;
				}
			}
			lvTasks.EndUpdate();
		}
		else
		{
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			Cursor = Cursors.Default;
			if (errorCode != 0)
			{
				MessageDialog.ShowMessage("Error", "Unable to read Task ID's from terminal, Error Code: " + errorCode, "Error");
			}
		}
		// This final reset covers paths that did not restore the cursor earlier, such as a
		// successful bulk read.
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Loads a single task by its code into the description field and the three time combos.
	/// </summary>
	private void btGetTask_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		string taskName = "";
		string stdTime = "";
		// Catches an empty code; text that is non-numeric or too large for an int makes
		// Convert.ToInt32 throw and is handled in the catch below.
		if (tbTaskCode.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task cannot be null", "Alert");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The serial call returns the name and time through out parameters, and the net call
			// through ref parameters; both results are used the same way.
			if (ConnectionForm.GetSerialDevice().SSR_GetTask_JC(taskCode, out taskName, out stdTime))
			{
				tbTaskDesc.Text = taskName;
				// Splits HHMMSS into the three combos, for example "083000" becomes "08", "30" and
				// "00".
				cbTaskHour.Text = stdTime.Substring(0, 2);
				cbTaskMinute.Text = stdTime.Substring(2, 2);
				cbTaskSecond.Text = stdTime.Substring(4);
				// The cursor is restored before the modal dialog opens, so it does not stay a wait
				// cursor while the message is shown.
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Get Task Success", "Success");
			}
			else
			{
				// On failure the fields are reset to an empty description and 00:00:00, so values
				// from a previously loaded task are not left on screen.
				tbTaskDesc.Text = "";
				cbTaskHour.Text = "00";
				cbTaskMinute.Text = "00";
				cbTaskSecond.Text = "00";
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Get Task Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetTask_JC(taskCode, ref taskName, ref stdTime))
		{
			tbTaskDesc.Text = taskName;
			cbTaskHour.Text = stdTime.Substring(0, 2);
			cbTaskMinute.Text = stdTime.Substring(2, 2);
			cbTaskSecond.Text = stdTime.Substring(4);
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1693(), StringTable.GetString189());
		}
		else
		{
			tbTaskDesc.Text = "";
			cbTaskHour.Text = "00";
			cbTaskMinute.Text = "00";
			cbTaskSecond.Text = "00";
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", "Get Task Failed", "Error");
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Sends the code, description and standard time from the edit fields to the device.
	/// </summary>
	private void btSetTask_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		if (tbTaskCode.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task cannot be null", "Alert");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The time is built by joining the three combos, for example "08" + "30" + "00" =
			// "083000", the same HHMMSS layout that btGetTask_Click splits. The description is
			// sent untrimmed and is capped at 30 characters by the text box.
			if (ConnectionForm.GetSerialDevice().SSR_SetTask_JC(taskCode, tbTaskDesc.Text, cbTaskHour.Text + cbTaskMinute.Text + cbTaskSecond.Text))
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Set Task Success!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Set Task Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetTask_JC(taskCode, tbTaskDesc.Text, cbTaskHour.Text + cbTaskMinute.Text + cbTaskSecond.Text))
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Set Task Success!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1694(), StringTable.GetString7());
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// There is no separate empty check here: empty text makes Convert.ToInt32 throw
	/// FormatException, which the catch below reports with the integer message.
	/// </summary>
	private void btDelTask_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_DeleteTask_JC(taskCode))
			{
				// On success the edit fields are cleared, but lvTasks is not updated, so the
				// deleted row stays visible until Get All Tasks runs again.
				tbTaskCode.Text = "";
				tbTaskDesc.Text = "";
				cbTaskHour.Text = "00";
				cbTaskMinute.Text = "00";
				cbTaskSecond.Text = "00";
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Delete Task Success!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Delete Task Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_DeleteTask_JC(taskCode))
		{
			tbTaskCode.Text = "";
			tbTaskDesc.Text = "";
			cbTaskHour.Text = "00";
			cbTaskMinute.Text = "00";
			cbTaskSecond.Text = "00";
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Delete Task Success!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", "Delete Task Failed", "Error");
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Removes every task from the device; the branch is chosen by comparing the SDK kind with a
	/// StringTable value rather than a literal.
	/// </summary>
	private void btClearAllTasks_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			if (ConnectionForm.GetSerialDevice().SSR_ClearAllTasks_JC())
			{
				// The list is emptied only after the device confirms; on failure the rows already
				// shown stay in place.
				lvTasks.Items.Clear();
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1695(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1696(), StringTable.GetString7());
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_ClearAllTasks_JC())
		{
			lvTasks.Items.Clear();
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1695(), StringTable.GetString189());
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1696(), StringTable.GetString7());
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Rebuilds lvRelJobNumbTasks with the same prepare-then-fetch loop as btGetAllTasks_Click,
	/// adding four columns per row: job number, task code, name and time.
	/// </summary>
	private void btGetAllRelations_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		int errorCode = 0;
		ListViewItem item = null;
		string jobNumber = "";
		int taskCode = 0;
		string taskName = "";
		string stdTime = "";
		lvRelJobNumbTasks.Items.Clear();
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().ReadAllRelJobNumberTaskID_JC())
			{
				lvRelJobNumbTasks.BeginUpdate();
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				while (errorCode != 0)
				{
					if (ConnectionForm.GetSerialDevice().SSR_GetAllRelJobNumberTaskInfo_JC(ref jobNumber, ref taskCode, out taskName, out stdTime))
					{
						item = lvRelJobNumbTasks.Items.Add(jobNumber);
						item.SubItems.Add(taskCode.ToString());
						item.SubItems.Add(taskName);
						// Relation times are eight digits HHHHMMSS. "00083000" becomes
						// "0008:3000", then "0008:30:00"; indices 4 and then 7 allow for the colon
						// inserted first.
						item.SubItems.Add(stdTime.Insert(4, ":").Insert(7, ":"));
						ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
					}
					else
					{
						errorCode = 0;
					}
				}
				lvRelJobNumbTasks.EndUpdate();
			}
			else
			{
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				Cursor = Cursors.Default;
				if (errorCode != 0)
				{
					MessageDialog.ShowMessage("Error", "Unable to read 'Relation Job Number - Task' ID's from terminal, Error Code: " + errorCode, "Error");
				}
			}
		}
		else if (ConnectionForm.GetNetDevice().ReadAllRelJobNumberTaskID_JC())
		{
			lvRelJobNumbTasks.BeginUpdate();
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			while (errorCode != 0)
			{
				if (ConnectionForm.GetNetDevice().SSR_GetAllRelJobNumberTaskInfo_JC(ref jobNumber, ref taskCode, ref taskName, ref stdTime))
				{
					item = lvRelJobNumbTasks.Items.Add(jobNumber);
					item.SubItems.Add(taskCode.ToString());
					item.SubItems.Add(taskName);
					item.SubItems.Add(stdTime.Insert(4, ":").Insert(7, ":"));
					ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
				}
				else
				{
					errorCode = 0;
				}
			}
			lvRelJobNumbTasks.EndUpdate();
		}
		else
		{
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			Cursor = Cursors.Default;
			if (errorCode != 0)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1697() + errorCode, StringTable.GetString7());
			}
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Loads one relation, identified by both the job number and the task code, into the name, hour
	/// and minute fields.
	/// </summary>
	private void btGetRelation_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		string taskName = "";
		string stdTime = "";
		// The job number is checked without Trim. Whitespace-only text passes this check, then
		// fails the Int64 parse below and gets the integer message.
		if (tbRelJobNumbCode.Text == "")
		{
			MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
			return;
		}
		if (tbRelTaskCode.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task cannot be null", "Alert");
			return;
		}
		try
		{
			// The parsed value is discarded; the parse only confirms that the text fits a long.
			Convert.ToInt64(tbRelJobNumbCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbRelTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_GetTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode, out taskName, out stdTime))
			{
				tbRelTaskName.Text = taskName;
				// The first four characters go to the hour box and the next two to the minute
				// combo; anything after index 6 is ignored. For example, "00124500" gives "0012"
				// and "45".
				tbRelTaskHour.Text = stdTime.Substring(0, 4);
				cbRelTaskMinute.Text = stdTime.Substring(4, 2);
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1698(), StringTable.GetString189());
			}
			else
			{
				// On failure the hour box is emptied and the minute combo is reset to "00", so no
				// stale relation time remains.
				tbRelTaskName.Text = "";
				tbRelTaskHour.Text = "";
				cbRelTaskMinute.Text = "00";
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Get Task from Job Number Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode, ref taskName, ref stdTime))
		{
			tbRelTaskName.Text = taskName;
			tbRelTaskHour.Text = stdTime.Substring(0, 4);
			cbRelTaskMinute.Text = stdTime.Substring(4, 2);
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Get Task from Job Number Success!", "Success");
		}
		else
		{
			tbRelTaskName.Text = "";
			tbRelTaskHour.Text = "";
			cbRelTaskMinute.Text = "00";
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", "Get Task from Job Number Failed", "Error");
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Stores a relation on the device; unlike the get and delete handlers, it also requires a
	/// non-blank description.
	/// </summary>
	private void btSetRelation_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		if (tbRelJobNumbCode.Text == "")
		{
			MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
			return;
		}
		if (tbRelTaskCode.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task cannot be null", "Alert");
			return;
		}
		if (tbRelTaskName.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task Description cannot be null", "Alert");
			return;
		}
		try
		{
			Convert.ToInt64(tbRelJobNumbCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbRelTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The time is assembled as hours + minutes + a fixed "00" for seconds, for example
			// "0012" + "45" + "00" = "00124500".
			if (ConnectionForm.GetSerialDevice().SSR_SetTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode, tbRelTaskName.Text, tbRelTaskHour.Text + cbRelTaskMinute.Text + "00"))
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Set Task from Job Number Success!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Set Task from Job Number Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode, tbRelTaskName.Text, tbRelTaskHour.Text + cbRelTaskMinute.Text + "00"))
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Set Task from Job Number Success!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", "Set Task from Job Number Failed", "Error");
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Deletes one relation, using the same validation as btGetRelation_Click.
	/// </summary>
	private void btDelRelation_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		if (tbRelJobNumbCode.Text == "")
		{
			MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
			return;
		}
		if (tbRelTaskCode.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Task cannot be null", "Alert");
			return;
		}
		try
		{
			Convert.ToInt64(tbRelJobNumbCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
			return;
		}
		int taskCode;
		try
		{
			taskCode = Convert.ToInt32(tbRelTaskCode.Text.Trim());
		}
		catch
		{
			MessageDialog.ShowMessage("Value required", "Task Code must be a integer number", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_DelTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode))
			{
				// On success the job number, task code, description and hour are cleared, while
				// the minute combo keeps its value; the list is not refreshed.
				tbRelJobNumbCode.Text = "";
				tbRelTaskCode.Text = "";
				tbRelTaskName.Text = "";
				tbRelTaskHour.Text = "";
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Delete Task from Job Number Success!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Error", "Delete Task from Job Number Failed", "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_DelTaskFromJobNumber_JC(tbRelJobNumbCode.Text.Trim(), taskCode))
		{
			tbRelJobNumbCode.Text = "";
			tbRelTaskCode.Text = "";
			tbRelTaskName.Text = "";
			tbRelTaskHour.Text = "";
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "Delete Task from Job Number Success!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1699(), StringTable.GetString7());
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Removes every relation from the device, mirroring btClearAllTasks_Click, including its
	/// StringTable-based branch check.
	/// </summary>
	private void btClearAllRelations_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			if (ConnectionForm.GetSerialDevice().SSR_ClearAllRelJobNumberTask_JC())
			{
				lvRelJobNumbTasks.Items.Clear();
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1701(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1700(), StringTable.GetString7());
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_ClearAllRelJobNumberTask_JC())
		{
			lvRelJobNumbTasks.Items.Clear();
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1701(), StringTable.GetString189());
		}
		else
		{
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1700(), StringTable.GetString7());
		}
		Cursor = Cursors.Default;
	}
	/// <summary>
	/// Setting Handled discards the key, so only digits get through. Control characters such as
	/// Backspace still pass, so editing keeps working. The other KeyPress handlers below use the
	/// same rule.
	/// </summary>
	private void tbTaskCode_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	private void tbRelJobNumbCode_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	private void tbRelTaskCode_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	private void tbRelTaskHour_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	/// <summary>
	/// Each sorter gets one StringTable entry per column: three for lvTasks and four for
	/// lvRelJobNumbTasks, matching the column counts built in InitializeComponent. Assigning
	/// ListViewItemSorter makes the ListView use the sorter whenever it sorts.
	/// </summary>
	private void InitSorters()
	{
		taskSorter = new ColumnSorter(new string[3]
		{
			StringTable.GetString194(),
			StringTable.GetString184(),
			StringTable.GetString184()
		});
		lvTasks.ListViewItemSorter = taskSorter;
		lvTasks.Sorting = SortOrder.Ascending;
		lvTasks.AutoArrange = true;
		relationSorter = new ColumnSorter(new string[4]
		{
			StringTable.GetString194(),
			StringTable.GetString184(),
			StringTable.GetString184(),
			StringTable.GetString184()
		});
		lvRelJobNumbTasks.ListViewItemSorter = relationSorter;
		lvRelJobNumbTasks.Sorting = SortOrder.Ascending;
		lvRelJobNumbTasks.AutoArrange = true;
	}
	/// <summary>
	/// Clicking the current sort column flips the direction; clicking another column makes it the
	/// sort column in ascending order. Sort then reorders every row with the updated sorter.
	/// </summary>
	private void lvTasks_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		ListView listView = (ListView)sender;
		if (e.Column == taskSorter.SortColumn)
		{
			if (taskSorter.Order == SortOrder.Ascending)
			{
				taskSorter.Order = SortOrder.Descending;
			}
			else
			{
				taskSorter.Order = SortOrder.Ascending;
			}
		}
		else
		{
			taskSorter.SortColumn = e.Column;
			taskSorter.Order = SortOrder.Ascending;
		}
		listView.Sort();
	}
	/// <summary>
	/// While hovering, the tooltip shows the row count and its title is blanked; MouseLeave
	/// restores the "Function:" title used by the buttons' function-signature tooltips.
	/// </summary>
	private void lvTasks_MouseHover(object sender, EventArgs e)
	{
		toolTip.SetToolTip(lvTasks, "Total Tasks: " + lvTasks.Items.Count);
		toolTip.ToolTipTitle = "";
	}
	private void lvTasks_MouseLeave(object sender, EventArgs e)
	{
		toolTip.SetToolTip(lvTasks, "");
		toolTip.ToolTipTitle = "Function:";
	}
	private void lvRelJobNumbTasks_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		ListView listView = (ListView)sender;
		if (e.Column == relationSorter.SortColumn)
		{
			if (relationSorter.Order == SortOrder.Ascending)
			{
				relationSorter.Order = SortOrder.Descending;
			}
			else
			{
				relationSorter.Order = SortOrder.Ascending;
			}
		}
		else
		{
			relationSorter.SortColumn = e.Column;
			relationSorter.Order = SortOrder.Ascending;
		}
		listView.Sort();
	}
	private void lvRelJobNumbTasks_MouseHover(object sender, EventArgs e)
	{
		toolTip.SetToolTip(lvRelJobNumbTasks, "Total Relations: " + lvRelJobNumbTasks.Items.Count);
		toolTip.ToolTipTitle = "";
	}
	private void lvRelJobNumbTasks_MouseLeave(object sender, EventArgs e)
	{
		toolTip.SetToolTip(lvRelJobNumbTasks, "");
		toolTip.ToolTipTitle = "Function:";
	}
	/// <summary>
	/// Copies the selected row into the edit fields. The guard returns when nothing is selected,
	/// which SelectedIndexChanged also reports while the selection moves from one row to another.
	/// </summary>
	private void lvTasks_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lvTasks.SelectedItems.Count < 1)
		{
			return;
		}
		tbTaskCode.Text = lvTasks.SelectedItems[0].Text;
		tbTaskDesc.Text = lvTasks.SelectedItems[0].SubItems[1].Text;
		// Removes the colons added by the bulk read, "08:30:00" becomes "083000", then splits the
		// result the same way btGetTask_Click does.
		string text = lvTasks.SelectedItems[0].SubItems[2].Text.Replace(":", "");
		cbTaskHour.Text = text.Substring(0, 2);
		cbTaskMinute.Text = text.Substring(2, 2);
		cbTaskSecond.Text = text.Substring(4);
	}
	private void lvRelJobNumbTasks_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lvRelJobNumbTasks.SelectedItems.Count < 1)
		{
			return;
		}
		tbRelJobNumbCode.Text = lvRelJobNumbTasks.SelectedItems[0].Text;
		tbRelTaskCode.Text = lvRelJobNumbTasks.SelectedItems[0].SubItems[1].Text;
		tbRelTaskName.Text = lvRelJobNumbTasks.SelectedItems[0].SubItems[2].Text;
		// "0008:30:00" becomes "00083000", which gives hour "0008" and minute "30"; the seconds
		// are dropped because btSetRelation_Click always sends "00".
		string text = lvRelJobNumbTasks.SelectedItems[0].SubItems[3].Text.Replace(":", "");
		tbRelTaskHour.Text = text.Substring(0, 4);
		cbRelTaskMinute.Text = text.Substring(4, 2);
	}
	private void cbTaskMinute_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	private void cbTaskSecond_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
		{
			e.Handled = true;
		}
	}
	/// <summary>
	/// Returns at once when MessageDialog.AnimationsEnabled is false, leaving every control
	/// visible. Otherwise both group boxes and the header are hidden, and each is handed to its own
	/// FadeAnimator. Each animator uses a different BoxStyle and a time step of 0.06 to show its
	/// control.
	/// </summary>
	private void AnimateIn()
	{
		if (!MessageDialog.AnimationsEnabled)
		{
			return;
		}
		FadeAnimator tasksAnimator = new FadeAnimator();
		tasksAnimator.AnimationType = BoxStyle.CreateFramed();
		tasksAnimator.TimeStep = 0.06f;
		gbTasks.Visible = false;
		tasksAnimator.Show(gbTasks, false, null);
		FadeAnimator relationsAnimator = new FadeAnimator();
		relationsAnimator.AnimationType = BoxStyle.CreateDiagonal();
		relationsAnimator.TimeStep = 0.06f;
		gbJobNumTasks.Visible = false;
		relationsAnimator.Show(gbJobNumTasks, false, null);
		FadeAnimator headerAnimator = new FadeAnimator();
		headerAnimator.AnimationType = BoxStyle.CreateVertical();
		headerAnimator.TimeStep = 0.06f;
		pbHeader.Visible = false;
		headerAnimator.Show(pbHeader, false, null);
	}
	/// <summary>
	/// When disposing, releases the components container, which holds the tooltip, before the base
	/// form cleans up its controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Creates and lays out every control and wires each event handler used above. It fills the
	/// hour combo with "00" to "99" and the minute and second combos with fixed values. It sets the
	/// button tooltips, which name device functions. Layout is suspended during setup and resumed
	/// at the end, so the form is arranged only once.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskManagerForm));
		components = new Container();
		gbTasks = new GroupBox();
		lbTaskSecond = new Label();
		lbTaskMinute = new Label();
		lbTaskHour = new Label();
		cbTaskSecond = new ComboBox();
		cbTaskMinute = new ComboBox();
		cbTaskHour = new ComboBox();
		btClearAllTasks = new Button();
		btGetAllTasks = new Button();
		lbTaskStdTimeInfo = new Label();
		lbTaskStdTime = new Label();
		lbTaskDesc = new Label();
		lbTaskCode = new Label();
		tbTaskDesc = new TextBox();
		tbTaskCode = new TextBox();
		btDelTask = new Button();
		btGetTask = new Button();
		btSetTask = new Button();
		lvTasks = new ListView();
		chTaskCode = new ColumnHeader();
		chDescription = new ColumnHeader();
		chStandardTime = new ColumnHeader();
		gbJobNumTasks = new GroupBox();
		lbRelTaskHour = new Label();
		lbRelTaskMinute = new Label();
		cbRelTaskMinute = new ComboBox();
		btClearAllRelations = new Button();
		btGetAllRelations = new Button();
		lbRelTaskStdTimeInfo = new Label();
		lbRelTaskStdTime = new Label();
		lbRelTaskName = new Label();
		lbRelJobNumbCode = new Label();
		lbRelTaskCode = new Label();
		tbRelTaskHour = new TextBox();
		tbRelJobNumbCode = new TextBox();
		tbRelTaskName = new TextBox();
		tbRelTaskCode = new TextBox();
		btDelRelation = new Button();
		btGetRelation = new Button();
		btSetRelation = new Button();
		lvRelJobNumbTasks = new ListView();
		chRelJobNumber = new ColumnHeader();
		chRelTaskCode = new ColumnHeader();
		chRelTaskDesc = new ColumnHeader();
		chRelTaskTime = new ColumnHeader();
		toolTip = new ToolTip(components);
		pbHeader = new PictureBox();
		btClose = new Button();
		gbTasks.SuspendLayout();
		gbJobNumTasks.SuspendLayout();
		((ISupportInitialize)pbHeader).BeginInit();
		SuspendLayout();
		gbTasks.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
		gbTasks.Controls.Add(lbTaskSecond);
		gbTasks.Controls.Add(lbTaskMinute);
		gbTasks.Controls.Add(lbTaskHour);
		gbTasks.Controls.Add(cbTaskSecond);
		gbTasks.Controls.Add(cbTaskMinute);
		gbTasks.Controls.Add(cbTaskHour);
		gbTasks.Controls.Add(btClearAllTasks);
		gbTasks.Controls.Add(btGetAllTasks);
		gbTasks.Controls.Add(lbTaskStdTimeInfo);
		gbTasks.Controls.Add(lbTaskStdTime);
		gbTasks.Controls.Add(lbTaskDesc);
		gbTasks.Controls.Add(lbTaskCode);
		gbTasks.Controls.Add(tbTaskDesc);
		gbTasks.Controls.Add(tbTaskCode);
		gbTasks.Controls.Add(btDelTask);
		gbTasks.Controls.Add(btGetTask);
		gbTasks.Controls.Add(btSetTask);
		gbTasks.Controls.Add(lvTasks);
		gbTasks.Location = new Point(12, 34);
		gbTasks.Name = StringTable.GetString1704();
		gbTasks.Size = new Size(478, 468);
		gbTasks.TabIndex = 30;
		gbTasks.TabStop = false;
		gbTasks.Text = StringTable.GetString1705();
		lbTaskSecond.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskSecond.AutoSize = true;
		lbTaskSecond.ForeColor = Color.MidnightBlue;
		lbTaskSecond.Location = new Point(215, 328);
		lbTaskSecond.Name = StringTable.GetString1706();
		lbTaskSecond.Size = new Size(26, 13);
		lbTaskSecond.TabIndex = 107;
		lbTaskSecond.Text = StringTable.GetString1707();
		lbTaskMinute.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskMinute.AutoSize = true;
		lbTaskMinute.ForeColor = Color.MidnightBlue;
		lbTaskMinute.Location = new Point(166, 329);
		lbTaskMinute.Name = StringTable.GetString1708();
		lbTaskMinute.Size = new Size(24, 13);
		lbTaskMinute.TabIndex = 106;
		lbTaskMinute.Text = StringTable.GetString1709();
		lbTaskHour.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskHour.AutoSize = true;
		lbTaskHour.ForeColor = Color.MidnightBlue;
		lbTaskHour.Location = new Point(117, 329);
		lbTaskHour.Name = StringTable.GetString1710();
		lbTaskHour.Size = new Size(30, 13);
		lbTaskHour.TabIndex = 105;
		lbTaskHour.Text = StringTable.GetString1711();
		cbTaskSecond.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		cbTaskSecond.FormattingEnabled = true;
		cbTaskSecond.Items.AddRange(new object[13]
		{
			"01",
			"05",
			"10",
			"15",
			"20",
			"25",
			"30",
			"35",
			"40",
			"45",
			"50",
			"55",
			"59"
		});
		cbTaskSecond.Location = new Point(218, 346);
		cbTaskSecond.MaxLength = 2;
		cbTaskSecond.Name = "cbTaskSecond";
		cbTaskSecond.Size = new Size(41, 21);
		cbTaskSecond.TabIndex = 4;
		cbTaskSecond.KeyPress += cbTaskSecond_KeyPress;
		cbTaskMinute.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		cbTaskMinute.FormattingEnabled = true;
		cbTaskMinute.Items.AddRange(new object[13]
		{
			"01",
			"05",
			"10",
			"15",
			"20",
			"25",
			"30",
			"35",
			"40",
			"45",
			"50",
			"55",
			"59"
		});
		cbTaskMinute.Location = new Point(169, 346);
		cbTaskMinute.MaxLength = 2;
		cbTaskMinute.Name = "cbTaskMinute";
		cbTaskMinute.Size = new Size(41, 21);
		cbTaskMinute.TabIndex = 3;
		cbTaskMinute.KeyPress += cbTaskMinute_KeyPress;
		cbTaskHour.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		cbTaskHour.DropDownStyle = ComboBoxStyle.DropDownList;
		cbTaskHour.FormattingEnabled = true;
		cbTaskHour.Items.AddRange(new object[100]
		{
			"00",
			"01",
			"02",
			"03",
			"04",
			"05",
			"06",
			"07",
			"08",
			"09",
			"10",
			"11",
			"12",
			"13",
			"14",
			"15",
			"16",
			"17",
			"18",
			"19",
			"20",
			"21",
			"22",
			"23",
			"24",
			"25",
			"26",
			"27",
			"28",
			"29",
			"30",
			"31",
			"32",
			"33",
			"34",
			"35",
			"36",
			"37",
			"38",
			"39",
			"40",
			"41",
			"42",
			"43",
			"44",
			"45",
			"46",
			"47",
			"48",
			"49",
			"50",
			"51",
			"52",
			"53",
			"54",
			"55",
			"56",
			"57",
			"58",
			"59",
			"60",
			"61",
			"62",
			"63",
			"64",
			"65",
			"66",
			"67",
			"68",
			"69",
			"70",
			"71",
			"72",
			"73",
			"74",
			"75",
			"76",
			"77",
			"78",
			"79",
			"80",
			"81",
			"82",
			"83",
			"84",
			"85",
			"86",
			"87",
			"88",
			"89",
			"90",
			"91",
			"92",
			"93",
			"94",
			"95",
			"96",
			"97",
			"98",
			"99"
		});
		cbTaskHour.Location = new Point(120, 346);
		cbTaskHour.Name = "cbTaskHour";
		cbTaskHour.Size = new Size(41, 21);
		cbTaskHour.TabIndex = 2;
		btClearAllTasks.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btClearAllTasks.Location = new Point(165, 424);
		btClearAllTasks.Name = "btSSR_ClearAllTasks_JC";
		btClearAllTasks.Size = new Size(150, 23);
		btClearAllTasks.TabIndex = 9;
		btClearAllTasks.Text = "Clear All Tasks";
		toolTip.SetToolTip(btClearAllTasks, "SSR_ClearAllTasks_JC()");
		btClearAllTasks.UseVisualStyleBackColor = true;
		btClearAllTasks.Click += btClearAllTasks_Click;
		btGetAllTasks.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btGetAllTasks.Location = new Point(9, 395);
		btGetAllTasks.Name = "btSSR_GetAllTaskInfo_JC";
		btGetAllTasks.Size = new Size(150, 23);
		btGetAllTasks.TabIndex = 5;
		btGetAllTasks.Text = "Get All Tasks";
		toolTip.SetToolTip(btGetAllTasks, "SSR_GetAllTaskInfo_JC(ref int TaskCode, ref string TaskName, ref string StdTime)");
		btGetAllTasks.UseVisualStyleBackColor = true;
		btGetAllTasks.Click += btGetAllTasks_Click;
		lbTaskStdTimeInfo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskStdTimeInfo.AutoSize = true;
		lbTaskStdTimeInfo.ForeColor = Color.MidnightBlue;
		lbTaskStdTimeInfo.Location = new Point(273, 350);
		lbTaskStdTimeInfo.Name = "lbTaskstdTimeInfo";
		lbTaskStdTimeInfo.Size = new Size(99, 13);
		lbTaskStdTimeInfo.TabIndex = 10;
		lbTaskStdTimeInfo.Text = "(Format: HHMMSS)";
		lbTaskStdTime.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskStdTime.AutoSize = true;
		lbTaskStdTime.Location = new Point(11, 354);
		lbTaskStdTime.Name = "lbTaskstdTime";
		lbTaskStdTime.Size = new Size(103, 13);
		lbTaskStdTime.TabIndex = 9;
		lbTaskStdTime.Text = "Task Standard Time";
		lbTaskDesc.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskDesc.AutoSize = true;
		lbTaskDesc.Location = new Point(27, 310);
		lbTaskDesc.Name = "lbTaskDesc";
		lbTaskDesc.Size = new Size(87, 13);
		lbTaskDesc.TabIndex = 8;
		lbTaskDesc.Text = "Task Description";
		lbTaskCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbTaskCode.AutoSize = true;
		lbTaskCode.Location = new Point(55, 276);
		lbTaskCode.Name = "lbTaskCode";
		lbTaskCode.Size = new Size(59, 13);
		lbTaskCode.TabIndex = 7;
		lbTaskCode.Text = "Task Code";
		tbTaskDesc.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbTaskDesc.Location = new Point(120, 303);
		tbTaskDesc.MaxLength = 30;
		tbTaskDesc.Name = "tbTaskDesc";
		tbTaskDesc.Size = new Size(252, 20);
		tbTaskDesc.TabIndex = 1;
		tbTaskCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbTaskCode.Location = new Point(120, 269);
		tbTaskCode.MaxLength = 5;
		tbTaskCode.Name = "tbTaskCode";
		tbTaskCode.Size = new Size(50, 20);
		tbTaskCode.TabIndex = 0;
		tbTaskCode.TextAlign = HorizontalAlignment.Right;
		tbTaskCode.KeyPress += tbTaskCode_KeyPress;
		btDelTask.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btDelTask.Location = new Point(9, 424);
		btDelTask.Name = "btSSR_DelTask_JC";
		btDelTask.Size = new Size(150, 23);
		btDelTask.TabIndex = 8;
		btDelTask.Text = "Delete Task";
		toolTip.SetToolTip(btDelTask, "SSR_DeleteTask_JC(int TaskCode)");
		btDelTask.UseVisualStyleBackColor = true;
		btDelTask.Click += btDelTask_Click;
		btGetTask.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btGetTask.Location = new Point(165, 395);
		btGetTask.Name = "btSSR_GetTask_JC";
		btGetTask.Size = new Size(150, 23);
		btGetTask.TabIndex = 6;
		btGetTask.Text = "Get Task";
		toolTip.SetToolTip(btGetTask, "SSR_GetTask_JC(int TaskCode, ref string TaskName, ref string StdTime)");
		btGetTask.UseVisualStyleBackColor = true;
		btGetTask.Click += btGetTask_Click;
		btSetTask.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btSetTask.Location = new Point(321, 395);
		btSetTask.Name = "btSSR_SetTask_JC";
		btSetTask.Size = new Size(150, 23);
		btSetTask.TabIndex = 7;
		btSetTask.Text = "Set Task";
		toolTip.SetToolTip(btSetTask, "SSR_SetTask_JC(int TaskCode, string TaskName, string StdTime)");
		btSetTask.UseVisualStyleBackColor = true;
		btSetTask.Click += btSetTask_Click;
		lvTasks.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		lvTasks.Columns.AddRange(new ColumnHeader[3]
		{
			chTaskCode,
			chDescription,
			chStandardTime
		});
		lvTasks.FullRowSelect = true;
		lvTasks.Location = new Point(14, 24);
		lvTasks.MultiSelect = false;
		lvTasks.Name = "lvTasks";
		lvTasks.Size = new Size(448, 236);
		lvTasks.TabIndex = 17;
		lvTasks.UseCompatibleStateImageBehavior = false;
		lvTasks.View = View.Details;
		lvTasks.ColumnClick += lvTasks_ColumnClick;
		lvTasks.SelectedIndexChanged += lvTasks_SelectedIndexChanged;
		lvTasks.MouseLeave += lvTasks_MouseLeave;
		lvTasks.MouseHover += lvTasks_MouseHover;
		chTaskCode.Text = "Task Code";
		chTaskCode.Width = 80;
		chDescription.Text = "Description";
		chDescription.Width = 250;
		chStandardTime.Text = "Standard Time";
		chStandardTime.Width = 90;
		gbJobNumTasks.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		gbJobNumTasks.Controls.Add(lbRelTaskHour);
		gbJobNumTasks.Controls.Add(lbRelTaskMinute);
		gbJobNumTasks.Controls.Add(cbRelTaskMinute);
		gbJobNumTasks.Controls.Add(btClearAllRelations);
		gbJobNumTasks.Controls.Add(btGetAllRelations);
		gbJobNumTasks.Controls.Add(lbRelTaskStdTimeInfo);
		gbJobNumTasks.Controls.Add(lbRelTaskStdTime);
		gbJobNumTasks.Controls.Add(lbRelTaskName);
		gbJobNumTasks.Controls.Add(lbRelJobNumbCode);
		gbJobNumTasks.Controls.Add(lbRelTaskCode);
		gbJobNumTasks.Controls.Add(tbRelTaskHour);
		gbJobNumTasks.Controls.Add(tbRelJobNumbCode);
		gbJobNumTasks.Controls.Add(tbRelTaskName);
		gbJobNumTasks.Controls.Add(tbRelTaskCode);
		gbJobNumTasks.Controls.Add(btDelRelation);
		gbJobNumTasks.Controls.Add(btGetRelation);
		gbJobNumTasks.Controls.Add(btSetRelation);
		gbJobNumTasks.Controls.Add(lvRelJobNumbTasks);
		gbJobNumTasks.Location = new Point(496, 34);
		gbJobNumTasks.Name = "gbJobNumTasks";
		gbJobNumTasks.Size = new Size(490, 468);
		gbJobNumTasks.TabIndex = 32;
		gbJobNumTasks.TabStop = false;
		gbJobNumTasks.Text = "Job Number - Tasks";
		lbRelTaskHour.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskHour.AutoSize = true;
		lbRelTaskHour.ForeColor = Color.MidnightBlue;
		lbRelTaskHour.Location = new Point(122, 329);
		lbRelTaskHour.Name = "lbRelTaskHour";
		lbRelTaskHour.Size = new Size(30, 13);
		lbRelTaskHour.TabIndex = 109;
		lbRelTaskHour.Text = "Hour";
		lbRelTaskMinute.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskMinute.AutoSize = true;
		lbRelTaskMinute.ForeColor = Color.MidnightBlue;
		lbRelTaskMinute.Location = new Point(167, 329);
		lbRelTaskMinute.Name = "lbRelTaskMinute";
		lbRelTaskMinute.Size = new Size(24, 13);
		lbRelTaskMinute.TabIndex = 108;
		lbRelTaskMinute.Text = "Min";
		cbRelTaskMinute.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		cbRelTaskMinute.FormattingEnabled = true;
		cbRelTaskMinute.Items.AddRange(new object[13]
		{
			"01",
			"05",
			"10",
			"15",
			"20",
			"25",
			"30",
			"35",
			"40",
			"45",
			"50",
			"55",
			"59"
		});
		cbRelTaskMinute.Location = new Point(170, 346);
		cbRelTaskMinute.MaxLength = 2;
		cbRelTaskMinute.Name = "cbRelTaskMinute";
		cbRelTaskMinute.Size = new Size(41, 21);
		cbRelTaskMinute.TabIndex = 14;
		cbRelTaskMinute.KeyPress += delegate(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
		};
		btClearAllRelations.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btClearAllRelations.Location = new Point(236, 434);
		btClearAllRelations.Name = "btSSR_ClearAllJobNumberTask_JC";
		btClearAllRelations.Size = new Size(216, 23);
		btClearAllRelations.TabIndex = 19;
		btClearAllRelations.Text = "Clear All Relations 'Job Number - Task'";
		toolTip.SetToolTip(btClearAllRelations, "SSR_ClearAllRelJobNumberTask_JC()");
		btClearAllRelations.UseVisualStyleBackColor = true;
		btClearAllRelations.Click += btClearAllRelations_Click;
		btGetAllRelations.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btGetAllRelations.Location = new Point(14, 376);
		btGetAllRelations.Name = "btSSR_GetAllRelJobNumberTaskInfo_JC";
		btGetAllRelations.Size = new Size(216, 23);
		btGetAllRelations.TabIndex = 15;
		btGetAllRelations.Text = "Get All Relations 'Job Number - Task'";
		toolTip.SetToolTip(btGetAllRelations, "SSR_GetAllRelJobNumberTaskInfo_JC(ref long JobNumberCode, ref int TaskCode, ref string TaskName, ref string TaskStdTime)");
		btGetAllRelations.UseVisualStyleBackColor = true;
		btGetAllRelations.Click += btGetAllRelations_Click;
		lbRelTaskStdTimeInfo.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskStdTimeInfo.AutoSize = true;
		lbRelTaskStdTimeInfo.ForeColor = Color.MidnightBlue;
		lbRelTaskStdTimeInfo.Location = new Point(217, 350);
		lbRelTaskStdTimeInfo.Name = "lbRelTaskStdtimeInfo";
		lbRelTaskStdTimeInfo.Size = new Size(115, 13);
		lbRelTaskStdTimeInfo.TabIndex = 10;
		lbRelTaskStdTimeInfo.Text = "(Format: HHHHMMSS)";
		lbRelTaskStdTime.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskStdTime.AutoSize = true;
		lbRelTaskStdTime.Location = new Point(16, 353);
		lbRelTaskStdTime.Name = "lbRelTaskStdtime";
		lbRelTaskStdTime.Size = new Size(103, 13);
		lbRelTaskStdTime.TabIndex = 9;
		lbRelTaskStdTime.Text = "Task Standard Time";
		lbRelTaskName.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskName.AutoSize = true;
		lbRelTaskName.Location = new Point(32, 310);
		lbRelTaskName.Name = "lbRelTaskName";
		lbRelTaskName.Size = new Size(87, 13);
		lbRelTaskName.TabIndex = 8;
		lbRelTaskName.Text = "Task Description";
		lbRelJobNumbCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelJobNumbCode.AutoSize = true;
		lbRelJobNumbCode.Location = new Point(27, 275);
		lbRelJobNumbCode.Name = "lbRelJobNumbCode";
		lbRelJobNumbCode.Size = new Size(92, 13);
		lbRelJobNumbCode.TabIndex = 7;
		lbRelJobNumbCode.Text = "Job Number Code";
		lbRelTaskCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		lbRelTaskCode.AutoSize = true;
		lbRelTaskCode.Location = new Point(304, 275);
		lbRelTaskCode.Name = "lbRelTaskCode";
		lbRelTaskCode.Size = new Size(59, 13);
		lbRelTaskCode.TabIndex = 7;
		lbRelTaskCode.Text = "Task Code";
		tbRelTaskHour.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbRelTaskHour.Location = new Point(125, 347);
		tbRelTaskHour.MaxLength = 4;
		tbRelTaskHour.Name = "tbRelTaskHour";
		tbRelTaskHour.Size = new Size(34, 20);
		tbRelTaskHour.TabIndex = 13;
		tbRelTaskHour.TextAlign = HorizontalAlignment.Right;
		tbRelTaskHour.KeyPress += tbRelTaskHour_KeyPress;
		tbRelJobNumbCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbRelJobNumbCode.Location = new Point(125, 268);
		tbRelJobNumbCode.MaxLength = 12;
		tbRelJobNumbCode.Name = "tbRelJobNumbCode";
		tbRelJobNumbCode.Size = new Size(81, 20);
		tbRelJobNumbCode.TabIndex = 10;
		tbRelJobNumbCode.TextAlign = HorizontalAlignment.Right;
		tbRelJobNumbCode.KeyPress += tbRelJobNumbCode_KeyPress;
		tbRelTaskName.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbRelTaskName.Location = new Point(125, 303);
		tbRelTaskName.MaxLength = 30;
		tbRelTaskName.Name = "tbRelTaskName";
		tbRelTaskName.Size = new Size(294, 20);
		tbRelTaskName.TabIndex = 12;
		tbRelTaskCode.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		tbRelTaskCode.Location = new Point(369, 268);
		tbRelTaskCode.MaxLength = 5;
		tbRelTaskCode.Name = "tbRelTaskCode";
		tbRelTaskCode.Size = new Size(50, 20);
		tbRelTaskCode.TabIndex = 11;
		tbRelTaskCode.TextAlign = HorizontalAlignment.Right;
		tbRelTaskCode.KeyPress += tbRelTaskCode_KeyPress;
		btDelRelation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btDelRelation.Location = new Point(14, 434);
		btDelRelation.Name = "btDelTaskFromJobNumber_JC";
		btDelRelation.Size = new Size(216, 23);
		btDelRelation.TabIndex = 18;
		btDelRelation.Text = "Delete Relation 'Job Number - Task'";
		toolTip.SetToolTip(btDelRelation, "SSR_DelTaskFromJobNumber_JC(long JobNumberCode, int TaskCode)");
		btDelRelation.UseVisualStyleBackColor = true;
		btDelRelation.Click += btDelRelation_Click;
		btGetRelation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btGetRelation.Location = new Point(14, 405);
		btGetRelation.Name = "btGetTaskFromJobNumber_JC";
		btGetRelation.Size = new Size(216, 23);
		btGetRelation.TabIndex = 16;
		btGetRelation.Text = "Get Relation 'Job Number - Task'";
		toolTip.SetToolTip(btGetRelation, "SSR_GetTaskFromJobNumber_JC(long JobNumberCode, int TaskCode, ref string RelTaskName, ref string StdTime)");
		btGetRelation.UseVisualStyleBackColor = true;
		btGetRelation.Click += btGetRelation_Click;
		btSetRelation.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		btSetRelation.Location = new Point(236, 405);
		btSetRelation.Name = "btSetTaskFromJobNumber_JC";
		btSetRelation.Size = new Size(216, 23);
		btSetRelation.TabIndex = 17;
		btSetRelation.Text = "Set Relation 'Job Number - Task'";
		toolTip.SetToolTip(btSetRelation, "SSR_SetTaskFromJobNumber_JC(long JobNumberCode, int TaskCode, string RelTaskName, string StdTime)");
		btSetRelation.UseVisualStyleBackColor = true;
		btSetRelation.Click += btSetRelation_Click;
		lvRelJobNumbTasks.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		lvRelJobNumbTasks.Columns.AddRange(new ColumnHeader[4]
		{
			chRelJobNumber,
			chRelTaskCode,
			chRelTaskDesc,
			chRelTaskTime
		});
		lvRelJobNumbTasks.FullRowSelect = true;
		lvRelJobNumbTasks.Location = new Point(14, 24);
		lvRelJobNumbTasks.MultiSelect = false;
		lvRelJobNumbTasks.Name = "lvRelJobNumbTasks";
		lvRelJobNumbTasks.Size = new Size(461, 236);
		lvRelJobNumbTasks.TabIndex = 18;
		lvRelJobNumbTasks.UseCompatibleStateImageBehavior = false;
		lvRelJobNumbTasks.View = View.Details;
		lvRelJobNumbTasks.ColumnClick += lvRelJobNumbTasks_ColumnClick;
		lvRelJobNumbTasks.SelectedIndexChanged += lvRelJobNumbTasks_SelectedIndexChanged;
		lvRelJobNumbTasks.MouseLeave += lvRelJobNumbTasks_MouseLeave;
		lvRelJobNumbTasks.MouseHover += lvRelJobNumbTasks_MouseHover;
		chRelJobNumber.Text = "Job Number Code";
		chRelJobNumber.Width = 100;
		chRelTaskCode.Text = "Task Code";
		chRelTaskCode.Width = 70;
		chRelTaskDesc.Text = "Task Description";
		chRelTaskDesc.Width = 200;
		chRelTaskTime.Text = "Task Time";
		chRelTaskTime.Width = 70;
		toolTip.ToolTipTitle = "Function:";
		pbHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		pbHeader.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
		pbHeader.Image = (Image)resources.GetObject(StringTable.GetString81());
		pbHeader.Location = new Point(0, 0);
		pbHeader.Name = StringTable.GetString82();
		pbHeader.Size = new Size(997, 30);
		pbHeader.SizeMode = PictureBoxSizeMode.CenterImage;
		pbHeader.TabIndex = 33;
		pbHeader.TabStop = false;
		btClose.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		btClose.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btClose.ForeColor = Color.Black;
		btClose.Image = (Image)resources.GetObject(StringTable.GetString172());
		btClose.ImageAlign = ContentAlignment.MiddleLeft;
		btClose.Location = new Point(896, 508);
		btClose.Name = StringTable.GetString173();
		btClose.Size = new Size(75, 23);
		btClose.TabIndex = 20;
		btClose.Text = StringTable.GetString174();
		btClose.TextAlign = ContentAlignment.MiddleRight;
		btClose.UseVisualStyleBackColor = true;
		btClose.Click += btClose_Click;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(997, 536);
		Controls.Add(btClose);
		Controls.Add(pbHeader);
		Controls.Add(gbJobNumTasks);
		Controls.Add(gbTasks);
		ForeColor = Color.Black;
		Icon = (Icon)resources.GetObject(StringTable.GetString86());
		Name = StringTable.GetString1702();
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.GetString1703();
		gbTasks.ResumeLayout(false);
		gbTasks.PerformLayout();
		gbJobNumTasks.ResumeLayout(false);
		gbJobNumTasks.PerformLayout();
		((ISupportInitialize)pbHeader).EndInit();
		ResumeLayout(false);
	}
}
