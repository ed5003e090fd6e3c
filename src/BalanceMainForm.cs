/*
 * Lets the user read and write a device's concept list and one user's balance, through either the
 * serial or the network device object returned by ConnectionForm. Concepts travel as one
 * '#'-separated string: LoadConceptInfo fills both the numbered list view and the multiline text
 * box from it, and the set handler builds that string back from the text box. A user balance
 * travels as comma-separated "minutes:times" pairs, one per concept position, and is turned into
 * grid rows using the concept names in lvConcepts, so the concepts are reloaded before those rows
 * are built. Each device handler first checks ConnectionForm.GetLastConnectStatus and then
 * branches on the SDK kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class BalanceMainForm : Form
{
    /// <summary>
    /// InitializeComponent must run first because FormStyles and LoadConceptInfo use the controls
    /// it creates; LoadConceptInfo returns quietly when no device is connected, so the form can
    /// still open.
    /// </summary>
    public BalanceMainForm()
    {
        InitializeComponent();
        FormStyles();
        LoadConceptInfo();
    }

    private void btClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Only the text box is cleared on success; the list view keeps its items until the next
    /// LoadConceptInfo.
    /// </summary>
    private void btCustomClearConceptInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Display("Error", "Please connect the Device first!", "Error");
            return;
        }

        // An SDK kind equal to StringTable.GetString0() uses the serial device object; any other
        // value uses the network device object.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().CustomClearConceptInfo())
            {
                tbConcepts.Text = "";
                MessageDialog.Display("Success", "Success Clearing Concept Info!", "Success");
            }
            else
                MessageDialog.Display("Alert", "Error Clearing Concept Info!", "Error");
        }
        else
        {
            if (ConnectionForm.GetNetDevice().CustomClearConceptInfo())
            {
                tbConcepts.Text = "";
                MessageDialog.Display("Success", "Success Clearing Concept Info!", "Success");
            }
            else
                MessageDialog.Display("Alert", "Error Clearing Concept Info!", "Error");
        }
    }

    /// <summary>
    /// Unlike the silent check inside LoadConceptInfo, this handler shows a message when there is
    /// no connection.
    /// </summary>
    private void btSSR_GetConceptInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Display(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        LoadConceptInfo();
    }

    /// <summary>
    /// Clears both views, then splits the device string on '#'; for example "Coffee#Lunch" gives
    /// list items "1"/Coffee and "2"/Lunch and the text "Coffee", newline, "Lunch". Each item's
    /// number is its position plus one, which btSSR_GetUserBalance_Click relies on when it looks up
    /// names by index. If the device call fails or returns null, both views stay empty.
    /// </summary>
    private void LoadConceptInfo()
    {
        if (!ConnectionForm.GetLastConnectStatus())
            return;

        lvConcepts.Items.Clear();
        tbConcepts.Text = "";

        ListViewItem lvi = null;
        this.Cursor = Cursors.WaitCursor;
        String[] SSR_Concepts = null;

        // The serial device returns the concepts through an out parameter and the network device
        // through a ref parameter; the parsing afterwards is the same.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            string Concepts = "";
            if (ConnectionForm.GetSerialDevice().SSR_GetConceptInfo(out Concepts))
            {
                if (Concepts != null)
                {
                    SSR_Concepts = Concepts.Split('#');
                    // BeginUpdate and EndUpdate hold back repainting while items are added one by
                    // one.
                    lvConcepts.BeginUpdate();

                    for (int j = 0; j < SSR_Concepts.Length; j++)
                    {
                        lvi = this.lvConcepts.Items.Add((j + 1).ToString());
                        lvi.SubItems.Add(SSR_Concepts[j]);

                        tbConcepts.Text += SSR_Concepts[j];
                        if (j < SSR_Concepts.Length - 1)
                            tbConcepts.Text += Environment.NewLine;
                    }

                    lvConcepts.EndUpdate();
                }
            }

            this.Cursor = Cursors.Default;
            return;
        }
        else
        {
            string Concepts = "";
            if (ConnectionForm.GetNetDevice().SSR_GetConceptInfo(ref Concepts))
            {
                if (Concepts != null)
                {
                    SSR_Concepts = Concepts.Split('#');
                    lvConcepts.BeginUpdate();

                    for (int j = 0; j < SSR_Concepts.Length; j++)
                    {
                        lvi = this.lvConcepts.Items.Add((j + 1).ToString());
                        lvi.SubItems.Add(SSR_Concepts[j]);

                        tbConcepts.Text += SSR_Concepts[j];
                        if (j < SSR_Concepts.Length - 1)
                            tbConcepts.Text += Environment.NewLine;
                    }

                    lvConcepts.EndUpdate();
                }
            }

            this.Cursor = Cursors.Default;
            return;
        }
    }

    /// <summary>
    /// Validation order: the text must not be blank, it must have at most 20 lines, and each
    /// non-blank line must be at most 50 characters. Lines.Length also counts blank lines, so 18
    /// concepts with three blank lines between them is refused. Line length is measured before
    /// trimming, so leading and trailing spaces count toward the 50.
    /// </summary>
    private void btSSR_SetConceptInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Display("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (tbConcepts.Text.Trim() == "")
        {
            MessageDialog.Display("Value required", "Insert at least 1 concept (1 line).", "Alert");
            return;
        }
        else if (tbConcepts.Lines.Length > 20)
        {
            MessageDialog.Display("Value required", "The max. number of concepts must be 20. At the present you have " + tbConcepts.Lines.Length + " concepts.", "Alert");
            return;
        }

        for (int i = 0; i < tbConcepts.Lines.Length; i++)
        {
            if (tbConcepts.Lines[i].Trim() != "")
            {
                if (tbConcepts.Lines[i].Length > 50)
                {
                    MessageDialog.Display("Value required", "Max. concept length for line " + (i + 1).ToString() + " must be 50. At the present you have " + tbConcepts.Lines[i].Length + " chars.", "Alert");
                    return;
                }
            }
        }

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            string Concepts = "";

            // Non-blank lines are joined with '#' and the trailing '#' is removed; lines "A", "",
            // "B" become "A#B". Lines are sent as typed, without trimming.
            for (int i = 0; i < tbConcepts.Lines.Length; i++)
            {
                if (tbConcepts.Lines[i].Trim() != "")
                    Concepts += tbConcepts.Lines[i] + "#";
            }

            if (Concepts.Length > 0)
                Concepts = Concepts.Remove(Concepts.Length - 1, 1);

            if (ConnectionForm.GetSerialDevice().SSR_SetConceptInfo(Concepts))
            {
                MessageDialog.Display("Success",
                    "Success Setting Concept Info!",
                    "Success");
                // Reloading shows the concepts as the device now holds them and renumbers the
                // list.
                LoadConceptInfo();
            }
            else
                MessageDialog.Display("Alert",
                    "Error Setting Concept Info!",
                    "Error");
        }
        else
        {
            string Concepts = "";

            for (int i = 0; i < tbConcepts.Lines.Length; i++)
            {
                if (tbConcepts.Lines[i].Trim() != "")
                {
                    Concepts += tbConcepts.Lines[i] + "#";
                }
            }

            if (Concepts.Length > 0)
                Concepts = Concepts.Remove(Concepts.Length - 1, 1);

            if (ConnectionForm.GetNetDevice().SSR_SetConceptInfo(Concepts))
            {
                MessageDialog.Display("Success",
                    "Success",
                    "Success");
                LoadConceptInfo();
            }
            else
                MessageDialog.Display("Alert",
                    "Error",
                    "Alert");
        }
    }

    /// <summary>
    /// On success the grid is cleared, the concepts are reloaded, and the date box takes the
    /// returned date. Each ','-separated entry at position i belongs to concept i+1; entries whose
    /// minutes are 0 are skipped. For example "30:2,0:0,15:1" gives rows for concept 1 (30 minutes,
    /// 2 times) and concept 3 (15 minutes, 1 time).
    /// </summary>
    private void btSSR_GetUserBalance_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Display("Error",
                "Please connect the Device first!"
                , "Error");
            return;
        }

        if (tbUserID.Text.Trim() == "")
        {
            MessageDialog.Display("Value required",
                "Please input UserID!",
                "Alert");
            return;
        }

        string Date = "";

        string UserBalance = "";

        // An SDK kind equal to StringTable.GetString0() uses the serial device; any other value
        // uses the network device with the same parsing.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SSR_GetUserBalance(
                tbUserID.Text.Trim(),
                ref Date,
                ref UserBalance))
            {
                dgwUserConcepts.Rows.Clear();
                LoadConceptInfo();
                tbDate.Text = Date;

                string[] balances;

                if (UserBalance.Length != 0)
                {
                    try
                    {
                        // An entry with more positions than there are concepts in lvConcepts, an
                        // entry without ':', or a non-numeric minutes value throws here. The catch
                        // then shows the alert and skips the success message, and rows added
                        // before the throw stay in the grid.
                        balances = UserBalance.Split(',');

                        // DataGridView.Sort raises an exception for a column marked NotSortable,
                        // so sorting is switched on just for this call and switched off
                        // afterwards, which also keeps header clicks from re-sorting.
                        for (int i = 0; i < dgwUserConcepts.Columns.Count; i++)
                        {
                            dgwUserConcepts.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }

                        for (int i = 0; i < balances.Length; i++)
                        {
                            if (balances[i] != "")
                            {
                                string[] values = balances[i].Split(':');
                                if (int.Parse(values[0]) != 0)
                                    dgwUserConcepts.Rows.Add((i + 1).ToString(), lvConcepts.Items[i].SubItems[1].Text, values[0], values[1]);
                            }
                        }

                        // Column 0 goes through dgwUserConcepts_SortCompare, which negates the
                        // numeric comparison; the grid reverses the result again for Descending,
                        // so rows end in ascending concept-number order (2 before 10, not string
                        // order).
                        dgwUserConcepts.Sort(dgwUserConcepts.Columns[0], ListSortDirection.Descending);

                        for (int i = 0; i < dgwUserConcepts.Columns.Count; i++)
                        {
                            dgwUserConcepts.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    catch
                    {
                        MessageDialog.Display("Alert",
                            "This User has Balance records for old Concept Info no longer exist on terminal.",
                            "Alert");
                        return;
                    }
                }

                MessageDialog.Display("Success",
                    "Success Getting User Balance!",
                    "Success");

                return;
            }
            else
                MessageDialog.Display("Alert",
                    "Error Getting User Balance!",
                    "Error");
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_GetUserBalance(
                tbUserID.Text.Trim(),
                ref Date,
                ref UserBalance))
            {
                dgwUserConcepts.Rows.Clear();
                LoadConceptInfo();
                tbDate.Text = Date;

                string[] balances;

                if (UserBalance.Length != 0)
                {
                    try
                    {
                        balances = UserBalance.Split(',');

                        for (int i = 0; i < dgwUserConcepts.Columns.Count; i++)
                        {
                            dgwUserConcepts.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
                        }

                        for (int i = 0; i < balances.Length; i++)
                        {
                            if (balances[i] != "")
                            {
                                string[] values = balances[i].Split(':');
                                if (int.Parse(values[0]) != 0)
                                    dgwUserConcepts.Rows.Add((i + 1).ToString(), lvConcepts.Items[i].SubItems[1].Text, values[0], values[1]);
                            }
                        }

                        dgwUserConcepts.Sort(dgwUserConcepts.Columns[0], ListSortDirection.Descending);

                        for (int i = 0; i < dgwUserConcepts.Columns.Count; i++)
                        {
                            dgwUserConcepts.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    catch
                    {
                        MessageDialog.Display("Alert",
                            "This User has Balance records for old Concept Info no longer exist on terminal.",
                            "Alert");
                        return;
                    }
                }

                MessageDialog.Display("Success",
                    "Success Getting User Balance!",
                    "Success");

                return;
            }
            else
                MessageDialog.Display("Alert",
                    "Error Getting User Balance!",
                    "Error");
        }
    }

    /// <summary>
    /// The grid is cleared only when the device reports success; on failure the rows shown stay as
    /// they were.
    /// </summary>
    private void btSSR_DeleteUserBalance_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Display("Error",
                "Please connect the Device first!"
                , "Error");
            return;
        }

        if (tbUserID.Text.Trim() == "")
        {
            MessageDialog.Display("Value required",
                "Please input UserID!",
                "Alert");
            return;
        }

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_DeleteUserBalance(tbUserID.Text.Trim()))
            {
                MessageDialog.Display("Success",
                    "Success Deleting User Balance!",
                    "Success");
                dgwUserConcepts.Rows.Clear();
                return;
            }
            else
                MessageDialog.Display("Alert",
                    "Error Deleting User Balance!",
                    "Error");
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_DeleteUserBalance(tbUserID.Text.Trim()))
            {
                MessageDialog.Display("Success",
                    "Success Deleting User Balance!",
                    "Success");
                dgwUserConcepts.Rows.Clear();
                return;
            }
            else
                MessageDialog.Display("Alert",
                    "Error Deleting User Balance!",
                    "Error");
        }
    }

    /// <summary>
    /// Only digits and control characters such as Backspace reach the UserID box; other typed
    /// characters are dropped.
    /// </summary>
    private void tbUserID_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            e.Handled = true;
    }

    /// <summary>
    /// For each selected concept, a new row is added unless a row with the same number text in
    /// column 0 already exists. New rows start with 0 minutes and 0 times, and the set-balance
    /// handler refuses a row whose minutes are "0", so the user must edit them first. Sort mode is
    /// switched on around each Sort call for the reason given in the get-balance handler. Any
    /// exception is swallowed, leaving rows added so far.
    /// </summary>
    private void btAdd_Click(object sender, EventArgs e)
    {
        try
        {
            for (int i = 0; i < lvConcepts.SelectedItems.Count; i++)
            {
                bool flag = false;

                for (int j = 0; j < dgwUserConcepts.Rows.Count; j++)
                {
                    if (lvConcepts.SelectedItems[i].SubItems[0].Text == dgwUserConcepts.Rows[j].Cells[0].Value.ToString())
                    {
                        flag = true;
                        break;
                    }
                }

                if (flag == false)
                {
                    for (int j = 0; j < dgwUserConcepts.Columns.Count; j++)
                    {
                        dgwUserConcepts.Columns[j].SortMode = DataGridViewColumnSortMode.Automatic;
                    }

                    dgwUserConcepts.Rows.Add(lvConcepts.SelectedItems[i].SubItems[0].Text, lvConcepts.SelectedItems[i].SubItems[1].Text, 0, 0);

                    dgwUserConcepts.Sort(dgwUserConcepts.Columns[0], ListSortDirection.Descending);

                    for (int j = 0; j < dgwUserConcepts.Columns.Count; j++)
                    {
                        dgwUserConcepts.Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Double-clicking the list adds the selected concepts, the same as the Add button.
    /// </summary>
    private void lvConcepts_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        btAdd_Click(sender, e);
    }

    /// <summary>
    /// Pressing Enter in the list adds the selected concepts.
    /// </summary>
    private void lvConcepts_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == (int)Keys.Enter)
        {
            btAdd_Click(sender, e);
        }
    }

    /// <summary>
    /// The grid can reuse the same TextBox editing control across cells, so the handler is removed
    /// before it is added again; this keeps it subscribed at most once. Only Minutes and Times can
    /// be edited, because the first two columns are read-only.
    /// </summary>
    private void dgwUserConcepts_EditingControlShowing(object sender,
        DataGridViewEditingControlShowingEventArgs e)
    {
        TextBox tb = e.Control as TextBox;
        if (tb != null)
        {
            tb.KeyPress -= EditingControl_KeyPress;
            tb.KeyPress += EditingControl_KeyPress;
        }
    }

    /// <summary>
    /// Control characters pass so Backspace and similar keys still work; any other non-digit
    /// keystroke is dropped.
    /// </summary>
    private void EditingControl_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (Char.IsControl(e.KeyChar))
            return;

        if (!Char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Enter removes the row of each selected cell in column 0 or 1; cells in the editable Minutes
    /// and Times columns are skipped, so pressing Enter while editing those values does not delete
    /// the row. The double-click and Remove button handlers apply the same rule.
    /// </summary>
    private void dgwUserConcepts_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyValue == (int)Keys.Enter)
        {
            foreach (DataGridViewCell oneCell in dgwUserConcepts.SelectedCells)
            {
                if (oneCell.Selected &&
                    oneCell.ColumnIndex != 2 &&
                    oneCell.ColumnIndex != 3)
                    dgwUserConcepts.Rows.RemoveAt(oneCell.RowIndex);
            }
        }
    }

    private void dgwUserConcepts_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        foreach (DataGridViewCell oneCell in dgwUserConcepts.SelectedCells)
        {
            if (oneCell.Selected &&
                oneCell.ColumnIndex != 2 &&
                oneCell.ColumnIndex != 3)
                dgwUserConcepts.Rows.RemoveAt(oneCell.RowIndex);
        }
    }

    private void btRemove_Click(object sender, EventArgs e)
    {
        foreach (DataGridViewCell oneCell in dgwUserConcepts.SelectedCells)
        {
            if (oneCell.Selected &&
                oneCell.ColumnIndex != 2 &&
                oneCell.ColumnIndex != 3)
                dgwUserConcepts.Rows.RemoveAt(oneCell.RowIndex);
        }
    }

    /// <summary>
    /// Remove is enabled whenever at least one grid cell is selected, even if the cells are only in
    /// the Minutes or Times columns that the remove handlers skip.
    /// </summary>
    private void dgwUserConcepts_SelectionChanged(object sender, EventArgs e)
    {
        if (dgwUserConcepts.SelectedCells.Count >= 1)
        {
            btRemove.Enabled = true;
        }
        else
        {
            btRemove.Enabled = false;
        }
    }

    /// <summary>
    /// The title is blanked while the pointer is over Add and restored from
    /// StringTable.GetString169() when it leaves; the Remove button handlers below do the same.
    /// </summary>
    private void FuncAddMouse_Hover(object sender, EventArgs e)
    {
        ttFunctions.ToolTipTitle = "";
    }

    private void FuncAddMouse_Leave(object sender, EventArgs e)
    {
        ttFunctions.ToolTipTitle = StringTable.GetString169();
    }

    private void FuncRemoveMouse_Hover(object sender, EventArgs e)
    {
        ttFunctions.ToolTipTitle = "";
    }

    private void FuncRemoveMouse_Leave(object sender, EventArgs e)
    {
        ttFunctions.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Only column 0 gets a custom comparison; other columns use the grid's default. Handled is set
    /// before parsing, so a value that fails to parse leaves SortResult at 0 and the two rows count
    /// as equal.
    /// </summary>
    private void dgwUserConcepts_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
    {
        try
        {
            if (e.Column == dgwUserConcepts.Columns[0])
            {
                e.Handled = true;
                e.SortResult = CompareConceptNumbers(e.CellValue1, e.CellValue2);
            }
        }
        catch { }
    }

    /// <summary>
    /// Values are parsed as long and the result is negated; for 3 and 12, CompareTo gives -1 and
    /// this returns 1.
    /// </summary>
    private int CompareConceptNumbers(object value1, object value2)
    {
        long L1 = long.Parse(value1.ToString());
        long L2 = long.Parse(value2.ToString());
        return -L1.CompareTo(L2);
    }

    /// <summary>
    /// Does nothing when MessageDialog.AnimationsEnabled is false. Otherwise each animated control
    /// is hidden and then passed to its own FadeAnimator, each with a different BoxStyle and a step
    /// of 0.06.
    /// </summary>
    private void FormStyles()
    {
        if (!MessageDialog.AnimationsEnabled)
            return;

        FadeAnimator conceptAnimator = new FadeAnimator();
        conceptAnimator.SetStyle(BoxStyle.CreateFramed());
        conceptAnimator.SetStep(0.06f);
        gbConceptInfo.Visible = false;
        conceptAnimator.Animate(gbConceptInfo, false, null);

        FadeAnimator balanceAnimator = new FadeAnimator();
        balanceAnimator.SetStyle(BoxStyle.CreateScaled());
        balanceAnimator.SetStep(0.06f);
        gbUserBalance.Visible = false;
        balanceAnimator.Animate(gbUserBalance, false, null);

        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.SetStyle(BoxStyle.CreateVertical());
        titleAnimator.SetStep(0.06f);
        pbTitle.Visible = false;
        titleAnimator.Animate(pbTitle, false, null);

        FadeAnimator logoAnimator = new FadeAnimator();
        logoAnimator.SetStyle(BoxStyle.CreateSpaced());
        logoAnimator.SetStep(0.06f);
        pbLogo.Visible = false;
        logoAnimator.Animate(pbLogo, false, null);

        FadeAnimator fadeAnimator = new FadeAnimator();
        fadeAnimator.SetStyle(BoxStyle.CreateFaded());
        fadeAnimator.SetStep(0.06f);
        gbUserBalance.Visible = false;
        fadeAnimator.Animate(gbUserBalance, false, null);
    }
}
