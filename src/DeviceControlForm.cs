/*
 * Lets the user choose a control operation for a connected device and sends it through the native
 * ControlDevice call. Choosing an operation in cbOperationID first reads LockCount and AuxOutCount
 * with GetDeviceParam into two hidden text boxes, then shows only the controls that operation
 * needs. For output operations, cbAddressType_SelectedIndexChanged fills the door or
 * auxiliary-output list from those stored counts. btControlDevice_Click turns the visible
 * selections into Param1 to Param3 and reports either the result or the code from PullLastError.
 * The hidden count boxes are the only state passed between the handlers, so each list reflects the
 * most recent operation change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Every device call in this form takes its handle from DeviceConnection.GetHandle(); the form
/// checks the connection but never opens or closes it.
/// </summary>
public sealed class DeviceControlForm : Form
{
    /// <summary>
    /// Owns ToolTip1, which is created with this container, so disposing the container in Dispose
    /// also releases the tooltip.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pbTop;
    private System.Windows.Forms.Button btReturn;
    /// <summary>
    /// Hidden, disabled box holding the AuxOutCount value last read from the device; the Aux. Out.
    /// ID list is built as 1..N from its text.
    /// </summary>
    private System.Windows.Forms.TextBox tbAuxoutCount;
    /// <summary>
    /// Hidden, disabled box holding the LockCount value last read from the device; both the
    /// operation handler and the address-type handler build the Door ID list 1..N from it.
    /// </summary>
    private System.Windows.Forms.TextBox tbDoorCount;
    private System.Windows.Forms.Label lbEnableOrDisable;
    private System.Windows.Forms.ComboBox cbEnableOrDisable;
    private System.Windows.Forms.ComboBox cbAuxoutID;
    private System.Windows.Forms.Label lbAuxoutID;
    private System.Windows.Forms.Label lbDoorActionInfo;
    /// <summary>
    /// The value sent as Param3 for door outputs; MaxLength 3 and a digits-only key filter keep
    /// typed input between 0 and 999, so int.Parse cannot overflow.
    /// </summary>
    private System.Windows.Forms.TextBox tbDoorAction;
    private System.Windows.Forms.Label lbDoorAction;
    private System.Windows.Forms.Button btControlDevice;
    private System.Windows.Forms.ComboBox cbAddressType;
    private System.Windows.Forms.ComboBox cbDoorID;
    private System.Windows.Forms.Label lbAddressType;
    private System.Windows.Forms.Label lbDoorID;
    private System.Windows.Forms.Label lbOperationID;
    private System.Windows.Forms.ComboBox cbOperationID;
    private System.Windows.Forms.PictureBox pbLogo;
    private System.Windows.Forms.ToolTip ToolTip1;

    //This declaration is to call back the SDK function "ControlDevice"
    [DllImport("plcommpro.dll", EntryPoint = "ControlDevice")]
    private static extern int PullControlDevice(IntPtr h, int OperationID, int Param1, int Param2, int Param3, int Param4, string Options);

    //This declaration is to call back the SDK function "GetDeviceParam"
    [DllImport("plcommpro.dll", EntryPoint = "GetDeviceParam")]
    private static extern int PullGetDeviceParam(IntPtr h, ref byte buffer, int buffersize, string itemvalues);

    //This declaration is to call back the SDK function "PullLastError"
    [DllImport("plcommpro.dll", EntryPoint = "PullLastError")]
    private static extern int PullLastError();

    //Free the resources of the form class (called by the system)
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only on explicit disposal; on the finalizer path only
        // the base cleanup runs.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    //It creates the form initial, in this example it creates by code
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceControlForm));

        this.pbTop = new System.Windows.Forms.PictureBox();
        this.btReturn = new System.Windows.Forms.Button();
        this.tbDoorCount = new System.Windows.Forms.TextBox();
        this.tbAuxoutCount = new System.Windows.Forms.TextBox();
        this.lbEnableOrDisable = new System.Windows.Forms.Label();
        this.cbEnableOrDisable = new System.Windows.Forms.ComboBox();
        this.cbAuxoutID = new System.Windows.Forms.ComboBox();
        this.lbAuxoutID = new System.Windows.Forms.Label();
        this.lbDoorActionInfo = new System.Windows.Forms.Label();
        this.tbDoorAction = new System.Windows.Forms.TextBox();
        this.lbDoorAction = new System.Windows.Forms.Label();
        this.btControlDevice = new System.Windows.Forms.Button();
        this.cbAddressType = new System.Windows.Forms.ComboBox();
        this.cbDoorID = new System.Windows.Forms.ComboBox();
        this.lbAddressType = new System.Windows.Forms.Label();
        this.lbDoorID = new System.Windows.Forms.Label();
        this.lbOperationID = new System.Windows.Forms.Label();
        this.cbOperationID = new System.Windows.Forms.ComboBox();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.pbTop)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // pbTop
        // 
        this.pbTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTop.BackgroundImage")));
        this.pbTop.Image = ((System.Drawing.Image)(resources.GetObject("pbTop.Image")));
        this.pbTop.Location = new System.Drawing.Point(0, 0);
        this.pbTop.Name = "pbTop";
        this.pbTop.Size = new System.Drawing.Size(455, 30);
        this.pbTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTop.TabIndex = 7;
        this.pbTop.TabStop = false;
        // 
        // btReturn
        // 
        this.btReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btReturn.ForeColor = System.Drawing.Color.Black;
        this.btReturn.Image = ((System.Drawing.Image)(resources.GetObject("btReturn.Image")));
        this.btReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btReturn.Location = new System.Drawing.Point(368, 213);
        this.btReturn.Name = "btReturn";
        this.btReturn.Size = new System.Drawing.Size(75, 23);
        this.btReturn.TabIndex = 9;
        this.btReturn.Text = "Return";
        this.btReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btReturn.UseVisualStyleBackColor = true;
        this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
        // 
        // tbDoorCount
        // 
        this.tbDoorCount.Enabled = false;
        this.tbDoorCount.Location = new System.Drawing.Point(152, 122);
        this.tbDoorCount.Name = "tbDoorCount";
        this.tbDoorCount.Size = new System.Drawing.Size(36, 20);
        this.tbDoorCount.TabIndex = 4;
        this.tbDoorCount.Text = "0";
        this.tbDoorCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbDoorCount.Visible = false;
        this.tbDoorCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Plcommpro_KeyPress);
        // 
        // tbAuxoutCount
        // 
        this.tbAuxoutCount.Enabled = false;
        this.tbAuxoutCount.Location = new System.Drawing.Point(152, 149);
        this.tbAuxoutCount.Name = "tbAuxoutCount";
        this.tbAuxoutCount.Size = new System.Drawing.Size(36, 20);
        this.tbAuxoutCount.TabIndex = 6;
        this.tbAuxoutCount.Text = "0";
        this.tbAuxoutCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbAuxoutCount.Visible = false;
        this.tbAuxoutCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PlcommproDo_KeyPress);
        // 
        // lbEnableOrDisable
        // 
        this.lbEnableOrDisable.AutoSize = true;
        this.lbEnableOrDisable.Location = new System.Drawing.Point(3, 100);
        this.lbEnableOrDisable.Name = "lbEnableOrDisable";
        this.lbEnableOrDisable.Size = new System.Drawing.Size(90, 13);
        this.lbEnableOrDisable.TabIndex = 42;
        this.lbEnableOrDisable.Text = "Enable or Disable";
        this.lbEnableOrDisable.Visible = false;
        // 
        // cbEnableOrDisable
        // 
        this.cbEnableOrDisable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbEnableOrDisable.Enabled = false;
        this.cbEnableOrDisable.FormattingEnabled = true;
        this.cbEnableOrDisable.Items.AddRange(new object[] {
        "0 - Disable Normal Open",
        "1 - Enable Normal Open"});
        this.cbEnableOrDisable.Location = new System.Drawing.Point(96, 92);
        this.cbEnableOrDisable.Name = "cbEnableOrDisable";
        this.cbEnableOrDisable.Size = new System.Drawing.Size(347, 21);
        this.cbEnableOrDisable.TabIndex = 2;
        this.cbEnableOrDisable.Visible = false;
        // 
        // cbAuxoutID
        // 
        this.cbAuxoutID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbAuxoutID.Enabled = false;
        this.cbAuxoutID.FormattingEnabled = true;
        this.cbAuxoutID.Location = new System.Drawing.Point(96, 148);
        this.cbAuxoutID.Name = "cbAuxoutID";
        this.cbAuxoutID.Size = new System.Drawing.Size(50, 21);
        this.cbAuxoutID.TabIndex = 5;
        this.cbAuxoutID.Visible = false;
        // 
        // lbAuxoutID
        // 
        this.lbAuxoutID.AutoSize = true;
        this.lbAuxoutID.Location = new System.Drawing.Point(3, 156);
        this.lbAuxoutID.Name = "lbAuxoutID";
        this.lbAuxoutID.Size = new System.Drawing.Size(65, 13);
        this.lbAuxoutID.TabIndex = 39;
        this.lbAuxoutID.Text = "Aux. Out. ID";
        this.lbAuxoutID.Visible = false;
        // 
        // lbDoorActionInfo
        // 
        this.lbDoorActionInfo.AutoSize = true;
        this.lbDoorActionInfo.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbDoorActionInfo.Location = new System.Drawing.Point(149, 183);
        this.lbDoorActionInfo.Name = "lbDoorActionInfo";
        this.lbDoorActionInfo.Size = new System.Drawing.Size(293, 13);
        this.lbDoorActionInfo.TabIndex = 38;
        this.lbDoorActionInfo.Text = "(0: Closed, 255: Normal-Open. Value Range: 1~60 Seconds)";
        this.lbDoorActionInfo.Visible = false;
        // 
        // tbDoorAction
        // 
        this.tbDoorAction.Enabled = false;
        this.tbDoorAction.Location = new System.Drawing.Point(96, 176);
        this.tbDoorAction.MaxLength = 3;
        this.tbDoorAction.Name = "tbDoorAction";
        this.tbDoorAction.Size = new System.Drawing.Size(50, 20);
        this.tbDoorAction.TabIndex = 7;
        this.tbDoorAction.Text = "0";
        this.tbDoorAction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbDoorAction.Visible = false;
        this.tbDoorAction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDoorAction_KeyPress);
        // 
        // lbDoorAction
        // 
        this.lbDoorAction.AutoSize = true;
        this.lbDoorAction.Location = new System.Drawing.Point(3, 183);
        this.lbDoorAction.Name = "lbDoorAction";
        this.lbDoorAction.Size = new System.Drawing.Size(63, 13);
        this.lbDoorAction.TabIndex = 36;
        this.lbDoorAction.Text = "Door Action";
        this.lbDoorAction.Visible = false;
        // 
        // btControlDevice
        // 
        this.btControlDevice.Enabled = false;
        this.btControlDevice.Location = new System.Drawing.Point(96, 213);
        this.btControlDevice.Name = "btControlDevice";
        this.btControlDevice.Size = new System.Drawing.Size(100, 23);
        this.btControlDevice.TabIndex = 8;
        this.btControlDevice.Text = "Control Device";
        this.ToolTip1.SetToolTip(this.btControlDevice, "ControlDevice(IntPtr h, int OperationID, int Param1, int Param2, int Param3, int" +
    " Param4, string Options)");
        this.btControlDevice.UseVisualStyleBackColor = true;
        this.btControlDevice.Visible = false;
        this.btControlDevice.Click += new System.EventHandler(this.btControlDevice_Click);
        // 
        // cbAddressType
        // 
        this.cbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbAddressType.FormattingEnabled = true;
        this.cbAddressType.Items.AddRange(new object[] {
        "1 - Output to Address of Door",
        "2 - Output to Address of Aux. Out."});
        this.cbAddressType.Location = new System.Drawing.Point(96, 66);
        this.cbAddressType.Name = "cbAddressType";
        this.cbAddressType.Size = new System.Drawing.Size(347, 21);
        this.cbAddressType.TabIndex = 1;
        this.cbAddressType.Visible = false;
        this.cbAddressType.SelectedIndexChanged += new System.EventHandler(this.cbAddressType_SelectedIndexChanged);
        // 
        // cbDoorID
        // 
        this.cbDoorID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbDoorID.Enabled = false;
        this.cbDoorID.FormattingEnabled = true;
        this.cbDoorID.Location = new System.Drawing.Point(96, 121);
        this.cbDoorID.Name = "cbDoorID";
        this.cbDoorID.Size = new System.Drawing.Size(50, 21);
        this.cbDoorID.TabIndex = 3;
        this.cbDoorID.Visible = false;
        // 
        // lbAddressType
        // 
        this.lbAddressType.AutoSize = true;
        this.lbAddressType.Location = new System.Drawing.Point(3, 74);
        this.lbAddressType.Name = "lbAddressType";
        this.lbAddressType.Size = new System.Drawing.Size(72, 13);
        this.lbAddressType.TabIndex = 30;
        this.lbAddressType.Text = "Address Type";
        this.lbAddressType.Visible = false;
        // 
        // lbDoorID
        // 
        this.lbDoorID.AutoSize = true;
        this.lbDoorID.Location = new System.Drawing.Point(3, 129);
        this.lbDoorID.Name = "lbDoorID";
        this.lbDoorID.Size = new System.Drawing.Size(44, 13);
        this.lbDoorID.TabIndex = 29;
        this.lbDoorID.Text = "Door ID";
        this.lbDoorID.Visible = false;
        // 
        // lbOperationID
        // 
        this.lbOperationID.AutoSize = true;
        this.lbOperationID.Location = new System.Drawing.Point(3, 48);
        this.lbOperationID.Name = "lbOperationID";
        this.lbOperationID.Size = new System.Drawing.Size(67, 13);
        this.lbOperationID.TabIndex = 28;
        this.lbOperationID.Text = "Operation ID";
        // 
        // cbOperationID
        // 
        this.cbOperationID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbOperationID.FormattingEnabled = true;
        this.cbOperationID.Items.AddRange(new object[] {
        "1 - Output Operation",
        "2 - Cancel Alarm",
        "3 - Restart Device",
        "4 - Enable/Disable Normal Open"});
        this.cbOperationID.Location = new System.Drawing.Point(96, 40);
        this.cbOperationID.Name = "cbOperationID";
        this.cbOperationID.Size = new System.Drawing.Size(347, 21);
        this.cbOperationID.TabIndex = 0;
        this.ToolTip1.SetToolTip(this.cbOperationID, "GetDeviceParam(IntPtr h, ref byte buffer, int buffersize, string itemvalues)");
        this.cbOperationID.SelectedIndexChanged += new System.EventHandler(this.Plcommpro_KeyPress);
        // 
        // pbLogo
        // 
        this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
        this.pbLogo.InitialImage = null;
        this.pbLogo.Location = new System.Drawing.Point(280, 119);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(162, 50);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbLogo.TabIndex = 46;
        this.pbLogo.TabStop = false;
        // 
        // ToolTip1
        // 
        this.ToolTip1.ToolTipTitle = "Function:";
        // 
        // DeviceControlForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(454, 244);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.tbAuxoutCount);
        this.Controls.Add(this.tbDoorCount);
        this.Controls.Add(this.lbEnableOrDisable);
        this.Controls.Add(this.cbEnableOrDisable);
        this.Controls.Add(this.cbAuxoutID);
        this.Controls.Add(this.lbAuxoutID);
        this.Controls.Add(this.lbDoorActionInfo);
        this.Controls.Add(this.tbDoorAction);
        this.Controls.Add(this.lbDoorAction);
        this.Controls.Add(this.btControlDevice);
        this.Controls.Add(this.cbAddressType);
        this.Controls.Add(this.cbDoorID);
        this.Controls.Add(this.lbAddressType);
        this.Controls.Add(this.lbDoorID);
        this.Controls.Add(this.lbOperationID);
        this.Controls.Add(this.cbOperationID);
        this.Controls.Add(this.btReturn);
        this.Controls.Add(this.pbTop);
        this.ForeColor = System.Drawing.Color.Black;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "Plcommpro";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ".NET - PLCommPro";
        ((System.ComponentModel.ISupportInitialize)(this.pbTop)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    //Constructor of the class
    public DeviceControlForm()
    {
        InitializeComponent();

        // When connected, the operation list and the button are enabled, but the button stays
        // hidden until an operation is chosen, and the door, address-type and door-action inputs
        // start disabled.
        if (DeviceConnection.IsConnected())
        {
            btControlDevice.Enabled = true;
            cbOperationID.Enabled = true;

            cbDoorID.Enabled = false;
            cbAddressType.Enabled = false;
            tbDoorAction.Enabled = false;
        }

        // Runs after InitializeComponent because it needs pbTop and pbLogo to exist.
        ApplyStyle();
    }

    //Resolve the event of changing the operation to read the counts and show the matching controls
    private void Plcommpro_KeyPress(System.Object sender, System.EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // The operation number is the first character of the item text, e.g. "4 -
            // Enable/Disable Normal Open" gives 4; with no selection, SelectedItem is null and the
            // resulting exception is shown by the catch.
            int OperationID = int.Parse(cbOperationID.SelectedItem.ToString().Remove(1));

            // With a zero handle nothing is read and the visible controls are left as they were.
            if (IntPtr.Zero != DeviceConnection.GetHandle())
            {
                int ret = 0;
                // A 10 MiB buffer is passed by reference to its first byte, so the native call
                // writes straight into the managed array.
                int buffersize = 1024 * 1024 * 10;
                String itemvalues;
                byte[] buffer = new byte[buffersize];
                itemvalues = "LockCount,~AuxOutCount";

                // The counts are read again on every operation change, so the lists below follow
                // the device's current values.
                ret = PullGetDeviceParam(DeviceConnection.GetHandle(), ref buffer[0], buffersize, itemvalues);
                if (ret >= 0)
                {
                    //LockCount,AuxOutCount
                    string TemString = System.Text.Encoding.Default.GetString(buffer);
                    if (TemString.IndexOf("\0") != -1)
                    {
                        // The reply ends at a NUL inside the oversized buffer; cutting at the
                        // first NUL drops the trailing zero bytes before splitting.
                        TemString = TemString.Remove(TemString.IndexOf("\0"));
                    }

                    MessageDialog.ShowMessage("PullGetDeviceParam Info", TemString, "Success");

                    // Expects comma-separated name=value pairs, e.g. "LockCount=4,AuxOutCount=2"
                    // sets tbDoorCount to "4" and tbAuxoutCount to "2"; a pair without exactly one
                    // "=" leaves its box unchanged, and a reply without a comma throws at str[1].
                    string[] str = TemString.Split(',');
                    string[] lock2 = str[0].Split('=');
                    string[] auxout = str[1].Split('=');
                    if (lock2.Length == 2)
                    {
                        tbDoorCount.Text = lock2[1].ToString();
                    }
                    if (auxout.Length == 2)
                    {
                        tbAuxoutCount.Text = auxout[1].ToString();
                    }
                }
                else
                {
                    // On failure the count boxes keep their earlier values, and the control layout
                    // below is still updated from them.
                    int ErrorCode = PullLastError();
                    MessageDialog.ShowMessage("Error", "Failed to get LockCount and AuxOutCount! ErrorCode = " + ErrorCode.ToString() + "." + DeviceConnection.GetErrorMessage(ErrorCode), "Error");
                }

                // For an output operation only the address type is shown at first; the button
                // stays hidden until an address type decides between doors and auxiliary outputs.
                if (OperationID == 1)
                {
                    cbAddressType.Enabled = true;
                    cbAddressType.Visible = true;
                    lbAddressType.Visible = true;

                    lbAuxoutID.Visible = false;
                    cbAuxoutID.Enabled = false;
                    cbAuxoutID.Visible = false;

                    lbDoorID.Visible = false;
                    cbDoorID.Enabled = false;
                    cbDoorID.Visible = false;

                    lbEnableOrDisable.Visible = false;
                    cbEnableOrDisable.Enabled = false;
                    cbEnableOrDisable.Visible = false;

                    lbDoorAction.Visible = false;
                    lbDoorActionInfo.Visible = false;
                    tbDoorAction.Enabled = false;
                    tbDoorAction.Visible = false;

                    btControlDevice.Enabled = false;
                    btControlDevice.Visible = false;
                    // If an address type was already chosen, calling its handler again rebuilds
                    // the door or aux list from the counts just read and shows the button.
                    if (cbAddressType.SelectedIndex >= 0)
                    {
                        cbAddressType_SelectedIndexChanged(cbAddressType, EventArgs.Empty);
                    }
                }
                else if (OperationID == 4)
                {
                    lbDoorID.Visible = true;
                    cbDoorID.Enabled = true;
                    cbDoorID.Visible = true;

                    cbDoorID.Items.Clear();

                    // The list holds "1".."count"; with a count of 0 it stays empty, nothing is
                    // selected, and the button handler later stops with an alert.
                    int count = 0;
                    if (tbDoorCount.Text.Trim() != "")
                    {
                        count = int.Parse(tbDoorCount.Text);
                    }

                    for (int i = 1; i <= count; i++)
                    {
                        cbDoorID.Items.Add(i.ToString());
                    }

                    if (cbDoorID.Items.Count > 0)
                    {
                        cbDoorID.SelectedIndex = 0;
                    }

                    cbEnableOrDisable.Visible = true;
                    cbEnableOrDisable.Enabled = true;
                    lbEnableOrDisable.Visible = true;

                    cbAddressType.Enabled = false;
                    cbAddressType.Visible = false;
                    lbAddressType.Visible = false;

                    lbAuxoutID.Visible = false;
                    cbAuxoutID.Enabled = false;
                    cbAuxoutID.Visible = false;

                    lbDoorAction.Visible = false;
                    lbDoorActionInfo.Visible = false;
                    tbDoorAction.Enabled = false;
                    tbDoorAction.Visible = false;

                    btControlDevice.Enabled = true;
                    btControlDevice.Visible = true;
                }
                else
                {
                    // Cancel Alarm and Restart Device send no parameters, so every input is hidden
                    // and only the button remains.
                    cbEnableOrDisable.Visible = false;
                    cbEnableOrDisable.Enabled = false;
                    lbEnableOrDisable.Visible = false;

                    cbAddressType.Enabled = false;
                    cbAddressType.Visible = false;
                    lbAddressType.Visible = false;

                    lbAuxoutID.Visible = false;
                    cbAuxoutID.Enabled = false;
                    cbAuxoutID.Visible = false;

                    lbDoorID.Visible = false;
                    cbDoorID.Enabled = false;
                    cbDoorID.Visible = false;

                    lbDoorAction.Visible = false;
                    lbDoorActionInfo.Visible = false;
                    tbDoorAction.Enabled = false;
                    tbDoorAction.Visible = false;

                    btControlDevice.Enabled = true;
                    btControlDevice.Visible = true;
                }
            }
        }
        catch (Exception ex)
        {
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
            return;
        }
    }

    //Resolve the event of changing the address type to list the doors or the auxiliary outputs
    private void cbAddressType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        try
        {
            // The address type is the first character of the item: "1 - ..." selects doors and "2
            // - ..." selects auxiliary outputs.
            int AddressType = int.Parse(cbAddressType.SelectedItem.ToString().Remove(1));

            if (AddressType == 1)
            {
                // Clearing before refilling keeps the list free of stale or duplicate ids when the
                // count changes between selections.
                cbDoorID.Items.Clear();

                int count = 0;
                if (tbDoorCount.Text.Trim() != "")
                {
                    count = int.Parse(tbDoorCount.Text);
                }

                for (int i = 1; i <= count; i++)
                {
                    cbDoorID.Items.Add(i.ToString());
                }

                if (cbDoorID.Items.Count > 0)
                {
                    cbDoorID.SelectedIndex = 0;
                }

                cbDoorID.Enabled = true;
                cbDoorID.Visible = true;
                lbDoorID.Visible = true;

                // Doors also need the door action box; the aux branch hides it again.
                lbDoorActionInfo.Visible = true;
                lbDoorAction.Visible = true;
                tbDoorAction.Enabled = true;
                tbDoorAction.Visible = true;

                cbAuxoutID.Enabled = false;
                cbAuxoutID.Visible = false;
                lbAuxoutID.Visible = false;

                btControlDevice.Enabled = true;
                btControlDevice.Visible = true;
            }
            else if (AddressType == 2)
            {
                // Same fill rule as for doors, driven by tbAuxoutCount, e.g. "2" gives items "1"
                // and "2" with "1" selected.
                cbAuxoutID.Items.Clear();

                int count = 0;
                if (tbAuxoutCount.Text.Trim() != "")
                {
                    count = int.Parse(tbAuxoutCount.Text);
                }

                for (int i = 1; i <= count; i++)
                {
                    cbAuxoutID.Items.Add(i.ToString());
                }

                if (cbAuxoutID.Items.Count > 0)
                {
                    cbAuxoutID.SelectedIndex = 0;
                }

                cbAuxoutID.Enabled = true;
                cbAuxoutID.Visible = true;
                lbAuxoutID.Visible = true;

                cbDoorID.Enabled = false;
                cbDoorID.Visible = false;
                lbDoorID.Visible = false;

                lbDoorActionInfo.Visible = false;
                lbDoorAction.Visible = false;
                tbDoorAction.Enabled = false;
                tbDoorAction.Visible = false;

                btControlDevice.Enabled = true;
                btControlDevice.Visible = true;
            }
        }
        catch (Exception ex)
        {
            // Parse errors from the item text or the count box are shown in a dialog instead of
            // leaving the event.
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }

    //Resolve the event of the button click event to control device
    private void btControlDevice_Click(System.Object sender, System.EventArgs e)
    {
        try
        {
            if (!DeviceConnection.IsConnected())
            {
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // With no selection, SelectedItem is null and this call throws into the catch; a blank
            // item ends the click without a message.
            if (cbOperationID.SelectedItem.ToString().Trim() == "")
            {
                return;
            }

            int ret = 0;
            int OperationID = int.Parse(cbOperationID.SelectedItem.ToString().Remove(1));
            // Parameters not set below stay 0, and Param4 and the options string are always 0 and
            // empty, so Cancel Alarm and Restart Device send all zeros.
            int Param1 = 0;
            int Param2 = 0;
            int Param3 = 0;

            if (OperationID == 1)
            {
                // Param2 carries the address type; Param1 will carry the chosen door or aux id.
                Param2 = int.Parse(cbAddressType.SelectedItem.ToString().Remove(1));

                if (Param2 == 1)
                {
                    if (cbDoorID.Text.Trim() != "")
                    {
                        Param1 = int.Parse(cbDoorID.Text.Trim());
                    }
                    else
                    {
                        MessageDialog.ShowMessage("Select Door ID", "You must select the Door ID first!\r\n\nThe Door ID list must be returned from Controller when you change the 'Operation ID' in ComboBox.", "Alert");
                        return;
                    }

                    if (tbDoorAction.Text.Trim() != "")
                    {
                        // Param3 is the door action; the info label lists 0 as closed, 255 as
                        // normal-open and 1 to 60 as seconds, but any typed value up to 999 is
                        // passed unchanged.
                        Param3 = int.Parse(tbDoorAction.Text);
                    }
                    else
                    {
                        // An empty action box is written back as "0", and Param3 stays 0.
                        tbDoorAction.Text = "0";
                    }
                }
                else if (Param2 == 2)
                {
                    if (cbAuxoutID.Text.Trim() != "")
                    {
                        Param1 = int.Parse(cbAuxoutID.Text.Trim());
                    }
                    else
                    {
                        MessageDialog.ShowMessage("Select Aux. Out. ID", "You must select the Aux. Out. ID first!\r\n\nThe Aux. Out. ID list must be returned from Controller if supported, when you change the 'Operation ID' in ComboBox.", "Alert");
                        return;
                    }
                }
            }
            else if (OperationID == 4)
            {
                if (cbDoorID.Text.Trim() != "")
                {
                    Param1 = int.Parse(cbDoorID.Text.Trim());
                }
                else
                {
                    MessageDialog.ShowMessage("Select Door ID", "You must select the Door ID first!", "Alert");
                    return;
                }

                if (cbEnableOrDisable.Text.Trim() != "")
                {
                    // Param2 is the first character of the option, 0 to disable or 1 to enable
                    // normal open.
                    Param2 = int.Parse(cbEnableOrDisable.Text.Trim().Remove(1));
                }
                else
                {
                    MessageDialog.ShowMessage("Select Enable/Disable option", "You must select the Enable/Disable option first!", "Alert");
                    return;
                }
            }

            // The native call is made only with a non-zero handle; otherwise the last SDK error is
            // shown and nothing is sent.
            if (IntPtr.Zero != DeviceConnection.GetHandle())
            {
                ret = PullControlDevice(DeviceConnection.GetHandle(), OperationID, Param1, Param2, Param3, 0, "");
            }
            else
            {
                int ErrorCode = PullLastError();
                MessageDialog.ShowMessage("Error", "Connection to Controller failed! ErrorCode = " + ErrorCode.ToString() + "." + DeviceConnection.GetErrorMessage(ErrorCode), "Error");
                return;
            }

            // A negative result from ControlDevice fetches the error code and shows it.
            if (ret >= 0)
            {
                if (OperationID == 1)
                {
                    if (Param2 == 1)
                    {
                        // For door output the message echoes all three parameters, so the user can
                        // check the action value that was sent.
                        MessageDialog.ShowMessage("Success", "Operation Success!\r\n\nOperation ID: " + OperationID.ToString() + "\r\nDoor ID: " + Param1.ToString() + "\r\nAddress Type: " + Param2.ToString() + "\r\nDoor Action: " + Param3.ToString(), "Success");
                    }
                    else
                    {
                        MessageDialog.ShowMessage("Success", "Operation Success!\r\n\nOperation ID: " + OperationID.ToString() + "\r\nAux. Out. ID: " + Param1.ToString() + "\r\nAddress Type: " + Param2.ToString() + "\r\nDoor Action: " + Param3.ToString(), "Success");
                    }
                }
                else if (OperationID == 4)
                {
                    MessageDialog.ShowMessage("Success", "Operation Success!\r\n\nOperation ID: " + OperationID.ToString() + "\r\nDoor ID: " + Param1.ToString() + "\r\nAddress Type: " + Param2.ToString(), "Success");
                }
                else if (OperationID == 3)
                {
                    // Restart is the only operation that closes the program: Application.Exit runs
                    // after the dialog closes.
                    MessageDialog.ShowMessage("Success", "Operation Success!\r\n\nThe Controller will restart!\nThis program will be closed.", "Success");
                    Application.Exit();
                }
                else
                {
                    MessageDialog.ShowMessage("Success", "Operation Success!", "Success");
                }
            }
            else
            {
                int ErrorCode = PullLastError();
                MessageDialog.ShowMessage("Error", "Operation failed! ErrorCode = " + ErrorCode.ToString() + "." + DeviceConnection.GetErrorMessage(ErrorCode), "Error");
            }
        }
        catch (Exception ex)
        {
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }

    //Allow only digits and control keys in the door count box
    private void Plcommpro_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // Digits and control keys such as Backspace pass; any other key is discarded by setting
        // Handled.
        if (char.IsDigit(e.KeyChar) == false)
        {
            //Judge the input text is comply with the requirement, if not so, not allowed to input
            if (char.IsControl(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }
    }

    //Allow only digits and control keys in the aux. out. count box
    private void PlcommproDo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // The same filter as the door count box, written as early returns: control keys and digits
        // return untouched, and everything else is discarded.
        if (char.IsControl(e.KeyChar) == true)
        {
            return;
        }

        if (char.IsDigit(e.KeyChar) == true)
        {
            return;
        }

        e.Handled = true;
    }

    //Allow only digits and control keys in the door action box
    private void tbDoorAction_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // The same digit-and-control filter; together with MaxLength 3 it limits typed door
        // actions to three digits.
        if (char.IsControl(e.KeyChar) == true)
        {
            return;
        }

        if (char.IsDigit(e.KeyChar) == false)
        {
            e.Handled = true;
        }
    }

    //Resolve the event of the button click event to close the current window(form)
    private void btReturn_Click(System.Object sender, System.EventArgs e)
    {
        // Closes only this form; the device connection is left as it is.
        Close();
    }


    //--------------- CODE BELOW NOT NECESSARY FOR SDK EXAMPLE CODE----------------------

    //Just for Set Style of all page
    private void ApplyStyle()
    {
        // With effects off, both picture boxes keep their designer visibility and no animator is
        // created.
        if (!MessageDialog.EffectsEnabled)
        {
            return;
        }

        FadeAnimator VStyle = new FadeAnimator();
        VStyle.SetStyle(BoxStyle.CreateVertical());
        VStyle.SetTimeStep(0.06F);
        // Each box is hidden before Show is called, and the two animators differ only in the
        // BoxStyle they are given.
        pbTop.Visible = false;
        VStyle.Show(pbTop, false, null);

        FadeAnimator LogoStyle = new FadeAnimator();
        LogoStyle.SetStyle(BoxStyle.CreateSpaced());
        LogoStyle.SetTimeStep(0.06F);
        pbLogo.Visible = false;
        LogoStyle.Show(pbLogo, false, null);
    }
}
