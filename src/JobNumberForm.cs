/*
 * Manages two kinds of records on a connected terminal: job numbers, each with a description,
 * units and start and end dates, and links between a project and a job number. Each device handler
 * checks ConnectionForm's last connect status, validates the edit boxes, then sends the request to
 * either the serial-device object or the net-device object, chosen by the SDK kind, and reports
 * the result in a MessageDialog. The read handlers fill the two list views by enumerating records
 * while the device's last-error value stays nonzero, and selecting a row copies its columns back
 * into the edit boxes. ColumnSorter instances reorder the lists when a header is clicked, KeyPress
 * filters limit what can be typed, and two hidden MonthCalendars fill the date boxes. The
 * constructor must run InitializeComponent before SetupAnimations and SetupSorters, because both
 * use controls it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class JobNumberForm : Form
{
    /// <summary>
    /// Container that owns the ToolTip created in InitializeComponent. Dispose releases it together
    /// with the form.
    /// </summary>
    private IContainer components;
    private GroupBox groupBoxJobNumbers;
    private Button btnClearJobNumbers;
    private Button btnReadJobNumbers;
    private Label labelEndDateFormat;
    private Label labelStartDateFormat;
    private Label labelEndDate;
    private TextBox txtEndDate;
    private TextBox txtStartDate;
    private Label labelStartDate;
    private Label labelUnits;
    private Label labelDescription;
    private Label labelJobNumber;
    private TextBox txtUnits;
    private TextBox txtDescription;
    private TextBox txtJobNumber;
    private Button btnDeleteJobNumber;
    private Button btnGetJobNumber;
    private Button btnSetJobNumber;
    private ListView listJobNumbers;
    private ColumnHeader colJobNumber;
    private ColumnHeader colDescription;
    private ColumnHeader colUnits;
    private ColumnHeader colStartDate;
    private ColumnHeader colEndDate;
    private GroupBox groupBoxRelations;
    private Button btnClearRelations;
    private Button btnReadRelations;
    private TextBox txtRelationJobNumber;
    private Label labelProject;
    private Label labelRelationJobNumber;
    private TextBox txtProject;
    private Button btnDeleteRelation;
    private Button btnGetRelation;
    private Button btnSetRelation;
    private ListView listRelations;
    private ColumnHeader colProject;
    private ColumnHeader colRelationJobNumber;
    /// <summary>
    /// One ToolTip serves every button and both lists. The list hover handlers change its title, so
    /// the title the buttons show depends on the last hover or leave event.
    /// </summary>
    private ToolTip toolTip;
    private PictureBox pictureHeader;
    private Button btnClose;
    /// <summary>
    /// Hidden at design time. txtEndDate_MouseClick shows it, and picking a date or moving the
    /// pointer off it hides it again.
    /// </summary>
    private MonthCalendar calendarEndDate;
    /// <summary>
    /// Opened by clicking txtStartDate. It sits just above calendarEndDate inside the job number
    /// group box.
    /// </summary>
    private MonthCalendar calendarStartDate;
    /// <summary>
    /// Number of dashes typed in a row into txtStartDate, kept between 0 and 2. Any key other than
    /// '-' sets it back to 0.
    /// </summary>
    private int startDateDashCount;
    /// <summary>
    /// Separate counter for txtEndDate, so a run of dashes in one date box does not count against
    /// the other.
    /// </summary>
    private int endDateDashCount;
    /// <summary>
    /// Created in SetupSorters. It holds the current sort column and order for listJobNumbers and
    /// is null until SetupSorters runs.
    /// </summary>
    private ColumnSorter jobNumberSorter;
    /// <summary>
    /// Sort state for listRelations. listRelations_ColumnClick changes it, and it is created with
    /// two type tags.
    /// </summary>
    private ColumnSorter relationSorter;

    public JobNumberForm()
    {
        // The two setup calls that follow use controls and fields created here. Calling either one
        // first would dereference null controls.
        InitializeComponent();
        SetupAnimations();
        SetupSorters();
    }

    /// <summary>
    /// Only the designer container is disposed by hand here. The child controls are disposed
    /// through base.Dispose as members of the form's Controls collection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // disposing is false when the call comes from the finalizer, and managed components are
        // only released on the true path.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        // Runs on both paths, so the form's own resources are released even when there is no
        // component container.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and places every control. Names, captions and tooltips come from StringTable lookups,
    /// and the header images and icon come from resources keyed the same way. Typed length is
    /// capped by MaxLength: 12 for job numbers, 7 for units, 40 for the description, 10 for each
    /// date and 8 for the project. All event handlers are connected here and nowhere else, so a
    /// renamed handler must be reconnected in this method. Layout stays suspended until all
    /// controls have been added.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(JobNumberForm));
        groupBoxJobNumbers = new GroupBox();
        calendarEndDate = new MonthCalendar();
        calendarStartDate = new MonthCalendar();
        btnClearJobNumbers = new Button();
        btnReadJobNumbers = new Button();
        labelEndDateFormat = new Label();
        labelStartDateFormat = new Label();
        labelEndDate = new Label();
        txtEndDate = new TextBox();
        txtStartDate = new TextBox();
        labelStartDate = new Label();
        labelUnits = new Label();
        labelDescription = new Label();
        labelJobNumber = new Label();
        txtUnits = new TextBox();
        txtDescription = new TextBox();
        txtJobNumber = new TextBox();
        btnDeleteJobNumber = new Button();
        btnGetJobNumber = new Button();
        btnSetJobNumber = new Button();
        listJobNumbers = new ListView();
        colJobNumber = new ColumnHeader();
        colDescription = new ColumnHeader();
        colUnits = new ColumnHeader();
        colStartDate = new ColumnHeader();
        colEndDate = new ColumnHeader();
        groupBoxRelations = new GroupBox();
        btnClearRelations = new Button();
        btnReadRelations = new Button();
        txtRelationJobNumber = new TextBox();
        labelProject = new Label();
        labelRelationJobNumber = new Label();
        txtProject = new TextBox();
        btnDeleteRelation = new Button();
        btnGetRelation = new Button();
        btnSetRelation = new Button();
        listRelations = new ListView();
        colProject = new ColumnHeader();
        colRelationJobNumber = new ColumnHeader();
        toolTip = new ToolTip(components);
        pictureHeader = new PictureBox();
        btnClose = new Button();
        groupBoxJobNumbers.SuspendLayout();
        groupBoxRelations.SuspendLayout();
        ((ISupportInitialize)pictureHeader).BeginInit();
        SuspendLayout();
        // 
        // groupBoxJobNumbers
        // 
        groupBoxJobNumbers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        groupBoxJobNumbers.Controls.Add(calendarEndDate);
        groupBoxJobNumbers.Controls.Add(calendarStartDate);
        groupBoxJobNumbers.Controls.Add(btnClearJobNumbers);
        groupBoxJobNumbers.Controls.Add(btnReadJobNumbers);
        groupBoxJobNumbers.Controls.Add(labelEndDateFormat);
        groupBoxJobNumbers.Controls.Add(labelStartDateFormat);
        groupBoxJobNumbers.Controls.Add(labelEndDate);
        groupBoxJobNumbers.Controls.Add(txtEndDate);
        groupBoxJobNumbers.Controls.Add(txtStartDate);
        groupBoxJobNumbers.Controls.Add(labelStartDate);
        groupBoxJobNumbers.Controls.Add(labelUnits);
        groupBoxJobNumbers.Controls.Add(labelDescription);
        groupBoxJobNumbers.Controls.Add(labelJobNumber);
        groupBoxJobNumbers.Controls.Add(txtUnits);
        groupBoxJobNumbers.Controls.Add(txtDescription);
        groupBoxJobNumbers.Controls.Add(txtJobNumber);
        groupBoxJobNumbers.Controls.Add(btnDeleteJobNumber);
        groupBoxJobNumbers.Controls.Add(btnGetJobNumber);
        groupBoxJobNumbers.Controls.Add(btnSetJobNumber);
        groupBoxJobNumbers.Controls.Add(listJobNumbers);
        groupBoxJobNumbers.Location = new Point(12, 35);
        groupBoxJobNumbers.Name = StringTable.GetString2082();
        groupBoxJobNumbers.Size = new Size(569, 493);
        groupBoxJobNumbers.TabIndex = 31;
        groupBoxJobNumbers.TabStop = false;
        groupBoxJobNumbers.Text = StringTable.GetString2083();
        // 
        // calendarEndDate
        // 
        calendarEndDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        calendarEndDate.Location = new Point(236, 241);
        calendarEndDate.Name = StringTable.GetString1748();
        calendarEndDate.TabIndex = 29;
        calendarEndDate.Visible = false;
        calendarEndDate.DateSelected += new DateRangeEventHandler(calendarEndDate_DateSelected);
        calendarEndDate.MouseLeave += new EventHandler(calendarEndDate_MouseLeave);
        // 
        // calendarStartDate
        // 
        calendarStartDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        calendarStartDate.Location = new Point(236, 204);
        calendarStartDate.Name = StringTable.GetString1749();
        calendarStartDate.TabIndex = 28;
        calendarStartDate.Visible = false;
        calendarStartDate.DateSelected += new DateRangeEventHandler(calendarStartDate_DateSelected);
        calendarStartDate.MouseLeave += new EventHandler(calendarStartDate_MouseLeave);
        // 
        // btnClearJobNumbers
        // 
        btnClearJobNumbers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnClearJobNumbers.Location = new Point(196, 455);
        btnClearJobNumbers.Name = StringTable.GetString2084();
        btnClearJobNumbers.Size = new Size(176, 23);
        btnClearJobNumbers.TabIndex = 8;
        btnClearJobNumbers.Text = StringTable.GetString2085();
        toolTip.SetToolTip(btnClearJobNumbers, StringTable.GetString2086());
        btnClearJobNumbers.UseVisualStyleBackColor = true;
        btnClearJobNumbers.Click += new EventHandler(btnClearJobNumbers_Click);
        // 
        // btnReadJobNumbers
        // 
        btnReadJobNumbers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnReadJobNumbers.Location = new Point(14, 422);
        btnReadJobNumbers.Name = StringTable.GetString2087();
        btnReadJobNumbers.Size = new Size(176, 23);
        btnReadJobNumbers.TabIndex = 5;
        btnReadJobNumbers.Text = StringTable.GetString2088();
        toolTip.SetToolTip(btnReadJobNumbers, StringTable.GetString2089());
        btnReadJobNumbers.UseVisualStyleBackColor = true;
        btnReadJobNumbers.Click += new EventHandler(btnReadJobNumbers_Click);
        // 
        // labelEndDateFormat
        // 
        labelEndDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelEndDateFormat.AutoSize = true;
        labelEndDateFormat.ForeColor = Color.MidnightBlue;
        labelEndDateFormat.Location = new Point(233, 390);
        labelEndDateFormat.Name = StringTable.GetString1715();
        labelEndDateFormat.Size = new Size(176, 13);
        labelEndDateFormat.TabIndex = 24;
        labelEndDateFormat.Text = StringTable.GetString1716();
        // 
        // labelStartDateFormat
        // 
        labelStartDateFormat.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelStartDateFormat.AutoSize = true;
        labelStartDateFormat.ForeColor = Color.MidnightBlue;
        labelStartDateFormat.Location = new Point(233, 350);
        labelStartDateFormat.Name = StringTable.GetString1720();
        labelStartDateFormat.Size = new Size(176, 13);
        labelStartDateFormat.TabIndex = 23;
        labelStartDateFormat.Text = StringTable.GetString1716();
        // 
        // labelEndDate
        // 
        labelEndDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelEndDate.AutoSize = true;
        labelEndDate.Location = new Point(6, 390);
        labelEndDate.Name = StringTable.GetString2090();
        labelEndDate.Size = new Size(115, 13);
        labelEndDate.TabIndex = 22;
        labelEndDate.Text = StringTable.GetString1722();
        // 
        // txtEndDate
        // 
        txtEndDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtEndDate.Location = new Point(127, 383);
        txtEndDate.MaxLength = 10;
        txtEndDate.Name = StringTable.GetString2091();
        txtEndDate.Size = new Size(100, 20);
        txtEndDate.TabIndex = 4;
        txtEndDate.TextAlign = HorizontalAlignment.Right;
        txtEndDate.MouseClick += new MouseEventHandler(txtEndDate_MouseClick);
        txtEndDate.KeyPress += new KeyPressEventHandler(txtEndDate_KeyPress);
        // 
        // txtStartDate
        // 
        txtStartDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtStartDate.Location = new Point(127, 346);
        txtStartDate.MaxLength = 10;
        txtStartDate.Name = StringTable.GetString2092();
        txtStartDate.Size = new Size(100, 20);
        txtStartDate.TabIndex = 3;
        txtStartDate.TextAlign = HorizontalAlignment.Right;
        txtStartDate.MouseClick += new MouseEventHandler(txtStartDate_MouseClick);
        txtStartDate.KeyPress += new KeyPressEventHandler(txtStartDate_KeyPress);
        // 
        // labelStartDate
        // 
        labelStartDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelStartDate.AutoSize = true;
        labelStartDate.Location = new Point(66, 353);
        labelStartDate.Name = StringTable.GetString2093();
        labelStartDate.Size = new Size(55, 13);
        labelStartDate.TabIndex = 19;
        labelStartDate.Text = StringTable.GetString1726();
        // 
        // labelUnits
        // 
        labelUnits.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelUnits.AutoSize = true;
        labelUnits.Location = new Point(199, 276);
        labelUnits.Name = StringTable.GetString2041();
        labelUnits.Size = new Size(31, 13);
        labelUnits.TabIndex = 18;
        labelUnits.Text = StringTable.CachedText786();
        // 
        // labelDescription
        // 
        labelDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelDescription.AutoSize = true;
        labelDescription.Location = new Point(38, 314);
        labelDescription.Name = StringTable.GetString2042();
        labelDescription.Size = new Size(60, 13);
        labelDescription.TabIndex = 17;
        labelDescription.Text = StringTable.GetString1728();
        // 
        // labelJobNumber
        // 
        labelJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelJobNumber.AutoSize = true;
        labelJobNumber.Location = new Point(7, 276);
        labelJobNumber.Name = StringTable.GetString2043();
        labelJobNumber.Size = new Size(92, 13);
        labelJobNumber.TabIndex = 16;
        labelJobNumber.Text = StringTable.GetString2044();
        // 
        // txtUnits
        // 
        txtUnits.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtUnits.Location = new Point(236, 273);
        txtUnits.MaxLength = 7;
        txtUnits.Name = StringTable.GetString2045();
        txtUnits.Size = new Size(60, 20);
        txtUnits.TabIndex = 1;
        txtUnits.TextAlign = HorizontalAlignment.Right;
        txtUnits.KeyPress += new KeyPressEventHandler(txtUnits_KeyPress);
        // 
        // txtDescription
        // 
        txtDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtDescription.Location = new Point(104, 307);
        txtDescription.MaxLength = 40;
        txtDescription.Name = StringTable.GetString2046();
        txtDescription.Size = new Size(345, 20);
        txtDescription.TabIndex = 2;
        // 
        // txtJobNumber
        // 
        txtJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtJobNumber.Location = new Point(104, 273);
        txtJobNumber.MaxLength = 12;
        txtJobNumber.Name = StringTable.GetString2047();
        txtJobNumber.Size = new Size(81, 20);
        txtJobNumber.TabIndex = 0;
        txtJobNumber.TextAlign = HorizontalAlignment.Right;
        txtJobNumber.KeyPress += new KeyPressEventHandler(txtJobNumber_KeyPress);
        // 
        // btnDeleteJobNumber
        // 
        btnDeleteJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnDeleteJobNumber.Location = new Point(14, 455);
        btnDeleteJobNumber.Name = StringTable.GetString2048();
        btnDeleteJobNumber.Size = new Size(176, 23);
        btnDeleteJobNumber.TabIndex = 7;
        btnDeleteJobNumber.Text = StringTable.GetString2049();
        toolTip.SetToolTip(btnDeleteJobNumber, StringTable.GetString2050());
        btnDeleteJobNumber.UseVisualStyleBackColor = true;
        btnDeleteJobNumber.Click += new EventHandler(btnDeleteJobNumber_Click);
        // 
        // btnGetJobNumber
        // 
        btnGetJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnGetJobNumber.Location = new Point(196, 422);
        btnGetJobNumber.Name = StringTable.GetString2051();
        btnGetJobNumber.Size = new Size(176, 23);
        btnGetJobNumber.TabIndex = 6;
        btnGetJobNumber.Text = StringTable.GetString2052();
        toolTip.SetToolTip(btnGetJobNumber, StringTable.GetString2053());
        btnGetJobNumber.UseVisualStyleBackColor = true;
        btnGetJobNumber.Click += new EventHandler(btnGetJobNumber_Click);
        // 
        // btnSetJobNumber
        // 
        btnSetJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnSetJobNumber.Location = new Point(378, 422);
        btnSetJobNumber.Name = StringTable.GetString2054();
        btnSetJobNumber.Size = new Size(176, 23);
        btnSetJobNumber.TabIndex = 6;
        btnSetJobNumber.Text = StringTable.GetString2055();
        toolTip.SetToolTip(btnSetJobNumber, StringTable.GetString2056());
        btnSetJobNumber.UseVisualStyleBackColor = true;
        btnSetJobNumber.Click += new EventHandler(btnSetJobNumber_Click);
        // 
        // listJobNumbers
        // 
        listJobNumbers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        listJobNumbers.Columns.AddRange(new ColumnHeader[] { colJobNumber, colDescription, colUnits, colStartDate, colEndDate });
        listJobNumbers.FullRowSelect = true;
        listJobNumbers.Location = new Point(14, 19);
        listJobNumbers.MultiSelect = false;
        listJobNumbers.Name = StringTable.GetString2057();
        listJobNumbers.Size = new Size(540, 236);
        listJobNumbers.TabIndex = 16;
        listJobNumbers.UseCompatibleStateImageBehavior = false;
        listJobNumbers.View = View.Details;
        listJobNumbers.ColumnClick += new ColumnClickEventHandler(listJobNumbers_ColumnClick);
        listJobNumbers.SelectedIndexChanged += new EventHandler(listJobNumbers_SelectedIndexChanged);
        listJobNumbers.MouseLeave += new EventHandler(listJobNumbers_MouseLeave);
        listJobNumbers.MouseHover += new EventHandler(listJobNumbers_MouseHover);
        // 
        // colJobNumber
        // 
        colJobNumber.Text = StringTable.GetString2044();
        colJobNumber.Width = 100;
        // 
        // colDescription
        // 
        colDescription.Text = StringTable.GetString1728();
        colDescription.Width = 200;
        // 
        // colUnits
        // 
        colUnits.Text = StringTable.CachedText786();
        // 
        // colStartDate
        // 
        colStartDate.Text = StringTable.GetString1726();
        colStartDate.Width = 70;
        // 
        // colEndDate
        // 
        colEndDate.Text = StringTable.GetString1743();
        colEndDate.Width = 70;
        // 
        // groupBoxRelations
        // 
        groupBoxRelations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
        groupBoxRelations.Controls.Add(btnClearRelations);
        groupBoxRelations.Controls.Add(btnReadRelations);
        groupBoxRelations.Controls.Add(txtRelationJobNumber);
        groupBoxRelations.Controls.Add(labelProject);
        groupBoxRelations.Controls.Add(labelRelationJobNumber);
        groupBoxRelations.Controls.Add(txtProject);
        groupBoxRelations.Controls.Add(btnDeleteRelation);
        groupBoxRelations.Controls.Add(btnGetRelation);
        groupBoxRelations.Controls.Add(btnSetRelation);
        groupBoxRelations.Controls.Add(listRelations);
        groupBoxRelations.Location = new Point(587, 35);
        groupBoxRelations.Name = StringTable.GetString2058();
        groupBoxRelations.Size = new Size(368, 493);
        groupBoxRelations.TabIndex = 34;
        groupBoxRelations.TabStop = false;
        groupBoxRelations.Text = StringTable.GetString2059();
        // 
        // btnClearRelations
        // 
        btnClearRelations.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnClearRelations.Location = new Point(132, 455);
        btnClearRelations.Name = StringTable.GetString2060();
        btnClearRelations.Size = new Size(224, 23);
        btnClearRelations.TabIndex = 15;
        btnClearRelations.Text = StringTable.GetString2061();
        toolTip.SetToolTip(btnClearRelations, StringTable.GetString2062());
        btnClearRelations.UseVisualStyleBackColor = true;
        btnClearRelations.Click += new EventHandler(btnClearRelations_Click);
        // 
        // btnReadRelations
        // 
        btnReadRelations.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnReadRelations.Location = new Point(132, 340);
        btnReadRelations.Name = StringTable.GetString2063();
        btnReadRelations.Size = new Size(224, 23);
        btnReadRelations.TabIndex = 11;
        btnReadRelations.Text = StringTable.GetString2064();
        toolTip.SetToolTip(btnReadRelations, StringTable.GetString2065());
        btnReadRelations.UseVisualStyleBackColor = true;
        btnReadRelations.Click += new EventHandler(btnReadRelations_Click);
        // 
        // txtRelationJobNumber
        // 
        txtRelationJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtRelationJobNumber.Location = new Point(275, 286);
        txtRelationJobNumber.MaxLength = 12;
        txtRelationJobNumber.Name = StringTable.GetString2066();
        txtRelationJobNumber.Size = new Size(81, 20);
        txtRelationJobNumber.TabIndex = 10;
        txtRelationJobNumber.TextAlign = HorizontalAlignment.Right;
        txtRelationJobNumber.KeyPress += new KeyPressEventHandler(txtRelationJobNumber_KeyPress);
        // 
        // labelProject
        // 
        labelProject.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelProject.AutoSize = true;
        labelProject.Location = new Point(12, 290);
        labelProject.Name = StringTable.GetString2067();
        labelProject.Size = new Size(68, 13);
        labelProject.TabIndex = 7;
        labelProject.Text = StringTable.GetString1730();
        // 
        // labelRelationJobNumber
        // 
        labelRelationJobNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        labelRelationJobNumber.AutoSize = true;
        labelRelationJobNumber.Location = new Point(177, 290);
        labelRelationJobNumber.Name = StringTable.GetString2068();
        labelRelationJobNumber.Size = new Size(92, 13);
        labelRelationJobNumber.TabIndex = 7;
        labelRelationJobNumber.Text = StringTable.GetString2044();
        // 
        // txtProject
        // 
        txtProject.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        txtProject.Location = new Point(86, 286);
        txtProject.MaxLength = 8;
        txtProject.Name = StringTable.GetString2069();
        txtProject.Size = new Size(60, 20);
        txtProject.TabIndex = 9;
        txtProject.TextAlign = HorizontalAlignment.Right;
        txtProject.KeyPress += new KeyPressEventHandler(txtProject_KeyPress);
        // 
        // btnDeleteRelation
        // 
        btnDeleteRelation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnDeleteRelation.Location = new Point(132, 426);
        btnDeleteRelation.Name = StringTable.GetString2070();
        btnDeleteRelation.Size = new Size(224, 23);
        btnDeleteRelation.TabIndex = 14;
        btnDeleteRelation.Text = StringTable.GetString2071();
        toolTip.SetToolTip(btnDeleteRelation, StringTable.GetString2072());
        btnDeleteRelation.UseVisualStyleBackColor = true;
        btnDeleteRelation.Click += new EventHandler(btnDeleteRelation_Click);
        // 
        // btnGetRelation
        // 
        btnGetRelation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnGetRelation.Location = new Point(131, 369);
        btnGetRelation.Name = StringTable.GetString2073();
        btnGetRelation.Size = new Size(224, 23);
        btnGetRelation.TabIndex = 12;
        btnGetRelation.Text = StringTable.GetString2074();
        toolTip.SetToolTip(btnGetRelation, StringTable.GetString2075());
        btnGetRelation.UseVisualStyleBackColor = true;
        btnGetRelation.Click += new EventHandler(btnGetRelation_Click);
        // 
        // btnSetRelation
        // 
        btnSetRelation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnSetRelation.Location = new Point(132, 397);
        btnSetRelation.Name = StringTable.GetString2076();
        btnSetRelation.Size = new Size(224, 23);
        btnSetRelation.TabIndex = 13;
        btnSetRelation.Text = StringTable.GetString2077();
        toolTip.SetToolTip(btnSetRelation, StringTable.GetString2078());
        btnSetRelation.UseVisualStyleBackColor = true;
        btnSetRelation.Click += new EventHandler(btnSetRelation_Click);
        // 
        // listRelations
        // 
        listRelations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        listRelations.Columns.AddRange(new ColumnHeader[] { colProject, colRelationJobNumber });
        listRelations.FullRowSelect = true;
        listRelations.Location = new Point(14, 19);
        listRelations.MultiSelect = false;
        listRelations.Name = StringTable.GetString2079();
        listRelations.Size = new Size(342, 236);
        listRelations.TabIndex = 17;
        listRelations.UseCompatibleStateImageBehavior = false;
        listRelations.View = View.Details;
        listRelations.ColumnClick += new ColumnClickEventHandler(listRelations_ColumnClick);
        listRelations.SelectedIndexChanged += new EventHandler(listRelations_SelectedIndexChanged);
        listRelations.MouseLeave += new EventHandler(listRelations_MouseLeave);
        listRelations.MouseHover += new EventHandler(listRelations_MouseHover);
        // 
        // colProject
        // 
        colProject.Text = StringTable.GetString1730();
        colProject.Width = 160;
        // 
        // colRelationJobNumber
        // 
        colRelationJobNumber.Text = StringTable.GetString2044();
        colRelationJobNumber.Width = 160;
        // 
        // toolTip
        // 
        toolTip.ToolTipTitle = StringTable.GetString169();
        // 
        // pictureHeader
        // 
        pictureHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        pictureHeader.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        pictureHeader.Image = (Image)resources.GetObject(StringTable.GetString81());
        pictureHeader.Location = new Point(0, 0);
        pictureHeader.Name = StringTable.GetString82();
        pictureHeader.Size = new Size(967, 30);
        pictureHeader.SizeMode = PictureBoxSizeMode.CenterImage;
        pictureHeader.TabIndex = 35;
        pictureHeader.TabStop = false;
        // 
        // btnClose
        // 
        btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnClose.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        btnClose.ForeColor = Color.Black;
        btnClose.Image = (Image)resources.GetObject(StringTable.GetString172());
        btnClose.ImageAlign = ContentAlignment.MiddleLeft;
        btnClose.Location = new Point(868, 534);
        btnClose.Name = StringTable.GetString173();
        btnClose.Size = new Size(75, 23);
        btnClose.TabIndex = 36;
        btnClose.Text = StringTable.GetString174();
        btnClose.TextAlign = ContentAlignment.MiddleRight;
        btnClose.UseVisualStyleBackColor = true;
        btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // JobNumberForm
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(966, 562);
        Controls.Add(btnClose);
        Controls.Add(pictureHeader);
        Controls.Add(groupBoxRelations);
        Controls.Add(groupBoxJobNumbers);
        ForeColor = Color.Black;
        Icon = (Icon)resources.GetObject(StringTable.GetString86());
        Name = StringTable.GetString2080();
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.GetString2081();
        groupBoxJobNumbers.ResumeLayout(false);
        groupBoxJobNumbers.PerformLayout();
        groupBoxRelations.ResumeLayout(false);
        groupBoxRelations.PerformLayout();
        ((ISupportInitialize)pictureHeader).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// When animations are disabled the boxes keep their designer visibility. Otherwise each box is
    /// hidden before Animate is handed it, and all three use the same step of 0.06.
    /// </summary>
    private void SetupAnimations()
    {
        // The flag is read only once, while the form is being built, so changing it later has no
        // effect on a form that is already open.
        if (!MessageDialog.AnimationsEnabled)
        {
            return;
        }

        // Each control gets its own FadeAnimator, so no animator state is shared among the three.
        // Only the BoxStyle factory differs between them.
        FadeAnimator jobNumbersAnimator = new FadeAnimator();
        jobNumbersAnimator.SetStyle(BoxStyle.CreateFramed());
        jobNumbersAnimator.SetStep(0.06f);
        groupBoxJobNumbers.Visible = false;
        jobNumbersAnimator.Animate(groupBoxJobNumbers, false, null);

        FadeAnimator relationsAnimator = new FadeAnimator();
        relationsAnimator.SetStyle(BoxStyle.CreateDiagonal());
        relationsAnimator.SetStep(0.06f);
        groupBoxRelations.Visible = false;
        relationsAnimator.Animate(groupBoxRelations, false, null);

        // The header is handed to its animator last, after both group boxes, using the same step
        // and the same false and null arguments.
        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.SetStyle(BoxStyle.CreateVertical());
        headerAnimator.SetStep(0.06f);
        pictureHeader.Visible = false;
        headerAnimator.Animate(pictureHeader, false, null);
    }

    /// <summary>
    /// One type tag per column, in column order. The arrays must stay as long as the column lists:
    /// five for job numbers and two for relations. A column added without a tag leaves the sorter
    /// with no type for it.
    /// </summary>
    private void SetupSorters()
    {
        // Column 0 (job number) gets one tag, columns 1 and 2 (description and units) share a
        // second, and the two date columns (3 and 4) share a third.
        string[] jobNumberColumnTypes = new string[5];
        jobNumberColumnTypes[0] = StringTable.GetString194();
        jobNumberColumnTypes[1] = StringTable.GetString184();
        jobNumberColumnTypes[2] = StringTable.GetString184();
        jobNumberColumnTypes[3] = StringTable.GetString185();
        jobNumberColumnTypes[4] = StringTable.GetString185();
        // Assigning this sorter to ListViewItemSorter makes it the comparer for every later Sort
        // call and for rows added while Sorting is not None.
        jobNumberSorter = new ColumnSorter(jobNumberColumnTypes);
        listJobNumbers.ListViewItemSorter = jobNumberSorter;
        // Sorting has to be something other than None for the ListView to use the custom sorter,
        // which is why the read handlers' rows come out in sorter order.
        listJobNumbers.Sorting = SortOrder.Ascending;
        listJobNumbers.AutoArrange = true;

        string[] relationColumnTypes = new string[2];
        // The project column uses the same tag as the job number column of the other list, and the
        // job number column here uses the tag given to description and units.
        relationColumnTypes[0] = StringTable.GetString194();
        relationColumnTypes[1] = StringTable.GetString184();
        relationSorter = new ColumnSorter(relationColumnTypes);
        listRelations.ListViewItemSorter = relationSorter;
        listRelations.Sorting = SortOrder.Ascending;
        listRelations.AutoArrange = true;
    }

    /// <summary>
    /// Lists every job number stored on the terminal. The list is emptied before the device is
    /// asked, so a failed read leaves it empty rather than stale.
    /// </summary>
    private void btnReadJobNumbers_Click(object sender, EventArgs e)
    {
        // The connection check runs before the list is cleared, so clicking while disconnected
        // keeps the rows from the last read on screen.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        // The starting zero is never tested. GetLastError overwrites it before the loop condition
        // is first checked.
        int errorCode = 0;
        ListViewItem item = null;
        string jobNumber = "";
        string description = "";
        int units = 0;
        string startDate = "";
        string endDate = "";
        listJobNumbers.Items.Clear();
        Cursor = Cursors.WaitCursor;

        // "C++" selects the serial-device object and any other SDK kind selects the net-device
        // object. The same literal test picks the object in every handler except the two clear
        // handlers.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Enumeration starts only when this call returns true. A false result goes to the
            // error-report path below, and no rows are added.
            if (ConnectionForm.GetSerialDevice().ReadAllJobNumberID_JC())
            {
                // BeginUpdate stops redrawing while the rows go in. The matching EndUpdate sits in
                // the same success branch, so the two calls are always paired on this path.
                listJobNumbers.BeginUpdate();
                // If this first call reports zero, the loop body never runs and the list stays
                // empty with no message.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                // After a successful ReadAllJobNumberID_JC, a nonzero last-error value keeps the
                // loop going. Each fetched record refreshes that value, and a failed fetch forces
                // it to zero, which is the only way the loop ends besides the device reporting
                // zero.
                while (errorCode != 0)
                {
                    // The five ref variables are reused for every record. Each row must be built
                    // from them before the next call overwrites them.
                    if (ConnectionForm.GetSerialDevice().SSR_GetAllJobNumberInfo_JC(ref jobNumber, ref description, ref units, ref startDate, ref endDate))
                    {
                        // Items.Add returns the new row, whose text becomes column 0. The four
                        // SubItems.Add calls then fill columns 1 through 4 in the order of the
                        // column headers.
                        item = listJobNumbers.Items.Add(jobNumber);
                        item.SubItems.Add(description);
                        // Units arrive as an int and are shown as text.
                        // listJobNumbers_SelectedIndexChanged later reads them back from
                        // SubItems[2] in this same column order.
                        item.SubItems.Add(units.ToString());
                        item.SubItems.Add(startDate);
                        item.SubItems.Add(endDate);
                        ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        // A failed fetch ends the enumeration. Rows already added stay in the
                        // list.
                        errorCode = 0;
                    }
                }
                // Redrawing resumes only once, after the last row is added or the fetch fails.
                listJobNumbers.EndUpdate();
            }
            else
            {
                // A zero error code after a failed read shows no message, so an empty terminal and
                // a silent failure look the same to the user.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                // The cursor is reset before the dialog appears, so the wait cursor is not left
                // showing over the message box.
                Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    // The code is added as plain decimal text. For example, a value of -2 makes
                    // the message end in "Error Code: -2".
                    MessageDialog.ShowMessage("Error", "Unable to read Job Number ID's from Terminal, Error Code: " + errorCode.ToString(), "Error");
                }
            }
        }
        else
        {
            // This branch mirrors the C++ branch call for call, but goes through the managed
            // device object. Keep the two in step when changing either.
            if (ConnectionForm.GetNetDevice().ReadAllJobNumberID_JC())
            {
                listJobNumbers.BeginUpdate();
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                while (errorCode != 0)
                {
                    if (ConnectionForm.GetNetDevice().SSR_GetAllJobNumberInfo_JC(ref jobNumber, ref description, ref units, ref startDate, ref endDate))
                    {
                        item = listJobNumbers.Items.Add(jobNumber);
                        item.SubItems.Add(description);
                        item.SubItems.Add(units.ToString());
                        item.SubItems.Add(startDate);
                        item.SubItems.Add(endDate);
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        errorCode = 0;
                    }
                }
                listJobNumbers.EndUpdate();
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    MessageDialog.ShowMessage("Error", "Unable to read Job Number ID's from Terminal, Error Code: " + errorCode.ToString(), "Error");
                }
            }
        }
        // Restores the cursor on every path, including the ones that already reset it before
        // showing a message.
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Looks up one job number on the terminal and fills the edit fields from it. On failure the
    /// fields are blanked, so old values are never mistaken for the device's answer.
    /// </summary>
    private void btnGetJobNumber_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        string description = "";
        int units = 0;
        string startDate = "";
        string endDate = "";

        // The trimmed test treats a job number made only of spaces as empty, so it gets the
        // "cannot be null" message rather than the integer message.
        if (txtJobNumber.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code cannot be null", "Alert");
            return;
        }
        try
        {
            // The parsed value is thrown away; this call only checks the text is a whole number.
            // The job number goes to the device as trimmed text, and MaxLength 12 keeps it well
            // inside the Int64 range.
            Convert.ToInt64(txtJobNumber.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
            return;
        }

        // The wait cursor is set only after validation passes, so validation alerts always appear
        // with the normal cursor.
        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The native object returns its results through out parameters, while the managed
            // object at the matching call uses ref. That is why the locals are initialised before
            // either call.
            if (ConnectionForm.GetSerialDevice().SSR_GetJobNumber_JC(txtJobNumber.Text.Trim(), out description, out units, out startDate, out endDate))
            {
                // Units arrive as an int and are shown as decimal text, so 25 becomes "25". The
                // dates are copied exactly as the device returns them, with no reformatting.
                txtDescription.Text = description;
                txtUnits.Text = units.ToString();
                txtStartDate.Text = startDate;
                txtEndDate.Text = endDate;
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Get Job Number Success!", "Success");
            }
            else
            {
                // txtJobNumber keeps the code that was typed. Only the four value boxes are
                // blanked.
                txtDescription.Text = "";
                txtUnits.Text = "";
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Get Job Number Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_GetJobNumber_JC(txtJobNumber.Text.Trim(), ref description, ref units, ref startDate, ref endDate))
            {
                txtDescription.Text = description;
                txtUnits.Text = units.ToString();
                txtStartDate.Text = startDate;
                txtEndDate.Text = endDate;
                Cursor = Cursors.Default;
                // Title and text come from StringTable lookups here, while the C++ branch uses
                // literals, so a wording change has to be made in both places.
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2094(), StringTable.GetString189());
            }
            else
            {
                txtDescription.Text = "";
                txtUnits.Text = "";
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Get Job Number Failed", "Error");
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Writes a job number to the terminal. The start and end dates are passed exactly as typed,
    /// with no format check beyond what the key filters allow.
    /// </summary>
    private void btnSetJobNumber_Click(object sender, EventArgs e)
    {
        // Title and message come from StringTable lookups here, while most other handlers use
        // literal text for the same not-connected check.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // Trimmed, like the check in btnGetJobNumber_Click, so a job number made only of spaces is
        // caught here.
        if (txtJobNumber.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code cannot be null", "Alert");
            return;
        }
        try
        {
            Convert.ToInt64(txtJobNumber.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
            return;
        }

        // Declared without a value. The catch block always returns, so units is definitely
        // assigned by the time the C++ branch reads it.
        int units;
        try
        {
            // Units must parse as an int in both branches, even though only the C++ branch sends
            // the parsed value. An empty units box is rejected here.
            units = int.Parse(txtUnits.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Units must be a integer number", "Alert");
            return;
        }

        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Only the job number is trimmed. The description and both dates are sent exactly as
            // they appear in the boxes, spaces included.
            if (ConnectionForm.GetSerialDevice().SSR_SetJobNumber_JC(txtJobNumber.Text.Trim(), txtDescription.Text, units, txtStartDate.Text, txtEndDate.Text))
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Set Job Number Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Set Job Number Failed", "Error");
            }
        }
        else
        {
            // The managed call receives the units as the raw text box contents, not the int parsed
            // above.
            if (ConnectionForm.GetNetDevice().SSR_SetJobNumber_JC(txtJobNumber.Text.Trim(), txtDescription.Text, txtUnits.Text, txtStartDate.Text, txtEndDate.Text))
            {
                Cursor = Cursors.Default;
                // On success, the net branch takes its message text from StringTable, while the
                // C++ branch uses literals.
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2095(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2096(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Unlike get and set, there is no separate empty check here. Empty text makes Convert.ToInt64
    /// throw, so it ends in the same integer message.
    /// </summary>
    private void btnDeleteJobNumber_Click(object sender, EventArgs e)
    {
        // The check runs before any parsing, so a disconnected device is reported even when the
        // job number box is empty.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        try
        {
            Convert.ToInt64(txtJobNumber.Text.Trim());
        }
        catch
        {
            // The wording differs slightly from the integer messages in the get and set handlers.
            MessageDialog.ShowMessage("Value required", "Job Number must be a integer number", "Alert");
            return;
        }

        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The code goes to the device as trimmed text. For example, " 42 " is sent as "42".
            if (ConnectionForm.GetSerialDevice().SSR_DeleteJobNumber_JC(txtJobNumber.Text.Trim()))
            {
                // The edit fields are cleared only when the device confirms the delete. The list
                // is not touched, so a deleted job number stays visible until the next read.
                txtJobNumber.Text = "";
                txtUnits.Text = "";
                txtDescription.Text = "";
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Delete Job Number Success!", "Success");
            }
            else
            {
                // On failure the edit boxes keep their contents, so the same code can be sent
                // again without retyping it.
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Delete Job Number Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_DeleteJobNumber_JC(txtJobNumber.Text.Trim()))
            {
                txtJobNumber.Text = "";
                txtUnits.Text = "";
                txtDescription.Text = "";
                txtStartDate.Text = "";
                txtEndDate.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Delete Job Number Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Delete Job Number Failed", "Error");
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes every job number on the terminal. It needs no input, and the code shows no
    /// confirmation prompt before the device call.
    /// </summary>
    private void btnClearJobNumbers_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // The wait cursor is set only after the connection check, since a disconnected click
        // returns without calling the device.
        Cursor = Cursors.WaitCursor;
        // The SDK kind is compared with a StringTable value here and in btnClearRelations_Click,
        // but with a literal in the other handlers. A change to either must keep both forms
        // meaning the same branch.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SSR_ClearAllJobNumbers_JC())
            {
                // The list is emptied only after the device reports success, so a failed clear
                // leaves the shown rows in place.
                listJobNumbers.Items.Clear();
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2097(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2098(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_ClearAllJobNumbers_JC())
            {
                listJobNumbers.Items.Clear();
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2097(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2098(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Lists all project to job number links. The loop follows the same last-error protocol as
    /// btnReadJobNumbers_Click: run while the code is nonzero, and stop when a fetch fails.
    /// </summary>
    private void btnReadRelations_Click(object sender, EventArgs e)
    {
        // Disconnected clicks return here, before listRelations is cleared, so the rows from an
        // earlier read stay visible.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // errorCode is overwritten by GetLastError before it is first tested, just as in the job
        // number read.
        int errorCode = 0;
        ListViewItem item = null;
        string project = "";
        string jobNumber = "";
        // The list is cleared before the device is called, so a failed read leaves it empty rather
        // than showing old links.
        listRelations.Items.Clear();
        Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // A separate enumeration call for the project links. A false result skips the loop and
            // goes to the error-report path.
            if (ConnectionForm.GetSerialDevice().ReadAllRelProjectJobNumberID_JC())
            {
                listRelations.BeginUpdate();
                // The first last-error value starts the loop. If it is zero, no links are listed
                // and no message appears.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                while (errorCode != 0)
                {
                    // project and jobNumber are reused across iterations, so each row copies them
                    // before the next fetch.
                    if (ConnectionForm.GetSerialDevice().SSR_GetAllRelProjectJobNumberInfo_JC(ref project, ref jobNumber))
                    {
                        // The project becomes the row text in column 0 and the job number becomes
                        // SubItems[1], which listRelations_SelectedIndexChanged reads back.
                        item = listRelations.Items.Add(project);
                        item.SubItems.Add(jobNumber);
                        ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        errorCode = 0;
                    }
                }
                listRelations.EndUpdate();
            }
            else
            {
                // As in the job number read, a zero code after a failed call shows no message at
                // all.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    MessageDialog.ShowMessage("Error", "Unable to read 'Relation Project - Job Number' ID's from terminal, Error Code: " + errorCode.ToString(), "Error");
                }
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ReadAllRelProjectJobNumberID_JC())
            {
                listRelations.BeginUpdate();
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                while (errorCode != 0)
                {
                    if (ConnectionForm.GetNetDevice().SSR_GetAllRelProjectJobNumberInfo_JC(ref project, ref jobNumber))
                    {
                        item = listRelations.Items.Add(project);
                        item.SubItems.Add(jobNumber);
                        ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                    }
                    else
                    {
                        errorCode = 0;
                    }
                }
                listRelations.EndUpdate();
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
                Cursor = Cursors.Default;
                if (errorCode != 0)
                {
                    MessageDialog.ShowMessage("Error", "Unable to read 'Relation Project - Job Number' ID's from terminal, Error Code: " + errorCode.ToString(), "Error");
                }
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Sends a project and job number pair to the terminal's lookup call after the same four checks
    /// as set and delete: both boxes non-empty, then both parsable as Int64.
    /// </summary>
    private void btnGetRelation_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // Unlike the job number check below it, this test does not trim, so a project made only of
        // spaces passes here. It is then rejected by the Int64 parse.
        if (txtProject.Text == "")
        {
            MessageDialog.ShowMessage("Value required", "Project cannot be null", "Alert");
            return;
        }
        // Both empty checks run before either parse. For example, an empty job number box is
        // reported as empty even when the project text is not a number.
        if (txtRelationJobNumber.Text.Trim() == "")
        {
            MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
            return;
        }
        // The parsed value is discarded. The project goes to the device as trimmed text, and
        // MaxLength 8 keeps any digit string well inside the Int64 range.
        try
        {
            Convert.ToInt64(txtProject.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Project Code must be a integer number", "Alert");
            return;
        }
        try
        {
            Convert.ToInt64(txtRelationJobNumber.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
            return;
        }

        // The wait cursor starts only after all four checks pass.
        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Only the success flag is reported. No relation data is copied back into the form.
            if (ConnectionForm.GetSerialDevice().SSR_GetJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2099(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2100(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_GetJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2099(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2100(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Creates a link on the terminal between the project and the job number typed in the relation
    /// boxes.
    /// </summary>
    private void btnSetRelation_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }

        // Untrimmed, like the same check in get and delete. Space-only text is caught by the Int64
        // parse that follows instead.
        if (txtProject.Text == "")
        {
            MessageDialog.ShowMessage("Value required", "Project cannot be null", "Alert");
            return;
        }
        // The Set and Delete handlers compare the job number without trimming, unlike
        // btnGetRelation_Click. Whitespace-only text still fails in the Int64 parse that follows.
        if (txtRelationJobNumber.Text == "")
        {
            MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
            return;
        }
        // The project is parsed before the job number, so when both are invalid only the project
        // message appears.
        try
        {
            Convert.ToInt64(txtProject.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Project Code must be a integer number", "Alert");
            return;
        }
        try
        {
            Convert.ToInt64(txtRelationJobNumber.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
            return;
        }

        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Both values are sent trimmed. For example, " 7" and "15 " become "7" and "15".
            if (ConnectionForm.GetSerialDevice().SSR_SetJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Set Job Number from Project Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Set Job Number from Project Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_SetJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Set Job Number from Project Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Set Job Number from Project Failed", "Error");
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes one project link after the same empty and integer checks used by
    /// btnSetRelation_Click.
    /// </summary>
    private void btnDeleteRelation_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        if (txtProject.Text == "")
        {
            MessageDialog.ShowMessage("Value required", "Project cannot be null", "Alert");
            return;
        }
        // Same untrimmed test as in btnSetRelation_Click. Whitespace-only text is rejected by the
        // parse below.
        if (txtRelationJobNumber.Text == "")
        {
            MessageDialog.ShowMessage("Value required", "Job Number cannot be null", "Alert");
            return;
        }
        try
        {
            Convert.ToInt64(txtProject.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Project Code must be a integer number", "Alert");
            return;
        }
        try
        {
            Convert.ToInt64(txtRelationJobNumber.Text.Trim());
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Job Number Code must be a integer number", "Alert");
            return;
        }

        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_DelJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                // The fields are cleared only after a confirmed delete. listRelations keeps the
                // row until the next read.
                txtProject.Text = "";
                txtRelationJobNumber.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Delete Job Number from Project Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "Delete Job Number from Project Failed", "Error");
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_DelJobNumberFromProject_JC(txtProject.Text.Trim(), txtRelationJobNumber.Text.Trim()))
            {
                txtProject.Text = "";
                txtRelationJobNumber.Text = "";
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Delete Job Number from Project Success!", "Success");
            }
            else
            {
                Cursor = Cursors.Default;
                // Only this failure branch takes its message from StringTable. The C++ branch uses
                // a literal for the same outcome.
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2101(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes every project link on the terminal. No input is read, and the code shows no prompt
    /// before the device call.
    /// </summary>
    private void btnClearRelations_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            if (ConnectionForm.GetSerialDevice().SSR_ClearAllRelProjectJobNumber_JC())
            {
                // The list is emptied only after the device reports success. After a failed clear,
                // the rows shown remain as they were.
                listRelations.Items.Clear();
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2102(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2103(), StringTable.GetString7());
            }
        }
        else
        {
            if (ConnectionForm.GetNetDevice().SSR_ClearAllRelProjectJobNumber_JC())
            {
                listRelations.Items.Clear();
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString2102(), StringTable.GetString189());
            }
            else
            {
                Cursor = Cursors.Default;
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString2103(), StringTable.GetString7());
            }
        }
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Digits and control keys only. Pasted text is not filtered, which is why the click handlers
    /// still parse the value.
    /// </summary>
    private void txtJobNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        // IsControl lets backspace and Ctrl shortcuts through. Every other non-digit key is
        // swallowed before it reaches the box.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Digits and control keys only. With MaxLength 7, typed units stay at or below 9999999, inside
    /// int range, for int.Parse in btnSetJobNumber_Click.
    /// </summary>
    private void txtUnits_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Accepts digits, control keys and '-', but never more than two dashes in a row. Any other
    /// key, even one that is rejected or a backspace, resets the run. For example, "--" is allowed,
    /// a third dash is swallowed, and "1-2-" is allowed because the digit reset the count.
    /// </summary>
    private void txtStartDate_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Keys rejected here fall through to the else branch below and reset the dash run. For
        // example, "-", "-", "x", "-" accepts both first dashes, drops the x and resets the count,
        // then accepts the last dash with the count at 1.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
        {
            e.Handled = true;
        }
        if (e.KeyChar == '-')
        {
            startDateDashCount = startDateDashCount + 1;
            if (startDateDashCount > 2)
            {
                e.Handled = true;
                // The count is held at 2 so that every further consecutive dash is also rejected.
                startDateDashCount = 2;
            }
        }
        else
        {
            startDateDashCount = 0;
        }
    }

    /// <summary>
    /// Same dash rule as txtStartDate_KeyPress, but with its own counter, so typing in one box does
    /// not affect the other.
    /// </summary>
    private void txtEndDate_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same filter as the start date box. Together with MaxLength 10, it limits what can be
        // typed, but not text set by the calendar.
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
        {
            e.Handled = true;
        }
        if (e.KeyChar == '-')
        {
            endDateDashCount = endDateDashCount + 1;
            if (endDateDashCount > 2)
            {
                e.Handled = true;
                endDateDashCount = 2;
            }
        }
        else
        {
            endDateDashCount = 0;
        }
    }

    /// <summary>
    /// Digits and control keys only, capped at eight characters by MaxLength. The relation handlers
    /// still parse the value because pasted text is not filtered.
    /// </summary>
    private void txtProject_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Same digit filter as txtJobNumber. Both boxes feed Convert.ToInt64 checks in their click
    /// handlers.
    /// </summary>
    private void txtRelationJobNumber_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Clicking the current sort column flips between ascending and descending. Clicking another
    /// column always starts ascending. The column index must stay within the five type tags given
    /// in SetupSorters.
    /// </summary>
    private void listJobNumbers_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // This handler is wired only to listJobNumbers, so sender is always that ListView.
        ListView list = (ListView)sender;
        // For example, with column 3 sorted ascending, a click on header 3 switches to descending
        // and another click switches back. A click on header 1 then sorts column 1 ascending.
        if (e.Column == jobNumberSorter.GetSortColumn())
        {
            if (jobNumberSorter.GetOrder() == SortOrder.Ascending)
            {
                jobNumberSorter.SetOrder(SortOrder.Descending);
            }
            else
            {
                jobNumberSorter.SetOrder(SortOrder.Ascending);
            }
        }
        else
        {
            jobNumberSorter.SetSortColumn(e.Column);
            jobNumberSorter.SetOrder(SortOrder.Ascending);
        }
        // Sort must be called explicitly, because changing the sorter's state does not reorder the
        // items.
        list.Sort();
    }

    /// <summary>
    /// Same toggle rule for the relations list. Valid column indexes are only 0 and 1, matching its
    /// two type tags.
    /// </summary>
    private void listRelations_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        ListView list = (ListView)sender;
        if (e.Column == relationSorter.GetSortColumn())
        {
            if (relationSorter.GetOrder() == SortOrder.Ascending)
            {
                relationSorter.SetOrder(SortOrder.Descending);
            }
            else
            {
                relationSorter.SetOrder(SortOrder.Ascending);
            }
        }
        else
        {
            relationSorter.SetSortColumn(e.Column);
            relationSorter.SetOrder(SortOrder.Ascending);
        }
        // As in the job number list, the new order takes effect only when Sort is called.
        list.Sort();
    }

    /// <summary>
    /// The tooltip title is blanked while the count is shown, and MouseLeave puts a title back. A
    /// missed leave event would leave the shared ToolTip untitled for the buttons as well.
    /// </summary>
    private void listJobNumbers_MouseHover(object sender, EventArgs e)
    {
        // The count is read when the hover happens, so it reflects the rows left by the last read,
        // clear or failed read.
        int count = listJobNumbers.Items.Count;
        // The total is added to a StringTable prefix as plain decimal text. For example, 12 rows
        // show the prefix followed by "12".
        toolTip.SetToolTip(listJobNumbers, StringTable.GetString2104() + count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void listJobNumbers_MouseLeave(object sender, EventArgs e)
    {
        // Clearing the list's tooltip text keeps a stale count from appearing until the next hover
        // sets a new one.
        toolTip.SetToolTip(listJobNumbers, "");
        // The title is restored from a literal here and from a StringTable lookup in
        // listRelations_MouseLeave, so both must be changed together.
        toolTip.ToolTipTitle = "Function:";
    }

    private void listRelations_MouseHover(object sender, EventArgs e)
    {
        // Same hover rule as the job number list, except that the prefix here is literal text
        // rather than a StringTable value.
        int count = listRelations.Items.Count;
        toolTip.SetToolTip(listRelations, "Total Relations: " + count.ToString());
        toolTip.ToolTipTitle = "";
    }

    private void listRelations_MouseLeave(object sender, EventArgs e)
    {
        toolTip.SetToolTip(listRelations, "");
        // Puts back the same StringTable title that InitializeComponent gave the tooltip.
        toolTip.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// The event also fires when the selection is cleared, so the early return guards
    /// SelectedItems[0]. The sub-item indexes match the order the columns are filled in the read
    /// handler.
    /// </summary>
    private void listJobNumbers_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (listJobNumbers.SelectedItems.Count < 1)
        {
            return;
        }
        // Text is column 0, the job number. The four SubItems that follow fill the remaining edit
        // boxes.
        txtJobNumber.Text = listJobNumbers.SelectedItems[0].Text;
        txtDescription.Text = listJobNumbers.SelectedItems[0].SubItems[1].Text;
        // Units come back as the text that the read handler produced with int.ToString, so
        // int.Parse in the set handler accepts them unchanged.
        txtUnits.Text = listJobNumbers.SelectedItems[0].SubItems[2].Text;
        txtStartDate.Text = listJobNumbers.SelectedItems[0].SubItems[3].Text;
        txtEndDate.Text = listJobNumbers.SelectedItems[0].SubItems[4].Text;
    }

    /// <summary>
    /// Same guard as the job number list. Index 1 is the job number column added after the project.
    /// </summary>
    private void listRelations_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (listRelations.SelectedItems.Count < 1)
        {
            return;
        }
        // The project is the row text, matching what btnReadRelations_Click passes to Items.Add.
        txtProject.Text = listRelations.SelectedItems[0].Text;
        txtRelationJobNumber.Text = listRelations.SelectedItems[0].SubItems[1].Text;
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Close takes the normal closing path. The form's components are released through the
        // Dispose override.
        Close();
    }

    /// <summary>
    /// Toggles this calendar and always hides the other, so at most one calendar is open at a time.
    /// </summary>
    private void txtStartDate_MouseClick(object sender, MouseEventArgs e)
    {
        // A second click on the box while its calendar is open hides the calendar again.
        if (calendarStartDate.Visible)
        {
            calendarStartDate.Visible = false;
        }
        else
        {
            calendarStartDate.Visible = true;
        }
        calendarEndDate.Visible = false;
    }

    private void txtEndDate_MouseClick(object sender, MouseEventArgs e)
    {
        if (calendarEndDate.Visible)
        {
            calendarEndDate.Visible = false;
        }
        else
        {
            calendarEndDate.Visible = true;
        }
        // The start calendar is hidden after the toggle, so both calendars can never be open at
        // once.
        calendarStartDate.Visible = false;
    }

    private void calendarStartDate_DateSelected(object sender, DateRangeEventArgs e)
    {
        // SelectionStart is the first day of whatever range the user selects, and Date removes the
        // time of day. Only that one day is used.
        DateTime date = calendarStartDate.SelectionStart.Date;
        // ToShortDateString follows the current culture, so the text depends on the machine's
        // settings. Only slashes become dashes: a d/M/yyyy culture gives d-M-yyyy, and a culture
        // using dots keeps them.
        txtStartDate.Text = date.ToShortDateString().Replace("/", "-");
        // Hidden only after the text is set. Text set this way bypasses the KeyPress filter, the
        // dash counter and MaxLength, which apply only to typing.
        calendarStartDate.Visible = false;
        // Focus goes back to the text box after the calendar closes.
        txtStartDate.Focus();
    }

    private void calendarEndDate_DateSelected(object sender, DateRangeEventArgs e)
    {
        // Same conversion as the start date. For example, a culture with an M/d/yyyy short pattern
        // produces text in M-d-yyyy form.
        DateTime date = calendarEndDate.SelectionStart.Date;
        txtEndDate.Text = date.ToShortDateString().Replace("/", "-");
        calendarEndDate.Visible = false;
        // Focus moves back to the end date box after the calendar closes.
        txtEndDate.Focus();
    }

    /// <summary>
    /// The calendar closes as soon as the pointer leaves it, so it acts as a hover popup rather
    /// than a persistent picker.
    /// </summary>
    private void calendarStartDate_MouseLeave(object sender, EventArgs e)
    {
        // Leaving without picking a day hides the calendar and leaves txtStartDate unchanged.
        calendarStartDate.Visible = false;
    }

    private void calendarEndDate_MouseLeave(object sender, EventArgs e)
    {
        // Moving the pointer off the end calendar closes it in the same way. The end date box
        // keeps whatever text it already had.
        calendarEndDate.Visible = false;
    }
}
