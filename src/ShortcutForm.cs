/// <summary>
/// A Windows Forms dialog that lists, sets, deletes, clears and resets the device's numbered
/// shortkey slots through the SSR_*JobCostShortkey calls, and switches the device options that show
/// or hide them. Each action compares ConnectionForm.GetSdkKind() with a fixed string to pick
/// GetSerialDevice() or GetNetDevice(), then calls the same method on that device. After a
/// successful write, the action calls LoadButton_Click, which reads slots 0 to 14 back into the
/// list view. The constructor reads "~ShowState" and "AlwaysShowState" once, and
/// ShowHideButton_Click later flips "AlwaysShowState". A single ColumnSorter is shared by
/// InitializeSorter, the column-click handler and the loader.
/// </summary>
public sealed class ShortcutForm : System.Windows.Forms.Form {
	// Asignamos a que instancia del ListViewItemComparer pertenecera este objeto.
	private ColumnSorter columnSorter;
	/// <summary>
	/// Owns the tool tip. Dispose disposes it when the form is disposed explicitly.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.GroupBox shortkeyGroupBox;
    private System.Windows.Forms.Label functionLabel;
    private System.Windows.Forms.TextBox functionTextBox;
    private System.Windows.Forms.ListView shortkeyListView;
    private System.Windows.Forms.ColumnHeader numberColumnHeader;
    private System.Windows.Forms.ColumnHeader nameColumnHeader;
    private System.Windows.Forms.ColumnHeader functionColumnHeader;
    private System.Windows.Forms.Button loadButton;
    private System.Windows.Forms.ComboBox nameComboBox;
    private System.Windows.Forms.ComboBox numberComboBox;
    private System.Windows.Forms.Label nameLabel;
    private System.Windows.Forms.Label numberLabel;
    private System.Windows.Forms.Button clearButton;
    private System.Windows.Forms.Button deleteButton;
    private System.Windows.Forms.Button setButton;
    /// <summary>
    /// Its text is set from the device's "AlwaysShowState" value. The constructor hides it if
    /// "~ShowState" cannot be set to "1".
    /// </summary>
    private System.Windows.Forms.Button showHideButton;
    private System.Windows.Forms.Button resetButton;
    private System.Windows.Forms.PictureBox headerPictureBox;
    private System.Windows.Forms.Button closeButton;
    /// <summary>
    /// The designer gives it no text. It shows "Show" or "Hide" only after "AlwaysShowState" reads
    /// as "1" or "0".
    /// </summary>
    private System.Windows.Forms.Label stateValueLabel;
    private System.Windows.Forms.Label stateLabel;
    /// <summary>
    /// InitializeComponent must run first, because ApplyEffects, the combo selections and
    /// InitializeSorter all use the controls it creates. Device options are read only when
    /// ConnectionForm reports the last connection as successful. Otherwise the form opens with the
    /// designer texts.
    /// </summary>
    public ShortcutForm() {//iniciar
    InitializeComponent();
    ApplyEffects();
    // Selecting index 0 makes slot 0 the default target of Set and Delete, because those handlers
    // use SelectedIndex as the slot number.
    numberComboBox.SelectedIndex = 0;
    nameComboBox.SelectedIndex = 0;
    InitializeSorter();
    if (ConnectionForm.GetLastConnectStatus()) {
    // The same variable is reused for both option reads and is set back to empty before the second
    // read.
    string zkeu_string_value = "";
    if (ConnectionForm.GetSdkKind() == "C++") {
    bool zkeu_must_succeed = ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~ShowState", out zkeu_string_value);
    } else {
    ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~ShowState", ref zkeu_string_value);
    }
    // Only an explicit "0" triggers the write of "1". Any other value, including an empty one,
    // leaves "~ShowState" untouched.
    if ((zkeu_string_value == "0")) {
      if (ConnectionForm.GetSdkKind() == "C++") {
    if (ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~ShowState", "1")) {
    MessageDialog.ShowMessage("Alert", "To Enable Show/Hide ShortKey\'s option, we proceed to set options parameter \'~ShowState=1\'. To Disable again go to \'Set Global Options\' and Set System Option: \'~ShowState=0\'", "Alert");
    }else {
    // When "~ShowState" cannot be set to "1", the state label and show/hide button are hidden, but
    // the "AlwaysShowState" read below still runs.
    stateLabel.Visible = false;
    showHideButton.Visible = false;
    }
      }else {
    if (ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "~ShowState", "1")) {
    MessageDialog.ShowMessage("Alert", "To Enable Show/Hide ShortKey\'s option, we proceed to set options parameter \'~ShowState=1\'. To Disable again go to \'Set Global Options\' and Set System Option: \'~ShowState=0\'", "Alert");
    }else {
    stateLabel.Visible = false;
    showHideButton.Visible = false;
    }
      }
    }
    zkeu_string_value = "";
    if (ConnectionForm.GetSdkKind() == "C++") {
{
  bool zkeu_must_succeed = ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", out zkeu_string_value);
}
    }else {
{
   ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", ref zkeu_string_value);
}
    }
    // Only "1" and "0" update the texts. For example, a reply of "2" leaves the button with its
    // designer text and the state label empty.
    if ((zkeu_string_value != null)) {
      if ((zkeu_string_value == "1")) {
    showHideButton.Text = "Hide defined Short Key\'s";
    stateValueLabel.Text = "Show";
      }else {
        if ((zkeu_string_value == "0")) {
    showHideButton.Text = "Show defined Short Key\'s";
    stateValueLabel.Text = "Hide";
        }
      }
    }
    }
    }
    /// <summary>
    /// Writes one slot. The slot is the number combo's SelectedIndex, from 0 to 14 across its 15
    /// entries. The name is the trimmed combo text, and the function is the trimmed text box
    /// content, which the designer limits to 16 characters.
    /// </summary>
    private void SetButton_Click(object sender, System.EventArgs e) {
            if (!ConnectionForm.GetLastConnectStatus()) {
                // No fue posible conectarse con el dispositivo, mostrar un mensaje de error.
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // Show wait cursor
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            int j = numberComboBox.SelectedIndex;
            string zkeu_string_value = nameComboBox.Text.Trim();
                if (ConnectionForm.GetSdkKind() == StringTable.GetString0()) {
                        // On success the list is reloaded, so it reflects the device and not the
                        // values just typed. On failure the list is left as it was.
                        if (ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(j, zkeu_string_value, functionTextBox.Text.Trim())) {
                            MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2238(), StringTable.GetString189());
                            // LoadButton_Click repeats the connection check and sets the cursor
                            // back to default itself. The reset after this branch therefore runs a
                            // second time.
                            LoadButton_Click(sender, e);
                        }else {
                            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2237(), StringTable.GetString7());
                        }
                }else {if (ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(j, zkeu_string_value, functionTextBox.Text.Trim())) {
                    MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2238(), StringTable.GetString189());
                    LoadButton_Click(sender, e);
                }
                else
                {
                    MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2237(), StringTable.GetString7());
                  }
                }
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
    }
    /// <summary>
    /// Deletes only the slot chosen in the number combo. The name and function fields are ignored.
    /// </summary>
    private void DeleteButton_Click(object sender, System.EventArgs e) {
            if (!ConnectionForm.GetLastConnectStatus()) {
                // No fue posible conectarse con el dispositivo, mostrar un mensaje de error.
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // Show wait cursor
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // SelectedIndex is used directly as the slot number. With the first entry selected,
            // slot 0 is deleted.
            int j = numberComboBox.SelectedIndex;
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0()) {
    if (ConnectionForm.GetSerialDevice().SSR_DeleteJobCostShortkey(j)) {
      MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString188(), StringTable.GetString189());
      LoadButton_Click(sender, e);
    }else {
      MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2239(), StringTable.GetString7());
    }
            }
            else {
                if (ConnectionForm.GetNetDevice().SSR_DeleteJobCostShortkey(j)) {
                    MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString188(), StringTable.GetString189());
                    LoadButton_Click(sender, e);
                }
                else {
                    MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2239(), StringTable.GetString7());
                }
            }
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
    }
    /// <summary>
    /// Clears every slot in one device call with no confirmation, then reloads the list on success.
    /// </summary>
    private void ClearButton_Click(object sender, System.EventArgs e) {
            if (!ConnectionForm.GetLastConnectStatus()) {
                // No fue posible conectarse con el dispositivo, mostrar un mensaje de error.
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // Show wait cursor
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0()) {
if (ConnectionForm.GetSerialDevice().SSR_ClearJobCostShortkey()) {
      MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString190(), StringTable.GetString189());
      LoadButton_Click(sender, e);
}else {
MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2240(), StringTable.GetString7());
}
            }else {
                if (ConnectionForm.GetNetDevice().SSR_ClearJobCostShortkey()) {
                    MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString190(), StringTable.GetString189());
                    LoadButton_Click(sender, e);
                }
                else {
                    MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2240(), StringTable.GetString7());
                }
            }
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
    }
    /// <summary>
    /// Rebuilds the list from scratch by reading slots 0 to 14 from the device. It is also the
    /// refresh step for the Set, Delete, Clear and Reset handlers.
    /// </summary>
    private void LoadButton_Click(object sender, System.EventArgs e) {
            if (!ConnectionForm.GetLastConnectStatus()) {
                // No fue posible conectarse con el dispositivo, mostrar un mensaje de error.
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // j, the name and the function are declared once and reused for every slot. Each row
            // receives whatever these variables hold after that slot's read call.
            int j = 0;
            string zkeu_string_value = "";
            string d = "";
            // Show wait cursor
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Clearing first keeps repeated loads from appending a second set of 15 rows.
            shortkeyListView.Items.Clear();
            // Only the order is reset. The column chosen by the last header click stays in effect.
            columnSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0()) {
                // Deshabilitar el dispositivo (Deshabilita tambien el teclado)
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                // The finally block re-enables the device even if a read or an Add throws part-way
                // through, so the keypad is not left locked.
                try {
                // Recorrer las conbinaciones de teclas desde la 1 a la 15.
                for (j = 0; j < 15; j++) {
                    ConnectionForm.GetSerialDevice().SSR_GetJobCostShortkey(j, out zkeu_string_value, out d);
                    // The number column shows the 0-based slot index, so the list runs from "0" to
                    // "14".
                    shortkeyListView.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { j.ToString(), zkeu_string_value, d }));
                }
                } finally {
                // Volver a habilitar el dispositivo (Habilita tambien el teclado)
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                }
            }
            else {
                // Deshabilitar el dispositivo (Deshabilita tambien el teclado)
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                try {
                // Recorrer las conbinaciones de teclas desde la 1 a la 15.
                for (j = 0; j < 15; j++) {
                    // The network device uses ref parameters, so the values left from the previous
                    // slot are passed in as the starting values.
                    ConnectionForm.GetNetDevice().SSR_GetJobCostShortkey(j, ref zkeu_string_value, ref d);
                    shortkeyListView.Items.Add(new System.Windows.Forms.ListViewItem(new string[] { j.ToString(), zkeu_string_value, d }));
                }
                } finally {
                // Volver a habilitar el dispositivo (Habilita tambien el teclado)
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                }
            }
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
    }
    /// <summary>
    /// Writes fixed names with empty functions into slots 0 to 7 and 9. Slot 8 and slots 10 to 14
    /// are not written, so they keep their current contents.
    /// </summary>
    private void ResetButton_Click(object sender, System.EventArgs e) {
        if (!ConnectionForm.GetLastConnectStatus()) {
            // No fue posible conectarse con el dispositivo, mostrar un mensaje de error.
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // Show wait cursor
        Cursor = System.Windows.Forms.Cursors.WaitCursor;
        // Success is reported only if every set call returns true and none throws. If one call
        // fails or throws, the slots written before it stay changed.
        try {
            // &= on bool does not short-circuit, so every later slot is still written after one
            // call returns false. The flag then records that at least one write failed.
            bool zkeu_reset_ok = true;
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0()) {
                // On the serial branch, slot 0 takes its name from the string table, while the
                // network branch writes a literal.
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(0, StringTable.GetString2241(), "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(1, "Pause Job", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(2, "Check-IN", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(3, "Start Last Job", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(4, "End Job", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(5, "Restart Job", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(6, "Check-OUT", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(7, "Reception Units", "");
                zkeu_reset_ok &= ConnectionForm.GetSerialDevice().SSR_SetJobCostShortkey(9, "SMS Key", "");
            }
            else {
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(0, "Start Job", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(1, "Pause Job", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(2, "Check-IN", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(3, "Start Last Job", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(4, "End Job", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(5, "Restart Job", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(6, "Check-OUT", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(7, "Reception Units", "");
                zkeu_reset_ok &= ConnectionForm.GetNetDevice().SSR_SetJobCostShortkey(9, "SMS Key", "");
            }
            if (!zkeu_reset_ok) {
                // Turning a false result into an exception routes it to the same catch and error
                // message as a thrown call.
                throw new System.InvalidOperationException();
            }
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
            MessageDialog.ShowMessage("Success", "Resetting ShortKey\'s successful!", "Success");
            // The reload is inside the try, so an exception raised while reloading produces the
            // error message after the success message has already been shown.
            LoadButton_Click(sender, e);
        } catch {
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
            MessageDialog.ShowMessage("Error", "Error resetting ShortKey\'s!", "Error");
        }
    }
    /// <summary>
    /// Reads "AlwaysShowState" and writes the opposite value. "1" becomes "0", and any other
    /// non-empty value, such as "0" or "2", becomes "1". The button and label texts change only
    /// after the write succeeds. The finally block sets the cursor back to default on every path,
    /// including the early returns.
    /// </summary>
    private void ShowHideButton_Click(object sender, System.EventArgs e) {
        string c = "";
        try {
            // Show wait cursor
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (ConnectionForm.GetSdkKind() == "C++") {
{
  // A throw from either read goes to the outer catch and its GetSysOption error message.
  bool zkeu_must_succeed = ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", out c);
}
            }else {
{
  ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", ref c);
}
            }
            if ((c != null )) {
                // A null or an empty reply gets the same "value is NULL" message and nothing is
                // written.
                if ((c != "")) {
                    // The inner catch handles a failed or throwing write. It reports a
                    // SetSysOption error and returns before any text changes.
                    try {
                        if (ConnectionForm.GetSdkKind() == "C++") {
                            // Only an exact "1" counts as shown. Every other value takes the
                            // branch that writes "1".
                            if ((c == "1")) {
{
  // The success message and the label changes follow only if the write returns true and does not
  // throw.
  bool zkeu_must_succeed = ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", "0");
  if (!zkeu_must_succeed) throw new System.InvalidOperationException();
}
                                // Mostrar el puntero del mouse normal
                                Cursor = System.Windows.Forms.Cursors.Default;
                                MessageDialog.ShowMessage("Success", "Set Hide ShortKey\'s successful!", "Success");
                                showHideButton.Text = "Show defined Short Key\'s";
                                stateValueLabel.Text = "Hide";
                            }else {
{
  bool zkeu_must_succeed = ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", "1");
  if (!zkeu_must_succeed) throw new System.InvalidOperationException();
}
                                // Mostrar el puntero del mouse normal
                                Cursor = System.Windows.Forms.Cursors.Default;
                                MessageDialog.ShowMessage("Success", "Set Show ShortKey\'s successful!", "Success");
                                showHideButton.Text = "Hide defined Short Key\'s";
                                stateValueLabel.Text = "Show";
                            }
                        } else {
                            if ((c == "1")) {
                                // A false result is turned into an exception so the inner catch
                                // reports it and the texts stay unchanged.
                                if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", "0")) throw new System.InvalidOperationException();
                                // Mostrar el puntero del mouse normal
                                Cursor = System.Windows.Forms.Cursors.Default;
                                MessageDialog.ShowMessage("Success", "Set Hide ShortKey\'s successful!", "Success");
                                showHideButton.Text = "Show defined Short Key\'s";
                                stateValueLabel.Text = "Hide";
                            } else {
                                if (!ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "AlwaysShowState", "1")) throw new System.InvalidOperationException();
                                // Mostrar el puntero del mouse normal
                                Cursor = System.Windows.Forms.Cursors.Default;
                                MessageDialog.ShowMessage("Success", "Set Show ShortKey\'s successful!", "Success");
                                showHideButton.Text = "Hide defined Short Key\'s";
                                stateValueLabel.Text = "Show";
                            }
                        }
                    } catch {
                        // Mostrar el puntero del mouse normal
                        Cursor = System.Windows.Forms.Cursors.Default;
                        MessageDialog.ShowMessage("Error", "Error in function SetSysOption using the key \'AlwaysShowState\'.", "Error");
                        return;
                    }
                } else {
                    // Mostrar el puntero del mouse normal
                    Cursor = System.Windows.Forms.Cursors.Default;
                    MessageDialog.ShowMessage("Error", "Error in function GetSysOption using the key \'AlwaysShowState\'. The value is NULL.", "Error");
                    return;
                }
            } else {
                // Mostrar el puntero del mouse normal
                Cursor = System.Windows.Forms.Cursors.Default;
                MessageDialog.ShowMessage("Error", "Error in function GetSysOption using the key \'AlwaysShowState\'. The value is NULL.", "Error");
                return;
            }
        } catch {
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
            MessageDialog.ShowMessage("Error", "Error in function GetSysOption using the key \'AlwaysShowState\'.", "Error");
            return;
        } finally {
            // Mostrar el puntero del mouse normal
            Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    /// <summary>
    /// Builds a three-entry array, one entry per list column (number, name, function), and hands it
    /// to ColumnSorter. The second and third entries use the same string-table value. Ascending
    /// order is set here, before any rows are loaded.
    /// </summary>
    private void InitializeSorter() {
		int zkeu_index_counter = 3;
		string[] zkeu_list_map = new string[zkeu_index_counter];
        zkeu_list_map[0] = StringTable.GetString194();
        zkeu_list_map[1] = StringTable.GetString184();
        zkeu_list_map[2] = StringTable.GetString184();
		columnSorter = new ColumnSorter(zkeu_list_map);
        // Asociar el comparador con la ListView.
        shortkeyListView.ListViewItemSorter = columnSorter;
        shortkeyListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        shortkeyListView.AutoArrange = true;
}
    /// <summary>
    /// A click on the column already in use toggles between ascending and descending. A click on a
    /// different column switches to it and starts ascending. For example, clicking the name column
    /// twice sorts it ascending and then descending, and clicking the number column next sorts
    /// numbers ascending.
    /// </summary>
    private void ShortkeyListView_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e) {
        // Determinar si hizo clic justo en la misma columna que la anterior vez.
        if (e.Column == columnSorter.GetColumn()) {
        if (columnSorter.GetOrder() == System.Windows.Forms.SortOrder.Ascending) {
          columnSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
        }else {
          columnSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        }else {
            // Establecer el número de columna que ingresará en la clase de comparación.
            columnSorter.SetColumn(e.Column);
            // Establecer el orden a ascendente
            columnSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        // Llamar al método para que realice el ordenamiento de la lista.
        ((System.Windows.Forms.ListView) (sender)).Sort();
    }
    private void CloseButton_Click(object sender, System.EventArgs e) {
        // Cerrar el formulario
        Close();
        return;
    }
    /// <summary>
    /// Does nothing when MessageDialog.EffectsEnabled is false, so both controls keep their
    /// designer visibility.
    /// </summary>
    private void ApplyEffects() {
        if (!MessageDialog.EffectsEnabled) {
            return;
        }
        // The group box gets a faded style with step 0.06. The header below gets a vertical style
        // with step 0.08.
        FadeAnimator zkeu_blur_manager_0 = new FadeAnimator();
        zkeu_blur_manager_0.SetStyle(BoxStyle.CreateFaded());
        zkeu_blur_manager_0.SetStep(0.06f);
        // Visible is set to false before Attach. Nothing else in this form sets it back to true.
        this.shortkeyGroupBox.Visible = false;
        zkeu_blur_manager_0.Attach(this.shortkeyGroupBox, false, null);
        FadeAnimator zkeu_p_blur_manager_0 = new FadeAnimator();
        zkeu_p_blur_manager_0.SetStyle(BoxStyle.CreateVertical());
        zkeu_p_blur_manager_0.SetStep(0.08f);
        this.headerPictureBox.Visible = false;
        zkeu_p_blur_manager_0.Attach(this.headerPictureBox, false, null);
    }
	/// <summary>
	/// Disposes the component container, and with it the tool tip, only on explicit disposal.
	/// Finalizer calls skip it.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) {
		components.Dispose();
	}
	base.Dispose(disposing);
	}
/// <summary>
/// Creates every control, fills the number combo with 15 entries to match the 15 slots
/// LoadButton_Click reads, and fills the name combo with 10 fixed names. It sets
/// functionTextBox.MaxLength to 16 and wires each button's Click and the list's ColumnClick to the
/// handlers above. Layout stays suspended until all controls have been added.
/// </summary>
private void InitializeComponent() {
		components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutForm));
        toolTip = new System.Windows.Forms.ToolTip(components);
        resetButton = new System.Windows.Forms.Button();
        showHideButton = new System.Windows.Forms.Button();
        loadButton = new System.Windows.Forms.Button();
        clearButton = new System.Windows.Forms.Button();
        deleteButton = new System.Windows.Forms.Button();
        setButton = new System.Windows.Forms.Button();
        shortkeyGroupBox = new System.Windows.Forms.GroupBox();
        stateValueLabel = new System.Windows.Forms.Label();
        stateLabel = new System.Windows.Forms.Label();
        functionLabel = new System.Windows.Forms.Label();
        functionTextBox = new System.Windows.Forms.TextBox();
        shortkeyListView = new System.Windows.Forms.ListView();
        numberColumnHeader = new System.Windows.Forms.ColumnHeader();
        nameColumnHeader = new System.Windows.Forms.ColumnHeader();
        functionColumnHeader = new System.Windows.Forms.ColumnHeader();
        nameComboBox = new System.Windows.Forms.ComboBox();
        numberComboBox = new System.Windows.Forms.ComboBox();
        nameLabel = new System.Windows.Forms.Label();
        numberLabel = new System.Windows.Forms.Label();
        headerPictureBox = new System.Windows.Forms.PictureBox();
        closeButton = new System.Windows.Forms.Button();
        shortkeyGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(headerPictureBox)).BeginInit();
        SuspendLayout();
        // toolTip
        toolTip.ToolTipTitle = StringTable.GetString169();
        // resetButton
        resetButton.Location = new System.Drawing.Point(37, 224);
        resetButton.Name = StringTable.GetString2242();
        resetButton.Size = new System.Drawing.Size(168, 23);
        resetButton.TabIndex = 7;
        resetButton.Text = StringTable.GetString2243();
        toolTip.SetToolTip(this.resetButton, StringTable.GetString2244());
        resetButton.UseVisualStyleBackColor = true;
        resetButton.Click += new System.EventHandler(this.ResetButton_Click);
        // showHideButton
        this.showHideButton.Location = new System.Drawing.Point(69, 287);
        this.showHideButton.Name = StringTable.GetString2245();
        this.showHideButton.Size = new System.Drawing.Size(136, 23);
        this.showHideButton.TabIndex = 8;
        this.showHideButton.Text = StringTable.GetString2246();
        toolTip.SetToolTip(this.showHideButton, StringTable.GetString2247());
        this.showHideButton.UseVisualStyleBackColor = true;
        this.showHideButton.Click += new System.EventHandler(this.ShowHideButton_Click);
        // loadButton
        this.loadButton.Location = new System.Drawing.Point(37, 106);
        this.loadButton.Name = StringTable.GetString2248();
        this.loadButton.Size = new System.Drawing.Size(168, 25);
        this.loadButton.TabIndex = 3;
        this.loadButton.Text = StringTable.GetString2249();
        toolTip.SetToolTip(this.loadButton, StringTable.GetString2250());
        this.loadButton.UseVisualStyleBackColor = true;
        this.loadButton.Click += new System.EventHandler(this.LoadButton_Click);
        // clearButton
        this.clearButton.Location = new System.Drawing.Point(37, 195);
        this.clearButton.Name = StringTable.GetString2251();
        this.clearButton.Size = new System.Drawing.Size(169, 23);
        this.clearButton.TabIndex = 6;
        this.clearButton.Text = StringTable.GetString2252();
        toolTip.SetToolTip(this.clearButton, StringTable.GetString2253());
        this.clearButton.UseVisualStyleBackColor = true;
        this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
        // deleteButton
        this.deleteButton.Location = new System.Drawing.Point(37, 166);
        this.deleteButton.Name = StringTable.GetString2254();
        this.deleteButton.Size = new System.Drawing.Size(169, 23);
        this.deleteButton.TabIndex = 5;
        this.deleteButton.Text = StringTable.GetString2255();
        toolTip.SetToolTip(this.deleteButton, StringTable.GetString2256());
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        // setButton
        this.setButton.Location = new System.Drawing.Point(37, 137);
        this.setButton.Name = StringTable.GetString2257();
        this.setButton.Size = new System.Drawing.Size(168, 23);
        this.setButton.TabIndex = 4;
        this.setButton.Text = StringTable.GetString2258();
        toolTip.SetToolTip(this.setButton, StringTable.GetString2259());
        this.setButton.UseVisualStyleBackColor = true;
        this.setButton.Click += new System.EventHandler(this.SetButton_Click);
        // shortkeyGroupBox
        this.shortkeyGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.shortkeyGroupBox.Controls.Add(this.stateValueLabel);
        this.shortkeyGroupBox.Controls.Add(this.stateLabel);
        this.shortkeyGroupBox.Controls.Add(this.resetButton);
        this.shortkeyGroupBox.Controls.Add(this.showHideButton);
        this.shortkeyGroupBox.Controls.Add(this.functionLabel);
        this.shortkeyGroupBox.Controls.Add(this.functionTextBox);
        this.shortkeyGroupBox.Controls.Add(this.shortkeyListView);
        this.shortkeyGroupBox.Controls.Add(this.loadButton);
        this.shortkeyGroupBox.Controls.Add(this.nameComboBox);
        this.shortkeyGroupBox.Controls.Add(this.numberComboBox);
        this.shortkeyGroupBox.Controls.Add(this.nameLabel);
        this.shortkeyGroupBox.Controls.Add(this.numberLabel);
        this.shortkeyGroupBox.Controls.Add(this.clearButton);
        this.shortkeyGroupBox.Controls.Add(this.deleteButton);
        this.shortkeyGroupBox.Controls.Add(this.setButton);
        this.shortkeyGroupBox.Location = new System.Drawing.Point(6, 32);
        this.shortkeyGroupBox.Name = StringTable.GetString2260();
        this.shortkeyGroupBox.Size = new System.Drawing.Size(559, 321);
        this.shortkeyGroupBox.TabIndex = 29;
        this.shortkeyGroupBox.TabStop = false;
        this.shortkeyGroupBox.Text = StringTable.GetString2261();
        // stateValueLabel
        this.stateValueLabel.AutoSize = true;
        this.stateValueLabel.Location = new System.Drawing.Point(172, 271);
        this.stateValueLabel.Name = StringTable.GetString2262();
        this.stateValueLabel.Size = new System.Drawing.Size(0, 13);
        this.stateValueLabel.TabIndex = 32;
        // stateLabel
        this.stateLabel.AutoSize = true;
        this.stateLabel.Location = new System.Drawing.Point(75, 271);
        this.stateLabel.Name = StringTable.GetString2263();
        this.stateLabel.Size = new System.Drawing.Size(91, 13);
        this.stateLabel.TabIndex = 32;
        this.stateLabel.Text = StringTable.GetString2264();
        // functionLabel
        this.functionLabel.AutoSize = true;
        this.functionLabel.Location = new System.Drawing.Point(23, 84);
        this.functionLabel.Name = StringTable.GetString2265();
        this.functionLabel.Size = new System.Drawing.Size(73, 13);
        this.functionLabel.TabIndex = 10;
        this.functionLabel.Text = StringTable.GetString2266();
        // functionTextBox
        this.functionTextBox.Location = new System.Drawing.Point(105, 77);
        this.functionTextBox.MaxLength = 16;
        this.functionTextBox.Name = StringTable.GetString2267();
        this.functionTextBox.Size = new System.Drawing.Size(100, 20);
        this.functionTextBox.TabIndex = 2;
        // shortkeyListView
        this.shortkeyListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
        this.shortkeyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.numberColumnHeader,
            this.nameColumnHeader,
            this.functionColumnHeader});
        this.shortkeyListView.FullRowSelect = true;
        this.shortkeyListView.Location = new System.Drawing.Point(215, 19);
        this.shortkeyListView.MultiSelect = false;
        this.shortkeyListView.Name = StringTable.GetString2268();
        this.shortkeyListView.Size = new System.Drawing.Size(335, 291);
        this.shortkeyListView.TabIndex = 9;
        this.shortkeyListView.UseCompatibleStateImageBehavior = false;
        this.shortkeyListView.View = System.Windows.Forms.View.Details;
        this.shortkeyListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ShortkeyListView_ColumnClick);
        // numberColumnHeader
        this.numberColumnHeader.Text = StringTable.GetString2269();
        this.numberColumnHeader.Width = 87;
        // nameColumnHeader
        this.nameColumnHeader.Text = StringTable.GetString2270();
        this.nameColumnHeader.Width = 115;
        // functionColumnHeader
        this.functionColumnHeader.Text = StringTable.GetString2271();
        this.functionColumnHeader.Width = 115;
        // nameComboBox
        this.nameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.nameComboBox.FormattingEnabled = true;
        this.nameComboBox.Items.AddRange(new object[] {
            StringTable.GetString197(),
            StringTable.GetString2272(),
            StringTable.GetString2241(),
            StringTable.GetString2273(),
            StringTable.GetString2274(),
            StringTable.GetString2275(),
            StringTable.GetString2276(),
            StringTable.GetString2277(),
            StringTable.GetString2278(),
            StringTable.GetString2279()});
        this.nameComboBox.Location = new System.Drawing.Point(106, 50);
        this.nameComboBox.Name = StringTable.GetString2280();
        this.nameComboBox.Size = new System.Drawing.Size(99, 21);
        this.nameComboBox.TabIndex = 1;
        // numberComboBox
        this.numberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.numberComboBox.FormattingEnabled = true;
        this.numberComboBox.Items.AddRange(new object[] {
            StringTable.GetString2281(),
            StringTable.GetString2282(),
            StringTable.GetString2283(),
            StringTable.GetString2284(),
            StringTable.GetString2285(),
            StringTable.GetString2286(),
            StringTable.GetString2287(),
            StringTable.GetString2288(),
            StringTable.GetString2289(),
            StringTable.GetString2290(),
            StringTable.GetString2291(),
            StringTable.GetString2292(),
            StringTable.GetString2293(),
            StringTable.GetString2294(),
            StringTable.GetString2295()});
        this.numberComboBox.Location = new System.Drawing.Point(106, 21);
        this.numberComboBox.Name = StringTable.GetString2296();
        this.numberComboBox.Size = new System.Drawing.Size(100, 21);
        this.numberComboBox.TabIndex = 0;
        // nameLabel
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(4, 58);
        this.nameLabel.Name = StringTable.GetString2297();
        this.nameLabel.Size = new System.Drawing.Size(92, 13);
        this.nameLabel.TabIndex = 8;
        this.nameLabel.Text = StringTable.GetString2270();
        // numberLabel
        this.numberLabel.AutoSize = true;
        this.numberLabel.Location = new System.Drawing.Point(15, 29);
        this.numberLabel.Name = StringTable.GetString2298();
        this.numberLabel.Size = new System.Drawing.Size(81, 13);
        this.numberLabel.TabIndex = 7;
        this.numberLabel.Text = StringTable.GetString2299();
        // headerPictureBox
        this.headerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.headerPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.headerPictureBox.Location = new System.Drawing.Point(0, 0);
        this.headerPictureBox.Name = StringTable.GetString82();
        this.headerPictureBox.Size = new System.Drawing.Size(576, 30);
        this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.headerPictureBox.TabIndex = 30;
        this.headerPictureBox.TabStop = false;
        // closeButton
        this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.closeButton.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.closeButton.ForeColor = System.Drawing.Color.Black;
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.closeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.closeButton.Location = new System.Drawing.Point(481, 359);
        this.closeButton.Name = StringTable.GetString173();
        this.closeButton.Size = new System.Drawing.Size(75, 23);
        this.closeButton.TabIndex = 31;
        this.closeButton.Text = StringTable.GetString174();
        this.closeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // ShortcutForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(574, 388);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.headerPictureBox);
        this.Controls.Add(this.shortkeyGroupBox);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.GetString2300();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString2301();
        this.shortkeyGroupBox.ResumeLayout(false);
        this.shortkeyGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
        this.ResumeLayout(false);
    }
}
