/*
 * Event handlers on DeviceSettingsForm that read, write, delete, look up and list work codes on
 * the connected device, plus keystroke filters and labels that echo combo-box positions. Every
 * device handler first checks ConnectionForm.GetLastConnectStatus, validates the relevant text
 * boxes, and switches to the wait cursor. It then dispatches on GetSdkKind: the "C++" value routes
 * the call to GetSerialDevice, which takes out parameters, and any other value routes it to
 * GetNetDevice, which takes ref parameters. The text boxes are shared state: lastTextBox1 holds
 * the number, lastTextBox2 the name and lastTextBox3 the ID, so one handler's output becomes
 * another's input. On failure, the error code is read from the same device object that made the
 * call and is shown together with GetAltErrorText.
 */
using System;
using System.Text;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form
{
	/// <summary>
	/// Fetches the name stored under the number in lastTextBox1 and writes it into lastTextBox2. On
	/// failure lastTextBox2 keeps whatever it held before.
	/// </summary>
	private void QueryWorkCode(object a, EventArgs b)
	{
		// No device call is attempted without a live connection, so the later GetSerialDevice and
		// GetNetDevice calls are only reached after this check.
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			return;
		}
		// The comparison is made on trimmed text, so input made only of spaces counts as empty and
		// is rejected here.
		if (this.lastTextBox1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Number'!", "Alert");
			return;
		}
		// errorCode starts at 0 and is only filled in by GetLastError on a failed call; on the
		// success paths it is never read.
		int errorCode = 0;
		// name must be initialised because the network call passes it by ref; the serial call
		// overwrites it through out.
		string name = "";
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_GetWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim(), out name))
			{
				this.lastTextBox2.Text = name;
			}
			else
			{
				// The cursor is restored before the modal message box so the dialog is not shown
				// under the wait cursor. The final reset below covers the success branch.
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim(), ref name))
		{
			this.lastTextBox2.Text = name;
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Stores the number and name from the two text boxes on the device. On success it calls
	/// RefreshData for the same machine number before reporting, so the refresh happens only after
	/// a write that worked.
	/// </summary>
	private void SaveWorkCode(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.lastTextBox1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Number'!", "Alert");
			return;
		}
		// Unlike QueryWorkCode, this handler needs both fields, because the name is sent rather
		// than received.
		if (this.lastTextBox2.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Name'!", "Alert");
			return;
		}
		int errorCode = 0;
		// The trimmed name is captured once, so the value sent to the device and the value echoed
		// in the success message are the same.
		string name = this.lastTextBox2.Text.Trim();
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_SetWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim(), name))
			{
				this.Cursor = Cursors.Default;
				// RefreshData is called on the same device object that performed the set. The
				// failure branch skips it.
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Set Event Code! Name = " + name, StringTable.GetString189());
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim(), name))
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage("Success", "Set Event Code! Name = " + name, "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Removes the entry for the number in lastTextBox1. On success it refreshes the device data,
	/// mirroring SaveWorkCode.
	/// </summary>
	private void DeleteWorkCode(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.lastTextBox1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Number'!", StringTable.GetString10());
			return;
		}
		int errorCode = 0;
		this.Cursor = Cursors.WaitCursor;
		// The serial path is chosen only when GetSdkKind equals StringTable.GetString0(); every
		// other value goes to the network device.
		if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
		{
			if (ConnectionForm.GetSerialDevice().SSR_DeleteWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim()))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString338() + this.lastTextBox1.Text.Trim(), StringTable.GetString189());
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_DeleteWorkCodeEx(ConnectionForm.GetLastMachineNumber(), this.lastTextBox1.Text.Trim()))
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
			MessageDialog.ShowMessage("Success", "Delete Event Code! Number = " + this.lastTextBox1.Text.Trim(), "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Loads the number and name stored under the integer ID in lastTextBox3 into lastTextBox1 and
	/// lastTextBox2.
	/// </summary>
	private void LoadWorkCodeById(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.lastTextBox3.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'WorkcodeID'!", "Alert");
			return;
		}
		int errorCode = 0;
		int workCodeId;
		// TryParse rejects text such as "12a" or values outside the int range and shows the same
		// prompt as empty input. "007" parses to 7.
		if (!int.TryParse(this.lastTextBox3.Text.Trim(), out workCodeId))
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'WorkcodeID'!", "Alert");
			return;
		}
		string number = "";
		string name = "";
		// Both fields are cleared before the call, so a failed lookup leaves them empty instead of
		// showing values from an earlier entry.
		this.lastTextBox1.Text = "";
		this.lastTextBox2.Text = "";
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_GetWorkCodeExByID(ConnectionForm.GetLastMachineNumber(), workCodeId, out number, out name))
			{
				// Returned values are trimmed before display, so padding from the device does not
				// reach the text boxes.
				this.lastTextBox1.Text = number.Trim();
				this.lastTextBox2.Text = name.Trim();
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetWorkCodeExByID(ConnectionForm.GetLastMachineNumber(), workCodeId, ref number, ref name))
		{
			this.lastTextBox1.Text = number.Trim();
			this.lastTextBox2.Text = name.Trim();
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Finds the ID for the name in lastTextBox2 and writes it to lastTextBox3. The result of
	/// either SDK branch is kept in found, so success is handled once, after the branch.
	/// </summary>
	private void LookupWorkCodeId(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.lastTextBox2.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Name'!", "Alert");
			return;
		}
		int errorCode = 0;
		// workCodeId starts at 0 because the network call passes it by ref. The same 0 also serves
		// as the value that the check below treats as absent.
		int workCodeId = 0;
		// lastTextBox3 is cleared first, so it shows an ID only when the lookup returns a positive
		// one.
		this.lastTextBox3.Text = "";
		this.Cursor = Cursors.WaitCursor;
		bool found;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			found = ConnectionForm.GetSerialDevice().SSR_GetWorkCodeIDByName(ConnectionForm.GetLastMachineNumber(), this.lastTextBox2.Text.Trim(), out workCodeId);
			if (!found)
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else
		{
			found = ConnectionForm.GetNetDevice().SSR_GetWorkCodeIDByName(ConnectionForm.GetLastMachineNumber(), this.lastTextBox2.Text.Trim(), ref workCodeId);
			if (!found)
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		if (found)
		{
			this.Cursor = Cursors.Default;
			// A call that succeeds but yields an ID of 0 or less is reported as not found. For
			// example, true with 0 shows the not-found text and leaves lastTextBox3 empty, while
			// true with 4 writes "4" and reports it.
			if (workCodeId > 0)
			{
				this.lastTextBox3.Text = workCodeId.ToString();
				MessageDialog.ShowMessage("Success", "SSR_GetWorkCodeIDByName executed with Success!\n\nWorkcode ID = " + workCodeId.ToString() + "\n(order of Workcode creation)", "Success");
			}
			else
			{
				MessageDialog.ShowMessage("Success", "SSR_GetWorkCodeIDByName executed with Success!\n\nWorkcode not found!\n(imputed 'Name' is case sensitive)", "Success");
			}
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Fetches every work code in one batch string, passing flag 0, and shows the text in a
	/// PreviewDialog opened in mode 1.
	/// </summary>
	private void ListWorkCodes(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		int errorCode = 0;
		string storageName = "";
		int flag = 0;
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_GetWorkCodeExBatch(ConnectionForm.GetLastMachineNumber(), out storageName, flag))
			{
				// An empty result, or one that is only the header text "WC_Code,WC_Name" after
				// trimming, is reported as having no work codes. Any other text is passed
				// unchanged to the preview.
				if (storageName.Trim() == "" || storageName.Trim() == "WC_Code,WC_Name")
				{
					this.Cursor = Cursors.Default;
					MessageDialog.ShowMessage("Success", "SSR_GetWorkCodeExBatch executed with Success!\n\nDevice don't have any Workcode created.", "Success");
				}
				else
				{
					// The using block disposes the dialog once the modal ShowDialog returns.
					// Passing this as owner lets CenterParent centre it over this form.
					using (PreviewDialog dialog = new PreviewDialog(new StringBuilder(storageName), 1)
					{
						StartPosition = FormStartPosition.CenterParent
					})
					{
						dialog.ShowDialog(this);
					}
				}
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), StringTable.GetString7());
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_GetWorkCodeExBatch(ConnectionForm.GetLastMachineNumber(), ref storageName, flag))
		{
			if (storageName.Trim() == "" || storageName.Trim() == "WC_Code,WC_Name")
			{
				MessageDialog.ShowMessage("Success", "SSR_GetWorkCodeExBatch executed with Success!\n\nDevice don't have any Workcode created.", "Success");
			}
			else
			{
				using (PreviewDialog dialog = new PreviewDialog(new StringBuilder(storageName), 1)
				{
					StartPosition = FormStartPosition.CenterParent
				})
				{
					dialog.ShowDialog(this);
				}
			}
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Needs no connection and makes no device call. It joins StringTable pieces with the trimmed
	/// number and name and shows the result in a PreviewDialog opened in mode 2.
	/// </summary>
	private void ShowWorkCodeDetails(object a, EventArgs b)
	{
		if (this.lastTextBox1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Number'!", "Alert");
			return;
		}
		if (this.lastTextBox2.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Name'!", "Alert");
			return;
		}
		using (PreviewDialog dialog = new PreviewDialog(new StringBuilder(StringTable.GetString339() + this.lastTextBox1.Text.Trim() + StringTable.GetString340() + this.lastTextBox2.Text.Trim()), 2)
		{
			StartPosition = FormStartPosition.CenterParent
		})
		{
			dialog.ShowDialog(this);
		}
	}

	/// <summary>
	/// Sends one number/name pair through the batch setter. Unlike SaveWorkCode, it does not call
	/// RefreshData after a successful write.
	/// </summary>
	private void SaveWorkCodeBatch(object a, EventArgs b)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.lastTextBox1.Text.Trim() == "")
		{
			MessageDialog.ShowMessage(StringTable.GetString320(), StringTable.GetString341(), StringTable.GetString10());
			return;
		}
		if (this.lastTextBox2.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Please input the 'Name'!", "Alert");
			return;
		}
		int errorCode = 0;
		// The record is a tab-separated pair of key=value fields. For example, number 5 and name
		// Lunch give "WC_Code=5\tWC_Name=Lunch".
		string data = "WC_Code=" + this.lastTextBox1.Text.Trim() + "\tWC_Name=" + this.lastTextBox2.Text.Trim();
		this.Cursor = Cursors.WaitCursor;
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().SSR_SetWorkCodeExBatch(ConnectionForm.GetLastMachineNumber(), data))
			{
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "SSR_SetWorkCodeExBatch executed with Success!", "Success");
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
			}
		}
		else if (ConnectionForm.GetNetDevice().SSR_SetWorkCodeExBatch(ConnectionForm.GetLastMachineNumber(), data))
		{
			this.Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Success", "SSR_SetWorkCodeExBatch executed with Success!", "Success");
		}
		else
		{
			this.Cursor = Cursors.Default;
			ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
			MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
		}
		this.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Setting Handled to true discards the keystroke, so only digits and control characters such
	/// as backspace reach the box. The handlers down to FilterNumericKeyAltTwo, and
	/// FilterDigitsFinal, apply this same rule.
	/// </summary>
	private void FilterDigitOrControlKey(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterNumericKey(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterControlOrDigitKey(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterNonDigitUnlessControl(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitKey(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitOrControlLoop(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitOnlyKey(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitKeyStrict(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitOrControlAlt(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitOrControlReverse(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterDigitKeyAlt(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterNumericKeyAlt(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	private void FilterNumericKeyAltTwo(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	/// <summary>
	/// ':' and ';' return early and are therefore accepted. After that only digits and '\b' pass,
	/// so control characters other than backspace, for example Ctrl+V, are discarded here, unlike
	/// in the other filters.
	/// </summary>
	private void FilterNumberAndBackspace(object a, KeyPressEventArgs b)
	{
		if (b.KeyChar == ':' || b.KeyChar == ';')
		{
			return;
		}
		if (!char.IsDigit(b.KeyChar) && b.KeyChar != '\b')
		{
			b.Handled = true;
		}
	}

	/// <summary>
	/// Same digit-or-control rule as FilterDigitOrControlKey.
	/// </summary>
	private void FilterDigitsFinal(object a, KeyPressEventArgs b)
	{
		if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
		{
			b.Handled = true;
		}
	}

	/// <summary>
	/// Shows the selection as a 1-based position: index 2 displays "3". With nothing selected
	/// SelectedIndex is -1, so the label shows "0".
	/// </summary>
	private void UpdateFirstIndexLabel(object a, EventArgs b)
	{
		this.firstIndexLabel.Text = (this.firstIndexCombo.SelectedIndex + 1).ToString();
	}

	/// <summary>
	/// Reads hourCombo but writes hintLabel26, using the same +1 mapping as above.
	/// </summary>
	private void UpdateThirdIndexLabel(object a, EventArgs b)
	{
		this.hintLabel26.Text = (this.hourCombo.SelectedIndex + 1).ToString();
	}

	/// <summary>
	/// Reads infoTypeBox and writes hintLabel24 with the same +1 mapping, so index 0 shows "1".
	/// </summary>
	private void UpdateSecondIndexLabel(object a, EventArgs b)
	{
		this.hintLabel24.Text = (this.infoTypeBox.SelectedIndex + 1).ToString();
	}
}
