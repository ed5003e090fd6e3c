/*
 * Shows a device's operation log in a nine-column sortable list and lets the user clear that log
 * on the device. The read button pulls records through one of two device objects from
 * ConnectionForm, chosen by the SDK kind, and turns each record into a row. On device types of 5
 * or more it stops at the first suspect record and checks the ExtendOPLog option, which may lead
 * to setting the option, closing this form, reconnecting and opening a replacement form. Selecting
 * a row fills the detail labels from the operation code text in column 3 and the parameters in
 * columns 4 and 5. Column clicks re-sort through the ColumnSorter built in the constructor, and
 * hover handlers put the row count into the shared tooltip.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;

/// <summary>
/// The device type and firmware flag given to the constructor are kept in fields. The firmware flag
/// is passed on unchanged to the replacement form opened after a reconnect, while the device type
/// of that form is fixed at 5.
/// </summary>
public sealed class OperationLogForm : System.Windows.Forms.Form
{
    /// <summary>
    /// The container that owns the tooltip and timer created in InitializeComponent, since both are
    /// constructed with it. Dispose releases them through this field.
    /// </summary>
    private System.ComponentModel.IContainer components=null;
	private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button buttonStatistic;
    /// <summary>
    /// Every row gets nine cells in the column order set up in InitializeComponent. The selection
    /// handler reads cells 3, 4 and 5 by index, so the cell order in the read handler and the
    /// column order here must stay the same.
    /// </summary>
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.Button buttonClear;
    private System.Windows.Forms.ColumnHeader columnHeader6;
    private System.Windows.Forms.ColumnHeader columnHeader7;
    private System.Windows.Forms.ColumnHeader columnHeader8;
    private System.Windows.Forms.ColumnHeader columnHeader9;
    private System.Windows.Forms.PictureBox pictureBox3;
    /// <summary>
    /// One tooltip is shared by both buttons and the list. ToolTipTitle is a property of the whole
    /// tooltip, so the hover handlers' title changes apply to every control it serves.
    /// </summary>
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label lblOptype;
    private System.Windows.Forms.Label lblPara1;
    private System.Windows.Forms.Label lblPara2;
    private System.Windows.Forms.Label lblPara3;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button buttonExit;
    /// <summary>
    /// Readable from outside the form. It is set to true only just before the form closes itself on
    /// the extended-log reconnect path, and nothing here resets it.
    /// </summary>
    public bool isRestarting;
    /// <summary>
    /// Copied from the constructor argument. A value of 5 or more enables the suspect-record check
    /// in the read handler and the code 40 handling in the row builder. In the selection handler
    /// the code 40 entry also applies to negative values, because only 0 to 4 count as old there.
    /// </summary>
    private int mDeviceType; 
    /// <summary>
    /// Not read by this form except to pass it to the replacement form created after a reconnect.
    /// </summary>
    bool IsNewFirmware; 
    /// <summary>
    /// Created in InitColumnSorter and also assigned as the list's ListViewItemSorter. ColumnClick
    /// therefore changes the sort state of the same object the list sorts with.
    /// </summary>
    private ColumnSorter lvwColumnSorter;

    #region Dispose(bool disposing)
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Owned components are released only on an explicit Dispose call, following the standard
        // disposing pattern. A finalizer call skips this block.
        if (disposing)
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        // The base Form disposes its child controls, so the list, labels, buttons and pictures are
        // released there rather than here.
        base.Dispose( disposing );
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Builds all controls and wires their events between SuspendLayout and ResumeLayout, so layout
    /// runs once at the end. Names, texts, the font family and the resource keys for images and the
    /// icon come from StringTable. Each bold caption at x 232 pairs with a value label on its row:
    /// label6 with lblOptype at y 280, then label7 with lblPara1 at 300, label8 with lblPara2 at
    /// 319, label9 with label5 at 338, and label10 with lblPara3 at 357. So label5 is the third
    /// parameter slot and lblPara3 the fourth. The value labels start at width 0 and AutoSize to
    /// fit their text.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationLogForm));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.buttonExit = new System.Windows.Forms.Button();
        this.lblOptype = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.pictureBox3 = new System.Windows.Forms.PictureBox();
        this.label5 = new System.Windows.Forms.Label();
        this.lblPara2 = new System.Windows.Forms.Label();
        this.lblPara1 = new System.Windows.Forms.Label();
        this.lblPara3 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
        this.buttonStatistic = new System.Windows.Forms.Button();
        this.buttonClear = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.groupBox1.Controls.Add(this.buttonExit);
        this.groupBox1.Controls.Add(this.lblOptype);
        this.groupBox1.Controls.Add(this.label6);
        this.groupBox1.Controls.Add(this.pictureBox3);
        this.groupBox1.Controls.Add(this.label5);
        this.groupBox1.Controls.Add(this.lblPara2);
        this.groupBox1.Controls.Add(this.lblPara1);
        this.groupBox1.Controls.Add(this.lblPara3);
        this.groupBox1.Controls.Add(this.label9);
        this.groupBox1.Controls.Add(this.label8);
        this.groupBox1.Controls.Add(this.label7);
        this.groupBox1.Controls.Add(this.label10);
        this.groupBox1.Controls.Add(this.listView1);
        this.groupBox1.Controls.Add(this.buttonStatistic);
        this.groupBox1.Controls.Add(this.buttonClear);
        this.groupBox1.ForeColor = System.Drawing.Color.DarkBlue;
        this.groupBox1.Location = new System.Drawing.Point(5, 35);
        this.groupBox1.Name = StringTable.CachedText957();
        this.groupBox1.Size = new System.Drawing.Size(730, 377);
        this.groupBox1.TabIndex = 6;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.CachedText958();
        // 
        // buttonExit
        // 
        this.buttonExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.buttonExit.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.buttonExit.ForeColor = System.Drawing.Color.Black;
        this.buttonExit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.buttonExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.buttonExit.Location = new System.Drawing.Point(645, 348);
        this.buttonExit.Name = StringTable.GetString173();
        this.buttonExit.Size = new System.Drawing.Size(75, 23);
        this.buttonExit.TabIndex = 20;
        this.buttonExit.Text = StringTable.GetString174();
        this.buttonExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.buttonExit.UseVisualStyleBackColor = true;
        this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
        // 
        // lblOptype
        // 
        this.lblOptype.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.lblOptype.AutoSize = true;
        this.lblOptype.ForeColor = System.Drawing.Color.Black;
        this.lblOptype.Location = new System.Drawing.Point(317, 280);
        this.lblOptype.Name = StringTable.GetString651();
        this.lblOptype.Size = new System.Drawing.Size(0, 13);
        this.lblOptype.TabIndex = 19;
        // 
        // label6
        // 
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label6.Location = new System.Drawing.Point(232, 280);
        this.label6.Name = StringTable.GetString652();
        this.label6.Size = new System.Drawing.Size(83, 13);
        this.label6.TabIndex = 18;
        this.label6.Text = StringTable.GetString653();
        // 
        // pictureBox3
        // 
        this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString167())));
        this.pictureBox3.InitialImage = null;
        this.pictureBox3.Location = new System.Drawing.Point(10, 321);
        this.pictureBox3.Name = StringTable.GetString168();
        this.pictureBox3.Size = new System.Drawing.Size(162, 50);
        this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox3.TabIndex = 9;
        this.pictureBox3.TabStop = false;
        // 
        // label5
        // 
        this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label5.AutoSize = true;
        this.label5.ForeColor = System.Drawing.Color.Black;
        this.label5.Location = new System.Drawing.Point(288, 338);
        this.label5.Name = StringTable.CachedText774();
        this.label5.Size = new System.Drawing.Size(0, 13);
        this.label5.TabIndex = 17;
        // 
        // lblPara2
        // 
        this.lblPara2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.lblPara2.AutoSize = true;
        this.lblPara2.ForeColor = System.Drawing.Color.Black;
        this.lblPara2.Location = new System.Drawing.Point(288, 319);
        this.lblPara2.Name = StringTable.CachedText777();
        this.lblPara2.Size = new System.Drawing.Size(0, 13);
        this.lblPara2.TabIndex = 16;
        // 
        // lblPara1
        // 
        this.lblPara1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.lblPara1.AutoSize = true;
        this.lblPara1.ForeColor = System.Drawing.Color.Black;
        this.lblPara1.Location = new System.Drawing.Point(288, 300);
        this.lblPara1.Name = StringTable.GetString648();
        this.lblPara1.Size = new System.Drawing.Size(0, 13);
        this.lblPara1.TabIndex = 15;
        // 
        // lblPara3
        // 
        this.lblPara3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.lblPara3.AutoSize = true;
        this.lblPara3.ForeColor = System.Drawing.Color.Black;
        this.lblPara3.Location = new System.Drawing.Point(288, 357);
        this.lblPara3.Name = StringTable.CachedText771();
        this.lblPara3.Size = new System.Drawing.Size(0, 13);
        this.lblPara3.TabIndex = 14;
        // 
        // label9
        // 
        this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label9.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label9.Location = new System.Drawing.Point(232, 338);
        this.label9.Name = StringTable.CachedText775();
        this.label9.Size = new System.Drawing.Size(57, 13);
        this.label9.TabIndex = 13;
        this.label9.Text = StringTable.CachedText776();
        // 
        // label8
        // 
        this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label8.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label8.Location = new System.Drawing.Point(232, 319);
        this.label8.Name = StringTable.GetString646();
        this.label8.Size = new System.Drawing.Size(57, 13);
        this.label8.TabIndex = 12;
        this.label8.Text = StringTable.GetString647();
        // 
        // label7
        // 
        this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label7.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label7.Location = new System.Drawing.Point(232, 300);
        this.label7.Name = StringTable.GetString649();
        this.label7.Size = new System.Drawing.Size(57, 13);
        this.label7.TabIndex = 11;
        this.label7.Text = StringTable.GetString650();
        // 
        // label10
        // 
        this.label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label10.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label10.Location = new System.Drawing.Point(232, 357);
        this.label10.Name = StringTable.CachedText772();
        this.label10.Size = new System.Drawing.Size(57, 13);
        this.label10.TabIndex = 10;
        this.label10.Text = StringTable.CachedText773();
        // 
        // listView1
        // 
        this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
        this.listView1.FullRowSelect = true;
        this.listView1.Location = new System.Drawing.Point(10, 19);
        this.listView1.MultiSelect = false;
        this.listView1.Name = StringTable.CachedText947();
        this.listView1.ShowItemToolTips = true;
        this.listView1.Size = new System.Drawing.Size(710, 255);
        this.listView1.TabIndex = 0;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ColumnClick);
        this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_SelectedIndexChanged);
        this.listView1.MouseLeave += new System.EventHandler(this.listView1_MouseLeave);
        this.listView1.MouseHover += new System.EventHandler(this.listView1_MouseHover);
        this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = StringTable.CachedText948();
        this.columnHeader1.Width = 50;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = StringTable.GetString705();
        this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnHeader2.Width = 80;
        // 
        // columnHeader3
        // 
        this.columnHeader3.Text = StringTable.GetString658();
        this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnHeader3.Width = 110;
        // 
        // columnHeader4
        // 
        this.columnHeader4.Text = StringTable.GetString659();
        this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.columnHeader4.Width = 80;
        // 
        // columnHeader5
        // 
        this.columnHeader5.Text = StringTable.GetString660();
        this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // columnHeader6
        // 
        this.columnHeader6.Text = StringTable.GetString661();
        this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // columnHeader7
        // 
        this.columnHeader7.Text = StringTable.GetString662();
        this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // columnHeader8
        // 
        this.columnHeader8.Text = StringTable.GetString663();
        this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // columnHeader9
        // 
        this.columnHeader9.Text = StringTable.GetString584();
        this.columnHeader9.Width = 140;
        // 
        // buttonStatistic
        // 
        this.buttonStatistic.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonStatistic.ForeColor = System.Drawing.Color.Black;
        this.buttonStatistic.Location = new System.Drawing.Point(10, 280);
        this.buttonStatistic.Name = StringTable.CachedText949();
        this.buttonStatistic.Size = new System.Drawing.Size(117, 23);
        this.buttonStatistic.TabIndex = 1;
        this.buttonStatistic.Text = StringTable.CachedText950();
        this.toolTip1.SetToolTip(this.buttonStatistic, StringTable.CachedText951());
        this.buttonStatistic.UseVisualStyleBackColor = true;
        this.buttonStatistic.Click += new System.EventHandler(this.buttonStatistic_Click);
        // 
        // buttonClear
        // 
        this.buttonClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.buttonClear.ForeColor = System.Drawing.Color.Black;
        this.buttonClear.Location = new System.Drawing.Point(139, 280);
        this.buttonClear.Name = StringTable.CachedText952();
        this.buttonClear.Size = new System.Drawing.Size(75, 23);
        this.buttonClear.TabIndex = 2;
        this.buttonClear.Text = StringTable.CachedText953();
        this.toolTip1.SetToolTip(this.buttonClear, StringTable.CachedText954());
        this.buttonClear.UseVisualStyleBackColor = true;
        this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = StringTable.GetString169();
        // 
        // timer1
        // 
        this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.pictureBox1.InitialImage = null;
        this.pictureBox1.Location = new System.Drawing.Point(0, 0);
        this.pictureBox1.Name = StringTable.GetString82();
        this.pictureBox1.Size = new System.Drawing.Size(744, 30);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox1.TabIndex = 10;
        this.pictureBox1.TabStop = false;
        // 
        // OperationLogForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(744, 416);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.groupBox1);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.CachedText955();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.CachedText956();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    #region Private methods
    /// <summary>
    /// Reads the whole operation log into the list. Both SDK branches follow the same steps.
    /// ReadSuperLogData starts the read, and GetSuperLogData2 is called in a loop, giving one row
    /// per record. The extended-log check can end the loop early and, on one path, replaces this
    /// form with a new one.
    /// </summary>
    private void buttonStatistic_Click(object sender, System.EventArgs e)
    {
        // Nothing is read and the list is left untouched when the last connection attempt did not
        // succeed.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }
        
        // c receives an error code from GetLastError only when ReadSuperLogData returns false. The
        // other two counters change once per added row.
        int c = 0, size = 0, nTotal = 0;
        // The list is cleared before reading, so each press replaces the rows rather than adding
        // to them.
        this.listView1.Items.Clear();
        // The wait cursor stays on for the whole read loop. Each path that returns early resets it
        // before its dialog, and the method's last line resets it on the paths that fall through.
        this.Cursor = Cursors.WaitCursor;
        // The SDK kind decides which device object is used. The two branches below are meant to
        // stay in step apart from their call signatures.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
        {
            // GetSuperLogData2 is called only after this returns true. When it returns false, no
            // loop runs and the branch at the bottom reports the error code.
            if (ConnectionForm.GetSerialDevice().ReadSuperLogData(ConnectionForm.GetLastMachineNumber()))
            {
                // Declared once outside the loop and filled again through ref by every
                // GetSuperLogData2 call. The row built for each record reads them right after the
                // call.
                int tMachineNumber = 0, sEnrollNumber = 0, params4 = 0, params1 = 0, params2 = 0, manipulation = 0, params3 = 0, year = 0, Month = 0, Day = 0, Hour = 0, Minute = 0, Second = 0;

                // Each call fills the ref variables with the next record and returns false when no
                // records are left, so an empty log adds no rows and shows no message.
                while (ConnectionForm.GetSerialDevice().GetSuperLogData2(ConnectionForm.GetLastMachineNumber(), ref tMachineNumber, ref sEnrollNumber, ref params4, ref params1, ref params2, ref manipulation, ref params3, ref year, ref Month, ref Day, ref Hour, ref Minute, ref Second))
                {
                    // A record counts as suspect when the year is negative, the date is 1 January
                    // 2000, the operation code is outside 0..120, or any parameter is negative.
                    // The check only takes effect for device types 5 and above.
                    bool invalidRecord = year < 0 || (year == 2000 && Month == 1 && Day == 1)
                        || manipulation < 0 || manipulation > 120 || params1 < 0 || params2 < 0 || params3 < 0 || params4 < 0;

                    // On a device type of 5 or more, the first suspect record stops reading
                    // altogether. Rows added before it stay in the list on this branch.
                    if (mDeviceType >= 5 && invalidRecord)
                    {
                        // Because the callee must assign an out parameter, this empty start value
                        // is always replaced by what GetSysOption returns, which may be null.
                        string y = "";
                        try
                        {
                            // The option name is sent as a literal. It must match the name written
                            // by SetSysOption further down on the same path.
                            ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "ExtendOPLog", out y);
                        }
                        catch
                        {
                            // Any exception while reading the option ends the read. The cursor is
                            // reset, a message is shown, and the read button is disabled. Rows
                            // added before the suspect record stay in the list on this branch.
                            this.Cursor = Cursors.Default;
                            MessageDialog.imd("Cannot Read Option Key", "Cannot Read Option Key 'ExtendOPLog' from Device!\n"
                            + "This is needed to use function 'GetSuperLogData2' in iFace (or Biopad) Devices.", "Error");
                            // Nothing in this form sets Enabled back to true. After this line the
                            // read can only be tried again from a newly opened form.
                            buttonStatistic.Enabled = false;
                            return;
                        }

                        // A null value always leads to the reconnect prompt. A value that is
                        // neither blank nor "1" after trimming does too. A blank value or "1"
                        // falls through to the unsupported-format alert instead.
                        if (y == null || (y.Trim() != "" && y.Trim() != "1"))
                        {
                            // The cursor is reset before the question, so the prompt is answered
                            // with the normal pointer.
                            this.Cursor = Cursors.Default;
                            int res2 = MessageDialog.imd("Need to Reconnect",
                                "This Device is using Extended Operation Logs.\nTo Read Extendend Operation Logs,\n"
                                + "the key 'ExtendOPLog=1'\nmust be set on Device, and the C++ SDK\n"
                                + "must reconnect again to Device."
                                + "\n\nDo you want to proceed with Operation ?", "Ask");

                            // Only a return value of 0 from the dialog continues. Any other value
                            // disables the read button and returns.
                            if (res2 != 0)
                            {
                                buttonStatistic.Enabled = false;
                                return;
                            }

                            // If writing the option throws, the method returns before Close. This
                            // form stays open with the rows read so far and the read button
                            // disabled.
                            try
                            {
                                // The option is written before the form closes, so the
                                // reconnection below reads with the option already set.
                                ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "ExtendOPLog", "1");
                            }
                            catch
                            {
                                this.Cursor = Cursors.Default;
                                MessageDialog.imd("Cannot Set Option Key", "Cannot Set Option Key 'ExtendOPLog=1' on Device!\n"
                                + "This is needed to use function 'GetSuperLogData2' in iFace (or Biopad) Devices.", "Error");
                                buttonStatistic.Enabled = false;
                                return;
                            }

                            // The flag is set before Close so that whatever handles the closing
                            // can tell this close apart from a user exit. The method keeps running
                            // after Close and uses this form's DesktopLocation for the new window.
                            isRestarting = true;
                            this.Close();
                            // Everything in this try runs after Close. An exception from
                            // Disconnect, SetCommPassword, either connect call, the USB lookup or
                            // the replacement form's constructor lands in the catch below.
                            try
                            {
                                // The reconnect step is skipped when the last connection status is
                                // no longer true. In that case no new form is opened either.
                                if (ConnectionForm.GetLastConnectStatus())
                                {
                                    // Connection kind 0 reconnects over the network to the last
                                    // host and port. Kind 1 reconnects over the serial port. Any
                                    // other kind first looks for a USB port name.
                                    if (ConnectionForm.GetConnectionKind() == 0)
                                    {
                                        ConnectionForm.GetSerialDevice().Disconnect();
                                        // A comm password of 0 is never sent. Any other value is
                                        // set again before connecting, because the link was
                                        // dropped by Disconnect.
                                        if (ConnectionForm.GetCommPassword() != 0)
                                            ConnectionForm.GetSerialDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                        // Host and port are the values ConnectionForm kept from
                                        // the last connection. The replacement form is opened
                                        // whatever Connect_Net returns, and only an exception
                                        // stops that.
                                        ConnectionForm.GetSerialDevice().Connect_Net(ConnectionForm.GetLastHost(), ConnectionForm.GetLastPort());
                                    }
                                    else if (ConnectionForm.GetConnectionKind() == 1)
                                    {
                                        // The serial path uses the same order as the network path:
                                        // disconnect, restore a non-zero password, then connect.
                                        ConnectionForm.GetSerialDevice().Disconnect();
                                        if (ConnectionForm.GetCommPassword() != 0)
                                            ConnectionForm.GetSerialDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                        // This SDK's Connect_Com takes the stored device handle as
                                        // it is, together with the last machine number and baud
                                        // rate.
                                        ConnectionForm.GetSerialDevice().Connect_Com(ConnectionForm.GetLastDeviceHandle(), ConnectionForm.GetLastMachineNumber(), ConnectionForm.GetLastBaudRate());
                                    }
                                    else
                                    {
                                        UsbPortFinder f = new UsbPortFinder();
                                        string result = "";
                                        // The port name found here goes into result but is never
                                        // used by the connect call, which passes the stored device
                                        // handle. If no port is found the method returns without
                                        // disconnecting or opening a new form.
                                        if (f.TryFindPortName(ref result))
                                        {
                                            ConnectionForm.GetSerialDevice().Disconnect();
                                            if (ConnectionForm.GetCommPassword() != 0)
                                                ConnectionForm.GetSerialDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                            ConnectionForm.GetSerialDevice().Connect_Com(ConnectionForm.GetLastDeviceHandle(), ConnectionForm.GetLastMachineNumber(), ConnectionForm.GetLastBaudRate());
                                        }
                                        else
                                            return;
                                    }

                                    // The replacement form is always built with device type 5, so
                                    // it applies the extended-log checks again.
                                    OperationLogForm form2 = new OperationLogForm(5, IsNewFirmware);
                                    // Show is called before DesktopLocation is set. The new form
                                    // therefore first opens at its designer start position,
                                    // centred on screen, and is then moved to where this form was.
                                    form2.Show();
                                    form2.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Only the exception's message is added to the fixed text. For
                                // example, a failed connect that throws with message "timeout"
                                // shows "Reconnecting to Device failed: timeout".
                                MessageDialog.imd("Error", "Reconnecting to Device failed: " + ex.Message, "Error");
                            }
                            // Any exception during reconnect is shown to the user, who may be left
                            // with no open form.
                            return;
                        }

                        // This point is reached only when the option is blank or already "1",
                        // which means the extended format is in use but cannot be read through
                        // this call.
                        buttonStatistic.Enabled = false;
                        // This path returns before the method's final reset, so the cursor is
                        // reset here.
                        this.Cursor = Cursors.Default;
                        MessageDialog.imd("Function not supported", "The Device is using 'Extended Operation Logs' format,\n"
                        + "but the C++ SDK function 'GetSuperLogData2' is not compatible with this Device Firmware version.\n\n"
                        + "You can use the menu 'U Disk' to read the 'oplog.dat' file from Device (exported to USB).",
                        "Alert");
                        return;
                    }

                    // nTotal numbers rows from 1 in read order. size counts the rows already
                    // added, so it equals nTotal - 1 while a row is being built.
                    nTotal++;
                    // The text passed to the constructor becomes SubItems[0]. The Add calls that
                    // follow fill indexes 1 to 8 in order.
                    ListViewItem row = new ListViewItem(nTotal.ToString());
                    // Column 1 is the machine number that GetSuperLogData2 reported for this
                    // record, not the one passed in to the call.
                    row.SubItems.Add(tMachineNumber.ToString());
                    // Column 2 shows "---" for these operation codes. For codes 6, 7, 9, 10, 11,
                    // 26 and 30, and for code 40 on device types 5 and above, it shows params1.
                    // For all other codes it shows the enroll number.
                    if (manipulation == 0 || manipulation == 1 || manipulation == 3 || manipulation == 4 || manipulation == 5 || manipulation == 13 || manipulation == 21 || manipulation == 22 || manipulation == 23 || manipulation == 24)
                        row.SubItems.Add("---");
                    else if (manipulation == 6 || manipulation == 7 || manipulation == 9 || manipulation == 10 || manipulation == 11 || manipulation == 26 || manipulation == 30 || (mDeviceType >= 5 && manipulation == 40))
                        row.SubItems.Add(params1.ToString());
                    else
                        row.SubItems.Add(sEnrollNumber.ToString());
                    
                    // Column 3 holds the operation code as text. The selection handler compares it
                    // against string literals, so this column must stay at index 3 and keep this
                    // formatting.
                    row.SubItems.Add(manipulation.ToString());
                    // Columns 4 to 7 hold params1 to params4 in that order. The selection handler
                    // reads params1 from index 4 and params2 from index 5.
                    row.SubItems.Add(params1.ToString());
                    row.SubItems.Add(params2.ToString());
                    row.SubItems.Add(params3.ToString());
                    row.SubItems.Add(params4.ToString());
                    // Each date and time part is turned into text first, so the length test below
                    // can pad it. A negative value such as -1 already has length 2 and is left as
                    // it is.
                    string m_mo = Month.ToString();
                    string m_d = Day.ToString();
                    string m_h = Hour.ToString();
                    string m_mi = Minute.ToString();
                    string m_s = Second.ToString();

                    // Values are padded to two digits by hand. For example, month 3 becomes "03",
                    // while 12 stays "12". The year is not padded.
                    if (m_mo.Length == 1)
                        m_mo = "0" + m_mo;
                    if (m_d.Length == 1)
                        m_d = "0" + m_d;
                    if (m_h.Length == 1)
                        m_h = "0" + m_h;
                    if (m_mi.Length == 1)
                        m_mi = "0" + m_mi;
                    if (m_s.Length == 1)
                        m_s = "0" + m_s;
                    // The date is shown as day-month-year. For example, 5 March 2021 at 9:04:07
                    // becomes "05-03-2021 09:04:07".
                    row.SubItems.Add(m_d + "-" + m_mo + "-" + year + " " + m_h + ":" + m_mi + ":" + m_s);
                    this.listView1.Items.Add(row);
                    // size is increased only after the row is in the list, so it matches
                    // listView1.Items.Count while this branch runs.
                    size = size + 1;
                }
            }
            else
            {
                // ReadSuperLogData returned false. An error code of 0 is shown as "no data" rather
                // than as a failure.
                ConnectionForm.GetSerialDevice().GetLastError(ref c);
                // The cursor is reset before the dialog, so no wait cursor remains while the
                // message is open.
                this.Cursor = Cursors.Default;
                // A non-zero code is shown with GetAltErrorText appended. For example, c = -4
                // gives "ErrorCode = -4." followed by that text. A code of 0 takes the alert
                // below.
                if (c != 0)
                    MessageDialog.imd("Error", "Reading Data from Device failed, ErrorCode = " + c.ToString() + "." + ConnectionForm.GetAltErrorText(c), "Error");
                else
                    MessageDialog.imd("Alert", "No Data from Device returns!", "Alert");
            }
        }
        else
        {
            // Any SDK kind other than the one checked above takes this branch, through the net
            // device object.
            if (ConnectionForm.GetNetDevice().ReadSuperLogData(ConnectionForm.GetLastMachineNumber()))
            {
                // Uses the same ref-variable layout as the other branch, with Year capitalised.
                // The order of ref arguments in the call below must follow the SDK signature, not
                // this declaration order.
                int tMachineNumber = 0, sEnrollNumber = 0, params4 = 0, params1 = 0, params2 = 0, manipulation = 0, params3 = 0, Year = 0, Month = 0, Day = 0, Hour = 0, Minute = 0, Second = 0;

                // Every device call in this branch goes through GetNetDevice, so one read never
                // mixes the two device objects.
                while (ConnectionForm.GetNetDevice().GetSuperLogData2(ConnectionForm.GetLastMachineNumber(), ref tMachineNumber, ref sEnrollNumber, ref params4, ref params1, ref params2, ref manipulation, ref params3, ref Year, ref Month, ref Day, ref Hour, ref Minute, ref Second))
                {
                    // Same suspect-record rule as the other SDK branch: a negative year, 1 January
                    // 2000, an operation code outside 0..120, or a negative parameter.
                    bool invalidRecord = Year < 0 || (Year == 2000 && Month == 1 && Day == 1)
                        || manipulation < 0 || manipulation > 120 || params1 < 0 || params2 < 0 || params3 < 0 || params4 < 0;

                    if (mDeviceType >= 5 && invalidRecord)
                    {
                        // Here y is passed by ref, so the callee may leave it as it is. If it
                        // does, y stays empty and the blank-value path below is taken.
                        string y = "";
                        try
                        {
                            // This SDK returns the option through a ref parameter, whereas the
                            // other branch uses an out parameter. The y variable starts as an
                            // empty string either way.
                            ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "ExtendOPLog", ref y);
                        }
                        catch  
                        {
                            // Same outcome as the other branch: cursor reset, message, read button
                            // disabled, and rows read before the suspect record left in place.
                            this.Cursor = Cursors.Default;
                            MessageDialog.imd("Cannot Read Option Key", "Cannot Read Option Key 'ExtendOPLog' from Device!\n"
                            + "This is needed to use function 'GetSuperLogData2' in iFace (or Biopad) Devices.", "Error");
                            buttonStatistic.Enabled = false;
                            return;
                        }

                        // Null, or any value other than blank or "1" after trimming, leads to the
                        // reconnect prompt.
                        if (y == null || (y.Trim() != "" && y.Trim() != "1"))
                        {
                            this.Cursor = Cursors.Default;
                            // The prompt matches the other branch apart from the SDK named in its
                            // text, and a return value other than 0 again stops here.
                            int res2 = MessageDialog.imd("Need to Reconnect",
                                "This Device is using Extended Operation Logs.\nTo Read Extendend Operation Logs,\n"
                                + "the key 'ExtendOPLog=1'\nmust be set on Device, and the C# SDK\n"
                                + "must reconnect again to Device."
                                + "\n\nDo you want to proceed with Operation ?", "Ask");

                            if (res2 != 0)
                            {
                                buttonStatistic.Enabled = false;
                                return;
                            }

                            try
                            {
                                ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "ExtendOPLog", "1");
                            }
                            catch
                            {
                                // Same outcome as a failed read of the option. The method returns
                                // before Close, so this form stays open with the read button
                                // disabled.
                                this.Cursor = Cursors.Default;
                                MessageDialog.imd("Cannot Set Option Key", "Cannot Set Option Key 'ExtendOPLog=1' on Device!\n"
                                + "This is needed to use function 'GetSuperLogData2' in iFace (or Biopad) Devices.", "Error");
                                buttonStatistic.Enabled = false;
                                return;
                            }

                            // The flag is set before Close. The code after Close still runs in
                            // this method, and the new form is placed at this form's position.
                            isRestarting = true;
                            // isRestarting stays true on this form even if the reconnect below
                            // throws or returns early.
                            this.Close();
                            try
                            {
                                if (ConnectionForm.GetLastConnectStatus())
                                {
                                    if (ConnectionForm.GetConnectionKind() == 0)
                                    {
                                        ConnectionForm.GetNetDevice().Disconnect();
                                        if (ConnectionForm.GetCommPassword() != 0)
                                            ConnectionForm.GetNetDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                        // As in the other branch, the replacement form is opened
                                        // whatever Connect_Net returns. Only an exception stops
                                        // it.
                                        ConnectionForm.GetNetDevice().Connect_Net(ConnectionForm.GetLastHost(), ConnectionForm.GetLastPort());
                                    }
                                    else if (ConnectionForm.GetConnectionKind() == 1)
                                    {
                                        ConnectionForm.GetNetDevice().Disconnect();
                                        if (ConnectionForm.GetCommPassword() != 0)
                                            ConnectionForm.GetNetDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                        // This SDK takes the device handle as a string, so it is
                                        // converted here. The other branch passes it as it is.
                                        ConnectionForm.GetNetDevice().Connect_Com(ConnectionForm.GetLastDeviceHandle().ToString(), ConnectionForm.GetLastMachineNumber(), ConnectionForm.GetLastBaudRate());
                                    }
                                    else
                                    {
                                        UsbPortFinder f = new UsbPortFinder();
                                        string result = "";
                                        // The USB lookup's result is not used. The stored handle
                                        // is passed instead. If no port is found the method
                                        // returns with the old connection left in place.
                                        if (f.TryFindPortName(ref result))
                                        {
                                            ConnectionForm.GetNetDevice().Disconnect();
                                            if (ConnectionForm.GetCommPassword() != 0)
                                                ConnectionForm.GetNetDevice().SetCommPassword(ConnectionForm.GetCommPassword());
                                            ConnectionForm.GetNetDevice().Connect_Com(ConnectionForm.GetLastDeviceHandle().ToString(), ConnectionForm.GetLastMachineNumber(), ConnectionForm.GetLastBaudRate());
                                        }
                                        else
                                            return;
                                    }

                                    // The replacement form is always device type 5 and keeps the
                                    // same firmware flag.
                                    OperationLogForm form2 = new OperationLogForm(5, IsNewFirmware);
                                    form2.Show();
                                    form2.DesktopLocation = new Point(DesktopLocation.X, DesktopLocation.Y);
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageDialog.imd("Error", "Reconnecting to Device failed: " + ex.Message, "Error");
                            }
                            // Reconnect failures are shown to the user in a message.
                            return;
                        }

                        // After this line the button stays disabled on this form, in the same way
                        // as on the other branch's early exits.
                        buttonStatistic.Enabled = false;
                        // This branch clears the rows read before the suspect record. The other
                        // SDK branch leaves them in the list.
                        this.listView1.Items.Clear();
                        this.Cursor = Cursors.Default;
                        MessageDialog.imd("Function not supported", "The Device is using 'Extended Operation Logs' format,\n"
                        + "but the C# SDK function 'GetSuperLogData2' is not compatible with this Device Firmware version.\n\n"
                        + "You can use the menu 'U Disk' to read the 'oplog.dat' file from Device (exported to USB).",
                        "Alert");
                        return;
                    }

                    // The row counter and size move together. Each row is filled in full before
                    // it is passed to Items.Add.
                    nTotal++;
                    ListViewItem row = new ListViewItem(nTotal.ToString());
                    row.SubItems.Add(tMachineNumber.ToString());

                    // The operation-code lists must match the other SDK branch, so that column 2
                    // means the same thing whichever SDK is in use.
                    if (manipulation == 0 || manipulation == 1 || manipulation == 3 || manipulation == 4 || manipulation == 5 || manipulation == 13 || manipulation == 21 || manipulation == 22 || manipulation == 23 || manipulation == 24)
                        row.SubItems.Add("---");
                    else if (manipulation == 6 || manipulation == 7 || manipulation == 9 || manipulation == 10 || manipulation == 11 || manipulation == 26 || manipulation==30 || (mDeviceType>=5 && manipulation==40) )
                        row.SubItems.Add(params1.ToString());
                    else
                        row.SubItems.Add(sEnrollNumber.ToString());

                    row.SubItems.Add(manipulation.ToString());
                    row.SubItems.Add(params1.ToString());
                    row.SubItems.Add(params2.ToString());
                    row.SubItems.Add(params3.ToString());
                    row.SubItems.Add(params4.ToString());
                    string m_mo = Month.ToString();
                    string m_d = Day.ToString();
                    string m_h = Hour.ToString();
                    string m_mi = Minute.ToString();
                    string m_s = Second.ToString();

                    if (m_mo.Length == 1)
                        m_mo = "0" + m_mo;
                    if (m_d.Length == 1)
                        m_d = "0" + m_d;
                    if (m_h.Length == 1)
                        m_h = "0" + m_h;
                    if (m_mi.Length == 1)
                        m_mi = "0" + m_mi;
                    if (m_s.Length == 1)
                        m_s = "0" + m_s;

                    // The date is shown as day-month-year with two-digit day, month and time parts
                    // and an unpadded year.
                    row.SubItems.Add(m_d + "-" + m_mo + "-" + Year + " " + m_h + ":" + m_mi + ":" + m_s);
                    this.listView1.Items.Add(row);
                    size = size + 1;
                }
            }
            else
            {
                // GetLastError is called only after ReadSuperLogData failed, so c holds the code
                // for that failure.
                ConnectionForm.GetNetDevice().GetLastError(ref c);
                this.Cursor = Cursors.Default;
                if (c != 0)
                    MessageDialog.imd("Error", "Reading Data from Device failed, ErrorCode = " + c.ToString() + "." + ConnectionForm.GetAltErrorText(c), "Error");
                else
                    MessageDialog.imd("Alert", "No Data from Device returns!", "Alert");
            }
        }
        // Resets the cursor on the paths that fall through. The early returns above reset it
        // themselves before showing a dialog.
        this.Cursor = Cursors.Default;
    }
    
    /// <summary>
    /// Clears the operation log on the terminal and then calls RefreshData. The list on screen is
    /// not cleared here.
    /// </summary>
    private void buttonClear_Click(object sender, System.EventArgs e)
    {
        // Without a connection no clear command is sent and the wait cursor is never set.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }
        
        // c is filled by GetLastError only when ClearSLog returns false.
        int c = 0;
        this.Cursor = Cursors.WaitCursor;
        // The SDK kind is compared with a literal here, while the read handler uses a string-table
        // entry. Both must name the same SDK for the two handlers to agree.
        if (ConnectionForm.GetSdkKind() == "C++") 
        {
            // ClearSLog is sent for the last machine number, and its boolean result picks the
            // success dialog or the error dialog.
            if (ConnectionForm.GetSerialDevice().ClearSLog(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                // RefreshData is called only after a successful clear. Its return value is
                // ignored.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The success texts here come from StringTable, while the net branch below uses
                // literals for the same dialog.
                MessageDialog.imd(StringTable.GetString189(), StringTable.CachedText960(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                // The cursor is reset before GetLastError and the dialog. The code is added after
                // a StringTable prefix, followed by GetAltErrorText.
                ConnectionForm.GetSerialDevice().GetLastError(ref c);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + c.ToString() + "." + ConnectionForm.GetAltErrorText(c), "Error");
            }
        }
        else 
        {
            // Taken for every SDK kind other than the literal tested above, using the net device
            // object.
            if (ConnectionForm.GetNetDevice().ClearSLog(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.imd("Success", "All Operation Logs have been cleared from terminal!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref c);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + c.ToString() + "." + ConnectionForm.GetAltErrorText(c), "Error");
            }
        }
        // Both branches have already reset the cursor by this point, so this line sets it to
        // Default once more.
        this.Cursor = Cursors.Default;
    }

    #endregion
 
    #region Constructor & Initialization
    /// <summary>
    /// DeviceType values 0 to 4 count as old devices in the selection handler. Values of 5 or more
    /// turn on the extended-log checks and the code-40 face entry.
    /// </summary>
    public OperationLogForm(int DeviceType, bool IsNewFirmware)
    {
        // Must run first, because columnHeader3, listView1 and the other controls used below are
        // created there.
        InitializeComponent();
 
        // Stored before any handler can run, so the read, row-building and selection code all see
        // the constructor's value.
        mDeviceType = DeviceType;
        // The parameter has the same name as the field, so the assignment goes through this. A
        // plain assignment would leave the field false.
        this.IsNewFirmware = IsNewFirmware;
        // Only device types 3 and 4 keep the designer's heading for column 2. All others get a
        // different heading.
        if (DeviceType != 3 && DeviceType != 4)
            this.columnHeader3.Text = StringTable.CachedText959();
        // The sorter must be attached after InitializeComponent, because it sets
        // ListViewItemSorter on the list that method creates.
        InitColumnSorter();
        // Runs after the controls exist, because it hides groupBox1 and pictureBox1 and passes
        // them to the animators.
        SkinInit();
    }
    #endregion

    private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {

    }
    private void timer1_Tick(object sender, System.EventArgs e)
    {
    }


    /// <summary>
    /// This handler is wired to ItemSelectionChanged, so it also fires when an item is deselected.
    /// The count check skips the case where nothing is selected.
    /// </summary>
    private void listView1_SelectedIndexChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
    {
        // MultiSelect is false, so when this passes, SelectedItems[0] is the only selected row.
        if (listView1.SelectedItems.Count < 1)
            return;

        // Device types 0 to 4 are old devices. For them, code 40 is not read as a face
        // registration and falls through to blank labels.
        bool oldDevice = (mDeviceType==0 || mDeviceType==1 || mDeviceType==2 || mDeviceType==3 || mDeviceType==4);

        // Matching is done on the text in column 3, so the codes must be written exactly as
        // int.ToString produces them, with no padding.
        if (this.listView1.SelectedItems[0].SubItems[3].Text == "0")
        {
            // Every branch sets all five labels, so no text from the previously selected row is
            // left behind. Codes without parameters show Not used in the four value labels.
            this.lblOptype.Text = "Power On";
            this.lblPara1.Text = "Not used";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "1")
        {
            this.lblOptype.Text = "Power Off";
            this.lblPara1.Text = "Not used";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "2")
        {
            // An empty string clears a label. For codes whose parameters have no caption, the
            // value labels simply go blank.
            this.lblOptype.Text = "Alarm Verify";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "3")
        {
            this.lblOptype.Text = "Alarm";
            // For alarms, params1 (column 4) is decoded for a few known codes. Any other value is
            // shown as it is.
            if (this.listView1.SelectedItems[0].SubItems[4].Text == "58")
                this.lblPara1.Text = "58: False Alarm";
            else if (this.listView1.SelectedItems[0].SubItems[4].Text == "54")
                this.lblPara1.Text = "54: Door Entry Alarm";
            else if (this.listView1.SelectedItems[0].SubItems[4].Text == "53")
                this.lblPara1.Text = "53: Exit Button Alarm";
            else if (this.listView1.SelectedItems[0].SubItems[4].Text == "55")
                this.lblPara1.Text = "55: Tamper Alarm";
            else if (this.listView1.SelectedItems[0].SubItems[4].Text == "65535")
                this.lblPara1.Text = "65535: Tamper Alarm Off";
            else    this.lblPara1.Text = this.listView1.SelectedItems[0].SubItems[4].Text;
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "4")
        {
            this.lblOptype.Text = "Enter Menu";
            this.lblPara1.Text = "Not used";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "5")
        {
            // For most codes the value labels show what each parameter means rather than its
            // value. Only the alarm code in column 4 and the result code in column 5 are shown
            // from the row's own cells.
            this.lblOptype.Text = "Change Settings";
            this.lblPara1.Text = "Number of the set option";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "6")
        {
            this.lblOptype.Text = "Register a Fingerprint";
            this.lblPara1.Text = "ID of the operated User";
            // params2 (column 5) is "0" on success. Any other value is shown as an error code.
            if (this.listView1.SelectedItems[0].SubItems[5].Text == "0")
                this.lblPara2.Text = "0: Success";
            else
                this.lblPara2.Text = this.listView1.SelectedItems[0].SubItems[5].Text + ": Error";
            this.label5.Text = "Index of the registered Fingerprint";
            this.lblPara3.Text = "Length of the fingerprint template (2: Threatened fingerprint)";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "7")
        {
            this.lblOptype.Text = "Register a Password";
            this.lblPara1.Text = "ID of the operated User";
            // A result of 0 reads as success, and any other value is shown with ": Error". For
            // example, a row with 7 in column 3 and 4 in column 5 shows "4: Error".
            if (this.listView1.SelectedItems[0].SubItems[5].Text == "0")
                this.lblPara2.Text = "0: Success";
            else
                this.lblPara2.Text = this.listView1.SelectedItems[0].SubItems[5].Text + ": Error";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "8")
        {
            this.lblOptype.Text = "Enroll a RF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "9")
        {
            // The row builder puts params1 into column 2 for code 9, but no caption is given here.
            this.lblOptype.Text = "Delete User";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "10")
        {
            // For code 10 only the third parameter label gets a caption, and the other value
            // labels are cleared.
            this.lblOptype.Text = "Delete Fingerprint";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "Index of the deleted Fingerprint";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "11")
        {
            this.lblOptype.Text = "Delete Password";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "12")
        {
            this.lblOptype.Text = "Delete RF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "13")
        {
            this.lblOptype.Text = "Clear Data";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "14")
        {
            // Codes 14 and 20 decode params2 in the same way as codes 6 and 7.
            this.lblOptype.Text = "Create an MF Card";
            this.lblPara1.Text = "ID of the operated User";
            if (this.listView1.SelectedItems[0].SubItems[5].Text == "0")
                this.lblPara2.Text = "0: Success";
            else
                this.lblPara2.Text = this.listView1.SelectedItems[0].SubItems[5].Text + ": Error";
            this.label5.Text = "Number of fingerprints written into the MF card";
            this.lblPara3.Text = "Size of fingerprint data written into the MF card";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "15")
        {
            this.lblOptype.Text = "Enroll MF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "16")
        {
            this.lblOptype.Text = "Register a MF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "17")
        {
            this.lblOptype.Text = "Unregister a MF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "18")
        {
            this.lblOptype.Text = "Clear MF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "19")
        {
            this.lblOptype.Text = "Move MF Card";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "20")
        {
            this.lblOptype.Text = "Copy data from the MF Card to the device";
            this.lblPara1.Text = "ID of the operated User";
            if (this.listView1.SelectedItems[0].SubItems[5].Text == "0")
                this.lblPara2.Text = "0: Success";
            else
                this.lblPara2.Text = this.listView1.SelectedItems[0].SubItems[5].Text + ": Error";
            this.label5.Text = "Number of fingerprints read out from the MF card";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "21")
        {
            // For code 21 the first three value labels name the date parts. The row builder shows
            // "---" in column 2 for this code.
            this.lblOptype.Text = "Set Time";
            this.lblPara1.Text = "Year";
            this.lblPara2.Text = "Month";
            this.label5.Text = "Day";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "22")
        {
            this.lblOptype.Text = "Restore Factory Settings";
            this.lblPara1.Text = "Not used";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "23")
        {
            this.lblOptype.Text = "Clear Log";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "24")
        {
            this.lblOptype.Text = "Clear Admin";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "25")
        {
            this.lblOptype.Text = "Access GRP";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "26")
        {
            this.lblOptype.Text = "Access User";
            this.lblPara1.Text = "ID of the operated User";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "27")
        {
            this.lblOptype.Text = "Access TZ";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "28")
        {
            this.lblOptype.Text = "Access";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "29")
        {
            this.lblOptype.Text = "Unlock";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "30")
        {
            // Code 30 is one of the codes whose column 2 shows params1, which matches the ID
            // caption given here.
            this.lblOptype.Text = "Enroll a New User";
            this.lblPara1.Text = "ID of the operated User";
            this.lblPara2.Text = "Operation result";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "31")
        {
            this.lblOptype.Text = "Change Fingerprint";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "32")
        {
            this.lblOptype.Text = "Threatened Alarm";
            this.lblPara1.Text = "Whether to verify. 0: Key Alarm. 1: Verify Alarm";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "34")
        {
            this.lblOptype.Text = "Anti-Pass Back";
            this.lblPara1.Text = "Whether the alarm is an anti-pass back alarm.";
            this.lblPara2.Text = "Not used";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "35")
        {
            this.lblOptype.Text = "Delete ATT Photo";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "36" || this.listView1.SelectedItems[0].SubItems[3].Text == "65")
        {
            // Codes 36 and 65 share one caption. Neither is in the row builder's lists, so column
            // 2 shows the enroll number for both.
            this.lblOptype.Text = "Modify User";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (!oldDevice && this.listView1.SelectedItems[0].SubItems[3].Text == "40")
        {
            // The row builder also uses params1 for column 2 with code 40, but only when
            // mDeviceType is 5 or more.
            this.lblOptype.Text = "Register a Face";
            this.lblPara1.Text = "ID of the operated User";
            if (this.listView1.SelectedItems[0].SubItems[5].Text == "0")
                this.lblPara2.Text = "0: Success";
            else
                this.lblPara2.Text = this.listView1.SelectedItems[0].SubItems[5].Text + ": Error";
            this.label5.Text = "Not used";
            this.lblPara3.Text = "Not used";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "66")
        {
            this.lblOptype.Text = "Add Holiday TZ";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "67")
        {
            this.lblOptype.Text = "Delete Holiday TZ";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "70")
        {
            this.lblOptype.Text = "Change User Name";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "71")
        {
            this.lblOptype.Text = "Change User Priviledge";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "72")
        {
            this.lblOptype.Text = "Enroll EventCode (WorkCode) Picture";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "74")
        {
            this.lblOptype.Text = "Enroll EventCode (WorkCode)";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "76")
        {
            this.lblOptype.Text = "Set Group (OP_ACC_D_GRP)";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "77")
        {
            // Codes 77 to 79 show their operation names as captions with no parameter text.
            this.lblOptype.Text = "OP_ACC_D_USER";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "78")
        {
            this.lblOptype.Text = "OP_ACC_D_TZ";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else if (this.listView1.SelectedItems[0].SubItems[3].Text == "79")
        {
            this.lblOptype.Text = "OP_ACC_D";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
        else
        {
            // Any code without a branch, such as 33, 37, 80, or 40 on an old device, clears the
            // type and all four value labels.
            this.lblOptype.Text = "";
            this.lblPara1.Text = "";
            this.lblPara2.Text = "";
            this.label5.Text = "";
            this.lblPara3.Text = "";
        }
    }
    #region Exit the logs
    private void buttonExit_Click(object sender, System.EventArgs e)
    {
        // Closing here leaves isRestarting as it is, so it stays false unless the reconnect path
        // set it.
        Close();
    }
    #endregion

    #region Column sorting
    /// <summary>
    /// There is one type entry per column, nine in all. The order must match the column order of
    /// the list, because the sorter is given the types by position.
    /// </summary>
    private void InitColumnSorter()
    {
        // Three type entries are used: one shared by columns 0 and 1, one shared by columns 2 to
        // 7, and one for the date column 8.
        string[] columnTypes = new string[9];
        columnTypes[0] = StringTable.GetString194();
        columnTypes[1] = StringTable.GetString194();
        columnTypes[2] = StringTable.GetString184();
        columnTypes[3] = StringTable.GetString184();
        columnTypes[4] = StringTable.GetString184();
        columnTypes[5] = StringTable.GetString184();
        columnTypes[6] = StringTable.GetString184();
        columnTypes[7] = StringTable.GetString184();
        columnTypes[8] = StringTable.GetString185();

        this.lvwColumnSorter = new ColumnSorter(columnTypes);
        this.listView1.ListViewItemSorter = this.lvwColumnSorter;
        // Setting Sorting together with a custom sorter makes the list sort through
        // lvwColumnSorter as items are added.
        this.listView1.Sorting = SortOrder.Ascending;
        this.listView1.AutoArrange = true;
    }

   
    /// <summary>
    /// Uses the event's sender rather than listView1, so it sorts whichever list raised the event.
    /// In this form it is wired only to listView1.
    /// </summary>
    private void ColumnClick(object o, ColumnClickEventArgs e)
    {
        ListView listView;
        listView = (ListView)o;
        // Clicking the column already sorted on flips the direction. Clicking any other column
        // sorts it ascending.
        if(e.Column == lvwColumnSorter.dpm()) 
        {
            if (lvwColumnSorter.dpn() == SortOrder.Ascending) 
                lvwColumnSorter.dpm(SortOrder.Descending); 
            else 
                lvwColumnSorter.dpm(SortOrder.Ascending); 
        } 
        else 
        {
            lvwColumnSorter.dpm(e.Column); 
            lvwColumnSorter.dpm(SortOrder.Ascending); 
        } 
        // Sort is called once after the sorter has been updated, so the column and direction
        // changes apply in a single re-sort.
        listView.Sort(); 
    }

    #endregion

    private void listView1_MouseHover(object sender, System.EventArgs e)
    {
        // The tooltip shows the current row count each time the mouse hovers, with the title
        // cleared so only the count appears.
        this.toolTip1.SetToolTip(this.listView1, "Total OpLogs: " + this.listView1.Items.Count);
        this.toolTip1.ToolTipTitle = "";
    }

    private void listView1_MouseLeave(object sender, System.EventArgs e)
    {
        // An empty string removes the list's tooltip text, so the count is no longer shown once
        // the mouse has left.
        this.toolTip1.SetToolTip(this.listView1, "");
        // Restores the title that was cleared on hover, so the buttons' tooltips show it again.
        this.toolTip1.ToolTipTitle = StringTable.GetString169();
    }

    /// <summary>
    /// Builds two FadeAnimator instances, one for the group box and one for the header picture.
    /// Both use 0.06 but with different box styles.
    /// </summary>
    private void SkinInit()
    {
        // Skinning is applied only when this flag is set. Otherwise the controls keep their
        // designer visibility.
        if (!MessageDialog.imc)
            return;

        FadeAnimator skin = new FadeAnimator();
        skin.kem(BoxStyle.CreateFramed());
        skin.kem(0.06f);
        // The group box and header picture are hidden before being handed to the animators. They
        // stay hidden unless the animator shows them.
        this.groupBox1.Visible = false;
        skin.kem(this.groupBox1, false, null);

        // The header picture gets its own animator, with a vertical style in place of the framed
        // style used for the group box.
        FadeAnimator skin2 = new FadeAnimator();
        skin2.kem(BoxStyle.CreateVertical());
        skin2.kem(0.06f);
        this.pictureBox1.Visible = false;
        skin2.kem(this.pictureBox1, false, null);
    }
}
