/*
 * Downloads job-costing punch records from a terminal and shows them in a ten-column list view.
 * The static ConnectionForm supplies the connection status, the SDK kind, the machine number and
 * either a serial or a network device object. The constructor builds the controls, installs a
 * ColumnSorter and loads seven operation codes, which GetOperationText later matches against each
 * record's in/out mode. A full read rebuilds both the grid and the employee filter, and Apply
 * re-reads the device but keeps only one employee's records. The count and clear buttons act on
 * the device log directly, and the read, apply, count and clear actions each disable the terminal
 * before using it and enable it again afterwards. Exports copy the grid's subitems 1 to 9 into a
 * CSV, Excel, PDF or text file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Window that downloads job-costing punches from the connected terminal into a sortable grid, can
/// filter them by employee, counts or clears the device log, and exports the grid.
/// </summary>
public sealed class JobCostingForm : Form
{
    private IContainer components;

    private GroupBox groupBox4;
    /// <summary>
    /// When ticked, btnReadJCLog_Click calls ClearLogsAfterDownload after its read, whatever that
    /// read returned.
    /// </summary>
    private CheckBox chkSelectAllJCLogs;
    private Button btnClearJCLog;
    private Button btnCountJCLog;
    private Button btnReadJCLog;
    private ListView lvJCLogs;
    private ColumnHeader chJCLNo;
    private ColumnHeader chJCLEmployeeID;
    private ColumnHeader chJCLDateTime;
    private ColumnHeader chJCLVerifyType;
    private ColumnHeader chJCLOPId;
    private ColumnHeader chJCLCheckType;
    private ColumnHeader chJCLSave;
    private ColumnHeader chJCLTotal;
    private ColumnHeader chJCLMachineNo;
    /// <summary>
    /// Shows fixed tooltips on the three device buttons and, while the pointer is over the grid,
    /// the current row count.
    /// </summary>
    private ToolTip toolTip1;
    private Label label2;
    private Label label1;
    /// <summary>
    /// Entry 0 is the show-everyone item. The other entries are enrollment numbers gathered by
    /// AddLogRow during a full read, and btnApply_Click compares the selected entry's text with
    /// each record.
    /// </summary>
    private ComboBox cboEmpFilter;
    private Button btnApply;
    private ColumnHeader chJCLSenserno;
    /// <summary>
    /// Logo strip across the top of the form. AnimateControls hides it and hands it to its own
    /// animator.
    /// </summary>
    private PictureBox picOrg;
    private Button btnClose;
    /// <summary>
    /// Starts disabled in the designer. The read and apply handlers enable it only when the grid
    /// ends up holding at least one row.
    /// </summary>
    private Button btnExportJCL;
    /// <summary>
    /// Reused for every export. Its title, default name, filter and start folder are set again on
    /// each click of the export button.
    /// </summary>
    private SaveFileDialog dlgSaveFileDialog;
    /// <summary>
    /// All four exporters read its checked state at export time. It starts checked but stays
    /// disabled until a read returns rows.
    /// </summary>
    private CheckBox cbHdrNames;
    private Label label5;
    private Label label6;
    private Label label4;
    private PictureBox pictureBox1;
    /// <summary>
    /// The seven codes below are strings because GetOperationText compares them with the decimal
    /// text of each record's in/out mode. Only LoadOptions sets them, so they keep their defaults
    /// if the device was not connected when the form was built.
    /// </summary>
    private string nStartJobCode;
    private string nEndJobCode;
    private string nReceptionCode;
    private string nPauseJobCode;
    private string nRestartJobCode;
    private string nCheckInCode;
    private string nCheckOutCode;
    /// <summary>
    /// Created once in InitColumnSorter and kept so that lvJCLogs_ColumnClick can read and change
    /// its current column and order before asking the grid to sort again.
    /// </summary>
    private ColumnSorter listViewColumnSorter;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components holds the tooltip, which is created with the container, so it is disposed
        // here along with the form.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobCostingForm));
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.cbHdrNames = new System.Windows.Forms.CheckBox();
        this.btnExportJCL = new System.Windows.Forms.Button();
        this.btnApply = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.cboEmpFilter = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.chkSelectAllJCLogs = new System.Windows.Forms.CheckBox();
        this.btnClearJCLog = new System.Windows.Forms.Button();
        this.btnCountJCLog = new System.Windows.Forms.Button();
        this.btnReadJCLog = new System.Windows.Forms.Button();
        this.lvJCLogs = new System.Windows.Forms.ListView();
        this.chJCLNo = new System.Windows.Forms.ColumnHeader();
        this.chJCLEmployeeID = new System.Windows.Forms.ColumnHeader();
        this.chJCLDateTime = new System.Windows.Forms.ColumnHeader();
        this.chJCLVerifyType = new System.Windows.Forms.ColumnHeader();
        this.chJCLOPId = new System.Windows.Forms.ColumnHeader();
        this.chJCLCheckType = new System.Windows.Forms.ColumnHeader();
        this.chJCLSenserno = new System.Windows.Forms.ColumnHeader();
        this.chJCLSave = new System.Windows.Forms.ColumnHeader();
        this.chJCLTotal = new System.Windows.Forms.ColumnHeader();
        this.chJCLMachineNo = new System.Windows.Forms.ColumnHeader();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.picOrg = new System.Windows.Forms.PictureBox();
        this.btnClose = new System.Windows.Forms.Button();
        this.dlgSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.groupBox4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picOrg)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox4
        // 
        this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.groupBox4.Controls.Add(this.pictureBox1);
        this.groupBox4.Controls.Add(this.label5);
        this.groupBox4.Controls.Add(this.label6);
        this.groupBox4.Controls.Add(this.label4);
        this.groupBox4.Controls.Add(this.cbHdrNames);
        this.groupBox4.Controls.Add(this.btnExportJCL);
        this.groupBox4.Controls.Add(this.btnApply);
        this.groupBox4.Controls.Add(this.label1);
        this.groupBox4.Controls.Add(this.cboEmpFilter);
        this.groupBox4.Controls.Add(this.label2);
        this.groupBox4.Controls.Add(this.chkSelectAllJCLogs);
        this.groupBox4.Controls.Add(this.btnClearJCLog);
        this.groupBox4.Controls.Add(this.btnCountJCLog);
        this.groupBox4.Controls.Add(this.btnReadJCLog);
        this.groupBox4.Controls.Add(this.lvJCLogs);
        this.groupBox4.ForeColor = System.Drawing.Color.DarkBlue;
        this.groupBox4.Location = new System.Drawing.Point(12, 36);
        this.groupBox4.Name = StringTable.GetString2682();
        this.groupBox4.Size = new System.Drawing.Size(972, 361);
        this.groupBox4.TabIndex = 31;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = StringTable.GetString2683();
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString167())));
        this.pictureBox1.Location = new System.Drawing.Point(584, 305);
        this.pictureBox1.Name = StringTable.GetString168();
        this.pictureBox1.Size = new System.Drawing.Size(162, 50);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox1.TabIndex = 18;
        this.pictureBox1.TabStop = false;
        // 
        // label5
        // 
        this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label5.Location = new System.Drawing.Point(164, 318);
        this.label5.Name = StringTable.GetString2684();
        this.label5.Size = new System.Drawing.Size(124, 13);
        this.label5.TabIndex = 17;
        this.label5.Text = StringTable.GetString2685();
        // 
        // label6
        // 
        this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label6.AutoSize = true;
        this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label6.Location = new System.Drawing.Point(164, 292);
        this.label6.Name = StringTable.GetString2686();
        this.label6.Size = new System.Drawing.Size(99, 13);
        this.label6.TabIndex = 16;
        this.label6.Text = StringTable.GetString2687();
        // 
        // label4
        // 
        this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.label4.AutoSize = true;
        this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label4.Location = new System.Drawing.Point(164, 264);
        this.label4.Name = StringTable.LookupString1008();
        this.label4.Size = new System.Drawing.Size(104, 13);
        this.label4.TabIndex = 15;
        this.label4.Text = StringTable.GetString2688();
        // 
        // cbHdrNames
        // 
        this.cbHdrNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cbHdrNames.AutoSize = true;
        this.cbHdrNames.Checked = true;
        this.cbHdrNames.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbHdrNames.Enabled = false;
        this.cbHdrNames.ForeColor = System.Drawing.Color.Black;
        this.cbHdrNames.Location = new System.Drawing.Point(422, 338);
        this.cbHdrNames.Name = StringTable.StringAt2450();
        this.cbHdrNames.Size = new System.Drawing.Size(94, 17);
        this.cbHdrNames.TabIndex = 5;
        this.cbHdrNames.Text = StringTable.StringAt2451();
        this.cbHdrNames.UseVisualStyleBackColor = true;
        // 
        // btnExportJCL
        // 
        this.btnExportJCL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnExportJCL.Enabled = false;
        this.btnExportJCL.ForeColor = System.Drawing.Color.Black;
        this.btnExportJCL.Location = new System.Drawing.Point(313, 332);
        this.btnExportJCL.Name = StringTable.StringAt2452();
        this.btnExportJCL.Size = new System.Drawing.Size(103, 23);
        this.btnExportJCL.TabIndex = 4;
        this.btnExportJCL.Text = StringTable.StringAt2453();
        this.btnExportJCL.UseVisualStyleBackColor = true;
        this.btnExportJCL.Click += new System.EventHandler(this.btnExportJCL_Click);
        // 
        // btnApply
        // 
        this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnApply.ForeColor = System.Drawing.Color.Black;
        this.btnApply.Location = new System.Drawing.Point(889, 315);
        this.btnApply.Name = StringTable.GetString2689();
        this.btnApply.Size = new System.Drawing.Size(75, 23);
        this.btnApply.TabIndex = 7;
        this.btnApply.Text = StringTable.GetString2690();
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
        // 
        // label1
        // 
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.label1.AutoSize = true;
        this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label1.Location = new System.Drawing.Point(834, 288);
        this.label1.Name = StringTable.LookupString982();
        this.label1.Size = new System.Drawing.Size(40, 13);
        this.label1.TabIndex = 14;
        this.label1.Text = StringTable.LookupString1139();
        // 
        // cboEmpFilter
        // 
        this.cboEmpFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cboEmpFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboEmpFilter.ForeColor = System.Drawing.Color.Black;
        this.cboEmpFilter.FormattingEnabled = true;
        this.cboEmpFilter.Items.AddRange(new object[] {
        StringTable.GetString2691()});
        this.cboEmpFilter.Location = new System.Drawing.Point(880, 285);
        this.cboEmpFilter.Name = StringTable.LookupString1007();
        this.cboEmpFilter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.cboEmpFilter.Size = new System.Drawing.Size(84, 21);
        this.cboEmpFilter.TabIndex = 6;
        // 
        // label2
        // 
        this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font(StringTable.GetString73(), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label2.Location = new System.Drawing.Point(905, 259);
        this.label2.Name = StringTable.GetString2692();
        this.label2.Size = new System.Drawing.Size(59, 20);
        this.label2.TabIndex = 12;
        this.label2.Text = StringTable.GetString2693();
        // 
        // chkSelectAllJCLogs
        // 
        this.chkSelectAllJCLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.chkSelectAllJCLogs.AutoSize = true;
        this.chkSelectAllJCLogs.ForeColor = System.Drawing.Color.Black;
        this.chkSelectAllJCLogs.Location = new System.Drawing.Point(12, 340);
        this.chkSelectAllJCLogs.Name = StringTable.GetString2694();
        this.chkSelectAllJCLogs.Size = new System.Drawing.Size(216, 17);
        this.chkSelectAllJCLogs.TabIndex = 3;
        this.chkSelectAllJCLogs.Text = StringTable.GetString2695();
        this.chkSelectAllJCLogs.UseVisualStyleBackColor = true;
        this.chkSelectAllJCLogs.CheckedChanged += new System.EventHandler(this.chkSelectAllJCLogs_CheckedChanged);
        // 
        // btnClearJCLog
        // 
        this.btnClearJCLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnClearJCLog.ForeColor = System.Drawing.Color.Black;
        this.btnClearJCLog.Location = new System.Drawing.Point(12, 311);
        this.btnClearJCLog.Name = StringTable.GetString2696();
        this.btnClearJCLog.Size = new System.Drawing.Size(145, 23);
        this.btnClearJCLog.TabIndex = 2;
        this.btnClearJCLog.Text = StringTable.GetString2697();
        this.toolTip1.SetToolTip(this.btnClearJCLog, StringTable.GetString2698());
        this.btnClearJCLog.UseVisualStyleBackColor = true;
        this.btnClearJCLog.Click += new System.EventHandler(this.btnClearJCLog_Click);
        // 
        // btnCountJCLog
        // 
        this.btnCountJCLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnCountJCLog.ForeColor = System.Drawing.Color.Black;
        this.btnCountJCLog.Location = new System.Drawing.Point(12, 285);
        this.btnCountJCLog.Name = StringTable.GetString2699();
        this.btnCountJCLog.Size = new System.Drawing.Size(145, 23);
        this.btnCountJCLog.TabIndex = 1;
        this.btnCountJCLog.Text = StringTable.GetString2700();
        this.toolTip1.SetToolTip(this.btnCountJCLog, StringTable.GetString2701());
        this.btnCountJCLog.UseVisualStyleBackColor = true;
        this.btnCountJCLog.Click += new System.EventHandler(this.btnCountJCLog_Click);
        // 
        // btnReadJCLog
        // 
        this.btnReadJCLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnReadJCLog.ForeColor = System.Drawing.Color.Black;
        this.btnReadJCLog.Location = new System.Drawing.Point(12, 258);
        this.btnReadJCLog.Name = StringTable.GetString2702();
        this.btnReadJCLog.Size = new System.Drawing.Size(146, 23);
        this.btnReadJCLog.TabIndex = 0;
        this.btnReadJCLog.Text = StringTable.GetString2703();
        this.toolTip1.SetToolTip(this.btnReadJCLog, resources.GetString(StringTable.GetString2704()));
        this.btnReadJCLog.UseVisualStyleBackColor = true;
        this.btnReadJCLog.Click += new System.EventHandler(this.btnReadJCLog_Click);
        // 
        // lvJCLogs
        // 
        this.lvJCLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lvJCLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.chJCLNo,
        this.chJCLEmployeeID,
        this.chJCLDateTime,
        this.chJCLVerifyType,
        this.chJCLOPId,
        this.chJCLCheckType,
        this.chJCLSenserno,
        this.chJCLSave,
        this.chJCLTotal,
        this.chJCLMachineNo});
        this.lvJCLogs.FullRowSelect = true;
        this.lvJCLogs.Location = new System.Drawing.Point(10, 19);
        this.lvJCLogs.MultiSelect = false;
        this.lvJCLogs.Name = StringTable.CachedText947();
        this.lvJCLogs.Size = new System.Drawing.Size(954, 233);
        this.lvJCLogs.TabIndex = 0;
        this.lvJCLogs.UseCompatibleStateImageBehavior = false;
        this.lvJCLogs.View = System.Windows.Forms.View.Details;
        this.lvJCLogs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvJCLogs_ColumnClick);
        this.lvJCLogs.MouseLeave += new System.EventHandler(this.lvJCLogs_MouseLeave);
        this.lvJCLogs.MouseHover += new System.EventHandler(this.lvJCLogs_MouseHover);
        // 
        // chJCLNo
        // 
        this.chJCLNo.Text = StringTable.CachedText948();
        // 
        // chJCLEmployeeID
        // 
        this.chJCLEmployeeID.Text = StringTable.LookupString1139();
        this.chJCLEmployeeID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // chJCLDateTime
        // 
        this.chJCLDateTime.Text = StringTable.GetString166();
        this.chJCLDateTime.Width = 110;
        // 
        // chJCLVerifyType
        // 
        this.chJCLVerifyType.Text = StringTable.GetString706();
        this.chJCLVerifyType.Width = 160;
        // 
        // chJCLOPId
        // 
        this.chJCLOPId.Text = StringTable.GetString271();
        this.chJCLOPId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chJCLOPId.Width = 120;
        // 
        // chJCLCheckType
        // 
        this.chJCLCheckType.Text = StringTable.CachedText786();
        this.chJCLCheckType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chJCLCheckType.Width = 70;
        // 
        // chJCLSenserno
        // 
        this.chJCLSenserno.Text = StringTable.CachedText787();
        this.chJCLSenserno.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chJCLSenserno.Width = 70;
        // 
        // chJCLSave
        // 
        this.chJCLSave.Text = StringTable.CachedText790();
        this.chJCLSave.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chJCLSave.Width = 80;
        // 
        // chJCLTotal
        // 
        this.chJCLTotal.Text = StringTable.GetString2705();
        this.chJCLTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chJCLTotal.Width = 120;
        // 
        // chJCLMachineNo
        // 
        this.chJCLMachineNo.Text = StringTable.CachedText792();
        this.chJCLMachineNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = StringTable.GetString169();
        // 
        // picOrg
        // 
        this.picOrg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.picOrg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.picOrg.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.picOrg.Location = new System.Drawing.Point(0, 0);
        this.picOrg.Name = StringTable.GetString82();
        this.picOrg.Size = new System.Drawing.Size(995, 30);
        this.picOrg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picOrg.TabIndex = 32;
        this.picOrg.TabStop = false;
        // 
        // btnClose
        // 
        this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnClose.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClose.ForeColor = System.Drawing.Color.Black;
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnClose.Location = new System.Drawing.Point(901, 403);
        this.btnClose.Name = StringTable.GetString173();
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 8;
        this.btnClose.Text = StringTable.GetString174();
        this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // JobCostingForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(994, 432);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.picOrg);
        this.Controls.Add(this.groupBox4);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.GetString2680();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString2681();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picOrg)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The steps after InitializeComponent all touch controls that it creates. None of them needs a
    /// connection, because LoadOptions returns early when the terminal is not connected.
    /// </summary>
    public JobCostingForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent because it hides and animates controls that
        // InitializeComponent creates.
        AnimateControls();
        // Selects the designer's single filter entry so SelectedIndex is 0 before any read.
        cboEmpFilter.SelectedIndex = 0;
        InitColumnSorter();
        // Runs last and only here. Operation codes changed on the device after the form opens are
        // therefore not picked up until a new form is built.
        LoadOptions();
    }

    /// <summary>
    /// Fills the seven operation codes used by GetOperationText. For example, if the device reports
    /// "15" for the first option, a record with in/out mode 15 is labelled "15: Start Job", while
    /// mode 10 falls through to the later checks.
    /// </summary>
    private void LoadOptions()
    {
        // set default
        nStartJobCode = "10";
        nEndJobCode = "20";
        nReceptionCode = "30";
        nPauseJobCode = "40";
        nRestartJobCode = "50";
        nCheckInCode = "60";
        nCheckOutCode = "70";

        // With no connection the method stops here, before any device object is requested.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            return;
        }

        // Any exception from the device calls is swallowed. Codes already read keep their device
        // values and the rest keep the defaults assigned above.
        try
        {
            // The SDK kind decides which device object is queried. Both branches request the same
            // seven option names in the same order.
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
            {
                // The serial SDK returns the options through out parameters, so each code is
                // overwritten by whatever the device returns. The network SDK below takes them by
                // ref.
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2520(), out nStartJobCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2521(), out nEndJobCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2522(), out nReceptionCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2523(), out nPauseJobCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2524(), out nRestartJobCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2525(), out nCheckInCode);
                ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2526(), out nCheckOutCode);
            }
            else
            {
                // The network SDK receives each field by ref, so the default assigned above is the
                // value passed into the call.
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2520(), ref nStartJobCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2521(), ref nEndJobCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2522(), ref nReceptionCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2523(), ref nPauseJobCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2524(), ref nRestartJobCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2525(), ref nCheckInCode);
                ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.StringAt2526(), ref nCheckOutCode);
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Fades in the group box and the logo when animations are enabled.
    /// </summary>
    private void AnimateControls()
    {
        // Animation is skipped entirely when the global flag is off. The controls then keep their
        // designer visibility.
        if (!MessageDialog.imc)
        {
            return;
        }

        // Each animator gets its own BoxStyle and the same 0.06 value before the control it works
        // on is passed to it.
        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.kem(BoxStyle.CreateFramed());
        groupAnimator.kem(0.06f);
        // The control is hidden before the animator is given it, so the fade starts from
        // invisible.
        groupBox4.Visible = false;
        groupAnimator.kem(groupBox4, false, (BoxStyle)null);

        // The logo strip gets a second animator that is set up the same way except for the
        // vertical BoxStyle. The strip is hidden first, for the same reason as the group box.
        FadeAnimator logoAnimator = new FadeAnimator();
        logoAnimator.kem(BoxStyle.CreateVertical());
        logoAnimator.kem(0.06f);
        picOrg.Visible = false;
        logoAnimator.kem(picOrg, false, (BoxStyle)null);
    }

    /// <summary>
    /// One type entry per grid column, in column order. The array length of 10 must match the ten
    /// column headers added to lvJCLogs.
    /// </summary>
    private void InitColumnSorter()
    {
        // Column 0, which holds the row number, shares one type string with columns 5 to 9.
        // Columns 1 to 3 share a second type string, and column 4 has a third.
        string[] columnTypes = new string[10];
        columnTypes[0] = StringTable.GetString194();
        columnTypes[1] = StringTable.GetString184();
        columnTypes[2] = StringTable.GetString184();
        columnTypes[3] = StringTable.GetString184();
        columnTypes[4] = StringTable.GetString185();
        columnTypes[5] = StringTable.GetString194();
        columnTypes[6] = StringTable.GetString194();
        columnTypes[7] = StringTable.GetString194();
        columnTypes[8] = StringTable.GetString194();
        columnTypes[9] = StringTable.GetString194();
        // Type strings are matched to columns by their position in the array, so reordering the
        // grid's columns also requires reordering these entries.
        listViewColumnSorter = new ColumnSorter(columnTypes);
        // Assigning the sorter makes the grid sort itself whenever Sort is called or items change.
        lvJCLogs.ListViewItemSorter = listViewColumnSorter;
        // This sets the grid's own Sorting property. The column-click handler decides the
        // direction from the sorter's order, not from this property.
        lvJCLogs.Sorting = SortOrder.Ascending;
        lvJCLogs.AutoArrange = true;
    }

    /// <summary>
    /// Only warns when the option is switched on. The clearing itself happens at the end of
    /// btnReadJCLog_Click.
    /// </summary>
    private void chkSelectAllJCLogs_CheckedChanged(object sender, EventArgs e)
    {
        // Unticking the box shows no message. It only stops the clear that would follow the next
        // full read.
        if (chkSelectAllJCLogs.Checked == true)
        {
            MessageDialog.imd(StringTable.GetString10(), StringTable.GetString2711(), StringTable.GetString10());
        }
    }

    /// <summary>
    /// Clicking the column that is already sorted flips its direction. Clicking a different column
    /// makes it the sort key and starts it ascending.
    /// </summary>
    private void lvJCLogs_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
    {
        // Example: with rows sorted ascending on column 2, a click on column 2 turns it descending
        // and a second click turns it ascending again. A click on column 5 then sorts by column 5
        // ascending.
        int column = e.Column;
        if (column == listViewColumnSorter.dpm())
        {
            SortOrder sortOrder = listViewColumnSorter.dpn();
            if (sortOrder == SortOrder.Ascending)
            {
                listViewColumnSorter.dpm(SortOrder.Descending);
            }
            else
            {
                listViewColumnSorter.dpm(SortOrder.Ascending);
            }
        }
        else
        {
            this.listViewColumnSorter.dpm(e.Column);
            this.listViewColumnSorter.dpm(SortOrder.Ascending);
        }
        // Sort is called explicitly because changing the sorter's column or order does not, by
        // itself, reorder the rows already in the grid.
        this.lvJCLogs.Sort();
    }

    private void lvJCLogs_MouseHover(object sender, System.EventArgs e)
    {
        // While the pointer is over the grid the tooltip shows the row count with no title.
        // MouseLeave clears the text and restores the title.
        this.toolTip1.SetToolTip(this.lvJCLogs, "Total JC Logs: " + this.lvJCLogs.Items.Count.ToString());
        this.toolTip1.ToolTipTitle = "";
    }

    private void lvJCLogs_MouseLeave(object sender, System.EventArgs e)
    {
        // Clearing the text stops the count from showing once the pointer has left the grid.
        toolTip1.SetToolTip(lvJCLogs, "");
        toolTip1.ToolTipTitle = StringTable.GetString169();
    }

    private void btnExportJCL_Click(object sender, EventArgs e)
    {
        // An empty grid returns before any dialog appears. The button is disabled in that state
        // after a read or apply.
        if (lvJCLogs.Items.Count <= 0)
        {
            return;
        }
        dlgSaveFileDialog.Title = "Save Job Costing Logs ...";
        // The default name is "JCLogs_" plus a two-digit year and then month, day, hour, minute
        // and second, each two digits, giving 12 digits in all.
        dlgSaveFileDialog.FileName = "JCLogs_" + DateTime.Now.Year.ToString().Substring(2) + DateTime.Now.Month.ToString("D2") +
            DateTime.Now.Day.ToString("D2") + DateTime.Now.Hour.ToString("D2") + DateTime.Now.Minute.ToString("D2") +
            DateTime.Now.Second.ToString("D2");
        dlgSaveFileDialog.Filter = "CSV File (*.csv)|*.csv|Excel File (*.xls)|*.xls|PDF File (*.pdf)|*.pdf|Text File (*.txt)|*.txt";
        // The dialog starts in a folder built from the executable's directory. RestoreDirectory
        // puts the process's current directory back when the dialog closes.
        string pathModule = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        dlgSaveFileDialog.InitialDirectory = pathModule + StringTable.GetString2712(); dlgSaveFileDialog.RestoreDirectory = true;
        if (dlgSaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The export format is chosen from the text after the last dot, compared in lower
            // case. An extension outside the four cases writes nothing.
            string extension = dlgSaveFileDialog.FileName.Substring(dlgSaveFileDialog.FileName.LastIndexOf("."))
                .ToLower();
            // Example: a file named "Logs.XLS" gives ".xls" after lower-casing and goes to the
            // Excel exporter, while "Logs.csv" goes to the CSV exporter.
            switch (extension) { case ".csv": { ExportListViewToCSV(dlgSaveFileDialog.FileName); } break; case ".pdf": { ExportListViewToPDF(dlgSaveFileDialog.FileName); } break; case ".txt": { ExportListViewToTxt(dlgSaveFileDialog.FileName); } break; case ".xls": { ExportListViewToExcel(dlgSaveFileDialog.FileName); } break; }
        }
    }

    /// <summary>
    /// Copies the grid rows into a table for exporting.
    /// </summary>
    private DataTable BuildLogTable()
    {
        // The nine string columns follow grid subitems 1 to 9 in order. The row-number column is
        // not exported.
        DataTable dataTableTemp = new DataTable();
        dataTableTemp.Columns.Add(StringTable.LookupString1139(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.GetString166(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.GetString706(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.GetString271(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.CachedText786(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.GetString2713(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.CachedText790(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.GetString2705(), typeof(string));
        dataTableTemp.Columns.Add(StringTable.CachedText792(), typeof(string));
        // Rows are copied in the grid's current order. An export therefore follows the user's last
        // sort, and after a filtered read it holds only that employee's rows.
        for (int index = 0; index < this.lvJCLogs.Items.Count; index++)
        {
            dataTableTemp.Rows.Add(new object[] {
                this.lvJCLogs.Items[index].SubItems[1].Text,
                this.lvJCLogs.Items[index].SubItems[2].Text,
                this.lvJCLogs.Items[index].SubItems[3].Text,
                this.lvJCLogs.Items[index].SubItems[4].Text,
                this.lvJCLogs.Items[index].SubItems[5].Text,
                this.lvJCLogs.Items[index].SubItems[6].Text,
                this.lvJCLogs.Items[index].SubItems[7].Text,
                this.lvJCLogs.Items[index].SubItems[8].Text,
                this.lvJCLogs.Items[index].SubItems[9].Text
            });
        }
        // Every cell is the grid's display text, including the labels added by GetVerifyTypeText
        // and GetOperationText, so exporters receive the values exactly as shown.
        return dataTableTemp;
    }

    private void ExportListViewToCSV(string fileName)
    {
        try
        {
            // The table is rebuilt for each export from what the grid shows at the moment of the
            // click.
            DataTable dataTableTemp = BuildLogTable();
            // One entry per exported column. The array length has to match the nine columns of
            // BuildLogTable.
            int[] WidthColumns = new int[9] {
                0, 1, 2, 3, 4, 5, 6, 7, 8
            };
            // The Excel exporter below is constructed with the same argument.
            DataExporter exporter = new DataExporter(StringTable.LookupString1045());
            // The exporter receives the inverse of the header checkbox.
            exporter.kdy(dataTableTemp, WidthColumns, DataExporter.ExportFormat.CSV, fileName, !cbHdrNames.Checked);
            // The success message appears only if kdy returns without throwing. Any exception is
            // reported below with its own message.
            MessageDialog.imd(StringTable.GetString2714(), StringTable.GetString2715() + fileName + "'", "Success");
        }
        catch (Exception ex)
        {
            // Every failure message takes its text from the exception, so file-system errors are
            // shown with the runtime's wording.
            MessageDialog.imd("Error exporting to CVS file", ex.Message, "Error");
        }
    }

    private void ExportListViewToExcel(string fileName)
    {
        try
        {
            DataTable dataTableTemp = BuildLogTable();
            DataExporter exporter = new DataExporter(StringTable.LookupString1045());
            // Unlike the CSV call, this overload takes no column-index array. It receives the same
            // inverted header flag.
            exporter.kdy(dataTableTemp, DataExporter.ExportFormat.Excel, fileName, !cbHdrNames.Checked);
            MessageDialog.imd(StringTable.GetString2714(), StringTable.GetString2715() + fileName + "'", "Success");
        }
        catch (Exception ex)
        {
            MessageDialog.imd("Error exporting to Excel file", ex.Message, "Error");
        }
    }

    private void ExportListViewToPDF(string fileName)
    {
        try
        {
            // The page is 36 by 29.7 centimetres.
            PdfDocument document = new PdfDocument(PaperSize.FromCentimeters(36d, 29.7));
            // The row and column counts given to the grid come from the list view and the nine
            // exported columns.
            PdfTable grid = document.kcr(new System.Drawing.Font(StringTable.GetString282(), 12f), lvJCLogs.Items.Count, 9, 4d);
            // The table is built after the grid object exists and is handed to it in the next
            // call.
            DataTable dataTableTemp = BuildLogTable();

            grid.gzm(dataTableTemp);
            // When the checkbox is ticked, no call is made here.
            if (cbHdrNames.Checked == false)
            {
                grid.gzm(false);
            }
            grid.gzn().gys(System.Drawing.Color.White, System.Drawing.Color.Navy);
            grid.gyr(System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.Color.Gainsboro);
            grid.gzm(System.Drawing.Color.Black, 1d, GridBorderStyle.CompleteGrid);
            // Nine widths, one per exported column, in BuildLogTable order.
            grid.gzm(new int[] { 60, 90, 130, 110, 60, 60, 70, 70, 50 });
            grid.gyr(System.Drawing.ContentAlignment.MiddleCenter);
            // MiddleCenter is applied through the grid first, and then the entry at index 1 of
            // gzp() is set to MiddleLeft.
            grid.gzp()[1].gyr(System.Drawing.ContentAlignment.MiddleLeft);

            // A new page holding the title and the next slice of the grid is added until the grid
            // reports that every row has been placed.
            while (!grid.gzr())
            {
                PdfPage myPage = document.kdc();
                // On every page the grid slice goes in the same box, which starts at a vertical
                // offset of 120, and the title goes in its own box at offset 20. The page count
                // therefore grows with the number of rows.
                PdfCell gridCell = grid.gzm(new PdfBox(document, 4d, 120d, 1010d, 670d));
                TextBlock title = new TextBlock(new System.Drawing.Font(StringTable.GetString282(), 26f, System.Drawing.FontStyle.Bold), System.Drawing.Color.Blue,
                    new PdfBox(document, 210d, 20d, 595d, 120d), System.Drawing.ContentAlignment.MiddleCenter, StringTable.GetString2716());
                myPage.evf(gridCell);
                myPage.evf(title);
                myPage.evh();
            }
            // The file is written once, after the loop has added all pages.
            document.kct(fileName);
            MessageDialog.imd(StringTable.GetString2714(), StringTable.GetString2715() + fileName + "'", "Success");
        }
        catch (Exception ex)
        {
            MessageDialog.imd("Error exporting to PDF file", ex.Message, "Error");
        }
    }

    private void ExportListViewToTxt(string fileName)
    {
        try
        {
            // The whole text is assembled in memory before anything goes to the file.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The header lines are written only when the header checkbox is ticked. The rows use a
            // comma and a space as the separator.
            if (this.cbHdrNames.Checked == true)
            {
                sb.Append(StringTable.GetString2717());
                sb.Append(Environment.NewLine);
                sb.Append(StringTable.GetString2718());
                sb.Append(Environment.NewLine);
            }
            for (int i = 0; i < this.lvJCLogs.Items.Count; i++)
            {
                // Each row becomes one line of nine fields in BuildLogTable's column order. Text
                // that itself contains a comma is written unchanged.
                sb.Append(this.lvJCLogs.Items[i].SubItems[1].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[2].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[3].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[4].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[5].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[6].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[7].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[8].Text + ", " +
                    this.lvJCLogs.Items[i].SubItems[9].Text
                    );
                sb.Append(Environment.NewLine);
                System.IO.TextWriter output = new StreamWriter(fileName);
                output.WriteLine(sb.ToString());
                output.Close();
            }
            // Shown once the loop has finished without an exception.
            MessageDialog.imd("Job Costing Log saved", "Job Costing Log saved to '" + fileName + "'", "Success");
        }
        catch (Exception ex)
        {
            MessageDialog.imd("Error exporting to Text file", ex.Message, "Error");
        }
    }

    /// <summary>
    /// Verify modes without a known label are returned as the bare number. For example, 12 gives
    /// "12" and 4 gives "4: PIN &amp; FP".
    /// </summary>
    private string GetVerifyTypeText(int verifyMode)
    {
        // Example: 6 gives "6: FP & RF" and 101 gives "101: Slave Device". Values such as 10, 11
        // or 100 match no branch and come back as plain numbers.
        string Temp = verifyMode.ToString();
        if (Temp == "0") { Temp += ": FP"; }
        else if (Temp == "1") { Temp += ": PIN"; }
        else if (Temp == "2") { Temp += ": RF"; }
        else if (Temp == "3") { Temp += ": PIN & PW"; }
        else if (Temp == "4") { Temp += ": PIN & FP"; }
        else if (Temp == "5") { Temp += ": FP & (PIN & PW)"; }
        else if (Temp == "6") { Temp += ": FP & RF"; }
        else if (Temp == "7") { Temp += ": (PIN & PW) & RF"; }
        else if (Temp == "8") { Temp += ": FP & PW & RF"; }
        else if (Temp == "9") { Temp += ": (PIN & PW) & FP"; }
        else if (Temp == "101") { Temp += ": Slave Device"; }
        return Temp;
    }

    /// <summary>
    /// Example with the default codes: 10 gives "10: Start Job", 41 gives "41: End Job (Start Job
    /// Time)", 60 gives "60" followed by the check-in text, and 15 matches nothing and stays "15".
    /// The caller supplies the restart, check-in and check-out labels. btnReadJCLog_Click and the
    /// serial branch of btnApply_Click pass literal text, while the network branch of
    /// btnApply_Click passes StringTable values.
    /// </summary>
    private string GetOperationText(int inOutMode, string restartJobText, string checkInText, string checkOutText)
    {
        // ToString of an int never yields an empty string, so the Substring(Length - 1) calls
        // below always have at least one character. A negative mode such as -1 ends in "1" and
        // takes the End Job (Start Job Time) label.
        string strWorkCode = inOutMode.ToString();
        // Order matters here. Exact matches on the start and end codes are tried first. After
        // that, any code whose last digit is 1, 2 or 3 is labelled as an End Job variant, before
        // the reception, pause, restart and check-in/out codes are tried. A device code of "31"
        // therefore becomes "31: End Job (Start Job Time)" even if it equals a later code. The
        // default codes "10" to "70" all end in 0, so they never fall into the last-digit
        // branches.
        if (strWorkCode == nStartJobCode) { strWorkCode += ": Start Job"; }
        else if (strWorkCode == nEndJobCode) { strWorkCode += ": End Job"; }
        else if (strWorkCode.Substring(strWorkCode.Length - 1) == "1") { strWorkCode += ": End Job (Start Job Time)"; }
        else if (strWorkCode.Substring(strWorkCode.Length - 1) == "2") { strWorkCode += ": End Job (Maximum Time)"; }
        else if (strWorkCode.Substring(strWorkCode.Length - 1) == "3") { strWorkCode += ": End Job (Current Time)"; }
        else if (strWorkCode == nReceptionCode) { strWorkCode += ": Reception Units"; }
        else if (strWorkCode == nPauseJobCode) { strWorkCode += ": Pause Job"; }
        else if (strWorkCode == nRestartJobCode) { strWorkCode += restartJobText; }
        else if (strWorkCode == nCheckInCode) { strWorkCode += checkInText; }
        else if (strWorkCode == nCheckOutCode) { strWorkCode += checkOutText; }
        // A mode that matches no code is returned as the bare number with no label.
        return strWorkCode;
    }

    /// <summary>
    /// Pads only single-character values. "5" becomes "05", while "12" and longer strings pass
    /// through unchanged.
    /// </summary>
    private static string PadTwoDigits(string value)
    {
        // A negative single digit such as -5 is already two characters long, so it passes through
        // unpadded.
        if (value.Length == 1)
            return "0" + value;
        return value;
    }

    /// <summary>
    /// Day-month-year followed by time, with every part but the year padded to two digits. For
    /// example, hour 9, minute 5 and second 0 give "09:05:00".
    /// </summary>
    private static string FormatLogDate(int year, int month, int day, int hour, int minute, int second)
    {
        // The year is written exactly as the device returned it, without padding or truncation.
        return PadTwoDigits(day.ToString()) + "-" + PadTwoDigits(month.ToString()) + "-" + year.ToString() + " " +
            PadTwoDigits(hour.ToString()) + ":" + PadTwoDigits(minute.ToString()) + ":" + PadTwoDigits(second.ToString());
    }

    /// <summary>
    /// The item is filled before it is added to the grid, so sorting cannot move it while its
    /// subitems are set. Callers count iRow from 0 right after clearing the grid. The subitem
    /// order fixed here is what BuildLogTable and ExportListViewToTxt read back as SubItems[1] to
    /// [9].
    /// </summary>
    private void AddLogRow(int iIndex, int iRow, string sdwEnrollNumber, bool addToFilter, string verifyText, string operationText,
        string dateText, int idwJobCode, int idwTerminal, string strSave, string strTotal, int idwMachineNo)
    {
        // The item text is iIndex. It becomes column 0, which the exporters do not copy.
        ListViewItem item = new ListViewItem(iIndex.ToString());
        item.SubItems.Add(sdwEnrollNumber);
        // The filter list only grows during a full read. btnApply passes false so its own choices
        // are not changed while a filtered read is running.
        if (addToFilter && cboEmpFilter.FindString(sdwEnrollNumber) == -1)
        {
            cboEmpFilter.Items.Add(sdwEnrollNumber);
        }
        item.SubItems.Add(verifyText);
        item.SubItems.Add(operationText);
        item.SubItems.Add(dateText);
        // Job code, terminal and machine number are shown as decimal text. The save and total
        // strings are stored exactly as the device returned them.
        item.SubItems.Add(idwJobCode.ToString());
        item.SubItems.Add(idwTerminal.ToString());
        item.SubItems.Add(strSave);
        item.SubItems.Add(strTotal);
        item.SubItems.Add(idwMachineNo.ToString());
        // The row is placed by the sorter installed on the grid when it is added here.
        this.lvJCLogs.Items.Add(item);
    }

    /// <summary>
    /// Restores the cursor before showing the message. A zero error code after a failed read is
    /// reported as "no data" instead of as an error.
    /// </summary>
    private void ShowReadError(int idwErrorCode)
    {
        this.Cursor = Cursors.Default;
        if (idwErrorCode != 0)
        {
            // After a full stop, the message appends ConnectionForm's text for the same error
            // code.
            MessageDialog.imd("Error", "Reading Data from Device failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
        }
        else
        {
            MessageDialog.imd("Alert", "No Data from Device returns!", "Alert");
        }
    }

    /// <summary>
    /// Reads all job costing logs from the device into the grid.
    /// </summary>
    private void btnReadJCLog_Click(object sender, EventArgs e)
    {
        // Without a connection, the grid, the filter and the device are left untouched.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        // The grid and the employee filter are rebuilt from scratch. The "-- ALL --" entry must
        // stay at index 0 because btnApply treats SelectedIndex 0 as "show everyone".
        this.lvJCLogs.Items.Clear();
        cboEmpFilter.Items.Clear();
        cboEmpFilter.Items.Add("-- ALL --");
        cboEmpFilter.SelectedIndex = 0;
        // The record variables are initialised because the network SDK takes them by ref, which C#
        // allows only on definitely assigned variables. The serial SDK reuses the same variables
        // as out and ref arguments.
        Int32 idwErrorCode = 0;
        string sdwEnrollNumber = "";
        Int32 idwVerifyMode = 0;
        Int32 idwInOutMode = 0;
        Int32 idwYear = 0;
        Int32 idwMonth = 0;
        Int32 idwDay = 0;
        Int32 idwHour = 0;
        Int32 idwMinute = 0;
        Int32 idwSecond = 0;
        Int32 idwJobCode = 0;
        Int32 idwTerminal = 0;
        string strSave = "";
        string strTotal = "";
        Int32 idwMachineNo = 0;
        int iIndex = 0;
        Int32 iTmpColor = 0;
        this.Cursor = Cursors.WaitCursor;
        this.lvJCLogs.Items.Clear();

        // The device is disabled for the whole read and re-enabled on both the success and failure
        // paths, so it can accept punches again afterwards.
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
        }

        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // ReadGeneralLogData runs first. Only if it returns true does the loop call
            // SSR_GetGeneralLogData_JC, adding one row per call until the call returns false. If
            // the read succeeds but yields no records, no message is shown.
            if (ConnectionForm.GetSerialDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))
            {
                while (ConnectionForm.GetSerialDevice().SSR_GetGeneralLogData_JC(out sdwEnrollNumber, out idwVerifyMode, out idwInOutMode,
                           out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond,
                           ref idwJobCode, ref idwTerminal, ref strSave, ref strTotal, ref idwMachineNo))
                {
                    // iIndex is the 1-based row number shown in the first column, and iTmpColor is
                    // the 0-based grid row passed to AddLogRow as iRow. Both advance once per
                    // record. For example, the third record is shown as "3" in row 2.
                    iIndex++;
                    AddLogRow(iIndex, iTmpColor, sdwEnrollNumber, true, GetVerifyTypeText(idwVerifyMode),
                        GetOperationText(idwInOutMode, ": Restart Job", ": Check-IN", ": Check-OUT"),
                        FormatLogDate(idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond),
                        idwJobCode, idwTerminal, strSave, strTotal, idwMachineNo);
                    iTmpColor++;
                }
            }
            else
            {
                // On failure the error code comes from the same device object, and ShowReadError
                // also resets the cursor.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                ShowReadError(idwErrorCode);
            }
            // The device is re-enabled whether or not the read succeeded, and before the export
            // buttons are updated.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            if (ConnectionForm.GetNetDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))
            {
                while (ConnectionForm.GetNetDevice().SSR_GetGeneralLogData_JC(ref sdwEnrollNumber, ref idwVerifyMode, ref idwInOutMode,
                           ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond,
                           ref idwJobCode, ref idwTerminal, ref strSave, ref strTotal, ref idwMachineNo))
                {
                    iIndex++;
                    AddLogRow(iIndex, iTmpColor, sdwEnrollNumber, true, GetVerifyTypeText(idwVerifyMode),
                        GetOperationText(idwInOutMode, ": Restart Job", ": Check-IN", ": Check-OUT"),
                        FormatLogDate(idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond),
                        idwJobCode, idwTerminal, strSave, strTotal, idwMachineNo);
                    iTmpColor++;
                }
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                ShowReadError(idwErrorCode);
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;
        // Export and its header option are only enabled while the grid holds rows. This matches
        // the early return in btnExportJCL_Click.
        if (lvJCLogs.Items.Count > 0)
        {
            this.btnExportJCL.Enabled = true;
            this.cbHdrNames.Enabled = true;
        }
        else
        {
            this.btnExportJCL.Enabled = false;
            this.cbHdrNames.Enabled = false;
        }

        // The device log is cleared only after the read loop has finished and the device has been
        // re-enabled. ClearLogsAfterDownload then disables and re-enables the device on its own.
        if (chkSelectAllJCLogs.Checked)
        {
            // Runs after any read result, including a failed read or an empty grid.
            ClearLogsAfterDownload();
        }
    }

    /// <summary>
    /// Shows how many job costing logs the device holds.
    /// </summary>
    private void btnCountJCLog_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        Int32 idwErrorCode = 0;
        int iValue = 0;
        // Inside each outcome the cursor is reset before the message box, so the dialog is not
        // shown under a wait cursor.
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            // Status index 6 is the value reported to the user as the log count on the device. It
            // is passed unchanged to both SDK kinds.
            if (ConnectionForm.GetSerialDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), 6, ref iValue))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString2706() + iValue.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                // GetLastError is called right after the failed GetDeviceStatus, so the code shown
                // belongs to that call.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            // The device is re-enabled on both outcomes.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().GetDeviceStatus(ConnectionForm.GetLastMachineNumber(), 6, ref iValue))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "The count of the JobCostingLogs in the device is " + iValue.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Clears the device's log on request. Unlike the read, it leaves the export buttons in
    /// whatever state they had.
    /// </summary>
    private void btnClearJCLog_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        Int32 idwErrorCode = 0;
        // The grid is emptied before the device is asked to clear its log. It stays empty even if
        // ClearGLog fails.
        this.lvJCLogs.Items.Clear();
        this.Cursor = Cursors.WaitCursor;//Cursor will change to wait cursor

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            // ClearGLog runs while the terminal is disabled. RefreshData is called only when
            // ClearGLog succeeds.
            if (ConnectionForm.GetSerialDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear job costing logs from the device
            {
                // The filter list is reset only after ClearGLog succeeds. On failure the previous
                // employee entries remain selectable.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                cboEmpFilter.Items.Clear();
                cboEmpFilter.Items.Add("-- ALL --");
                cboEmpFilter.SelectedIndex = 0;
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "All Job Costing Logs have been cleared from Terminal!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                // The error code is read from the serial device object that just failed.
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))//clear job costing logs from the device
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                cboEmpFilter.Items.Clear();
                cboEmpFilter.Items.Add("-- ALL --");
                cboEmpFilter.SelectedIndex = 0;
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "All Job Costing Logs have been cleared from Terminal!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Clears the job costing logs from the device once they have been read.
    /// </summary>
    private void ClearLogsAfterDownload()
    {
        // The connection is checked again even though the caller has just read from the device. A
        // connection lost during the read then produces a message instead of a device call.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        Int32 idwErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            // Follows the same sequence as the manual clear: ClearGLog while the terminal is
            // disabled, then RefreshData and a filter reset on success, or GetLastError on
            // failure.
            if (ConnectionForm.GetSerialDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The show-everyone entry here comes from StringTable. btnApply_Click tests only
                // SelectedIndex 0, never the entry's text.
                cboEmpFilter.Items.Clear();
                cboEmpFilter.Items.Add(StringTable.GetString2691());
                cboEmpFilter.SelectedIndex = 0;
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetString2707(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().ClearGLog(ConnectionForm.GetLastMachineNumber()))
            {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                cboEmpFilter.Items.Clear();
                cboEmpFilter.Items.Add("-- ALL --");
                cboEmpFilter.SelectedIndex = 0;
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "All Job Costing Logs have been cleared from Terminal!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Reads the job costing logs of the selected employee only.
    /// </summary>
    private void btnApply_Click(object sender, EventArgs e)
    {
        // As with the full read, nothing is changed when the terminal is not connected.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        Int32 idwErrorCode = 0;
        string sdwEnrollNumber = "";
        Int32 idwVerifyMode = 0;
        Int32 idwInOutMode = 0;
        Int32 idwYear = 0;
        Int32 idwMonth = 0;
        Int32 idwDay = 0;
        Int32 idwHour = 0;
        Int32 idwMinute = 0;
        Int32 idwSecond = 0;
        Int32 idwJobCode = 0;
        Int32 idwTerminal = 0;
        string strSave = "";
        string strTotal = "";
        Int32 idwMachineNo = 0;
        int iIndex = 0;
        Int32 iTmpColor = 0;
        this.Cursor = Cursors.WaitCursor;
        // The grid is cleared before the device is read, so a failed read leaves it empty.
        this.lvJCLogs.Items.Clear();

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetSerialDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))
            {
                // When "-- ALL --" is selected, this delegates to the full read. That read
                // disables the device, calls ReadGeneralLogData again and rebuilds the filter
                // list. The device is then re-enabled once more after it returns.
                if (cboEmpFilter.SelectedIndex == 0)
                {
                    btnReadJCLog_Click(sender, e);
                }
                else
                {
                    while (ConnectionForm.GetSerialDevice().SSR_GetGeneralLogData_JC(out sdwEnrollNumber, out idwVerifyMode, out idwInOutMode,
                               out idwYear, out idwMonth, out idwDay, out idwHour, out idwMinute, out idwSecond,
                               ref idwJobCode, ref idwTerminal, ref strSave, ref strTotal, ref idwMachineNo))
                    {
                        // Only records whose enrollment number equals the selected filter text are
                        // added. Row numbers therefore restart at 1 for the filtered view.
                        if (cboEmpFilter.SelectedItem.ToString() == sdwEnrollNumber)
                        {
                            iIndex++;
                            AddLogRow(iIndex, iTmpColor, sdwEnrollNumber, false, GetVerifyTypeText(idwVerifyMode),
                                GetOperationText(idwInOutMode, ": Restart Job", ": Check-IN", ": Check-OUT"),
                                FormatLogDate(idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond),
                                idwJobCode, idwTerminal, strSave, strTotal, idwMachineNo);
                            iTmpColor++;
                        }
                    }
                }
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                ShowReadError(idwErrorCode);
            }
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().ReadGeneralLogData(ConnectionForm.GetLastMachineNumber()))
            {
                if (cboEmpFilter.SelectedIndex == 0)
                {
                    btnReadJCLog_Click(sender, e);
                }
                else
                {
                    while (ConnectionForm.GetNetDevice().SSR_GetGeneralLogData_JC(ref sdwEnrollNumber, ref idwVerifyMode, ref idwInOutMode,
                               ref idwYear, ref idwMonth, ref idwDay, ref idwHour, ref idwMinute, ref idwSecond,
                               ref idwJobCode, ref idwTerminal, ref strSave, ref strTotal, ref idwMachineNo))
                    {
                        if (cboEmpFilter.SelectedItem.ToString() == sdwEnrollNumber)
                        {
                            iIndex++;
                            // This branch passes StringTable labels for restart, check-in and
                            // check-out, whereas the serial branch passes literal text.
                            AddLogRow(iIndex, iTmpColor, sdwEnrollNumber, false, GetVerifyTypeText(idwVerifyMode),
                                GetOperationText(idwInOutMode, StringTable.GetString2708(), StringTable.GetString2709(), StringTable.GetString2710()),
                                FormatLogDate(idwYear, idwMonth, idwDay, idwHour, idwMinute, idwSecond),
                                idwJobCode, idwTerminal, strSave, strTotal, idwMachineNo);
                            iTmpColor++;
                        }
                    }
                }
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                ShowReadError(idwErrorCode);
            }
            // The device is re-enabled here on every path, including after the delegated full read
            // has already re-enabled it.
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;

        // When the show-everyone entry led to the full read, that read has already set these
        // buttons. This repeats the same test on the same grid.
        if (lvJCLogs.Items.Count > 0)
        {
            this.btnExportJCL.Enabled = true;
            this.cbHdrNames.Enabled = true;
        }
        else
        {
            this.btnExportJCL.Enabled = false;
            this.cbHdrNames.Enabled = false;
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }
}
