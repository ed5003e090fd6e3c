/*
 * Reads, writes, counts and deletes rows in named tables on a connected device by calling four
 * native functions with the handle returned by DeviceConnection.cng(). Choosing a table in the
 * drop-down stores it in currentTable, fills the field list and enables the actions. Choosing a
 * field sets the input limits and hints, and the add-filter button appends name=value pairs to
 * filterExpression. The get and count handlers send currentTable with filterExpression, the set
 * handler sends the data box text as record data, and the delete handler sends the filter box
 * text, which mirrors filterExpression. Each of the five handlers that call the device first
 * checks DeviceConnection.cnh() and a non-zero handle, and reports a negative result with its code
 * and the text from DeviceConnection.cni().
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Besides its controls, the form keeps two strings that link the handlers: currentTable, set by
/// the table drop-down, and filterExpression, built by the add-filter button. Both hold empty
/// strings from the constructor onward, never null, so the string tests on them do not throw.
/// </summary>
public sealed class DeviceDataForm : Form
{
    private IContainer components;
    private PictureBox headerPictureBox;
    private Button deleteAllButton;
    private Button deleteDataButton;
    private TextBox resultTextBox;
    private Label resultLabel;
    private CheckBox newRecordCheckBox;
    private TextBox fieldValueTextBox;
    private TextBox filterTextBox;
    private ComboBox fieldComboBox;
    private Label optionsLabel;
    private Label fieldLabel;
    private Label dataLabel;
    private Button getDataButton;
    private Button setDataButton;
    private Button getCountButton;
    private TextBox dataTextBox;
    private ComboBox tableComboBox;
    private Label tableLabel;
    private Button closeButton;
    private Button clearFilterButton;
    private Button addFilterButton;
    private PictureBox logoPictureBox;
    private ToolTip toolTip;
    private Label formatLabel;
    private Label hintLabel;
    private Label noteLabel;
    private Button pickerButton;
    private Label tableDescriptionLabel;
    /// <summary>
    /// Holds the trimmed table name from the last closing of the drop-down, and is the table
    /// argument for the get, set and count calls. The delete handlers take the table name from the
    /// drop-down text or its item list instead.
    /// </summary>
    private String currentTable;
    /// <summary>
    /// Holds the comma-separated name=value filter that the get and count calls send. It is emptied
    /// by the clear-filter button and by every table choice, and the read-only filter box is
    /// rewritten from it after each add, so the box always shows the same text the delete handler
    /// reads.
    /// </summary>
    private String filterExpression;

    /// <summary>
    /// The native calls return a negative code on failure. Callers pass that code to
    /// DeviceConnection.cni() for the message. The buffer is passed by reference to its first byte,
    /// and the native side writes at most buffersize bytes.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "GetDeviceData")]
    private static extern int PullGetDeviceData(IntPtr Handle, ref byte buffer, int buffersize, [MarshalAs(UnmanagedType.LPStr)] String tablename,
                                          [MarshalAs(UnmanagedType.LPStr)] String filename, [MarshalAs(UnmanagedType.LPStr)] String filter, [MarshalAs(UnmanagedType.LPStr)] String options);

    /// <summary>
    /// Used by both delete handlers with an empty options string; a result of zero or more counts
    /// as success.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "DeleteDeviceData")]
    private static extern int PullDeleteDeviceData(System.IntPtr Handle, [MarshalAs(UnmanagedType.LPStr)]String devtablename, [MarshalAs(UnmanagedType.LPStr)]String devdatfilter, [MarshalAs(UnmanagedType.LPStr)]String options);

    /// <summary>
    /// Returns the number of matching records, or a negative code on failure; the count handler
    /// shows the number and reads no rows.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "GetDeviceDataCount")]
    private static extern int PullGetDeviceDataCount(System.IntPtr Handle, [MarshalAs(UnmanagedType.LPStr)] String tablename,
                                               [MarshalAs(UnmanagedType.LPStr)] String filter, [MarshalAs(UnmanagedType.LPStr)] String options);

    /// <summary>
    /// The table name and data strings carry no MarshalAs attribute, but the default DllImport
    /// character set is ANSI, so they are passed as ANSI strings like the LPStr parameters.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "SetDeviceData")]
    private static extern int PullSetDeviceData(IntPtr Handle, String tablename, String data, 
                                                    [MarshalAs(UnmanagedType.LPStr)] String options);

    protected override void Dispose(bool disposing)
    {
        // The components container owns the tooltip, so disposing it also releases the tooltip.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        // The base call runs whether or not disposing is true, so the form's window and its child
        // controls are released through the normal Form path.
        base.Dispose(disposing);
    }


    /// <summary>
    /// Creates every control, places it at fixed pixel positions and wires the handlers. The field
    /// controls, filter buttons and new-record check box start disabled, and the delete-all and
    /// picker buttons start hidden. The inline delete handler checks cnh(), then sends the trimmed
    /// drop-down text and the filter box text. An empty filter puts a prompt in the data box and
    /// sends nothing, a zero handle shows nothing, and a negative result is reported with its code.
    /// The inline clear-filter handler empties the filter box and filterExpression together, so the
    /// two stay equal.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources;

        this.components = new Container();
        resources = new ComponentResourceManager(typeof(DeviceDataForm));
        this.headerPictureBox = new PictureBox();
        this.deleteAllButton = new Button();
        this.deleteDataButton = new Button();
        this.resultTextBox = new TextBox();
        this.resultLabel = new Label();
        this.newRecordCheckBox = new CheckBox();
        this.fieldValueTextBox = new TextBox();
        this.filterTextBox = new TextBox();
        this.fieldComboBox = new ComboBox();
        this.optionsLabel = new Label();
        this.fieldLabel = new Label();
        this.dataLabel = new Label();
        this.getDataButton = new Button();
        this.setDataButton = new Button();
        this.getCountButton = new Button();
        this.dataTextBox = new TextBox();
        this.tableComboBox = new ComboBox();
        this.tableLabel = new Label();
        this.closeButton = new Button();
        this.clearFilterButton = new Button();
        this.addFilterButton = new Button();
        this.logoPictureBox = new PictureBox();
        this.toolTip = new ToolTip(this.components);
        this.formatLabel = new Label();
        this.hintLabel = new Label();
        this.noteLabel = new Label();
        this.pickerButton = new Button();
        this.tableDescriptionLabel = new Label();
        ((ISupportInitialize)this.headerPictureBox).BeginInit();
        ((ISupportInitialize)this.logoPictureBox).BeginInit();
        this.SuspendLayout();
        this.headerPictureBox.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        this.headerPictureBox.Image = (Image)resources.GetObject(StringTable.GetString81());
        this.headerPictureBox.Location = new Point(0, 0);
        this.headerPictureBox.Name = StringTable.GetString82();
        this.headerPictureBox.Size = new Size(0x2f4, 0x1e);
        this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.headerPictureBox.TabIndex = 8;
        this.headerPictureBox.TabStop = false;
        this.deleteAllButton.Location = new Point(350, 0x25);
        this.deleteAllButton.Name = StringTable.LookupString1075();
        this.deleteAllButton.Size = new Size(0x4b, 0x17);
        this.deleteAllButton.TabIndex = 1;
        this.deleteAllButton.Text = StringTable.LookupString1076();
        this.toolTip.SetToolTip(this.deleteAllButton, StringTable.LookupString1077());
        this.deleteAllButton.UseVisualStyleBackColor = true;
        this.deleteAllButton.Visible = false;
        this.deleteAllButton.Click += new EventHandler(this.DeleteAllButton_Click);
        this.deleteDataButton.Location = new Point(0x131, 0x1b4);
        this.deleteDataButton.Name = StringTable.LookupString1078();
        this.deleteDataButton.Size = new Size(120, 0x17);
        this.deleteDataButton.TabIndex = 11;
        this.deleteDataButton.Text = StringTable.LookupString1079();
        this.toolTip.SetToolTip(this.deleteDataButton, StringTable.LookupString1077());
        this.deleteDataButton.UseVisualStyleBackColor = true;
        this.deleteDataButton.Click += new EventHandler((sender, e) => {
            try
            {
                if (!DeviceConnection.cnh())
                {
                    MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                    return;
                }
                int num = 0;
                string devtablename = this.tableComboBox.Text.Trim();
                String devdatfilter = this.filterTextBox.Text.Trim();
                String options = "";

                if (devdatfilter == "")
                {
                    this.dataTextBox.Text = "Please input 'Delete Device Data' here!";
                }
                else if (IntPtr.Zero != DeviceConnection.cng())
                {
                    num = PullDeleteDeviceData(DeviceConnection.cng(), devtablename, devdatfilter, options);
                    if (num >= 0)
                    {
                        MessageDialog.imd("Success", "DeleteDeviceData operation successfull!", "Success");
                    }
                    else
                    {
                        MessageDialog.imd("Error", "DeleteDeviceData operation failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num), "Error");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageDialog.imd("Error", exception.Message, "Error");
            }
        });
        this.resultTextBox.AcceptsReturn = true;
        this.resultTextBox.AcceptsTab = true;
        this.resultTextBox.Location = new Point(0x1b1, 0x42);
        this.resultTextBox.Multiline = true;
        this.resultTextBox.Name = StringTable.LookupString1080();
        this.resultTextBox.ReadOnly = true;
        this.resultTextBox.ScrollBars = ScrollBars.Both;
        this.resultTextBox.Size = new Size(0x138, 360);
        this.resultTextBox.TabIndex = 14;
        this.resultLabel.AutoSize = true;
        this.resultLabel.ForeColor = Color.MidnightBlue;
        this.resultLabel.Location = new Point(430, 0x31);
        this.resultLabel.Name = StringTable.LookupString1081();
        this.resultLabel.Size = new Size(0x92, 13);
        this.resultLabel.TabIndex = 0x23;
        this.resultLabel.Text = StringTable.LookupString1082();
        this.newRecordCheckBox.AutoSize = true;
        this.newRecordCheckBox.Enabled = false;
        this.newRecordCheckBox.Location = new Point(0x47, 0x1d5);
        this.newRecordCheckBox.Name = StringTable.LookupString1083();
        this.newRecordCheckBox.Size = new Size(0x56, 0x11);
        this.newRecordCheckBox.TabIndex = 9;
        this.newRecordCheckBox.Text = StringTable.LookupString1084();
        this.newRecordCheckBox.UseVisualStyleBackColor = true;
        this.fieldValueTextBox.Enabled = false;
        this.fieldValueTextBox.Location = new Point(0xcf, 0x143);
        this.fieldValueTextBox.MaxLength = 20;
        this.fieldValueTextBox.Name = StringTable.LookupString1085();
        this.fieldValueTextBox.Size = new Size(0xda, 20);
        this.fieldValueTextBox.TabIndex = 5;
        this.fieldValueTextBox.KeyPress += new KeyPressEventHandler(this.FieldValueTextBox_KeyPress);
        this.filterTextBox.Location = new Point(0x47, 0x15f);
        this.filterTextBox.Multiline = true;
        this.filterTextBox.Name = StringTable.LookupString1086();
        this.filterTextBox.ReadOnly = true;
        this.filterTextBox.ScrollBars = ScrollBars.Vertical;
        this.filterTextBox.Size = new Size(0x162, 0x4b);
        this.filterTextBox.TabIndex = 8;
        this.fieldComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.fieldComboBox.Enabled = false;
        this.fieldComboBox.FormattingEnabled = true;
        this.fieldComboBox.Location = new Point(0x47, 0x142);
        this.fieldComboBox.Name = StringTable.LookupString1087();
        this.fieldComboBox.Size = new Size(130, 0x15);
        this.fieldComboBox.TabIndex = 4;
        this.fieldComboBox.SelectedIndexChanged += new EventHandler(this.FieldComboBox_SelectedIndexChanged);
        this.optionsLabel.AutoSize = true;
        this.optionsLabel.Enabled = false;
        this.optionsLabel.Location = new Point(0x44, 0x1be);
        this.optionsLabel.Name = StringTable.LookupString1088();
        this.optionsLabel.Size = new Size(0x2b, 13);
        this.optionsLabel.TabIndex = 0x1c;
        this.optionsLabel.Text = StringTable.LookupString1089();
        this.fieldLabel.AutoSize = true;
        this.fieldLabel.Enabled = false;
        this.fieldLabel.Location = new Point(3, 0x149);
        this.fieldLabel.Name = StringTable.LookupString1090();
        this.fieldLabel.Size = new Size(50, 13);
        this.fieldLabel.TabIndex = 0x1b;
        this.fieldLabel.Text = StringTable.LookupString1091();
        this.dataLabel.AutoSize = true;
        this.dataLabel.Location = new Point(3, 0x42);
        this.dataLabel.Name = StringTable.LookupString1092();
        this.dataLabel.Size = new Size(0x33, 13);
        this.dataLabel.TabIndex = 0x1a;
        this.dataLabel.Text = StringTable.LookupString1093();
        this.getDataButton.Location = new Point(180, 0x1b4);
        this.getDataButton.Name = StringTable.LookupString1094();
        this.getDataButton.Size = new Size(120, 0x17);
        this.getDataButton.TabIndex = 10;
        this.getDataButton.Text = StringTable.LookupString1095();
        this.toolTip.SetToolTip(this.getDataButton, StringTable.LookupString1096());
        this.getDataButton.UseVisualStyleBackColor = true;
        this.getDataButton.Click += new EventHandler(this.GetDataButton_Click);
        this.setDataButton.Location = new Point(180, 0x1d1);
        this.setDataButton.Name = StringTable.LookupString1097();
        this.setDataButton.Size = new Size(120, 0x17);
        this.setDataButton.TabIndex = 12;
        this.setDataButton.Text = StringTable.LookupString1098();
        this.toolTip.SetToolTip(this.setDataButton, StringTable.LookupString1099());
        this.setDataButton.UseVisualStyleBackColor = true;
        this.setDataButton.Click += new EventHandler(this.SetDataButton_Click);
        this.getCountButton.Location = new Point(0x131, 0x1d1);
        this.getCountButton.Name = StringTable.LookupString1100();
        this.getCountButton.Size = new Size(120, 0x17);
        this.getCountButton.TabIndex = 13;
        this.getCountButton.Text = StringTable.LookupString1101();
        this.toolTip.SetToolTip(this.getCountButton, StringTable.LookupString1102());
        this.getCountButton.UseVisualStyleBackColor = true;
        this.getCountButton.Click += new EventHandler(this.GetCountButton_Click);
        this.dataTextBox.AcceptsReturn = true;
        this.dataTextBox.AcceptsTab = true;
        this.dataTextBox.Location = new Point(0x47, 0x42);
        this.dataTextBox.Multiline = true;
        this.dataTextBox.Name = StringTable.LookupString1103();
        this.dataTextBox.ScrollBars = ScrollBars.Vertical;
        this.dataTextBox.Size = new Size(0x162, 200);
        this.dataTextBox.TabIndex = 2;
        this.tableComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.tableComboBox.FormattingEnabled = true;
        this.tableComboBox.Items.AddRange(new object[] { StringTable.LookupString1104(), StringTable.LookupString1105(), StringTable.GetString449(), StringTable.GetString448(), StringTable.LookupString1106(), StringTable.LookupString1107(), StringTable.LookupString1108(), StringTable.LookupString1109(), StringTable.LookupString1110() });
        this.tableComboBox.Location = new Point(0x47, 0x25);
        this.tableComboBox.Name = StringTable.LookupString1111();
        this.tableComboBox.Size = new Size(90, 0x15);
        this.tableComboBox.TabIndex = 0;
        this.tableComboBox.DropDownClosed += new EventHandler(this.TableComboBox_DropDownClosed);
        this.tableLabel.AutoSize = true;
        this.tableLabel.Location = new Point(3, 0x2c);
        this.tableLabel.Name = StringTable.LookupString1112();
        this.tableLabel.Size = new Size(0x41, 13);
        this.tableLabel.TabIndex = 0x14;
        this.tableLabel.Text = StringTable.LookupString1113();
        this.closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.closeButton.ForeColor = Color.Black;
        this.closeButton.Image = (Image)resources.GetObject(StringTable.GetString172());
        this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.closeButton.Location = new Point(670, 0x1d1);
        this.closeButton.Name = StringTable.GetString173();
        this.closeButton.Size = new Size(0x4b, 0x17);
        this.closeButton.TabIndex = 15;
        this.closeButton.Text = StringTable.GetString174();
        this.closeButton.TextAlign = ContentAlignment.MiddleRight;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += new EventHandler(this.CloseButton_Click);
        this.clearFilterButton.Enabled = false;
        this.clearFilterButton.Image = (Image)resources.GetObject(StringTable.LookupString1114());
        this.clearFilterButton.Location = new Point(0x1d, 390);
        this.clearFilterButton.Name = StringTable.LookupString1115();
        this.clearFilterButton.Size = new Size(0x21, 0x23);
        this.clearFilterButton.TabIndex = 7;
        this.clearFilterButton.UseVisualStyleBackColor = true;
        this.clearFilterButton.Click += new EventHandler((sender, e) => {
            this.filterTextBox.Clear();
            this.filterExpression = "";
        });
        this.addFilterButton.Enabled = false;
        this.addFilterButton.Image = (Image)resources.GetObject(StringTable.LookupString1116());
        this.addFilterButton.Location = new Point(0x1d, 0x15f);
        this.addFilterButton.Name = StringTable.LookupString1117();
        this.addFilterButton.Size = new Size(0x21, 0x23);
        this.addFilterButton.TabIndex = 6;
        this.addFilterButton.UseVisualStyleBackColor = true;
        this.addFilterButton.Click += new EventHandler(this.AddFilterButton_Click);
        this.logoPictureBox.Image = (Image)resources.GetObject(StringTable.GetString167());
        this.logoPictureBox.InitialImage = null;
        this.logoPictureBox.Location = new Point(0x1d2, 0x1b6);
        this.logoPictureBox.Name = StringTable.GetString168();
        this.logoPictureBox.Size = new Size(0xa2, 50);
        this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.logoPictureBox.TabIndex = 0x35;
        this.logoPictureBox.TabStop = false;
        this.toolTip.ToolTipTitle = StringTable.GetString169();
        this.formatLabel.ForeColor = Color.MidnightBlue;
        this.formatLabel.Location = new Point(0x45, 0x132);
        this.formatLabel.Name = StringTable.LookupString1118();
        this.formatLabel.Size = new Size(0x164, 13);
        this.formatLabel.TabIndex = 0x36;
        this.formatLabel.Text = StringTable.LookupString1119();
        this.hintLabel.ForeColor = Color.MidnightBlue;
        this.hintLabel.Location = new Point(0x45, 0x123);
        this.hintLabel.Name = StringTable.LookupString1120();
        this.hintLabel.Size = new Size(0x164, 13);
        this.hintLabel.TabIndex = 0x37;
        this.noteLabel.ForeColor = Color.MidnightBlue;
        this.noteLabel.Location = new Point(0x45, 0x114);
        this.noteLabel.Name = StringTable.LookupString1121();
        this.noteLabel.Size = new Size(0x164, 13);
        this.noteLabel.TabIndex = 0x38;
        this.pickerButton.Image = (Image)resources.GetObject(StringTable.LookupString1122());
        this.pickerButton.Location = new Point(0x188, 0x11c);
        this.pickerButton.Name = StringTable.LookupString1123();
        this.pickerButton.Size = new Size(0x21, 0x23);
        this.pickerButton.TabIndex = 3;
        this.pickerButton.UseVisualStyleBackColor = true;
        this.pickerButton.Visible = false;
        this.pickerButton.Click += new EventHandler(this.PickerButton_Click);
        this.tableDescriptionLabel.ForeColor = Color.MidnightBlue;
        this.tableDescriptionLabel.Location = new Point(0xa6, 0x2c);
        this.tableDescriptionLabel.Name = StringTable.LookupString1124();
        this.tableDescriptionLabel.Size = new Size(0x103, 13);
        this.tableDescriptionLabel.TabIndex = 0x39;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x2f2, 0x1ec);
        base.Controls.Add(this.tableDescriptionLabel);
        base.Controls.Add(this.pickerButton);
        base.Controls.Add(this.noteLabel);
        base.Controls.Add(this.hintLabel);
        base.Controls.Add(this.formatLabel);
        base.Controls.Add(this.logoPictureBox);
        base.Controls.Add(this.clearFilterButton);
        base.Controls.Add(this.addFilterButton);
        base.Controls.Add(this.closeButton);
        base.Controls.Add(this.deleteAllButton);
        base.Controls.Add(this.deleteDataButton);
        base.Controls.Add(this.resultTextBox);
        base.Controls.Add(this.resultLabel);
        base.Controls.Add(this.newRecordCheckBox);
        base.Controls.Add(this.fieldValueTextBox);
        base.Controls.Add(this.filterTextBox);
        base.Controls.Add(this.fieldComboBox);
        base.Controls.Add(this.optionsLabel);
        base.Controls.Add(this.fieldLabel);
        base.Controls.Add(this.dataLabel);
        base.Controls.Add(this.getDataButton);
        base.Controls.Add(this.setDataButton);
        base.Controls.Add(this.getCountButton);
        base.Controls.Add(this.dataTextBox);
        base.Controls.Add(this.tableComboBox);
        base.Controls.Add(this.tableLabel);
        base.Controls.Add(this.headerPictureBox);
        this.ForeColor = Color.Black;
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)resources.GetObject(StringTable.GetString86());
        base.MaximizeBox = false;
        base.Name = StringTable.LookupString1073();
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.LookupString1074();
        ((ISupportInitialize)this.headerPictureBox).EndInit();
        ((ISupportInitialize)this.logoPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    public DeviceDataForm()
    {
        // The state strings are set before the controls exist so that no handler ever sees them as
        // null; AddFilterButton_Click calls filterExpression.Contains, which would throw on a null
        // string.
        currentTable = "";
        filterExpression = "";
        InitializeComponent();
        // With a live connection, the actions stay disabled until a table is chosen. When cnj()
        // returns 1, the templatev10 table is removed from the list.
        if (DeviceConnection.cnh())
        {
            if (DeviceConnection.cnj() == 1)
            {
                this.tableComboBox.Items.Remove("templatev10");
            }
            this.tableComboBox.Enabled = true;
            this.getDataButton.Enabled = false;
            this.setDataButton.Enabled = false;
            this.deleteDataButton.Enabled = false;
            this.getCountButton.Enabled = false;
            this.addFilterButton.Enabled = false;
            this.clearFilterButton.Enabled = false;
            // When a known table is chosen later, its column-name line replaces this prompt in the
            // data box.
            this.dataTextBox.Text = "Please select Table Name above the frame!";
        }
        // Runs after the connection check whether or not a device is connected; it acts only when
        // MessageDialog.imc is set.
        AnimateControls();
    }

    /// <summary>
    /// Choosing a table resets the result, the filter and the field list. Because of that reset, a
    /// filter built for one table is never sent with another. The action controls are enabled only
    /// after a non-empty table has been chosen.
    /// </summary>
    private void TableComboBox_DropDownClosed(object sender, EventArgs e)
    {
        // This is reset first because only some fields change the format text. The field handler,
        // raised by the SelectedIndex assignments below, overwrites it again for the first field
        // of the new table.
        this.formatLabel.Text = "(Format: Number)";
        // The drop-down is a DropDownList, so the text is one of the listed tables, or empty when
        // nothing has been selected yet.
        this.currentTable = this.tableComboBox.Text.Trim();
        this.resultTextBox.Clear();
        this.filterTextBox.Clear();
        this.filterExpression = "";
        // An empty name stops here after the reset: the filter and result are cleared, but the
        // action buttons keep their previous enabled state.
        if (this.currentTable == "")
        {
            MessageDialog.imd("Alert", "Please choose a Table Name.", "Alert");
            return;
        }
        // Each known-table branch follows the same pattern: it writes the tab-separated column
        // names into the data box, rebuilds the field list from scratch, selects its first entry,
        // sets a default value and labels the table.
        if (this.currentTable == "user")
        {
            this.dataTextBox.Text = "CardNo\tPin\tPassword\tGroup\tStartTime\tEndTime";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("CardNo");
            this.fieldComboBox.Items.Add("Pin");
            this.fieldComboBox.Items.Add("Password");
            this.fieldComboBox.Items.Add("Group");
            this.fieldComboBox.Items.Add("StartTime");
            this.fieldComboBox.Items.Add("EndTime");
            // This assignment raises FieldComboBox_SelectedIndexChanged, which clears the value
            // box and sets the hints for the field. The default value therefore has to be written
            // after it, as the next line does.
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(User Information)";
        }
        else if (this.currentTable == "userauthorize")
        {
            this.dataTextBox.Text = "Pin\tAuthorizeTimezoneId\tAuthorizeDoorId";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Pin");
            this.fieldComboBox.Items.Add("AuthorizeTimezoneId");
            this.fieldComboBox.Items.Add("AuthorizeDoorId");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(User Authorization)";
        }
        else if (this.currentTable == "holiday")
        {
            this.dataTextBox.Text = "Holiday\tHolidayType\tLoop";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Holiday");
            this.fieldComboBox.Items.Add("HolidayType");
            this.fieldComboBox.Items.Add("Loop");
            this.fieldComboBox.SelectedIndex = 0;
            // The default holiday is January 1 of the current year in YYYYMMDD form, to match the
            // format label.
            this.fieldValueTextBox.Text = (DateTime.Now.Year.ToString("D4") + "0101");
            // This repeats what the field handler already set for the Holiday field, which is
            // first in the list.
            this.formatLabel.Text = "(Format: YYYYMMDD)";
            this.tableDescriptionLabel.Text = "(Holiday)";
        }
        else if (this.currentTable == "timezone")
        {
            // The timezone table has 31 columns: the zone id plus three time slots for each of the
            // seven weekdays and for each of three holiday types, that is 1 + 7*3 + 3*3.
            this.dataTextBox.Text = "TimezoneId\tSunTime1\tSunTime2\tSunTime3\tMonTime1\tMonTime2\tMonTime3\tTueTime1\tTueTime2\tTueTime3\tWedTime1\tWedTime2\tWedTime3\tThuTime1\tThuTime2\tThuTime3\tFriTime1\tFriTime2\tFriTime3\tSatTime1\tSatTime2\tSatTime3\tHol1Time1\tHol1Time2\tHol1Time3\tHol2Time1\tHol2Time2\tHol2Time3\tHol3Time1\tHol3Time2\tHol3Time3";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("TimezoneId");
            this.fieldComboBox.Items.Add("SunTime1");
            this.fieldComboBox.Items.Add("SunTime2");
            this.fieldComboBox.Items.Add("SunTime3");
            this.fieldComboBox.Items.Add("MonTime1");
            this.fieldComboBox.Items.Add("MonTime2");
            this.fieldComboBox.Items.Add("MonTime3");
            this.fieldComboBox.Items.Add("TueTime1");
            this.fieldComboBox.Items.Add("TueTime2");
            this.fieldComboBox.Items.Add("TueTime3");
            this.fieldComboBox.Items.Add("WedTime1");
            this.fieldComboBox.Items.Add("WedTime2");
            this.fieldComboBox.Items.Add("WedTime3");
            this.fieldComboBox.Items.Add("ThuTime1");
            this.fieldComboBox.Items.Add("ThuTime2");
            this.fieldComboBox.Items.Add("ThuTime3");
            this.fieldComboBox.Items.Add("FriTime1");
            this.fieldComboBox.Items.Add("FriTime2");
            this.fieldComboBox.Items.Add("FriTime3");
            this.fieldComboBox.Items.Add("SatTime1");
            this.fieldComboBox.Items.Add("SatTime2");
            this.fieldComboBox.Items.Add("SatTime3");
            this.fieldComboBox.Items.Add("Hol1Time1");
            this.fieldComboBox.Items.Add("Hol1Time2");
            this.fieldComboBox.Items.Add("Hol1Time3");
            this.fieldComboBox.Items.Add("Hol2Time1");
            this.fieldComboBox.Items.Add("Hol2Time2");
            this.fieldComboBox.Items.Add("Hol2Time3");
            this.fieldComboBox.Items.Add("Hol3Time1");
            this.fieldComboBox.Items.Add("Hol3Time2");
            this.fieldComboBox.Items.Add("Hol3Time3");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Time Zone)";
        }
        else if (this.currentTable == StringTable.LookupString1106())
        {
            // This branch's table name, column line and field names come from StringTable and are
            // compared by value, like the literals. Two of its fields are also tested elsewhere:
            // LookupString1128 is among the free-text fields in FieldValueTextBox_KeyPress, and
            // GetString164 is one of the two names that open the picker.
            this.dataTextBox.Text = StringTable.LookupString1125();
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add(StringTable.LookupString1126());
            this.fieldComboBox.Items.Add(StringTable.GetString161());
            this.fieldComboBox.Items.Add(StringTable.LookupString1127());
            this.fieldComboBox.Items.Add(StringTable.GetString163());
            this.fieldComboBox.Items.Add(StringTable.GetString164());
            this.fieldComboBox.Items.Add(StringTable.GetString165());
            this.fieldComboBox.Items.Add(StringTable.LookupString1128());
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Record)";
        }
        else if (this.currentTable == "firstcard")
        {
            this.dataTextBox.Text = "Pin\tDoorID\tTimezoneID";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Pin");
            this.fieldComboBox.Items.Add("DoorID");
            this.fieldComboBox.Items.Add("TimezoneID");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Normally Open)";
        }
        else if (this.currentTable == "multimcard")
        {
            this.dataTextBox.Text = "Index\tDoorId\tGroup1\tGroup2\tGroup3\tGroup4\tGroup5";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Index");
            this.fieldComboBox.Items.Add("DoorId");
            this.fieldComboBox.Items.Add("Group1");
            this.fieldComboBox.Items.Add("Group2");
            this.fieldComboBox.Items.Add("Group3");
            this.fieldComboBox.Items.Add("Group4");
            this.fieldComboBox.Items.Add("Group5");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Open Door Combination)";
        }
        else if (this.currentTable == "inoutfun")
        {
            this.dataTextBox.Text = "Index\tEventType\tInAddr\tOutType\tOutAddr\tOutTime\tReserved";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Index");
            this.fieldComboBox.Items.Add("EventType");
            this.fieldComboBox.Items.Add("InAddr");
            this.fieldComboBox.Items.Add("OutType");
            this.fieldComboBox.Items.Add("OutAddr");
            this.fieldComboBox.Items.Add("OutTime");
            this.fieldComboBox.Items.Add("Reserved");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Linkage)";
        }
        else if (this.currentTable == "templatev10")
        {
            this.dataTextBox.Text = "Size\tUID\tPin\tFingerID\tValid\tTemplate\tResverd\tEndTag";
            this.fieldComboBox.Items.Clear();
            this.fieldComboBox.Items.Add("Size");
            this.fieldComboBox.Items.Add("UID");
            // PIN is upper case here while the column line says Pin, so the field handler's exact
            // "Pin" test does not match. This field therefore keeps the default number format and
            // a length of 20.
            this.fieldComboBox.Items.Add("PIN");
            this.fieldComboBox.Items.Add("FingerID");
            this.fieldComboBox.Items.Add("Valid");
            this.fieldComboBox.Items.Add("Template");
            this.fieldComboBox.Items.Add("Resverd");
            this.fieldComboBox.Items.Add("EndTag");
            this.fieldComboBox.SelectedIndex = 0;
            this.fieldValueTextBox.Text = "1";
            this.tableDescriptionLabel.Text = "(Finger Print)";
        }
        // This runs for every non-empty table, including a name with no branch above. In that case
        // the field list from the previous table stays in place.
        this.tableComboBox.Enabled = true;
        this.getDataButton.Enabled = true;
        this.setDataButton.Enabled = true;
        this.deleteDataButton.Enabled = true;
        this.getCountButton.Enabled = true;
        this.addFilterButton.Enabled = true;
        this.clearFilterButton.Enabled = true;
        this.fieldLabel.Enabled = true;
        this.fieldComboBox.Enabled = true;
        this.fieldValueTextBox.Enabled = true;
        this.optionsLabel.Enabled = true;
        // The check box matters only to GetDataButton_Click, which reads it on each click.
        this.newRecordCheckBox.Enabled = true;
    }

    private void DeleteAllButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // num holds only the latest table's result, and each result is reported before the
            // next call overwrites it.
            int num = 0;
            String devtablename = "";
            // The filter here comes from dataTextBox, not from filterExpression.
            String devdatfilter = this.dataTextBox.Text;
            String options = "";
            // This sends one delete per listed table, all with the same filter taken from the data
            // box. Each table's result is reported on its own, so a failure in one table does not
            // stop the rest.
            for (int num3 = 0; num3 < this.tableComboBox.Items.Count; num3++)
            {
                devtablename = this.tableComboBox.Items[num3].ToString();
                // The handle is checked inside the loop, so without one the alert appears once for
                // each listed table: nine as the designer fills the list, or one fewer if the
                // constructor removed an item.
                if (IntPtr.Zero != DeviceConnection.cng())
                {
                    num = PullDeleteDeviceData(DeviceConnection.cng(), devtablename, devdatfilter, options);
                    if (num >= 0)
                    {
                        // Only the success message names the table; the failure message shows the
                        // code and the cni() text without it.
                        MessageDialog.imd("Success", (devtablename + "\r\nAll DeleteDeviceData operations successfull!"), "Success");
                    }
                    else
                    {
                        MessageDialog.imd("Error", ("All DeleteDeviceData operations failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num)), "Error");
                    }
                }
                else
                {
                    MessageDialog.imd("Alert", "Please connect the Device!", "Alert");
                }
            }
        }
        catch (Exception exception1)
        {
            MessageDialog.imd("Error", exception1.Message, "Error");
        }
    }


    /// <summary>
    /// Only digits and control keys such as backspace are allowed, except for the fields listed
    /// here, which take free text. The control-key exception keeps editing possible in the numeric
    /// fields.
    /// </summary>
    private void FieldValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The free-text field names all come from StringTable and are compared by value with the
        // trimmed field text. A match returns early and leaves the key untouched.
        if (this.fieldComboBox.Text.Trim() == StringTable.LookupString1137())
        {
            return;
        }
        if (this.fieldComboBox.Text.Trim() == StringTable.LookupString1138())
        {
            return;
        }
        string text = this.fieldComboBox.Text.Trim();
        if (text == StringTable.LookupString1136())
        {
            return;
        }
        if (this.fieldComboBox.Text.Trim() == StringTable.CachedText729())
        {
            return;
        }
        if (this.fieldComboBox.Text.Trim() == StringTable.LookupString1128() || this.fieldComboBox.Text.Trim() == StringTable.CachedText728() || this.fieldComboBox.Text.Trim() == StringTable.LookupString1132())
        {
            return;
        }
        if (this.fieldComboBox.Text.Trim() == StringTable.LookupString1133())
        {
            return;
        }
        if (char.IsControl(e.KeyChar))
        {
            return;
        }
        // char.IsDigit accepts any Unicode decimal digit, not only 0 to 9. Setting Handled drops
        // every other character before it reaches the box.
        if (!char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Every hint and limit is reset first, so a later match overrides an earlier one. The order of
    /// the checks matters, because a name such as "Group1" matches more than one test.
    /// </summary>
    private void FieldComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // This runs on every field change, including the one raised when a table is chosen, so a
        // value typed for the previous field is discarded.
        this.fieldValueTextBox.Text = "";
        this.noteLabel.Text = "";
        this.hintLabel.Text = "";
        this.formatLabel.Text = "(Format: Number)";
        // 20 is the default limit; the branches below lower or raise it for their field.
        this.fieldValueTextBox.MaxLength = 20;
        // Numbers are right-aligned by default; date and free-text fields switch to left alignment
        // below.
        this.fieldValueTextBox.TextAlign = HorizontalAlignment.Right;
        this.pickerButton.Visible = false;
        if (this.fieldComboBox.Text.Trim() == "CardNo")
        {
            this.formatLabel.Text = "(Format: Number, Max: 4 Byte)";
            // Nine decimal digits always fit in 4 bytes, because the largest such value,
            // 999999999, is below 2147483647.
            this.fieldValueTextBox.MaxLength = 9;
        }
        if (this.fieldComboBox.Text.Trim() == "Pin")
        {
            this.fieldValueTextBox.MaxLength = 9;
        }
        if (this.fieldComboBox.Text.Trim() == "Group")
        {
            this.hintLabel.Text = "Indicates the personnel Group of Multi-Card Verification.";
            this.fieldValueTextBox.MaxLength = 1;
        }
        if (this.fieldComboBox.Text.Trim() == "StartTime" || this.fieldComboBox.Text.Trim() == "EndTime")
        {
            this.formatLabel.Text = "(Format: YYYYMMDD)";
            // Eight characters: four for the year and two each for the month and day.
            this.fieldValueTextBox.MaxLength = 8;
            this.fieldValueTextBox.TextAlign = HorizontalAlignment.Left;
        }
        if (this.fieldComboBox.Text.Trim() == "AuthorizeTimezoneId")
        {
            // Two digits allow ids up to 99.
            this.fieldValueTextBox.MaxLength = 2;
        }
        if (this.fieldComboBox.Text.Trim() == "AuthorizeDoorId")
        {
            this.pickerButton.Visible = true;
            this.formatLabel.Text = "(Number 1 to 15 --> LOCK combination)";
            // Two digits cover the range of 1 to 15 named in the format text.
            this.fieldValueTextBox.MaxLength = 2;
        }
        if (this.fieldComboBox.Text.Trim() == "Holiday")
        {
            this.formatLabel.Text = "(Format: YYYYMMDD)";
            this.fieldValueTextBox.MaxLength = 8;
            this.fieldValueTextBox.TextAlign = HorizontalAlignment.Left;
        }
        if (this.fieldComboBox.Text.Trim() == "HolidayType")
        {
            this.formatLabel.Text = "(Number 1, 2 or 3)";
            this.fieldValueTextBox.MaxLength = 1;
        }
        if (this.fieldComboBox.Text.Trim() == "Loop")
        {
            this.formatLabel.Text = "(Number 1: Loop By Year, Number 2: Not loop by Year)";
            this.fieldValueTextBox.MaxLength = 1;
        }
        // A time slot packs a start and an end time into one int: (hh*100+mm)<<16 | (hh*100+mm).
        // For 8:30 to 12:30 this gives 830<<16 | 1230 = 54396110.
        if (this.fieldComboBox.Text.Contains("SunTime") || this.fieldComboBox.Text.Contains("MonTime") || this.fieldComboBox.Text.Contains("TueTime") || this.fieldComboBox.Text.Contains("WedTime") || this.fieldComboBox.Text.Contains("ThuTime") || this.fieldComboBox.Text.Contains("FriTime") || this.fieldComboBox.Text.Contains("SatTime") || this.fieldComboBox.Text.Contains("Hol1Time") || this.fieldComboBox.Text.Contains("Hol2Time") || this.fieldComboBox.Text.Contains("Hol3Time"))
        {
            this.noteLabel.Text = "(hour * 100 + minute) << 16 + (hour * 100 + minute)";
            // The hint's hex values are the two halves of the packed value: 0x33E is 830 and 0x4CE
            // is 1230, and 830 * 65536 + 1230 = 54396110. The time fields keep the default
            // MaxLength of 20, which is enough for that number.
            this.hintLabel.Text = "Ex: Set 8:30–12:30 --> 8:30 → 8*100+30 → 33E, 12:30 → 12*100+30";
            this.formatLabel.Text = "→ 4CE --> 033E04CE (Hex) --> Final Number: 54396110 (Decimal)";
        }
        // Only this exact spelling matches. The CardNo test above is a separate check, and both
        // give the same nine-digit limit.
        if (this.fieldComboBox.Text.Trim() == "Cardno")
        {
            this.formatLabel.Text = "(Format: Number, Max: 4 Byte)";
            this.fieldValueTextBox.MaxLength = 9;
        }
        if (this.fieldComboBox.Text.Trim() == "Verified")
        {
            this.hintLabel.Text = "(1: Only Finger, 3: Only Password, 4: Only Card, 11: Card and Password,";
            this.formatLabel.Text = "200: Others)";
            // Three characters fit the largest listed code, 200.
            this.fieldValueTextBox.MaxLength = 3;
        }
        if (this.fieldComboBox.Text.Trim() == "Time_second")
        {
            this.formatLabel.Text = "(Format: YYYY-MM-DD hh:mm:ss)";
            // 0x13 is 19, the length of YYYY-MM-DD hh:mm:ss (4+1+2+1+2+1+2+1+2+1+2).
            this.fieldValueTextBox.MaxLength = 0x13;
            this.fieldValueTextBox.TextAlign = HorizontalAlignment.Left;
        }
        // This is meant for the GroupN fields of the open-door combination table. The last
        // character of the field name is the group number, so the label text assumes a
        // single-digit suffix.
        if (this.fieldComboBox.Text.Contains("Group") && this.fieldComboBox.Text.Trim() != "Group")
        {
            // For Group3 this takes the last character, so the label reads "(Number of the
            // Multi-Card opening Group 3)".
            this.formatLabel.Text = ("(Number of the Multi-Card opening Group " + this.fieldComboBox.Text.Substring(this.fieldComboBox.Text.Length - 1) + ")");
            this.fieldValueTextBox.MaxLength = 1;
        }
        if (this.fieldComboBox.Text.Trim() == "EventType")
        {
            this.pickerButton.Visible = true;
            // Three digits, because the InAddr note names event types 220 and 221, which need all
            // three.
            this.fieldValueTextBox.MaxLength = 3;
        }
        if (this.fieldComboBox.Text.Trim() == "InAddr")
        {
            this.noteLabel.Text = "(EventType: 220-->Aux OFF, 221-->Aux ON, E.Type != 220/221 --> Door)";
            this.hintLabel.Text = "(0: Any Aux Input, 1: Aux Inp. 1, 2: Aux Inp. 2, 3: Aux Inp. 3, 4: Aux Inp. 4)";
            this.formatLabel.Text = "(0: Any Door, 1: Door 1, 2: Door 2, 3: Door 3, 4: Door 4)";
            this.fieldValueTextBox.MaxLength = 1;
        }
        if (this.fieldComboBox.Text.Trim() == "OutType")
        {
            this.formatLabel.Text = "(0: OutAddr used for Lock, 1: OutAddr used for Auxiliary Output)";
            this.fieldValueTextBox.MaxLength = 1;
        }
        if (this.fieldComboBox.Text.Trim() == "OutAddr")
        {
            this.noteLabel.Text = StringTable.LookupString1129();
            this.hintLabel.Text = StringTable.LookupString1130();
            this.formatLabel.Text = StringTable.LookupString1131();
            this.fieldValueTextBox.MaxLength = 1;
        }
        // These fields get MaxLength 32767, the TextBox maximum, and left alignment for long
        // free-text values.
        if (this.fieldComboBox.Text.Trim() == StringTable.CachedText729() || this.fieldComboBox.Text.Trim() == StringTable.CachedText728() || this.fieldComboBox.Text.Trim() == StringTable.LookupString1132() || this.fieldComboBox.Text.Trim() == StringTable.LookupString1133())
        {
            this.formatLabel.Text = StringTable.LookupString1134();
            this.fieldValueTextBox.MaxLength = 0x7fff;
            this.fieldValueTextBox.TextAlign = HorizontalAlignment.Left;
        }
    }


    /// <summary>
    /// Only the fields whose names match the two strings here open the picker. Any exception from
    /// the picker dialog is swallowed.
    /// </summary>
    private void PickerButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (this.fieldComboBox.Text.Trim() == StringTable.LookupString1135() || this.fieldComboBox.Text.Trim() == StringTable.GetString164())
            {
                // The using block disposes the picker once ShowDialog returns; the dialog result
                // is not read here.
                using (PickerForm picker = new PickerForm(this.fieldComboBox.Text.Trim()))
                {
                    picker.ShowDialog();
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private void AddFilterButton_Click(object sender, EventArgs e)
    {
        // The empty test trims the value, but the value appended below is taken as typed, without
        // trimming.
        if (this.fieldValueTextBox.Text.Trim() == "")
        {
            return;
        }
        this.filterTextBox.Clear();
        // A field is added at most once per expression, and later values for the same field are
        // ignored. Because the check is a substring test, a field whose name is contained in one
        // already present is also skipped; for example, "Group" is skipped once "Group1" is there.
        if (!this.filterExpression.Contains(this.fieldComboBox.Text.Trim()))
        {
            if (this.filterExpression == "")
            {
                // The filter format is comma-separated name=value pairs, for example
                // "Pin=1,Group=2". It is kept in filterExpression, which the read and count calls
                // send. The read-only filter box only shows it.
                this.filterExpression = (this.fieldComboBox.Text.Trim() + "=" + this.fieldValueTextBox.Text);
            }
            else
            {
                this.filterExpression = (this.filterExpression + "," + this.fieldComboBox.Text.Trim() + "=" + this.fieldValueTextBox.Text);
            }
        }
        // The box is cleared and rewritten even when the field was already present, so it always
        // shows the current expression.
        this.filterTextBox.Text = this.filterExpression;
    }

    private void GetDataButton_Click(object sender, EventArgs e)
    {
        try
        {
            // As in the other device actions, an unconnected state is reported with StringTable
            // texts and nothing is sent.
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            int num = 0;
            String tablename = this.dataTextBox.Text;
            // 0x100000 is 1048576 bytes. A new buffer is allocated on every click and passed with
            // its length, so the native side can stay within it.
            int len = 0x100000;
            byte[] buffer = new byte[len];
            String filename = "";
            bool flag = this.newRecordCheckBox.Checked;
            // An empty data box stops the read here. Choosing a known table fills that box with
            // column names, so after a table choice it is not empty.
            if (tablename == "")
            {
                this.dataTextBox.Text = "Please select Table Name above the frame!";
                return;
            }
            if (flag)
            {
                filename = "NewRecord";
            }
            // cng() is called again for the native call rather than stored, so the handle is read
            // twice for each request.
            if (IntPtr.Zero != DeviceConnection.cng())
            {
                // The table name goes to the native tablename parameter and the data box text goes
                // to filename. The "NewRecord" string goes in the options slot. The count returned
                // in num is reused later as the record total.
                num = PullGetDeviceData(DeviceConnection.cng(), ref buffer[0], len, this.currentTable, tablename, this.filterExpression, filename);
            }
            else
            {
                MessageDialog.imd("Error", ("Connection to Controller failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num)), "Error");
                return;
            }
            // A negative result is reported with its code and the cni() text, and the buffer is
            // not decoded.
            if (num < 0)
            {
                MessageDialog.imd("Error", ("GetDeviceData operation failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num)), "Error");
                return;
            }
            // The buffer is 1 MB and zero-filled, so the decoded string carries trailing NULs.
            // Cutting at the first NUL keeps only the bytes the device wrote.
            string s = Encoding.Default.GetString(buffer);
            if (s.IndexOf("\0") != -1)
            {
                s = s.Remove(s.IndexOf("\0"));
            }
            // The raw reply is shown first and the formatted listing is appended after it. The
            // outer catch below falls back to this raw text.
            this.resultTextBox.Text = s;
            try
            {
                string[] strArray = s.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Rebuilding the text box string once per field gets slow on large replies, so
                // past 100 lines the user must confirm. Any answer other than 0 leaves only the
                // raw text shown.
                if (strArray.Length > 100)
                {
                    string str3 = "";
                    if (this.tableComboBox.Text == "user")
                    {
                        str3 = "\r\nAlso you can made this consult very fast in 'User Management' form.";
                    }
                    else if (this.tableComboBox.Text == "transaction")
                    {
                        str3 = "\r\nAlso you can made this consult very fast in 'Record Logs' form.";
                    }
                    else if (this.tableComboBox.Text == "templatev10")
                    {
                        str3 = "\r\nAlso you can made this consult very fast in 'Fingerprint Operations' form.";
                    }
                    if (MessageDialog.imd("Many Records to Format", ("The consult have a lot of records, this will be a very slow operation to format!" + str3 + "\r\n\nDo you want to continue with Formatted Result ?"), "Ask_No") != 0)
                    {
                        return;
                    }
                    // The wait cursor is set only on this long path, after the user agrees, and it
                    // is reset after formatting however formatting ends.
                    this.Cursor = Cursors.WaitCursor;
                }
                // The reply is treated as CSV lines: the first line holds field names and the
                // second the first record. A reply with a single line throws an index exception
                // here, and the outer catch then shows only the raw text.
                string[] strArray1 = strArray[0].Split(new char[] { ',' });
                string[] strArray3 = strArray[1].Split(new char[] { ',' });
                this.resultTextBox.Text = this.resultTextBox.Text + "\r\n\n----------------------------\r\nFormatted Result:\r\n----------------------------\r\n\n";
                // The loop runs over the header's field count. If a record line has fewer fields,
                // the read after the inner try throws, and the outer catch replaces everything
                // with the raw text.
                for (int num2 = 0; num2 < strArray1.Length; num2++)
                {
                    try
                    {
                        if (strArray1[num2] == "Time_second")
                        {
                            // Time_second is unpacked as mixed-radix digits, seconds first, then
                            // minutes, hours, days of 31, months of 12 and years from 2000.
                            // Example: 3600 gives 2000-01-01 01:00:00. Every month counts as 31
                            // days, so a value is not elapsed seconds since a date.
                            int position = int.Parse(strArray3[num2]);
                            int num11 = position % 60;
                            position /= 60;
                            int num12 = position % 60;
                            position /= 60;
                            int num13 = position % 0x18;
                            position /= 0x18;
                            // Day and month are stored from zero, which is why 1 is added. A day
                            // digit can reach 31 even in a 30-day month, because the radix is
                            // fixed at 31.
                            int num14 = (position % 0x1f) + 1;
                            // For 2678400, which is 31 * 86400, the seconds, minutes and hours are
                            // 0 and 31 days remain. The day digit wraps to 1 and one month carries
                            // over, giving month 2 of year 2000.
                            position /= 0x1f;
                            int num15 = (position % 12) + 1;
                            position /= 12;
                            // 0x7d0 is 2000, so whatever remains after the month digit counts
                            // whole years from 2000.
                            int num16 = position + 0x7d0;
                            // D4 and D2 pad each part with zeros to a fixed width, and the decoded
                            // text follows the raw number in parentheses.
                            strArray3[num2] = strArray3[num2] + " (" + num16.ToString("D4") + "-" + num15.ToString("D2") + "-" + num14.ToString("D2") + " " + num13.ToString("D2") + ":" + num12.ToString("D2") + ":" + num11.ToString("D2") + ")";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    this.resultTextBox.Text = this.resultTextBox.Text + strArray1[num2] + " = " + strArray3[num2] + "\r\n";
                }
                if (strArray.Length > 3)
                {
                    // This starts at line 2 because lines 0 and 1 are handled above. It stops one
                    // line early because a reply ending in CRLF leaves an empty last element after
                    // the split. With exactly three elements this loop is skipped.
                    for (int num4 = 2; num4 < strArray.Length - 1; num4++)
                    {
                        // strArray3 is reused for each later record, while the header names in
                        // strArray1 stay fixed.
                        strArray3 = strArray[num4].Split(new char[] { ',' });
                        this.resultTextBox.Text += "----------------------------\r\n";
                        for (int num5 = 0; num5 < strArray1.Length; num5++)
                        {
                            try
                            {
                                if (strArray1[num5] == "Time_second")
                                {
                                    // This is the same decoding as the header row uses; change
                                    // both together. A value that int.Parse rejects is caught
                                    // below, and the raw text is shown without a date.
                                    int seconds = int.Parse(strArray3[num5]);
                                    int second = seconds % 60;
                                    seconds /= 60;
                                    int minute = seconds % 60;
                                    seconds /= 60;
                                    int hour = seconds % 0x18;
                                    seconds /= 0x18;
                                    int day = (seconds % 0x1f) + 1;
                                    seconds /= 0x1f;
                                    int month = (seconds % 12) + 1;
                                    seconds /= 12;
                                    int year = seconds + 0x7d0;
                                    strArray3[num5] = strArray3[num5] + " (" + year.ToString("D4") + "-" + month.ToString("D2") + "-" + day.ToString("D2") + " " + hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2") + ")";
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // As for the first record, a row shorter than the header throws here,
                            // outside the inner try, and reaches the outer catch.
                            this.resultTextBox.Text = this.resultTextBox.Text + strArray1[num5] + " = " + strArray3[num5] + "\r\n";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while formatting discards the partial listing and shows the raw
                // reply again.
                this.resultTextBox.Text = s;
            }
            this.Cursor = Cursors.Default;
            // The hint to filter is shown only when no filter was set and more than one record
            // came back.
            if (this.filterTextBox.Text.Trim() == "" && num > 1)
            {
                MessageDialog.imd("Success", ("GetDeviceData operation successfull!\r\n\nGet " + num.ToString() + " records\r\n(Use 'Filter Edit' options to filter the " + num.ToString() + " records)"), "Success");
            }
            else
            {
                // num is the native return value, shown here as the record count.
                MessageDialog.imd("Success", ("GetDeviceData operation successfull!\r\nGet " + num.ToString() + " records."), "Success");
            }
        }
        catch (Exception exception4)
        {
            MessageDialog.imd("Error", exception4.Message, "Error");
        }
    }


    private void SetDataButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            int num = 0;
            String devdata = this.dataTextBox.Text;
            String options = "";
            // An empty data box gets a prompt and the result box is cleared, instead of calling
            // the device.
            if (devdata == "")
            {
                this.dataTextBox.Text = "Please input 'Set Device Data' in here!";
                this.resultTextBox.Clear();
            }
            else if (IntPtr.Zero != DeviceConnection.cng())
            {
                // The data box text goes to the device as is. currentTable is set only by the
                // table drop-down, so it is empty until a table has been chosen.
                num = PullSetDeviceData(DeviceConnection.cng(), this.currentTable, devdata, options);
                if (num >= 0)
                {
                    MessageDialog.imd("Success", "SetDeviceData operation successfull!", "Success");
                    // The return skips the error dialog that follows.
                    return;
                }
                MessageDialog.imd("Error", ("SetDeviceData operation failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num)), "Error");
            }
            else
            {
                MessageDialog.imd("Error", "Connection to Controller failed!", "Error");
            }
        }
        catch (Exception exception1)
        {
            MessageDialog.imd("Error", exception1.Message, "Error");
        }
    }

    private void GetCountButton_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            int num = 0;
            String options = "";
            // This trimmed drop-down text appears only in the result line; the call itself uses
            // currentTable.
            String tablename = this.tableComboBox.Text.Trim();
            if (IntPtr.Zero != DeviceConnection.cng())
            {
                // The count uses the same table and filter as a read, so it matches what a read
                // would return.
                num = PullGetDeviceDataCount(DeviceConnection.cng(), this.currentTable, this.filterExpression, options);
                // Zero is a valid count and takes the success path.
                if (num >= 0)
                {
                    // This replaces whatever the result box showed before, such as the text from
                    // an earlier read.
                    this.resultTextBox.Text = (("Total '" + tablename + "' Table registered records: " + num.ToString()) + "\r\n");
                    string message = "GetDeviceDataCount operation successfull!\r\n\ndevtablename=" + this.currentTable + "\n\n";
                    if (this.filterExpression != "")
                    {
                        message = message + "devdatfilter --> '" + this.filterExpression + "'";
                    }
                    else
                    {
                        message += "devdatfilter --> 'No Filter'";
                    }
                    // options is always empty here, so the dialog ends with an empty "options="
                    // line.
                    MessageDialog.imd("Success", message + "\r\n\noptions=" + options, "Success");
                }
                else
                {
                    MessageDialog.imd("Error", ("GetDeviceDataCount operation failed! Error Code = " + num.ToString() + "." + DeviceConnection.cni(num)), "Error");
                }
            }
            else
            {
                MessageDialog.imd("Error", "Connection to Controller failed!", "Error");
            }
        }
        catch (Exception exception1)
        {
            MessageDialog.imd("Error", exception1.Message, "Error");
        }
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        // For a form shown with Show, Close also disposes it; for one shown with ShowDialog, it
        // only hides it.
        this.Close();
    }

    /// <summary>
    /// This runs only when MessageDialog.imc is set. Each control is hidden first and then handed
    /// to a FadeAnimator, so that it appears through the animation rather than being drawn at once.
    /// </summary>
    private void AnimateControls()
    {
        // When imc is not set, the controls keep the visibility the designer gave them.
        if (!MessageDialog.imc)
        {
            return;
        }
        // Each of the five animators is set up by three kem calls in the same order: a BoxStyle,
        // the value 0.06f, then the control with false and null. Only the data, result, header,
        // logo and filter controls are animated, and the rest appear normally.
        FadeAnimator window1 = new FadeAnimator();
        window1.kem(BoxStyle.CreateFramed());
        window1.kem(0.06f);
        this.dataTextBox.Visible = false;
        window1.kem(this.dataTextBox, false, null);
        FadeAnimator window2 = new FadeAnimator();
        window2.kem(BoxStyle.CreateComposite());
        window2.kem(0.06f);
        this.resultTextBox.Visible = false;
        window2.kem(this.resultTextBox, false, null);
        FadeAnimator window3 = new FadeAnimator();
        // Each animator gets a different BoxStyle factory, except the first and the last, which
        // both use CreateFramed.
        window3.kem(BoxStyle.CreateVertical());
        window3.kem(0.06f);
        this.headerPictureBox.Visible = false;
        window3.kem(this.headerPictureBox, false, null);
        FadeAnimator window4 = new FadeAnimator();
        window4.kem(BoxStyle.CreateSpaced());
        window4.kem(0.06f);
        this.logoPictureBox.Visible = false;
        window4.kem(this.logoPictureBox, false, null);
        FadeAnimator window5 = new FadeAnimator();
        window5.kem(BoxStyle.CreateFramed());
        window5.kem(0.06f);
        this.filterTextBox.Visible = false;
        window5.kem(this.filterTextBox, false, null);
    }
}
