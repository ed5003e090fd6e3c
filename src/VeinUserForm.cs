/*
 * Lets a user view, delete and upload finger vein templates on a connected controller. Reading
 * fills g_dtFingerVein from the device's fvtemplate table and rebuilds lvClientFV in the same row
 * order, so a list item's index is also its row index. Selecting an item extends the selection to
 * every item with the same PIN2 and finger ID and stores their indices in g_rowslt. The delete
 * handler sends those rows to the device one at a time. Every device action first checks the
 * controller connection and reports negative results as error codes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

public sealed partial class VeinUserForm : Form
{
    /// <summary>
    /// Holds the last table read from the device; list items map to its rows by index.
    /// </summary>
    DataTable g_dtFingerVein = null;
    /// <summary>
    /// Indices of the list items in the current group selection, in ascending order.
    /// </summary>
    int[] g_rowslt = null;
    public VeinUserForm()
    {
        InitializeComponent();
        InitializeControl();
    }

    /// <summary>
    /// Sub-item 1 holds PIN2 and sub-item 3 holds the finger ID, matching the column order set in
    /// the designer.
    /// </summary>
    private void lvClientFV_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            List<int> rows = new List<int>();
            // Only the first selected item decides which group is selected; items with the same
            // PIN2 and finger ID are selected and all others cleared.
            if (lvClientFV.SelectedItems.Count > 0)
            {
                string pin2 = lvClientFV.SelectedItems[0].SubItems[1].Text;
                string fid = lvClientFV.SelectedItems[0].SubItems[3].Text;
                for (int item_index = 0; item_index < lvClientFV.Items.Count; item_index++)
                {
                    if (pin2 == lvClientFV.Items[item_index].SubItems[1].Text 
                        && fid == lvClientFV.Items[item_index].SubItems[3].Text)
                    {
                        lvClientFV.Items[item_index].Selected = true;
                        rows.Add(lvClientFV.Items[item_index].Index);
                    }
                    else
                    {
                        lvClientFV.Items[item_index].Selected = false;
                    }
                }
            }
            else
            {
                for (int item_index = 0; item_index < lvClientFV.Items.Count; item_index++)
                {
                    lvClientFV.Items[item_index].Selected = false;
                }
            }
            // With nothing selected this stores an empty array, which the delete handler treats as
            // nothing to delete.
            g_rowslt = rows.ToArray();
        }
        catch
        { }
    }

    private void btReadFv_Click(object sender, EventArgs e)
    {
        try
        {
            if (false == DeviceConnection.CheckControllerConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            DataTable dtRead;
            // A negative return means the read failed; the error code then comes from
            // PullLastError, not from ret.
            int ret = PickFvTemplate(out dtRead);
            if (ret < 0)
            {
                int err = MessageDialog.PullLastError();
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.LookupString3688() + err.ToString() + "." + DeviceConnection.GetErrorString(err), "Error");
                return;
            }
            // The previous table is replaced only after a successful read.
            g_dtFingerVein = dtRead;

            lvClientFV.Items.Clear();
            for (int i = 0; i < g_dtFingerVein.Rows.Count; i++)
            {
                DataRow dr = g_dtFingerVein.Rows[i];
                // The item text is UserCode, shown in the zero-width first column, so PIN2 lands
                // in sub-item 1 as the selection handler expects.
                ListViewItem lsitem = new ListViewItem(dr["UserCode"].ToString());
                lsitem.SubItems.Add(dr["PIN2"].ToString());
                lsitem.SubItems.Add(dr["UID"].ToString());
                lsitem.SubItems.Add(dr["FingerID"].ToString());

                lsitem.SubItems.Add(dr["Fv_ID_Index"].ToString());
                lsitem.SubItems.Add(dr["Duress"].ToString());
                lsitem.SubItems.Add(dr["Size"].ToString());
                lsitem.SubItems.Add(dr["Fv"].ToString());

                lvClientFV.Items.Add(lsitem);
            }
        }
        catch (Exception error)
        {
            MessageDialog.ShowMessage("Error", error.Message, "Error");
        }
    }

    private void btDeleteSelectedFv_Click(object sender, EventArgs e)
    {
        try
        {
            if (false == DeviceConnection.CheckControllerConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            bool bSuccess = true;
            // Needs a loaded table, a selection and a non-empty group; otherwise the click does
            // nothing.
            if (null != g_dtFingerVein && lvClientFV.SelectedItems.Count > 0 && null != g_rowslt && g_rowslt.Length > 0)
            {
                // When GetBioType returns 2, the user must confirm first; any answer other than 0
                // cancels.
                if (DeviceConnection.GetBioType() == 2)
                {
                    int confirm = MessageDialog.ShowMessage(StringTable.GetString1884(), StringTable.LookupString3689(), StringTable.GetCachedString1650());
                    if (confirm != 0) { return; }
                }

                // Copy keeps the table's schema, and clearing it leaves an empty table with the
                // same columns to hold one row per device call.
                DataTable swap_dt = g_dtFingerVein.Copy();
                swap_dt.Rows.Clear();

                // This refers to the same array, so it still holds these indices if the selection
                // handler assigns a new array to g_rowslt.
                int[] temp_rowslt = g_rowslt;
                for (int i = g_rowslt.Length - 1; i >= 0; i--)
                {
                    ListViewItem tempitem = lvClientFV.Items[g_rowslt[i]];

                    swap_dt.Rows.Clear();
                    swap_dt.ImportRow(g_dtFingerVein.Rows[tempitem.Index]);

                    // Each row is deleted on the device separately, and a failure is reported but
                    // does not stop the remaining rows.
                    int ret = PushFvTemplate(swap_dt);
                    if (ret < 0)
                    {
                        string templogchk = "";
                        if (g_dtFingerVein.Columns.Contains("Fv_ID_Index"))
                        {
                            // The vein ID index is added to the message only when the table has
                            // that column.
                            templogchk = ", Finger Vein ID Index = " + g_dtFingerVein.Rows[tempitem.Index]["Fv_ID_Index"].ToString();
                        }

                        bSuccess = false;
                        MessageDialog.ShowMessage("Error", "Delete User Finger Vein failed!\r\n[User ID (PIN2) = " + g_dtFingerVein.Rows[tempitem.Index]["PIN2"] +
                            ", Finger ID = " + g_dtFingerVein.Rows[tempitem.Index]["FingerID"] + templogchk + "]\r\n\nError Code = " +
                            ret.ToString() + "." + DeviceConnection.GetErrorString(ret), "Error");
                    }
                }
                // Local rows and list items are removed only if every device delete succeeded;
                // after any failure, both stay unchanged.
                if (bSuccess == true)
                {
                    // Removing from the highest index down keeps the lower indices valid: for
                    // indices {2, 5}, item 5 is removed before item 2.
                    for (int i = temp_rowslt.Length - 1; i >= 0; i--)
                    {
                        g_dtFingerVein.Rows[temp_rowslt[i]].Delete();
                        lvClientFV.Items[temp_rowslt[i]].Remove();
                    }
                    MessageDialog.ShowMessage("Success", "Successfull deleted the User Finger Vein Template from Device!", "Success");
                }
            }
        }
        catch (Exception error)
        {
            MessageDialog.ShowMessage("Error", error.Message, "Error");
        }
    }

    private void btGetRecordCount_Click(object sender, EventArgs e)
    {
        try
        {
            if (false == DeviceConnection.CheckControllerConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            int iRecordCount = 0;
            // The device handle is checked even after the connection check, and a zero handle is
            // reported as a failed connection.
            if (IntPtr.Zero != DeviceConnection.GetDevice())
            {
                iRecordCount = MessageDialog.PullGetDeviceDataCount(DeviceConnection.GetDevice(), StringTable.LookupString3690(), "*", "");
                // A count of zero or more is a success; a negative value is an error code passed
                // to GetErrorString.
                if (iRecordCount >= 0)
                {
                    MessageDialog.ShowMessage("Success", "GetDeviceDataCount operation successfull!\r\nTotal 'fvtemplate' Table registered records: " + iRecordCount.ToString(), "Success");
                }
                else
                {
                    MessageDialog.ShowMessage("Error", "GetDeviceDataCount operation failed!\r\nError Code = " + iRecordCount.ToString() + "." + DeviceConnection.GetErrorString(iRecordCount), "Error");
                }
            }
            else
            {
                MessageDialog.ShowMessage("Error", "Connection to Controller failed!", "Error");
            }
        }
        catch (Exception error)
        {
            MessageDialog.ShowMessage("Error", error.Message, "Error");
        }
    }

    private void btUpload_Click(object sender, EventArgs e)
    {
        try
        {
            if (false == DeviceConnection.CheckControllerConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // An empty list means there is nothing to upload.
            if (lvClientFV.Items.Count <= 0) { MessageDialog.ShowMessage(StringTable.LookupString3691(), StringTable.LookupString3692(), StringTable.GetString10()); return; }
            
            bool rebootopt = true;
            int confirm;
            // With bio type 2, the user must confirm and no reboot follows. Otherwise the prompt
            // only decides the reboot: any answer other than 0 uploads without rebooting.
            if (DeviceConnection.GetBioType() == 2)
            {
                confirm = MessageDialog.ShowMessage(StringTable.GetString1884(), StringTable.LookupString3693(), StringTable.GetCachedString1650());
                rebootopt = false;
                if (confirm != 0) { return; }
            }
            else
            {
                confirm = MessageDialog.ShowMessage(StringTable.GetString1892(), StringTable.LookupString3694(), StringTable.GetCachedString1650());
                if (confirm != 0) { rebootopt = false; }
            }
            
            // Sends the whole loaded table with these seven fields, using a package size of 200.
            int fvsize = 200;
            List<string> elementlist = new List<string> 
            {StringTable.LookupString3695(), StringTable.GetString270(), StringTable.GetString684(), StringTable.CachedText727(), StringTable.LookupString3696(), StringTable.LookupString3697(), "Fv"};
            int result = MessageDialog.SetDeviceData("fvtemplate", elementlist, g_dtFingerVein, fvsize, "");
            if (result >= 0)
            {
                MessageDialog.ShowMessage("Success", "Upload User Finger Veins (SetDeviceData) operation successfull!", "Success");

                // On the reboot path, control command 3 is sent to the device and the application
                // exits. Otherwise the table is read again so the list shows the device's current
                // contents.
                if (rebootopt == true)
                {
                    if (IntPtr.Zero != DeviceConnection.GetDevice())
                    {
                        MessageDialog.PullControlDevice(DeviceConnection.GetDevice(), 3, 0, 0, 0, 0, "");
                        Application.Exit();
                    }
                }
                else
                {
                    btReadFv_Click(sender, e);
                }
            }
            else
            {
                MessageDialog.ShowMessage("Error", "Upload User Finger Veins (SetDeviceData) operation failed! Error Code = " + result.ToString() + "." + DeviceConnection.GetErrorString(result), "Error");
            }
        }
        catch (Exception error)
        {
            MessageDialog.ShowMessage("Error", error.Message, "Error");
        }
    }

    private void lvClientFV_MouseHover(object sender, EventArgs e)
    {
        // While hovering over the list, the tooltip shows the item count without a title.
        toolTip1.SetToolTip(this.lvClientFV, "Total Finger Vein Templates: " + lvClientFV.Items.Count.ToString());
        toolTip1.ToolTipTitle = "";
    }

    private void lvClientFV_MouseLeave(object sender, EventArgs e)
    {
        toolTip1.SetToolTip(this.lvClientFV, "");
        // Restores the title that the designer gives the button tooltips.
        toolTip1.ToolTipTitle = "Function:";
    }

    private void btExit_Click(object sender, EventArgs e)
    {
        Close();
    }

    private int PickFvTemplate(out DataTable dt)
    {
        // -5000 is never returned: the call either assigns result or throws, and the exception is
        // rethrown.
        int result = -5000;
        dt = new DataTable("fvtemplate");
        try
        {
            result = MessageDialog.PickPackageDatatable(StringTable.LookupString3690(), out dt, "*", "", "");
        }
        catch (Exception Ex)
        {
            throw Ex;
        }
        return result;
    }

    /// <summary>
    /// Sends dt to DeleteDeviceData on the fvtemplate table, identifying records by three fields;
    /// the delete handler passes one row at a time.
    /// </summary>
    private int PushFvTemplate(DataTable dt, int nPackageDataSize = 200)
    {
        int result = -5000;
        try
        {
            List<string> elementlist = new List<string> { StringTable.LookupString3695(), StringTable.CachedText727(), StringTable.GetString684() };
            result = MessageDialog.DeleteDeviceData(StringTable.LookupString3690(), elementlist, dt, nPackageDataSize, "");

        }
        catch (Exception Ex)
        {
            throw Ex;
        }
        return result;
    }

    void InitializeControl()
    {
        // With animation disabled, the controls stay visible as the designer created them.
        if (!MessageDialog.AnimationEnabled)
        {
            return;
        }

        FadeAnimator listAnimator = new FadeAnimator();
        listAnimator.SetAnimation(BoxStyle.CreateDiagonal());
        listAnimator.SetTimeStep(0.06f);
        // Each control is hidden before its animator shows it, so it appears through the fade and
        // not all at once.
        lvClientFV.Visible = false;
        listAnimator.Show(lvClientFV, false, null);

        FadeAnimator titleAnimator = new FadeAnimator();
        titleAnimator.SetAnimation(BoxStyle.CreateVertical());
        titleAnimator.SetTimeStep(0.06f);
        pictitle.Visible = false;
        titleAnimator.Show(pictitle, false, null);

        FadeAnimator footerAnimator = new FadeAnimator();
        footerAnimator.SetAnimation(BoxStyle.CreateFaded());
        footerAnimator.SetTimeStep(0.06f);
        picfooter.Visible = false;
        footerAnimator.Show(picfooter, false, null);
    }
}
