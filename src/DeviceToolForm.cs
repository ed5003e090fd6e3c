/*
 * Hosts a tabbed window that reads eight kinds of device data files into list views and writes the
 * list rows back out as files. Each tab pairs a Load handler with a Save handler. The Load handler
 * cuts the chosen file into records and passes each one to a RecordCodec2 or RecordCodec3 decoder.
 * The Save handler walks the rows in their current display order, encodes each row, and writes a
 * single byte array at the end. Most formats use a fixed record size that is checked against the
 * file length; the attendance log splits on CR LF instead, and the 10.0 templates carry a length
 * inside each record. Column clicks drive a per-list ColumnSorter, and two selection handlers
 * spell out the codes of the selected attendance or operation row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;

/// <summary>
/// The constructors build the controls first, then run the optional fade-in, then attach the
/// sorters; both later steps use controls that exist only after InitializeComponent has run.
/// </summary>
public sealed class DeviceToolForm : Form
{
    #region Variables
    /// <summary>
    /// The tooltip is created inside this container, so disposing the container in Dispose also
    /// releases the tooltip.
    /// </summary>
    private IContainer components;
    private GroupBox groupBox1;
    /// <summary>
    /// Pages are added in InitializeComponent in a fixed order, and that order sets their indices.
    /// The TFT_Type constructor relies on this when it removes index 1, which is the attendance log
    /// page.
    /// </summary>
    private TabControl tabControl1;
    private TabPage tabPageUsers;
    private TabPage tabPageTemplate;
    private ListView listViewTemplate;
    private ColumnHeader columnTemplate1;
    private ColumnHeader columnTemplate2;
    private ColumnHeader columnTemplate3;
    private ColumnHeader columnTemplate4;
    /// <summary>
    /// One open dialog serves every Load handler. Each handler sets its own Filter and FileName
    /// before calling ShowDialog, so the previous tab's settings do not decide what is offered.
    /// </summary>
    private OpenFileDialog openFileDialog1;
    /// <summary>
    /// One save dialog serves every Save handler. Each handler resets InitialDirectory to the
    /// folder of the executing assembly, then sets Filter and FileName before showing it.
    /// </summary>
    private SaveFileDialog saveFileDialog1;
    private Button buttonUsersSave;
    private Button buttonUsersLoad;
    private ListView listViewUsers;
    private ColumnHeader columnUsers1;
    private ColumnHeader columnUsers2;
    private ColumnHeader columnUsers3;
    private ColumnHeader columnUsers4;
    private ColumnHeader columnUsers5;
    private ColumnHeader columnUsers6;
    private ColumnHeader columnUsers7;
    private ColumnHeader columnUsers8;
    private Button buttonTemplateSave;
    private Button buttonTemplateLoad;
    private ColumnHeader columnTemplate5;
    private TabPage tabPageAttLog;
    private Button buttonAttLogSave;
    private Button buttonAttLogLoad;
    private ListView listViewAttLog;
    private ColumnHeader columnAttLog1;
    private ColumnHeader columnAttLog2;
    private ColumnHeader columnAttLog3;
    private ColumnHeader columnAttLog4;
    private ColumnHeader columnAttLog5;
    private ColumnHeader columnAttLog6;
    private TabPage tabPageTemplate10;
    private ListView listViewTemplate10;
    private ColumnHeader columnTemplate10_1;
    private ColumnHeader columnTemplate10_2;
    private ColumnHeader columnTemplate10_3;
    private ColumnHeader columnTemplate10_4;
    private ColumnHeader columnTemplate10_5;
    private Button buttonTemplate10Save;
    private Button buttonTemplate10Load;
    private PictureBox pictureBoxHeader;
    private Label labelUsersCaption;
    private Label labelAttLogCaption;
    private Label labelTemplateCaption;
    private Label labelTemplate10Caption;
    private TabPage tabPageSms;
    private Label labelSmsCaption;
    private Button buttonSmsSave;
    private Button buttonSmsLoad;
    private ListView listViewSms;
    private ColumnHeader columnSms1;
    private ColumnHeader columnSms2;
    private ColumnHeader columnSms3;
    private ColumnHeader columnSms4;
    private ColumnHeader columnSms5;
    private ColumnHeader columnSms6;
    private TabPage tabPageUserSms;
    private Label labelUserSmsCaption;
    private Button buttonUserSmsSave;
    private Button buttonUserSmsLoad;
    private ListView listViewUserSms;
    private ColumnHeader columnUserSms1;
    private ColumnHeader columnUserSms2;
    private PictureBox pictureBoxUsers;
    /// <summary>
    /// Shared by the buttons and all eight lists. The hover handlers blank ToolTipTitle to show a
    /// row count, and the leave handlers put a title back, so the title is state shared by every
    /// control that uses this tooltip.
    /// </summary>
    private ToolTip Comm_tooltip;
    /// <summary>
    /// Its Click handler closes the form.
    /// </summary>
    private Button button5;
    private PictureBox pictureBoxTemplate;
    private PictureBox pictureBoxTemplate10;
    private PictureBox pictureBoxSms;
    private PictureBox pictureBoxUserSms;
    private TabPage tabPageOpLog;
    private Label labelOpLogCaption;
    private ListView listViewOpLog;
    private ColumnHeader columnOpLog2;
    private ColumnHeader columnOpLog8;
    private ColumnHeader columnOpLog1;
    private ColumnHeader columnOpLog3;
    private ColumnHeader columnOpLog4;
    private ColumnHeader columnOpLog5;
    private Button buttonOpLogSave;
    private Button buttonOpLogLoad;
    private ColumnHeader columnOpLog6;
    private ColumnHeader columnOpLog7;
    /// <summary>
    /// The four parameter value labels and the operation label are written only through
    /// showOperation. The operation log loader blanks them before reading a new file.
    /// </summary>
    private Label labelParam4Value;
    private Label labelParam4Caption;
    private Label labelParam3Value;
    private Label labelParam3Caption;
    private Label labelParam2Value;
    private Label labelParam2Caption;
    private Label labelParam1Value;
    private Label labelParam1Caption;
    private Label labelOperationValue;
    private Label labelOperationCaption;
    private Label labelOpLogNote;
    private Label labelUserSmsNote;
    private Label labelSmsNote;
    private Label labelTemplate10Note;
    private Label labelTemplateNote;
    private Label labelAttLogNote;
    private Label labelUsersNote;
    /// <summary>
    /// Filled by the attendance selection handler from column 4 of the selected row, with a text
    /// suffix for known verify codes.
    /// </summary>
    private Label labelVerifyValue;
    private Label labelVerifyCaption;
    /// <summary>
    /// Filled by the attendance selection handler from column 3 of the selected row, with a text
    /// suffix for known status codes.
    /// </summary>
    private Label labelStatusValue;
    private Label labelStatusCaption;
    private TabPage tabPageWorkCode;
    private Label labelWorkCodeNote;
    private PictureBox pictureBoxWorkCode;
    private Label labelWorkCodeCaption;
    private Button buttonWorkCodeSave;
    private Button buttonWorkCodeLoad;
    private ListView listViewWorkCode;
    private ColumnHeader columnWorkCode1;
    private ColumnHeader columnWorkCode2;
    private ColumnHeader columnWorkCode3;
    /// <summary>
    /// The 1024 bytes in front of the records in the last accepted work code file. Save writes them
    /// back unchanged ahead of the re-encoded records, and declines to save while this is null.
    /// </summary>
    private byte[] workCodeHeader;
    /// <summary>
    /// One sorter per list, created in sortListview. The fields keep them so that each ColumnClick
    /// handler can read and change the sort column and direction.
    /// </summary>
    private ColumnSorter usersSorter;
    private ColumnSorter attLogSorter;
    private ColumnSorter templateSorter;
    private ColumnSorter template10Sorter;
    private ColumnSorter smsSorter;
    private ColumnSorter userSmsSorter;
    private ColumnSorter opLogSorter;
    private ColumnSorter workCodeSorter;
    #endregion

    #region System Methods

    /// <summary>
    /// Release resources used by the form.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        // Only the component container is released here; the controls themselves are disposed by
        // the base Form through its Controls collection.
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    #endregion

    #region User Methods
    /// <summary>
    /// Builds every control and sets its size, anchors and handlers. Each page holds a list view in
    /// Details mode with full-row single selection, Load and Save buttons, and caption labels.
    /// Names, texts and image resource keys all come from StringTable. Layout is suspended on each
    /// container and resumed only after every child is added, so the anchors settle once. The
    /// zero-width third work code column still carries the ID that the work code save parses, and
    /// the user SMS second column keeps its default width.
    /// </summary>
    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceToolForm));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPageUsers = new System.Windows.Forms.TabPage();
        this.labelUsersNote = new System.Windows.Forms.Label();
        this.labelUsersCaption = new System.Windows.Forms.Label();
        this.pictureBoxUsers = new System.Windows.Forms.PictureBox();
        this.buttonUsersSave = new System.Windows.Forms.Button();
        this.buttonUsersLoad = new System.Windows.Forms.Button();
        this.listViewUsers = new System.Windows.Forms.ListView();
        this.columnUsers1 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers2 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers3 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers4 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers5 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers6 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers7 = new System.Windows.Forms.ColumnHeader();
        this.columnUsers8 = new System.Windows.Forms.ColumnHeader();
        this.tabPageAttLog = new System.Windows.Forms.TabPage();
        this.labelVerifyValue = new System.Windows.Forms.Label();
        this.labelVerifyCaption = new System.Windows.Forms.Label();
        this.labelStatusValue = new System.Windows.Forms.Label();
        this.labelStatusCaption = new System.Windows.Forms.Label();
        this.labelAttLogNote = new System.Windows.Forms.Label();
        this.labelAttLogCaption = new System.Windows.Forms.Label();
        this.listViewAttLog = new System.Windows.Forms.ListView();
        this.columnAttLog1 = new System.Windows.Forms.ColumnHeader();
        this.columnAttLog2 = new System.Windows.Forms.ColumnHeader();
        this.columnAttLog3 = new System.Windows.Forms.ColumnHeader();
        this.columnAttLog4 = new System.Windows.Forms.ColumnHeader();
        this.columnAttLog5 = new System.Windows.Forms.ColumnHeader();
        this.columnAttLog6 = new System.Windows.Forms.ColumnHeader();
        this.buttonAttLogSave = new System.Windows.Forms.Button();
        this.buttonAttLogLoad = new System.Windows.Forms.Button();
        this.tabPageTemplate = new System.Windows.Forms.TabPage();
        this.labelTemplateNote = new System.Windows.Forms.Label();
        this.pictureBoxTemplate = new System.Windows.Forms.PictureBox();
        this.labelTemplateCaption = new System.Windows.Forms.Label();
        this.buttonTemplateSave = new System.Windows.Forms.Button();
        this.buttonTemplateLoad = new System.Windows.Forms.Button();
        this.listViewTemplate = new System.Windows.Forms.ListView();
        this.columnTemplate1 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate2 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate3 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate4 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate5 = new System.Windows.Forms.ColumnHeader();
        this.tabPageTemplate10 = new System.Windows.Forms.TabPage();
        this.labelTemplate10Note = new System.Windows.Forms.Label();
        this.pictureBoxTemplate10 = new System.Windows.Forms.PictureBox();
        this.labelTemplate10Caption = new System.Windows.Forms.Label();
        this.listViewTemplate10 = new System.Windows.Forms.ListView();
        this.columnTemplate10_1 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate10_2 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate10_3 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate10_4 = new System.Windows.Forms.ColumnHeader();
        this.columnTemplate10_5 = new System.Windows.Forms.ColumnHeader();
        this.buttonTemplate10Save = new System.Windows.Forms.Button();
        this.buttonTemplate10Load = new System.Windows.Forms.Button();
        this.tabPageSms = new System.Windows.Forms.TabPage();
        this.labelSmsNote = new System.Windows.Forms.Label();
        this.pictureBoxSms = new System.Windows.Forms.PictureBox();
        this.labelSmsCaption = new System.Windows.Forms.Label();
        this.buttonSmsSave = new System.Windows.Forms.Button();
        this.buttonSmsLoad = new System.Windows.Forms.Button();
        this.listViewSms = new System.Windows.Forms.ListView();
        this.columnSms1 = new System.Windows.Forms.ColumnHeader();
        this.columnSms2 = new System.Windows.Forms.ColumnHeader();
        this.columnSms3 = new System.Windows.Forms.ColumnHeader();
        this.columnSms4 = new System.Windows.Forms.ColumnHeader();
        this.columnSms5 = new System.Windows.Forms.ColumnHeader();
        this.columnSms6 = new System.Windows.Forms.ColumnHeader();
        this.tabPageUserSms = new System.Windows.Forms.TabPage();
        this.labelUserSmsNote = new System.Windows.Forms.Label();
        this.pictureBoxUserSms = new System.Windows.Forms.PictureBox();
        this.labelUserSmsCaption = new System.Windows.Forms.Label();
        this.buttonUserSmsSave = new System.Windows.Forms.Button();
        this.buttonUserSmsLoad = new System.Windows.Forms.Button();
        this.listViewUserSms = new System.Windows.Forms.ListView();
        this.columnUserSms1 = new System.Windows.Forms.ColumnHeader();
        this.columnUserSms2 = new System.Windows.Forms.ColumnHeader();
        this.tabPageOpLog = new System.Windows.Forms.TabPage();
        this.labelOpLogNote = new System.Windows.Forms.Label();
        this.labelParam4Value = new System.Windows.Forms.Label();
        this.labelParam4Caption = new System.Windows.Forms.Label();
        this.labelParam3Value = new System.Windows.Forms.Label();
        this.labelParam3Caption = new System.Windows.Forms.Label();
        this.labelParam2Value = new System.Windows.Forms.Label();
        this.labelParam2Caption = new System.Windows.Forms.Label();
        this.labelParam1Value = new System.Windows.Forms.Label();
        this.labelParam1Caption = new System.Windows.Forms.Label();
        this.labelOperationValue = new System.Windows.Forms.Label();
        this.labelOperationCaption = new System.Windows.Forms.Label();
        this.labelOpLogCaption = new System.Windows.Forms.Label();
        this.listViewOpLog = new System.Windows.Forms.ListView();
        this.columnOpLog1 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog2 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog3 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog4 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog5 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog6 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog7 = new System.Windows.Forms.ColumnHeader();
        this.columnOpLog8 = new System.Windows.Forms.ColumnHeader();
        this.buttonOpLogSave = new System.Windows.Forms.Button();
        this.buttonOpLogLoad = new System.Windows.Forms.Button();
        this.tabPageWorkCode = new System.Windows.Forms.TabPage();
        this.labelWorkCodeNote = new System.Windows.Forms.Label();
        this.pictureBoxWorkCode = new System.Windows.Forms.PictureBox();
        this.labelWorkCodeCaption = new System.Windows.Forms.Label();
        this.buttonWorkCodeSave = new System.Windows.Forms.Button();
        this.buttonWorkCodeLoad = new System.Windows.Forms.Button();
        this.listViewWorkCode = new System.Windows.Forms.ListView();
        this.columnWorkCode1 = new System.Windows.Forms.ColumnHeader();
        this.columnWorkCode2 = new System.Windows.Forms.ColumnHeader();
        this.columnWorkCode3 = new System.Windows.Forms.ColumnHeader();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
        this.Comm_tooltip = new System.Windows.Forms.ToolTip(this.components);
        this.button5 = new System.Windows.Forms.Button();
        this.groupBox1.SuspendLayout();
        this.tabControl1.SuspendLayout();
        this.tabPageUsers.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsers)).BeginInit();
        this.tabPageAttLog.SuspendLayout();
        this.tabPageTemplate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplate)).BeginInit();
        this.tabPageTemplate10.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplate10)).BeginInit();
        this.tabPageSms.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSms)).BeginInit();
        this.tabPageUserSms.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserSms)).BeginInit();
        this.tabPageOpLog.SuspendLayout();
        this.tabPageWorkCode.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkCode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.groupBox1.Controls.Add(this.tabControl1);
        this.groupBox1.ForeColor = System.Drawing.Color.MidnightBlue;
        this.groupBox1.Location = new System.Drawing.Point(12, 34);
        this.groupBox1.Name = StringTable.GetString670();
        this.groupBox1.Size = new System.Drawing.Size(707, 425);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.GetString671();
        // 
        // tabControl1
        // 
        this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.tabControl1.Controls.Add(this.tabPageUsers);
        this.tabControl1.Controls.Add(this.tabPageAttLog);
        this.tabControl1.Controls.Add(this.tabPageTemplate);
        this.tabControl1.Controls.Add(this.tabPageTemplate10);
        this.tabControl1.Controls.Add(this.tabPageSms);
        this.tabControl1.Controls.Add(this.tabPageUserSms);
        this.tabControl1.Controls.Add(this.tabPageOpLog);
        this.tabControl1.Controls.Add(this.tabPageWorkCode);
        this.tabControl1.Location = new System.Drawing.Point(12, 21);
        this.tabControl1.Name = StringTable.GetString672();
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(688, 395);
        this.tabControl1.TabIndex = 4;
        // 
        // tabPageUsers
        // 
        this.tabPageUsers.BackColor = System.Drawing.Color.Transparent;
        this.tabPageUsers.Controls.Add(this.labelUsersNote);
        this.tabPageUsers.Controls.Add(this.labelUsersCaption);
        this.tabPageUsers.Controls.Add(this.pictureBoxUsers);
        this.tabPageUsers.Controls.Add(this.buttonUsersSave);
        this.tabPageUsers.Controls.Add(this.buttonUsersLoad);
        this.tabPageUsers.Controls.Add(this.listViewUsers);
        this.tabPageUsers.Location = new System.Drawing.Point(4, 22);
        this.tabPageUsers.Name = StringTable.GetString673();
        this.tabPageUsers.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageUsers.Size = new System.Drawing.Size(680, 369);
        this.tabPageUsers.TabIndex = 1;
        this.tabPageUsers.Text = StringTable.GetString674();
        // 
        // labelUsersNote
        // 
        this.labelUsersNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelUsersNote.AutoSize = true;
        this.labelUsersNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelUsersNote.Location = new System.Drawing.Point(6, 308);
        this.labelUsersNote.Name = StringTable.GetString675();
        this.labelUsersNote.Size = new System.Drawing.Size(423, 13);
        this.labelUsersNote.TabIndex = 17;
        this.labelUsersNote.Text = StringTable.GetString676();
        // 
        // labelUsersCaption
        // 
        this.labelUsersCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelUsersCaption.AutoSize = true;
        this.labelUsersCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelUsersCaption.Location = new System.Drawing.Point(6, 289);
        this.labelUsersCaption.Name = StringTable.GetString677();
        this.labelUsersCaption.Size = new System.Drawing.Size(232, 13);
        this.labelUsersCaption.TabIndex = 13;
        this.labelUsersCaption.Text = StringTable.GetString678();
        // 
        // pictureBoxUsers
        // 
        this.pictureBoxUsers.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxUsers.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString167())));
        this.pictureBoxUsers.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxUsers.Name = StringTable.GetString168();
        this.pictureBoxUsers.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxUsers.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxUsers.TabIndex = 6;
        this.pictureBoxUsers.TabStop = false;
        // 
        // buttonUsersSave
        // 
        this.buttonUsersSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonUsersSave.ForeColor = System.Drawing.Color.Black;
        this.buttonUsersSave.Location = new System.Drawing.Point(144, 341);
        this.buttonUsersSave.Name = StringTable.GetString679();
        this.buttonUsersSave.Size = new System.Drawing.Size(132, 23);
        this.buttonUsersSave.TabIndex = 1;
        this.buttonUsersSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonUsersSave, StringTable.GetString680());
        this.buttonUsersSave.UseVisualStyleBackColor = true;
        this.buttonUsersSave.Click += new System.EventHandler(this.buttonUsersSave_Click);
        // 
        // buttonUsersLoad
        // 
        this.buttonUsersLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonUsersLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonUsersLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonUsersLoad.Name = StringTable.GetString681();
        this.buttonUsersLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonUsersLoad.TabIndex = 0;
        this.buttonUsersLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonUsersLoad, StringTable.GetString682());
        this.buttonUsersLoad.UseVisualStyleBackColor = true;
        this.buttonUsersLoad.Click += new System.EventHandler(this.buttonUsersLoad_Click);
        // 
        // listViewUsers
        // 
        this.listViewUsers.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnUsers1,
        this.columnUsers2,
        this.columnUsers3,
        this.columnUsers4,
        this.columnUsers5,
        this.columnUsers6,
        this.columnUsers7,
        this.columnUsers8});
        this.listViewUsers.ForeColor = System.Drawing.Color.Black;
        this.listViewUsers.FullRowSelect = true;
        this.listViewUsers.Location = new System.Drawing.Point(6, 6);
        this.listViewUsers.MultiSelect = false;
        this.listViewUsers.Name = StringTable.GetString683();
        this.listViewUsers.Size = new System.Drawing.Size(669, 280);
        this.listViewUsers.TabIndex = 1;
        this.listViewUsers.UseCompatibleStateImageBehavior = false;
        this.listViewUsers.View = System.Windows.Forms.View.Details;
        this.listViewUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewUsers_ColumnClick);
        this.listViewUsers.MouseLeave += new System.EventHandler(this.listViewUsers_ToolTipMouseLeave);
        this.listViewUsers.MouseHover += new System.EventHandler(this.listViewUsers_ToolTipMouseHover);
        // 
        // columnUsers1
        // 
        this.columnUsers1.Text = StringTable.GetString684();
        this.columnUsers1.Width = 64;
        // 
        // columnUsers2
        // 
        this.columnUsers2.Text = StringTable.GetString293();
        this.columnUsers2.Width = 140;
        // 
        // columnUsers3
        // 
        this.columnUsers3.Text = StringTable.GetString162();
        this.columnUsers3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnUsers3.Width = 90;
        // 
        // columnUsers4
        // 
        this.columnUsers4.Text = StringTable.GetString685();
        this.columnUsers4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnUsers4.Width = 54;
        // 
        // columnUsers5
        // 
        this.columnUsers5.Text = StringTable.GetString291();
        this.columnUsers5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnUsers5.Width = 70;
        // 
        // columnUsers6
        // 
        this.columnUsers6.Text = StringTable.GetString686();
        this.columnUsers6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnUsers6.Width = 50;
        // 
        // columnUsers7
        // 
        this.columnUsers7.Text = StringTable.GetString687();
        this.columnUsers7.Width = 120;
        // 
        // columnUsers8
        // 
        this.columnUsers8.Text = StringTable.GetString688();
        this.columnUsers8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnUsers8.Width = 70;
        // 
        // tabPageAttLog
        // 
        this.tabPageAttLog.BackColor = System.Drawing.Color.Transparent;
        this.tabPageAttLog.Controls.Add(this.labelVerifyValue);
        this.tabPageAttLog.Controls.Add(this.labelVerifyCaption);
        this.tabPageAttLog.Controls.Add(this.labelStatusValue);
        this.tabPageAttLog.Controls.Add(this.labelStatusCaption);
        this.tabPageAttLog.Controls.Add(this.labelAttLogNote);
        this.tabPageAttLog.Controls.Add(this.labelAttLogCaption);
        this.tabPageAttLog.Controls.Add(this.listViewAttLog);
        this.tabPageAttLog.Controls.Add(this.buttonAttLogSave);
        this.tabPageAttLog.Controls.Add(this.buttonAttLogLoad);
        this.tabPageAttLog.Location = new System.Drawing.Point(4, 22);
        this.tabPageAttLog.Name = StringTable.GetString689();
        this.tabPageAttLog.Size = new System.Drawing.Size(680, 369);
        this.tabPageAttLog.TabIndex = 4;
        this.tabPageAttLog.Text = StringTable.GetString690();
        // 
        // labelVerifyValue
        // 
        this.labelVerifyValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelVerifyValue.AutoSize = true;
        this.labelVerifyValue.ForeColor = System.Drawing.Color.Black;
        this.labelVerifyValue.Location = new System.Drawing.Point(370, 308);
        this.labelVerifyValue.Name = StringTable.GetString691();
        this.labelVerifyValue.Size = new System.Drawing.Size(0, 13);
        this.labelVerifyValue.TabIndex = 49;
        this.labelVerifyValue.UseMnemonic = false;
        // 
        // labelVerifyCaption
        // 
        this.labelVerifyCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelVerifyCaption.AutoSize = true;
        this.labelVerifyCaption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelVerifyCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelVerifyCaption.Location = new System.Drawing.Point(282, 308);
        this.labelVerifyCaption.Name = StringTable.GetString692();
        this.labelVerifyCaption.Size = new System.Drawing.Size(78, 13);
        this.labelVerifyCaption.TabIndex = 48;
        this.labelVerifyCaption.Text = StringTable.GetString693();
        // 
        // labelStatusValue
        // 
        this.labelStatusValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelStatusValue.AutoSize = true;
        this.labelStatusValue.ForeColor = System.Drawing.Color.Black;
        this.labelStatusValue.Location = new System.Drawing.Point(370, 289);
        this.labelStatusValue.Name = StringTable.GetString694();
        this.labelStatusValue.Size = new System.Drawing.Size(0, 13);
        this.labelStatusValue.TabIndex = 47;
        this.labelStatusValue.UseMnemonic = false;
        // 
        // labelStatusCaption
        // 
        this.labelStatusCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelStatusCaption.AutoSize = true;
        this.labelStatusCaption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelStatusCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelStatusCaption.Location = new System.Drawing.Point(282, 289);
        this.labelStatusCaption.Name = StringTable.GetString695();
        this.labelStatusCaption.Size = new System.Drawing.Size(83, 13);
        this.labelStatusCaption.TabIndex = 46;
        this.labelStatusCaption.Text = StringTable.GetString696();
        // 
        // labelAttLogNote
        // 
        this.labelAttLogNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelAttLogNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelAttLogNote.Location = new System.Drawing.Point(6, 308);
        this.labelAttLogNote.Name = StringTable.GetString697();
        this.labelAttLogNote.Size = new System.Drawing.Size(270, 30);
        this.labelAttLogNote.TabIndex = 30;
        this.labelAttLogNote.Text = StringTable.GetString1216();
        // 
        // labelAttLogCaption
        // 
        this.labelAttLogCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelAttLogCaption.AutoSize = true;
        this.labelAttLogCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelAttLogCaption.Location = new System.Drawing.Point(6, 289);
        this.labelAttLogCaption.Name = StringTable.GetString701();
        this.labelAttLogCaption.Size = new System.Drawing.Size(242, 13);
        this.labelAttLogCaption.TabIndex = 26;
        this.labelAttLogCaption.Text = StringTable.GetString1217();
        // 
        // listViewAttLog
        // 
        this.listViewAttLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewAttLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnAttLog1,
        this.columnAttLog2,
        this.columnAttLog3,
        this.columnAttLog4,
        this.columnAttLog5,
        this.columnAttLog6});
        this.listViewAttLog.ForeColor = System.Drawing.Color.Black;
        this.listViewAttLog.FullRowSelect = true;
        this.listViewAttLog.Location = new System.Drawing.Point(6, 6);
        this.listViewAttLog.MultiSelect = false;
        this.listViewAttLog.Name = StringTable.GetString703();
        this.listViewAttLog.Size = new System.Drawing.Size(669, 280);
        this.listViewAttLog.TabIndex = 24;
        this.listViewAttLog.UseCompatibleStateImageBehavior = false;
        this.listViewAttLog.View = System.Windows.Forms.View.Details;
        this.listViewAttLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewAttLog_ColumnClick);
        this.listViewAttLog.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewAttLog_SelectedIndexChanged);
        this.listViewAttLog.MouseLeave += new System.EventHandler(this.listViewAttLog_ToolTipMouseLeave);
        this.listViewAttLog.MouseHover += new System.EventHandler(this.listViewAttLog_ToolTipMouseHover);
        // 
        // columnAttLog1
        // 
        this.columnAttLog1.Text = StringTable.GetString688();
        this.columnAttLog1.Width = 100;
        // 
        // columnAttLog2
        // 
        this.columnAttLog2.Text = StringTable.GetString704();
        this.columnAttLog2.Width = 160;
        // 
        // columnAttLog3
        // 
        this.columnAttLog3.Text = StringTable.GetString705();
        this.columnAttLog3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnAttLog3.Width = 80;
        // 
        // columnAttLog4
        // 
        this.columnAttLog4.Text = StringTable.GetString706();
        this.columnAttLog4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnAttLog4.Width = 80;
        // 
        // columnAttLog5
        // 
        this.columnAttLog5.Text = StringTable.GetString1218();
        this.columnAttLog5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnAttLog5.Width = 80;
        // 
        // columnAttLog6
        // 
        this.columnAttLog6.Text = StringTable.LookupString1046();
        this.columnAttLog6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnAttLog6.Width = 100;
        // 
        // buttonAttLogSave
        // 
        this.buttonAttLogSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonAttLogSave.ForeColor = System.Drawing.Color.Black;
        this.buttonAttLogSave.Location = new System.Drawing.Point(144, 341);
        this.buttonAttLogSave.Name = StringTable.GetString708();
        this.buttonAttLogSave.Size = new System.Drawing.Size(132, 23);
        this.buttonAttLogSave.TabIndex = 1;
        this.buttonAttLogSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonAttLogSave, StringTable.GetString709());
        this.buttonAttLogSave.UseVisualStyleBackColor = true;
        this.buttonAttLogSave.Click += new System.EventHandler(this.buttonAttLogSave_Click);
        // 
        // buttonAttLogLoad
        // 
        this.buttonAttLogLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonAttLogLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonAttLogLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonAttLogLoad.Name = StringTable.GetString710();
        this.buttonAttLogLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonAttLogLoad.TabIndex = 0;
        this.buttonAttLogLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonAttLogLoad, StringTable.GetString711());
        this.buttonAttLogLoad.UseVisualStyleBackColor = true;
        this.buttonAttLogLoad.Click += new System.EventHandler(this.buttonAttLogLoad_Click);
        // 
        // tabPageTemplate
        // 
        this.tabPageTemplate.BackColor = System.Drawing.Color.Transparent;
        this.tabPageTemplate.Controls.Add(this.labelTemplateNote);
        this.tabPageTemplate.Controls.Add(this.pictureBoxTemplate);
        this.tabPageTemplate.Controls.Add(this.labelTemplateCaption);
        this.tabPageTemplate.Controls.Add(this.buttonTemplateSave);
        this.tabPageTemplate.Controls.Add(this.buttonTemplateLoad);
        this.tabPageTemplate.Controls.Add(this.listViewTemplate);
        this.tabPageTemplate.Location = new System.Drawing.Point(4, 22);
        this.tabPageTemplate.Name = StringTable.GetString712();
        this.tabPageTemplate.Size = new System.Drawing.Size(680, 369);
        this.tabPageTemplate.TabIndex = 2;
        this.tabPageTemplate.Text = StringTable.GetString713();
        // 
        // labelTemplateNote
        // 
        this.labelTemplateNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelTemplateNote.AutoSize = true;
        this.labelTemplateNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelTemplateNote.Location = new System.Drawing.Point(6, 308);
        this.labelTemplateNote.Name = StringTable.GetString714();
        this.labelTemplateNote.Size = new System.Drawing.Size(443, 13);
        this.labelTemplateNote.TabIndex = 31;
        this.labelTemplateNote.Text = StringTable.GetString715();
        // 
        // pictureBoxTemplate
        // 
        this.pictureBoxTemplate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxTemplate.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString716())));
        this.pictureBoxTemplate.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxTemplate.Name = StringTable.GetString717();
        this.pictureBoxTemplate.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxTemplate.TabIndex = 28;
        this.pictureBoxTemplate.TabStop = false;
        // 
        // labelTemplateCaption
        // 
        this.labelTemplateCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelTemplateCaption.AutoSize = true;
        this.labelTemplateCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelTemplateCaption.Location = new System.Drawing.Point(6, 289);
        this.labelTemplateCaption.Name = StringTable.GetString720();
        this.labelTemplateCaption.Size = new System.Drawing.Size(449, 13);
        this.labelTemplateCaption.TabIndex = 27;
        this.labelTemplateCaption.Text = StringTable.GetString721();
        // 
        // buttonTemplateSave
        // 
        this.buttonTemplateSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonTemplateSave.ForeColor = System.Drawing.Color.Black;
        this.buttonTemplateSave.Location = new System.Drawing.Point(144, 341);
        this.buttonTemplateSave.Name = StringTable.CachedText722();
        this.buttonTemplateSave.Size = new System.Drawing.Size(132, 23);
        this.buttonTemplateSave.TabIndex = 1;
        this.buttonTemplateSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonTemplateSave, StringTable.CachedText723());
        this.buttonTemplateSave.UseVisualStyleBackColor = true;
        this.buttonTemplateSave.Click += new System.EventHandler(this.buttonTemplateSave_Click);
        // 
        // buttonTemplateLoad
        // 
        this.buttonTemplateLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonTemplateLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonTemplateLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonTemplateLoad.Name = StringTable.CachedText724();
        this.buttonTemplateLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonTemplateLoad.TabIndex = 0;
        this.buttonTemplateLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonTemplateLoad, StringTable.CachedText725());
        this.buttonTemplateLoad.UseVisualStyleBackColor = true;
        this.buttonTemplateLoad.Click += new System.EventHandler(this.buttonTemplateLoad_Click);
        // 
        // listViewTemplate
        // 
        this.listViewTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewTemplate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnTemplate1,
        this.columnTemplate2,
        this.columnTemplate3,
        this.columnTemplate4,
        this.columnTemplate5});
        this.listViewTemplate.ForeColor = System.Drawing.Color.Black;
        this.listViewTemplate.FullRowSelect = true;
        this.listViewTemplate.Location = new System.Drawing.Point(6, 6);
        this.listViewTemplate.MultiSelect = false;
        this.listViewTemplate.Name = StringTable.CachedText726();
        this.listViewTemplate.Size = new System.Drawing.Size(669, 280);
        this.listViewTemplate.TabIndex = 1;
        this.listViewTemplate.UseCompatibleStateImageBehavior = false;
        this.listViewTemplate.View = System.Windows.Forms.View.Details;
        this.listViewTemplate.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewTemplate_ColumnClick);
        this.listViewTemplate.MouseLeave += new System.EventHandler(this.listViewTemplate_ToolTipMouseLeave);
        this.listViewTemplate.MouseHover += new System.EventHandler(this.listViewTemplate_ToolTipMouseHover);
        // 
        // columnTemplate1
        // 
        this.columnTemplate1.Text = StringTable.GetString270();
        this.columnTemplate1.Width = 53;
        // 
        // columnTemplate2
        // 
        this.columnTemplate2.Text = StringTable.GetString688();
        this.columnTemplate2.Width = 45;
        // 
        // columnTemplate3
        // 
        this.columnTemplate3.Text = StringTable.CachedText727();
        this.columnTemplate3.Width = 72;
        // 
        // columnTemplate4
        // 
        this.columnTemplate4.Text = StringTable.CachedText728();
        this.columnTemplate4.Width = 87;
        // 
        // columnTemplate5
        // 
        this.columnTemplate5.Text = StringTable.CachedText729();
        this.columnTemplate5.Width = 400;
        // 
        // tabPageTemplate10
        // 
        this.tabPageTemplate10.BackColor = System.Drawing.Color.Transparent;
        this.tabPageTemplate10.Controls.Add(this.labelTemplate10Note);
        this.tabPageTemplate10.Controls.Add(this.pictureBoxTemplate10);
        this.tabPageTemplate10.Controls.Add(this.labelTemplate10Caption);
        this.tabPageTemplate10.Controls.Add(this.listViewTemplate10);
        this.tabPageTemplate10.Controls.Add(this.buttonTemplate10Save);
        this.tabPageTemplate10.Controls.Add(this.buttonTemplate10Load);
        this.tabPageTemplate10.Location = new System.Drawing.Point(4, 22);
        this.tabPageTemplate10.Name = StringTable.CachedText730();
        this.tabPageTemplate10.Size = new System.Drawing.Size(680, 369);
        this.tabPageTemplate10.TabIndex = 6;
        this.tabPageTemplate10.Text = StringTable.CachedText731();
        // 
        // labelTemplate10Note
        // 
        this.labelTemplate10Note.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelTemplate10Note.AutoSize = true;
        this.labelTemplate10Note.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelTemplate10Note.Location = new System.Drawing.Point(6, 308);
        this.labelTemplate10Note.Name = StringTable.CachedText732();
        this.labelTemplate10Note.Size = new System.Drawing.Size(449, 13);
        this.labelTemplate10Note.TabIndex = 32;
        this.labelTemplate10Note.Text = StringTable.CachedText733();
        // 
        // pictureBoxTemplate10
        // 
        this.pictureBoxTemplate10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxTemplate10.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText734())));
        this.pictureBoxTemplate10.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxTemplate10.Name = StringTable.CachedText735();
        this.pictureBoxTemplate10.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxTemplate10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxTemplate10.TabIndex = 28;
        this.pictureBoxTemplate10.TabStop = false;
        // 
        // labelTemplate10Caption
        // 
        this.labelTemplate10Caption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelTemplate10Caption.AutoSize = true;
        this.labelTemplate10Caption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelTemplate10Caption.Location = new System.Drawing.Point(6, 289);
        this.labelTemplate10Caption.Name = StringTable.CachedText738();
        this.labelTemplate10Caption.Size = new System.Drawing.Size(461, 13);
        this.labelTemplate10Caption.TabIndex = 27;
        this.labelTemplate10Caption.Text = StringTable.CachedText739();
        // 
        // listViewTemplate10
        // 
        this.listViewTemplate10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewTemplate10.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnTemplate10_1,
        this.columnTemplate10_2,
        this.columnTemplate10_3,
        this.columnTemplate10_4,
        this.columnTemplate10_5});
        this.listViewTemplate10.ForeColor = System.Drawing.Color.Black;
        this.listViewTemplate10.FullRowSelect = true;
        this.listViewTemplate10.Location = new System.Drawing.Point(6, 6);
        this.listViewTemplate10.MultiSelect = false;
        this.listViewTemplate10.Name = StringTable.CachedText740();
        this.listViewTemplate10.Size = new System.Drawing.Size(669, 280);
        this.listViewTemplate10.TabIndex = 13;
        this.listViewTemplate10.UseCompatibleStateImageBehavior = false;
        this.listViewTemplate10.View = System.Windows.Forms.View.Details;
        this.listViewTemplate10.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewTemplate10_ColumnClick);
        this.listViewTemplate10.MouseLeave += new System.EventHandler(this.listViewTemplate10_ToolTipMouseLeave);
        this.listViewTemplate10.MouseHover += new System.EventHandler(this.listViewTemplate10_ToolTipMouseHover);
        // 
        // columnTemplate10_1
        // 
        this.columnTemplate10_1.Text = StringTable.GetString270();
        this.columnTemplate10_1.Width = 53;
        // 
        // columnTemplate10_2
        // 
        this.columnTemplate10_2.Text = StringTable.GetString688();
        this.columnTemplate10_2.Width = 45;
        // 
        // columnTemplate10_3
        // 
        this.columnTemplate10_3.Text = StringTable.CachedText727();
        this.columnTemplate10_3.Width = 72;
        // 
        // columnTemplate10_4
        // 
        this.columnTemplate10_4.Text = StringTable.CachedText741();
        this.columnTemplate10_4.Width = 87;
        // 
        // columnTemplate10_5
        // 
        this.columnTemplate10_5.Text = StringTable.CachedText729();
        this.columnTemplate10_5.Width = 400;
        // 
        // buttonTemplate10Save
        // 
        this.buttonTemplate10Save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonTemplate10Save.ForeColor = System.Drawing.Color.Black;
        this.buttonTemplate10Save.Location = new System.Drawing.Point(144, 341);
        this.buttonTemplate10Save.Name = StringTable.CachedText742();
        this.buttonTemplate10Save.Size = new System.Drawing.Size(132, 23);
        this.buttonTemplate10Save.TabIndex = 1;
        this.buttonTemplate10Save.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonTemplate10Save, StringTable.CachedText743());
        this.buttonTemplate10Save.UseVisualStyleBackColor = true;
        this.buttonTemplate10Save.Click += new System.EventHandler(this.buttonTemplate10Save_Click);
        // 
        // buttonTemplate10Load
        // 
        this.buttonTemplate10Load.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonTemplate10Load.ForeColor = System.Drawing.Color.Black;
        this.buttonTemplate10Load.Location = new System.Drawing.Point(6, 341);
        this.buttonTemplate10Load.Name = StringTable.CachedText744();
        this.buttonTemplate10Load.Size = new System.Drawing.Size(132, 23);
        this.buttonTemplate10Load.TabIndex = 0;
        this.buttonTemplate10Load.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonTemplate10Load, StringTable.CachedText745());
        this.buttonTemplate10Load.UseVisualStyleBackColor = true;
        this.buttonTemplate10Load.Click += new System.EventHandler(this.buttonTemplate10Load_Click);
        // 
        // tabPageSms
        // 
        this.tabPageSms.BackColor = System.Drawing.Color.Transparent;
        this.tabPageSms.Controls.Add(this.labelSmsNote);
        this.tabPageSms.Controls.Add(this.pictureBoxSms);
        this.tabPageSms.Controls.Add(this.labelSmsCaption);
        this.tabPageSms.Controls.Add(this.buttonSmsSave);
        this.tabPageSms.Controls.Add(this.buttonSmsLoad);
        this.tabPageSms.Controls.Add(this.listViewSms);
        this.tabPageSms.Location = new System.Drawing.Point(4, 22);
        this.tabPageSms.Name = StringTable.GetString1219();
        this.tabPageSms.Size = new System.Drawing.Size(680, 369);
        this.tabPageSms.TabIndex = 7;
        this.tabPageSms.Text = StringTable.GetString1220();
        // 
        // labelSmsNote
        // 
        this.labelSmsNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelSmsNote.AutoSize = true;
        this.labelSmsNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelSmsNote.Location = new System.Drawing.Point(6, 308);
        this.labelSmsNote.Name = StringTable.GetString1221();
        this.labelSmsNote.Size = new System.Drawing.Size(421, 13);
        this.labelSmsNote.TabIndex = 58;
        this.labelSmsNote.Text = StringTable.GetString1222();
        // 
        // pictureBoxSms
        // 
        this.pictureBoxSms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxSms.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.CachedText750())));
        this.pictureBoxSms.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxSms.Name = StringTable.CachedText751();
        this.pictureBoxSms.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxSms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxSms.TabIndex = 39;
        this.pictureBoxSms.TabStop = false;
        // 
        // labelSmsCaption
        // 
        this.labelSmsCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelSmsCaption.AutoSize = true;
        this.labelSmsCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelSmsCaption.Location = new System.Drawing.Point(6, 289);
        this.labelSmsCaption.Name = StringTable.GetString1223();
        this.labelSmsCaption.Size = new System.Drawing.Size(229, 13);
        this.labelSmsCaption.TabIndex = 38;
        this.labelSmsCaption.Text = StringTable.GetString1224();
        // 
        // buttonSmsSave
        // 
        this.buttonSmsSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonSmsSave.ForeColor = System.Drawing.Color.Black;
        this.buttonSmsSave.Location = new System.Drawing.Point(144, 341);
        this.buttonSmsSave.Name = StringTable.GetString1225();
        this.buttonSmsSave.Size = new System.Drawing.Size(132, 23);
        this.buttonSmsSave.TabIndex = 1;
        this.buttonSmsSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonSmsSave, StringTable.GetString1226());
        this.buttonSmsSave.UseVisualStyleBackColor = true;
        this.buttonSmsSave.Click += new System.EventHandler(this.buttonSmsSave_Click);
        // 
        // buttonSmsLoad
        // 
        this.buttonSmsLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonSmsLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonSmsLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonSmsLoad.Name = StringTable.GetString1227();
        this.buttonSmsLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonSmsLoad.TabIndex = 0;
        this.buttonSmsLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonSmsLoad, StringTable.GetString1228());
        this.buttonSmsLoad.UseVisualStyleBackColor = true;
        this.buttonSmsLoad.Click += new System.EventHandler(this.buttonSmsLoad_Click);
        // 
        // listViewSms
        // 
        this.listViewSms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewSms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnSms1,
        this.columnSms2,
        this.columnSms3,
        this.columnSms4,
        this.columnSms5,
        this.columnSms6});
        this.listViewSms.ForeColor = System.Drawing.Color.Black;
        this.listViewSms.FullRowSelect = true;
        this.listViewSms.Location = new System.Drawing.Point(6, 6);
        this.listViewSms.MultiSelect = false;
        this.listViewSms.Name = StringTable.GetString1229();
        this.listViewSms.Size = new System.Drawing.Size(669, 280);
        this.listViewSms.TabIndex = 35;
        this.listViewSms.UseCompatibleStateImageBehavior = false;
        this.listViewSms.View = System.Windows.Forms.View.Details;
        this.listViewSms.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewSms_ColumnClick);
        this.listViewSms.MouseLeave += new System.EventHandler(this.listViewSms_ToolTipMouseLeave);
        this.listViewSms.MouseHover += new System.EventHandler(this.listViewSms_ToolTipMouseHover);
        // 
        // columnSms1
        // 
        this.columnSms1.Text = StringTable.GetString1230();
        this.columnSms1.Width = 55;
        // 
        // columnSms2
        // 
        this.columnSms2.Text = StringTable.GetString1198();
        this.columnSms2.Width = 50;
        // 
        // columnSms3
        // 
        this.columnSms3.Text = StringTable.GetString1231();
        this.columnSms3.Width = 97;
        // 
        // columnSms4
        // 
        this.columnSms4.Text = StringTable.CachedText758();
        this.columnSms4.Width = 82;
        // 
        // columnSms5
        // 
        this.columnSms5.Text = StringTable.LookupString1137();
        this.columnSms5.Width = 139;
        // 
        // columnSms6
        // 
        this.columnSms6.Text = StringTable.GetString1232();
        this.columnSms6.Width = 230;
        // 
        // tabPageUserSms
        // 
        this.tabPageUserSms.BackColor = System.Drawing.Color.Transparent;
        this.tabPageUserSms.Controls.Add(this.labelUserSmsNote);
        this.tabPageUserSms.Controls.Add(this.pictureBoxUserSms);
        this.tabPageUserSms.Controls.Add(this.labelUserSmsCaption);
        this.tabPageUserSms.Controls.Add(this.buttonUserSmsSave);
        this.tabPageUserSms.Controls.Add(this.buttonUserSmsLoad);
        this.tabPageUserSms.Controls.Add(this.listViewUserSms);
        this.tabPageUserSms.Location = new System.Drawing.Point(4, 22);
        this.tabPageUserSms.Name = StringTable.GetString1233();
        this.tabPageUserSms.Size = new System.Drawing.Size(680, 369);
        this.tabPageUserSms.TabIndex = 8;
        this.tabPageUserSms.Text = StringTable.GetString1234();
        // 
        // labelUserSmsNote
        // 
        this.labelUserSmsNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelUserSmsNote.AutoSize = true;
        this.labelUserSmsNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelUserSmsNote.Location = new System.Drawing.Point(6, 308);
        this.labelUserSmsNote.Name = StringTable.GetString1235();
        this.labelUserSmsNote.Size = new System.Drawing.Size(430, 13);
        this.labelUserSmsNote.TabIndex = 57;
        this.labelUserSmsNote.Text = StringTable.GetString1236();
        // 
        // pictureBoxUserSms
        // 
        this.pictureBoxUserSms.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxUserSms.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString1237())));
        this.pictureBoxUserSms.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxUserSms.Name = StringTable.LookupString1190();
        this.pictureBoxUserSms.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxUserSms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxUserSms.TabIndex = 41;
        this.pictureBoxUserSms.TabStop = false;
        // 
        // labelUserSmsCaption
        // 
        this.labelUserSmsCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelUserSmsCaption.AutoSize = true;
        this.labelUserSmsCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelUserSmsCaption.Location = new System.Drawing.Point(6, 289);
        this.labelUserSmsCaption.Name = StringTable.LookupString1191();
        this.labelUserSmsCaption.Size = new System.Drawing.Size(389, 13);
        this.labelUserSmsCaption.TabIndex = 40;
        this.labelUserSmsCaption.Text = StringTable.LookupString1192();
        // 
        // buttonUserSmsSave
        // 
        this.buttonUserSmsSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonUserSmsSave.ForeColor = System.Drawing.Color.Black;
        this.buttonUserSmsSave.Location = new System.Drawing.Point(144, 341);
        this.buttonUserSmsSave.Name = StringTable.LookupString1193();
        this.buttonUserSmsSave.Size = new System.Drawing.Size(132, 23);
        this.buttonUserSmsSave.TabIndex = 1;
        this.buttonUserSmsSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonUserSmsSave, StringTable.LookupString1194());
        this.buttonUserSmsSave.UseVisualStyleBackColor = true;
        this.buttonUserSmsSave.Click += new System.EventHandler(this.buttonUserSmsSave_Click);
        // 
        // buttonUserSmsLoad
        // 
        this.buttonUserSmsLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonUserSmsLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonUserSmsLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonUserSmsLoad.Name = StringTable.LookupString1195();
        this.buttonUserSmsLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonUserSmsLoad.TabIndex = 0;
        this.buttonUserSmsLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonUserSmsLoad, StringTable.LookupString1196());
        this.buttonUserSmsLoad.UseVisualStyleBackColor = true;
        this.buttonUserSmsLoad.Click += new System.EventHandler(this.buttonUserSmsLoad_Click);
        // 
        // listViewUserSms
        // 
        this.listViewUserSms.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewUserSms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnUserSms1,
        this.columnUserSms2});
        this.listViewUserSms.ForeColor = System.Drawing.Color.Black;
        this.listViewUserSms.FullRowSelect = true;
        this.listViewUserSms.Location = new System.Drawing.Point(210, 6);
        this.listViewUserSms.MultiSelect = false;
        this.listViewUserSms.Name = StringTable.LookupString1197();
        this.listViewUserSms.Size = new System.Drawing.Size(265, 280);
        this.listViewUserSms.TabIndex = 37;
        this.listViewUserSms.UseCompatibleStateImageBehavior = false;
        this.listViewUserSms.View = System.Windows.Forms.View.Details;
        this.listViewUserSms.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewUserSms_ColumnClick);
        this.listViewUserSms.MouseLeave += new System.EventHandler(this.listViewUserSms_ToolTipMouseLeave);
        this.listViewUserSms.MouseHover += new System.EventHandler(this.listViewUserSms_ToolTipMouseHover);
        // 
        // columnUserSms1
        // 
        this.columnUserSms1.Text = StringTable.GetString688();
        this.columnUserSms1.Width = 120;
        // 
        // columnUserSms2
        // 
        this.columnUserSms2.Text = StringTable.GetString1198();
        // 
        // tabPageOpLog
        // 
        this.tabPageOpLog.BackColor = System.Drawing.Color.Transparent;
        this.tabPageOpLog.Controls.Add(this.labelOpLogNote);
        this.tabPageOpLog.Controls.Add(this.labelParam4Value);
        this.tabPageOpLog.Controls.Add(this.labelParam4Caption);
        this.tabPageOpLog.Controls.Add(this.labelParam3Value);
        this.tabPageOpLog.Controls.Add(this.labelParam3Caption);
        this.tabPageOpLog.Controls.Add(this.labelParam2Value);
        this.tabPageOpLog.Controls.Add(this.labelParam2Caption);
        this.tabPageOpLog.Controls.Add(this.labelParam1Value);
        this.tabPageOpLog.Controls.Add(this.labelParam1Caption);
        this.tabPageOpLog.Controls.Add(this.labelOperationValue);
        this.tabPageOpLog.Controls.Add(this.labelOperationCaption);
        this.tabPageOpLog.Controls.Add(this.labelOpLogCaption);
        this.tabPageOpLog.Controls.Add(this.listViewOpLog);
        this.tabPageOpLog.Controls.Add(this.buttonOpLogSave);
        this.tabPageOpLog.Controls.Add(this.buttonOpLogLoad);
        this.tabPageOpLog.Location = new System.Drawing.Point(4, 22);
        this.tabPageOpLog.Name = StringTable.CachedText766();
        this.tabPageOpLog.Size = new System.Drawing.Size(680, 369);
        this.tabPageOpLog.TabIndex = 9;
        this.tabPageOpLog.Text = StringTable.CachedText767();
        // 
        // labelOpLogNote
        // 
        this.labelOpLogNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelOpLogNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelOpLogNote.Location = new System.Drawing.Point(6, 294);
        this.labelOpLogNote.Name = StringTable.CachedText768();
        this.labelOpLogNote.Size = new System.Drawing.Size(270, 32);
        this.labelOpLogNote.TabIndex = 56;
        this.labelOpLogNote.Text = StringTable.GetString1199();
        // 
        // labelParam4Value
        // 
        this.labelParam4Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam4Value.AutoSize = true;
        this.labelParam4Value.ForeColor = System.Drawing.Color.Black;
        this.labelParam4Value.Location = new System.Drawing.Point(334, 349);
        this.labelParam4Value.Name = StringTable.CachedText771();
        this.labelParam4Value.Size = new System.Drawing.Size(0, 13);
        this.labelParam4Value.TabIndex = 55;
        this.labelParam4Value.UseMnemonic = false;
        // 
        // labelParam4Caption
        // 
        this.labelParam4Caption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam4Caption.AutoSize = true;
        this.labelParam4Caption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelParam4Caption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelParam4Caption.Location = new System.Drawing.Point(278, 349);
        this.labelParam4Caption.Name = StringTable.CachedText772();
        this.labelParam4Caption.Size = new System.Drawing.Size(57, 13);
        this.labelParam4Caption.TabIndex = 54;
        this.labelParam4Caption.Text = StringTable.CachedText773();
        // 
        // labelParam3Value
        // 
        this.labelParam3Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam3Value.AutoSize = true;
        this.labelParam3Value.ForeColor = System.Drawing.Color.Black;
        this.labelParam3Value.Location = new System.Drawing.Point(334, 332);
        this.labelParam3Value.Name = StringTable.CachedText774();
        this.labelParam3Value.Size = new System.Drawing.Size(0, 13);
        this.labelParam3Value.TabIndex = 53;
        this.labelParam3Value.UseMnemonic = false;
        // 
        // labelParam3Caption
        // 
        this.labelParam3Caption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam3Caption.AutoSize = true;
        this.labelParam3Caption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelParam3Caption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelParam3Caption.Location = new System.Drawing.Point(278, 332);
        this.labelParam3Caption.Name = StringTable.CachedText775();
        this.labelParam3Caption.Size = new System.Drawing.Size(57, 13);
        this.labelParam3Caption.TabIndex = 52;
        this.labelParam3Caption.Text = StringTable.CachedText776();
        // 
        // labelParam2Value
        // 
        this.labelParam2Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam2Value.AutoSize = true;
        this.labelParam2Value.ForeColor = System.Drawing.Color.Black;
        this.labelParam2Value.Location = new System.Drawing.Point(334, 313);
        this.labelParam2Value.Name = StringTable.CachedText777();
        this.labelParam2Value.Size = new System.Drawing.Size(0, 13);
        this.labelParam2Value.TabIndex = 51;
        this.labelParam2Value.UseMnemonic = false;
        // 
        // labelParam2Caption
        // 
        this.labelParam2Caption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam2Caption.AutoSize = true;
        this.labelParam2Caption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelParam2Caption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelParam2Caption.Location = new System.Drawing.Point(278, 313);
        this.labelParam2Caption.Name = StringTable.GetString646();
        this.labelParam2Caption.Size = new System.Drawing.Size(57, 13);
        this.labelParam2Caption.TabIndex = 50;
        this.labelParam2Caption.Text = StringTable.GetString647();
        // 
        // labelParam1Value
        // 
        this.labelParam1Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam1Value.AutoSize = true;
        this.labelParam1Value.ForeColor = System.Drawing.Color.Black;
        this.labelParam1Value.Location = new System.Drawing.Point(334, 294);
        this.labelParam1Value.Name = StringTable.GetString648();
        this.labelParam1Value.Size = new System.Drawing.Size(0, 13);
        this.labelParam1Value.TabIndex = 49;
        this.labelParam1Value.UseMnemonic = false;
        // 
        // labelParam1Caption
        // 
        this.labelParam1Caption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelParam1Caption.AutoSize = true;
        this.labelParam1Caption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelParam1Caption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelParam1Caption.Location = new System.Drawing.Point(278, 294);
        this.labelParam1Caption.Name = StringTable.GetString649();
        this.labelParam1Caption.Size = new System.Drawing.Size(57, 13);
        this.labelParam1Caption.TabIndex = 48;
        this.labelParam1Caption.Text = StringTable.GetString650();
        // 
        // labelOperationValue
        // 
        this.labelOperationValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelOperationValue.AutoSize = true;
        this.labelOperationValue.ForeColor = System.Drawing.Color.Black;
        this.labelOperationValue.Location = new System.Drawing.Point(363, 274);
        this.labelOperationValue.Name = StringTable.GetString651();
        this.labelOperationValue.Size = new System.Drawing.Size(0, 13);
        this.labelOperationValue.TabIndex = 47;
        this.labelOperationValue.UseMnemonic = false;
        // 
        // labelOperationCaption
        // 
        this.labelOperationCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelOperationCaption.AutoSize = true;
        this.labelOperationCaption.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelOperationCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelOperationCaption.Location = new System.Drawing.Point(278, 274);
        this.labelOperationCaption.Name = StringTable.GetString652();
        this.labelOperationCaption.Size = new System.Drawing.Size(83, 13);
        this.labelOperationCaption.TabIndex = 46;
        this.labelOperationCaption.Text = StringTable.GetString653();
        // 
        // labelOpLogCaption
        // 
        this.labelOpLogCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelOpLogCaption.AutoSize = true;
        this.labelOpLogCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelOpLogCaption.Location = new System.Drawing.Point(6, 269);
        this.labelOpLogCaption.Name = StringTable.GetString654();
        this.labelOpLogCaption.Size = new System.Drawing.Size(233, 13);
        this.labelOpLogCaption.TabIndex = 31;
        this.labelOpLogCaption.Text = StringTable.GetString655();
        // 
        // listViewOpLog
        // 
        this.listViewOpLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewOpLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnOpLog1,
        this.columnOpLog2,
        this.columnOpLog3,
        this.columnOpLog4,
        this.columnOpLog5,
        this.columnOpLog6,
        this.columnOpLog7,
        this.columnOpLog8});
        this.listViewOpLog.ForeColor = System.Drawing.Color.Black;
        this.listViewOpLog.FullRowSelect = true;
        this.listViewOpLog.Location = new System.Drawing.Point(6, 6);
        this.listViewOpLog.MultiSelect = false;
        this.listViewOpLog.Name = StringTable.GetString656();
        this.listViewOpLog.Size = new System.Drawing.Size(669, 260);
        this.listViewOpLog.TabIndex = 30;
        this.listViewOpLog.UseCompatibleStateImageBehavior = false;
        this.listViewOpLog.View = System.Windows.Forms.View.Details;
        this.listViewOpLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewOpLog_ColumnClick);
        this.listViewOpLog.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewOpLog_SelectedIndexChanged);
        this.listViewOpLog.MouseLeave += new System.EventHandler(this.listViewOpLog_ToolTipMouseLeave);
        this.listViewOpLog.MouseHover += new System.EventHandler(this.listViewOpLog_ToolTipMouseHover);
        // 
        // columnOpLog1
        // 
        this.columnOpLog1.Text = StringTable.GetString657();
        this.columnOpLog1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog1.Width = 80;
        // 
        // columnOpLog2
        // 
        this.columnOpLog2.Text = StringTable.GetString658();
        this.columnOpLog2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog2.Width = 120;
        // 
        // columnOpLog3
        // 
        this.columnOpLog3.Text = StringTable.GetString659();
        this.columnOpLog3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog3.Width = 80;
        // 
        // columnOpLog4
        // 
        this.columnOpLog4.Text = StringTable.GetString660();
        this.columnOpLog4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog4.Width = 54;
        // 
        // columnOpLog5
        // 
        this.columnOpLog5.Text = StringTable.GetString661();
        this.columnOpLog5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog5.Width = 54;
        // 
        // columnOpLog6
        // 
        this.columnOpLog6.Text = StringTable.GetString662();
        this.columnOpLog6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog6.Width = 54;
        // 
        // columnOpLog7
        // 
        this.columnOpLog7.Text = StringTable.GetString663();
        this.columnOpLog7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnOpLog7.Width = 54;
        // 
        // columnOpLog8
        // 
        this.columnOpLog8.Text = StringTable.GetString584();
        this.columnOpLog8.Width = 140;
        // 
        // buttonOpLogSave
        // 
        this.buttonOpLogSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonOpLogSave.ForeColor = System.Drawing.Color.Black;
        this.buttonOpLogSave.Location = new System.Drawing.Point(144, 341);
        this.buttonOpLogSave.Name = StringTable.GetString664();
        this.buttonOpLogSave.Size = new System.Drawing.Size(132, 23);
        this.buttonOpLogSave.TabIndex = 1;
        this.buttonOpLogSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonOpLogSave, StringTable.GetString1200());
        this.buttonOpLogSave.UseVisualStyleBackColor = true;
        this.buttonOpLogSave.Click += new System.EventHandler(this.buttonOpLogSave_Click);
        // 
        // buttonOpLogLoad
        // 
        this.buttonOpLogLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonOpLogLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonOpLogLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonOpLogLoad.Name = StringTable.GetString666();
        this.buttonOpLogLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonOpLogLoad.TabIndex = 0;
        this.buttonOpLogLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonOpLogLoad, StringTable.GetString1201());
        this.buttonOpLogLoad.UseVisualStyleBackColor = true;
        this.buttonOpLogLoad.Click += new System.EventHandler(this.buttonOpLogLoad_Click);
        // 
        // tabPageWorkCode
        // 
        this.tabPageWorkCode.BackColor = System.Drawing.Color.Transparent;
        this.tabPageWorkCode.Controls.Add(this.labelWorkCodeNote);
        this.tabPageWorkCode.Controls.Add(this.pictureBoxWorkCode);
        this.tabPageWorkCode.Controls.Add(this.labelWorkCodeCaption);
        this.tabPageWorkCode.Controls.Add(this.buttonWorkCodeSave);
        this.tabPageWorkCode.Controls.Add(this.buttonWorkCodeLoad);
        this.tabPageWorkCode.Controls.Add(this.listViewWorkCode);
        this.tabPageWorkCode.Location = new System.Drawing.Point(4, 22);
        this.tabPageWorkCode.Name = StringTable.GetString1202();
        this.tabPageWorkCode.Size = new System.Drawing.Size(680, 369);
        this.tabPageWorkCode.TabIndex = 10;
        this.tabPageWorkCode.Text = StringTable.GetString505();
        // 
        // labelWorkCodeNote
        // 
        this.labelWorkCodeNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelWorkCodeNote.AutoSize = true;
        this.labelWorkCodeNote.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelWorkCodeNote.Location = new System.Drawing.Point(6, 308);
        this.labelWorkCodeNote.Name = StringTable.GetString1203();
        this.labelWorkCodeNote.Size = new System.Drawing.Size(450, 13);
        this.labelWorkCodeNote.TabIndex = 62;
        this.labelWorkCodeNote.Text = StringTable.GetString1204();
        // 
        // pictureBoxWorkCode
        // 
        this.pictureBoxWorkCode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxWorkCode.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString1205())));
        this.pictureBoxWorkCode.Location = new System.Drawing.Point(513, 308);
        this.pictureBoxWorkCode.Name = StringTable.GetString1206();
        this.pictureBoxWorkCode.Size = new System.Drawing.Size(162, 50);
        this.pictureBoxWorkCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxWorkCode.TabIndex = 61;
        this.pictureBoxWorkCode.TabStop = false;
        // 
        // labelWorkCodeCaption
        // 
        this.labelWorkCodeCaption.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.labelWorkCodeCaption.AutoSize = true;
        this.labelWorkCodeCaption.ForeColor = System.Drawing.Color.MidnightBlue;
        this.labelWorkCodeCaption.Location = new System.Drawing.Point(6, 289);
        this.labelWorkCodeCaption.Name = StringTable.GetString1207();
        this.labelWorkCodeCaption.Size = new System.Drawing.Size(301, 13);
        this.labelWorkCodeCaption.TabIndex = 60;
        this.labelWorkCodeCaption.Text = StringTable.GetString1208();
        // 
        // buttonWorkCodeSave
        // 
        this.buttonWorkCodeSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonWorkCodeSave.ForeColor = System.Drawing.Color.Black;
        this.buttonWorkCodeSave.Location = new System.Drawing.Point(144, 341);
        this.buttonWorkCodeSave.Name = StringTable.GetString1209();
        this.buttonWorkCodeSave.Size = new System.Drawing.Size(132, 23);
        this.buttonWorkCodeSave.TabIndex = 1;
        this.buttonWorkCodeSave.Text = StringTable.GetString665();
        this.Comm_tooltip.SetToolTip(this.buttonWorkCodeSave, StringTable.LookupString1194());
        this.buttonWorkCodeSave.UseVisualStyleBackColor = true;
        this.buttonWorkCodeSave.Click += new System.EventHandler(this.buttonWorkCodeSave_Click);
        // 
        // buttonWorkCodeLoad
        // 
        this.buttonWorkCodeLoad.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonWorkCodeLoad.ForeColor = System.Drawing.Color.Black;
        this.buttonWorkCodeLoad.Location = new System.Drawing.Point(6, 341);
        this.buttonWorkCodeLoad.Name = StringTable.GetString1210();
        this.buttonWorkCodeLoad.Size = new System.Drawing.Size(132, 23);
        this.buttonWorkCodeLoad.TabIndex = 0;
        this.buttonWorkCodeLoad.Text = StringTable.GetString667();
        this.Comm_tooltip.SetToolTip(this.buttonWorkCodeLoad, StringTable.LookupString1196());
        this.buttonWorkCodeLoad.UseVisualStyleBackColor = true;
        this.buttonWorkCodeLoad.Click += new System.EventHandler(this.buttonWorkCodeLoad_Click);
        // 
        // listViewWorkCode
        // 
        this.listViewWorkCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listViewWorkCode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnWorkCode1,
        this.columnWorkCode2,
        this.columnWorkCode3});
        this.listViewWorkCode.ForeColor = System.Drawing.Color.Black;
        this.listViewWorkCode.FullRowSelect = true;
        this.listViewWorkCode.Location = new System.Drawing.Point(180, 6);
        this.listViewWorkCode.MultiSelect = false;
        this.listViewWorkCode.Name = StringTable.GetString1211();
        this.listViewWorkCode.Size = new System.Drawing.Size(320, 280);
        this.listViewWorkCode.TabIndex = 38;
        this.listViewWorkCode.UseCompatibleStateImageBehavior = false;
        this.listViewWorkCode.View = System.Windows.Forms.View.Details;
        this.listViewWorkCode.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewWorkCode_ColumnClick);
        this.listViewWorkCode.MouseLeave += new System.EventHandler(this.listViewWorkCode_ToolTipMouseLeave);
        this.listViewWorkCode.MouseHover += new System.EventHandler(this.listViewWorkCode_ToolTipMouseHover);
        // 
        // columnWorkCode1
        // 
        this.columnWorkCode1.Text = StringTable.GetString1212();
        this.columnWorkCode1.Width = 80;
        // 
        // columnWorkCode2
        // 
        this.columnWorkCode2.Text = StringTable.GetString1213();
        this.columnWorkCode2.Width = 200;
        // 
        // columnWorkCode3
        // 
        this.columnWorkCode3.Text = StringTable.GetString688();
        this.columnWorkCode3.Width = 0;
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.FileName = StringTable.GetString1214();
        // 
        // pictureBoxHeader
        // 
        this.pictureBoxHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBoxHeader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.pictureBoxHeader.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.pictureBoxHeader.Location = new System.Drawing.Point(0, 0);
        this.pictureBoxHeader.Name = StringTable.GetString82();
        this.pictureBoxHeader.Size = new System.Drawing.Size(729, 30);
        this.pictureBoxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBoxHeader.TabIndex = 1;
        this.pictureBoxHeader.TabStop = false;
        // 
        // Comm_tooltip
        // 
        this.Comm_tooltip.ToolTipTitle = StringTable.GetString169();
        // 
        // button5
        // 
        this.button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.button5.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button5.ForeColor = System.Drawing.Color.Black;
        this.button5.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.button5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button5.Location = new System.Drawing.Point(628, 465);
        this.button5.Name = StringTable.GetString173();
        this.button5.Size = new System.Drawing.Size(75, 23);
        this.button5.TabIndex = 2;
        this.button5.Text = StringTable.GetString174();
        this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // DeviceToolForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(729, 494);
        this.Controls.Add(this.button5);
        this.Controls.Add(this.pictureBoxHeader);
        this.Controls.Add(this.groupBox1);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.GetString1215();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString669();
        this.groupBox1.ResumeLayout(false);
        this.tabControl1.ResumeLayout(false);
        this.tabPageUsers.ResumeLayout(false);
        this.tabPageUsers.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsers)).EndInit();
        this.tabPageAttLog.ResumeLayout(false);
        this.tabPageAttLog.PerformLayout();
        this.tabPageTemplate.ResumeLayout(false);
        this.tabPageTemplate.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplate)).EndInit();
        this.tabPageTemplate10.ResumeLayout(false);
        this.tabPageTemplate10.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTemplate10)).EndInit();
        this.tabPageSms.ResumeLayout(false);
        this.tabPageSms.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSms)).EndInit();
        this.tabPageUserSms.ResumeLayout(false);
        this.tabPageUserSms.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserSms)).EndInit();
        this.tabPageOpLog.ResumeLayout(false);
        this.tabPageOpLog.PerformLayout();
        this.tabPageWorkCode.ResumeLayout(false);
        this.tabPageWorkCode.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkCode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region Constructors
    /// <summary>
    /// Order matters here. startEffects hides and animates controls, and sortListview attaches
    /// sorters to the lists, so both need the controls InitializeComponent creates.
    /// </summary>
    public DeviceToolForm()
    {
        InitializeComponent();
        startEffects();
        sortListview();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so every page exists before one is removed.
    /// </summary>
    public DeviceToolForm(int TFT_Type) : this()
    {
        // Only the value 1 changes the layout; any other value leaves all eight pages in place.
        if (TFT_Type == 1)
        {
            // Index 1 is the second page added in InitializeComponent, the attendance log page.
            // The pages after it shift down by one.
            this.tabControl1.TabPages.RemoveAt(1);
        }
    }
    #endregion

    #region File Methods

    /// <summary>
    /// Reads a user file of 72-byte records into listViewUsers, one row per record, using the
    /// column order that buttonUsersSave_Click expects.
    /// </summary>
    private void buttonUsersLoad_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        Byte[] m_Byte = null;
        int iPIN = 0;
        int iPrivilege = 0;
        string strName = "";
        string strPassword = "";
        int iCardNumber = 0;
        int iGroup = 0;
        string strTimeZones = "";
        string strUserID = "";

        // The list is emptied before the dialog opens, so cancelling leaves this tab empty.
        listViewUsers.Items.Clear();
        openFileDialog1.Filter = "Users Info Logs|user.dat|All Dat Files|*.dat";
        openFileDialog1.FileName = "user.dat";

        // Cancelling the dialog ends the handler without touching the file system.
        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        // The stream is used only to get the file length; the bytes themselves come from
        // ReadAllBytes. The stream is closed as soon as the length is known.
        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // The length must be a whole number of 72-byte records. For example, 144 bytes give 2
        // records, while 100 bytes leave a remainder of 28 and trigger the error message. An empty
        // file passes the check and yields no rows.
        if (nLength % 72 != 0)
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            return;
        }
        // The record count; the loop below reads exactly this many records, so no partial record
        // remains.
        Int32 i = nLength / 72;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] bt = new byte[72];

            // Copies record j from offset j × 72; for example, the third record (j = 2) spans
            // bytes 144 to 215.
            for (int m = 0; m < 72; m++) bt[m] = m_Byte[j * 72 + m];
            // The decoder returns all eight fields at once. They are shown in a different order
            // from their out parameters, so the row layout is fixed by the Add calls below, not by
            // the decoder.
            commu.DecodeRecord(bt, out iPIN, out iPrivilege, out strPassword, out strName, out iCardNumber, out iGroup, out strTimeZones, out strUserID);

            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();

            // Column order: user ID, name, card number, privilege, password, group, time zones,
            // PIN. The save handler reads the same indices 0 to 7.
            lvItems.Text = strUserID;
            lvItems.SubItems.Add(strName);
            lvItems.SubItems.Add(iCardNumber.ToString());
            lvItems.SubItems.Add(iPrivilege.ToString());
            lvItems.SubItems.Add(strPassword);
            lvItems.SubItems.Add(iGroup.ToString());
            lvItems.SubItems.Add(strTimeZones);
            lvItems.SubItems.Add(iPIN.ToString());

            listViewUsers.Items.Add(lvItems);
            bt = null;
        }
    }

    /// <summary>
    /// Rebuilds a user file from the rows in their current display order. Each row is encoded into
    /// a 72-byte record and the records are packed back to back.
    /// </summary>
    private void buttonUsersSave_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString1238();
        saveFileDialog1.FileName = StringTable.GetString629();
        int count = listViewUsers.Items.Count;
        // Sized for the rows present before the dialog opens. Zero rows give an empty array, and
        // saving then writes an empty file.
        byte[] data = new byte[count * 72];

        // Cancelling the dialog ends the handler before any row is parsed or any file is written.
        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            string strUserID = listViewUsers.Items[j].SubItems[0].Text.Trim();
            string strName = listViewUsers.Items[j].SubItems[1].Text.Trim();
            // Convert.ToInt32 throws FormatException on text that is not a number. Because the
            // file is written only after the loop, a bad row stops the save before anything
            // reaches disk.
            int iCardNumber = Convert.ToInt32(listViewUsers.Items[j].SubItems[2].Text.Trim());
            int iPrivilege = Convert.ToInt32(listViewUsers.Items[j].SubItems[3].Text.Trim());
            string strPassword = listViewUsers.Items[j].SubItems[4].Text.Trim();
            int iGroup = Convert.ToInt32(listViewUsers.Items[j].SubItems[5].Text.Trim());
            string strTimeZones = listViewUsers.Items[j].SubItems[6].Text.Trim();
            int iPIN = Convert.ToInt32(listViewUsers.Items[j].SubItems[7].Text.Trim());

            byte[] bt;
            // EncodeRecord takes its arguments in the order decoded on load, PIN first, which
            // differs from the column order read above.
            commu.EncodeRecord(out bt, iPIN, iPrivilege, strPassword, strName, iCardNumber, iGroup, strTimeZones, strUserID);
            // Takes the first 72 bytes of the encoded record, so the encoder must return at least
            // that many.
            Array.Copy(bt, 0, data, offset, 72);
            offset += 72;
        }

        // The whole file is written in one call, replacing any existing file of that name.
        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, data);
    }

    /// <summary>
    /// Reads a text attendance log, one CR LF-terminated line per record, into listViewAttLog with
    /// six columns.
    /// </summary>
    private void buttonAttLogLoad_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        Byte[] m_Byte = null;
        string strPIN = "";
        string strVerify = "";
        string strDateTime = "";
        string strMachineNumber = "";
        string strStatus = "";
        string strWorkCode = "";

        // Unlike the other loaders, this one clears the list only after the dialog and the read,
        // so cancelling keeps the rows already shown.
        openFileDialog1.Filter = "Attendance Logs|attlog.dat|All Dat Files|*.dat";
        openFileDialog1.FileName = "attlog.dat";

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // A final line with no CR LF is given one so that it ends like every other line.
        if (nLength > 0 && (nLength < 2 || m_Byte[nLength - 2] != 13 || m_Byte[nLength - 1] != 10))
        {
            // For example, a 50-byte file whose last line lacks a terminator gets bytes 50 and 51
            // set to CR and LF, and nLength becomes 52. An empty file skips this step and produces
            // no rows.
            Array.Resize(ref m_Byte, nLength + 2);
            m_Byte[nLength] = 13;
            m_Byte[nLength + 1] = 10;
            nLength += 2;
        }

        // The list is cleared only once a file has been read, right before it is refilled.
        listViewAttLog.Items.Clear();
        // The offset where the current line begins. It moves forward only at a CR LF pair, so a
        // lone CR stays inside its line.
        int start = 0;
        for (int i = 0; i < nLength; i++)
        {
            // A record ends at a CR LF pair (bytes 13 and 10), and the pair stays part of the line
            // handed to ParseTabLine. A CR in the last byte is not read past.
            if (m_Byte[i] == 13 && i + 1 < nLength && m_Byte[i + 1] == 10)
            {
                // Counts from start through the LF. For example, with start 0 and CR at index 20,
                // the line is 22 bytes long and the next line starts at 22.
                int lineLength = i + 1 + 1 - start;
                byte[] line = new byte[lineLength];
                Array.Copy(m_Byte, start, line, 0, lineLength);
                // ParseTabLine receives the line and its length and returns six fields, which
                // become the six columns in this order.
                commu.ParseTabLine(line, lineLength, out strPIN, out strDateTime, out strMachineNumber, out strStatus, out strVerify, out strWorkCode);

                System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
                lvItems.Text = strPIN;
                lvItems.SubItems.Add(strDateTime);
                lvItems.SubItems.Add(strMachineNumber);
                lvItems.SubItems.Add(strStatus);
                lvItems.SubItems.Add(strVerify);
                lvItems.SubItems.Add(strWorkCode);
                listViewAttLog.Items.Add(lvItems);
                line = null;
                // A final line with no terminator was given a CR LF after reading, so it is kept.
                start += lineLength;
            }
        }
    }

    /// <summary>
    /// Writes the attendance rows back as lines, in their current display order, with one
    /// FormatTabLine call per row.
    /// </summary>
    private void buttonAttLogSave_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        int count = listViewAttLog.Items.Count;
        int total = 0;
        // 41943040 bytes is 40 × 1024 × 1024. All formatted lines together must fit here, because
        // Array.Copy throws ArgumentException when a copy runs past the end.
        byte[] buffer = new byte[41943040];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString1239();
        saveFileDialog1.FileName = StringTable.GetString1240();

        // Cancelling the dialog ends the handler before any row is formatted or written.
        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            // Cells are passed untrimmed, in the order the loader filled them, so FormatTabLine
            // sees exactly the text shown.
            string str0 = listViewAttLog.Items[j].SubItems[0].Text;
            string str1 = listViewAttLog.Items[j].SubItems[1].Text;
            string str2 = listViewAttLog.Items[j].SubItems[2].Text;
            string str3 = listViewAttLog.Items[j].SubItems[3].Text;
            string str4 = listViewAttLog.Items[j].SubItems[4].Text;
            string str5 = listViewAttLog.Items[j].SubItems[5].Text;
            byte[] line = null;
            int lineLength = 0;
            // Each line can differ in length, so the returned lineLength, not a fixed size, sets
            // how much is copied and how far offset moves.
            commu.FormatTabLine(out line, out lineLength, str0, str1, str2, str3, str4, str5);
            Array.Copy(line, 0, buffer, offset, lineLength);
            offset += lineLength;
            total += lineLength;
        }

        // Only the used part of the large buffer is written; for example, three lines of 40 bytes
        // give a 120-byte file.
        byte[] output = new byte[total];
        Array.Copy(buffer, output, total);
        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, output);
    }

    /// <summary>
    /// ItemSelectionChanged fires on both selection and deselection. When nothing is selected the
    /// handler returns and leaves the last labels in place.
    /// </summary>
    private void listViewAttLog_SelectedIndexChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // With MultiSelect off there is at most one selected item, so index 0 is that row.
        if (listViewAttLog.SelectedItems.Count < 1) return;
        try
        {
            // The label is blanked first, so an exception while reading the row leaves it empty
            // rather than stale.
            labelStatusValue.Text = "";
            string strStatus = listViewAttLog.SelectedItems[0].SubItems[3].Text;
            // Known codes get a text suffix, so "1" shows as "1: Check-OUT". Any unlisted value,
            // such as "7", is shown as it stands.
            if (strStatus == "0") strStatus += ": Check-IN";
            else if (strStatus == "1") strStatus += ": Check-OUT";
            else if (strStatus == "2") strStatus += ": OT-IN";
            else if (strStatus == "3") strStatus += ": OT-OUT";
            else if (strStatus == "4") strStatus += ": Break-OUT";
            else if (strStatus == "5") strStatus += ": Break-IN";
            labelStatusValue.Text = strStatus;
        }
        catch { labelStatusValue.Text = ""; }
        try
        {
            labelVerifyValue.Text = "";
            // Column 4 holds the verify mode, the fifth field of the line (the loader names it
            // strVerify); column 5 holds the work code.
            string strVerify = listViewAttLog.SelectedItems[0].SubItems[4].Text;
            // Same scheme as the status: "4" becomes "4: PIN & FP", "101" gets its own label, and
            // any other value is shown unchanged.
            if (strVerify == "0") strVerify += ": FP";
            else if (strVerify == "1") strVerify += ": PIN";
            else if (strVerify == "2") strVerify += ": RF";
            else if (strVerify == "3") strVerify += ": PIN & PW";
            else if (strVerify == "4") strVerify += ": PIN & FP";
            else if (strVerify == "5") strVerify += ": FP & (PIN & PW)";
            else if (strVerify == "6") strVerify += ": FP & RF";
            else if (strVerify == "7") strVerify += ": (PIN & PW) & RF";
            else if (strVerify == "8") strVerify += ": FP & PW & RF";
            else if (strVerify == "9") strVerify += ": (PIN & PW) & FP";
            else if (strVerify == "101") strVerify += ": Slave Device";
            labelVerifyValue.Text = strVerify;
        }
        catch { labelVerifyValue.Text = ""; }
    }

    /// <summary>
    /// Reads a 9.0 template file of 608-byte records into listViewTemplate with five columns: size,
    /// PIN, finger ID, valid flag and template data.
    /// </summary>
    private void buttonTemplateLoad_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        Byte[] m_Byte = null;
        int size = 0;
        int pin = 0;
        int fingerid = 0;
        int valid = 0;
        string strTmpData = "";

        // Cleared before the dialog, so cancelling leaves this tab empty.
        listViewTemplate.Items.Clear();
        openFileDialog1.Filter = "Fingerprint Tmp 9.0|template.dat|All Dat Files|*.dat";
        openFileDialog1.FileName = "template.dat";

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // For example, 1216 bytes hold 2 records; any remainder shows the error message and leaves
        // the list empty.
        if (nLength % 608 != 0)
        {
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }
        Int32 i = nLength / 608;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] fpdatabyte = new byte[608];

            // Record j is copied from offset j × 608.
            for (int h = 0; h < 608; h++) fpdatabyte[h] = m_Byte[j * 608 + h];

            // ParseRecordHash splits one record into the five values; the template data comes back
            // as a string, and the save path turns that string back into bytes.
            commu.ParseRecordHash(fpdatabyte, out size, out pin, out fingerid, out valid, out strTmpData);
            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            lvItems.Text = size.ToString();
            lvItems.SubItems.Add(pin.ToString());
            lvItems.SubItems.Add(fingerid.ToString());
            lvItems.SubItems.Add(valid.ToString());
            lvItems.SubItems.Add(strTmpData);
            listViewTemplate.Items.Add(lvItems);
            fpdatabyte = null;
        }
    }

    /// <summary>
    /// Packs each template row back into a 608-byte record, in display order, and writes them all
    /// at once.
    /// </summary>
    private void buttonTemplateSave_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        int count = listViewTemplate.Items.Count;
        byte[] data = new byte[count * 608];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString633();
        saveFileDialog1.FileName = StringTable.GetString634();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            // The first four cells must parse as integers, or Convert.ToInt32 throws before the
            // file is written.
            int size = Convert.ToInt32(listViewTemplate.Items[j].SubItems[0].Text.Trim());
            int pin = Convert.ToInt32(listViewTemplate.Items[j].SubItems[1].Text.Trim());
            int fingerid = Convert.ToInt32(listViewTemplate.Items[j].SubItems[2].Text.Trim());
            int valid = Convert.ToInt32(listViewTemplate.Items[j].SubItems[3].Text.Trim());
            string strTmpData = listViewTemplate.Items[j].SubItems[4].Text.Trim();
            byte[] fpdatabyte = null;
            // BuildRecordHash is the counterpart of ParseRecordHash and takes the same five
            // values.
            commu.BuildRecordHash(out fpdatabyte, size, pin, fingerid, valid, strTmpData);
            // Exactly 608 bytes per row are copied, so the file length stays a multiple of 608 and
            // this loader can read it back.
            Array.Copy(fpdatabyte, 0, data, offset, 608);
            offset += 608;
        }

        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, data);
    }

    /// <summary>
    /// Reads a 10.0 template file whose records differ in length, each starting with its own
    /// length, into listViewTemplate10.
    /// </summary>
    private void buttonTemplate10Load_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        Byte[] m_Byte = null;
        int size = 0;
        int pin = 0;
        int fingerid = 0;
        int valid = 0;
        string strTmpData = "";

        listViewTemplate10.Items.Clear();
        // The filter lists both template.fp10 names plus all files.
        openFileDialog1.Filter = "Fingerprint Tmp 10.0|template.fp10|Fingerprint Tmp 10.0|template.fp10.1|All Files|*.*";
        openFileDialog1.FileName = "template.fp10";

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        int offset = 0;

        // Index j and offset advance together: after each record j is set to offset - 1, and the
        // loop's j++ lands it on the first byte of the next record.
        for (int j = 0; j + 1 < nLength; j++)
        {
            // This reads one byte past the current index, so the loop stops before a single
            // trailing byte, and a zero length field ends the records.
            size = m_Byte[j] + m_Byte[j + 1] * 256;
            // The two bytes form a little-endian 16-bit length; for example, bytes 16 and 2 give
            // 16 + 2 × 256 = 528. A zero length stops reading, and any bytes after it are ignored.
            if (size == 0) break;
            byte[] fpdatabyte = new byte[size];
            // The copy starts at the length bytes themselves, so size counts the whole record
            // including its 2-byte prefix. A size that runs past the end of the file makes
            // Array.Copy throw.
            Array.Copy(m_Byte, offset, fpdatabyte, 0, size);
            offset += size;
            j = offset - 1;

            // ExtractPayload receives the whole record and its length and returns the PIN, finger
            // ID, valid flag and template data shown in the row.
            commu.ExtractPayload(fpdatabyte, size, out pin, out fingerid, out valid, out strTmpData);
            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            // Column 0 keeps the record length, which the save handler uses as the number of bytes
            // to copy for that row.
            lvItems.Text = size.ToString();
            lvItems.SubItems.Add(pin.ToString());
            lvItems.SubItems.Add(fingerid.ToString());
            lvItems.SubItems.Add(valid.ToString());
            lvItems.SubItems.Add(strTmpData);
            listViewTemplate10.Items.Add(lvItems);
            fpdatabyte = null;
        }
    }

    /// <summary>
    /// Rebuilds the length-prefixed template file from the rows in display order.
    /// </summary>
    private void buttonTemplate10Save_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        int total = 0;
        int count = listViewTemplate10.Items.Count;
        // Allots 16 × 1024 = 16384 bytes per row; for example, 3 rows give 49152 bytes. Only the
        // first total bytes end up in the file.
        byte[] buffer = new byte[count * 16 * 1024];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString635();
        saveFileDialog1.FileName = StringTable.GetString636();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            // The size cell sets how many bytes of the rebuilt record are copied, so it must match
            // what HexToBytes returns for that row.
            int size = Convert.ToInt32(listViewTemplate10.Items[j].SubItems[0].Text.Trim());
            int pin = Convert.ToInt32(listViewTemplate10.Items[j].SubItems[1].Text.Trim());
            int fingerid = Convert.ToInt32(listViewTemplate10.Items[j].SubItems[2].Text.Trim());
            int valid = Convert.ToInt32(listViewTemplate10.Items[j].SubItems[3].Text.Trim());
            string strTmpData = listViewTemplate10.Items[j].SubItems[4].Text.Trim();
            byte[] fpdatabyte = null;
            // HexToBytes builds one record from the five row values, the counterpart of
            // ExtractPayload.
            commu.HexToBytes(out fpdatabyte, size, pin, fingerid, valid, strTmpData);
            Array.Copy(fpdatabyte, 0, buffer, offset, size);
            offset += size;
            total += size;
        }

        // Records are written back to back with no padding, matching the loader's walk from one
        // length field to the next.
        byte[] output = new byte[total];
        Array.Copy(buffer, output, total);
        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, output);
    }

    /// <summary>
    /// Reads an SMS file of 332-byte records into listViewSms with six columns: tag, ID, valid
    /// minutes, reserved, start time and content.
    /// </summary>
    private void buttonSmsLoad_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        Byte[] m_Byte = null;
        int iTag = 0;
        int iID = 0;
        int iValidMinutes = 0;
        int iReserved = 0;
        string strStartTime = "";
        string strContent = "";

        // Cleared before the dialog, so cancelling leaves this tab empty.
        listViewSms.Items.Clear();
        openFileDialog1.Filter = StringTable.GetString1241();
        openFileDialog1.FileName = StringTable.CachedText813();

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // For example, 664 bytes hold 2 records; any remainder shows the error message.
        if (nLength % 332 != 0)
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            return;
        }
        Int32 i = nLength / 332;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] bt = new byte[332];

            for (int m = 0; m < 332; m++) bt[m] = m_Byte[j * 332 + m];
            // DecodeTimestamp returns four integers and two strings, shown in the same order as
            // its out parameters.
            commu.DecodeTimestamp(bt, out iTag, out iID, out iValidMinutes, out iReserved, out strStartTime, out strContent);

            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            lvItems.Text = iTag.ToString();
            lvItems.SubItems.Add(iID.ToString());
            lvItems.SubItems.Add(iValidMinutes.ToString());
            lvItems.SubItems.Add(iReserved.ToString());
            lvItems.SubItems.Add(strStartTime);
            lvItems.SubItems.Add(strContent);
            listViewSms.Items.Add(lvItems);
            bt = null;
        }
    }

    /// <summary>
    /// Packs each SMS row into a 332-byte record, in display order.
    /// </summary>
    private void buttonSmsSave_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        int count = listViewSms.Items.Count;
        byte[] data = new byte[count * 332];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString1241();
        saveFileDialog1.FileName = StringTable.CachedText813();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            // The four numeric cells must parse, or Convert.ToInt32 throws before the file is
            // written.
            int iTag = Convert.ToInt32(listViewSms.Items[j].SubItems[0].Text.Trim());
            int iID = Convert.ToInt32(listViewSms.Items[j].SubItems[1].Text.Trim());
            int iValidMinutes = Convert.ToInt32(listViewSms.Items[j].SubItems[2].Text.Trim());
            int iReserved = Convert.ToInt32(listViewSms.Items[j].SubItems[3].Text.Trim());
            string strStartTime = listViewSms.Items[j].SubItems[4].Text.Trim();
            // The content cell, unlike the others, is not trimmed, so leading and trailing spaces
            // reach the encoder.
            string strContent = listViewSms.Items[j].SubItems[5].Text;
            byte[] bt = null;
            // EncodeTimestamp is the counterpart of DecodeTimestamp; exactly 332 bytes of its
            // result are copied per row.
            commu.EncodeTimestamp(out bt, iTag, iID, iValidMinutes, iReserved, strStartTime, strContent);
            Array.Copy(bt, 0, data, offset, 332);
            offset += 332;
        }

        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, data);
    }

    /// <summary>
    /// Reads a user-to-SMS link file of 4-byte pairs into listViewUserSms as a PIN and an SMS ID
    /// per row.
    /// </summary>
    private void buttonUserSmsLoad_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        Byte[] m_Byte = null;
        int iPIN = 0;
        int iSmsID = 0;

        // Cleared before the dialog, so cancelling leaves this tab empty.
        listViewUserSms.Items.Clear();
        openFileDialog1.Filter = StringTable.GetString1242();
        openFileDialog1.FileName = StringTable.CachedText803();

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // For example, 12 bytes hold 3 pairs; a 10-byte file leaves a remainder of 2 and is
        // rejected.
        if (nLength % 4 != 0)
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            return;
        }
        Int32 i = nLength / 4;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] bt = new byte[4];

            for (int m = 0; m < 4; m++) bt[m] = m_Byte[j * 4 + m];
            // ParsePair splits the 4 bytes into two integers; how the bytes divide between them is
            // up to the codec.
            commu.ParsePair(bt, out iPIN, out iSmsID);

            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            lvItems.Text = iPIN.ToString();
            lvItems.SubItems.Add(iSmsID.ToString());
            listViewUserSms.Items.Add(lvItems);
            bt = null;
        }
    }

    /// <summary>
    /// Writes each PIN and SMS ID row back as a 4-byte pair, in display order.
    /// </summary>
    private void buttonUserSmsSave_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        int count = listViewUserSms.Items.Count;
        byte[] data = new byte[count * 4];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString1242();
        saveFileDialog1.FileName = StringTable.CachedText803();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            int iPIN = Convert.ToInt32(listViewUserSms.Items[j].SubItems[0].Text.Trim());
            int iSmsID = Convert.ToInt32(listViewUserSms.Items[j].SubItems[1].Text.Trim());
            byte[] bt = null;
            // FormatPair is the counterpart of ParsePair; exactly 4 bytes of its result are copied
            // per row.
            commu.FormatPair(out bt, iPIN, iSmsID);
            Array.Copy(bt, 0, data, offset, 4);
            offset += 4;
        }

        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, data);
    }

    /// <summary>
    /// Reads an operation log of 16-byte records into listViewOpLog with eight columns: admin,
    /// machine, operation code, four parameters and time.
    /// </summary>
    private void buttonOpLogLoad_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        Byte[] m_Byte = null;
        string strAdmin = "";
        string strMachine = "";
        string strOperation = "";
        string strParam1 = "";
        string strParam2 = "";
        string strParam3 = "";
        string strParam4 = "";
        string strTime = "";

        // The list survives a cancelled dialog, because it is cleared only after a file has been
        // read.
        openFileDialog1.Filter = "Operation Logs|oplog.dat|All Dat Files|*.dat";
        openFileDialog1.FileName = StringTable.GetString641();

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();

        // The list and the detail labels are cleared before the size check, so a rejected file
        // leaves this tab empty.
        listViewOpLog.Items.Clear();
        labelOperationValue.Text = "";
        labelParam1Value.Text = "";
        labelParam2Value.Text = "";
        labelParam3Value.Text = "";
        labelParam4Value.Text = "";

        int offset = 0;
        // Every record is 16 bytes; for example, 48 bytes give 3 records.
        int recordSize = 16;
        if (nLength % recordSize != 0)
        {
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }
        Int32 i = nLength / recordSize;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] bt = new byte[recordSize];
            Array.Copy(m_Byte, offset, bt, 0, recordSize);
            // ParseDateRecord turns one record into eight strings, including the formatted time
            // shown in the last column.
            commu.ParseDateRecord(bt, out strAdmin, out strMachine, out strOperation, out strParam1, out strParam2, out strParam3, out strParam4, out strTime);

            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            lvItems.Text = strAdmin;
            lvItems.SubItems.Add(strMachine);
            lvItems.SubItems.Add(strOperation);
            lvItems.SubItems.Add(strParam1);
            lvItems.SubItems.Add(strParam2);
            lvItems.SubItems.Add(strParam3);
            lvItems.SubItems.Add(strParam4);
            lvItems.SubItems.Add(strTime);
            listViewOpLog.Items.Add(lvItems);
            bt = null;
            offset += recordSize;
        }
    }

    /// <summary>
    /// Writes operation rows back, in display order, as records whose length FormatDateRecord
    /// reports for each row.
    /// </summary>
    private void buttonOpLogSave_Click(object sender, EventArgs e)
    {
        RecordCodec2 commu = new RecordCodec2();
        int count = listViewOpLog.Items.Count;
        int total = 0;
        // 40 × 1024 × 1024 bytes again; the formatted records must fit here, or Array.Copy throws.
        byte[] buffer = new byte[41943040];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString640();
        saveFileDialog1.FileName = StringTable.GetString641();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 0;
        for (int j = 0; j < count; j++)
        {
            string strAdmin = listViewOpLog.Items[j].SubItems[0].Text;
            string strMachine = listViewOpLog.Items[j].SubItems[1].Text;
            // An empty machine cell is saved as "0", so the formatter always receives a value for
            // that field.
            if (strMachine == "") strMachine = "0";
            string strOperation = listViewOpLog.Items[j].SubItems[2].Text;
            string strParam1 = listViewOpLog.Items[j].SubItems[3].Text;
            string strParam2 = listViewOpLog.Items[j].SubItems[4].Text;
            string strParam3 = listViewOpLog.Items[j].SubItems[5].Text;
            string strParam4 = listViewOpLog.Items[j].SubItems[6].Text;
            string strTime = listViewOpLog.Items[j].SubItems[7].Text;
            byte[] bt = null;
            int length = 0;
            // The length is taken from the formatter, not fixed at 16, and only that many bytes
            // are copied.
            commu.FormatDateRecord(out bt, out length, strAdmin, strMachine, strOperation, strParam1, strParam2, strParam3, strParam4, strTime);
            Array.Copy(bt, 0, buffer, offset, length);
            offset += length;
            total += length;
        }

        // Only the bytes used are written; a loader that divides by 16 can read the file back only
        // if every formatted record is 16 bytes.
        byte[] output = new byte[total];
        Array.Copy(buffer, output, total);
        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, output);
    }

    /// <summary>
    /// Fills the operation label and the four parameter labels in one step, so every case in the
    /// selection switch sets all five.
    /// </summary>
    private void showOperation(string operation, string param1, string param2, string param3, string param4)
    {
        labelOperationValue.Text = operation;
        labelParam1Value.Text = param1;
        labelParam2Value.Text = param2;
        labelParam3Value.Text = param3;
        labelParam4Value.Text = param4;
    }

    /// <summary>
    /// Describes the selected operation log row. The operation code in column 2 chooses a title and
    /// a description for each of the four parameters.
    /// </summary>
    private void listViewOpLog_SelectedIndexChanged(object sender, ListViewItemSelectionChangedEventArgs e)
    {
        // Deselection also raises this event; with nothing selected the labels keep their last
        // text.
        if (listViewOpLog.SelectedItems.Count < 1) return;
        System.Windows.Forms.ListViewItem item = listViewOpLog.SelectedItems[0];
        string strResult;

        // The switch compares the code as text, so a code with spaces or leading zeros falls to
        // the default case.
        switch (item.SubItems[2].Text)
        {
            case "0": showOperation("Power On", "Not used", "Not used", "Not used", "Not used"); break;
            case "1": showOperation("Power Off", "Not used", "Not used", "Not used", "Not used"); break;
            case "2": showOperation("Alarm Verify", "", "", "", ""); break;
            case "3":
                {
                    // Column 3 holds the first parameter. For an alarm it is a code that gets a
                    // text suffix; for example, "55" shows as "55: Tamper Alarm". Unlisted codes
                    // are shown unchanged.
                    string strAlarm = item.SubItems[3].Text;
                    if (strAlarm == "58") strAlarm = "58: False Alarm";
                    else if (strAlarm == "54") strAlarm = "54: Door Entry Alarm";
                    else if (strAlarm == "53") strAlarm = "53: Exit Button Alarm";
                    else if (strAlarm == "55") strAlarm = "55: Tamper Alarm";
                    else if (strAlarm == "65535") strAlarm = "65535: Tamper Alarm Off";
                    showOperation("Alarm", strAlarm, "Not used", "Not used", StringTable.GetString1243());
                    break;
                }
            case "4": showOperation("Enter Menu", "Not used", "Not used", "Not used", "Not used"); break;
            case "5": showOperation("Change Settings", "Number of the set option", "Not used", "Not used", "Not used"); break;
            case "6":
                // Column 4 holds the second parameter, used here as a result. "0" shows as "0:
                // Success", and any other value, such as "3", shows as "3: Error".
                strResult = item.SubItems[4].Text == "0" ? "0: Success" : item.SubItems[4].Text + ": Error";
                // Apart from the alarm code and the result, the parameter labels show what each
                // field means rather than the row's own values.
                showOperation("Register a Fingerprint", "ID of the operated User", strResult, "Index of the registered Fingerprint", "Length of the fingerprint template (2: Threatened fingerprint)");
                break;
            case "7":
                strResult = item.SubItems[4].Text == "0" ? "0: Success" : item.SubItems[4].Text + ": Error";
                showOperation("Register a Password", "ID of the operated User", strResult, "Not used", "Not used");
                break;
            case "8": showOperation("Enroll a RF Card", "", "", "", ""); break;
            case "9": showOperation("Delete User", "", "", "", ""); break;
            case "10": showOperation("Delete Fingerprint", "", "", "Index of the deleted Fingerprint", ""); break;
            case "11": showOperation("Delete Password", "", "", "", ""); break;
            case "12": showOperation("Delete RF Card", "", "", "", ""); break;
            case "13": showOperation("Clear Data", "", "", "", ""); break;
            case "14":
                strResult = item.SubItems[4].Text == "0" ? "0: Success" : item.SubItems[4].Text + ": Error";
                showOperation("Create an MF Card", "ID of the operated User", strResult, "Number of fingerprints written into the MF card", "Size of fingerprint data written into the MF card");
                break;
            case "15": showOperation("Enroll MF Card", "", "", "", ""); break;
            case "16": showOperation("Register a MF Card", "", "", "", ""); break;
            case "17": showOperation("Unregister a MF Card", "", "", "", ""); break;
            case "18": showOperation("Clear MF Card", "", "", "", ""); break;
            case "19": showOperation("Move MF Card", "", "", "", ""); break;
            case "20":
                strResult = item.SubItems[4].Text == "0" ? "0: Success" : item.SubItems[4].Text + ": Error";
                showOperation("Copy data from the MF Card to the device", "ID of the operated User", strResult, "Number of fingerprints read out from the MF card", "Not used");
                break;
            case "21": showOperation("Set Time", "Year", "Month", "Day", ""); break;
            case "22": showOperation("Restore Factory Settings", "Not used", "Not used", "Not used", "Not used"); break;
            case "23": showOperation("Clear Log", "", "", "", ""); break;
            case "24": showOperation("Clear Admin", "", "", "", ""); break;
            case "25": showOperation("Access GRP", "", "", "", ""); break;
            case "26": showOperation("Access User", "ID of the operated User", "", "", ""); break;
            case "27": showOperation("Access TZ", "", "", "", ""); break;
            case "28": showOperation("Access", "", "", "", ""); break;
            case "29": showOperation("Unlock", "", "", "", ""); break;
            case "30": showOperation("Enroll a New User", "ID of the operated User", "Operation result", "Not used", "Not used"); break;
            case "31": showOperation("Change Fingerprint", "", "", "", ""); break;
            case "32": showOperation("Threatened Alarm", "Whether to verify. 0: Key Alarm. 1: Verify Alarm", "Not used", "Not used", "Not used"); break;
            case "34": showOperation("Anti-Pass Back", "Whether the alarm is an anti-pass back alarm.", "Not used", "Not used", "Not used"); break;
            case "35": showOperation("Delete ATT Photo", "", "", "", ""); break;
            case "36":
            // "36" has no body of its own, so it shares the "65" label.
            case "65": showOperation("Modify User", "", "", "", ""); break;
            case "66": showOperation("Add Holiday TZ", "", "", "", ""); break;
            case "67": showOperation("Delete Holiday TZ", "", "", "", ""); break;
            case "70": showOperation("Change User Name", "", "", "", ""); break;
            case "71": showOperation("Change User Priviledge", "", "", "", ""); break;
            case "72": showOperation("Enroll EventCode (WorkCode) Picture", "", "", "", ""); break;
            case "74": showOperation("Enroll EventCode (WorkCode)", "", "", "", ""); break;
            case "76": showOperation("Set Group (OP_ACC_D_GRP)", "", "", "", ""); break;
            case "77": showOperation("OP_ACC_D_USER", "", "", "", ""); break;
            case "78": showOperation("OP_ACC_D_TZ", "", "", "", ""); break;
            case "79": showOperation("OP_ACC_D", "", "", "", ""); break;
            // Any code not listed, such as "33", blanks all five labels.
            default: showOperation("", "", "", "", ""); break;
        }
    }

    /// <summary>
    /// Reads a work code file: a 1024-byte header followed by 60-byte records, shown as code, name
    /// and ID.
    /// </summary>
    private void buttonWorkCodeLoad_Click(object sender, EventArgs e)
    {
        RecordCodec3 commu = new RecordCodec3();
        Byte[] m_Byte = null;
        int iID = 0;
        string strCode = "";
        string strName = "";

        // Cleared before the dialog, so cancelling leaves this tab empty.
        listViewWorkCode.Items.Clear();
        openFileDialog1.Filter = "WorkCode|workcode.dat|All Dat Files|*.dat";
        openFileDialog1.FileName = "workcode.dat";

        if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        System.IO.FileStream f = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
        m_Byte = System.IO.File.ReadAllBytes(openFileDialog1.FileName);
        Int32 nLength = Convert.ToInt32(f.Length);
        f.Close();
        // 1084 is 1024 + 60, so a file must contain the header plus at least one record to be
        // accepted.
        if (nLength < 1084)
        {
            MessageDialog.ShowMessage("Error", "Data Error! Please check whether you have chosen the right file!", "Error");
            return;
        }

        // The header is kept separately, because save needs it, while only the part after it is
        // cut into records.
        byte[] header = new byte[1024];
        Array.Copy(m_Byte, 0, header, 0, 1024);
        byte[] records = new byte[nLength - 1024];
        Array.Copy(m_Byte, 1024, records, 0, nLength - 1024);
        nLength -= 1024;
        // For example, a 1204-byte file leaves 180 bytes after the header, which makes 3 records.
        Int32 i = nLength / 60;
        // The record part must divide evenly into 60-byte records. The stored header is only
        // replaced once this check passes.
        if (nLength % 60 != 0)
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString630(), StringTable.GetString7());
            return;
        }
        // The header is stored only after both checks pass, so a rejected file leaves the previous
        // header in place.
        workCodeHeader = header;

        for (Int32 j = 0; j < i; j++)
        {
            byte[] bt = new byte[60];

            for (int m = 0; m < 60; m++) bt[m] = records[j * 60 + m];
            commu.DecodeNames(bt, out iID, out strCode, out strName);

            System.Windows.Forms.ListViewItem lvItems = new System.Windows.Forms.ListViewItem();
            // The code goes in column 0, the name in column 1, and the ID in the zero-width column
            // 2 that save parses back.
            lvItems.Text = strCode;
            lvItems.SubItems.Add(strName);
            lvItems.SubItems.Add(iID.ToString());
            listViewWorkCode.Items.Add(lvItems);
            bt = null;
        }
    }

    /// <summary>
    /// Writes the stored header followed by each row encoded as a 60-byte record, in display order.
    /// </summary>
    private void buttonWorkCodeSave_Click(object sender, EventArgs e)
    {
        // With no work code file loaded there is no header, so the handler returns silently
        // without showing the dialog.
        if (workCodeHeader == null) return;

        RecordCodec3 commu = new RecordCodec3();
        int count = listViewWorkCode.Items.Count;
        // For example, 3 rows need 1024 + 180 = 1204 bytes.
        byte[] data = new byte[1024 + count * 60];
        saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        saveFileDialog1.Filter = StringTable.GetString1244();
        saveFileDialog1.FileName = StringTable.GetString1245();

        if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

        int offset = 1024;
        // The header goes first and unchanged, so record offsets start at 1024, the same position
        // the loader cuts at.
        Array.Copy(workCodeHeader, 0, data, 0, 1024);
        for (int j = 0; j < count; j++)
        {
            string strCode = listViewWorkCode.Items[j].SubItems[0].Text.Trim();
            string strName = listViewWorkCode.Items[j].SubItems[1].Text.Trim();
            // The ID sits in a hidden column. int.Parse throws on an empty or non-numeric value
            // before anything is written.
            int iID = int.Parse(listViewWorkCode.Items[j].SubItems[2].Text.Trim());
            byte[] bt = null;
            commu.EncodeNames(out bt, iID, strCode, strName);
            Array.Copy(bt, 0, data, offset, 60);
            offset += 60;
        }

        System.IO.File.WriteAllBytes(saveFileDialog1.FileName, data);
    }

    private void button5_Click(object sender, EventArgs e)
    {
        Close();
    }

    #endregion

    #region List Methods

    /// <summary>
    /// Gives each list a ColumnSorter holding one StringTable type name per column: 8, 6, 5, 5, 6,
    /// 2, 8 and 3 entries, matching each list's column count. It then sets ascending order, so rows
    /// are ordered by the sorter.
    /// </summary>
    private void sortListview()
    {
        usersSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184() });
        // With a sorter attached and Sorting set, the rows the save handlers walk are in sorted
        // display order rather than file order.
        listViewUsers.ListViewItemSorter = usersSorter;
        listViewUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewUsers.AutoArrange = true;

        attLogSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString185(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString194() });
        listViewAttLog.ListViewItemSorter = attLogSorter;
        listViewAttLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewAttLog.AutoArrange = true;

        templateSorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184() });
        listViewTemplate.ListViewItemSorter = templateSorter;
        listViewTemplate.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewTemplate.AutoArrange = true;

        template10Sorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString194(), StringTable.GetString184() });
        listViewTemplate10.ListViewItemSorter = template10Sorter;
        listViewTemplate10.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewTemplate10.AutoArrange = true;

        smsSorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString194(), StringTable.GetString185(), StringTable.GetString184() });
        listViewSms.ListViewItemSorter = smsSorter;
        listViewSms.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewSms.AutoArrange = true;

        userSmsSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString194() });
        listViewUserSms.ListViewItemSorter = userSmsSorter;
        listViewUserSms.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewUserSms.AutoArrange = true;

        opLogSorter = new ColumnSorter(new string[] { StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString184(), StringTable.GetString185() });
        listViewOpLog.ListViewItemSorter = opLogSorter;
        listViewOpLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewOpLog.AutoArrange = true;

        workCodeSorter = new ColumnSorter(new string[] { StringTable.GetString194(), StringTable.GetString184(), StringTable.GetString184() });
        listViewWorkCode.ListViewItemSorter = workCodeSorter;
        listViewWorkCode.Sorting = System.Windows.Forms.SortOrder.Ascending;
        listViewWorkCode.AutoArrange = true;
    }

    /// <summary>
    /// Clicking the current sort column flips the direction, and clicking another column sorts by
    /// that column ascending. For example, clicking column 2 twice sorts ascending and then
    /// descending. The same pattern repeats for every list.
    /// </summary>
    private void listViewUsers_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == usersSorter.HeaderIndex())
        {
            if (usersSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) usersSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { usersSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            usersSorter.SetColumn(e.Column);
            usersSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    /// <summary>
    /// On hover the tooltip shows a StringTable prefix with the row count, and the shared title is
    /// blanked.
    /// </summary>
    private void listViewUsers_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewUsers, StringTable.GetString1246() + listViewUsers.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    /// <summary>
    /// Clears this list's tip and puts back the title text used by the buttons.
    /// </summary>
    private void listViewUsers_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewUsers, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle as the users list, applied to the attendance sorter.
    /// </summary>
    private void listViewAttLog_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == attLogSorter.HeaderIndex())
        {
            if (attLogSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) attLogSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { attLogSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            attLogSorter.SetColumn(e.Column);
            attLogSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewAttLog_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewAttLog, "Total AttLogs: " + listViewAttLog.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewAttLog_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewAttLog, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle, applied to the 9.0 template sorter.
    /// </summary>
    private void listViewTemplate_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == templateSorter.HeaderIndex())
        {
            if (templateSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) templateSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { templateSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            templateSorter.SetColumn(e.Column);
            templateSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewTemplate_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewTemplate, StringTable.GetString643() + listViewTemplate.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewTemplate_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewTemplate, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle, applied to the 10.0 template sorter.
    /// </summary>
    private void listViewTemplate10_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == template10Sorter.HeaderIndex())
        {
            if (template10Sorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) template10Sorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { template10Sorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            template10Sorter.SetColumn(e.Column);
            template10Sorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewTemplate10_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewTemplate10, StringTable.GetString643() + listViewTemplate10.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewTemplate10_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewTemplate10, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle, applied to the SMS sorter.
    /// </summary>
    private void listViewSms_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == smsSorter.HeaderIndex())
        {
            if (smsSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) smsSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { smsSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            smsSorter.SetColumn(e.Column);
            smsSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewSms_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewSms, "Total SMS's: " + listViewSms.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewSms_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewSms, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle, applied to the user SMS sorter.
    /// </summary>
    private void listViewUserSms_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == userSmsSorter.HeaderIndex())
        {
            if (userSmsSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) userSmsSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { userSmsSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            userSmsSorter.SetColumn(e.Column);
            userSmsSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewUserSms_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewUserSms, "Total Personal SMS's: " + listViewUserSms.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewUserSms_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewUserSms, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Same direction toggle, applied to the operation log sorter.
    /// </summary>
    private void listViewOpLog_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == opLogSorter.HeaderIndex())
        {
            if (opLogSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) opLogSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { opLogSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            opLogSorter.SetColumn(e.Column);
            opLogSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewOpLog_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewOpLog, "Total Operation Logs: " + listViewOpLog.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewOpLog_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewOpLog, "");
        // Unlike the other leave handlers, this one restores the title from StringTable rather
        // than from a literal.
        Comm_tooltip.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Same direction toggle, applied to the work code sorter.
    /// </summary>
    private void listViewWorkCode_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (e.Column == workCodeSorter.HeaderIndex())
        {
            if (workCodeSorter.HeaderOrder() == System.Windows.Forms.SortOrder.Ascending) workCodeSorter.SetOrder(System.Windows.Forms.SortOrder.Descending);
            else { workCodeSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending); }
        }
        else
        {
            workCodeSorter.SetColumn(e.Column);
            workCodeSorter.SetOrder(System.Windows.Forms.SortOrder.Ascending);
        }
        ((ListView)sender).Sort();
    }

    private void listViewWorkCode_ToolTipMouseHover(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewWorkCode, StringTable.GetString1247() + listViewWorkCode.Items.Count.ToString());
        Comm_tooltip.ToolTipTitle = "";
    }

    private void listViewWorkCode_ToolTipMouseLeave(Object sender, EventArgs e)
    {
        Comm_tooltip.SetToolTip(listViewWorkCode, "");
        Comm_tooltip.ToolTipTitle = "Function:";
    }

    /// <summary>
    /// Runs only when MessageDialog.AnimationEnabled is set. It hides the group box, the header
    /// image and the users picture, then hands each one to its own FadeAnimator with step 0.06 and
    /// a different BoxStyle.
    /// </summary>
    private void startEffects()
    {
        if (!MessageDialog.AnimationEnabled) return;

        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.SetStyle(BoxStyle.CreateFramed());
        groupAnimator.SetStep(0.06f);
        // The control is hidden before Show is called on it, so it starts invisible while the
        // animator runs; the other pages' pictures keep their designer visibility.
        this.groupBox1.Visible = false;
        groupAnimator.Show(this.groupBox1, false, null);

        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.SetStyle(BoxStyle.CreateVertical());
        headerAnimator.SetStep(0.06f);
        this.pictureBoxHeader.Visible = false;
        headerAnimator.Show(this.pictureBoxHeader, false, null);

        FadeAnimator pictureAnimator = new FadeAnimator();
        pictureAnimator.SetStyle(BoxStyle.CreateSpaced());
        pictureAnimator.SetStep(0.06f);
        this.pictureBoxUsers.Visible = false;
        pictureAnimator.Show(this.pictureBoxUsers, false, null);
    }

    #endregion
}
