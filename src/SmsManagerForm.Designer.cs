partial class SmsManagerForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsManagerForm));
        this.cbSMSID3 = new System.Windows.Forms.ComboBox();
        this.btGetSMS = new System.Windows.Forms.Button();
        this.cbTag = new System.Windows.Forms.ComboBox();
        this.tbStartTime = new System.Windows.Forms.TextBox();
        this.lbContent = new System.Windows.Forms.Label();
        this.lbStartTime = new System.Windows.Forms.Label();
        this.lbSMSID3 = new System.Windows.Forms.Label();
        this.lbTag = new System.Windows.Forms.Label();
        this.lbValidMinutes = new System.Windows.Forms.Label();
        this.tbContent = new System.Windows.Forms.TextBox();
        this.tbValidMinutes = new System.Windows.Forms.TextBox();
        this.btSetSMS = new System.Windows.Forms.Button();
        this.btSetUserSMS = new System.Windows.Forms.Button();
        this.cbSMSID2 = new System.Windows.Forms.ComboBox();
        this.lbSMSID2 = new System.Windows.Forms.Label();
        this.lbUserID2 = new System.Windows.Forms.Label();
        this.cbSMSID1 = new System.Windows.Forms.ComboBox();
        this.lbUserID1 = new System.Windows.Forms.Label();
        this.btDeleteSMS = new System.Windows.Forms.Button();
        this.lbSMSID1 = new System.Windows.Forms.Label();
        this.btDeleteUserSMS = new System.Windows.Forms.Button();
        this.btClearSMS = new System.Windows.Forms.Button();
        this.btClearUserSMS = new System.Windows.Forms.Button();
        this.cbUserID2 = new System.Windows.Forms.ComboBox();
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.cbUserID1 = new System.Windows.Forms.ComboBox();
        this.gbOperationSMS = new System.Windows.Forms.GroupBox();
        this.gbOthers = new System.Windows.Forms.GroupBox();
        this.gpTransmitOperation = new System.Windows.Forms.GroupBox();
        this.lbUserIdError = new System.Windows.Forms.Label();
        this.cbUserIDStatus = new System.Windows.Forms.ComboBox();
        this.lbUserIDStatus = new System.Windows.Forms.Label();
        this.gbTransmitSMS = new System.Windows.Forms.GroupBox();
        this.lbTransmitSMSHint = new System.Windows.Forms.Label();
        this.lbOperationSMSHint = new System.Windows.Forms.Label();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.btExit = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        this.gbOperationSMS.SuspendLayout();
        this.gbOthers.SuspendLayout();
        this.gpTransmitOperation.SuspendLayout();
        this.gbTransmitSMS.SuspendLayout();
        this.SuspendLayout();
        // 
        // cbSMSID3
        // 
        this.cbSMSID3.FormattingEnabled = true;
        this.cbSMSID3.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10"});
        this.cbSMSID3.Location = new System.Drawing.Point(59, 19);
        this.cbSMSID3.MaxLength = 3;
        this.cbSMSID3.Name = "cbSMSID3";
        this.cbSMSID3.Size = new System.Drawing.Size(52, 21);
        this.cbSMSID3.TabIndex = 10;
        // 
        // btGetSMS
        // 
        this.btGetSMS.Location = new System.Drawing.Point(314, 46);
        this.btGetSMS.Name = "btGetSMS";
        this.btGetSMS.Size = new System.Drawing.Size(62, 23);
        this.btGetSMS.TabIndex = 14;
        this.btGetSMS.Text = "GetSMS";
        this.toolTip.SetToolTip(this.btGetSMS, "GetSMS(iMachineNumber, iSMSID, ref iTag, ref iValidMins, ref sStartTime, ref sCon" +
    "tent)");
        this.btGetSMS.UseVisualStyleBackColor = true;
        this.btGetSMS.Click += new System.EventHandler(this.btGetSMS_Click);
        // 
        // cbTag
        // 
        this.cbTag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTag.FormattingEnabled = true;
        this.cbTag.Items.AddRange(new object[] {
        "253.Public",
        "254.Personal",
        "255.Reserved"});
        this.cbTag.Location = new System.Drawing.Point(143, 48);
        this.cbTag.Name = "cbTag";
        this.cbTag.Size = new System.Drawing.Size(104, 21);
        this.cbTag.TabIndex = 11;
        this.cbTag.SelectedIndexChanged += new System.EventHandler(this.cbTag_SelectedIndexChanged);
        // 
        // tbStartTime
        // 
        this.tbStartTime.Location = new System.Drawing.Point(59, 101);
        this.tbStartTime.MaxLength = 19;
        this.tbStartTime.Name = "tbStartTime";
        this.tbStartTime.Size = new System.Drawing.Size(128, 20);
        this.tbStartTime.TabIndex = 17;
        this.tbStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartTime_KeyPress);
        // 
        // lbContent
        // 
        this.lbContent.AutoSize = true;
        this.lbContent.Location = new System.Drawing.Point(12, 82);
        this.lbContent.Name = "lbContent";
        this.lbContent.Size = new System.Drawing.Size(44, 13);
        this.lbContent.TabIndex = 11;
        this.lbContent.Text = "Content";
        // 
        // lbStartTime
        // 
        this.lbStartTime.AutoSize = true;
        this.lbStartTime.Location = new System.Drawing.Point(4, 107);
        this.lbStartTime.Name = "lbStartTime";
        this.lbStartTime.Size = new System.Drawing.Size(52, 13);
        this.lbStartTime.TabIndex = 10;
        this.lbStartTime.Text = "StartTime";
        // 
        // lbSMSID3
        // 
        this.lbSMSID3.AutoSize = true;
        this.lbSMSID3.Location = new System.Drawing.Point(12, 26);
        this.lbSMSID3.Name = "lbSMSID3";
        this.lbSMSID3.Size = new System.Drawing.Size(44, 13);
        this.lbSMSID3.TabIndex = 9;
        this.lbSMSID3.Text = "SMS ID";
        // 
        // lbTag
        // 
        this.lbTag.AutoSize = true;
        this.lbTag.Location = new System.Drawing.Point(143, 31);
        this.lbTag.Name = "lbTag";
        this.lbTag.Size = new System.Drawing.Size(26, 13);
        this.lbTag.TabIndex = 8;
        this.lbTag.Text = "Tag";
        // 
        // lbValidMinutes
        // 
        this.lbValidMinutes.AutoSize = true;
        this.lbValidMinutes.Location = new System.Drawing.Point(261, 25);
        this.lbValidMinutes.Name = "lbValidMinutes";
        this.lbValidMinutes.Size = new System.Drawing.Size(70, 13);
        this.lbValidMinutes.TabIndex = 7;
        this.lbValidMinutes.Text = "Valid Minutes";
        // 
        // tbContent
        // 
        this.tbContent.Location = new System.Drawing.Point(59, 75);
        this.tbContent.MaxLength = 255;
        this.tbContent.Name = "tbContent";
        this.tbContent.Size = new System.Drawing.Size(243, 20);
        this.tbContent.TabIndex = 15;
        // 
        // tbValidMinutes
        // 
        this.tbValidMinutes.Location = new System.Drawing.Point(334, 19);
        this.tbValidMinutes.MaxLength = 5;
        this.tbValidMinutes.Name = "tbValidMinutes";
        this.tbValidMinutes.Size = new System.Drawing.Size(42, 20);
        this.tbValidMinutes.TabIndex = 12;
        this.tbValidMinutes.Text = "60";
        this.tbValidMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbValidMinutes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumber_KeyPress);
        // 
        // btSetSMS
        // 
        this.btSetSMS.Location = new System.Drawing.Point(314, 73);
        this.btSetSMS.Name = "btSetSMS";
        this.btSetSMS.Size = new System.Drawing.Size(62, 23);
        this.btSetSMS.TabIndex = 16;
        this.btSetSMS.Text = "SetSMS";
        this.toolTip.SetToolTip(this.btSetSMS, "SetSMS(iMachineNumber, iSMSID, iTag, iValidMins, sStartTime, sContent)");
        this.btSetSMS.UseVisualStyleBackColor = true;
        this.btSetSMS.Click += new System.EventHandler(this.btSetSMS_Click);
        // 
        // btSetUserSMS
        // 
        this.btSetUserSMS.Location = new System.Drawing.Point(246, 25);
        this.btSetUserSMS.Name = "btSetUserSMS";
        this.btSetUserSMS.Size = new System.Drawing.Size(110, 23);
        this.btSetUserSMS.TabIndex = 7;
        this.btSetUserSMS.Text = "SSR_SetUserSMS";
        this.toolTip.SetToolTip(this.btSetUserSMS, "SSR_SetUserSMS(iMachineNumber, sEnrollNumber, iSMSID)");
        this.btSetUserSMS.UseVisualStyleBackColor = true;
        this.btSetUserSMS.Click += new System.EventHandler(this.btSetUserSMS_Click);
        // 
        // cbSMSID2
        // 
        this.cbSMSID2.FormattingEnabled = true;
        this.cbSMSID2.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10"});
        this.cbSMSID2.Location = new System.Drawing.Point(53, 25);
        this.cbSMSID2.MaxLength = 3;
        this.cbSMSID2.Name = "cbSMSID2";
        this.cbSMSID2.Size = new System.Drawing.Size(52, 21);
        this.cbSMSID2.TabIndex = 5;
        // 
        // lbSMSID2
        // 
        this.lbSMSID2.AutoSize = true;
        this.lbSMSID2.Location = new System.Drawing.Point(6, 32);
        this.lbSMSID2.Name = "lbSMSID2";
        this.lbSMSID2.Size = new System.Drawing.Size(44, 13);
        this.lbSMSID2.TabIndex = 39;
        this.lbSMSID2.Text = "SMS ID";
        // 
        // lbUserID2
        // 
        this.lbUserID2.AutoSize = true;
        this.lbUserID2.Location = new System.Drawing.Point(118, 32);
        this.lbUserID2.Name = "lbUserID2";
        this.lbUserID2.Size = new System.Drawing.Size(43, 13);
        this.lbUserID2.TabIndex = 38;
        this.lbUserID2.Text = "User ID";
        // 
        // cbSMSID1
        // 
        this.cbSMSID1.FormattingEnabled = true;
        this.cbSMSID1.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        "10"});
        this.cbSMSID1.Location = new System.Drawing.Point(53, 23);
        this.cbSMSID1.MaxLength = 3;
        this.cbSMSID1.Name = "cbSMSID1";
        this.cbSMSID1.Size = new System.Drawing.Size(52, 21);
        this.cbSMSID1.TabIndex = 1;
        // 
        // lbUserID1
        // 
        this.lbUserID1.AutoSize = true;
        this.lbUserID1.Location = new System.Drawing.Point(118, 30);
        this.lbUserID1.Name = "lbUserID1";
        this.lbUserID1.Size = new System.Drawing.Size(43, 13);
        this.lbUserID1.TabIndex = 39;
        this.lbUserID1.Text = "User ID";
        // 
        // btDeleteSMS
        // 
        this.btDeleteSMS.Location = new System.Drawing.Point(246, 23);
        this.btDeleteSMS.Name = "btDeleteSMS";
        this.btDeleteSMS.Size = new System.Drawing.Size(75, 23);
        this.btDeleteSMS.TabIndex = 3;
        this.btDeleteSMS.Text = "DeleteSMS";
        this.toolTip.SetToolTip(this.btDeleteSMS, "DeleteSMS(iMachineNumber, iSMSID)");
        this.btDeleteSMS.UseVisualStyleBackColor = true;
        this.btDeleteSMS.Click += new System.EventHandler(this.btDeleteSMS_Click);
        // 
        // lbSMSID1
        // 
        this.lbSMSID1.AutoSize = true;
        this.lbSMSID1.Location = new System.Drawing.Point(6, 31);
        this.lbSMSID1.Name = "lbSMSID1";
        this.lbSMSID1.Size = new System.Drawing.Size(44, 13);
        this.lbSMSID1.TabIndex = 10;
        this.lbSMSID1.Text = "SMS ID";
        // 
        // btDeleteUserSMS
        // 
        this.btDeleteUserSMS.Location = new System.Drawing.Point(327, 23);
        this.btDeleteUserSMS.Name = "btDeleteUserSMS";
        this.btDeleteUserSMS.Size = new System.Drawing.Size(121, 23);
        this.btDeleteUserSMS.TabIndex = 4;
        this.btDeleteUserSMS.Text = "SSR_DeleteUserSMS";
        this.toolTip.SetToolTip(this.btDeleteUserSMS, "SSR_DeleteUserSMS(iMachineNumber, sEnrollNumber, iSMSID)");
        this.btDeleteUserSMS.UseVisualStyleBackColor = true;
        this.btDeleteUserSMS.Click += new System.EventHandler(this.btDeleteUserSMS_Click);
        // 
        // btClearSMS
        // 
        this.btClearSMS.Location = new System.Drawing.Point(6, 16);
        this.btClearSMS.Name = "btClearSMS";
        this.btClearSMS.Size = new System.Drawing.Size(74, 23);
        this.btClearSMS.TabIndex = 8;
        this.btClearSMS.Text = "ClearSMS";
        this.toolTip.SetToolTip(this.btClearSMS, "ClearSMS(iMachineNumber)");
        this.btClearSMS.UseVisualStyleBackColor = true;
        this.btClearSMS.Click += new System.EventHandler(this.btClearSMS_Click);
        // 
        // btClearUserSMS
        // 
        this.btClearUserSMS.Location = new System.Drawing.Point(87, 16);
        this.btClearUserSMS.Name = "btClearUserSMS";
        this.btClearUserSMS.Size = new System.Drawing.Size(94, 23);
        this.btClearUserSMS.TabIndex = 9;
        this.btClearUserSMS.Text = "ClearUserSMS";
        this.toolTip.SetToolTip(this.btClearUserSMS, "ClearUserSMS(iMachineNumber)");
        this.btClearUserSMS.UseVisualStyleBackColor = true;
        this.btClearUserSMS.Click += new System.EventHandler(this.btClearUserSMS_Click);
        // 
        // cbUserID2
        // 
        this.cbUserID2.FormattingEnabled = true;
        this.cbUserID2.Location = new System.Drawing.Point(164, 25);
        this.cbUserID2.MaxLength = 9;
        this.cbUserID2.Name = "cbUserID2";
        this.cbUserID2.Size = new System.Drawing.Size(70, 21);
        this.cbUserID2.TabIndex = 6;
        this.cbUserID2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSMSID3_KeyPress);
        // 
        // pbTitle
        // 
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(856, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 42;
        this.pbTitle.TabStop = false;
        // 
        // cbUserID1
        // 
        this.cbUserID1.FormattingEnabled = true;
        this.cbUserID1.Location = new System.Drawing.Point(164, 23);
        this.cbUserID1.MaxLength = 9;
        this.cbUserID1.Name = "cbUserID1";
        this.cbUserID1.Size = new System.Drawing.Size(70, 21);
        this.cbUserID1.TabIndex = 2;
        this.cbUserID1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSMSID1_KeyPress);
        // 
        // gbOperationSMS
        // 
        this.gbOperationSMS.Controls.Add(this.cbUserID1);
        this.gbOperationSMS.Controls.Add(this.lbSMSID1);
        this.gbOperationSMS.Controls.Add(this.cbSMSID1);
        this.gbOperationSMS.Controls.Add(this.btDeleteUserSMS);
        this.gbOperationSMS.Controls.Add(this.lbUserID1);
        this.gbOperationSMS.Controls.Add(this.btDeleteSMS);
        this.gbOperationSMS.Location = new System.Drawing.Point(6, 35);
        this.gbOperationSMS.Name = StringTable.GetString2216();
        this.gbOperationSMS.Size = new System.Drawing.Size(456, 60);
        this.gbOperationSMS.TabIndex = 44;
        this.gbOperationSMS.TabStop = false;
        this.gbOperationSMS.Text = StringTable.GetString2217();
        // 
        // gbOthers
        // 
        this.gbOthers.Controls.Add(this.btClearSMS);
        this.gbOthers.Controls.Add(this.btClearUserSMS);
        this.gbOthers.Location = new System.Drawing.Point(466, 169);
        this.gbOthers.Name = StringTable.LookupString1167();
        this.gbOthers.Size = new System.Drawing.Size(190, 45);
        this.gbOthers.TabIndex = 45;
        this.gbOthers.TabStop = false;
        this.gbOthers.Text = StringTable.GetString176();
        // 
        // gpTransmitOperation
        // 
        this.gpTransmitOperation.Controls.Add(this.lbUserIdError);
        this.gpTransmitOperation.Controls.Add(this.cbUserIDStatus);
        this.gpTransmitOperation.Controls.Add(this.lbUserIDStatus);
        this.gpTransmitOperation.Controls.Add(this.cbSMSID3);
        this.gpTransmitOperation.Controls.Add(this.cbTag);
        this.gpTransmitOperation.Controls.Add(this.lbSMSID3);
        this.gpTransmitOperation.Controls.Add(this.lbTag);
        this.gpTransmitOperation.Controls.Add(this.btGetSMS);
        this.gpTransmitOperation.Controls.Add(this.lbStartTime);
        this.gpTransmitOperation.Controls.Add(this.tbStartTime);
        this.gpTransmitOperation.Controls.Add(this.btSetSMS);
        this.gpTransmitOperation.Controls.Add(this.lbValidMinutes);
        this.gpTransmitOperation.Controls.Add(this.lbContent);
        this.gpTransmitOperation.Controls.Add(this.tbValidMinutes);
        this.gpTransmitOperation.Controls.Add(this.tbContent);
        this.gpTransmitOperation.Location = new System.Drawing.Point(466, 35);
        this.gpTransmitOperation.Name = StringTable.GetString2218();
        this.gpTransmitOperation.Size = new System.Drawing.Size(382, 130);
        this.gpTransmitOperation.TabIndex = 46;
        this.gpTransmitOperation.TabStop = false;
        this.gpTransmitOperation.Text = StringTable.GetString2219();
        // 
        // lbUserIdError
        // 
        this.lbUserIdError.AutoSize = true;
        this.lbUserIdError.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbUserIdError.Location = new System.Drawing.Point(190, 105);
        this.lbUserIdError.Name = StringTable.GetString2220();
        this.lbUserIdError.Size = new System.Drawing.Size(176, 13);
        this.lbUserIdError.TabIndex = 49;
        this.lbUserIdError.Text = StringTable.GetString2221();
        // 
        // cbUserIDStatus
        // 
        this.cbUserIDStatus.FormattingEnabled = true;
        this.cbUserIDStatus.Location = new System.Drawing.Point(59, 48);
        this.cbUserIDStatus.MaxLength = 9;
        this.cbUserIDStatus.Name = StringTable.LookupString3275();
        this.cbUserIDStatus.Size = new System.Drawing.Size(70, 21);
        this.cbUserIDStatus.TabIndex = 13;
        this.cbUserIDStatus.Visible = false;
        this.cbUserIDStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUserIDStatus_KeyPress);
        // 
        // lbUserIDStatus
        // 
        this.lbUserIDStatus.AutoSize = true;
        this.lbUserIDStatus.Location = new System.Drawing.Point(13, 55);
        this.lbUserIDStatus.Name = StringTable.LookupString1184();
        this.lbUserIDStatus.Size = new System.Drawing.Size(43, 13);
        this.lbUserIDStatus.TabIndex = 41;
        this.lbUserIDStatus.Text = StringTable.LookupString983();
        this.lbUserIDStatus.Visible = false;
        // 
        // gbTransmitSMS
        // 
        this.gbTransmitSMS.Controls.Add(this.lbTransmitSMSHint);
        this.gbTransmitSMS.Controls.Add(this.lbOperationSMSHint);
        this.gbTransmitSMS.Controls.Add(this.cbUserID2);
        this.gbTransmitSMS.Controls.Add(this.btSetUserSMS);
        this.gbTransmitSMS.Controls.Add(this.lbUserID2);
        this.gbTransmitSMS.Controls.Add(this.lbSMSID2);
        this.gbTransmitSMS.Controls.Add(this.cbSMSID2);
        this.gbTransmitSMS.Location = new System.Drawing.Point(6, 101);
        this.gbTransmitSMS.Name = StringTable.GetString2222();
        this.gbTransmitSMS.Size = new System.Drawing.Size(454, 113);
        this.gbTransmitSMS.TabIndex = 47;
        this.gbTransmitSMS.TabStop = false;
        this.gbTransmitSMS.Text = StringTable.GetString2223();
        // 
        // lbTransmitSMSHint
        // 
        this.lbTransmitSMSHint.AutoSize = true;
        this.lbTransmitSMSHint.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbTransmitSMSHint.Location = new System.Drawing.Point(8, 90);
        this.lbTransmitSMSHint.Name = StringTable.GetString2224();
        this.lbTransmitSMSHint.Size = new System.Drawing.Size(431, 13);
        this.lbTransmitSMSHint.TabIndex = 51;
        this.lbTransmitSMSHint.Text = StringTable.GetString2225();
        // 
        // lbOperationSMSHint
        // 
        this.lbOperationSMSHint.AutoSize = true;
        this.lbOperationSMSHint.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbOperationSMSHint.Location = new System.Drawing.Point(8, 70);
        this.lbOperationSMSHint.Name = StringTable.GetString2226();
        this.lbOperationSMSHint.Size = new System.Drawing.Size(428, 13);
        this.lbOperationSMSHint.TabIndex = 50;
        this.lbOperationSMSHint.Text = StringTable.GetString2227();
        // 
        // timer
        // 
        this.timer.Enabled = true;
        this.timer.Tick += new System.EventHandler(this.timer_Tick);
        // 
        // toolTip
        // 
        this.toolTip.ToolTipTitle = StringTable.GetString169();
        // 
        // btExit
        // 
        this.btExit.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btExit.ForeColor = System.Drawing.Color.Black;
        this.btExit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.btExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btExit.Location = new System.Drawing.Point(773, 185);
        this.btExit.Name = StringTable.GetString173();
        this.btExit.Size = new System.Drawing.Size(75, 23);
        this.btExit.TabIndex = 18;
        this.btExit.Text = StringTable.GetString174();
        this.btExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btExit.UseVisualStyleBackColor = true;
        this.btExit.Click += new System.EventHandler(this.button1_Click);
        // 
        // SmsManagerForm
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(856, 220);
        this.Controls.Add(this.btExit);
        this.Controls.Add(this.gbTransmitSMS);
        this.Controls.Add(this.gpTransmitOperation);
        this.Controls.Add(this.gbOthers);
        this.Controls.Add(this.gbOperationSMS);
        this.Controls.Add(this.pbTitle);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.MaximizeBox = false;
        this.Name = StringTable.LookupString3276();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString2229();
        this.Load += new System.EventHandler(this.SmsManagerForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        this.gbOperationSMS.ResumeLayout(false);
        this.gbOperationSMS.PerformLayout();
        this.gbOthers.ResumeLayout(false);
        this.gpTransmitOperation.ResumeLayout(false);
        this.gpTransmitOperation.PerformLayout();
        this.gbTransmitSMS.ResumeLayout(false);
        this.gbTransmitSMS.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Button btGetSMS;
    private System.Windows.Forms.Button btSetSMS;
    private System.Windows.Forms.Button btSetUserSMS;
    private System.Windows.Forms.Button btDeleteSMS;
    private System.Windows.Forms.Button btDeleteUserSMS;
    private System.Windows.Forms.Button btClearSMS;
    private System.Windows.Forms.Button btClearUserSMS;
    private System.Windows.Forms.ComboBox cbSMSID3;
    private System.Windows.Forms.ComboBox cbTag;
    private System.Windows.Forms.TextBox tbStartTime;
    private System.Windows.Forms.Label lbContent;
    private System.Windows.Forms.Label lbStartTime;
    private System.Windows.Forms.Label lbSMSID3;
    private System.Windows.Forms.Label lbTag;
    private System.Windows.Forms.Label lbValidMinutes;
    private System.Windows.Forms.TextBox tbContent;
    private System.Windows.Forms.TextBox tbValidMinutes;
    private System.Windows.Forms.ComboBox cbSMSID2;
    private System.Windows.Forms.Label lbSMSID2;
    private System.Windows.Forms.Label lbUserID2;
    private System.Windows.Forms.ComboBox cbSMSID1;
    private System.Windows.Forms.Label lbUserID1;
    private System.Windows.Forms.Label lbSMSID1;
    private System.Windows.Forms.PictureBox pbTitle;
    private System.Windows.Forms.ComboBox cbUserID2;
    private System.Windows.Forms.ComboBox cbUserID1;
    private System.Windows.Forms.GroupBox gbOperationSMS;
    private System.Windows.Forms.GroupBox gbOthers;
    private System.Windows.Forms.GroupBox gpTransmitOperation;
    private System.Windows.Forms.GroupBox gbTransmitSMS;
    private System.Windows.Forms.ComboBox cbUserIDStatus;
    private System.Windows.Forms.Label lbUserIDStatus;
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button btExit;
    private System.Windows.Forms.Label lbUserIdError;
    private System.Windows.Forms.Label lbTransmitSMSHint;
    private System.Windows.Forms.Label lbOperationSMSHint;
}
