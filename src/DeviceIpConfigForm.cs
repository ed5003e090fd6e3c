/*
 * A dialog that reads a device's IP address, subnet mask, gateway and TCP port, shows them as
 * four-octet text boxes plus a port box, and writes edited values back. It talks to the device in
 * one of two ways, picked from the driver name passed to the constructor: a shared COM object
 * (axCZKEUEM) or the native plcommpro.dll functions through a static handle (GlobSocketSim). The
 * constructor connects and fills the fields, btSaveConfig_Click checks the fields and sends the
 * new settings, and OnClosed disconnects. The Connected and ConnByCOMM flags, set in the
 * constructor, tell the save and close paths which connection is open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Globalization;

/// <summary>
/// Shows and changes the network configuration of a device.
/// </summary>
public sealed class DeviceIpConfigForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// The nine dot labels sit between octet boxes: lbDot1 to lbDot3 on the IP row, lbDot4 to
    /// lbDot6 on the mask row, lbDot7 to lbDot9 on the gateway row.
    /// </summary>
    private System.Windows.Forms.Label lbDot9;
    private System.Windows.Forms.Label lbDot8;
    private System.Windows.Forms.Label lbDot7;
    private System.Windows.Forms.Label lbDot6;
    private System.Windows.Forms.Label lbDot5;
    private System.Windows.Forms.Label lbDot4;
    private System.Windows.Forms.Label lbDot3;
    private System.Windows.Forms.Label lbDot2;
    private System.Windows.Forms.Label lbDot1;
    private System.Windows.Forms.Label lbDeviceInfo;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Label lbGateWay;
    private System.Windows.Forms.Label lbSubNetMask;
    private System.Windows.Forms.Label lbDeviceIP;
    private System.Windows.Forms.Button btSaveConfig;
    /// <summary>
    /// Each row's boxes are numbered left to right, so tbGW1 at x=100 holds the first gateway octet
    /// and tbGW4 at x=214 holds the last; the IP and mask rows follow the same pattern.
    /// </summary>
    private System.Windows.Forms.TextBox tbGW4;
    private System.Windows.Forms.TextBox tbGW3;
    private System.Windows.Forms.TextBox tbGW2;
    private System.Windows.Forms.TextBox tbGW1;
    private System.Windows.Forms.TextBox tbSNM4;
    private System.Windows.Forms.TextBox tbSNM3;
    private System.Windows.Forms.TextBox tbSNM2;
    private System.Windows.Forms.TextBox tbSNM1;
    private System.Windows.Forms.TextBox tbIP4;
    private System.Windows.Forms.TextBox tbIP3;
    private System.Windows.Forms.TextBox tbIP2;
    private System.Windows.Forms.TextBox tbIP1;
    private System.Windows.Forms.Label lbImportant;
    private System.Windows.Forms.Label lbPort;
    private System.Windows.Forms.TextBox tbPort;
    /// <summary>
    /// Shows the " (Locks" part of the device text when the constructor splits it off; otherwise it
    /// is empty.
    /// </summary>
    private System.Windows.Forms.Label lbDeviceInfoAux;

    /// <summary>
    /// Set to true only after the COM or PullSDK connect succeeds, so OnClosed never disconnects a
    /// connection that was never opened.
    /// </summary>
    private bool Connected = false;
    /// <summary>
    /// Chooses the COM object when true and the PullSDK handle when false, for both saving and
    /// disconnecting.
    /// </summary>
    private bool ConnByCOMM = false;
    /// <summary>
    /// Static, so it is shared by every instance of the form; the static constructor creates it
    /// once.
    /// </summary>
    private static zkeuemkeeper.CZKEUEMClass axCZKEUEM;
    /// <summary>
    /// Zero means there is no PullSDK connection; every PullSDK call in this class is guarded by a
    /// check against zero.
    /// </summary>
    private static IntPtr GlobSocketSim = IntPtr.Zero;
    #region PullSDK Lib

    /// <summary>
    /// Takes a connection parameter string and returns a handle. The constructor treats IntPtr.Zero
    /// as a failed connect.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "Connect")]
    static extern IntPtr PullConnect(string Parameters);

    [DllImport("plcommpro.dll", EntryPoint = "Disconnect")]
    static extern void PullDisconnect(IntPtr h);

    /// <summary>
    /// The native side fills the buffer passed by reference to its first element. A negative return
    /// is treated as a failed read.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "GetDeviceParam")]
    static extern int PullGetDeviceParam(IntPtr h, ref byte buffer, int buffersize, string items);

    /// <summary>
    /// The items string is a comma-separated list of key=value pairs, as built in
    /// btSaveConfig_Click. A negative return is treated as a failure.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "SetDeviceParam")]
    static extern int PullSetDeviceParam(IntPtr h, string items);

    #endregion

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region methods
    /// <summary>
    /// Lays out the three octet rows at y=63, 93 and 123 and the port box at y=153. Octet boxes are
    /// capped at three characters and the port at five. Tab order runs through octets 0 to 11, then
    /// the port (12), Save (13) and Close (14). Each box gets its own KeyPress handler.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceIpConfigForm));
        this.lbImportant = new System.Windows.Forms.Label();
        this.lbDot9 = new System.Windows.Forms.Label();
        this.lbDot8 = new System.Windows.Forms.Label();
        this.lbDot7 = new System.Windows.Forms.Label();
        this.lbDot6 = new System.Windows.Forms.Label();
        this.lbDot5 = new System.Windows.Forms.Label();
        this.lbDot4 = new System.Windows.Forms.Label();
        this.lbDot3 = new System.Windows.Forms.Label();
        this.lbDot2 = new System.Windows.Forms.Label();
        this.lbDot1 = new System.Windows.Forms.Label();
        this.lbDeviceInfo = new System.Windows.Forms.Label();
        this.lbDeviceInfoAux = new System.Windows.Forms.Label();
        this.lbGateWay = new System.Windows.Forms.Label();
        this.lbSubNetMask = new System.Windows.Forms.Label();
        this.lbDeviceIP = new System.Windows.Forms.Label();
        this.btClose = new System.Windows.Forms.Button();
        this.btSaveConfig = new System.Windows.Forms.Button();
        this.tbGW4 = new System.Windows.Forms.TextBox();
        this.tbGW3 = new System.Windows.Forms.TextBox();
        this.tbGW2 = new System.Windows.Forms.TextBox();
        this.tbGW1 = new System.Windows.Forms.TextBox();
        this.tbSNM4 = new System.Windows.Forms.TextBox();
        this.tbSNM3 = new System.Windows.Forms.TextBox();
        this.tbSNM2 = new System.Windows.Forms.TextBox();
        this.tbSNM1 = new System.Windows.Forms.TextBox();
        this.tbIP4 = new System.Windows.Forms.TextBox();
        this.tbIP3 = new System.Windows.Forms.TextBox();
        this.tbIP2 = new System.Windows.Forms.TextBox();
        this.tbIP1 = new System.Windows.Forms.TextBox();
        this.lbPort = new System.Windows.Forms.Label();
        this.tbPort = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // lbImportant
        // 
        this.lbImportant.Font = new System.Drawing.Font(StringTable.GetString73(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbImportant.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
        this.lbImportant.Location = new System.Drawing.Point(4, 186);
        this.lbImportant.Name = StringTable.GetString298();
        this.lbImportant.Size = new System.Drawing.Size(436, 30);
        this.lbImportant.TabIndex = 125;
        this.lbImportant.Text = StringTable.GetString299();
        // 
        // lbDot9
        // 
        this.lbDot9.AutoSize = true;
        this.lbDot9.Location = new System.Drawing.Point(207, 131);
        this.lbDot9.Name = StringTable.GetString300();
        this.lbDot9.Size = new System.Drawing.Size(10, 13);
        this.lbDot9.TabIndex = 124;
        this.lbDot9.Text = ".";
        // 
        // lbDot8
        // 
        this.lbDot8.AutoSize = true;
        this.lbDot8.Location = new System.Drawing.Point(168, 131);
        this.lbDot8.Name = "lbDot8";
        this.lbDot8.Size = new System.Drawing.Size(10, 13);
        this.lbDot8.TabIndex = 123;
        this.lbDot8.Text = ".";
        // 
        // lbDot7
        // 
        this.lbDot7.AutoSize = true;
        this.lbDot7.Location = new System.Drawing.Point(130, 130);
        this.lbDot7.Name = "lbDot7";
        this.lbDot7.Size = new System.Drawing.Size(10, 13);
        this.lbDot7.TabIndex = 122;
        this.lbDot7.Text = ".";
        // 
        // lbDot6
        // 
        this.lbDot6.AutoSize = true;
        this.lbDot6.Location = new System.Drawing.Point(207, 101);
        this.lbDot6.Name = "lbDot6";
        this.lbDot6.Size = new System.Drawing.Size(10, 13);
        this.lbDot6.TabIndex = 121;
        this.lbDot6.Text = ".";
        // 
        // lbDot5
        // 
        this.lbDot5.AutoSize = true;
        this.lbDot5.Location = new System.Drawing.Point(168, 101);
        this.lbDot5.Name = "lbDot5";
        this.lbDot5.Size = new System.Drawing.Size(10, 13);
        this.lbDot5.TabIndex = 120;
        this.lbDot5.Text = ".";
        // 
        // lbDot4
        // 
        this.lbDot4.AutoSize = true;
        this.lbDot4.Location = new System.Drawing.Point(130, 100);
        this.lbDot4.Name = "lbDot4";
        this.lbDot4.Size = new System.Drawing.Size(10, 13);
        this.lbDot4.TabIndex = 119;
        this.lbDot4.Text = ".";
        // 
        // lbDot3
        // 
        this.lbDot3.AutoSize = true;
        this.lbDot3.Location = new System.Drawing.Point(207, 71);
        this.lbDot3.Name = "lbDot3";
        this.lbDot3.Size = new System.Drawing.Size(10, 13);
        this.lbDot3.TabIndex = 118;
        this.lbDot3.Text = ".";
        // 
        // lbDot2
        // 
        this.lbDot2.AutoSize = true;
        this.lbDot2.Location = new System.Drawing.Point(168, 71);
        this.lbDot2.Name = "lbDot2";
        this.lbDot2.Size = new System.Drawing.Size(10, 13);
        this.lbDot2.TabIndex = 117;
        this.lbDot2.Text = ".";
        // 
        // lbDot1
        // 
        this.lbDot1.AutoSize = true;
        this.lbDot1.Location = new System.Drawing.Point(130, 70);
        this.lbDot1.Name = "lbDot1";
        this.lbDot1.Size = new System.Drawing.Size(10, 13);
        this.lbDot1.TabIndex = 116;
        this.lbDot1.Text = ".";
        // 
        // lbDeviceInfo
        // 
        this.lbDeviceInfo.AutoSize = true;
        this.lbDeviceInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbDeviceInfo.Location = new System.Drawing.Point(4, 8);
        this.lbDeviceInfo.Name = "lbDeviceInfo";
        this.lbDeviceInfo.Size = new System.Drawing.Size(95, 20);
        this.lbDeviceInfo.TabIndex = 115;
        this.lbDeviceInfo.Text = "DeviceInfo";
        // 
        // lbGateWay
        // 
        this.lbGateWay.AutoSize = true;
        this.lbGateWay.Location = new System.Drawing.Point(45, 127);
        this.lbGateWay.Name = "lbGateWay";
        this.lbGateWay.Size = new System.Drawing.Size(52, 13);
        this.lbGateWay.TabIndex = 107;
        this.lbGateWay.Text = "GateWay";
        // 
        // lbSubNetMask
        // 
        this.lbSubNetMask.AutoSize = true;
        this.lbSubNetMask.Location = new System.Drawing.Point(28, 97);
        this.lbSubNetMask.Name = "lbSubNetMask";
        this.lbSubNetMask.Size = new System.Drawing.Size(69, 13);
        this.lbSubNetMask.TabIndex = 105;
        this.lbSubNetMask.Text = "SubNetMask";
        // 
        // lbDeviceIP
        // 
        this.lbDeviceIP.AutoSize = true;
        this.lbDeviceIP.Location = new System.Drawing.Point(43, 67);
        this.lbDeviceIP.Name = "lbDeviceIP";
        this.lbDeviceIP.Size = new System.Drawing.Size(54, 13);
        this.lbDeviceIP.TabIndex = 102;
        this.lbDeviceIP.Text = "Device IP";
        // 
        // btClose
        // 
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.btClose.ForeColor = System.Drawing.Color.DarkRed;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.Location = new System.Drawing.Point(358, 89);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 54);
        this.btClose.TabIndex = 14;
        this.btClose.Text = "Close";
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        // 
        // btSaveConfig
        // 
        this.btSaveConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
        this.btSaveConfig.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.btSaveConfig.Image = ((System.Drawing.Image)(resources.GetObject("btSaveConfig.Image")));
        this.btSaveConfig.Location = new System.Drawing.Point(280, 89);
        this.btSaveConfig.Name = "btSaveConfig";
        this.btSaveConfig.Size = new System.Drawing.Size(75, 54);
        this.btSaveConfig.TabIndex = 13;
        this.btSaveConfig.Text = "Save Config";
        this.btSaveConfig.UseVisualStyleBackColor = true;
        this.btSaveConfig.Click += new System.EventHandler(this.btSaveConfig_Click);
        // 
        // tbGW4
        // 
        this.tbGW4.Location = new System.Drawing.Point(214, 123);
        this.tbGW4.MaxLength = 3;
        this.tbGW4.Name = "tbGW4";
        this.tbGW4.Size = new System.Drawing.Size(32, 20);
        this.tbGW4.TabIndex = 11;
        this.tbGW4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParamLast_KeyPress);
        // 
        // tbGW3
        // 
        this.tbGW3.Location = new System.Drawing.Point(176, 123);
        this.tbGW3.MaxLength = 3;
        this.tbGW3.Name = "tbGW3";
        this.tbGW3.Size = new System.Drawing.Size(32, 20);
        this.tbGW3.TabIndex = 10;
        this.tbGW3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam16_KeyPress);
        // 
        // tbGW2
        // 
        this.tbGW2.Location = new System.Drawing.Point(138, 123);
        this.tbGW2.MaxLength = 3;
        this.tbGW2.Name = "tbGW2";
        this.tbGW2.Size = new System.Drawing.Size(32, 20);
        this.tbGW2.TabIndex = 9;
        this.tbGW2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam15_KeyPress);
        // 
        // tbGW1
        // 
        this.tbGW1.Location = new System.Drawing.Point(100, 123);
        this.tbGW1.MaxLength = 3;
        this.tbGW1.Name = "tbGW1";
        this.tbGW1.Size = new System.Drawing.Size(32, 20);
        this.tbGW1.TabIndex = 8;
        this.tbGW1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam14_KeyPress);
        // 
        // tbSNM4
        // 
        this.tbSNM4.Location = new System.Drawing.Point(214, 93);
        this.tbSNM4.MaxLength = 3;
        this.tbSNM4.Name = "tbSNM4";
        this.tbSNM4.Size = new System.Drawing.Size(32, 20);
        this.tbSNM4.TabIndex = 7;
        this.tbSNM4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam13_KeyPress);
        // 
        // tbSNM3
        // 
        this.tbSNM3.Location = new System.Drawing.Point(176, 93);
        this.tbSNM3.MaxLength = 3;
        this.tbSNM3.Name = "tbSNM3";
        this.tbSNM3.Size = new System.Drawing.Size(32, 20);
        this.tbSNM3.TabIndex = 6;
        this.tbSNM3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam12_KeyPress);
        // 
        // tbSNM2
        // 
        this.tbSNM2.Location = new System.Drawing.Point(138, 93);
        this.tbSNM2.MaxLength = 3;
        this.tbSNM2.Name = "tbSNM2";
        this.tbSNM2.Size = new System.Drawing.Size(32, 20);
        this.tbSNM2.TabIndex = 5;
        this.tbSNM2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSNM2_KeyPress);
        // 
        // tbSNM1
        // 
        this.tbSNM1.Location = new System.Drawing.Point(100, 93);
        this.tbSNM1.MaxLength = 3;
        this.tbSNM1.Name = "tbSNM1";
        this.tbSNM1.Size = new System.Drawing.Size(32, 20);
        this.tbSNM1.TabIndex = 4;
        this.tbSNM1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam10_KeyPress);
        // 
        // tbIP4
        // 
        this.tbIP4.Location = new System.Drawing.Point(214, 63);
        this.tbIP4.MaxLength = 3;
        this.tbIP4.Name = "tbIP4";
        this.tbIP4.Size = new System.Drawing.Size(32, 20);
        this.tbIP4.TabIndex = 3;
        this.tbIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam09_KeyPress);
        // 
        // tbIP3
        // 
        this.tbIP3.Location = new System.Drawing.Point(176, 63);
        this.tbIP3.MaxLength = 3;
        this.tbIP3.Name = "tbIP3";
        this.tbIP3.Size = new System.Drawing.Size(32, 20);
        this.tbIP3.TabIndex = 2;
        this.tbIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam08_KeyPress);
        // 
        // tbIP2
        // 
        this.tbIP2.Location = new System.Drawing.Point(138, 63);
        this.tbIP2.MaxLength = 3;
        this.tbIP2.Name = "tbIP2";
        this.tbIP2.Size = new System.Drawing.Size(32, 20);
        this.tbIP2.TabIndex = 1;
        this.tbIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam07_KeyPress);
        // 
        // tbIP1
        // 
        this.tbIP1.Location = new System.Drawing.Point(100, 63);
        this.tbIP1.MaxLength = 3;
        this.tbIP1.Name = "tbIP1";
        this.tbIP1.Size = new System.Drawing.Size(32, 20);
        this.tbIP1.TabIndex = 0;
        this.tbIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dwParam06_KeyPress);
        // 
        // lbPort
        // 
        this.lbPort.AutoSize = true;
        this.lbPort.Location = new System.Drawing.Point(47, 157);
        this.lbPort.Name = "lbPort";
        this.lbPort.Size = new System.Drawing.Size(50, 13);
        this.lbPort.TabIndex = 139;
        this.lbPort.Text = "TCP Port";
        // 
        // tbPort
        // 
        this.tbPort.Location = new System.Drawing.Point(100, 153);
        this.tbPort.MaxLength = 5;
        this.tbPort.Name = "tbPort";
        this.tbPort.Size = new System.Drawing.Size(40, 20);
        this.tbPort.TabIndex = 12;
        this.tbPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPort_KeyPress);
        // 
        // lbDeviceInfoAux
        // 
        this.lbDeviceInfoAux.AutoSize = true;
        this.lbDeviceInfoAux.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
        this.lbDeviceInfoAux.Location = new System.Drawing.Point(4, 32);
        this.lbDeviceInfoAux.Name = "lbDeviceInfoAux";
        this.lbDeviceInfoAux.Size = new System.Drawing.Size(105, 17);
        this.lbDeviceInfoAux.TabIndex = 140;
        this.lbDeviceInfoAux.Text = "Device Info Aux";
        // 
        // DeviceIpConfigForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(444, 221);
        this.Controls.Add(this.lbDeviceInfoAux);
        this.Controls.Add(this.lbPort);
        this.Controls.Add(this.tbPort);
        this.Controls.Add(this.tbGW4);
        this.Controls.Add(this.tbGW3);
        this.Controls.Add(this.tbGW2);
        this.Controls.Add(this.tbGW1);
        this.Controls.Add(this.tbSNM4);
        this.Controls.Add(this.tbSNM3);
        this.Controls.Add(this.tbSNM2);
        this.Controls.Add(this.tbSNM1);
        this.Controls.Add(this.tbIP4);
        this.Controls.Add(this.tbIP3);
        this.Controls.Add(this.tbIP2);
        this.Controls.Add(this.tbIP1);
        this.Controls.Add(this.lbImportant);
        this.Controls.Add(this.lbDot9);
        this.Controls.Add(this.lbDot8);
        this.Controls.Add(this.lbDot7);
        this.Controls.Add(this.lbDot6);
        this.Controls.Add(this.lbDot5);
        this.Controls.Add(this.lbDot4);
        this.Controls.Add(this.lbDot3);
        this.Controls.Add(this.lbDot2);
        this.Controls.Add(this.lbDot1);
        this.Controls.Add(this.btClose);
        this.Controls.Add(this.lbDeviceInfo);
        this.Controls.Add(this.lbGateWay);
        this.Controls.Add(this.lbSubNetMask);
        this.Controls.Add(this.lbDeviceIP);
        this.Controls.Add(this.btSaveConfig);
        this.ForeColor = System.Drawing.Color.Black;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.GetString296();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.GetString297();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion

    #region constructors & destructor
    /// <summary>
    /// Connecting happens here and is synchronous, so building the form can block the UI thread for
    /// up to DevConnTimeOutMS. DevIP must have at least four dot-separated parts, and on the COM
    /// path DevPort must be numeric. Otherwise an exception leaves the constructor.
    /// </summary>
    public DeviceIpConfigForm(string DevIP, string DevPort, int DevConnTimeOutMS, string ConnectionDriver, string DevInfo)
    {
        ConnByCOMM = true;
        InitializeComponent();//初始化WinForm设计器生成的组件
        // Clears any handle left by an earlier form, so the PullSDK block below always tries a
        // fresh connect.
        GlobSocketSim = System.IntPtr.Zero;

        lbImportant.Text = "IMPORTANT: Changing IP configuration of Device may cause other applications cannot access the specified Device. Use at your own risk!";
        // lbDeviceInfo.Text is read again when saving (the iFace check), so the split below
        // decides which text that check sees.
        lbDeviceInfo.Text = DevInfo;
        lbDeviceInfoAux.Text = "";
        try
        {
            // Splits text such as "Name (Locks ...)" into the name on the first label and the "
            // (Locks" suffix on the second; any failure leaves the full text on the first label.
            if (DevInfo.Contains(" (Locks"))
            {
                // For example, "Door A (Locks 4)" puts "Door A" on the first label and "(Locks 4)"
                // on the second.
                lbDeviceInfo.Text = DevInfo.Substring(0, DevInfo.IndexOf(" (Locks")).Trim();
                lbDeviceInfoAux.Text = DevInfo.Substring(DevInfo.IndexOf(" (Locks")).Trim();
            }
        }
        catch
        {
        }
        string[] IP = DevIP.Trim().Split('.');
        tbIP1.Text = IP[0];
        tbIP2.Text = IP[1];
        tbIP3.Text = IP[2];
        tbIP4.Text = IP[3];
        tbPort.Text = DevPort;
        string TCPSubNetMask = "";
        string TCPGateIPAddress = "";

        // Any driver name containing "pull" in any case, e.g. "PullSDK", selects the PullSDK path;
        // all other names keep the COM component.
        if (ConnectionDriver.ToLower().Contains("pull"))
            ConnByCOMM = false;

        if (ConnByCOMM)
        {
            // access with axCZKEUEM
            axCZKEUEM.ConnectionTimeOutMS = DevConnTimeOutMS;
            // Convert.ToInt32 throws FormatException for a non-numeric port. Nothing in the
            // constructor catches it.
            bool ComCONNECTED = axCZKEUEM.Connect_Net(DevIP.Trim(), System.Convert.ToInt32(DevPort));
            if (ComCONNECTED)
            {
                this.Connected = true;

                // The replies arrive through out parameters. They may be null, which is why the ??
                // "" guards below exist.
                axCZKEUEM.GetSysOption(1, "NetMask", out TCPSubNetMask);
                axCZKEUEM.GetSysOption(1, "GATEIPAddress", out TCPGateIPAddress);
                // A reply with fewer than four dot-separated parts leaves the matching fields empty.
                string[] NM = (TCPSubNetMask ?? "").Trim().Split('.');
                if (NM.Length >= 4)
                {
                    tbSNM1.Text = NM[0];
                    tbSNM2.Text = NM[1];
                    tbSNM3.Text = NM[2];
                    tbSNM4.Text = NM[3];
                }
                string[] GW = (TCPGateIPAddress ?? "").Trim().Split('.');
                if (GW.Length >= 4)
                {
                    tbGW1.Text = GW[0];
                    tbGW2.Text = GW[1];
                    tbGW3.Text = GW[2];
                    tbGW4.Text = GW[3];
                }
                // Returning here skips the PullSDK block, so at most one SDK connection is opened
                // per form.
                return;
            }

            // Calling Close from the constructor runs before the form is shown; OnClosed then
            // skips disconnecting because Connected is still false.
            MessageDialog.imd("Cannot connect", StringTable.GetString301(), StringTable.GetString7());
            Close();
            return;
        }


        //access with PullSDK

        if (GlobSocketSim == System.IntPtr.Zero)
        {
            // Only reached when the static handle is still zero, and the constructor resets it to
            // zero just above, so each new form opens its own PullSDK connection.
            GlobSocketSim = PullConnect(StringTable.GetString302() + DevIP + StringTable.GetString303() + DevPort + StringTable.GetString304() + DevConnTimeOutMS + StringTable.GetString305());

            if (GlobSocketSim != System.IntPtr.Zero)
            {
                this.Connected = true;
                //load device parameters
                int ret;
                // Ten megabytes are allocated on every open, although only two short "key=value"
                // replies are read into it.
                int BufferSize = 10 * 1024 * 1024;
                byte[] buffer = new byte[BufferSize];
                // Passing buffer[0] by reference lets the native call write straight into the
                // managed array. The key requested is in the string table.
                ret = PullGetDeviceParam(GlobSocketSim, ref buffer[0], BufferSize, StringTable.GetString306());
                if (ret >= 0)
                {
                    // The buffer is decoded in full and stops at the first NUL below, so bytes
                    // past the reply are dropped rather than shown in the mask fields.
                    TCPSubNetMask = System.Text.Encoding.Default.GetString(buffer).Trim().Replace(StringTable.GetString307(), "");
                    if (TCPSubNetMask.IndexOf("\0") != -1) TCPSubNetMask = TCPSubNetMask.Remove(TCPSubNetMask.IndexOf("\0"));
                }
                // The same buffer is reused for the gateway read; the NUL cut below keeps
                // leftovers from the longer earlier reply out of the result, as long as the device
                // writes a terminator.
                ret = PullGetDeviceParam(GlobSocketSim, ref buffer[0], BufferSize, "GATEIPAddress");
                if (ret >= 0)
                {
                    TCPGateIPAddress = System.Text.Encoding.Default.GetString(buffer).Trim().Replace("GATEIPAddress=", "");
                    if (TCPGateIPAddress.IndexOf("\0") != -1) TCPGateIPAddress = TCPGateIPAddress.Remove(TCPGateIPAddress.IndexOf("\0"));
                }
                //extract data
                string[] NM1 = TCPSubNetMask.Trim().Split('.');
                // If either PullSDK read failed, the string is still empty, Split yields one
                // element and the matching fields stay empty.
                if (NM1.Length >= 4)
                {
                    tbSNM1.Text = NM1[0];
                    tbSNM2.Text = NM1[1];
                    tbSNM3.Text = NM1[2];
                    tbSNM4.Text = NM1[3];
                }
                string[] GW1 = TCPGateIPAddress.Trim().Split('.');
                if (GW1.Length >= 4)
                {
                    tbGW1.Text = GW1[0];
                    tbGW2.Text = GW1[1];
                    tbGW3.Text = GW1[2];
                    tbGW4.Text = GW1[3];
                }
                return;
            }

            // Closing from the constructor leaves Connected false, so OnClosed has nothing to
            // disconnect.
            MessageDialog.imd("Cannot connect", "Cannot access to the Device at this Time.\nPlease try later or check Device connection.", "Error");
            Close();
        }
    }
    #endregion
    #region events
    /// <summary>
    /// The PullSDK handle is not reset to zero after PullDisconnect. The next constructor clears it
    /// before connecting.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
        try
        {
            // Disconnects only what the constructor connected; exceptions from either SDK are
            // swallowed so closing the dialog never fails.
            if (this.Connected)
            {
                if (ConnByCOMM)
                {
                    axCZKEUEM.Disconnect();
                }
                else if (System.IntPtr.Zero != GlobSocketSim)
                {
                    PullDisconnect(GlobSocketSim);
                }
            }
        }
        catch
        {
        }
        base.OnClosed(e);
    }

    /// <summary>
    /// Parses all twelve octets first; an empty or non-numeric field makes int.Parse throw and ends
    /// in the generic "Cannot connect" message from the catch block.
    /// </summary>
    private void btSaveConfig_Click(object sender, EventArgs e)
    {
        try
        {
            // Every exit path below, including the catch block, sets the cursor back to Default.
            Cursor = Cursors.WaitCursor;
            #region event sentence block
            // Parsing through int drops leading zeros, so "010" is sent to the device as "10".
            int dwIP1 = int.Parse(tbIP1.Text.Trim());
            int dwIP2 = int.Parse(tbIP2.Text.Trim());
            int dwIP3 = int.Parse(tbIP3.Text.Trim());
            int dwIP4 = int.Parse(tbIP4.Text.Trim());
            int dwParam10 = int.Parse(tbSNM1.Text.Trim());
            int dwParam11 = int.Parse(tbSNM2.Text.Trim());
            int dwParam12 = int.Parse(tbSNM3.Text.Trim());
            int dwParam13 = int.Parse(tbSNM4.Text.Trim());
            int dwParam14 = int.Parse(tbGW1.Text.Trim());
            int dwParam15 = int.Parse(tbGW2.Text.Trim());
            int dwParam16 = int.Parse(tbGW3.Text.Trim());
            int dwParamLast = int.Parse(tbGW4.Text.Trim());

            // The KeyPress handlers block minus signs, so the lower bound only matters for text
            // set in code; the upper bound catches three-digit values such as 300.
            if ((dwIP1 < 0) || (dwIP1 > 255) || (dwIP2 < 0) || (dwIP2 > 255) || (dwIP3 < 0) || (dwIP3 > 255) || (dwIP4 < 0) || (dwIP4 > 255))
            {
                Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString308(), StringTable.GetString309(), StringTable.GetString10());
                return;
            }

            if ((dwParam10 < 0) || (dwParam10 > 255) || (dwParam11 < 0) || (dwParam11 > 255) || (dwParam12 < 0) || (dwParam12 > 255) || (dwParam13 < 0) || (dwParam13 > 255))
            {
                Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString310(), StringTable.GetString311(), StringTable.GetString10());
                return;
            }

            if ((dwParam14 < 0) || (dwParam14 > 255) || (dwParam15 < 0) || (dwParam15 > 255) || (dwParam16 < 0) || (dwParam16 > 255) || (dwParamLast < 0) || (dwParamLast > 255))
            {
                Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString312(), StringTable.GetString313(), StringTable.GetString10());
                return;
            }

            // An empty port is rejected here; digits and range are checked just below.
            if (tbPort.Text.Trim() == "")
            {
                Cursor = Cursors.Default;
                MessageDialog.imd("Value required", "'TCP Port' cannot be null.", "Alert");
                return;
            }

            ushort TCPPortValue;
            // NumberStyles.None accepts only digits, with no sign, spaces or separators. "65536"
            // fails through overflow. The five-character box limit allows up to 99999, so this
            // check does the range work.
            if (!ushort.TryParse(tbPort.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out TCPPortValue))
            {
                Cursor = Cursors.Default;
                MessageDialog.imd("Invalid value", "'TCP Port' must be a number from 0 to 65535.", "Alert");
                return;
            }

            if (ConnByCOMM)
            {
                bool SetSNMResult = false;
                bool SetGWResult = false;
                bool SetTCPPortResult = false;
                bool IPChanged = false;

                // All four settings are sent before any result is checked, so a failure reported
                // below may follow settings that were already applied.
                SetSNMResult = axCZKEUEM.SetSysOption(1, "NetMask", (dwParam10.ToString() + "." + dwParam11.ToString()) + "." + dwParam12.ToString() + "." + dwParam13.ToString());
                SetGWResult = axCZKEUEM.SetSysOption(1, "GATEIPAddress", (dwParam14.ToString() + "." + dwParam15.ToString()) + "." + dwParam16.ToString() + "." + dwParamLast.ToString());
                // The port is sent as the trimmed box text, not the parsed TCPPortValue, so "0080"
                // is sent with its leading zeros.
                SetTCPPortResult = axCZKEUEM.SetSysOption(1, "TCPPort", tbPort.Text.Trim());

                // The device IP is written last, after the mask, gateway and port, which still go
                // to the address this session connected to.
                IPChanged = axCZKEUEM.SetDeviceIP(1, (dwIP1.ToString() + "." + dwIP2.ToString()) + "." + dwIP3.ToString() + "." + dwIP4.ToString());

                // The results are checked in the order the settings were written, and only the
                // first failure is reported.
                if (!SetSNMResult)
                {
                    Cursor = Cursors.Default;
                    MessageDialog.imd("Error saving SubNetMaskg", "Error saving new SubNetMask on Device!\nPlease check Device IP configuration.", "Error");
                    return;
                }
                if (!SetGWResult)
                {
                    MessageDialog.imd("Error saving GateWay", "Error saving new GateWay on Device!\nPlease check Device IP configuration.", "Error");
                    Cursor = Cursors.Default;
                    return;
                }
                if (!SetTCPPortResult)
                {
                    Cursor = Cursors.Default;
                    MessageDialog.imd("Error saving Device TCP Port", "Error saving new TCP Port on Device!\nPlease check Device TCP Port configuration.", "Error");
                    return;
                }
                if (!IPChanged)
                {
                    Cursor = Cursors.Default;
                    MessageDialog.imd("Error saving Device IP", "Error saving new IP on Device!\nPlease check Device IP configuration.", "Error");
                    return;
                }

                Cursor = Cursors.Default;
                // Restart is offered only when the device label contains "iFace"; other devices
                // just show the success message.
                if (lbDeviceInfo.Text.Contains("iFace"))
                {
                    // The returned value is compared with 0 to decide whether to restart.
                    int askREsult = MessageDialog.imd("Configuration saved", "Configuration Saved!\nFor this Device (iFace) you must restart Device to changes take effect.\nDo you want to Restart Device now ?", "Ask");
                    // Any answer other than 0 returns without closing the form, leaving the
                    // settings saved but not yet active.
                    if (askREsult != 0)
                        return;
                    // After the restart request, execution falls through to Close. The COM
                    // connection is then released in OnClosed.
                    axCZKEUEM.RestartDevice(1);
                }
                else
                {
                    MessageDialog.imd("Configuration saved", "Configuration Saved! Please scan Devices again on main menu.", "Success");
                }
            }
            else if (System.IntPtr.Zero != GlobSocketSim)
            {
                int SetParamResult = PullSetDeviceParam(GlobSocketSim, "NetMask=" + dwParam10.ToString() + "." + dwParam11.ToString() + "." + dwParam12.ToString() + "." + dwParam13.ToString() + ",GATEIPAddress=" + dwParam14.ToString() + "." + dwParam15.ToString() + "." + dwParam16.ToString() + "." + dwParamLast.ToString() + ",TCPPort=" + tbPort.Text.Trim() + ",IPAddress=" + dwIP1.ToString() + "." + dwIP2.ToString() + "." + dwIP3.ToString() + "." + dwIP4.ToString());

                Cursor = Cursors.Default;

                // A failure returns without closing, so the user can change the values and save
                // again on the same handle.
                if (SetParamResult >= 0)
                {
                    MessageDialog.imd("Configuration saved", "Configuration Saved! Please scan Devices again on main menu.", "Success");
                }
                else
                {
                    MessageDialog.imd("Error saving configuration", "Error saving new configuration on Device!\nPlease check Device configuration.", "Error");
                    return;
                }
            }

            // Reached after a success in either branch; if neither connection exists, the form
            // closes without writing anything.
            Close();
            #endregion
        }
        catch
        {
            // This message also covers a FormatException from an empty or pasted non-numeric
            // octet, not only device errors.
            Cursor = Cursors.Default;
            MessageDialog.imd("Cannot connect", "Cannot access to the Device at this Time.\nPlease try later or check Device connection.", "Error");
        }
    }

    /// <summary>
    /// Disconnecting happens in OnClosed, so this button needs nothing besides Close.
    /// </summary>
    private void btClose_Click(object sender, EventArgs e)
    {
        #region event sentence block
        Close();
        #endregion
    }

    #region some checks in TextBoxes
    /// <summary>
    /// Every octet and port box lets through control keys such as Backspace and blocks every
    /// non-digit, so pasted text and empty fields still reach the parse in btSaveConfig_Click.
    /// </summary>
    private void dwParam06_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
            return;

        if (!char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    /// <summary>
    /// Same rule as dwParam06_KeyPress written as one condition. Every octet handler below is
    /// equivalent in behaviour; only its layout differs.
    /// </summary>
    private void dwParam07_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void dwParam08_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
            return;

        if (!char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void dwParam09_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)))
            e.Handled = true;
    }

    /// <summary>
    /// Returns early for allowed keys; any other key is swallowed.
    /// </summary>
    private void dwParam10_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            return;

        e.Handled = true;
    }

    private void tbSNM2_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
            return;

        if (!char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void dwParam12_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar))
        {
            if (!char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }

    private void dwParam13_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
            return;

        if (!char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void dwParam14_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)))
            e.Handled = true;
    }

    private void dwParam15_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    private void dwParam16_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar))
        {
            if (!char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }

    private void dwParamLast_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (char.IsControl(e.KeyChar))
            return;

        if (!char.IsDigit(e.KeyChar))
            e.Handled = true;
    }

    /// <summary>
    /// Digits only, with five characters at most. Out-of-range values like 70000 are caught by
    /// TryParse when saving.
    /// </summary>
    private void tbPort_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar))
        {
            if (!char.IsDigit(e.KeyChar))
                e.Handled = true;
        }
    }
    #endregion
    #endregion
    #region Class Constructor

    /// <summary>
    /// The COM object is created once per process and shared by every instance of this form; the
    /// PullSDK handle is static too, so two open forms would share one connection slot.
    /// </summary>
    static DeviceIpConfigForm()
    {
        axCZKEUEM = new zkeuemkeeper.CZKEUEMClass();
        // The instance constructor zeroes this handle as well. This line only gives it a value
        // before the first form is built.
        GlobSocketSim = System.IntPtr.Zero;
    }
    #endregion
}
