/*
 * Shows a device's face-template table in a list view and lets the user reload it, count its
 * records, delete selected rows and upload it back. Every button handler first checks
 * DeviceConnection.IsConnected and reports failures and exceptions through MessageDialog. Loading
 * replaces SrcfaceMem7Tbl and then builds one list item per row in table order, so list indices
 * and row indices line up. Delete and upload both work from that shared table. A successful upload
 * either restarts the device and exits the application, or reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class FaceTemplateForm : Form
{
    #region Global Data

    private IContainer components;
    private ColumnHeader colValid;
    private PictureBox picvfrmFaceBackup;
    private ColumnHeader colVfCount;
    private ColumnHeader colFaceID;
    private Button btnCheckmem7Records;
    private ToolTip myToolTip;
    private ColumnHeader colSize;
    private ColumnHeader colUID;
    private ColumnHeader colFace;
    private ColumnHeader colPin;
    private PictureBox picvArchupSSRFaceFmt;
    private Button btnDeleteSelRows;
    private Button btnGetmem7Records;
    private Button btnUploadFacemem7;
    private ListView lvUserFace;
    private Button btnReturn;
    private ColumnHeader colReserved;
    private ColumnHeader colActiveTime;
    /// <summary>
    /// Last table read from the device, null until the first successful load; list item N was built
    /// from row N, and deletion relies on that match.
    /// </summary>
    private DataTable SrcfaceMem7Tbl;

    #endregion Global Data

    public FaceTemplateForm()
    {
        // The designer layout must exist before the fade setup hides and animates its controls.
        InitializeComponent();
        initPicvfrmFaceBackup();
    }

    protected override void Dispose(bool disposing)
    {
        // components owns the tooltip, so disposing it releases that as well.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The nine columns added to lvUserFace are in the same order as the subitems written by
    /// btnGetmem7Records_Click, so changing one order means changing the other.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FaceTemplateForm));
        this.colValid = new ColumnHeader();
        this.picvfrmFaceBackup = new PictureBox();
        this.colVfCount = new ColumnHeader();
        this.colFaceID = new ColumnHeader();
        this.btnCheckmem7Records = new Button();
        this.colSize = new ColumnHeader();
        this.colUID = new ColumnHeader();
        this.colFace = new ColumnHeader();
        this.colPin = new ColumnHeader();
        this.picvArchupSSRFaceFmt = new PictureBox();
        this.btnDeleteSelRows = new Button();
        this.btnGetmem7Records = new Button();
        this.btnUploadFacemem7 = new Button();
        this.myToolTip = new ToolTip(this.components);
        this.lvUserFace = new ListView();
        this.colReserved = new ColumnHeader();
        this.colActiveTime = new ColumnHeader();
        this.btnReturn = new Button();
        ((ISupportInitialize)this.picvfrmFaceBackup).BeginInit();
        ((ISupportInitialize)this.picvArchupSSRFaceFmt).BeginInit();
        this.SuspendLayout();
        // colValid
        this.colValid.Text = StringTable.CachedText728();
        this.colValid.Width = 42;
        // picvfrmFaceBackup
        this.picvfrmFaceBackup.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.picvfrmFaceBackup.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        this.picvfrmFaceBackup.Image = (Image)resources.GetObject(StringTable.GetString81());
        this.picvfrmFaceBackup.Location = new Point(0, 0);
        this.picvfrmFaceBackup.Name = StringTable.GetString82();
        this.picvfrmFaceBackup.Size = new Size(914, 30);
        this.picvfrmFaceBackup.SizeMode = PictureBoxSizeMode.CenterImage;
        this.picvfrmFaceBackup.TabIndex = 65;
        this.picvfrmFaceBackup.TabStop = false;
        // colVfCount
        this.colVfCount.Text = StringTable.CachedText758();
        this.colVfCount.Width = 62;
        // colFaceID
        this.colFaceID.Text = StringTable.CachedString4203();
        this.colFaceID.TextAlign = HorizontalAlignment.Right;
        this.colFaceID.Width = 52;
        // btnCheckmem7Records
        this.btnCheckmem7Records.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnCheckmem7Records.Location = new Point(5, 345);
        this.btnCheckmem7Records.Name = StringTable.GetString1876();
        this.btnCheckmem7Records.Size = new Size(222, 23);
        this.btnCheckmem7Records.TabIndex = 2;
        this.btnCheckmem7Records.Text = StringTable.CachedString4204();
        this.myToolTip.SetToolTip(this.btnCheckmem7Records, StringTable.CachedString4205());
        this.btnCheckmem7Records.UseVisualStyleBackColor = true;
        this.btnCheckmem7Records.Click += new EventHandler(this.btnCheckmem7Records_Click);
        // colSize
        this.colSize.Text = StringTable.GetString270();
        this.colSize.TextAlign = HorizontalAlignment.Right;
        this.colSize.Width = 52;
        // colUID
        this.colUID.Text = StringTable.GetString1840();
        this.colUID.TextAlign = HorizontalAlignment.Right;
        this.colUID.Width = 42;
        // colFace
        this.colFace.Text = StringTable.CachedString4206();
        this.colFace.Width = 424;
        // colPin
        this.colPin.Text = StringTable.GetString1839();
        this.colPin.TextAlign = HorizontalAlignment.Right;
        this.colPin.Width = 82;
        // picvArchupSSRFaceFmt
        this.picvArchupSSRFaceFmt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.picvArchupSSRFaceFmt.Image = (Image)resources.GetObject(StringTable.GetString167());
        this.picvArchupSSRFaceFmt.InitialImage = null;
        this.picvArchupSSRFaceFmt.Location = new Point(573, 318);
        this.picvArchupSSRFaceFmt.Name = StringTable.GetString168();
        this.picvArchupSSRFaceFmt.Size = new Size(162, 50);
        this.picvArchupSSRFaceFmt.SizeMode = PictureBoxSizeMode.CenterImage;
        this.picvArchupSSRFaceFmt.TabIndex = 66;
        this.picvArchupSSRFaceFmt.TabStop = false;
        // btnDeleteSelRows
        this.btnDeleteSelRows.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnDeleteSelRows.Location = new Point(233, 318);
        this.btnDeleteSelRows.Name = StringTable.CachedString4207();
        this.btnDeleteSelRows.Size = new Size(222, 23);
        this.btnDeleteSelRows.TabIndex = 1;
        this.btnDeleteSelRows.Text = StringTable.CachedString4208();
        this.myToolTip.SetToolTip(this.btnDeleteSelRows, StringTable.CachedString4209());
        this.btnDeleteSelRows.UseVisualStyleBackColor = true;
        this.btnDeleteSelRows.Click += new EventHandler(this.btnDeleteSelRows_Click);
        // btnGetmem7Records
        this.btnGetmem7Records.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnGetmem7Records.Location = new Point(5, 318);
        this.btnGetmem7Records.Name = StringTable.CachedString4210();
        this.btnGetmem7Records.Size = new Size(222, 23);
        this.btnGetmem7Records.TabIndex = 0;
        this.btnGetmem7Records.Text = StringTable.CachedString4211();
        this.myToolTip.SetToolTip(this.btnGetmem7Records, StringTable.CachedString4212());
        this.btnGetmem7Records.UseVisualStyleBackColor = true;
        this.btnGetmem7Records.Click += new EventHandler(this.btnGetmem7Records_Click);
        // btnUploadFacemem7
        this.btnUploadFacemem7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.btnUploadFacemem7.Location = new Point(233, 345);
        this.btnUploadFacemem7.Name = StringTable.CachedString4213();
        this.btnUploadFacemem7.Size = new Size(222, 23);
        this.btnUploadFacemem7.TabIndex = 3;
        this.btnUploadFacemem7.Text = StringTable.CachedString4214();
        this.myToolTip.SetToolTip(this.btnUploadFacemem7, StringTable.CachedString4215());
        this.btnUploadFacemem7.UseVisualStyleBackColor = true;
        this.btnUploadFacemem7.Click += new EventHandler(this.btnUploadFacemem7_Click);
        // myToolTip
        this.myToolTip.ToolTipTitle = StringTable.GetString169();
        // lvUserFace
        this.lvUserFace.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lvUserFace.Columns.AddRange(new ColumnHeader[] {
            this.colPin,
            this.colUID,
            this.colFaceID,
            this.colValid,
            this.colSize,
            this.colVfCount,
            this.colReserved,
            this.colActiveTime,
            this.colFace});
        this.lvUserFace.FullRowSelect = true;
        this.lvUserFace.GridLines = true;
        this.lvUserFace.Location = new Point(5, 30);
        this.lvUserFace.Name = StringTable.CachedString4216();
        this.lvUserFace.Size = new Size(904, 282);
        this.lvUserFace.TabIndex = 64;
        this.lvUserFace.UseCompatibleStateImageBehavior = false;
        this.lvUserFace.View = View.Details;
        this.lvUserFace.MouseLeave += new EventHandler(this.lvUserFace_MouseLeave);
        this.lvUserFace.MouseHover += new EventHandler(this.lvUserFace_MouseHover);
        // colReserved
        this.colReserved.Text = StringTable.CachedString4217();
        this.colReserved.Width = 72;
        // colActiveTime
        this.colActiveTime.Text = StringTable.CachedString4218();
        this.colActiveTime.TextAlign = HorizontalAlignment.Right;
        this.colActiveTime.Width = 58;
        // btnReturn
        this.btnReturn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.btnReturn.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        this.btnReturn.ForeColor = Color.Black;
        this.btnReturn.Image = (Image)resources.GetObject(StringTable.GetString172());
        this.btnReturn.ImageAlign = ContentAlignment.MiddleLeft;
        this.btnReturn.Location = new Point(834, 345);
        this.btnReturn.Name = StringTable.GetString173();
        this.btnReturn.Size = new Size(75, 23);
        this.btnReturn.TabIndex = 4;
        this.btnReturn.Text = StringTable.GetString174();
        this.btnReturn.TextAlign = ContentAlignment.MiddleRight;
        this.btnReturn.UseVisualStyleBackColor = true;
        this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
        // FaceTemplateForm
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(914, 374);
        this.Controls.Add(this.picvfrmFaceBackup);
        this.Controls.Add(this.btnCheckmem7Records);
        this.Controls.Add(this.picvArchupSSRFaceFmt);
        this.Controls.Add(this.btnDeleteSelRows);
        this.Controls.Add(this.btnGetmem7Records);
        this.Controls.Add(this.btnUploadFacemem7);
        this.Controls.Add(this.lvUserFace);
        this.Controls.Add(this.btnReturn);
        this.ForeColor = Color.Black;
        this.Icon = (Icon)resources.GetObject(StringTable.GetString86());
        this.Name = StringTable.CachedString4219();
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.CachedString4220();
        ((ISupportInitialize)this.picvfrmFaceBackup).EndInit();
        ((ISupportInitialize)this.picvArchupSSRFaceFmt).EndInit();
        this.ResumeLayout(false);
    }

    private void initPicvfrmFaceBackup()
    {
        // With effects off, the controls keep their designer visibility and no animators are
        // created.
        if (!MessageDialog.EffectsEnabled)
        {
            return;
        }
        // Each of the three controls gets its own animator with a different box style and the same
        // step of 0.06, and is hidden before Animate is called on it.
        FadeAnimator lvUserFace_pfw = new FadeAnimator();
        lvUserFace_pfw.SetStyle(BoxStyle.CreateDiagonal());
        lvUserFace_pfw.SetStep(0.06f);
        this.lvUserFace.Visible = false;
        lvUserFace_pfw.Animate(this.lvUserFace, false, null);
        FadeAnimator vfrmFaceBackup_pfw = new FadeAnimator();
        vfrmFaceBackup_pfw.SetStyle(BoxStyle.CreateVertical());
        vfrmFaceBackup_pfw.SetStep(0.06f);
        this.picvfrmFaceBackup.Visible = false;
        vfrmFaceBackup_pfw.Animate(this.picvfrmFaceBackup, false, null);
        FadeAnimator archup_pfw = new FadeAnimator();
        archup_pfw.SetStyle(BoxStyle.CreateFaded());
        archup_pfw.SetStep(0.06f);
        this.picvArchupSSRFaceFmt.Visible = false;
        archup_pfw.Animate(this.picvArchupSSRFaceFmt, false, null);
    }

    #region UI Actions
    private void lvUserFace_MouseHover(object sender, EventArgs e)
    {
        // The text is rebuilt on every hover, so it shows the current item count, for example
        // after deletions.
        this.myToolTip.SetToolTip(this.lvUserFace, StringTable.GetString644() + this.lvUserFace.Items.Count.ToString());
        this.myToolTip.ToolTipTitle = "";
    }

    private void lvUserFace_MouseLeave(object sender, EventArgs e)
    {
        this.myToolTip.SetToolTip(this.lvUserFace, "");
        // Restores a title for the buttons' tooltips after the hover handler cleared it.
        this.myToolTip.ToolTipTitle = "Function:";
    }

    private void btnGetmem7Records_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            DataTable loadedTbl;
            // A negative return means the read failed, and the error code then comes from
            // MessageDialog.PullLastError rather than from ret.
            int ret = fvfrmFaceBackup_GetSrcFaceMem7TableTblRecords(out loadedTbl);
            if (ret < 0)
            {
                int lerr = MessageDialog.PullLastError();
                MessageDialog.Show(StringTable.GetString7(), StringTable.CachedString4221() + lerr.ToString() + "." + DeviceConnection.GetErrorText(lerr), "Error");
                return;
            }
            // The table is replaced only after success, so a failed read leaves the previous table
            // and list as they were.
            SrcfaceMem7Tbl = loadedTbl;
            this.lvUserFace.Items.Clear();
            for (int index = 0; index < SrcfaceMem7Tbl.Rows.Count; ++index)
            {
                DataRow row = SrcfaceMem7Tbl.Rows[index];
                // Pin goes in the item text and the other eight columns follow as subitems,
                // matching the column header order.
                ListViewItem item = new ListViewItem(row["Pin"].ToString());
                item.SubItems.Add(row["UID"].ToString());
                item.SubItems.Add(row["FaceID"].ToString());
                item.SubItems.Add(row["Valid"].ToString());
                item.SubItems.Add(row["Size"].ToString());
                item.SubItems.Add(row["VfCount"].ToString());
                item.SubItems.Add(row["Reserved"].ToString());
                item.SubItems.Add(row["ActiveTime"].ToString());
                item.SubItems.Add(row["Face"].ToString());
                this.lvUserFace.Items.Add(item);
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btnUploadFacemem7_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            // An empty list means nothing has been loaded, so there is nothing to upload.
            if (this.lvUserFace.Items.Count <= 0)
            {
                MessageDialog.Show(StringTable.CachedString4225(), StringTable.CachedString4226(), StringTable.GetString10());
                return;
            }
            // A restart is offered only for device version 2 or higher, and only an answer of 0
            // keeps it; a version 1 device always takes the reload path.
            bool restartDevice = true;
            if (DeviceConnection.GetDeviceVersion() >= 2)
            {
                int answer = MessageDialog.Show(StringTable.GetString1892(), StringTable.CachedString4227(), StringTable.GetCachedString1650());
                if (answer != 0)
                {
                    restartDevice = false;
                }
            }
            else
            {
                restartDevice = false;
            }
            // The whole SrcfaceMem7Tbl goes to SetDeviceData with a chunk size of 200, and fltCol
            // is passed as its column list.
            int chunkSize = 200;
            List<string> fltCol = new List<string>() { StringTable.GetString270(), StringTable.GetString1840(), StringTable.CachedText757(), StringTable.CachedText728(), StringTable.CachedText758(), StringTable.CachedText759(), StringTable.GetCachedString4228(), StringTable.GetString161(), StringTable.GetCachedString4229() };
            int ret = MessageDialog.SetDeviceData(StringTable.CachedString4224(), fltCol, SrcfaceMem7Tbl, chunkSize, "");
            if (ret >= 0)
            {
                MessageDialog.Show("Success", "Upload User Face Templates (SetDeviceData) operation successfull!", "Success");
                if (restartDevice)
                {
                    if (IntPtr.Zero != DeviceConnection.GetHandle())
                    {
                        // Sends control command 3 through the device handle and then exits the
                        // application, so no reload follows; with a zero handle, neither step
                        // happens.
                        MessageDialog.PullControlDevice(DeviceConnection.GetHandle(), 3, 0, 0, 0, 0, "");
                        Application.Exit();
                    }
                }
                else
                {
                    // Without a restart, the list is reloaded from the device so it shows what the
                    // device now holds.
                    btnGetmem7Records_Click(sender, e);
                }
            }
            else
            {
                MessageDialog.Show("Error", "Upload User Face Templates (SetDeviceData) operation failed! Error Code = " + ret.ToString() + "." + DeviceConnection.GetErrorText(ret), "Error");
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btnDeleteSelRows_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            if (SrcfaceMem7Tbl != null)
            {
                if (this.lvUserFace.SelectedItems.Count > 0)
                {
                    // Copy gives tempTbl the same columns, and its rows are cleared so each delete
                    // call carries exactly one row.
                    DataTable tempTbl = SrcfaceMem7Tbl.Copy();
                    tempTbl.Rows.Clear();                                // just to make sure...
                    // Walks the selections from last to first, so removing a list item never
                    // shifts the index of a selection still to be processed.
                    for (int li = this.lvUserFace.SelectedItems.Count - 1; li >= 0; li--)
                    {
                        ListViewItem lvi = lvUserFace.Items[lvUserFace.SelectedItems[li].Index];
                        tempTbl.Rows.Clear();                                // just to make sure...
                        tempTbl.ImportRow(SrcfaceMem7Tbl.Rows[lvi.Index]);
                        // Each selected row gets its own DeleteDeviceData call; on failure the row
                        // stays in both table and list while the loop moves on.
                        int ret = fvfrmFaceBackup_DeleteTblRecords(tempTbl, 200);
                        if (ret < 0)
                        {
                            MessageDialog.Show(StringTable.GetString7(), StringTable.CachedString4222() + SrcfaceMem7Tbl.Rows[lvi.Index][StringTable.GetString161()] + StringTable.CachedString4223() + SrcfaceMem7Tbl.Rows[lvi.Index][StringTable.CachedText757()] + StringTable.GetString1888() + ret.ToString() + "." + DeviceConnection.GetErrorText(ret), "Error");
                        }
                        else
                        {
                            // The table row is marked deleted and the list item removed only after
                            // the device call returned a non-negative result.
                            SrcfaceMem7Tbl.Rows[lvi.Index].Delete();
                            this.lvUserFace.Items[lvi.Index].Remove();
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btnCheckmem7Records_Click(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.Show(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }
            int mem7Count = 0;
            if (IntPtr.Zero != DeviceConnection.GetHandle())
            {
                // The "*" argument is passed to count the table's records; a negative result is an
                // error code that is also handed to GetErrorText.
                mem7Count = MessageDialog.PullGetDeviceDataCount(DeviceConnection.GetHandle(), StringTable.CachedString4224(), "*", "");
                if (mem7Count >= 0)
                {
                    MessageDialog.Show("Success", "GetDeviceDataCount operation successfull!\r\nTotal 'ssrface7' Table registered records: " + mem7Count.ToString(), "Success");
                }
                else
                {
                    MessageDialog.Show("Error", "GetDeviceDataCount operation failed!\r\nError Code = " + mem7Count.ToString() + "." + DeviceConnection.GetErrorText(mem7Count), "Error");
                }
            }
            else
            {
                MessageDialog.Show("Error", "Connection to Controller failed!", "Error");
            }
        }
        catch (Exception ex)
        {
            MessageDialog.Show("Error", ex.Message, "Error");
        }
    }

    private void btnReturn_Click(object sender, EventArgs e)
    {
        this.Close();
    }
    #endregion UI Actions

    #region Function Calls
    private int fvfrmFaceBackup_GetSrcFaceMem7TableTblRecords(out DataTable tmplTbl)
    {
        // -5000 is only a starting value that the call's return replaces; any exception propagates
        // to the button handler's catch.
        int retVal = -5000;
        // As an out parameter, tmplTbl must be assigned here, and GetDeviceData's out argument
        // then replaces this empty table.
        tmplTbl = new DataTable(StringTable.CachedString4224());
        try
        {
            retVal = MessageDialog.GetDeviceData(StringTable.CachedString4224(), out tmplTbl, "*", "", "");
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return retVal;
    }

    private int fvfrmFaceBackup_DeleteTblRecords(DataTable selRowTbl, int chunkSize = 200)
    {
        int retVal = -5000;
        try
        {
            // These two columns go with each row to DeleteDeviceData, and the same two StringTable
            // values name the row in the caller's error message.
            List<string> fltCol = new List<string>() { StringTable.CachedText757(), StringTable.GetString161() };
            retVal = MessageDialog.DeleteDeviceData(StringTable.CachedString4224(), fltCol, selRowTbl, chunkSize, "");
        }
        catch (Exception ex)
        {
            throw ex;
        }
        return retVal;
    }
    #endregion Function Calls
}
