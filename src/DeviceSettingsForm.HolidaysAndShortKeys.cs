/*
 * Handles the buttons on the device settings form that read and write holidays, short keys, event
 * codes, manufacturer data and the work-code menu option on a connected device. Most click
 * handlers follow the same path: they check ConnectionForm's last connect status, validate and
 * parse the input controls, switch to the wait cursor, then call the serial device object when
 * GetSdkKind() returns "C++" and the net device object otherwise. On success most writes call
 * RefreshData on the same device with ConnectionForm.GetLastMachineNumber() and show a success
 * dialog. On failure most handlers fetch the device's last error code and show it with
 * ConnectionForm.GetAltErrorText. Handlers that set the wait cursor reset it before each dialog
 * and again at the end. The short-key function combo also controls which short-key detail inputs
 * are enabled.
 */
using System;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form
{
	/// <summary>
	/// Writes a manufacturer name/value pair to the device. Both boxes must be non-empty after
	/// trimming. The device call is made only when the SDK kind is "C++", so with any other kind
	/// the method just resets the cursor.
	/// </summary>
	private void OnSetManufacturerDataClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		string name = hintTextBox5.Text.Trim();
		if (name == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the Name first", "Alert");
			return;
		}
		string value2 = hintTextBox4.Text.Trim();
		if (value2 == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the Value first", "Alert");
			return;
		}
		// Receives the device's last error code on failure; it stays 0 until GetLastError fills
		// it.
		int value = 0;
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SetManufacturerData(ConnectionForm.GetLastMachineNumber(), hintTextBox5.Text.Trim(), hintTextBox4.Text.Trim()))
			{
				Cursor = Cursors.Default;
				// Refreshes the device's data after the write and before the success dialog, which
				// points the user to the device's info screen.
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Successfully Set Manufacturer Data!\n" + "Please check Manufacturer Details on Device --> System Info --> Device Info", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		// Covers the path where no device call was made because the SDK kind is not "C++"; nothing
		// earlier resets the cursor on that path.
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Writes one holiday entry. All six combos must be non-empty and numeric before any device
	/// call is made.
	/// </summary>
	private void OnSetHolidayClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		// Checks for empty fields only, so a blank field gets its own message; numeric parsing
		// follows in the try block.
		if (extraCombo1.Text.Trim() == "" || extraCombo5.Text.Trim() == "" || extraCombo2.Text.Trim() == "" || extraCombo4.Text.Trim() == "" || extraCombo3.Text.Trim() == "" || extraCombo6.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input all the arguments!", "Alert");
			return;
		}
		int value = 0;
		int holidayID, hType, Month, Day, startHour, endHour;
		// Convert.ToInt32 throws on non-numeric or out-of-range text, such as "7a" or
		// "99999999999". The catch turns any such failure into one alert, so a single bad field
		// rejects all six.
		try
		{
			holidayID = Convert.ToInt32(extraCombo1.Text.Trim());
			hType = Convert.ToInt32(extraCombo5.Text.Trim());
			Month = Convert.ToInt32(extraCombo2.Text.Trim());
			Day = Convert.ToInt32(extraCombo4.Text.Trim());
			startHour = Convert.ToInt32(extraCombo3.Text.Trim());
			endHour = Convert.ToInt32(extraCombo6.Text.Trim());
		}
		catch (Exception)
		{
			MessageDialog.ShowMessage("Value required", "Please input numeric values for all the arguments!", "Alert");
			return;
		}
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The type read from extraCombo5 is passed last, after the hour range, while month and
			// day come from extraCombo2 and extraCombo4. Keep this argument order if the combos
			// are rearranged.
			if (ConnectionForm.GetSerialDevice().SSR_SetHoliday(ConnectionForm.GetLastMachineNumber(), holidayID, Month, Day, startHour, endHour, hType))
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				// The serial branch takes its dialog text from StringTable, while the net branch
				// below uses literal strings.
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString332(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetHoliday(ConnectionForm.GetLastMachineNumber(), holidayID, Month, Day, startHour, endHour, hType))
		{
			// Reached for any SDK kind other than "C++", after the net device accepted the same
			// arguments.
			Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage("Success", "SSR_SetHoliday!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref value);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads one holiday by ID and writes its fields back into the same combos OnSetHolidayClick
	/// reads. A fetched holiday can therefore be edited and saved back.
	/// </summary>
	private void OnGetHolidayClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (extraCombo1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the HolidayID!", "Alert");
			return;
		}
		int value = 0;
		int holidayID;
		// Uses TryParse rather than Convert, so non-numeric text shows an alert instead of
		// throwing.
		if (!int.TryParse(extraCombo1.Text.Trim(), out holidayID))
		{
			MessageDialog.ShowMessage("Value required", "Please input a numeric HolidayID!", "Alert");
			return;
		}
		// value2 receives the holiday type. It and the four date and time fields stay 0 unless the
		// device call fills them.
		int value2 = 0;
		int Month = 0;
		int Day = 0;
		int startHour = 0;
		int endHour = 0;
		Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_GetHoliday(ConnectionForm.GetLastMachineNumber(), holidayID, ref Month, ref Day, ref startHour, ref endHour, ref value2))
			{
				extraCombo5.Text = value2.ToString();
				// "D2" pads to two digits, so month 7 becomes "07"; the type in extraCombo5 is
				// written without padding. The padded text still parses back to the same integers
				// in OnSetHolidayClick.
				extraCombo2.Text = Month.ToString("D2");
				extraCombo4.Text = Day.ToString("D2");
				extraCombo3.Text = startHour.ToString("D2");
				extraCombo6.Text = endHour.ToString("D2");
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "SSR_GetHoliday!", "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetHoliday(ConnectionForm.GetLastMachineNumber(), holidayID, ref Month, ref Day, ref startHour, ref endHour, ref value2))
		{
			extraCombo5.Text = value2.ToString();
			extraCombo2.Text = Month.ToString("D2");
			extraCombo4.Text = Day.ToString("D2");
			extraCombo3.Text = startHour.ToString("D2");
			extraCombo6.Text = endHour.ToString("D2");
			Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "SSR_GetHoliday!", "Success");
		}
		else
		{
			Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref value);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads one short key by ID and fills the short-key inputs. Unlike the holiday calls,
	/// SSR_GetShortkey takes no machine number.
	/// </summary>
	private void OnGetShortKeyClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (infoCombo.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the ShortKeyID!", "Alert");
			return;
		}
		int errorCode = 0;
		int shortKeyID = Convert.ToInt32(infoCombo.Text.Trim());
		// In order, the ref variables receive the function, a shift id, a parameter string, an
		// operation type and a name. The assignments below map them to the same boxes that
		// OnSetShortKeyClick reads for those arguments.
		int value = 0;
		int value3 = 0;
		string value2 = "";
		int value5 = 0;
		string value4 = "";
		Cursor = Cursors.WaitCursor;
		bool found;
		// found holds the result from whichever device was used, and the error path below picks
		// that same device again by SDK kind.
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			found = ConnectionForm.GetSerialDevice().SSR_GetShortkey(shortKeyID, ref value, ref value3, ref value2, ref value5, ref value4);
		}
		else
		{
			found = ConnectionForm.GetNetDevice().SSR_GetShortkey(shortKeyID, ref value, ref value3, ref value2, ref value5, ref value4);
		}
		if (found)
		{
			infoCombo3.Text = value.ToString();
			// Only function 1 carries the four detail fields. For any other function they are
			// cleared, so values from an earlier read do not remain.
			if (value == 1)
			{
				hintTextBox.Text = value3.ToString();
				infoTextBox2.Text = value2;
				infoCombo2.Text = value5.ToString();
				infoTextBox.Text = value4;
			}
			else
			{
				hintTextBox.Text = "";
				infoTextBox2.Text = "";
				infoCombo2.Text = "";
				infoTextBox.Text = "";
			}
		}
		else
		{
			// Resets the cursor before the error dialog. The final reset covers the success path,
			// which shows no dialog.
			Cursor = Cursors.Default;
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
			}
			else
			{
				ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			}
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Enables the four short-key detail inputs only when the function combo parses to 1; empty or
	/// non-numeric text disables them. For example, " 1 " trims to "1" and enables them, while "2"
	/// disables them. These are the inputs OnSetShortKeyClick requires and sends only for function
	/// 1.
	/// </summary>
	private void OnShortKeyFunctionChanged(object sender, EventArgs e)
	{
		int shortKeyFun;
		if (int.TryParse(infoCombo3.Text.Trim(), out shortKeyFun) && shortKeyFun == 1)
		{
			hintTextBox.Enabled = true;
			infoCombo2.Enabled = true;
			infoTextBox2.Enabled = true;
			infoTextBox.Enabled = true;
		}
		else
		{
			hintTextBox.Enabled = false;
			infoCombo2.Enabled = false;
			infoTextBox2.Enabled = false;
			infoTextBox.Enabled = false;
		}
	}

	/// <summary>
	/// Writes a short key. Function 1 sends the four detail inputs; any other function sends zeros
	/// and empty strings in their place.
	/// </summary>
	private void OnSetShortKeyClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (infoCombo.Text.Trim() == "" || infoCombo3.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input ShortKeyID and ShortKeyFun!", "Alert");
			return;
		}
		int value = 0;
		// The four detail inputs are required only when the function text is exactly "1".
		if (infoCombo3.Text.Trim() == "1" && (hintTextBox.Text.Trim() == "" || infoTextBox2.Text.Trim() == "" || infoCombo2.Text.Trim() == "" || infoTextBox.Text.Trim() == ""))
		{
			MessageDialog.ShowMessage("Value required", "Please input the four parameters", "Alert");
			return;
		}
		int shortKeyID = Convert.ToInt32(infoCombo.Text.Trim());
		int shortKeyFun;
		// A non-numeric function is rejected with the same alert as an empty one.
		if (!int.TryParse(infoCombo3.Text.Trim(), out shortKeyFun))
		{
			MessageDialog.ShowMessage("Value required", "Please input ShortKeyID and ShortKeyFun!", "Alert");
			return;
		}
		if (shortKeyFun == 1)
		{
			int ShiftId;
			// ShiftId and nOpType are parsed separately, so each gets its own alert text from
			// StringTable.
			try
			{
				ShiftId = Convert.ToInt32(hintTextBox.Text.Trim());
			}
			catch (Exception)
			{
				MessageDialog.ShowMessage(StringTable.GetString320(), StringTable.GetString333(), StringTable.GetString10());
				return;
			}
			int nOpType;
			try
			{
				nOpType = Convert.ToInt32(infoCombo2.Text.Trim());
			}
			catch (Exception)
			{
				MessageDialog.ShowMessage(StringTable.GetString320(), StringTable.GetString334(), StringTable.GetString10());
				return;
			}
			string nPara = infoTextBox2.Text.Trim();
			string nName = infoTextBox.Text.Trim();
			Cursor = Cursors.WaitCursor;
			// This branch picks the serial device by comparing with StringTable.GetString0(), not
			// with the "C++" literal used elsewhere in the method.
			if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
			{
				if (ConnectionForm.GetSerialDevice().SSR_SetShortkey(shortKeyID, shortKeyFun, ShiftId, nPara, nOpType, nName))
				{
					Cursor = Cursors.Default;
					ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
					MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString335() + shortKeyID.ToString(), StringTable.GetString189());
				}
				else
				{
					// This failure path shows a fixed StringTable message and does not read the
					// device's last error code, unlike the branch for other functions.
					Cursor = Cursors.Default;
					MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString336(), StringTable.GetString7());
				}
			}
			else if (ConnectionForm.GetNetDevice().SSR_SetShortkey(shortKeyID, shortKeyFun, ShiftId, nPara, nOpType, nName))
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString335() + shortKeyID.ToString(), StringTable.GetString189());
			}
			else
			{
				Cursor = Cursors.Default;
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString336(), StringTable.GetString7());
			}
		}
		else
		{
			// For functions other than 1, the detail fields are sent as 0 and empty strings,
			// whatever the disabled inputs still contain.
			int ShiftId2 = 0;
			string nPara2 = "";
			int nOpType2 = 0;
			string nName2 = "";
			Cursor = Cursors.WaitCursor;
			// The branch order is inverted here: the net device is tried first unless the SDK kind
			// is "C++", with the same outcome as the other handlers.
			if (!(ConnectionForm.GetSdkKind() == "C++"))
			{
				if (ConnectionForm.GetNetDevice().SSR_SetShortkey(shortKeyID, shortKeyFun, ShiftId2, nPara2, nOpType2, nName2))
				{
					Cursor = Cursors.Default;
					ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
					MessageDialog.ShowMessage("Success", "SetShortkey! ShortKeyID = " + shortKeyID.ToString(), "Success");
				}
				else
				{
					Cursor = Cursors.Default;
					ConnectionForm.GetNetDevice().GetLastError(ref value);
					MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
				}
			}
			else if (ConnectionForm.GetSerialDevice().SSR_SetShortkey(shortKeyID, shortKeyFun, ShiftId2, nPara2, nOpType2, nName2))
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "SetShortkey! ShortKeyID = " + shortKeyID.ToString(), "Success");
			}
			else
			{
				Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		Cursor = Cursors.Default;
	}

	/// <summary>
	/// Writes an event code, sent to the device through SSR_SetWorkCode, with the ID and name from
	/// the two boxes. Both boxes must be non-empty after trimming.
	/// </summary>
	private void OnSetEventCodeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		bool flag = eventCodeIdBox.Text.Trim() == "";
		if (flag)
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'EventCodeID'!", "Alert");
			return;
		}
		if (eventCodeNameBox.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Name'!", "Alert");
			return;
		}
		int value = 0;
		int nID_EventCode = Convert.ToInt32(eventCodeIdBox.Text.Trim());
		string nName_EventCode = eventCodeNameBox.Text.Trim();
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_SetWorkCode(nID_EventCode, nName_EventCode))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Set Event Code! Name = " + nName_EventCode, "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetWorkCode(nID_EventCode, nName_EventCode))
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage("Success", "Set Event Code! Name = " + nName_EventCode, "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref value);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), StringTable.GetString7());
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Reads the name of an event code by ID into eventCodeNameBox. Success shows no dialog, so the
	/// filled box is the only feedback.
	/// </summary>
	private void OnGetEventCodeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (eventCodeIdBox.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'EventCodeID'!", "Alert");
			return;
		}
		int value = 0;
		int nID_EventCode = Convert.ToInt32(eventCodeIdBox.Text.Trim());
		string nName_EventCode = "";
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			// The serial device returns the name through an out parameter and the net device
			// through ref. nName_EventCode starts as "" for the ref call.
			if (ConnectionForm.GetSerialDevice().SSR_GetWorkCode(nID_EventCode, out nName_EventCode))
			{
				eventCodeNameBox.Text = nName_EventCode;
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetWorkCode(nID_EventCode, ref nName_EventCode))
		{
			eventCodeNameBox.Text = nName_EventCode;
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref value);
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
		}
		// Also resets the cursor on the success paths, where no earlier reset happens.
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Deletes one event code by ID on the selected device, without asking for confirmation first.
	/// </summary>
	private void OnDeleteEventCodeClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (eventCodeIdBox.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'EventCodeID'!", "Alert");
			return;
		}
		int value = 0;
		int num2 = Convert.ToInt32(eventCodeIdBox.Text.Trim());
		this.Cursor = Cursors.WaitCursor;
		if (!(ConnectionForm.GetSdkKind() == "C++"))
		{
			if (ConnectionForm.GetNetDevice().SSR_DeleteWorkCode(num2))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Delete Event Code! ID = " + num2.ToString(), "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetSerialDevice().SSR_DeleteWorkCode(num2))
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString337() + num2.ToString(), StringTable.GetString189());
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetSerialDevice().GetLastError(ref value);
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Clears every event code on the device in one call. It needs no input beyond a connected
	/// device and asks for no confirmation.
	/// </summary>
	private void OnClearEventCodesClick(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int value = 0;
		this.Cursor = Cursors.WaitCursor;
		if (!(ConnectionForm.GetSdkKind() == "C++"))
		{
			if (ConnectionForm.GetNetDevice().SSR_ClearWorkCode())
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Clear all Event Code!", "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref value);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
			}
		}
		else if (ConnectionForm.GetSerialDevice().SSR_ClearWorkCode())
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage("Success", "Clear all Event Code!", "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetSerialDevice().GetLastError(ref value);
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + value.ToString() + "." + ConnectionForm.GetAltErrorText(value), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Flips the device's "~WCFO" system option between "1" and "0" and shows the new state on
	/// showStatusButton. Unlike the other handlers, it does not check the connect status or change
	/// the cursor; exceptions from the device calls are caught instead.
	/// </summary>
	private void OnToggleWorkCodeOptionClick(object sender, EventArgs e)
	{
		string nSysOption = "";
		try
		{
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				// The serial device returns the option through out and the net device through ref.
				// Either way, only the string in nSysOption decides the next step.
				ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", out nSysOption);
			}
			else
			{
				ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", ref nSysOption);
			}
			// A null or empty value is treated as a failed read, and nothing is written.
			if (nSysOption != null && nSysOption != "")
			{
				try
				{
					if (ConnectionForm.GetSdkKind() == "C++")
					{
						// Only the exact string "1" counts as enabled; any other non-empty value,
						// such as "0", leads to writing "1". For example, reading "1" writes "0"
						// and the button then shows "Disabled".
						if (nSysOption == "1")
						{
							if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", "0"))
							{
								MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key '~WCFO'.", "Error");
								return;
							}
							MessageDialog.ShowMessage("Success", "Disabled Workcode Option on Device Menu successful!" + "\n\n" + "IMPORTANT: You must restart the Device to see the changes.", "Success");
							// The button text changes only after SetSysOption returns true; a
							// false return exits earlier.
							showStatusButton.Text = "Disabled";
						}
						else
						{
							if (!ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", "1"))
							{
								MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key '~WCFO'.", "Error");
								return;
							}
							MessageDialog.ShowMessage("Success", "Enabled Workcode Option on Device Menu successful!" + "\n\n" + "IMPORTANT: You must restart the Device to see the changes.", "Success");
							showStatusButton.Text = "Enabled";
						}
					}
					else if (nSysOption == "1")
					{
						if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", "0"))
						{
							MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key '~WCFO'.", "Error");
							return;
						}
						MessageDialog.ShowMessage("Success", "Disabled Workcode Option on Device Menu successful!" + "\n\n" + "IMPORTANT: You must restart the Device to see the changes.", "Success");
						showStatusButton.Text = "Disabled";
					}
					else
					{
						if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~WCFO", "1"))
						{
							MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key '~WCFO'.", "Error");
							return;
						}
						MessageDialog.ShowMessage("Success", "Enabled Workcode Option on Device Menu successful!" + "\n\n" + "IMPORTANT: You must restart the Device to see the changes.", "Success");
						showStatusButton.Text = "Enabled";
					}
				}
				catch (Exception)
				{
					// This inner catch handles exceptions from SetSysOption, so they get the
					// SetSysOption message rather than the outer GetSysOption one.
					MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key '~WCFO'.", "Error");
				}
			}
			else
			{
				MessageDialog.ShowMessage("Error", "Error in function GetSysOption using the key '~WCFO'. The value is NULL.", "Error");
			}
		}
		catch (Exception)
		{
			// This outer catch handles exceptions thrown while reading the option.
			MessageDialog.ShowMessage("Error", "Error in function GetSysOption using the key '~WCFO'.", "Error");
		}
	}
}
