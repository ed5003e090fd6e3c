/*
 * Manages project records on a connected device through a dialog that lists all records, fetches,
 * stores or deletes one by its code, and clears them all. Each button handler first checks
 * ConnectionForm.GetLastConnectStatus, then picks the serial or the network device object from
 * ConnectionForm.GetSdkKind, shows the wait cursor around the device call and reports the outcome
 * through MessageDialog.imd. The list view and the four text boxes share state: selecting a row
 * copies its four cells into the boxes, and the boxes then feed the get, set and delete calls. Key
 * filters and two hidden calendars shape date entry, and a ColumnSorter reorders the list when a
 * column header is clicked. The constructor builds the controls before SetupAnimation and
 * InitializeSorter run, because both of them use fields that InitializeComponent creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Every control lives in a field that is assigned only in InitializeComponent, so no handler below
/// can run before the constructor has called it.
/// </summary>
public sealed class ProjectForm : Form
{
    // Fields
    private System.ComponentModel.IContainer components;
    private GroupBox projectGroupBox;
    private Button clearAllButton;
    private Label endDateHintLabel;
    private Button readAllButton;
    private Label startDateHintLabel;
    private Label endDateLabel;
    private TextBox endDateTextBox;
    private TextBox startDateTextBox;
    private Label startDateLabel;
    private Label nameLabel;
    private Label codeLabel;
    private TextBox nameTextBox;
    private TextBox codeTextBox;
    private Button deleteButton;
    private Button getButton;
    private Button setButton;
    private ListView projectListView;
    private ColumnHeader codeColumn;
    private ColumnHeader nameColumn;
    private ColumnHeader startDateColumn;
    private ColumnHeader endDateColumn;
    /// <summary>
    /// One tooltip is shared by four buttons and the list view; the hover and leave handlers swap
    /// its list text and its title at run time.
    /// </summary>
    private ToolTip toolTip;
    private PictureBox headerPictureBox;
    private Button closeButton;
    /// <summary>
    /// Both calendars start hidden. They are shown and hidden by the date boxes' click handlers and
    /// by their own select and mouse-leave handlers.
    /// </summary>
    private MonthCalendar startCalendar;
    private MonthCalendar endCalendar;
    /// <summary>
    /// Holds how many '-' keys were just typed in a row into the start date box; the key handler
    /// keeps it between 0 and 2.
    /// </summary>
    private int startDateDashCount;
    /// <summary>
    /// Does the same job for the end date box, and is kept apart so typing in one box does not
    /// change the count for the other.
    /// </summary>
    private int endDateDashCount;
    /// <summary>
    /// Assigned once in InitializeSorter; its current column and order are read and changed on
    /// every column click.
    /// </summary>
    private ColumnSorter sorter;

    // Methods
    protected override void Dispose(bool disposing)
    {
        // components is set only by InitializeComponent, so the null check keeps Dispose from
        // throwing if the form is torn down before the controls were built; disposing the
        // container also disposes the tooltip that was created inside it.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates every control, then sets their properties between SuspendLayout and ResumeLayout so
    /// layout runs once at the end. Sizes are in hex: the group box sits at (12, 0x22) = (12, 34),
    /// just under the 30-pixel-high header picture, and measures 496 by 494. Tab order runs code 0,
    /// name 1, start 2, end 3, then the buttons 4 to 8 and the list 9. The calendars are added to
    /// the group box first, which puts them in front of the other controls when shown.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectForm));
        this.projectGroupBox = new GroupBox();
        this.endCalendar = new MonthCalendar();
        this.startCalendar = new MonthCalendar();
        this.closeButton = new Button();
        this.clearAllButton = new Button();
        this.endDateHintLabel = new Label();
        this.readAllButton = new Button();
        this.startDateHintLabel = new Label();
        this.endDateLabel = new Label();
        this.endDateTextBox = new TextBox();
        this.startDateTextBox = new TextBox();
        this.startDateLabel = new Label();
        this.nameLabel = new Label();
        this.codeLabel = new Label();
        this.nameTextBox = new TextBox();
        this.codeTextBox = new TextBox();
        this.deleteButton = new Button();
        this.getButton = new Button();
        this.setButton = new Button();
        this.projectListView = new ListView();
        this.codeColumn = new ColumnHeader();
        this.nameColumn = new ColumnHeader();
        this.startDateColumn = new ColumnHeader();
        this.endDateColumn = new ColumnHeader();
        this.toolTip = new ToolTip(this.components);
        this.headerPictureBox = new PictureBox();
        this.projectGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) this.headerPictureBox).BeginInit();
        this.SuspendLayout();
        this.projectGroupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
        this.projectGroupBox.Controls.Add(this.endCalendar);
        this.projectGroupBox.Controls.Add(this.startCalendar);
        this.projectGroupBox.Controls.Add(this.closeButton);
        this.projectGroupBox.Controls.Add(this.clearAllButton);
        this.projectGroupBox.Controls.Add(this.endDateHintLabel);
        this.projectGroupBox.Controls.Add(this.readAllButton);
        this.projectGroupBox.Controls.Add(this.startDateHintLabel);
        this.projectGroupBox.Controls.Add(this.endDateLabel);
        this.projectGroupBox.Controls.Add(this.endDateTextBox);
        this.projectGroupBox.Controls.Add(this.startDateTextBox);
        this.projectGroupBox.Controls.Add(this.startDateLabel);
        this.projectGroupBox.Controls.Add(this.nameLabel);
        this.projectGroupBox.Controls.Add(this.codeLabel);
        this.projectGroupBox.Controls.Add(this.nameTextBox);
        this.projectGroupBox.Controls.Add(this.codeTextBox);
        this.projectGroupBox.Controls.Add(this.deleteButton);
        this.projectGroupBox.Controls.Add(this.getButton);
        this.projectGroupBox.Controls.Add(this.setButton);
        this.projectGroupBox.Controls.Add(this.projectListView);
        this.projectGroupBox.Location = new System.Drawing.Point(12, 0x22);
        this.projectGroupBox.Name = StringTable.GetString1746();
        this.projectGroupBox.Size = new System.Drawing.Size(0x1f0, 0x1ee);
        this.projectGroupBox.TabIndex = 0x21;
        this.projectGroupBox.TabStop = false;
        this.projectGroupBox.Text = StringTable.GetString1747();
        this.endCalendar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.endCalendar.Location = new System.Drawing.Point(0xf2, 0xef);
        this.endCalendar.Name = StringTable.GetString1748();
        this.endCalendar.TabIndex = 0x1b;
        this.endCalendar.Visible = false;
        this.endCalendar.DateSelected += new DateRangeEventHandler(this.EndCalendar_DateSelected);
        this.endCalendar.MouseLeave += new EventHandler(this.EndCalendar_MouseLeave);
        this.startCalendar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.startCalendar.Location = new System.Drawing.Point(0xf2, 0xca);
        this.startCalendar.Name = StringTable.GetString1749();
        this.startCalendar.TabIndex = 0x1a;
        this.startCalendar.Visible = false;
        this.startCalendar.DateSelected += new DateRangeEventHandler(this.StartCalendar_DateSelected);
        this.startCalendar.MouseLeave += new EventHandler(this.StartCalendar_MouseLeave);
        this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.closeButton.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.closeButton.ForeColor = System.Drawing.Color.Black;
        this.closeButton.Image = (Image) resources.GetObject(StringTable.GetString172());
        this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.closeButton.Location = new System.Drawing.Point(0x198, 0x1cf);
        this.closeButton.Name = StringTable.GetString173();
        this.closeButton.Size = new System.Drawing.Size(0x4b, 0x17);
        this.closeButton.TabIndex = 0x19;
        this.closeButton.Text = StringTable.GetString174();
        this.closeButton.TextAlign = ContentAlignment.MiddleRight;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new EventHandler((a, b) => this.Close());
        this.clearAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.clearAllButton.Location = new System.Drawing.Point(0xae, 0x1b6);
        this.clearAllButton.Name = StringTable.GetString1712();
        this.clearAllButton.Size = new System.Drawing.Size(0x9a, 0x17);
        this.clearAllButton.TabIndex = 8;
        this.clearAllButton.Text = StringTable.GetString1713();
        this.toolTip.SetToolTip(this.clearAllButton, StringTable.GetString1714());
        this.clearAllButton.UseVisualStyleBackColor = true;
        this.clearAllButton.Click += new EventHandler(this.ClearAllButton_Click);
        this.endDateHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.endDateHintLabel.AutoSize = true;
        this.endDateHintLabel.ForeColor = System.Drawing.Color.MidnightBlue;
        this.endDateHintLabel.Location = new System.Drawing.Point(0xf3, 0x184);
        this.endDateHintLabel.Name = StringTable.GetString1715();
        this.endDateHintLabel.Size = new System.Drawing.Size(0xb0, 13);
        this.endDateHintLabel.TabIndex = 0x18;
        this.endDateHintLabel.Text = StringTable.GetString1716();
        this.readAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.readAllButton.Location = new System.Drawing.Point(14, 0x199);
        this.readAllButton.Name = StringTable.GetString1717();
        this.readAllButton.Size = new System.Drawing.Size(0x9a, 0x17);
        this.readAllButton.TabIndex = 4;
        this.readAllButton.Text = StringTable.GetString1718();
        this.toolTip.SetToolTip(this.readAllButton, StringTable.GetString1719());
        this.readAllButton.UseVisualStyleBackColor = true;
        this.readAllButton.Click += new EventHandler(this.ReadAllButton_Click);
        this.startDateHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.startDateHintLabel.AutoSize = true;
        this.startDateHintLabel.ForeColor = System.Drawing.Color.MidnightBlue;
        this.startDateHintLabel.Location = new System.Drawing.Point(0xf3, 0x15b);
        this.startDateHintLabel.Name = StringTable.GetString1720();
        this.startDateHintLabel.Size = new System.Drawing.Size(0xb0, 13);
        this.startDateHintLabel.TabIndex = 0x17;
        this.startDateHintLabel.Text = StringTable.GetString1716();
        this.endDateLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.endDateLabel.AutoSize = true;
        this.endDateLabel.Location = new System.Drawing.Point(0x10, 0x184);
        this.endDateLabel.Name = StringTable.GetString1721();
        this.endDateLabel.Size = new System.Drawing.Size(0x73, 13);
        this.endDateLabel.TabIndex = 0x16;
        this.endDateLabel.Text = StringTable.GetString1722();
        this.endDateTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.endDateTextBox.Location = new System.Drawing.Point(0x89, 0x17d);
        this.endDateTextBox.MaxLength = 10;
        this.endDateTextBox.Name = StringTable.GetString1723();
        this.endDateTextBox.Size = new System.Drawing.Size(100, 20);
        this.endDateTextBox.TabIndex = 3;
        this.endDateTextBox.TextAlign = HorizontalAlignment.Right;
        this.endDateTextBox.MouseClick += new MouseEventHandler(this.EndDateTextBox_MouseClick);
        this.endDateTextBox.KeyPress += new KeyPressEventHandler(this.EndDateTextBox_KeyPress);
        this.startDateTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.startDateTextBox.Location = new System.Drawing.Point(0x89, 344);
        this.startDateTextBox.MaxLength = 10;
        this.startDateTextBox.Name = StringTable.GetString1724();
        this.startDateTextBox.Size = new System.Drawing.Size(100, 20);
        this.startDateTextBox.TabIndex = 2;
        this.startDateTextBox.TextAlign = HorizontalAlignment.Right;
        this.startDateTextBox.MouseClick += new MouseEventHandler(this.StartDateTextBox_MouseClick);
        this.startDateTextBox.KeyPress += new KeyPressEventHandler(this.StartDateTextBox_KeyPress);
        this.startDateLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.startDateLabel.AutoSize = true;
        this.startDateLabel.Location = new System.Drawing.Point(0x4c, 0x15f);
        this.startDateLabel.Name = StringTable.GetString1725();
        this.startDateLabel.Size = new System.Drawing.Size(0x37, 13);
        this.startDateLabel.TabIndex = 0x13;
        this.startDateLabel.Text = StringTable.GetString1726();
        this.nameLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.nameLabel.AutoSize = true;
        this.nameLabel.Location = new System.Drawing.Point(0x47, 0x13d);
        this.nameLabel.Name = StringTable.GetString1727();
        this.nameLabel.Size = new System.Drawing.Size(60, 13);
        this.nameLabel.TabIndex = 0x11;
        this.nameLabel.Text = StringTable.GetString1728();
        this.codeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.codeLabel.AutoSize = true;
        this.codeLabel.Location = new System.Drawing.Point(0x3f, 0x11b);
        this.codeLabel.Name = StringTable.GetString1729();
        this.codeLabel.Size = new System.Drawing.Size(0x44, 13);
        this.codeLabel.TabIndex = 0x10;
        this.codeLabel.Text = StringTable.GetString1730();
        this.nameTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.nameTextBox.Location = new System.Drawing.Point(0x89, 310);
        this.nameTextBox.MaxLength = 40;
        this.nameTextBox.Name = StringTable.GetString1731();
        this.nameTextBox.Size = new System.Drawing.Size(0x14c, 20);
        this.nameTextBox.TabIndex = 1;
        this.codeTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.codeTextBox.Location = new System.Drawing.Point(0x89, 0x114);
        this.codeTextBox.MaxLength = 8;
        this.codeTextBox.Name = StringTable.GetString1732();
        this.codeTextBox.Size = new System.Drawing.Size(60, 20);
        this.codeTextBox.TabIndex = 0;
        this.codeTextBox.TextAlign = HorizontalAlignment.Right;
        this.codeTextBox.KeyPress += new KeyPressEventHandler(this.CodeTextBox_KeyPress);
        this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.deleteButton.Location = new System.Drawing.Point(14, 0x1b6);
        this.deleteButton.Name = StringTable.GetString1733();
        this.deleteButton.Size = new System.Drawing.Size(0x9a, 0x17);
        this.deleteButton.TabIndex = 7;
        this.deleteButton.Text = StringTable.GetString1734();
        this.toolTip.SetToolTip(this.deleteButton, StringTable.GetString1735());
        this.deleteButton.UseVisualStyleBackColor = true;
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        this.getButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.getButton.Location = new System.Drawing.Point(0xae, 0x199);
        this.getButton.Name = StringTable.GetString1736();
        this.getButton.Size = new System.Drawing.Size(0x9a, 0x17);
        this.getButton.TabIndex = 5;
        this.getButton.Text = StringTable.GetString1737();
        this.toolTip.SetToolTip(this.getButton, StringTable.GetString1738());
        this.getButton.UseVisualStyleBackColor = true;
        this.getButton.Click += new EventHandler(this.GetButton_Click);
        this.setButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.setButton.Location = new System.Drawing.Point(0x14e, 0x199);
        this.setButton.Name = StringTable.GetString1739();
        this.setButton.Size = new System.Drawing.Size(0x9a, 0x17);
        this.setButton.TabIndex = 6;
        this.setButton.Text = StringTable.GetString1740();
        this.toolTip.SetToolTip(this.setButton, StringTable.GetString1741());
        this.setButton.UseVisualStyleBackColor = true;
        this.setButton.Click += new EventHandler(this.SetButton_Click);
        this.projectListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left | AnchorStyles.Right;
        this.projectListView.Columns.AddRange(new ColumnHeader[] { this.codeColumn, this.nameColumn, this.startDateColumn, this.endDateColumn });
        this.projectListView.FullRowSelect = true;
        this.projectListView.Location = new System.Drawing.Point(14, 0x13);
        this.projectListView.MultiSelect = false;
        this.projectListView.Name = StringTable.GetString1742();
        this.projectListView.Size = new System.Drawing.Size(0x1d5, 0xec);
        this.projectListView.TabIndex = 9;
        this.projectListView.UseCompatibleStateImageBehavior = false;
        this.projectListView.View = View.Details;
        this.projectListView.ColumnClick += new ColumnClickEventHandler(this.ProjectListView_ColumnClick);
        this.projectListView.SelectedIndexChanged += new EventHandler(this.ProjectListView_SelectedIndexChanged);
        this.projectListView.MouseLeave += new EventHandler(this.ProjectListView_MouseLeave);
        this.projectListView.MouseHover += new EventHandler(this.ProjectListView_MouseHover);
        this.codeColumn.Text = StringTable.GetString1730();
        this.codeColumn.Width = 80;
        this.nameColumn.Text = StringTable.GetString1728();
        this.nameColumn.Width = 220;
        this.startDateColumn.Text = StringTable.GetString1726();
        this.startDateColumn.Width = 70;
        this.endDateColumn.Text = StringTable.GetString1743();
        this.endDateColumn.Width = 70;
        this.toolTip.ToolTipTitle = StringTable.GetString169();
        this.headerPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
        this.headerPictureBox.BackgroundImage = (Image) resources.GetObject(StringTable.GetString80());
        this.headerPictureBox.Image = (Image) resources.GetObject(StringTable.GetString81());
        this.headerPictureBox.Location = new System.Drawing.Point(0, 0);
        this.headerPictureBox.Name = StringTable.GetString82();
        this.headerPictureBox.Size = new System.Drawing.Size(520, 30);
        this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.headerPictureBox.TabIndex = 0x22;
        this.headerPictureBox.TabStop = false;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(0x207, 0x214);
        this.Controls.Add(this.headerPictureBox);
        this.Controls.Add(this.projectGroupBox);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = (System.Drawing.Icon) resources.GetObject(StringTable.GetString86());
        this.Name = StringTable.GetString1744();
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString1745();
        this.projectGroupBox.ResumeLayout(false);
        this.projectGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) this.headerPictureBox).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Builds the form in three steps; the order matters because the later two steps use controls
    /// from the first.
    /// </summary>
    public ProjectForm()
    {
        this.InitializeComponent();
        // When MessageDialog.imc is set, this hides both panels and hands them to fade animators,
        // so the panels start hidden rather than showing straight away.
        this.SetupAnimation();
        this.InitializeSorter();
    }

    /// <summary>
    /// Reads every project record from the device into the list, one record per fetch, until the
    /// device's last error code reaches zero.
    /// </summary>
    private void ReadAllButton_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        int errorCode = 0;
        ListViewItem item = null;
        // These four strings are passed by ref and overwritten by each successful fetch before
        // they are copied into a new row.
        string code = "";
        string name = "";
        string startDate = "";
        string endDate = "";
        // The list is cleared before the device is asked, so a failed read leaves it empty, not
        // stale.
        this.projectListView.Items.Clear();
        this.Cursor = Cursors.WaitCursor;
        // The literal "C++" selects the serial device object; any other SDK kind uses the network
        // device object.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().ReadAllProjectID_JC())
            {
                // BeginUpdate stops repainting while rows are added, and the matching EndUpdate
                // repaints once at the end, so a long list does not flicker row by row.
                this.projectListView.BeginUpdate();
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                // The device reports a non-zero last error while records remain; reading stops
                // when that code drops to zero or a fetch fails.
                while (errorCode != 0)
                {
                    if (ConnectionForm.GetSerialDevice().SSR_GetAllProjectInfo_JC(ref code, ref name, ref startDate, ref endDate))
                    {
                        // The code is the row text and the three sub-items follow it in the order
                        // name, start date, end date, which matches the column headers.
                        item = this.projectListView.Items.Add(code);
                        item.SubItems.Add(name);
                        item.SubItems.Add(startDate);
                        item.SubItems.Add(endDate);
                        ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        // A failed fetch forces the loop to end, so a device that never clears its
                        // error code cannot spin this loop forever.
                        errorCode = 0;
                    }
                }
                this.projectListView.EndUpdate();
            }
            else
            {
                // ReadAllProjectID_JC failed; a zero error code here means nothing to report, so
                // no message is shown.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                // The cursor is reset before the message box opens, so the dialog is not shown
                // under the wait cursor.
                this.Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1750() + errorCode.ToString(), StringTable.GetString7());
                }
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ReadAllProjectID_JC())
            {
                this.projectListView.BeginUpdate();
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                // Same loop as the serial path: it runs while the last error is non-zero and ends
                // on a zero code or a failed fetch.
                while (errorCode != 0)
                {
                    if (ConnectionForm.GetNetDevice().SSR_GetAllProjectInfo_JC(ref code, ref name, ref startDate, ref endDate))
                    {
                        item = this.projectListView.Items.Add(code);
                        item.SubItems.Add(name);
                        item.SubItems.Add(startDate);
                        item.SubItems.Add(endDate);
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        // A failed fetch forces the loop to end even if the error code stays
                        // non-zero.
                        errorCode = 0;
                    }
                }
                this.projectListView.EndUpdate();
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                this.Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1750() + errorCode.ToString(), StringTable.GetString7());
                }
            }
        }
        // This reset covers the success path, which has no reset of its own inside the branch.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Looks up one project by the code in the code box and fills the name and date boxes from the
    /// device's answer.
    /// </summary>
    private void GetButton_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        string name = "";
        string startDate = "";
        string endDate = "";
        // The empty check comes before the number check, so a blank box gets its own message
        // instead of the not-an-integer one.
        if (this.codeTextBox.Text.Trim() == "")
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString1751(), StringTable.GetString10());
            return;
        }
        try
        {
            // Used only as a check that the code is a whole number; the device call still gets the
            // trimmed text, not the parsed value.
            Convert.ToInt64(this.codeTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString1752(), StringTable.GetString10());
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        // The serial device's SSR_GetProject_JC takes out parameters, the network one takes ref,
        // so each branch calls its own signature.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SSR_GetProject_JC(this.codeTextBox.Text.Trim(), out name, out startDate, out endDate))
            {
                // The three output values replace whatever the boxes held, including values copied
                // from a selected list row.
                this.nameTextBox.Text = name;
                this.startDateTextBox.Text = startDate;
                this.endDateTextBox.Text = endDate;
                // The cursor is reset inside each branch before the message so the wait cursor is
                // not shown during the modal dialog; the reset after the branches repeats it.
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1753(), StringTable.GetString189());
            }
            else
            {
                // On failure the fields are blanked so values from an earlier lookup are not
                // mistaken for this code's.
                this.nameTextBox.Text = "";
                this.startDateTextBox.Text = "";
                this.endDateTextBox.Text = "";
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Get Project Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_GetProject_JC(this.codeTextBox.Text.Trim(), ref name, ref startDate, ref endDate))
            {
                this.nameTextBox.Text = name;
                this.startDateTextBox.Text = startDate;
                this.endDateTextBox.Text = endDate;
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Get Project Success!", "Success");
            }
            else
            {
                this.nameTextBox.Text = "";
                this.startDateTextBox.Text = "";
                this.endDateTextBox.Text = "";
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Get Project Failed", "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends the code, name and both dates from the text boxes to the device as one project record.
    /// </summary>
    private void SetButton_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        // The same empty and number checks as the get handler run here. For example " 42 " is
        // trimmed to "42" and passes, while "4a" makes Convert.ToInt64 throw and returns early.
        if (this.codeTextBox.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "Project Code cannot be null", "Alert");
            return;
        }
        try
        {
            // Rejects non-numeric or out-of-range codes; "00012" passes and is sent as typed, with
            // its leading zeros.
            Convert.ToInt64(this.codeTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd("Value required", "Project Code must be a integer number", "Alert");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        // Only the device call differs between the two branches; both use the trimmed code and the
        // untrimmed name and date text.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Name and dates are sent as typed; only the code is checked, so empty names or badly
            // formed dates reach the device.
            if (ConnectionForm.GetSerialDevice().SSR_SetProject_JC(this.codeTextBox.Text.Trim(), this.nameTextBox.Text, this.startDateTextBox.Text, this.endDateTextBox.Text))
            {
                // Success and failure only change the message shown; the list view is not updated,
                // so a new or changed record appears there after the next read-all.
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Set Project Success!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1754(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_SetProject_JC(this.codeTextBox.Text.Trim(), this.nameTextBox.Text, this.startDateTextBox.Text, this.endDateTextBox.Text))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1755(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1754(), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Deletes the project whose code is in the code box, then blanks all four boxes if the device
    /// accepts the delete.
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        try
        {
            // There is no separate empty check here: an empty code fails this conversion and shows
            // the not-an-integer message.
            Convert.ToInt64(this.codeTextBox.Text.Trim());
        }
        catch
        {
            MessageDialog.imd(StringTable.GetString320(), StringTable.GetString1752(), StringTable.GetString10());
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // The device receives the trimmed text, so a code typed with spaces around it is still
            // sent without them.
            if (ConnectionForm.GetSerialDevice().SSR_DeleteProject_JC(this.codeTextBox.Text.Trim()))
            {
                // On success every field is cleared; the list view is not refreshed and may still
                // show the deleted row.
                this.codeTextBox.Text = "";
                this.nameTextBox.Text = "";
                this.startDateTextBox.Text = "";
                this.endDateTextBox.Text = "";
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Delete Project Success!", "Success");
            }
            else
            {
                // On failure the boxes keep their values, so the same code can be tried again
                // without retyping it.
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Delete Project Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_DeleteProject_JC(this.codeTextBox.Text.Trim()))
            {
                this.codeTextBox.Text = "";
                this.nameTextBox.Text = "";
                this.startDateTextBox.Text = "";
                this.endDateTextBox.Text = "";
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Delete Project Success!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Delete Project Failed", "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Asks the device to remove every project record and empties the list once the device reports
    /// success.
    /// </summary>
    private void ClearAllButton_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // Both branches share the same success and failure messages; only the device object
            // differs.
            if (ConnectionForm.GetSerialDevice().SSR_ClearAllProjects_JC())
            {
                // The list is emptied only after the device confirms the clear, so a failure
                // leaves the shown rows as they were.
                this.projectListView.Items.Clear();
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1756(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1757(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_ClearAllProjects_JC())
            {
                this.projectListView.Items.Clear();
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString1756(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString1757(), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Setting e.Handled to true stops the character from reaching the box, which is how every key
    /// filter in this form rejects input.
    /// </summary>
    private void CodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only digits and control keys such as Backspace are allowed; text pasted in bypasses this
        // filter.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Filters the start date box to digits, dashes and control keys, and limits runs of typed
    /// dashes.
    /// </summary>
    private void StartDateTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Digits, control keys and '-' are allowed, for dates like 2024-01-31.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
        {
            e.Handled = true;
        }
        // Any key other than '-' resets the count, so it counts only consecutive dashes, not
        // dashes in the whole text.
        if (e.KeyChar != '-')
        {
            this.startDateDashCount = 0;
            return;
        }
        // Worked trace of typing '1', '-', '-', '-', '-': the count goes 0, 1, 2, then 3, which is
        // suppressed and set back to 2; the fourth dash is suppressed the same way.
        this.startDateDashCount++;
        // A third dash in a row is dropped and the count held at 2, so "--" is the longest run
        // typed; "1-2-3-4" still gets through.
        if (this.startDateDashCount > 2)
        {
            e.Handled = true;
            this.startDateDashCount = 2;
        }
    }

    /// <summary>
    /// Mirrors the start date filter, using endDateDashCount so that the two boxes keep their
    /// counts apart.
    /// </summary>
    private void EndDateTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
        {
            e.Handled = true;
        }
        // Resets on any non-dash key, so only consecutive dashes are counted.
        if (e.KeyChar != '-')
        {
            this.endDateDashCount = 0;
            return;
        }
        this.endDateDashCount++;
        // Caps a run of typed dashes at two, as in the start date box.
        if (this.endDateDashCount > 2)
        {
            e.Handled = true;
            this.endDateDashCount = 2;
        }
    }

    /// <summary>
    /// Builds a ColumnSorter from one type string per column and attaches it to the list before any
    /// rows exist.
    /// </summary>
    private void InitializeSorter()
    {
        // One type entry per list column, in column order: code, name, start date, end date. Both
        // date columns share one type.
        string[] columnTypes = new string[4];
        // Each type string comes from StringTable; the sorter gets them by position, so their
        // order has to follow the column order set in InitializeComponent.
        columnTypes[0] = StringTable.GetString194();
        columnTypes[1] = StringTable.GetString184();
        columnTypes[2] = StringTable.GetString185();
        columnTypes[3] = StringTable.GetString185();
        this.sorter = new ColumnSorter(columnTypes);
        // Once ListViewItemSorter is set, the list view uses this comparer whenever Sort is
        // called, which the column click handler does.
        this.projectListView.ListViewItemSorter = this.sorter;
        this.projectListView.Sorting = SortOrder.Ascending;
        this.projectListView.AutoArrange = true;
    }

    /// <summary>
    /// Works out the new sort column and order from the header that was clicked, then re-sorts the
    /// list.
    /// </summary>
    private void ProjectListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // The cast holds because this handler is attached only to projectListView's ColumnClick
        // event.
        ListView listView = (ListView) sender;
        // Clicking the column already sorted flips its order; clicking another column sorts it
        // ascending.
        if (e.Column == this.sorter.dpm())
        {
            if (this.sorter.dpn() == SortOrder.Ascending)
            {
                this.sorter.dpm(SortOrder.Descending);
            }
            else
            {
                this.sorter.dpm(SortOrder.Ascending);
            }
        }
        else
        {
            // The column is set before the order so that a newly chosen column starts ascending,
            // whatever order the previous column had.
            this.sorter.dpm(e.Column);
            this.sorter.dpm(SortOrder.Ascending);
        }
        // Sort must run after the sorter is updated, or the list keeps its old order.
        listView.Sort();
    }

    /// <summary>
    /// The tip text is a StringTable prefix followed by the row count; with 12 rows the count part
    /// reads "12".
    /// </summary>
    private void ProjectListView_MouseHover(object sender, EventArgs e)
    {
        this.toolTip.SetToolTip(this.projectListView, StringTable.GetString1758() + this.projectListView.Items.Count.ToString());
        // The title is cleared while the count tip shows and set back on mouse leave.
        this.toolTip.ToolTipTitle = "";
    }

    private void ProjectListView_MouseLeave(object sender, EventArgs e)
    {
        // An empty tip text stops the list's tooltip from showing once the mouse has left. The
        // title is then set to the literal "Function:", which replaces whatever
        // StringTable.GetString169 set at startup.
        this.toolTip.SetToolTip(this.projectListView, "");
        this.toolTip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Copies the selected row's four cells into the text boxes, so a later get, set or delete acts
    /// on that row's code.
    /// </summary>
    private void ProjectListView_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing the selection also raises this event with nothing selected; the fields are then
        // left as they were.
        if (this.projectListView.SelectedItems.Count >= 1)
        {
            // MultiSelect is false, so at most one item is selected and index 0 is that item.
            this.codeTextBox.Text = this.projectListView.SelectedItems[0].Text;
            // SubItems 1 to 3 exist because every row is built with name, start and end dates, in
            // that order.
            this.nameTextBox.Text = this.projectListView.SelectedItems[0].SubItems[1].Text;
            this.startDateTextBox.Text = this.projectListView.SelectedItems[0].SubItems[2].Text;
            this.endDateTextBox.Text = this.projectListView.SelectedItems[0].SubItems[3].Text;
        }
    }

    /// <summary>
    /// Each click on the start date box toggles its calendar, so a second click closes a calendar
    /// that the first click opened.
    /// </summary>
    private void StartDateTextBox_MouseClick(object sender, MouseEventArgs e)
    {
        if (this.startCalendar.Visible)
        {
            this.startCalendar.Visible = false;
        }
        else
        {
            this.startCalendar.Visible = true;
        }
        // Only one calendar is open at a time; opening one hides the other, as both sit near the
        // same spot.
        this.endCalendar.Visible = false;
    }

    /// <summary>
    /// Same toggle as the start date box, with the test written the other way round; the effect
    /// matches.
    /// </summary>
    private void EndDateTextBox_MouseClick(object sender, MouseEventArgs e)
    {
        if (!this.endCalendar.Visible)
        {
            this.endCalendar.Visible = true;
        }
        else
        {
            this.endCalendar.Visible = false;
        }
        this.startCalendar.Visible = false;
    }

    private void StartCalendar_DateSelected(object sender, DateRangeEventArgs e)
    {
        // The short date format follows the current culture; swapping "/" for "-" makes 1/31/2024
        // into 1-31-2024, so field order depends on locale.
        this.startDateTextBox.Text = this.startCalendar.SelectionStart.Date.ToShortDateString().Replace("/", "-");
        this.startCalendar.Visible = false;
        // Focus goes back to the text box so typing can go on after a pick.
        this.startDateTextBox.Focus();
    }

    private void EndCalendar_DateSelected(object sender, DateRangeEventArgs e)
    {
        // The end date is formatted the same way as the start date, so both boxes hold dates in
        // the same layout.
        this.endDateTextBox.Text = this.endCalendar.SelectionStart.Date.ToShortDateString().Replace("/", "-");
        this.endCalendar.Visible = false;
        this.endDateTextBox.Focus();
    }

    /// <summary>
    /// Leaving the calendar with the mouse closes it, so it has to be used while the pointer stays
    /// over it.
    /// </summary>
    private void StartCalendar_MouseLeave(object sender, EventArgs e)
    {
        // Leaving the calendar with the mouse closes it without changing the date.
        this.startCalendar.Visible = false;
    }

    private void EndCalendar_MouseLeave(object sender, EventArgs e)
    {
        // Closes the end calendar on mouse leave, as the start calendar does.
        this.endCalendar.Visible = false;
    }

    /// <summary>
    /// Sets up a fade for the group box and the header picture, each with its own FadeAnimator,
    /// when MessageDialog.imc is set.
    /// </summary>
    private void SetupAnimation()
    {
        // When this flag is off, both panels stay visible and no fade runs.
        if (!MessageDialog.imc)
        {
            return;
        }
        // Each animator gets a BoxStyle and the value 0.06f through kem before the control is
        // passed to it.
        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.kem(BoxStyle.CreateInset());
        groupAnimator.kem(0.06f);
        // The panel is hidden before the fade starts so it does not show at full strength first.
        this.projectGroupBox.Visible = false;
        groupAnimator.kem(this.projectGroupBox, false, (BoxStyle) null);
        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.kem(BoxStyle.CreateVertical());
        headerAnimator.kem(0.06f);
        // The header is hidden before its kem call for the same reason as the group box, and it
        // gets a vertical BoxStyle instead of an inset one.
        this.headerPictureBox.Visible = false;
        headerAnimator.kem(this.headerPictureBox, false, (BoxStyle) null);
    }
}
