/*
 * A Windows Forms window that loads access-control record logs from a connected device into a
 * seven-column list and exports them as CSV, Excel, PDF or plain text. GetLogsButton_Click checks
 * the connection and calls GetRecordLogs, which fills the recordTable field. It then turns each
 * row's numeric Verified, EventType and InOutState codes into labelled text before adding it to
 * recordsListView. Every exporter reads only the list's item text, not recordTable, so exporting
 * reflects whatever was last loaded into the list. The export button and header checkbox start
 * disabled and are enabled only once a load produces at least one row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

/// <summary>
/// The grid's column order (Pin, Cardno, Verified, DoorID, EventType, InOutState, Time_second) is
/// shared by the list view and every exporter. All of them read SubItems[0] to SubItems[6] by
/// position, so adding or reordering a column means changing all of those places together.
/// </summary>
public sealed class RecordLogForm : Form
{
    private IContainer components;
    private PictureBox logoPictureBox;
    private Button getLogsButton;
    private ListView recordsListView;
    private ColumnHeader pinColumn;
    private ColumnHeader cardNoColumn;
    private ColumnHeader doorIdColumn;
    private ColumnHeader eventTypeColumn;
    private ColumnHeader inOutStateColumn;
    private ColumnHeader timeColumn;
    private Button closeButton;
    private PictureBox headerPictureBox;
    private CheckBox includeHeaderCheckBox;
    private Button exportButton;
    private ColumnHeader verifiedColumn;
    private ToolTip toolTip;
    private SaveFileDialog saveFileDialog;
    /// <summary>
    /// Holds the table from the most recent GetRecordLogs call. It is replaced on every click of
    /// the get-logs button and is only read while the list is being filled.
    /// </summary>
    private DataTable recordTable;

    #region Default
    /// <summary>
    /// InitializeComponent has to run first, because StartAnimations reads recordsListView,
    /// headerPictureBox and logoPictureBox and would find them null otherwise.
    /// </summary>
    public RecordLogForm()
    {
        InitializeComponent();
        StartAnimations();
    }

    /// <summary>
    /// Disposes the container that owns the tooltip when disposing is true; controls added to
    /// Controls are released by the base Form.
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
    /// Builds the controls and their layout. The export button and header checkbox are created
    /// disabled, with the checkbox ticked, so nothing can be exported until a load has filled the
    /// list. Anchors keep the buttons pinned to the bottom edge while the list stretches in every
    /// direction when the form is resized.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordLogForm));
        getLogsButton = new Button();
        recordsListView = new ListView();
        pinColumn = new ColumnHeader();
        cardNoColumn = new ColumnHeader();
        verifiedColumn = new ColumnHeader();
        doorIdColumn = new ColumnHeader();
        eventTypeColumn = new ColumnHeader();
        inOutStateColumn = new ColumnHeader();
        timeColumn = new ColumnHeader();
        logoPictureBox = new PictureBox();
        closeButton = new Button();
        headerPictureBox = new PictureBox();
        includeHeaderCheckBox = new CheckBox();
        exportButton = new Button();
        toolTip = new ToolTip(components);
        saveFileDialog = new SaveFileDialog();
        ((ISupportInitialize)logoPictureBox).BeginInit();
        ((ISupportInitialize)headerPictureBox).BeginInit();
        this.SuspendLayout();
        //
        // getLogsButton
        //
        getLogsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        getLogsButton.Location = new Point(5, 318);
        getLogsButton.Name = StringTable.StringAt2443();
        getLogsButton.Size = new Size(103, 23);
        getLogsButton.TabIndex = 0;
        getLogsButton.Text = StringTable.StringAt2444();
        toolTip.SetToolTip(getLogsButton, StringTable.StringAt2445());
        getLogsButton.UseVisualStyleBackColor = true;
        getLogsButton.Click += new EventHandler(GetLogsButton_Click);
        //
        // recordsListView
        //
        recordsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        recordsListView.Columns.AddRange(new ColumnHeader[] { pinColumn, cardNoColumn, verifiedColumn, doorIdColumn, eventTypeColumn, inOutStateColumn, timeColumn });
        recordsListView.FullRowSelect = true;
        recordsListView.GridLines = true;
        recordsListView.Location = new Point(5, 30);
        recordsListView.MultiSelect = false;
        recordsListView.Name = StringTable.StringAt2446();
        recordsListView.Size = new Size(794, 282);
        recordsListView.TabIndex = 10;
        recordsListView.UseCompatibleStateImageBehavior = false;
        recordsListView.View = View.Details;
        recordsListView.MouseLeave += new EventHandler(RecordsListView_MouseLeave);
        recordsListView.MouseHover += new EventHandler(RecordsListView_MouseHover);
        //
        // pinColumn
        //
        pinColumn.Text = StringTable.StringAt2447();
        pinColumn.TextAlign = HorizontalAlignment.Right;
        pinColumn.Width = 72;
        //
        // cardNoColumn
        //
        cardNoColumn.Text = StringTable.GetString162();
        cardNoColumn.TextAlign = HorizontalAlignment.Right;
        cardNoColumn.Width = 78;
        //
        // verifiedColumn
        //
        verifiedColumn.Text = StringTable.StringAt2448();
        verifiedColumn.Width = 132;
        //
        // doorIdColumn
        //
        doorIdColumn.Text = StringTable.GetString163();
        doorIdColumn.TextAlign = HorizontalAlignment.Right;
        doorIdColumn.Width = 46;
        //
        // eventTypeColumn
        //
        eventTypeColumn.Text = StringTable.GetString164();
        eventTypeColumn.Width = 270;
        //
        // inOutStateColumn
        //
        inOutStateColumn.Text = StringTable.GetString165();
        inOutStateColumn.Width = 68;
        //
        // timeColumn
        //
        timeColumn.Text = StringTable.StringAt2449();
        timeColumn.TextAlign = HorizontalAlignment.Right;
        timeColumn.Width = 100;
        //
        // logoPictureBox
        //
        logoPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        logoPictureBox.Image = (Image)resources.GetObject(StringTable.GetString167());
        logoPictureBox.InitialImage = null;
        logoPictureBox.Location = new Point(520, 318);
        logoPictureBox.Name = StringTable.GetString168();
        logoPictureBox.Size = new Size(162, 50);
        logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        logoPictureBox.TabIndex = 60;
        logoPictureBox.TabStop = false;
        //
        // closeButton
        //
        closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        closeButton.ForeColor = Color.Black;
        closeButton.Image = (Image)resources.GetObject(StringTable.GetString172());
        closeButton.ImageAlign = ContentAlignment.MiddleLeft;
        closeButton.Location = new Point(724, 345);
        closeButton.Name = StringTable.GetString173();
        closeButton.Size = new Size(75, 23);
        closeButton.TabIndex = 3;
        closeButton.Text = StringTable.GetString174();
        closeButton.TextAlign = ContentAlignment.MiddleRight;
        closeButton.UseVisualStyleBackColor = true;
        closeButton.Click += new EventHandler(CloseButton_Click);
        //
        // headerPictureBox
        //
        headerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        headerPictureBox.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        headerPictureBox.Image = (Image)resources.GetObject(StringTable.GetString81());
        headerPictureBox.Location = new Point(0, 0);
        headerPictureBox.Name = StringTable.GetString82();
        headerPictureBox.Size = new Size(804, 30);
        headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        headerPictureBox.TabIndex = 58;
        headerPictureBox.TabStop = false;
        //
        // includeHeaderCheckBox
        //
        includeHeaderCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        includeHeaderCheckBox.AutoSize = true;
        includeHeaderCheckBox.Checked = true;
        includeHeaderCheckBox.CheckState = CheckState.Checked;
        includeHeaderCheckBox.Enabled = false;
        includeHeaderCheckBox.ForeColor = Color.Black;
        includeHeaderCheckBox.Location = new Point(223, 324);
        includeHeaderCheckBox.Name = StringTable.StringAt2450();
        includeHeaderCheckBox.Size = new Size(94, 17);
        includeHeaderCheckBox.TabIndex = 2;
        includeHeaderCheckBox.Text = StringTable.StringAt2451();
        includeHeaderCheckBox.UseVisualStyleBackColor = true;
        //
        // exportButton
        //
        exportButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        exportButton.Enabled = false;
        exportButton.ForeColor = Color.Black;
        exportButton.Location = new Point(114, 318);
        exportButton.Name = StringTable.StringAt2452();
        exportButton.Size = new Size(103, 23);
        exportButton.TabIndex = 1;
        exportButton.Text = StringTable.StringAt2453();
        exportButton.UseVisualStyleBackColor = true;
        exportButton.Click += new EventHandler(ExportButton_Click);
        //
        // toolTip
        //
        toolTip.ToolTipTitle = StringTable.GetString169();
        //
        // RecordLogForm
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(804, 374);
        this.Controls.Add(includeHeaderCheckBox);
        this.Controls.Add(exportButton);
        this.Controls.Add(logoPictureBox);
        this.Controls.Add(getLogsButton);
        this.Controls.Add(recordsListView);
        this.Controls.Add(closeButton);
        this.Controls.Add(headerPictureBox);
        this.ForeColor = Color.Black;
        this.Icon = (Icon)resources.GetObject(StringTable.GetString86());
        this.Name = StringTable.StringAt2441();
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.StringAt2442();
        ((ISupportInitialize)logoPictureBox).EndInit();
        ((ISupportInitialize)headerPictureBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #region Function
    /// <summary>
    /// Any exception raised while loading or filling the list is caught at the bottom, which also
    /// restores the normal cursor. This keeps a failed load from leaving the wait cursor set.
    /// </summary>
    private void GetLogsButton_Click(object sender, EventArgs e)
    {
        try
        {
            // When DeviceConnection.cnh() returns false, nothing is loaded, and the list and
            // button states are left exactly as they were.
            if (DeviceConnection.cnh() == false)
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            }
            else
            {
                Int32 result;

                // A negative result counts as failure. Zero or a positive value goes on to fill
                // the list from recordTable.
                result = GetRecordLogs(out recordTable);
                if (result < 0)
                {
                    Int32 error;
                    // The error number from PullLastError is put into the message twice: once as
                    // the bare number, followed by a period, and once as the text
                    // DeviceConnection.cni returns for it.
                    error = MessageDialog.PullLastError();
                    MessageDialog.imd(StringTable.GetString7(), StringTable.StringAt2454() + error + "." + DeviceConnection.cni(error), "Error");
                }
                else
                {
                    ListViewItem item;
                    DataRow drw;
                    Int32 index;
                    String str;
                    // The wait cursor is set only on this success path. It is reset after the
                    // loop, or in the catch block if filling the list throws.
                    this.Cursor = Cursors.WaitCursor;
                    // Clearing first means a second click replaces the rows instead of appending
                    // duplicates.
                    recordsListView.Items.Clear();
                    for (index = 0; index < recordTable.Rows.Count; index++)
                    {
                        // Each DataRow becomes one ListViewItem. The Pin value is the item text,
                        // and the other six values are added as subitems in column order.
                        drw = recordTable.Rows[index];

                        //Format data before displaying
                        item = new ListViewItem(drw["Pin"].ToString());
                        item.SubItems.Add(drw["Cardno"].ToString());
                        // Known Verified codes get a label appended after the number, so "4"
                        // becomes "4: Only Card". Any code not listed, such as "7", is shown as
                        // the bare number.
                        str = drw["Verified"].ToString();
                        if (str == "0")
                            str = str + ":  Only Finger";
                        else if (str == "3")
                            str = str + ": Only Password";
                        else if (str == "4")
                            str = str + ": Only Card";
                        else if (str == "11")
                            str = str + ": Card and Password";
                        else if (str == "200")
                            str = str + ": Others";
                        item.SubItems.Add(str);
                        item.SubItems.Add(drw["DoorID"].ToString());
                        // EventType codes are matched as exact strings against the listed values,
                        // which run 0 to 37, 101 to 103, 200 to 206, 220, 221 and 255. For
                        // example, "23" becomes "23: Access Denied", while an unlisted value such
                        // as "50" stays "50".
                        str = drw["EventType"].ToString();
                        if (str == "0")
                            str = str + ": Normal Punch Open";
                        else if (str == "1")
                            str = str + ": Punch during Normal Open Time Zone";
                        else if (str == "2")
                            str = str + ": First Card Normal Open (Punch Card)";
                        else if (str == "3")
                            str = str + ": Multi-Card Open (Punching Card)";
                        else if (str == "4")
                            str = str + ": Emergency Password Open";
                        else if (str == "5")
                            str = str + ": Open during Normal Open Time Zone";
                        else if (str == "6")
                            str = str + ": Linkage Event Triggered";
                        else if (str == "7")
                            str = str + ": Cancel Alarm";
                        else if (str == "8")
                            str = str + ": Remote Opening";
                        else if (str == "9")
                            str = str + ": Remote Closing";
                        else if (str == "10")
                            str = str + ": Disable Intraday Normal Open Time Zone";
                        else if (str == "11")
                            str = str + ": Enable Intraday Normal Open Time Zone";
                        else if (str == "12")
                            str = str + ": Open Auxiliary Output";
                        else if (str == "13")
                            str = str + ": Close Auxiliary Output";
                        else if (str == "14")
                            str = str + ": Press Fingerprint Open";
                        else if (str == "15")
                            str = str + ": Multi-Card Open (Press Fingerprint)";
                        else if (str == "16")
                            str = str + ": Press Fingerprint during Normal Open Time Zone";
                        else if (str == "17")
                            str = str + ": Card plus Fingerprint Open";
                        else if (str == "18")
                            str = str + ": First Card Normal Open (Press Fingerprint)";
                        else if (str == "19")
                            str = str + ": First Card Normal Open (Card plus Fingerprint)";
                        else if (str == "20")
                            str = str + ": Too Short Punch Interval";
                        else if (str == "21")
                            str = str + ": Door Inactive Time Zone (Punch Card)";
                        else if (str == "22")
                            str = str + ": Illegal Time Zone";
                        else if (str == "23")
                            str = str + ": Access Denied";
                        else if (str == "24")
                            str = str + ": Anti-Passback";
                        else if (str == "25")
                            str = str + ": Interlock";
                        else if (str == "26")
                            str = str + ": Multi-Card Authentication (Punching Card)";
                        else if (str == "27")
                            str = str + ": Unregistered Card";
                        else if (str == "28")
                            str = str + ": Opening Timeout";
                        else if (str == "29")
                            str = str + ": Card Expired";
                        else if (str == "30")
                            str = str + ": Password Error";
                        else if (str == "31")
                            str = str + ": Too Short Fingerprint Pressing Interval";
                        else if (str == "32")
                            str = str + ": Multi-Card Authentication (Press Fingerprint)";
                        else if (str == "33")
                            str = str + ": Fingerprint Expired";
                        else if (str == "34")
                            str = str + ": Unregistered Fingerprint";
                        else if (str == "35")
                            str = str + ": Door Inactive Time Zone (Press Fingerprint)";
                        else if (str == "36")
                            str = str + ": Door Inactive Time Zone (Exit Button)";
                        else if (str == "37")
                            str = str + ": Failed to Close during Normal Open Time Zone";
                        else if (str == "101")
                            str = str + ": Duress Password Open";
                        else if (str == "102")
                            str = str + ": Opened Accidentally";
                        else if (str == "103")
                            str = str + ": Duress Fingerprint Open";
                        else if (str == "200")
                            str = str + ": Door Opened Correctly";
                        else if (str == "201")
                            str = str + ": Door Closed Correctly";
                        else if (str == "202")
                            str = str + ": Exit Button Open";
                        else if (str == "203")
                            str = str + ": Multi-Card Open (Card plus Fingerprint)";
                        else if (str == "204")
                            str = str + ": Normal Open Time Zone Over";
                        else if (str == "205")
                            str = str + ": Remote Normal Opening";
                        else if (str == "206")
                            str = str + ": Device Start";
                        else if (str == "220")
                            str = str + ": Auxiliary Input Disconnected";
                        else if (str == "221")
                            str = str + ": Auxiliary Input Shorted";
                        else if (str == "255")
                            str = str + ": Get Door Status and Alarm Status";

                        item.SubItems.Add(str);
                        // InOutState 0, 1 and 2 become Entry, Exit and None; any other value is
                        // shown unchanged.
                        str = drw["InOutState"].ToString();
                        if (str == "0")
                            str = str + ": Entry";
                        else if (str == "1")
                            str = str + ": Exit";
                        else if (str == "2")
                            str = str + ": None";

                        item.SubItems.Add(str);
                        // Time_second is shown as whatever ToString gives for the stored value,
                        // with no formatting.
                        item.SubItems.Add(drw["Time_second"].ToString());
                        recordsListView.Items.Add(item);
                    }

                    this.Cursor = Cursors.Default;
                    // The export controls follow the row count of this load, so a load that
                    // returns no rows disables exporting again even if an earlier load had enabled
                    // it.
                    if (recordsListView.Items.Count > 0)
                    {
                        exportButton.Enabled = true;
                        includeHeaderCheckBox.Enabled = true;
                    }
                    else
                    {
                        exportButton.Enabled = false;
                        includeHeaderCheckBox.Enabled = false;
                    }
                }
            }
        }
        catch (Exception x)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Error", x.Message, "Error");
        }
    }

    /// <summary>
    /// While the pointer hovers over the list, the tooltip shows the current item count and its
    /// title is cleared. MouseLeave below puts the title back and empties the text, so the count is
    /// recomputed on each hover.
    /// </summary>
    private void RecordsListView_MouseHover(object sender, EventArgs e)
    {
        toolTip.SetToolTip(recordsListView, "Total Records: " + Convert.ToInt32(recordsListView.Items.Count));
        toolTip.ToolTipTitle = "";
    }

    private void RecordsListView_MouseLeave(object sender, EventArgs e)
    {
        toolTip.ToolTipTitle = StringTable.GetString169();
        toolTip.SetToolTip(recordsListView, "");
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
    #endregion

    #region Method
    /// <summary>
    /// Creates a named DataTable and assigns it to records. The MessageDialog.imd call then
    /// receives records as an out argument together with "*" and two empty strings, so the table
    /// seen by the caller is whatever that call assigns. Exceptions are rethrown to
    /// GetLogsButton_Click, which reports them.
    /// </summary>
    private Int32 GetRecordLogs(out DataTable records)
    {
        DataTable table;
        Int32 result;

        try
        {
            table = new DataTable(StringTable.StringAt2455());
            records = table;

            result = MessageDialog.imd(StringTable.StringAt2456(), out records, "*", "", "");
            return result;
        }
        catch (Exception x)
        {
            throw x;
        }
    }

    /// <summary>
    /// Does nothing when the list is empty. Otherwise it asks for a file name and chooses an
    /// exporter by the extension of the chosen name.
    /// </summary>
    private void ExportButton_Click(object sender, EventArgs e)
    {
        if (recordsListView.Items.Count > 0)
        {
            DialogResult typ;
            String folder;

            saveFileDialog.Title = "Save Record Logs ...";
            // The default name is "RecordLogs_" followed by a two-digit year and then month, day,
            // hour, minute and second, each zero-padded to two digits. That makes twelve digits in
            // total, taken from separate DateTime.Now reads.
            saveFileDialog.FileName = String.Concat(
                "RecordLogs_",
                DateTime.Now.Year.ToString().Substring(2),
                DateTime.Now.Month.ToString("D2"),
                DateTime.Now.Day.ToString("D2"),
                DateTime.Now.Hour.ToString("D2"),
                DateTime.Now.Minute.ToString("D2"),
                DateTime.Now.Second.ToString("D2"));
            // The filter lists CSV, Excel, PDF and text, which are the four extensions tested
            // below.
            saveFileDialog.Filter = "CSV File (*.csv)|*.csv|Excel File (*.xls)|*.xls|PDF File (*.pdf)|*.pdf|Text File (*.txt)|*.txt";
            // The dialog opens in a RecordLogs folder beside the executable. RestoreDirectory puts
            // the process's current directory back after the dialog closes.
            folder = Path.GetDirectoryName(Application.ExecutablePath) + "\\RecordLogs";
            saveFileDialog.InitialDirectory = folder;
            saveFileDialog.RestoreDirectory = true;
            typ = saveFileDialog.ShowDialog();
            if (typ == DialogResult.OK)
            {
                String ext;
                // The extension is taken from the last dot to the end and lowercased, so
                // "Logs.CSV" gives ".csv". The tests compare against that lowercase form.
                ext = saveFileDialog.FileName.Substring(saveFileDialog.FileName.LastIndexOf(".")).ToLower();
                if (ext == ".csv")
                    ExportToCsv(saveFileDialog.FileName);
                if (ext == ".pdf")
                    ExportToPdf(saveFileDialog.FileName);
                if (ext == ".txt")
                    ExportToText(saveFileDialog.FileName);
                else if (ext == ".xls")
                    ExportToExcel(saveFileDialog.FileName);
                return;
            }
        }
    }

    /// <summary>
    /// Copies the list's seven text columns into a new string-only DataTable and passes it to
    /// DataExporter with column indexes 0 to 6 and the CSV format. The success or error message is
    /// passed to MessageDialog.imd.
    /// </summary>
    private void ExportToCsv(String fileName)
    {
        try
        {
            Int32 i;
            DataTable dta;

            dta = new DataTable();
            // These header names come from the string table and are set separately from the list
            // view's column texts. The first column's name comes from a different lookup than
            // pinColumn's.
            dta.Columns.Add(StringTable.LookupString983(), typeof(String));
            dta.Columns.Add(StringTable.GetString162(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2448(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2457(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2458(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2459(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2460(), typeof(String));
            for (i = 0; i < recordsListView.Items.Count; i++)
            {
                // Values are the already labelled display strings, so an event cell is exported
                // as, for example, "23: Access Denied" rather than the raw code.
                dta.Rows.Add(recordsListView.Items[i].SubItems[0].Text, recordsListView.Items[i].SubItems[1].Text, recordsListView.Items[i].SubItems[2].Text, recordsListView.Items[i].SubItems[3].Text, recordsListView.Items[i].SubItems[4].Text, recordsListView.Items[i].SubItems[5].Text, recordsListView.Items[i].SubItems[6].Text);
            }

            Int32[] columns = new Int32[] { 0, 1, 2, 3, 4, 5, 6 };
            DataExporter _data = new DataExporter(StringTable.LookupString1045());
            // The last argument is the negation of the header checkbox, so a ticked box passes
            // false.
            _data.kdy(dta, columns, DataExporter.ExportFormat.CSV, fileName, !includeHeaderCheckBox.Checked);
            MessageDialog.imd(StringTable.StringAt2461(), StringTable.StringAt2462() + fileName + "'", "Success");
        }
        catch (Exception x)
        {
            MessageDialog.imd("Error exporting to CVS file", x.Message, "Error");
        }
    }

    /// <summary>
    /// Builds the same seven-column string table as ExportToCsv. It uses the kdy overload without a
    /// column index array and with the Excel format, and passes the same negated header flag.
    /// </summary>
    private void ExportToExcel(String fileName)
    {
        try
        {
            Int32 i;
            DataTable dta;

            dta = new DataTable();
            dta.Columns.Add(StringTable.LookupString983(), typeof(String));
            dta.Columns.Add(StringTable.GetString162(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2448(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2457(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2458(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2459(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2460(), typeof(String));
            for (i = 0; i < recordsListView.Items.Count; i++)
            {
                dta.Rows.Add(recordsListView.Items[i].SubItems[0].Text, recordsListView.Items[i].SubItems[1].Text, recordsListView.Items[i].SubItems[2].Text, recordsListView.Items[i].SubItems[3].Text, recordsListView.Items[i].SubItems[4].Text, recordsListView.Items[i].SubItems[5].Text, recordsListView.Items[i].SubItems[6].Text);
            }

            DataExporter _data = new DataExporter(StringTable.LookupString1045());
            _data.kdy(dta, DataExporter.ExportFormat.Excel, fileName, !includeHeaderCheckBox.Checked);
            MessageDialog.imd(StringTable.StringAt2461(), StringTable.StringAt2462() + fileName + "'", "Success");
        }
        catch (Exception x)
        {
            MessageDialog.imd("Error exporting to Excel file", x.Message, "Error");
        }
    }

    /// <summary>
    /// Lays the list out as a paginated PDF table on a 30 by 29.7 centimetre page. Table rows and
    /// columns are sized from the list's item and column counts.
    /// </summary>
    private void ExportToPdf(String fileName)
    {
        try
        {
            PdfDocument _document = new PdfDocument(PaperSize.FromCentimeters(30d, 29.7));
            PdfTable dataview = _document.kcr(new Font(StringTable.GetString282(), 12f), recordsListView.Items.Count, recordsListView.Columns.Count, 4d);
            DataTable dta = new DataTable();
            // The first and last header names here come from different lookups than in the CSV and
            // Excel exports.
            dta.Columns.Add(StringTable.GetString1858(), typeof(String));
            dta.Columns.Add(StringTable.GetString162(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2448(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2457(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2458(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2459(), typeof(String));
            dta.Columns.Add(StringTable.StringAt2449(), typeof(String));
            for (Int32 i = 0; i < recordsListView.Items.Count; i++)
            {
                dta.Rows.Add(recordsListView.Items[i].SubItems[0].Text, recordsListView.Items[i].SubItems[1].Text, recordsListView.Items[i].SubItems[2].Text, recordsListView.Items[i].SubItems[3].Text, recordsListView.Items[i].SubItems[4].Text, recordsListView.Items[i].SubItems[5].Text, recordsListView.Items[i].SubItems[6].Text);
            }
            dataview.gzm(dta);
            // Only when the header box is unticked is dataview.gzm(false) called; a ticked box
            // leaves the table's default untouched.
            if (!includeHeaderCheckBox.Checked)
            {
                dataview.gzm(false);
            }
            dataview.gzn().gys(Color.White, Color.Navy);
            dataview.gyr(Color.Black, Color.White, Color.Gainsboro);
            dataview.gzm(Color.Black, 1d, GridBorderStyle.CompleteGrid);
            // The seven widths add up to 700 and line up with the seven columns. The event column
            // gets the most room at 220.
            dataview.gzm(new int[] { 70, 80, 120, 60, 220, 70, 80 });
            // Every cell is centred first, and then element 1 of dataview.gzp() is switched to
            // left alignment. The order matters, because reversing these two calls would let the
            // centring overwrite it.
            dataview.gyr(ContentAlignment.MiddleCenter);
            dataview.gzp()[1].gyr(ContentAlignment.MiddleLeft);

            // Pages are added until dataview.gzr() returns true. Each page places the table in a
            // box at 4, 120 sized 840 by 670, with a bold blue title block above it at 0, 20 sized
            // 860 by 120.
            while (dataview.gzr() == false)
            {
                PdfPage _page = _document.kdc();
                PdfCell imagearea1 = dataview.gzm(new PdfBox(_document, 4d, 120d, 840d, 670d));
                TextBlock textarea = new TextBlock(new Font(StringTable.GetString282(), 26f, FontStyle.Bold), Color.Blue, new PdfBox(_document, 0d, 20d, 860d, 120d), ContentAlignment.MiddleCenter, StringTable.StringAt2463());
                _page.evf(imagearea1);
                _page.evf(textarea);
                _page.evh();
            }

            // The document is written to disk only after every page has been added, and the
            // success message comes after that write.
            _document.kct(fileName);
            MessageDialog.imd(StringTable.StringAt2461(), StringTable.StringAt2462() + fileName + "'", "Success");
        }
        catch (Exception x)
        {
            MessageDialog.imd("Error exporting to PDF file", x.Message, "Error");
        }
    }

    /// <summary>
    /// The header lines are written only when the header box is ticked. Each record becomes one
    /// line of its seven display values joined by a comma and a space.
    /// </summary>
    private void ExportToText(String fileName)
    {
        try
        {
            StringBuilder stb = new StringBuilder();

            if (includeHeaderCheckBox.Checked)
            {
                stb.Append(StringTable.StringAt2464());
                stb.Append(Environment.NewLine);
                stb.Append(StringTable.StringAt2465());
                stb.Append(Environment.NewLine);
            }

            for (Int32 i = 0; i < recordsListView.Items.Count; i++)
            {
                stb.Append(recordsListView.Items[i].SubItems[0].Text + ", " + recordsListView.Items[i].SubItems[1].Text + ", " + recordsListView.Items[i].SubItems[2].Text + ", " + recordsListView.Items[i].SubItems[3].Text + ", " + recordsListView.Items[i].SubItems[4].Text + ", " + recordsListView.Items[i].SubItems[5].Text + ", " + recordsListView.Items[i].SubItems[6].Text);
                stb.Append(Environment.NewLine);

                // The StreamWriter is created inside the loop with the append flag not set, so
                // each pass rewrites the file with everything accumulated in stb so far. The last
                // pass holds all rows.
                TextWriter tw = new StreamWriter(fileName);
                tw.WriteLine(stb.ToString());
                tw.Close();
            }

            // Unlike the other exporters, the success message here uses literal text instead of
            // string table entries.
            MessageDialog.imd("Record Logs saved", "Record Logs saved to '" + fileName + "'", "Success");
        }
        catch (Exception x)
        {
            MessageDialog.imd("Error exporting to Text file", x.Message, "Error");
        }
    }

    /// <summary>
    /// Does nothing unless MessageDialog.imc is true. Otherwise each of the list, header picture
    /// and logo is hidden and then handed to its own FadeAnimator. Each animator is given a
    /// different BoxStyle and the same 0.06 value before kem(control, false, null) is called.
    /// </summary>
    private void StartAnimations()
    {
        if (MessageDialog.imc == false)
        {
            return;
        }
        FadeAnimator layoutprop2 = new FadeAnimator();
        layoutprop2.kem(BoxStyle.CreateDiagonal());
        layoutprop2.kem(0.06f);
        recordsListView.Visible = false;
        layoutprop2.kem(recordsListView, false, null);
        FadeAnimator layoutprop = new FadeAnimator();
        layoutprop.kem(BoxStyle.CreateVertical());
        layoutprop.kem(0.06f);
        headerPictureBox.Visible = false;
        layoutprop.kem(headerPictureBox, false, null);
        FadeAnimator layoutprop1 = new FadeAnimator();
        layoutprop1.kem(BoxStyle.CreateFaded());
        layoutprop1.kem(0.06f);
        logoPictureBox.Visible = false;
        layoutprop1.kem(logoPictureBox, false, null);
    }
    #endregion
}
