/*
 * Starts fingerprint enrollment on a connected device for a typed user ID and finger index, then
 * reads the enrolled template back and inserts it into a local Access database through OLE DB. The
 * constructor reads device options through ConnectionForm and uses them to limit what the user ID
 * box accepts. Each device call is made twice over: serial-device calls when the SDK kind is
 * "C++", net-device calls otherwise. Enroll must succeed before save is allowed, because the save
 * handler checks the m_isEnroll flag that enroll sets. The TFT type from the caller picks which
 * database file receives the row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;


/// <summary>
/// OnlineEnrollForm
/// </summary>
public sealed class OnlineEnrollForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Value 3 lets the save go on when the fingerprint option reads "10" and chooses between the
    /// v9 and v10 database files; any other value uses OnlineEnrollTemplates.mdb.
    /// </summary>
    private int m_TFT;
    /// <summary>
    /// Read from "~IsABCPinEnable". Together with m_T9FunOn, if either is 0 the user ID is limited
    /// to digits and may not start with '0'.
    /// </summary>
    private int m_isUseABC = 0;
    private int m_T9FunOn = 0;
    /// <summary>
    /// Set to 1 once StartEnroll succeeds; nothing in this class sets it back to 0, so one
    /// enrollment unlocks every later save.
    /// </summary>
    private int m_isEnroll = 0;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbFinger;
    private System.Windows.Forms.TextBox tbUserID;
    private System.Windows.Forms.Label lbUserID;
    private System.Windows.Forms.ComboBox cbFingerIndex;
    private System.Windows.Forms.Label lbFingerIndex;
    private System.Windows.Forms.Button btEnrollFinger;
    private System.Windows.Forms.Button btSaveTmpToDB;
    private System.Windows.Forms.Label lbInfo;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.PictureBox pbTitle;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Label Description;

    /// <summary>
    /// Constructor of OnlineEnrollForm
    /// </summary>
    public OnlineEnrollForm()
    {
        // Must run first, since btnBackgroud and the next line use controls it creates.
        this.InitializeComponent();
        this.btnBackgroud();
        // With a DropDownList holding only "0" to "9", this guarantees both click handlers can
        // convert cbFingerIndex.Text to an integer.
        this.cbFingerIndex.SelectedIndex = 0;
        // Any exception while reading options is swallowed. The form then keeps the designer's
        // MaxLength of 9, and if the failure came before the key filter is attached, any character
        // can be typed; the click handlers' TryParse still rejects non-integers.
        try
        {
            if (ConnectionForm.GetLastConnectStatus())
            {
                // ABCPINWidth is reused: it first holds "~PIN2Width", then the ABC flag.
                string ABCPINWidth = "";
                string T9FunOn = "";
                if (ConnectionForm.GetSdkKind() == "C++")
                    ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~PIN2Width", out ABCPINWidth);
                else
                    ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~PIN2Width", ref ABCPINWidth);
                // An empty reply keeps MaxLength 9; a reply of "5" limits the ID to five
                // characters.
                if (ABCPINWidth.Trim() != "")
                    this.tbUserID.MaxLength = Int32.Parse(ABCPINWidth.Trim());

                // Clears the width so the ABC flag test below sees only what the next option read
                // writes.
                ABCPINWidth = "";
                if (ConnectionForm.GetSdkKind() == "C++")
                {
                    ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~IsABCPinEnable", out ABCPINWidth);
                    ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~T9FunOn", out T9FunOn);
                }
                else
                {
                    ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~IsABCPinEnable", ref ABCPINWidth);
                    ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "~T9FunOn", ref T9FunOn);
                }

                if (ABCPINWidth != null && ABCPINWidth.Trim() != "")
                    m_isUseABC = Convert.ToInt32(ABCPINWidth);
                if (T9FunOn != null && T9FunOn.Trim() != "")
                    m_T9FunOn = Convert.ToInt32(T9FunOn);

                // Attaches the digit filter unless both flags are non-zero. For example, ABC on
                // and T9 off still filters; only ABC 1 with T9 1 lets letters through.
                if (m_isUseABC == 0 || m_T9FunOn == 0)
                    this.tbUserID.KeyPress += new KeyPressEventHandler(NumericCheck);

            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Constructor of OnlineEnrollForm
    /// </summary>
    /// <param name="TFT_Type"></param>
    public OnlineEnrollForm(int TFT_Type)
        : this()
    {
        // The chained this() has already read the device options; only the TFT type is stored
        // here.
        this.m_TFT = TFT_Type;
    }

    /// <summary>
    /// The main window opens the screen with its TFT type and two flags of the connected model
    /// (the detail and address labels' tests), which the screen does not use.
    /// </summary>
    public OnlineEnrollForm(int TFT_Type, bool DetailMatches, bool IsNewFirmware)
        : this(TFT_Type)
    {
    }

    /// <summary>
    /// Validates the input, cancels any pending device operation, deletes the existing template for
    /// this user and finger, then starts enrollment. StartIdentify is called only after StartEnroll
    /// reports success.
    /// </summary>
    private void btEnrollFinger_Click(object sender, System.EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (this.tbUserID.Text.Trim() == "")
        {
            int ret = MessageDialog.Show("Value required", "UserID must be inputted first!", "Alert");
            return;
        }
        // Example: "0123" is refused whenever the digit-only rules apply. The empty check above
        // keeps Substring from running on empty text.
        if ((m_isUseABC == 0 || m_T9FunOn == 0) && (tbUserID.Text.Substring(0, 1) == "0"))
        {
            int ret = MessageDialog.Show("Wrong Value", "UserID cannot start with '0'!", "Alert");
            return;
        }
        int idwErrorCode = 0;
        // The ID must still fit a 32-bit integer after passing the checks above; text that does
        // not, such as letters allowed in ABC mode, is refused here.
        int iUserID;
        // With letters allowed, an ID like "A12" passes the checks above but stops here.
        if (!int.TryParse(tbUserID.Text.Trim(), out iUserID))
        {
            int ret = MessageDialog.Show("Wrong Value", "UserID must be an integer!", "Alert");
            return;
        }
        int iFingerID = Convert.ToInt32(cbFingerIndex.Text.Trim());
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            bool ret = ConnectionForm.GetSerialDevice().CancelOperation();
            ConnectionForm.GetSerialDevice().DelUserTmp(ConnectionForm.GetLastMachineNumber(), iUserID, iFingerID);
            // On success m_isEnroll becomes 1, which the save handler requires.
            if (ConnectionForm.GetSerialDevice().StartEnroll(iUserID, iFingerID))
            {
                MessageDialog.Show("Start Enrolling", "Start to Enroll a new User, UserID = " + iUserID + " FingerID = " + iFingerID, "Success");
                this.m_isEnroll = 1;
                ConnectionForm.GetSerialDevice().StartIdentify();
                return;
            }
            // On failure, GetLastError fills idwErrorCode, which is shown with
            // ConnectionForm.GetAltErrorText's text for it.
            ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
            MessageDialog.Show("Error", "Operation failed, ErrorCode = " + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

        }
        else
        {
            // Mirrors the serial branch with the same order of calls; some message texts come from
            // StringTable.
            ConnectionForm.GetNetDevice().CancelOperation();
            ConnectionForm.GetNetDevice().DelUserTmp(ConnectionForm.GetLastMachineNumber(), iUserID, iFingerID);
            if (ConnectionForm.GetNetDevice().StartEnroll(iUserID, iFingerID))
            {
                MessageDialog.Show("Start Enrolling", "Start to Enroll a new User, UserID = " + iUserID + StringTable.LookupString3569() + iFingerID, StringTable.GetString189());
                this.m_isEnroll = 1;
                ConnectionForm.GetNetDevice().StartIdentify();
                return;
            }
            ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString319() + idwErrorCode + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");

        }
    }

    /// <summary>
    /// Checks the connection and the enroll flag, reads the fingerprint option, picks the database,
    /// then disables the device while reading the template and inserting it.
    /// </summary>
    private void btSaveTmpToDB_Click(object sender, System.EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.Show("Error", "Please connect the Device first!", "Error");
            return;
        }
        if (m_isEnroll == 0)
        {
            MessageDialog.Show("Device operation required", "Please enroll the fingerprint templates first!", "Alert");
            return;
        }
        string optionName = StringTable.StringAt2852();
        string fpVersion = "";
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Stops when the option reads "10" and m_TFT is not 3. If the read fails, the &&
            // short-circuits and the save continues with whatever fpVersion holds.
            if (ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), optionName, out fpVersion) && fpVersion == "10" && m_TFT != 3)
            {
                MessageDialog.Show("Alert", "Your device is not using 9.0 arithmetic!", "Alert");
                return;
            }
        }
        else if (ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), optionName, ref fpVersion) && fpVersion == "10" && m_TFT != 3)
        {
            MessageDialog.Show("Alert", "Your device is not using 9.0 arithmetic!", "Alert");
            return;
        }
        string strConn = "";
        // Example: m_TFT 3 with fpVersion "9" gives the v9 file; m_TFT 3 with "10" or an empty
        // value gives the v10 file; any other m_TFT gives OnlineEnrollTemplates.mdb.
        switch (m_TFT)
        { 
            case 3:
                if (fpVersion == "9")
                    strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=OnlineEnrollTemplatesMA300v9.mdb";
                else
                    strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=OnlineEnrollTemplatesMA300v10.mdb";
                break;
            default:
                strConn = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=OnlineEnrollTemplates.mdb";
                break;
        }
        // Created here but opened only after the template has been fetched.
        OleDbConnection myConn = new OleDbConnection(strConn);
        int iFingerID = Convert.ToInt32(cbFingerIndex.Text.Trim());
        int iUserID;
        // ID and finger index are read again from the controls, so they can differ from those used
        // when enrolling.
        if (!int.TryParse(tbUserID.Text.Trim(), out iUserID))
        {
            MessageDialog.Show("Wrong Value", "UserID must be an integer!", "Alert");
            return;
        }
        int iFlag = 0;
        // 700-byte buffer for the template. The serial call receives its first element by ref, the
        // net call the whole array. iFlag is stored as TmpLen.
        byte[] bTmpData = new byte[700];
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The device stays disabled from here until it is enabled again after the insert,
            // after a failed read, or before the early return when the database will not open.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            ConnectionForm.GetSerialDevice().ReadAllTemplate(ConnectionForm.GetLastMachineNumber());
            if (ConnectionForm.GetSerialDevice().GetUserTmp(ConnectionForm.GetLastMachineNumber(), iUserID, iFingerID, ref bTmpData[0], ref iFlag))
            {
                // OLE DB binds ? markers by position, so the AddWithValue calls must stay in the
                // column-list order; the @ names are not used for matching.
                string sdwEnrollNumber = "insert into Template(UserID, FingerID, Template, TmpLen) values(?, ?, ?, ?)";
                OleDbCommand myCommand = new OleDbCommand(sdwEnrollNumber, myConn);
                myCommand.Parameters.AddWithValue("@UserID", iUserID.ToString());
                myCommand.Parameters.AddWithValue("@FingerID", iFingerID.ToString());
                myCommand.Parameters.AddWithValue("@Template", bTmpData);
                myCommand.Parameters.AddWithValue("@TmpLen", iFlag.ToString());
                try
                {
                    // The connection is opened only after the template has been read; if opening
                    // fails the device is enabled again and the method returns.
                    myConn.Open();
                }
                catch
                {
                    this.Cursor = Cursors.Default;
                    MessageDialog.Show("Error", "Database 'OnlineEnrollTemplates.mdb' don't exist.", "Error");
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    return;
                }
                myCommand.ExecuteNonQuery();
                this.Cursor = Cursors.Default;
                MessageDialog.Show("Success", "Successfully save Templates to Database!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                int ret = MessageDialog.Show("Error", "Saving Templates to Database failed!", "Error");
            }
            // Runs after both success and a failed template read.
            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            ConnectionForm.GetNetDevice().ReadAllTemplate(ConnectionForm.GetLastMachineNumber());
            // Unlike the serial call, the user ID goes in as a string.
            if (ConnectionForm.GetNetDevice().GetUserTmp(ConnectionForm.GetLastMachineNumber(), iUserID.ToString(), iFingerID, ref bTmpData, ref iFlag))
            {
                string sdwEnrollNumber = "insert into Template(UserID, FingerID, Template, TmpLen) values(?, ?, ?, ?)";
                OleDbCommand myCommand = new OleDbCommand(sdwEnrollNumber, myConn);
                myCommand.Parameters.AddWithValue("@UserID", iUserID.ToString());
                myCommand.Parameters.AddWithValue("@FingerID", iFingerID.ToString());
                myCommand.Parameters.AddWithValue("@Template", bTmpData);
                myCommand.Parameters.AddWithValue("@TmpLen", iFlag.ToString());
                try
                {
                    myConn.Open();
                }
                catch
                {
                    this.Cursor = Cursors.Default;
                    MessageDialog.Show("Error", "Database 'OnlineEnrollTemplates.mdb' don't exist.", "Error");
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    return;
                }
                myCommand.ExecuteNonQuery();
                this.Cursor = Cursors.Default;
                MessageDialog.Show("Success", "Successfully save Templates to Database!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.Show("Error", "Saving Templates to Database failed!", "Error");
            }
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            bool bRet = ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        // Resets the cursor once more, so every path that reaches the end leaves the default
        // cursor.
        this.Cursor = Cursors.Default;
    }

    #region 为键盘事件添加自己需要的控制

    /// <summary>
    /// Control characters such as Backspace pass through; any other non-digit key is marked handled
    /// and dropped. Pasted text does not arrive as key presses, so the TryParse in the click
    /// handlers still matters.
    /// </summary>
    private void NumericCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        if (!(Char.IsControl(e.KeyChar)))
            if (!(Char.IsDigit(e.KeyChar)))
                e.Handled = true;
    }

    #endregion

    private void btClose_Click(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Runs only when MessageDialog.HasBackgroundImage is set. Each target control is hidden, then
    /// an inset-styled fade at 0.06 opacity is applied to the group box and a vertical-styled one
    /// to the title picture.
    /// </summary>
    private void btnBackgroud()
    {
        if (!MessageDialog.HasBackgroundImage)
            return;
        FadeAnimator backgroudimagetype = new FadeAnimator();
        backgroudimagetype.SetStyle(BoxStyle.CreateInset());
        backgroudimagetype.SetOpacity(0.06F);
        this.gbFinger.Visible = false;
        backgroudimagetype.Apply(this.gbFinger, false, null);
        backgroudimagetype = new FadeAnimator();
        backgroudimagetype.SetStyle(BoxStyle.CreateVertical());
        backgroudimagetype.SetOpacity(0.06F);
        this.pbTitle.Visible = false;
        backgroudimagetype.Apply(this.pbTitle, false, null);

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components holds toolTip1, so disposing it here also releases the tooltip.
        if (disposing && components != null)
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineEnrollForm));
        this.gbFinger = new System.Windows.Forms.GroupBox();
        this.Description = new System.Windows.Forms.Label();
        this.lbInfo = new System.Windows.Forms.Label();
        this.btSaveTmpToDB = new System.Windows.Forms.Button();
        this.btEnrollFinger = new System.Windows.Forms.Button();
        this.cbFingerIndex = new System.Windows.Forms.ComboBox();
        this.lbFingerIndex = new System.Windows.Forms.Label();
        this.tbUserID = new System.Windows.Forms.TextBox();
        this.lbUserID = new System.Windows.Forms.Label();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.btClose = new System.Windows.Forms.Button();
        this.gbFinger.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        this.SuspendLayout();
        //
        // gbFinger
        //
        this.gbFinger.Controls.Add(this.Description);
        this.gbFinger.Controls.Add(this.lbInfo);
        this.gbFinger.Controls.Add(this.btSaveTmpToDB);
        this.gbFinger.Controls.Add(this.btEnrollFinger);
        this.gbFinger.Controls.Add(this.cbFingerIndex);
        this.gbFinger.Controls.Add(this.lbFingerIndex);
        this.gbFinger.Controls.Add(this.tbUserID);
        this.gbFinger.Controls.Add(this.lbUserID);
        this.gbFinger.Location = new System.Drawing.Point(8, 37);
        this.gbFinger.Name = "gbFinger";
        this.gbFinger.Size = new System.Drawing.Size(460, 140);
        this.gbFinger.TabIndex = 60;
        this.gbFinger.TabStop = false;
        this.gbFinger.Text = "Enroll and Save Fingerprint Online";
        //
        // Description
        //
        this.Description.ForeColor = System.Drawing.Color.MidnightBlue;
        this.Description.Location = new System.Drawing.Point(36, 58);
        this.Description.Name = "lbInfo01";
        this.Description.Size = new System.Drawing.Size(388, 30);
        this.Description.TabIndex = 62;
        this.Description.Text = "Fingerprint Index: 0-9\r\nIndicates the Index of the specified Fingerprint Template to Enroll.";
        //
        // lbInfo
        //
        this.lbInfo.AutoSize = true;
        this.lbInfo.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbInfo.Location = new System.Drawing.Point(158, 107);
        this.lbInfo.Name = "lbInfo02";
        this.lbInfo.Size = new System.Drawing.Size(234, 13);
        this.lbInfo.TabIndex = 59;
        this.lbInfo.Text = "(Save enrolled fingerprint templates to database)";
        //
        // btSaveTmpToDB
        //
        this.btSaveTmpToDB.Location = new System.Drawing.Point(34, 102);
        this.btSaveTmpToDB.Name = "btSaveEnrolledTmp";
        this.btSaveTmpToDB.Size = new System.Drawing.Size(112, 23);
        this.btSaveTmpToDB.TabIndex = 3;
        this.btSaveTmpToDB.Tag = "Save Enrolled Tmp to local Database";
        this.btSaveTmpToDB.Text = "SaveTmpToDB";
        this.btSaveTmpToDB.UseVisualStyleBackColor = true;
        this.btSaveTmpToDB.Click += new System.EventHandler(this.btSaveTmpToDB_Click);
        //
        // btEnrollFinger
        //
        this.btEnrollFinger.Location = new System.Drawing.Point(332, 25);
        this.btEnrollFinger.Name = StringTable.LookupString3712();
        this.btEnrollFinger.Size = new System.Drawing.Size(92, 23);
        this.btEnrollFinger.TabIndex = 2;
        this.btEnrollFinger.Text = StringTable.LookupString3713();
        this.toolTip1.SetToolTip(this.btEnrollFinger, StringTable.LookupString3714());
        this.btEnrollFinger.UseVisualStyleBackColor = true;
        this.btEnrollFinger.Click += new System.EventHandler(this.btEnrollFinger_Click);
        //
        // cbFingerIndex
        //
        this.cbFingerIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbFingerIndex.FormattingEnabled = true;
        this.cbFingerIndex.Items.AddRange(new object[] {
        "0",
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9"});
        this.cbFingerIndex.Location = new System.Drawing.Point(260, 26);
        this.cbFingerIndex.Name = "cbFingerIndex";
        this.cbFingerIndex.Size = new System.Drawing.Size(42, 21);
        this.cbFingerIndex.TabIndex = 1;
        //
        // lbFingerIndex
        //
        this.lbFingerIndex.AutoSize = true;
        this.lbFingerIndex.Location = new System.Drawing.Point(183, 30);
        this.lbFingerIndex.Name = "lbFingerIndex";
        this.lbFingerIndex.Size = new System.Drawing.Size(62, 13);
        this.lbFingerIndex.TabIndex = 55;
        this.lbFingerIndex.Text = "FingerIndex";
        //
        // tbUserID
        //
        this.tbUserID.Location = new System.Drawing.Point(92, 26);
        this.tbUserID.MaxLength = 9;
        this.tbUserID.Name = "tbUserID";
        this.tbUserID.Size = new System.Drawing.Size(68, 20);
        this.tbUserID.TabIndex = 0;
        this.tbUserID.Text = "1";
        this.tbUserID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        //
        // lbUserID
        //
        this.lbUserID.AutoSize = true;
        this.lbUserID.Location = new System.Drawing.Point(36, 30);
        this.lbUserID.Name = "lbUserID";
        this.lbUserID.Size = new System.Drawing.Size(43, 13);
        this.lbUserID.TabIndex = 40;
        this.lbUserID.Text = "User ID";
        //
        // toolTip1
        //
        this.toolTip1.ToolTipTitle = "Function:";
        //
        // pbTitle
        //
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(474, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 65;
        this.pbTitle.TabStop = false;
        //
        // btClose
        //
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btClose.ForeColor = System.Drawing.Color.Black;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btClose.Location = new System.Drawing.Point(393, 182);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 4;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.btClose_Click);
        //
        // OnlineEnrollForm
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(474, 211);
        this.Controls.Add(this.btClose);
        this.Controls.Add(this.pbTitle);
        this.Controls.Add(this.gbFinger);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "OnlineEnrollMain";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "ElsaFenEU SDK Tools - Online Enroll";
        this.gbFinger.ResumeLayout(false);
        this.gbFinger.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
