/*
 * Provides a window for working with the attendance photos stored on a connected device. It can
 * list photo names for all photos or for a time window, download one or every listed photo as a
 * JPEG file into a local folder, clear photos, count them, and read or set the device's CapturePic
 * option. Each device action first checks ConnectionForm.GetLastConnectStatus. It then uses
 * GetSerialDevice when GetSdkKind matches and GetNetDevice otherwise, and always passes
 * GetLastMachineNumber. The intended order is to fetch names by time, which fills the photo-name
 * list, and then fetch photos by name from that list or from a typed name. The constructor fixes
 * photoPath, the local root under which downloads land in BadPic or PassPic subfolders; later
 * handlers only read it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TalleVik;
using zkeuemkeeper;
using System.Globalization;

public sealed class UserPhotoForm : System.Windows.Forms.Form
{
    /// <summary>
    /// Owns components that the designer registers against it, such as the tool tip, so that
    /// Dispose can release them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.PictureBox pbTitle;
    private System.Windows.Forms.GroupBox gbUserPhoto;
    private System.Windows.Forms.PictureBox pbUserPhoto;
    private System.Windows.Forms.Label lbPhotoName;
    private System.Windows.Forms.TextBox tbEndTime;
    private System.Windows.Forms.TextBox tbStartTime;
    private System.Windows.Forms.Label lbEndTime;
    private System.Windows.Forms.Label lbStartTime;
    private System.Windows.Forms.Button btClearPhotoByTime;
    private System.Windows.Forms.Button btGetPhotoNamesByTime;
    private System.Windows.Forms.Button btGetPhotoByName;
    private System.Windows.Forms.Label lbFlag;
    private System.Windows.Forms.ComboBox cbGetPhotoMode;
    private System.Windows.Forms.Button btGetPhotoCount;
    private System.Windows.Forms.Label lbUserPhotoInfo;
    private System.Windows.Forms.ComboBox cbPhotoName;
    private System.Windows.Forms.Label lbPhotoNameDesc;
    private System.Windows.Forms.Label lbStartTimeDesc;
    private System.Windows.Forms.Label lbEndTimeDesc;
    private System.Windows.Forms.ComboBox cbCaptureMode;
    private System.Windows.Forms.Label lbCaptureMode;
    private System.Windows.Forms.Label lbCaptureModeInfo;
    private System.Windows.Forms.Button btSetDeviceCaptureMode;
    private ToolTip toolTip;
    private Label lbFirmVerInfo;
    private Label lbFlagDesc2;
    private Label lbFlagDesc1;
    private CheckBox cbGetPhotoByNameAll;
    private Button btDelCapturePics;
    private Button btGetCapturePics;
    private Button btBrowseCapturePicFile;
    private TextBox tbCapturePicPath;
    private Label lbFileName;
    /// <summary>
    /// Shared by the Browse handler, which seeds its start folder from photoPath on each open.
    /// </summary>
    private FolderBrowserDialog folderBrowserDialog;
    /// <summary>
    /// Local root folder for downloaded photos, chosen once in the constructor from the firmware
    /// flag and device type. Because the literals use "\\\\", each separator in the stored string
    /// is two backslash characters.
    /// </summary>
    private String photoPath;

    /// <summary>
    /// Releases the designer components only when called with true; with false, only the base form
    /// cleanup runs.
    /// </summary>
    protected override void Dispose(bool a)
    {
        // components stays null if InitializeComponent never ran, so the check avoids a null
        // dereference in that case.
        if (a && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(a);
    }

    /// <summary>
    /// Builds the form's controls and wires their handlers. The capture-picture path box, Browse
    /// button and GetCapturePics/DelCapturePics buttons are left hidden here. The photo box is 240
    /// by 320 to match the stated image size.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserPhotoForm));
        this.gbUserPhoto = new System.Windows.Forms.GroupBox();
        this.lbFileName = new System.Windows.Forms.Label();
        this.btBrowseCapturePicFile = new System.Windows.Forms.Button();
        this.tbCapturePicPath = new System.Windows.Forms.TextBox();
        this.btDelCapturePics = new System.Windows.Forms.Button();
        this.btGetCapturePics = new System.Windows.Forms.Button();
        this.cbGetPhotoByNameAll = new System.Windows.Forms.CheckBox();
        this.lbFlagDesc2 = new System.Windows.Forms.Label();
        this.lbFlagDesc1 = new System.Windows.Forms.Label();
        this.lbCaptureModeInfo = new System.Windows.Forms.Label();
        this.btSetDeviceCaptureMode = new System.Windows.Forms.Button();
        this.lbFirmVerInfo = new System.Windows.Forms.Label();
        this.lbEndTimeDesc = new System.Windows.Forms.Label();
        this.lbCaptureMode = new System.Windows.Forms.Label();
        this.lbPhotoNameDesc = new System.Windows.Forms.Label();
        this.cbCaptureMode = new System.Windows.Forms.ComboBox();
        this.cbPhotoName = new System.Windows.Forms.ComboBox();
        this.lbUserPhotoInfo = new System.Windows.Forms.Label();
        this.pbUserPhoto = new System.Windows.Forms.PictureBox();
        this.lbPhotoName = new System.Windows.Forms.Label();
        this.tbEndTime = new System.Windows.Forms.TextBox();
        this.tbStartTime = new System.Windows.Forms.TextBox();
        this.lbEndTime = new System.Windows.Forms.Label();
        this.lbStartTimeDesc = new System.Windows.Forms.Label();
        this.lbStartTime = new System.Windows.Forms.Label();
        this.btClearPhotoByTime = new System.Windows.Forms.Button();
        this.btGetPhotoNamesByTime = new System.Windows.Forms.Button();
        this.btGetPhotoByName = new System.Windows.Forms.Button();
        this.lbFlag = new System.Windows.Forms.Label();
        this.cbGetPhotoMode = new System.Windows.Forms.ComboBox();
        this.btGetPhotoCount = new System.Windows.Forms.Button();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.btClose = new System.Windows.Forms.Button();
        this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        this.gbUserPhoto.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbUserPhoto)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        base.SuspendLayout();

        //gbUserPhoto
        this.gbUserPhoto.Controls.Add(this.lbFileName);
        this.gbUserPhoto.Controls.Add(this.btBrowseCapturePicFile);
        this.gbUserPhoto.Controls.Add(this.tbCapturePicPath);
        this.gbUserPhoto.Controls.Add(this.btDelCapturePics);
        this.gbUserPhoto.Controls.Add(this.btGetCapturePics);
        this.gbUserPhoto.Controls.Add(this.cbGetPhotoByNameAll);
        this.gbUserPhoto.Controls.Add(this.lbFlagDesc2);
        this.gbUserPhoto.Controls.Add(this.lbFlagDesc1);
        this.gbUserPhoto.Controls.Add(this.lbCaptureModeInfo);
        this.gbUserPhoto.Controls.Add(this.btSetDeviceCaptureMode);
        this.gbUserPhoto.Controls.Add(this.lbFirmVerInfo);
        this.gbUserPhoto.Controls.Add(this.lbEndTimeDesc);
        this.gbUserPhoto.Controls.Add(this.lbCaptureMode);
        this.gbUserPhoto.Controls.Add(this.lbPhotoNameDesc);
        this.gbUserPhoto.Controls.Add(this.cbCaptureMode);
        this.gbUserPhoto.Controls.Add(this.cbPhotoName);
        this.gbUserPhoto.Controls.Add(this.lbUserPhotoInfo);
        this.gbUserPhoto.Controls.Add(this.pbUserPhoto);
        this.gbUserPhoto.Controls.Add(this.lbPhotoName);
        this.gbUserPhoto.Controls.Add(this.tbEndTime);
        this.gbUserPhoto.Controls.Add(this.tbStartTime);
        this.gbUserPhoto.Controls.Add(this.lbEndTime);
        this.gbUserPhoto.Controls.Add(this.lbStartTimeDesc);
        this.gbUserPhoto.Controls.Add(this.lbStartTime);
        this.gbUserPhoto.Controls.Add(this.btClearPhotoByTime);
        this.gbUserPhoto.Controls.Add(this.btGetPhotoNamesByTime);
        this.gbUserPhoto.Controls.Add(this.btGetPhotoByName);
        this.gbUserPhoto.Controls.Add(this.lbFlag);
        this.gbUserPhoto.Controls.Add(this.cbGetPhotoMode);
        this.gbUserPhoto.Controls.Add(this.btGetPhotoCount);
        this.gbUserPhoto.ForeColor = System.Drawing.SystemColors.ControlText;
        this.gbUserPhoto.Location = new System.Drawing.Point(4, 33);
        this.gbUserPhoto.Name = "gbUserPhoto";
        this.gbUserPhoto.Size = new System.Drawing.Size(592, 614);
        this.gbUserPhoto.TabIndex = 93;
        this.gbUserPhoto.TabStop = false;
        this.gbUserPhoto.Text = "Time && Attendance User Photo";

        //lbFileName
        this.lbFileName.AutoSize = true;
        this.lbFileName.Location = new System.Drawing.Point(424, 235);
        this.lbFileName.Name = "lbFileName";
        this.lbFileName.Size = new System.Drawing.Size(117, 13);
        this.lbFileName.TabIndex = 100;
        this.lbFileName.Text = "Capture File Local Path";
        this.lbFileName.Visible = false;

        //btBrowseCapturePicFile
        this.btBrowseCapturePicFile.ForeColor = Color.DarkCyan;
        this.btBrowseCapturePicFile.Location = new System.Drawing.Point(424, 279);
        this.btBrowseCapturePicFile.Name = "btBrowserCapturePicFile";
        this.btBrowseCapturePicFile.Size = new System.Drawing.Size(55, 23);
        this.btBrowseCapturePicFile.TabIndex = 13;
        this.btBrowseCapturePicFile.Text = "Browse";
        this.btBrowseCapturePicFile.UseVisualStyleBackColor = true;
        this.btBrowseCapturePicFile.Visible = false;
        this.btBrowseCapturePicFile.Click += new System.EventHandler(this.btBrowseCapturePicFile_Click);

        //tbCapturePicPath
        this.tbCapturePicPath.Location = new System.Drawing.Point(424, 251);
        this.tbCapturePicPath.Name = "tbCapturePicPath";
        this.tbCapturePicPath.ReadOnly = true;
        this.tbCapturePicPath.Size = new System.Drawing.Size(160, 20);
        this.tbCapturePicPath.TabIndex = 12;
        this.tbCapturePicPath.Visible = false;

        //btDelCapturePics
        this.btDelCapturePics.Location = new System.Drawing.Point(424, 337);
        this.btDelCapturePics.Name = "btDelCapturePics";
        this.btDelCapturePics.Size = new System.Drawing.Size(140, 23);
        this.btDelCapturePics.TabIndex = 15;
        this.btDelCapturePics.Text = "DelCapturePics";
        this.toolTip.SetToolTip(this.btDelCapturePics, "DelCapturePics(int captureFlag, string BeginTime, string EndTime)");
        this.btDelCapturePics.UseVisualStyleBackColor = true;
        this.btDelCapturePics.Visible = false;
        this.btDelCapturePics.Click += new System.EventHandler(this.btDelCapturePics_Click);

        //btGetCapturePics
        this.btGetCapturePics.Location = new System.Drawing.Point(424, 308);
        this.btGetCapturePics.Name = "btGetCapturePics";
        this.btGetCapturePics.Size = new System.Drawing.Size(140, 23);
        this.btGetCapturePics.TabIndex = 14;
        this.btGetCapturePics.Text = "GetCapturePics";
        this.toolTip.SetToolTip(this.btGetCapturePics, "GetCapturePics(int captureFlag, string dlDir, string BeginTime, string EndTime)");
        this.btGetCapturePics.UseVisualStyleBackColor = true;
        this.btGetCapturePics.Visible = false;
        this.btGetCapturePics.Click += new System.EventHandler(this.btGetCapturePics_Click);

        //cbGetPhotoByNameAll
        this.cbGetPhotoByNameAll.AutoSize = true;
        this.cbGetPhotoByNameAll.Location = new System.Drawing.Point(393, 509);
        this.cbGetPhotoByNameAll.Name = "cbGetPhotoByNameAll";
        this.cbGetPhotoByNameAll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        this.cbGetPhotoByNameAll.Size = new System.Drawing.Size(45, 17);
        this.cbGetPhotoByNameAll.TabIndex = 7;
        this.cbGetPhotoByNameAll.Text = "ALL";
        this.cbGetPhotoByNameAll.UseVisualStyleBackColor = true;

        //lbFlagDesc2
        this.lbFlagDesc2.AutoSize = true;
        this.lbFlagDesc2.ForeColor = Color.MidnightBlue;
        this.lbFlagDesc2.Location = new System.Drawing.Point(118, 456);
        this.lbFlagDesc2.Name = "lbFlagDesc2";
        this.lbFlagDesc2.Size = new System.Drawing.Size(58, 13);
        this.lbFlagDesc2.TabIndex = 99;
        this.lbFlagDesc2.Text = "FlagDesc2";

        //lbFlagDesc1
        this.lbFlagDesc1.AutoSize = true;
        this.lbFlagDesc1.ForeColor = Color.MidnightBlue;
        this.lbFlagDesc1.Location = new System.Drawing.Point(118, 425);
        this.lbFlagDesc1.Name = "lbFlagDesc1";
        this.lbFlagDesc1.Size = new System.Drawing.Size(58, 13);
        this.lbFlagDesc1.TabIndex = 98;
        this.lbFlagDesc1.Text = "FlagDesc1";

        //lbCaptureModeInfo
        this.lbCaptureModeInfo.AutoSize = true;
        this.lbCaptureModeInfo.ForeColor = Color.MidnightBlue;
        this.lbCaptureModeInfo.Location = new System.Drawing.Point(6, 593);
        this.lbCaptureModeInfo.Name = "lbCaptureModeInfo";
        this.lbCaptureModeInfo.Size = new System.Drawing.Size(512, 13);
        this.lbCaptureModeInfo.TabIndex = 96;
        this.lbCaptureModeInfo.Text = "NOTE: To have saved Attendance User Photos on Device, Capture Mode must be set to \'" +
            "Capture && Save\'.";

        //btSetDeviceCaptureMode
        this.btSetDeviceCaptureMode.Location = new System.Drawing.Point(207, 561);
        this.btSetDeviceCaptureMode.Name = "btSetDeviceCaptureMode";
        this.btSetDeviceCaptureMode.Size = new System.Drawing.Size(140, 23);
        this.btSetDeviceCaptureMode.TabIndex = 5;
        this.btSetDeviceCaptureMode.Text = "Set Device Capture Mode";
        this.toolTip.SetToolTip(this.btSetDeviceCaptureMode, "SetSysOption(int MachineNumber, \"CapturePic\", \"IndexNumber\")");
        this.btSetDeviceCaptureMode.UseVisualStyleBackColor = true;
        this.btSetDeviceCaptureMode.Click += new System.EventHandler(this.btSetDeviceCaptureMode_Click);

        //lbFirmVerInfo
        this.lbFirmVerInfo.AutoSize = true;
        this.lbFirmVerInfo.ForeColor = Color.MidnightBlue;
        this.lbFirmVerInfo.Location = new System.Drawing.Point(6, 19);
        this.lbFirmVerInfo.Name = "lbFirmVerInfo";
        this.lbFirmVerInfo.Size = new System.Drawing.Size(358, 13);
        this.lbFirmVerInfo.TabIndex = 97;
        this.lbFirmVerInfo.Text = "NOTE: Minimum supported Firmware version: Ver.6.4.1 (build ZKEU 24-12)";

        //lbEndTimeDesc
        this.lbEndTimeDesc.AutoSize = true;
        this.lbEndTimeDesc.ForeColor = Color.MidnightBlue;
        this.lbEndTimeDesc.Location = new System.Drawing.Point(204, 514);
        this.lbEndTimeDesc.Name = "lbEndTimeDesc";
        this.lbEndTimeDesc.Size = new System.Drawing.Size(176, 13);
        this.lbEndTimeDesc.TabIndex = 96;
        this.lbEndTimeDesc.Text = "(Format: YYYY-MM-DD HH:MM:SS)";

        //lbCaptureMode
        this.lbCaptureMode.AutoSize = true;
        this.lbCaptureMode.Location = new System.Drawing.Point(4, 566);
        this.lbCaptureMode.Name = "lbCaptureMode";
        this.lbCaptureMode.Size = new System.Drawing.Size(74, 13);
        this.lbCaptureMode.TabIndex = 95;
        this.lbCaptureMode.Text = "Capture Mode";

        //lbPhotoNameDesc
        this.lbPhotoNameDesc.AutoSize = true;
        this.lbPhotoNameDesc.ForeColor = Color.MidnightBlue;
        this.lbPhotoNameDesc.Location = new System.Drawing.Point(249, 390);
        this.lbPhotoNameDesc.Name = "lbPhotoNameDesc";
        this.lbPhotoNameDesc.Size = new System.Drawing.Size(161, 13);
        this.lbPhotoNameDesc.TabIndex = 95;
        this.lbPhotoNameDesc.Text = "(Format: YYYYMMDDHHMMSS)";

        //cbCaptureMode
        this.cbCaptureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCaptureMode.FormattingEnabled = true;
        this.cbCaptureMode.Items.AddRange(new object[] { "No Capture", "Capture", "Capture & Save", "Fail to Save" });
        this.cbCaptureMode.Location = new System.Drawing.Point(81, 561);
        this.cbCaptureMode.Name = "cbCaptureMode";
        this.cbCaptureMode.Size = new System.Drawing.Size(120, 21);
        this.cbCaptureMode.TabIndex = 4;

        //cbPhotoName
        this.cbPhotoName.FormattingEnabled = true;
        this.cbPhotoName.Location = new System.Drawing.Point(81, 387);
        this.cbPhotoName.Name = "cbPhotoName";
        this.cbPhotoName.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cbPhotoName.Size = new System.Drawing.Size(166, 21);
        this.cbPhotoName.TabIndex = 0;
        this.cbPhotoName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPhotoName_KeyPress);

        //lbUserPhotoInfo
        this.lbUserPhotoInfo.AutoSize = true;
        this.lbUserPhotoInfo.ForeColor = Color.MidnightBlue;
        this.lbUserPhotoInfo.Location = new System.Drawing.Point(175, 363);
        this.lbUserPhotoInfo.Name = "lbUserPhotoInfo";
        this.lbUserPhotoInfo.Size = new System.Drawing.Size(245, 13);
        this.lbUserPhotoInfo.TabIndex = 33;
        this.lbUserPhotoInfo.Text = "(Image format: JPEG. Image size: 240 x 320 pixels)";

        //pbUserPhoto
        this.pbUserPhoto.BackColor = System.Drawing.Color.Honeydew;
        this.pbUserPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pbUserPhoto.Location = new System.Drawing.Point(178, 40);
        this.pbUserPhoto.Name = "pbUserPhoto";
        this.pbUserPhoto.Size = new System.Drawing.Size(240, 320);
        this.pbUserPhoto.TabIndex = 20;
        this.pbUserPhoto.TabStop = false;

        //lbPhotoName
        this.lbPhotoName.AutoSize = true;
        this.lbPhotoName.Location = new System.Drawing.Point(12, 390);
        this.lbPhotoName.Name = "lbPhotoName";
        this.lbPhotoName.Size = new System.Drawing.Size(66, 13);
        this.lbPhotoName.TabIndex = 19;
        this.lbPhotoName.Text = "Photo Name";

        //tbEndTime
        this.tbEndTime.Location = new System.Drawing.Point(81, 511);
        this.tbEndTime.Name = "tbEndTime";
        this.tbEndTime.Size = new System.Drawing.Size(120, 20);
        this.tbEndTime.TabIndex = 3;

        //tbStartTime
        this.tbStartTime.Location = new System.Drawing.Point(81, 485);
        this.tbStartTime.Name = "tbStartTime";
        this.tbStartTime.Size = new System.Drawing.Size(120, 20);
        this.tbStartTime.TabIndex = 2;

        //lbEndTime
        this.lbEndTime.AutoSize = true;
        this.lbEndTime.Location = new System.Drawing.Point(26, 517);
        this.lbEndTime.Name = "lbEndTime";
        this.lbEndTime.Size = new System.Drawing.Size(52, 13);
        this.lbEndTime.TabIndex = 15;
        this.lbEndTime.Text = "End Time";

        //lbStartTimeDesc
        this.lbStartTimeDesc.AutoSize = true;
        this.lbStartTimeDesc.ForeColor = Color.MidnightBlue;
        this.lbStartTimeDesc.Location = new System.Drawing.Point(204, 488);
        this.lbStartTimeDesc.Name = "lbStartTimeDesc";
        this.lbStartTimeDesc.Size = new System.Drawing.Size(176, 13);
        this.lbStartTimeDesc.TabIndex = 14;
        this.lbStartTimeDesc.Text = "(Format: YYYY-MM-DD HH:MM:SS)";

        //lbStartTime
        this.lbStartTime.AutoSize = true;
        this.lbStartTime.Location = new System.Drawing.Point(23, 493);
        this.lbStartTime.Name = "lbStartTime";
        this.lbStartTime.Size = new System.Drawing.Size(55, 13);
        this.lbStartTime.TabIndex = 14;
        this.lbStartTime.Text = "Start Time";

        //btClearPhotoByTime
        this.btClearPhotoByTime.Location = new System.Drawing.Point(444, 534);
        this.btClearPhotoByTime.Name = StringTable.CachedText3512();
        this.btClearPhotoByTime.Size = new System.Drawing.Size(140, 23);
        this.btClearPhotoByTime.TabIndex = 9;
        this.btClearPhotoByTime.Text = StringTable.CachedText3513();
        this.toolTip.SetToolTip(this.btClearPhotoByTime, StringTable.CachedText3514());
        this.btClearPhotoByTime.UseVisualStyleBackColor = true;
        this.btClearPhotoByTime.Click += new System.EventHandler(this.btClearPhotoByTime_Click);

        //btGetPhotoNamesByTime
        this.btGetPhotoNamesByTime.Location = new System.Drawing.Point(444, 478);
        this.btGetPhotoNamesByTime.Name = StringTable.CachedText3515();
        this.btGetPhotoNamesByTime.Size = new System.Drawing.Size(140, 23);
        this.btGetPhotoNamesByTime.TabIndex = 6;
        this.btGetPhotoNamesByTime.Text = StringTable.CachedText3516();
        this.toolTip.SetToolTip(this.btGetPhotoNamesByTime, StringTable.CachedText3517());
        this.btGetPhotoNamesByTime.UseVisualStyleBackColor = true;
        this.btGetPhotoNamesByTime.Click += new System.EventHandler(this.btGetPhotoNamesByTime_Click);

        //btGetPhotoByName
        this.btGetPhotoByName.Location = new System.Drawing.Point(444, 505);
        this.btGetPhotoByName.Name = StringTable.CachedText3518();
        this.btGetPhotoByName.Size = new System.Drawing.Size(140, 23);
        this.btGetPhotoByName.TabIndex = 8;
        this.btGetPhotoByName.Text = StringTable.CachedText3519();
        this.toolTip.SetToolTip(this.btGetPhotoByName, StringTable.CachedText3520());
        this.btGetPhotoByName.UseVisualStyleBackColor = true;
        this.btGetPhotoByName.Click += new System.EventHandler(this.btGetPhotoByName_Click);

        //lbFlag
        this.lbFlag.AutoSize = true;
        this.lbFlag.Location = new System.Drawing.Point(51, 425);
        this.lbFlag.Name = StringTable.CachedText3521();
        this.lbFlag.Size = new System.Drawing.Size(27, 13);
        this.lbFlag.TabIndex = 10;
        this.lbFlag.Text = StringTable.CachedText741();

        //cbGetPhotoMode
        this.cbGetPhotoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbGetPhotoMode.FormattingEnabled = true;
        this.cbGetPhotoMode.Items.AddRange(new object[] { "0", "1", "2" });
        this.cbGetPhotoMode.Location = new System.Drawing.Point(81, 422);
        this.cbGetPhotoMode.Name = "cbGetPhotoMode";
        this.cbGetPhotoMode.Size = new System.Drawing.Size(34, 21);
        this.cbGetPhotoMode.TabIndex = 1;
        this.cbGetPhotoMode.SelectedIndexChanged += new System.EventHandler(this.cbGetPhotoMode_SelectedIndexChanged);
        this.cbGetPhotoMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbGetPhotoMode_KeyPress);

        //btGetPhotoCount
        this.btGetPhotoCount.Location = new System.Drawing.Point(444, 561);
        this.btGetPhotoCount.Name = "btGetPhotoCount";
        this.btGetPhotoCount.Size = new System.Drawing.Size(140, 23);
        this.btGetPhotoCount.TabIndex = 10;
        this.btGetPhotoCount.Text = "GetPhotoCount";
        this.toolTip.SetToolTip(this.btGetPhotoCount, "GetPhotoCount(int MachineNumber, out int PhotoCount, int Flag)");
        this.btGetPhotoCount.UseVisualStyleBackColor = true;
        this.btGetPhotoCount.Click += new System.EventHandler(this.btGetPhotoCount_Click);

        //toolTip
        this.toolTip.ToolTipTitle = "Function:";

        //pbTitle
        this.pbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(600, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 92;
        this.pbTitle.TabStop = false;

        //btClose
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btClose.ForeColor = Color.Black;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btClose.Location = new System.Drawing.Point(513, 653);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 11;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new System.EventHandler(this.btClose_Click);

        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        base.ClientSize = new Size(600, 684);
        base.Controls.Add(this.gbUserPhoto);
        base.Controls.Add(this.pbTitle);
        base.Controls.Add(this.btClose);
        base.ForeColor = System.Drawing.Color.Black;
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        base.MaximizeBox = false;
        base.Name = "UserTimeAndAttPhotoMainTFT";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "LorbeVel SDK Tools - Time & Attendance User Photo";
        this.gbUserPhoto.ResumeLayout(false);
        this.gbUserPhoto.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbUserPhoto)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Sets up the form for one device kind, seeds the time boxes and capture mode, reads the
    /// device's current CapturePic value, and makes sure the photo root folder exists.
    /// </summary>
    public UserPhotoForm(int DeviceType, bool IsNewFirmware)
    {
        // TFTPro is the default folder; it is kept when IsNewFirmware is false and DeviceType is
        // not 0.
        this.photoPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\\\UserTimeAttPhoto\\\\TFTPro\\\\";
        // Must run before any control is touched below, because the controls are created inside
        // it.
        this.InitializeComponent();

        // The new-firmware case takes precedence over DeviceType, so a type-0 device with new
        // firmware goes to TFTNewFirm and shows no firmware note.
        if (IsNewFirmware)
        {
            this.lbFirmVerInfo.Text = "";
            this.photoPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\\\UserTimeAttPhoto\\\\TFTNewFirm\\\\";
        }
        else if (DeviceType == 0)
        {
            this.lbFirmVerInfo.Text = "NOTE: Minimum supported Firmware version: Ver.6.5.4 (build 137)";
            this.photoPath = Path.GetDirectoryName(Application.ExecutablePath) + "\\\\UserTimeAttPhoto\\\\TFTStd\\\\";
        }

        // These texts replace the designer placeholders and are built here so each can span two
        // lines with Environment.NewLine.
        this.lbPhotoNameDesc.Text = "(Format: Bad Pic: YYYYMMDDHHMMSS" + System.Environment.NewLine + "              Pass Pic: YYYYMMDDHHMMSS-N where N is UserID)";
        this.lbFlagDesc1.Text = "(Functions GetPhotoNamesByTime and ClearPhotoByTime:" + System.Environment.NewLine + " Flag = 0: All Photos, Flag = 1: Filter by \'Start Time\' and \'End Time\' Photos interval";
        this.lbFlagDesc2.Text = " Function GetPhotoCount: Flag = 0: All Photos, Flag = 1: Pass Photos, Flag = 2: Bad Photos)";

        // The end time defaults to now and the start time to one hour earlier, both formatted with
        // the same StringTable format string.
        this.tbEndTime.Text = DateTime.Now.ToString(StringTable.CachedText3522());
        this.tbStartTime.Text = DateTime.Now.AddHours(-1).ToString(StringTable.CachedText3522());
        // DropDownList combos start at index -1. Setting 0 gives a valid selection even if the
        // device read below fails.
        this.cbCaptureMode.SelectedIndex = 0;
        // Moving from -1 to 0 raises SelectedIndexChanged, which disables the start and end time
        // boxes for flag 0.
        this.cbGetPhotoMode.SelectedIndex = 0;

        // Errors while reading the current mode are swallowed, so the form still opens when the
        // device cannot be queried.
        try
        {
            if (ConnectionForm.GetLastConnectStatus())
            {
                // Receives the device's CapturePic value. The serial interface returns it through
                // an out parameter and the network interface through ref.
                string a = "";

                if (ConnectionForm.GetSdkKind() == "C++")
                {
                    ConnectionForm.GetSerialDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", out a);
                }
                else
                {
                    ConnectionForm.GetNetDevice().GetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", ref a);
                }

                // Only the strings "0" to "3" change the selection, matching the four combo
                // entries in order. Any other value leaves index 0.
                if (a == "0")
                {
                    this.cbCaptureMode.SelectedIndex = 0;
                }
                else if (a == "1")
                {
                    this.cbCaptureMode.SelectedIndex = 1;
                }
                else if (a == "2")
                {
                    this.cbCaptureMode.SelectedIndex = 2;
                }
                else if (a == "3")
                {
                    this.cbCaptureMode.SelectedIndex = 3;
                }
            }
        }
        catch
        {
        }

        // A failure to create the folder is reported but does not stop the form from opening.
        try
        {
            // The root folder is created here; a read makes the BadPic or PassPic subfolder it
            // saves into.
            if (!Directory.Exists(this.photoPath))
            {
                Directory.CreateDirectory(this.photoPath);
            }
        }
        catch (Exception a)
        {
            MessageDialog.imd("FileSystem Error", a.Message, "Error");
        }

        // Runs last so that the group box and title are hidden and animated only after everything
        // else is set up.
        this.ApplyFadeEffects();
    }

    /// <summary>
    /// Lets the user pick the local folder for capture pictures; the chosen path goes into the
    /// read-only path box.
    /// </summary>
    private void btBrowseCapturePicFile_Click(object a, EventArgs b)
    {
        this.Cursor = Cursors.WaitCursor;

        FolderBrowserDialog foo = this.folderBrowserDialog;

        // Collapses the doubled separators in photoPath so the dialog receives an ordinary path,
        // for example a "\\\\" pair in code becoming a single backslash.
        foo.SelectedPath = this.photoPath.Replace("\\\\", "\\");

        // Show dialog.
        DialogResult pe = this.folderBrowserDialog.ShowDialog();

        // Get result.
        if (pe == DialogResult.OK)
        {
            // On Cancel the path box keeps its previous value.
            this.tbCapturePicPath.Text = this.folderBrowserDialog.SelectedPath;
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Downloads the device's capture pictures for the typed time interval into the folder shown in
    /// the path box.
    /// </summary>
    private void btGetCapturePics_Click(object a, EventArgs b)
    {
        // Checks run in order: connection, local path, start time, end time, then the format of
        // each time. The first check that fails shows its own message and stops the handler.
        try
        {
            if (!ConnectionForm.GetLastConnectStatus())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            if (this.tbCapturePicPath.Text.Trim() == "")
            {
                MessageDialog.imd("File required", "Please input the 'Capture File Local Path' first!", "Alert");
                return;
            }

            if (this.tbStartTime.Text.Trim() == "")
            {
                MessageDialog.imd("Alert", "Please input the Start Date first!", "Alert");
                return;
            }

            if (this.tbEndTime.Text.Trim() == "")
            {
                MessageDialog.imd("Alert", "Please input the End Date first!", "Alert");
                return;
            }

            try
            {
                // The parsed value is discarded; ParseExact is used only as a format check. With
                // the invariant culture, "2-1-1 1:1:1" is rejected because every field must have
                // its full width.
                DateTime.ParseExact(this.tbStartTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch
            {
                MessageDialog.imd("Alert", "Start Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
                return;
            }

            try
            {
                DateTime.ParseExact(this.tbEndTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch
            {
                MessageDialog.imd("Alert", "End Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
                return;
            }

            // Receives the device's last error code when the call returns false.
            int num = 0;
            this.Cursor = Cursors.WaitCursor;

            if (ConnectionForm.GetSdkKind() == "C++")
            {
                if (ConnectionForm.GetSerialDevice().GetCapturePics(ConnectionForm.GetLastMachineNumber(), this.tbCapturePicPath.Text.Trim(), this.tbStartTime.Text.ToString(), this.tbEndTime.Text.ToString()))
                {
                    this.Cursor = Cursors.Default;
                    // The success text names photoPath, not the folder chosen in tbCapturePicPath.
                    MessageDialog.imd("Success", "Captures of the selected Date Time interval saved in the path '" + this.photoPath + "'", "Success");
                }
                else
                {
                    ConnectionForm.GetSerialDevice().GetLastError(ref num);
                    this.Cursor = Cursors.Default;
                    MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
                }
            }
            else if (ConnectionForm.GetNetDevice().GetCapturePics(ConnectionForm.GetLastMachineNumber(), this.tbCapturePicPath.Text.Trim(), this.tbStartTime.Text.ToString(), this.tbEndTime.Text.ToString()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Captures of the selected Date Time interval saved in the path '" + this.photoPath + "'", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref num);
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }
        catch (Exception exception)
        {
            // The cursor is reset before the message so it does not stay busy while the dialog is
            // open.
            this.Cursor = Cursors.Default;
            MessageDialog.imd("GetCapturePics Error", exception.Message, "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Deletes capture pictures on the device for the typed time interval. Unlike the download, it
    /// needs no local folder.
    /// </summary>
    private void btDelCapturePics_Click(object a, EventArgs b)
    {
        // Validation mirrors the download handler, minus the path check, and is not wrapped in a
        // try block.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (this.tbStartTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the Start Date first!", "Alert");
            return;
        }

        if (this.tbEndTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the End Date first!", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbStartTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "Start Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbEndTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "End Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        // The same time strings that passed the format check are sent to the device as typed.
        int num = 0;
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().DelCapturePics(ConnectionForm.GetLastMachineNumber(), this.tbStartTime.Text.ToString(), this.tbEndTime.Text.ToString()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Success Deleting Capture Pics on Device in the selected Date Time interval!", "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref num);
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().DelCapturePics(ConnectionForm.GetLastMachineNumber(), this.tbStartTime.Text.ToString(), this.tbEndTime.Text.ToString()))
        {
            this.Cursor = Cursors.Default;
            // This branch builds its messages from StringTable entries instead of inline literals.
            MessageDialog.imd(StringTable.GetString189(), StringTable.CachedText3523(), StringTable.GetString189());
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref num);
            this.Cursor = Cursors.Default;
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Downloads one photo by name, saves it under photoPath and shows it in the photo box. With
    /// ALL checked, it hands off to GetAllPhotosByName instead.
    /// </summary>
    private void btGetPhotoByName_Click(object a, EventArgs b)
    {
        try
        {
            if (!ConnectionForm.GetLastConnectStatus())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // The ALL path skips the single-name format checks below and uses every entry in the
            // name list.
            if (this.cbGetPhotoByNameAll.Checked)
            {
                this.GetAllPhotosByName();
                return;
            }

            if (this.cbPhotoName.Text.Trim() == "")
            {
                MessageDialog.imd("Alert", "Please input the Photo Name first!", "Alert");
                return;
            }

            // Names containing a dash must be 16 to 24 characters long; for example,
            // "12345678901234-5" has 16 and passes.
            if (this.cbPhotoName.Text.Trim().Length < 16 || this.cbPhotoName.Text.Trim().Length > 24)
            {
                if (this.cbPhotoName.Text.Trim().Contains("-"))
                {
                    MessageDialog.imd("Alert", "The Photo Name for Pass Picture must have the Format: YYYYMMDDHHMMSS-N where N is UserID.", "Alert");
                    return;
                }
            }

            // Names without a dash must be exactly 14 characters long, such as "12345678901234".
            // Together with the check above, this is the full set of accepted shapes.
            if (this.cbPhotoName.Text.Trim().Length != 14 && !this.cbPhotoName.Text.Trim().Contains("-"))
            {
                MessageDialog.imd("Alert", "The Photo Name must be length = 14 for Bad Picture (Format: YYYYMMDDHHMMSS).", "Alert");
                return;
            }

            int num = 0;
            // The device is asked for the name with ".jpg" appended, and the same string becomes
            // the local file name.
            string text = this.cbPhotoName.Text.Trim() + ".jpg";
            // Fixed receive buffer of 61440 bytes, which is 60 KiB; num2 receives how many of
            // those bytes hold the image.
            byte[] array = new byte[61440];
            int num2 = 0;
            Bitmap picture = null;
            this.Cursor = Cursors.WaitCursor;

            if (ConnectionForm.GetSdkKind() == "C++")
            {
                // The serial interface is given a reference to the first byte of the buffer rather
                // than the array itself.
                if (ConnectionForm.GetSerialDevice().GetPhotoByName(ConnectionForm.GetLastMachineNumber(), text, out array[0], out num2))
                {
                    string text2 = "BadPic\\";

                    // Wraps only the first num2 bytes, so the stream and the saved file hold
                    // exactly the returned image data.
                    using (MemoryStream memoryStream = new MemoryStream(array, 0, num2))
                    {
                        // Constructing the Bitmap acts as the decode check: bytes that are not a
                        // valid image throw, and the outer catch reports the error without saving
                        // a file.
                        using (Bitmap image = new Bitmap(memoryStream))
                        {
                            if (image != null)
                            {
                                if (text.Contains("-"))
                                {
                                    text2 = "PassPic\\";
                                }

                                // The subfolder is chosen by the dash in the name, with BadPic as
                                // the default. An existing file of that name is replaced.
                                Directory.CreateDirectory(this.photoPath + text2);
                                FileStream fileStream = new FileStream(this.photoPath + text2 + text, FileMode.Create);
                                // Writes the whole stream buffer regardless of how far the Bitmap
                                // read it, so the saved file is byte-for-byte what the device
                                // returned.
                                memoryStream.WriteTo(fileStream);
                                fileStream.Close();
                                // Makes an independent copy for the photo box, because the decoded
                                // image and its stream are disposed when the using blocks end.
                                picture = new Bitmap(image);
                                this.pbUserPhoto.Image = picture;
                            }
                        }
                    }

                    this.Cursor = Cursors.Default;
                    MessageDialog.imd("Success", "GetPhotoByName. Photo Name: " + text.ToString() + ", Photo Size: " + num2.ToString() + ".\n\nPhoto saved in the path '" + this.photoPath + text2 + text + "'", "Success");
                }
                else
                {
                    ConnectionForm.GetSerialDevice().GetLastError(ref num);
                    // Clears the photo box on failure so an earlier photo is not taken for the
                    // requested one.
                    this.pbUserPhoto.Image = null;
                    this.Cursor = Cursors.Default;
                    MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
                }
            }
            else if (ConnectionForm.GetNetDevice().GetPhotoByName(ConnectionForm.GetLastMachineNumber(), text, ref array, ref num2))
            {
                // Same save-and-show steps as the serial branch, with the buffer and size passed
                // by ref.
                string text2 = "BadPic\\";

                using (MemoryStream memoryStream = new MemoryStream(array, 0, num2))
                {
                    using (Bitmap image = new Bitmap(memoryStream))
                    {
                        if (image != null)
                        {
                            if (text.Contains("-"))
                            {
                                text2 = "PassPic\\";
                            }

                            Directory.CreateDirectory(this.photoPath + text2);
                            FileStream fileStream = new FileStream(this.photoPath + text2 + text, FileMode.Create);
                            memoryStream.WriteTo(fileStream);
                            fileStream.Close();
                            picture = new Bitmap(image);
                            this.pbUserPhoto.Image = picture;
                        }
                    }
                }

                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "GetPhotoByName. Photo Name: " + text.ToString() + ", Photo Size: " + num2.ToString() + ".\n\nPhoto saved in the path '" + this.photoPath + text2 + text + "'", "Success");
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref num);
                this.pbUserPhoto.Image = null;
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }
        catch (Exception exception)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("GetPhotoByName Error", exception.Message, "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Downloads every name currently in the photo-name list and saves each to BadPic or PassPic by
    /// the same dash rule. It shows no image and reports once at the end.
    /// </summary>
    private void GetAllPhotosByName()
    {
        // The typed text must not be empty, even though the loop reads only the list items. With
        // an empty list the loop does nothing, text2 stays empty, and the success message appears.
        if (this.cbPhotoName.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", StringTable.CachedText3524(), StringTable.GetString10());
            return;
        }

        try
        {
            int num = 0;
            int num2 = 0;
            string text = "";
            byte[] array;
            string text2 = "";
            // Set once any photo is saved; together with text2 it picks between full success,
            // partial success and total failure.
            bool flag = false;
            this.Cursor = Cursors.WaitCursor;

            for (int num3 = 0; num3 < this.cbPhotoName.Items.Count; num3++)
            {
                text = this.cbPhotoName.Items[num3].ToString().Trim() + ".jpg";
                // A fresh 61440-byte buffer per photo, so bytes left over from an earlier photo
                // cannot leak into the next.
                array = new byte[61440];

                if (ConnectionForm.GetSdkKind() == "C++")
                {
                    if (ConnectionForm.GetSerialDevice().GetPhotoByName(ConnectionForm.GetLastMachineNumber(), text, out array[0], out num2))
                    {
                        string text3 = "BadPic\\";

                        using (MemoryStream memoryStream = new MemoryStream(array, 0, num2))
                        {
                            using (Bitmap image = new Bitmap(memoryStream))
                            {
                                if (image != null)
                                {
                                    if (text.Contains("-"))
                                    {
                                        text3 = "PassPic\\";
                                    }

                                    Directory.CreateDirectory(this.photoPath + text3);
                                    FileStream fileStream = new FileStream(this.photoPath + text3 + text, FileMode.Create);
                                    memoryStream.WriteTo(fileStream);
                                    fileStream.Close();
                                    flag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        ConnectionForm.GetSerialDevice().GetLastError(ref num);
                        // A failure does not stop the loop. Each failed name and its error code
                        // add one line to text2.
                        text2 = text2 + "Error Getting: '" + text + "', ErrorCode = " + num.ToString() + "\n";
                    }
                }
                else
                {
                    if (ConnectionForm.GetNetDevice().GetPhotoByName(ConnectionForm.GetLastMachineNumber(), text, ref array, ref num2))
                    {
                        string text3 = "BadPic\\";

                        using (MemoryStream memoryStream = new MemoryStream(array, 0, num2))
                        {
                            using (Bitmap image = new Bitmap(memoryStream))
                            {
                                if (image != null)
                                {
                                    if (text.Contains("-"))
                                    {
                                        text3 = "PassPic\\";
                                    }

                                    Directory.CreateDirectory(this.photoPath + text3);
                                    FileStream fileStream = new FileStream(this.photoPath + text3 + text, FileMode.Create);
                                    memoryStream.WriteTo(fileStream);
                                    fileStream.Close();
                                    flag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        ConnectionForm.GetNetDevice().GetLastError(ref num);
                        text2 = text2 + "Error Getting: '" + text + "', ErrorCode = " + num.ToString() + "\n";
                    }
                }
            }

            this.Cursor = Cursors.Default;

            // An empty text2 means no call failed. Otherwise, flag tells whether at least one
            // photo was saved before the failures are listed.
            if (text2.Trim() == "")
            {
                MessageDialog.imd("Success", "Success getting ALL Photos By Name.\nPhotos saved in the path:\n'" + this.photoPath + "'\non subfolders 'BadPic' or/and 'PassPic'.", "Success");
            }
            else if (flag)
            {
                MessageDialog.imd("Success", "Success getting ALL Photos By Name.\nPhotos saved in the path:\n'" + this.photoPath + "'\non subfolders 'BadPic' or/and 'PassPic'.\n\nNOTE: Operation failed for some Photos:\n" + text2.Trim(), "Error");
            }
            else
            {
                MessageDialog.imd("Error", "Operation failed!\n" + text2.Trim(), "Error");
            }
        }
        catch (Exception exception)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Error Getting ALL PhotoByName", exception.Message, "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Asks the device for the photo names of all photos or of the typed interval and loads them
    /// into the photo-name list, whose first entry becomes the current text.
    /// </summary>
    private void btGetPhotoNamesByTime_Click(object a, EventArgs b)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        // Flag 2 only has a meaning for GetPhotoCount. Here it is forced to 1, which also raises
        // SelectedIndexChanged and enables the time boxes.
        if (this.cbGetPhotoMode.SelectedIndex == 2)
        {
            this.cbGetPhotoMode.SelectedIndex = 1;
        }

        // The time boxes are checked even for flag 0, when they are disabled and their values are
        // blanked below. The constructor defaults usually pass.
        if (this.tbStartTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the Start Date first!", "Alert");
            return;
        }

        if (this.tbEndTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the End Date first!", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbStartTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "Start Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbEndTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "End Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        int num = 0;
        string text = this.tbStartTime.Text.ToString();
        string text2 = this.tbEndTime.Text.ToString();
        string text3 = "";
        this.Cursor = Cursors.WaitCursor;

        // For flag 0 the device receives empty start and end strings.
        if (this.cbGetPhotoMode.SelectedIndex == 0)
        {
            text = "";
            text2 = "";
        }

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().GetPhotoNamesByTime(ConnectionForm.GetLastMachineNumber(), this.cbGetPhotoMode.SelectedIndex, text, text2, out text3))
            {
                this.cbPhotoName.Items.Clear();
                // Splits the device's reply into lines on '\n' and then each line into names on
                // '\t'.
                string[] lines = text3.Split(new char[] { '\n' });

                if (lines.Length > 0)
                {
                    if (lines.Length >= 1)
                    {
                        string[] names = lines[0].Split(new char[] { '\t' });

                        // The loop stops before the last field, so a line such as "a\tb\t" splits
                        // into "a", "b" and "" and adds only "a" and "b".
                        for (int i = 0; i < names.Length - 1; i++)
                        {
                            this.cbPhotoName.Items.Add(names[i]);
                        }

                        // Shows the first name even if the first line had no tab and so added
                        // nothing to the list.
                        this.cbPhotoName.Text = names[0];
                    }

                    // A second line is read only when there are exactly two lines; with three or
                    // more, only the first line is used.
                    if (lines.Length == 2)
                    {
                        string[] names = lines[1].Split(new char[] { '\t' });

                        for (int i = 0; i < names.Length - 1; i++)
                        {
                            this.cbPhotoName.Items.Add(names[i]);
                        }
                    }
                }

                string text4 = "0: All Photos";

                if (this.cbGetPhotoMode.Text.Trim() == "1")
                {
                    text4 = "1: Get Start/End Time Photos";
                }

                this.Cursor = Cursors.Default;
                // The count shown is the number of list items, not a number reported by the
                // device.
                MessageDialog.imd("Success", "GetPhotoNamesByTime. iFlag: " + text4 + "\nPhoto Name Count: " + this.cbPhotoName.Items.Count.ToString(), "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref num);
                // A failure empties the list and its text so an older list is not reused with
                // GetPhotoByName.
                this.cbPhotoName.Items.Clear();
                this.cbPhotoName.Text = "";
                this.Cursor = Cursors.Default;

                // Error code -2 is reported as "no data" rather than as a failure.
                if (num == -2)
                {
                    MessageDialog.imd("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
                }
                else
                {
                    MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
                }
            }
        }
        else if (ConnectionForm.GetNetDevice().GetPhotoNamesByTime(ConnectionForm.GetLastMachineNumber(), this.cbGetPhotoMode.SelectedIndex, text, text2, ref text3))
        {
            this.cbPhotoName.Items.Clear();
            string[] lines = text3.Split(new char[] { '\n' });

            if (lines.Length > 0)
            {
                if (lines.Length >= 1)
                {
                    string[] names = lines[0].Split(new char[] { '\t' });

                    for (int i = 0; i < names.Length - 1; i++)
                    {
                        this.cbPhotoName.Items.Add(names[i]);
                    }

                    this.cbPhotoName.Text = names[0];
                }

                if (lines.Length == 2)
                {
                    string[] names = lines[1].Split(new char[] { '\t' });

                    for (int i = 0; i < names.Length - 1; i++)
                    {
                        this.cbPhotoName.Items.Add(names[i]);
                    }
                }
            }

            string text4 = "0: All Photos";

            if (this.cbGetPhotoMode.Text.Trim() == "1")
            {
                text4 = "1: Get Start/End Time Photos";
            }

            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "GetPhotoNamesByTime. iFlag: " + text4 + "\nPhoto Name Count: " + this.cbPhotoName.Items.Count.ToString(), "Success");
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref num);
            this.cbPhotoName.Items.Clear();
            this.cbPhotoName.Text = "";
            this.Cursor = Cursors.Default;

            if (num == -2)
            {
                MessageDialog.imd("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
            }
            else
            {
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Deletes device photos: all of them for flag 0, or those in the typed interval for flag 1.
    /// Validation and the forcing of flag 2 match the name listing.
    /// </summary>
    private void btClearPhotoByTime_Click(object a, EventArgs b)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (this.cbGetPhotoMode.SelectedIndex == 2)
        {
            this.cbGetPhotoMode.SelectedIndex = 1;
        }

        if (this.tbStartTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the Start Date first!", "Alert");
            return;
        }

        if (this.tbEndTime.Text.Trim() == "")
        {
            MessageDialog.imd("Alert", "Please input the End Date first!", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbStartTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "Start Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        try
        {
            DateTime.ParseExact(this.tbEndTime.Text.Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        catch
        {
            MessageDialog.imd("Alert", "End Time must have Format: YYYY-MM-DD HH:MM:SS", "Alert");
            return;
        }

        int num = 0;
        string text = this.tbStartTime.Text.ToString();
        string text2 = this.tbEndTime.Text.ToString();
        this.Cursor = Cursors.WaitCursor;

        // As with the name listing, flag 0 sends empty times.
        if (this.cbGetPhotoMode.SelectedIndex == 0)
        {
            text = "";
            text2 = "";
        }

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().ClearPhotoByTime(ConnectionForm.GetLastMachineNumber(), this.cbGetPhotoMode.SelectedIndex, text, text2))
            {
                string text3 = "0: All Photos";

                if (this.cbGetPhotoMode.Text.Trim() == "1")
                {
                    text3 = "1: Get Start/End Time Photos";
                }

                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "ClearPhotoByTime. iFlag: " + text3, "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref num);
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().ClearPhotoByTime(ConnectionForm.GetLastMachineNumber(), this.cbGetPhotoMode.SelectedIndex, text, text2))
        {
            string text3 = "0: All Photos";

            if (this.cbGetPhotoMode.Text.Trim() == "1")
            {
                text3 = "1: Get Start/End Time Photos";
            }

            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "ClearPhotoByTime. iFlag: " + text3, "Success");
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref num);
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Asks the device how many photos it holds for the selected flag: 0 for all, 1 for pass and 2
    /// for bad. It needs no time values.
    /// </summary>
    private void btGetPhotoCount_Click(object a, EventArgs b)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        int num = 0;
        int num2 = 0;
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // The selected index is passed straight through as the flag, so index 2 is allowed
            // here, unlike in the time-based handlers.
            if (ConnectionForm.GetSerialDevice().GetPhotoCount(ConnectionForm.GetLastMachineNumber(), out num2, this.cbGetPhotoMode.SelectedIndex))
            {
                string text = "0: All Photos";

                if (this.cbGetPhotoMode.Text.Trim() == "1")
                {
                    text = "1: Pass Photos";
                }
                else if (this.cbGetPhotoMode.Text.Trim() == "2")
                {
                    text = "2: Bad Photos";
                }

                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "GetPhotoCount. iFlag: " + text + ", Photo Count: " + num2.ToString(), "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref num);
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().GetPhotoCount(ConnectionForm.GetLastMachineNumber(), ref num2, this.cbGetPhotoMode.SelectedIndex))
        {
            string text = "0: All Photos";

            if (this.cbGetPhotoMode.Text.Trim() == "1")
            {
                text = "1: Pass Photos";
            }
            else if (this.cbGetPhotoMode.Text.Trim() == "2")
            {
                text = "2: Bad Photos";
            }

            this.Cursor = Cursors.Default;
            MessageDialog.imd("Success", "GetPhotoCount. iFlag: " + text + ", Photo Count: " + num2.ToString(), "Success");
        }
        else
        {
            ConnectionForm.GetNetDevice().GetLastError(ref num);
            this.Cursor = Cursors.Default;
            MessageDialog.imd("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
        }

        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Closing the form leads to Dispose, which releases the designer components.
    /// </summary>
    private void btClose_Click(object a, EventArgs b)
    {
        this.Close();
    }

    /// <summary>
    /// Allows only control keys, digits and at most one dash in the photo name, which keeps typed
    /// names close to the digits or digits-dash-ID shape checked later.
    /// </summary>
    private void cbPhotoName_KeyPress(object a, KeyPressEventArgs b)
    {
        if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar) && b.KeyChar != '-')
        {
            b.Handled = true;
            return;
        }

        // Rejects a second dash; for example, typing "-" into "123-4" is ignored.
        if (this.cbPhotoName.Text.IndexOf('-') >= 0 && b.KeyChar == '-')
        {
            b.Handled = true;
        }
    }

    /// <summary>
    /// Lets only control keys and digits through to the flag combo.
    /// </summary>
    private void cbGetPhotoMode_KeyPress(object a, KeyPressEventArgs b)
    {
        if (!char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar))
        {
            b.Handled = true;
        }
    }

    /// <summary>
    /// Flag 0 ignores times, so the six time labels and boxes are disabled; any other flag enables
    /// them.
    /// </summary>
    private void cbGetPhotoMode_SelectedIndexChanged(object a, EventArgs b)
    {
        if (this.cbGetPhotoMode.SelectedIndex == 0)
        {
            this.lbStartTime.Enabled = false;
            this.tbStartTime.Enabled = false;
            this.lbStartTimeDesc.Enabled = false;
            this.lbEndTime.Enabled = false;
            this.tbEndTime.Enabled = false;
            this.lbEndTimeDesc.Enabled = false;
            return;
        }

        this.lbStartTime.Enabled = true;
        this.tbStartTime.Enabled = true;
        this.lbStartTimeDesc.Enabled = true;
        this.lbEndTime.Enabled = true;
        this.tbEndTime.Enabled = true;
        this.lbEndTimeDesc.Enabled = true;
    }

    /// <summary>
    /// Writes the selected capture mode to the device's CapturePic option as "0" to "3", in combo
    /// order, and confirms the mode by name.
    /// </summary>
    private void btSetDeviceCaptureMode_Click(object a, EventArgs b)
    {
        try
        {
            if (!ConnectionForm.GetLastConnectStatus())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
                return;
            }

            // Here the serial interface is chosen by comparing GetSdkKind with
            // StringTable.GetString0() instead of an inline literal.
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
            {
                if (this.cbCaptureMode.SelectedIndex == 0)
                {
                    ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), StringTable.CachedText3525(), "0");
                    MessageDialog.imd("Success", "Set Capture Mode to 'No Capture' successful!", "Success");
                }
                else if (this.cbCaptureMode.SelectedIndex == 1)
                {
                    ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "1");
                    MessageDialog.imd("Success", "Set Capture Mode to 'Capture' successful!", "Success");
                }
                else if (this.cbCaptureMode.SelectedIndex == 2)
                {
                    ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "2");
                    MessageDialog.imd("Success", "Set Capture Mode to 'Capture & Save' successful!", "Success");
                }
                else if (this.cbCaptureMode.SelectedIndex == 3)
                {
                    ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "3");
                    MessageDialog.imd("Success", "Set Capture Mode to 'Fail to Save' successful!", "Success");
                }
            }
            else if (this.cbCaptureMode.SelectedIndex == 0)
            {
                ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "0");
                MessageDialog.imd("Success", "Set Capture Mode to 'No Capture' successful!", "Success");
            }
            else if (this.cbCaptureMode.SelectedIndex == 1)
            {
                ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "1");
                MessageDialog.imd("Success", "Set Capture Mode to 'Capture' successful!", "Success");
            }
            else if (this.cbCaptureMode.SelectedIndex == 2)
            {
                ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "2");
                MessageDialog.imd("Success", "Set Capture Mode to 'Capture & Save' successful!", "Success");
            }
            else if (this.cbCaptureMode.SelectedIndex == 3)
            {
                ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), "CapturePic", "3");
                MessageDialog.imd("Success", "Set Capture Mode to 'Fail to Save' successful!", "Success");
            }
        }
        catch
        {
            MessageDialog.imd("Error", "Error in function SetSysOption using the key 'CapturePic'.", "Error");
        }
    }

    /// <summary>
    /// Hides the group box and title and hands each to its own FadeAnimator, configured by two kem
    /// calls before the control is passed in.
    /// </summary>
    private void ApplyFadeEffects()
    {
        // When MessageDialog.imc is false, the method returns at once and both controls stay
        // visible as the designer left them.
        if (!MessageDialog.imc)
        {
            return;
        }

        FadeAnimator groupFade = new FadeAnimator();
        groupFade.kem(BoxStyle.CreateFramed());
        groupFade.kem(0.06f);
        // The control is hidden before it is handed to the animator, which is then left to bring
        // it back.
        this.gbUserPhoto.Visible = false;
        groupFade.kem(this.gbUserPhoto, false, null);

        FadeAnimator titleFade = new FadeAnimator();
        titleFade.kem(BoxStyle.CreateVertical());
        titleFade.kem(0.06f);
        this.pbTitle.Visible = false;
        titleFade.kem(this.pbTitle, false, null);
    }
}
