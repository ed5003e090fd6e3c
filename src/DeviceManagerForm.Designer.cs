using System.Drawing;
using System.Windows.Forms;

partial class DeviceManagerForm
{
    System.ComponentModel.IContainer components = null;

    GroupBox groupBox1;
    TabControl tabControl;
    TabPage tabPage1;
    TabPage tabPage3;
    TabPage tabPage4;
    TabPage smsTabPage;
    TabPage userSmsTabPage;
    TabPage tabPage10;

    ListView uListView;
    ColumnHeader uColumnHeader1;
    ColumnHeader uColumnHeader2;
    ColumnHeader uColumnHeader3;
    ColumnHeader uColumnHeader4;
    ColumnHeader uColumnHeader5;
    ColumnHeader uColumnHeader6;
    ColumnHeader uColumnHeader7;
    ColumnHeader uColumnHeader8;
    Button SaveUsers;
    Button OpenUsers;
    Button usersExitButton;
    Label usersInfoLabel;
    Label usersHintLabel;
    PictureBox pictureBox3;

    ListView rListView;
    ColumnHeader rColumnHeader1;
    ColumnHeader rColumnHeader2;
    ColumnHeader rColumnHeader3;
    ColumnHeader rColumnHeader4;
    ColumnHeader rColumnHeader5;
    ColumnHeader rColumnHeader6;
    Button OpenLog;
    Button SaveLog;
    Button attExitButton;
    TextBox footerTextBox;
    TextBox headerTextBox;
    Label verifyValueLabel;
    Label verifyCaptionLabel;
    Label stateValueLabel;
    Label stateCaptionLabel;
    Label attHintLabel;
    Label attSpareLabel1;
    Label attSpareLabel2;
    Label attInfoLabel;

    ListView gListView;
    ColumnHeader gColumnHeader1;
    ColumnHeader gColumnHeader2;
    ColumnHeader gColumnHeader3;
    ColumnHeader gColumnHeader4;
    ColumnHeader gColumnHeader5;
    Button SaveTemplateButton;
    Button OpenTemplateButton;
    Button tmpExitButton;
    Label tmpInfoLabel;
    Label tmpHintLabel;
    PictureBox pictureBox5;

    ListView dListView;
    ColumnHeader dColumnHeader1;
    ColumnHeader dColumnHeader2;
    ColumnHeader dColumnHeader3;
    ColumnHeader dColumnHeader4;
    ColumnHeader dColumnHeader5;
    ColumnHeader dColumnHeader6;
    Button SaveSMS;
    Button OpenSMS;
    Button smsExitButton;
    Label smsInfoLabel;
    Label smsHintLabel;
    PictureBox pictureBox6;

    ListView pListView;
    ColumnHeader pColumnHeader1;
    ColumnHeader pColumnHeader2;
    Button SaveUserSMS;
    Button OpenUserSMS;
    Button userSmsExitButton;
    Label userSmsInfoLabel;
    Label userSmsHintLabel;
    PictureBox pictureBox7;

    ListView OperationLogListView;
    ColumnHeader opColumnHeader1;
    ColumnHeader opColumnHeader2;
    ColumnHeader opColumnHeader3;
    ColumnHeader opColumnHeader4;
    ColumnHeader opColumnHeader5;
    ColumnHeader opColumnHeader6;
    ColumnHeader opColumnHeader7;
    ColumnHeader opColumnHeader8;
    Button SaveOpLogButton;
    Button OpenOpLogButton;
    Label opLogHintLabel;
    Label opLogInfoLabel;
    Label operationCaptionLabel;
    Label operationValueLabel;
    Label info1CaptionLabel;
    Label info1ValueLabel;
    Label info2CaptionLabel;
    Label info2ValueLabel;
    Label info3CaptionLabel;
    Label info3ValueLabel;
    Label info4CaptionLabel;
    Label info4ValueLabel;

    OpenFileDialog UsersInfoDataFile;
    SaveFileDialog UsersInfoDataSaveFile;
    ToolTip toolTip1;
    PictureBox pictureBox1;

    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceManagerForm));
        this.groupBox1 = new GroupBox();
        this.tabControl = new TabControl();
        this.tabPage1 = new TabPage();
        this.usersHintLabel = new Label();
        this.pictureBox3 = new PictureBox();
        this.usersExitButton = new Button();
        this.usersInfoLabel = new Label();
        this.SaveUsers = new Button();
        this.OpenUsers = new Button();
        this.uListView = new ListView();
        this.uColumnHeader1 = new ColumnHeader();
        this.uColumnHeader2 = new ColumnHeader();
        this.uColumnHeader3 = new ColumnHeader();
        this.uColumnHeader4 = new ColumnHeader();
        this.uColumnHeader5 = new ColumnHeader();
        this.uColumnHeader6 = new ColumnHeader();
        this.uColumnHeader7 = new ColumnHeader();
        this.uColumnHeader8 = new ColumnHeader();
        this.tabPage3 = new TabPage();
        this.verifyValueLabel = new Label();
        this.verifyCaptionLabel = new Label();
        this.stateValueLabel = new Label();
        this.stateCaptionLabel = new Label();
        this.attHintLabel = new Label();
        this.attExitButton = new Button();
        this.attSpareLabel1 = new Label();
        this.attSpareLabel2 = new Label();
        this.attInfoLabel = new Label();
        this.footerTextBox = new TextBox();
        this.headerTextBox = new TextBox();
        this.OpenLog = new Button();
        this.SaveLog = new Button();
        this.rListView = new ListView();
        this.rColumnHeader1 = new ColumnHeader();
        this.rColumnHeader2 = new ColumnHeader();
        this.rColumnHeader3 = new ColumnHeader();
        this.rColumnHeader4 = new ColumnHeader();
        this.rColumnHeader5 = new ColumnHeader();
        this.rColumnHeader6 = new ColumnHeader();
        this.tabPage4 = new TabPage();
        this.tmpHintLabel = new Label();
        this.pictureBox5 = new PictureBox();
        this.tmpExitButton = new Button();
        this.tmpInfoLabel = new Label();
        this.SaveTemplateButton = new Button();
        this.OpenTemplateButton = new Button();
        this.gListView = new ListView();
        this.gColumnHeader1 = new ColumnHeader();
        this.gColumnHeader2 = new ColumnHeader();
        this.gColumnHeader3 = new ColumnHeader();
        this.gColumnHeader4 = new ColumnHeader();
        this.gColumnHeader5 = new ColumnHeader();
        this.smsTabPage = new TabPage();
        this.smsHintLabel = new Label();
        this.pictureBox6 = new PictureBox();
        this.smsExitButton = new Button();
        this.smsInfoLabel = new Label();
        this.SaveSMS = new Button();
        this.OpenSMS = new Button();
        this.dListView = new ListView();
        this.dColumnHeader1 = new ColumnHeader();
        this.dColumnHeader2 = new ColumnHeader();
        this.dColumnHeader3 = new ColumnHeader();
        this.dColumnHeader4 = new ColumnHeader();
        this.dColumnHeader5 = new ColumnHeader();
        this.dColumnHeader6 = new ColumnHeader();
        this.userSmsTabPage = new TabPage();
        this.userSmsHintLabel = new Label();
        this.pictureBox7 = new PictureBox();
        this.userSmsExitButton = new Button();
        this.userSmsInfoLabel = new Label();
        this.SaveUserSMS = new Button();
        this.OpenUserSMS = new Button();
        this.pListView = new ListView();
        this.pColumnHeader1 = new ColumnHeader();
        this.pColumnHeader2 = new ColumnHeader();
        this.tabPage10 = new TabPage();
        this.opLogHintLabel = new Label();
        this.info4ValueLabel = new Label();
        this.info4CaptionLabel = new Label();
        this.info3ValueLabel = new Label();
        this.info3CaptionLabel = new Label();
        this.info2ValueLabel = new Label();
        this.info2CaptionLabel = new Label();
        this.info1ValueLabel = new Label();
        this.info1CaptionLabel = new Label();
        this.operationValueLabel = new Label();
        this.operationCaptionLabel = new Label();
        this.opLogInfoLabel = new Label();
        this.OperationLogListView = new ListView();
        this.opColumnHeader1 = new ColumnHeader();
        this.opColumnHeader2 = new ColumnHeader();
        this.opColumnHeader3 = new ColumnHeader();
        this.opColumnHeader4 = new ColumnHeader();
        this.opColumnHeader5 = new ColumnHeader();
        this.opColumnHeader6 = new ColumnHeader();
        this.opColumnHeader7 = new ColumnHeader();
        this.opColumnHeader8 = new ColumnHeader();
        this.SaveOpLogButton = new Button();
        this.OpenOpLogButton = new Button();
        this.UsersInfoDataFile = new OpenFileDialog();
        this.UsersInfoDataSaveFile = new SaveFileDialog();
        this.toolTip1 = new ToolTip(this.components);
        this.pictureBox1 = new PictureBox();
        this.groupBox1.SuspendLayout();
        this.tabControl.SuspendLayout();
        this.tabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        this.tabPage3.SuspendLayout();
        this.tabPage4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
        this.smsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
        this.userSmsTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
        this.tabPage10.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.groupBox1.Controls.Add(this.tabControl);
        this.groupBox1.ForeColor = Color.MidnightBlue;
        this.groupBox1.Location = new Point(12, 34);
        this.groupBox1.Name = StringTable.GetString670();
        this.groupBox1.Size = new Size(713, 425);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringTable.GetString671();
        // 
        // tabControl
        // 
        this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.tabControl.Controls.Add(this.tabPage1);
        this.tabControl.Controls.Add(this.tabPage3);
        this.tabControl.Controls.Add(this.tabPage4);
        this.tabControl.Controls.Add(this.smsTabPage);
        this.tabControl.Controls.Add(this.userSmsTabPage);
        this.tabControl.Controls.Add(this.tabPage10);
        this.tabControl.Location = new Point(12, 21);
        this.tabControl.Name = StringTable.GetString672();
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new Size(688, 395);
        this.tabControl.TabIndex = 4;
        // 
        // tabPage1
        // 
        this.tabPage1.BackColor = Color.Transparent;
        this.tabPage1.Controls.Add(this.usersHintLabel);
        this.tabPage1.Controls.Add(this.pictureBox3);
        this.tabPage1.Controls.Add(this.usersExitButton);
        this.tabPage1.Controls.Add(this.usersInfoLabel);
        this.tabPage1.Controls.Add(this.SaveUsers);
        this.tabPage1.Controls.Add(this.OpenUsers);
        this.tabPage1.Controls.Add(this.uListView);
        this.tabPage1.Location = new Point(4, 22);
        this.tabPage1.Name = StringTable.GetString673();
        this.tabPage1.Padding = new Padding(3);
        this.tabPage1.Size = new Size(680, 369);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = StringTable.GetString1910();
        // 
        // usersHintLabel
        // 
        this.usersHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.usersHintLabel.ForeColor = Color.MidnightBlue;
        this.usersHintLabel.Location = new Point(6, 308);
        this.usersHintLabel.Name = StringTable.GetString675();
        this.usersHintLabel.Size = new Size(270, 30);
        this.usersHintLabel.TabIndex = 18;
        this.usersHintLabel.Text = StringTable.GetString676();
        // 
        // pictureBox3
        // 
        this.pictureBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.pictureBox3.Image = ((Image)(resources.GetObject(StringTable.GetString167())));
        this.pictureBox3.Location = new Point(432, 313);
        this.pictureBox3.Name = StringTable.GetString168();
        this.pictureBox3.Size = new Size(162, 50);
        this.pictureBox3.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pictureBox3.TabIndex = 16;
        this.pictureBox3.TabStop = false;
        // 
        // usersExitButton
        // 
        this.usersExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.usersExitButton.Font = new Font(StringTable.GetString73(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.usersExitButton.ForeColor = Color.Black;
        this.usersExitButton.Image = ((Image)(resources.GetObject(StringTable.GetString172())));
        this.usersExitButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.usersExitButton.Location = new Point(600, 341);
        this.usersExitButton.Name = StringTable.GetString173();
        this.usersExitButton.Size = new Size(75, 23);
        this.usersExitButton.TabIndex = 2;
        this.usersExitButton.Text = StringTable.GetString174();
        this.usersExitButton.TextAlign = ContentAlignment.MiddleRight;
        this.usersExitButton.UseVisualStyleBackColor = true;
        this.usersExitButton.Click += new System.EventHandler(this.ExitWindow);
        // 
        // usersInfoLabel
        // 
        this.usersInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.usersInfoLabel.AutoSize = true;
        this.usersInfoLabel.ForeColor = Color.MidnightBlue;
        this.usersInfoLabel.Location = new Point(6, 289);
        this.usersInfoLabel.Name = StringTable.GetString677();
        this.usersInfoLabel.Size = new Size(418, 13);
        this.usersInfoLabel.TabIndex = 10;
        this.usersInfoLabel.Text = StringTable.GetString1911();
        // 
        // SaveUsers
        // 
        this.SaveUsers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveUsers.ForeColor = Color.Black;
        this.SaveUsers.Location = new Point(144, 341);
        this.SaveUsers.Name = StringTable.GetString1912();
        this.SaveUsers.Size = new Size(132, 23);
        this.SaveUsers.TabIndex = 1;
        this.SaveUsers.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveUsers, StringTable.GetString1913());
        this.SaveUsers.UseVisualStyleBackColor = true;
        this.SaveUsers.Click += new System.EventHandler(this.ClickSaveUsers);
        // 
        // OpenUsers
        // 
        this.OpenUsers.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenUsers.ForeColor = Color.Black;
        this.OpenUsers.Location = new Point(6, 341);
        this.OpenUsers.Name = StringTable.GetString1914();
        this.OpenUsers.Size = new Size(132, 23);
        this.OpenUsers.TabIndex = 0;
        this.OpenUsers.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenUsers, StringTable.GetString1915());
        this.OpenUsers.UseVisualStyleBackColor = true;
        this.OpenUsers.Click += new System.EventHandler(this.ClickOpenUsers);
        // 
        // uListView
        // 
        this.uListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.uListView.Columns.AddRange(new ColumnHeader[] {
        this.uColumnHeader1,
        this.uColumnHeader2,
        this.uColumnHeader3,
        this.uColumnHeader4,
        this.uColumnHeader5,
        this.uColumnHeader6,
        this.uColumnHeader7,
        this.uColumnHeader8});
        this.uListView.ForeColor = Color.Black;
        this.uListView.FullRowSelect = true;
        this.uListView.Location = new Point(6, 6);
        this.uListView.MultiSelect = false;
        this.uListView.Name = StringTable.GetString1916();
        this.uListView.Size = new Size(669, 280);
        this.uListView.TabIndex = 0;
        this.uListView.UseCompatibleStateImageBehavior = false;
        this.uListView.View = View.Details;
        this.uListView.ColumnClick += new ColumnClickEventHandler(this.IntervalListViewSorter);
        this.uListView.MouseLeave += new System.EventHandler(this.OnULisAreaHover);
        this.uListView.MouseHover += new System.EventHandler(this.OnUListCountHover);
        // 
        // uColumnHeader1
        // 
        this.uColumnHeader1.Text = StringTable.GetString684();
        this.uColumnHeader1.Width = 64;
        // 
        // uColumnHeader2
        // 
        this.uColumnHeader2.Text = StringTable.GetString293();
        this.uColumnHeader2.Width = 140;
        // 
        // uColumnHeader3
        // 
        this.uColumnHeader3.Text = StringTable.GetString162();
        this.uColumnHeader3.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader3.Width = 90;
        // 
        // uColumnHeader4
        // 
        this.uColumnHeader4.Text = StringTable.GetString685();
        this.uColumnHeader4.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader4.Width = 54;
        // 
        // uColumnHeader5
        // 
        this.uColumnHeader5.Text = StringTable.GetString291();
        this.uColumnHeader5.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader5.Width = 70;
        // 
        // uColumnHeader6
        // 
        this.uColumnHeader6.Text = StringTable.GetString686();
        this.uColumnHeader6.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader6.Width = 50;
        // 
        // uColumnHeader7
        // 
        this.uColumnHeader7.Text = StringTable.GetString687();
        this.uColumnHeader7.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader7.Width = 120;
        // 
        // uColumnHeader8
        // 
        this.uColumnHeader8.Text = StringTable.GetString688();
        this.uColumnHeader8.TextAlign = HorizontalAlignment.Right;
        this.uColumnHeader8.Width = 70;
        // 
        // tabPage3
        // 
        this.tabPage3.BackColor = Color.Transparent;
        this.tabPage3.Controls.Add(this.verifyValueLabel);
        this.tabPage3.Controls.Add(this.verifyCaptionLabel);
        this.tabPage3.Controls.Add(this.stateValueLabel);
        this.tabPage3.Controls.Add(this.stateCaptionLabel);
        this.tabPage3.Controls.Add(this.attHintLabel);
        this.tabPage3.Controls.Add(this.attExitButton);
        this.tabPage3.Controls.Add(this.attSpareLabel1);
        this.tabPage3.Controls.Add(this.attSpareLabel2);
        this.tabPage3.Controls.Add(this.attInfoLabel);
        this.tabPage3.Controls.Add(this.footerTextBox);
        this.tabPage3.Controls.Add(this.headerTextBox);
        this.tabPage3.Controls.Add(this.OpenLog);
        this.tabPage3.Controls.Add(this.SaveLog);
        this.tabPage3.Controls.Add(this.rListView);
        this.tabPage3.Location = new Point(4, 22);
        this.tabPage3.Name = StringTable.GetString689();
        this.tabPage3.Size = new Size(680, 369);
        this.tabPage3.TabIndex = 3;
        this.tabPage3.Text = StringTable.GetString1917();
        // 
        // verifyValueLabel
        // 
        this.verifyValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.verifyValueLabel.AutoSize = true;
        this.verifyValueLabel.ForeColor = Color.Black;
        this.verifyValueLabel.Location = new Point(370, 344);
        this.verifyValueLabel.Name = StringTable.GetString691();
        this.verifyValueLabel.Size = new Size(0, 13);
        this.verifyValueLabel.TabIndex = 49;
        this.verifyValueLabel.UseMnemonic = false;
        // 
        // verifyCaptionLabel
        // 
        this.verifyCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.verifyCaptionLabel.AutoSize = true;
        this.verifyCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.verifyCaptionLabel.ForeColor = Color.MidnightBlue;
        this.verifyCaptionLabel.Location = new Point(282, 344);
        this.verifyCaptionLabel.Name = StringTable.GetString692();
        this.verifyCaptionLabel.Size = new Size(78, 13);
        this.verifyCaptionLabel.TabIndex = 48;
        this.verifyCaptionLabel.Text = StringTable.GetString693();
        // 
        // stateValueLabel
        // 
        this.stateValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.stateValueLabel.AutoSize = true;
        this.stateValueLabel.ForeColor = Color.Black;
        this.stateValueLabel.Location = new Point(370, 325);
        this.stateValueLabel.Name = StringTable.GetString694();
        this.stateValueLabel.Size = new Size(0, 13);
        this.stateValueLabel.TabIndex = 47;
        this.stateValueLabel.UseMnemonic = false;
        // 
        // stateCaptionLabel
        // 
        this.stateCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.stateCaptionLabel.AutoSize = true;
        this.stateCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.stateCaptionLabel.ForeColor = Color.MidnightBlue;
        this.stateCaptionLabel.Location = new Point(282, 325);
        this.stateCaptionLabel.Name = StringTable.GetString695();
        this.stateCaptionLabel.Size = new Size(83, 13);
        this.stateCaptionLabel.TabIndex = 46;
        this.stateCaptionLabel.Text = StringTable.GetString696();
        // 
        // attHintLabel
        // 
        this.attHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.attHintLabel.ForeColor = Color.MidnightBlue;
        this.attHintLabel.Location = new Point(6, 308);
        this.attHintLabel.Name = StringTable.GetString697();
        this.attHintLabel.Size = new Size(256, 30);
        this.attHintLabel.TabIndex = 30;
        this.attHintLabel.Text = StringTable.GetString698();
        // 
        // attExitButton
        // 
        this.attExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.attExitButton.Font = new Font(StringTable.GetString73(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.attExitButton.ForeColor = Color.Black;
        this.attExitButton.Image = ((Image)(resources.GetObject(StringTable.GetString699())));
        this.attExitButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.attExitButton.Location = new Point(600, 341);
        this.attExitButton.Name = StringTable.GetString700();
        this.attExitButton.Size = new Size(75, 23);
        this.attExitButton.TabIndex = 4;
        this.attExitButton.Text = StringTable.GetString174();
        this.attExitButton.TextAlign = ContentAlignment.MiddleRight;
        this.attExitButton.UseVisualStyleBackColor = true;
        this.attExitButton.Click += new System.EventHandler(this.ExitWindow);
        // 
        // attSpareLabel1
        // 
        this.attSpareLabel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.attSpareLabel1.AutoSize = true;
        this.attSpareLabel1.ForeColor = Color.Black;
        this.attSpareLabel1.Location = new Point(584, 324);
        this.attSpareLabel1.Name = StringTable.GetString1918();
        this.attSpareLabel1.Size = new Size(59, 13);
        this.attSpareLabel1.TabIndex = 27;
        this.attSpareLabel1.Text = StringTable.GetString1919();
        this.attSpareLabel1.Visible = false;
        // 
        // attSpareLabel2
        // 
        this.attSpareLabel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.attSpareLabel2.AutoSize = true;
        this.attSpareLabel2.ForeColor = Color.Black;
        this.attSpareLabel2.Location = new Point(569, 299);
        this.attSpareLabel2.Name = StringTable.GetString1920();
        this.attSpareLabel2.Size = new Size(73, 13);
        this.attSpareLabel2.TabIndex = 26;
        this.attSpareLabel2.Text = StringTable.GetString1921();
        this.attSpareLabel2.Visible = false;
        // 
        // attInfoLabel
        // 
        this.attInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.attInfoLabel.AutoSize = true;
        this.attInfoLabel.ForeColor = Color.MidnightBlue;
        this.attInfoLabel.Location = new Point(6, 289);
        this.attInfoLabel.Name = StringTable.GetString701();
        this.attInfoLabel.Size = new Size(486, 13);
        this.attInfoLabel.TabIndex = 25;
        this.attInfoLabel.Text = StringTable.GetString1922();
        // 
        // footerTextBox
        // 
        this.footerTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.footerTextBox.Location = new Point(645, 318);
        this.footerTextBox.Name = StringTable.GetString1923();
        this.footerTextBox.ReadOnly = true;
        this.footerTextBox.Size = new Size(30, 20);
        this.footerTextBox.TabIndex = 3;
        this.footerTextBox.Visible = false;
        // 
        // headerTextBox
        // 
        this.headerTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.headerTextBox.Location = new Point(645, 292);
        this.headerTextBox.Name = StringTable.GetString1924();
        this.headerTextBox.ReadOnly = true;
        this.headerTextBox.Size = new Size(30, 20);
        this.headerTextBox.TabIndex = 2;
        this.headerTextBox.Visible = false;
        // 
        // OpenLog
        // 
        this.OpenLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenLog.ForeColor = Color.Black;
        this.OpenLog.Location = new Point(6, 341);
        this.OpenLog.Name = StringTable.GetString1925();
        this.OpenLog.Size = new Size(132, 23);
        this.OpenLog.TabIndex = 0;
        this.OpenLog.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenLog, StringTable.GetString1926());
        this.OpenLog.UseVisualStyleBackColor = true;
        this.OpenLog.Click += new System.EventHandler(this.ClickOpenAttendLog);
        // 
        // SaveLog
        // 
        this.SaveLog.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveLog.ForeColor = Color.Black;
        this.SaveLog.Location = new Point(144, 341);
        this.SaveLog.Name = StringTable.GetString1927();
        this.SaveLog.Size = new Size(132, 23);
        this.SaveLog.TabIndex = 1;
        this.SaveLog.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveLog, StringTable.GetString1928());
        this.SaveLog.UseVisualStyleBackColor = true;
        this.SaveLog.Click += new System.EventHandler(this.ClickSaveAttendLog);
        // 
        // rListView
        // 
        this.rListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.rListView.Columns.AddRange(new ColumnHeader[] {
        this.rColumnHeader1,
        this.rColumnHeader2,
        this.rColumnHeader3,
        this.rColumnHeader4,
        this.rColumnHeader5,
        this.rColumnHeader6});
        this.rListView.ForeColor = Color.Black;
        this.rListView.FullRowSelect = true;
        this.rListView.Location = new Point(6, 6);
        this.rListView.MultiSelect = false;
        this.rListView.Name = StringTable.GetString1929();
        this.rListView.Size = new Size(669, 280);
        this.rListView.TabIndex = 1;
        this.rListView.UseCompatibleStateImageBehavior = false;
        this.rListView.View = View.Details;
        this.rListView.ColumnClick += new ColumnClickEventHandler(this.ColumnClick2);
        this.rListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OnAttLogSelected);
        this.rListView.MouseLeave += new System.EventHandler(this.AttLogLeave);
        this.rListView.MouseHover += new System.EventHandler(this.AttLogCountHover);
        // 
        // rColumnHeader1
        // 
        this.rColumnHeader1.Text = StringTable.GetString688();
        this.rColumnHeader1.Width = 100;
        // 
        // rColumnHeader2
        // 
        this.rColumnHeader2.Text = StringTable.GetString704();
        this.rColumnHeader2.Width = 160;
        // 
        // rColumnHeader3
        // 
        this.rColumnHeader3.Text = StringTable.GetString705();
        this.rColumnHeader3.TextAlign = HorizontalAlignment.Right;
        this.rColumnHeader3.Width = 80;
        // 
        // rColumnHeader4
        // 
        this.rColumnHeader4.Text = StringTable.GetString706();
        this.rColumnHeader4.TextAlign = HorizontalAlignment.Right;
        this.rColumnHeader4.Width = 80;
        // 
        // rColumnHeader5
        // 
        this.rColumnHeader5.Text = StringTable.GetString166();
        this.rColumnHeader5.TextAlign = HorizontalAlignment.Right;
        this.rColumnHeader5.Width = 80;
        // 
        // rColumnHeader6
        // 
        this.rColumnHeader6.Text = StringTable.GetString707();
        this.rColumnHeader6.TextAlign = HorizontalAlignment.Right;
        this.rColumnHeader6.Width = 100;
        // 
        // tabPage4
        // 
        this.tabPage4.BackColor = Color.Transparent;
        this.tabPage4.Controls.Add(this.tmpHintLabel);
        this.tabPage4.Controls.Add(this.pictureBox5);
        this.tabPage4.Controls.Add(this.tmpExitButton);
        this.tabPage4.Controls.Add(this.tmpInfoLabel);
        this.tabPage4.Controls.Add(this.SaveTemplateButton);
        this.tabPage4.Controls.Add(this.OpenTemplateButton);
        this.tabPage4.Controls.Add(this.gListView);
        this.tabPage4.Location = new Point(4, 22);
        this.tabPage4.Name = StringTable.GetString712();
        this.tabPage4.Size = new Size(680, 369);
        this.tabPage4.TabIndex = 2;
        this.tabPage4.Text = StringTable.GetString1930();
        // 
        // tmpHintLabel
        // 
        this.tmpHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.tmpHintLabel.ForeColor = Color.MidnightBlue;
        this.tmpHintLabel.Location = new Point(6, 308);
        this.tmpHintLabel.Name = StringTable.GetString714();
        this.tmpHintLabel.Size = new Size(280, 30);
        this.tmpHintLabel.TabIndex = 32;
        this.tmpHintLabel.Text = StringTable.GetString715();
        // 
        // pictureBox5
        // 
        this.pictureBox5.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.pictureBox5.Image = ((Image)(resources.GetObject(StringTable.GetString716())));
        this.pictureBox5.Location = new Point(378, 314);
        this.pictureBox5.Name = StringTable.GetString717();
        this.pictureBox5.Size = new Size(162, 50);
        this.pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pictureBox5.TabIndex = 30;
        this.pictureBox5.TabStop = false;
        // 
        // tmpExitButton
        // 
        this.tmpExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.tmpExitButton.Font = new Font(StringTable.GetString73(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.tmpExitButton.ForeColor = Color.Black;
        this.tmpExitButton.Image = ((Image)(resources.GetObject(StringTable.GetString718())));
        this.tmpExitButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.tmpExitButton.Location = new Point(600, 341);
        this.tmpExitButton.Name = StringTable.GetString719();
        this.tmpExitButton.Size = new Size(75, 23);
        this.tmpExitButton.TabIndex = 2;
        this.tmpExitButton.Text = StringTable.GetString174();
        this.tmpExitButton.TextAlign = ContentAlignment.MiddleRight;
        this.tmpExitButton.UseVisualStyleBackColor = true;
        this.tmpExitButton.Click += new System.EventHandler(this.ExitWindow);
        // 
        // tmpInfoLabel
        // 
        this.tmpInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.tmpInfoLabel.AutoSize = true;
        this.tmpInfoLabel.ForeColor = Color.MidnightBlue;
        this.tmpInfoLabel.Location = new Point(6, 289);
        this.tmpInfoLabel.Name = StringTable.GetString720();
        this.tmpInfoLabel.Size = new Size(449, 13);
        this.tmpInfoLabel.TabIndex = 27;
        this.tmpInfoLabel.Text = StringTable.GetString721();
        // 
        // SaveTemplateButton
        // 
        this.SaveTemplateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveTemplateButton.ForeColor = Color.Black;
        this.SaveTemplateButton.Location = new Point(144, 341);
        this.SaveTemplateButton.Name = StringTable.CachedText722();
        this.SaveTemplateButton.Size = new Size(132, 23);
        this.SaveTemplateButton.TabIndex = 1;
        this.SaveTemplateButton.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveTemplateButton, StringTable.CachedText723());
        this.SaveTemplateButton.UseVisualStyleBackColor = true;
        this.SaveTemplateButton.Click += new System.EventHandler(this.ClickSaveTemplate);
        // 
        // OpenTemplateButton
        // 
        this.OpenTemplateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenTemplateButton.ForeColor = Color.Black;
        this.OpenTemplateButton.Location = new Point(6, 341);
        this.OpenTemplateButton.Name = StringTable.CachedText724();
        this.OpenTemplateButton.Size = new Size(132, 23);
        this.OpenTemplateButton.TabIndex = 0;
        this.OpenTemplateButton.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenTemplateButton, StringTable.CachedText725());
        this.OpenTemplateButton.UseVisualStyleBackColor = true;
        this.OpenTemplateButton.Click += new System.EventHandler(this.ClickOpenTemplate);
        // 
        // gListView
        // 
        this.gListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.gListView.Columns.AddRange(new ColumnHeader[] {
        this.gColumnHeader1,
        this.gColumnHeader2,
        this.gColumnHeader3,
        this.gColumnHeader4,
        this.gColumnHeader5});
        this.gListView.ForeColor = Color.Black;
        this.gListView.FullRowSelect = true;
        this.gListView.Location = new Point(6, 6);
        this.gListView.MultiSelect = false;
        this.gListView.Name = StringTable.CachedText726();
        this.gListView.Size = new Size(669, 280);
        this.gListView.TabIndex = 1;
        this.gListView.UseCompatibleStateImageBehavior = false;
        this.gListView.View = View.Details;
        this.gListView.ColumnClick += new ColumnClickEventHandler(this.ColumnClickTemplate);
        this.gListView.MouseLeave += new System.EventHandler(this.FPTmpLeaveListView);
        this.gListView.MouseHover += new System.EventHandler(this.FPTmpMouseHover);
        // 
        // gColumnHeader1
        // 
        this.gColumnHeader1.Text = StringTable.GetString270();
        this.gColumnHeader1.Width = 53;
        // 
        // gColumnHeader2
        // 
        this.gColumnHeader2.Text = StringTable.GetString688();
        this.gColumnHeader2.Width = 45;
        // 
        // gColumnHeader3
        // 
        this.gColumnHeader3.Text = StringTable.CachedText727();
        this.gColumnHeader3.Width = 72;
        // 
        // gColumnHeader4
        // 
        this.gColumnHeader4.Text = StringTable.CachedText728();
        this.gColumnHeader4.Width = 87;
        // 
        // gColumnHeader5
        // 
        this.gColumnHeader5.Text = StringTable.CachedText729();
        this.gColumnHeader5.Width = 400;
        // 
        // smsTabPage
        // 
        this.smsTabPage.BackColor = Color.Transparent;
        this.smsTabPage.Controls.Add(this.smsHintLabel);
        this.smsTabPage.Controls.Add(this.pictureBox6);
        this.smsTabPage.Controls.Add(this.smsExitButton);
        this.smsTabPage.Controls.Add(this.smsInfoLabel);
        this.smsTabPage.Controls.Add(this.SaveSMS);
        this.smsTabPage.Controls.Add(this.OpenSMS);
        this.smsTabPage.Controls.Add(this.dListView);
        this.smsTabPage.Location = new Point(4, 22);
        this.smsTabPage.Name = StringTable.GetString1219();
        this.smsTabPage.Size = new Size(680, 369);
        this.smsTabPage.TabIndex = 7;
        this.smsTabPage.Text = StringTable.GetString1931();
        // 
        // smsHintLabel
        // 
        this.smsHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.smsHintLabel.ForeColor = Color.MidnightBlue;
        this.smsHintLabel.Location = new Point(6, 308);
        this.smsHintLabel.Name = StringTable.GetString1221();
        this.smsHintLabel.Size = new Size(270, 30);
        this.smsHintLabel.TabIndex = 59;
        this.smsHintLabel.Text = StringTable.GetString1222();
        // 
        // pictureBox6
        // 
        this.pictureBox6.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.pictureBox6.Image = ((Image)(resources.GetObject(StringTable.CachedText734())));
        this.pictureBox6.Location = new Point(378, 314);
        this.pictureBox6.Name = StringTable.CachedText735();
        this.pictureBox6.Size = new Size(162, 50);
        this.pictureBox6.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pictureBox6.TabIndex = 34;
        this.pictureBox6.TabStop = false;
        // 
        // smsExitButton
        // 
        this.smsExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.smsExitButton.Font = new Font(StringTable.GetString73(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.smsExitButton.ForeColor = Color.Black;
        this.smsExitButton.Image = ((Image)(resources.GetObject(StringTable.CachedText736())));
        this.smsExitButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.smsExitButton.Location = new Point(600, 341);
        this.smsExitButton.Name = StringTable.CachedText737();
        this.smsExitButton.Size = new Size(75, 23);
        this.smsExitButton.TabIndex = 2;
        this.smsExitButton.Text = StringTable.GetString174();
        this.smsExitButton.TextAlign = ContentAlignment.MiddleRight;
        this.smsExitButton.UseVisualStyleBackColor = true;
        this.smsExitButton.Click += new System.EventHandler(this.ExitWindow);
        // 
        // smsInfoLabel
        // 
        this.smsInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.smsInfoLabel.AutoSize = true;
        this.smsInfoLabel.ForeColor = Color.MidnightBlue;
        this.smsInfoLabel.Location = new Point(6, 289);
        this.smsInfoLabel.Name = StringTable.GetString1223();
        this.smsInfoLabel.Size = new Size(415, 13);
        this.smsInfoLabel.TabIndex = 32;
        this.smsInfoLabel.Text = StringTable.GetString1932();
        // 
        // SaveSMS
        // 
        this.SaveSMS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveSMS.ForeColor = Color.Black;
        this.SaveSMS.Location = new Point(144, 341);
        this.SaveSMS.Name = StringTable.GetString1933();
        this.SaveSMS.Size = new Size(132, 23);
        this.SaveSMS.TabIndex = 1;
        this.SaveSMS.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveSMS, StringTable.GetString1934());
        this.SaveSMS.UseVisualStyleBackColor = true;
        this.SaveSMS.Click += new System.EventHandler(this.ClickSaveSMS);
        // 
        // OpenSMS
        // 
        this.OpenSMS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenSMS.ForeColor = Color.Black;
        this.OpenSMS.Location = new Point(6, 341);
        this.OpenSMS.Name = StringTable.GetString1935();
        this.OpenSMS.Size = new Size(132, 23);
        this.OpenSMS.TabIndex = 0;
        this.OpenSMS.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenSMS, StringTable.GetString1936());
        this.OpenSMS.UseVisualStyleBackColor = true;
        this.OpenSMS.Click += new System.EventHandler(this.ClickOpenSMS);
        // 
        // dListView
        // 
        this.dListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.dListView.Columns.AddRange(new ColumnHeader[] {
        this.dColumnHeader1,
        this.dColumnHeader2,
        this.dColumnHeader3,
        this.dColumnHeader4,
        this.dColumnHeader5,
        this.dColumnHeader6});
        this.dListView.ForeColor = Color.Black;
        this.dListView.FullRowSelect = true;
        this.dListView.Location = new Point(6, 6);
        this.dListView.MultiSelect = false;
        this.dListView.Name = StringTable.GetString1937();
        this.dListView.Size = new Size(669, 280);
        this.dListView.TabIndex = 28;
        this.dListView.UseCompatibleStateImageBehavior = false;
        this.dListView.View = View.Details;
        this.dListView.ColumnClick += new ColumnClickEventHandler(this.ColumnClick1);
        this.dListView.MouseLeave += new System.EventHandler(this.SmsLeave);
        this.dListView.MouseHover += new System.EventHandler(this.SmsCountHover);
        // 
        // dColumnHeader1
        // 
        this.dColumnHeader1.Text = StringTable.GetString1230();
        this.dColumnHeader1.Width = 55;
        // 
        // dColumnHeader2
        // 
        this.dColumnHeader2.Text = StringTable.GetString1198();
        this.dColumnHeader2.Width = 50;
        // 
        // dColumnHeader3
        // 
        this.dColumnHeader3.Text = StringTable.GetString1231();
        this.dColumnHeader3.Width = 97;
        // 
        // dColumnHeader4
        // 
        this.dColumnHeader4.Text = StringTable.CachedText758();
        this.dColumnHeader4.Width = 82;
        // 
        // dColumnHeader5
        // 
        this.dColumnHeader5.Text = StringTable.LookupString1137();
        this.dColumnHeader5.Width = 139;
        // 
        // dColumnHeader6
        // 
        this.dColumnHeader6.Text = StringTable.GetString1232();
        this.dColumnHeader6.Width = 224;
        // 
        // userSmsTabPage
        // 
        this.userSmsTabPage.BackColor = Color.Transparent;
        this.userSmsTabPage.Controls.Add(this.userSmsHintLabel);
        this.userSmsTabPage.Controls.Add(this.pictureBox7);
        this.userSmsTabPage.Controls.Add(this.userSmsExitButton);
        this.userSmsTabPage.Controls.Add(this.userSmsInfoLabel);
        this.userSmsTabPage.Controls.Add(this.SaveUserSMS);
        this.userSmsTabPage.Controls.Add(this.OpenUserSMS);
        this.userSmsTabPage.Controls.Add(this.pListView);
        this.userSmsTabPage.Location = new Point(4, 22);
        this.userSmsTabPage.Name = StringTable.GetString1233();
        this.userSmsTabPage.Size = new Size(680, 369);
        this.userSmsTabPage.TabIndex = 9;
        this.userSmsTabPage.Text = StringTable.GetString1905();
        // 
        // userSmsHintLabel
        // 
        this.userSmsHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userSmsHintLabel.ForeColor = Color.MidnightBlue;
        this.userSmsHintLabel.Location = new Point(6, 308);
        this.userSmsHintLabel.Name = StringTable.GetString1235();
        this.userSmsHintLabel.Size = new Size(270, 26);
        this.userSmsHintLabel.TabIndex = 58;
        this.userSmsHintLabel.Text = StringTable.GetString1236();
        // 
        // pictureBox7
        // 
        this.pictureBox7.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.pictureBox7.Image = ((Image)(resources.GetObject(StringTable.CachedText750())));
        this.pictureBox7.Location = new Point(378, 314);
        this.pictureBox7.Name = StringTable.CachedText751();
        this.pictureBox7.Size = new Size(162, 50);
        this.pictureBox7.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pictureBox7.TabIndex = 38;
        this.pictureBox7.TabStop = false;
        // 
        // userSmsExitButton
        // 
        this.userSmsExitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.userSmsExitButton.Font = new Font(StringTable.GetString73(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.userSmsExitButton.ForeColor = Color.Black;
        this.userSmsExitButton.Image = ((Image)(resources.GetObject(StringTable.CachedText752())));
        this.userSmsExitButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.userSmsExitButton.Location = new Point(600, 341);
        this.userSmsExitButton.Name = StringTable.CachedText753();
        this.userSmsExitButton.Size = new Size(75, 23);
        this.userSmsExitButton.TabIndex = 2;
        this.userSmsExitButton.Text = StringTable.GetString174();
        this.userSmsExitButton.TextAlign = ContentAlignment.MiddleRight;
        this.userSmsExitButton.UseVisualStyleBackColor = true;
        this.userSmsExitButton.Click += new System.EventHandler(this.ExitWindow);
        // 
        // userSmsInfoLabel
        // 
        this.userSmsInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.userSmsInfoLabel.AutoSize = true;
        this.userSmsInfoLabel.ForeColor = Color.MidnightBlue;
        this.userSmsInfoLabel.Location = new Point(6, 289);
        this.userSmsInfoLabel.Name = StringTable.LookupString1191();
        this.userSmsInfoLabel.Size = new Size(389, 13);
        this.userSmsInfoLabel.TabIndex = 36;
        this.userSmsInfoLabel.Text = StringTable.LookupString1192();
        // 
        // SaveUserSMS
        // 
        this.SaveUserSMS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveUserSMS.ForeColor = Color.Black;
        this.SaveUserSMS.Location = new Point(144, 341);
        this.SaveUserSMS.Name = StringTable.LookupString1193();
        this.SaveUserSMS.Size = new Size(132, 23);
        this.SaveUserSMS.TabIndex = 1;
        this.SaveUserSMS.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveUserSMS, StringTable.LookupString1194());
        this.SaveUserSMS.UseVisualStyleBackColor = true;
        this.SaveUserSMS.Click += new System.EventHandler(this.ClickSaveUserSMS);
        // 
        // OpenUserSMS
        // 
        this.OpenUserSMS.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenUserSMS.ForeColor = Color.Black;
        this.OpenUserSMS.Location = new Point(6, 341);
        this.OpenUserSMS.Name = StringTable.LookupString1195();
        this.OpenUserSMS.Size = new Size(132, 23);
        this.OpenUserSMS.TabIndex = 0;
        this.OpenUserSMS.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenUserSMS, StringTable.LookupString1196());
        this.OpenUserSMS.UseVisualStyleBackColor = true;
        this.OpenUserSMS.Click += new System.EventHandler(this.ClickOpenUserSMS);
        // 
        // pListView
        // 
        this.pListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.pListView.Columns.AddRange(new ColumnHeader[] {
        this.pColumnHeader1,
        this.pColumnHeader2});
        this.pListView.ForeColor = Color.Black;
        this.pListView.FullRowSelect = true;
        this.pListView.Location = new Point(206, 6);
        this.pListView.MultiSelect = false;
        this.pListView.Name = StringTable.LookupString1197();
        this.pListView.Size = new Size(265, 280);
        this.pListView.TabIndex = 30;
        this.pListView.UseCompatibleStateImageBehavior = false;
        this.pListView.View = View.Details;
        this.pListView.ColumnClick += new ColumnClickEventHandler(this.ColumnClick3);
        this.pListView.MouseLeave += new System.EventHandler(this.OnRecodeMouseLeave);
        this.pListView.MouseHover += new System.EventHandler(this.OnRecodeMouseHover);
        // 
        // pColumnHeader1
        // 
        this.pColumnHeader1.Text = StringTable.GetString688();
        this.pColumnHeader1.Width = 120;
        // 
        // pColumnHeader2
        // 
        this.pColumnHeader2.Text = StringTable.GetString1198();
        // 
        // tabPage10
        // 
        this.tabPage10.BackColor = Color.Transparent;
        this.tabPage10.Controls.Add(this.opLogHintLabel);
        this.tabPage10.Controls.Add(this.info4ValueLabel);
        this.tabPage10.Controls.Add(this.info4CaptionLabel);
        this.tabPage10.Controls.Add(this.info3ValueLabel);
        this.tabPage10.Controls.Add(this.info3CaptionLabel);
        this.tabPage10.Controls.Add(this.info2ValueLabel);
        this.tabPage10.Controls.Add(this.info2CaptionLabel);
        this.tabPage10.Controls.Add(this.info1ValueLabel);
        this.tabPage10.Controls.Add(this.info1CaptionLabel);
        this.tabPage10.Controls.Add(this.operationValueLabel);
        this.tabPage10.Controls.Add(this.operationCaptionLabel);
        this.tabPage10.Controls.Add(this.opLogInfoLabel);
        this.tabPage10.Controls.Add(this.OperationLogListView);
        this.tabPage10.Controls.Add(this.SaveOpLogButton);
        this.tabPage10.Controls.Add(this.OpenOpLogButton);
        this.tabPage10.Location = new Point(4, 22);
        this.tabPage10.Name = StringTable.CachedText766();
        this.tabPage10.Size = new Size(680, 369);
        this.tabPage10.TabIndex = 10;
        this.tabPage10.Text = StringTable.GetString1906();
        // 
        // opLogHintLabel
        // 
        this.opLogHintLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogHintLabel.ForeColor = Color.MidnightBlue;
        this.opLogHintLabel.Location = new Point(6, 306);
        this.opLogHintLabel.Name = StringTable.CachedText768();
        this.opLogHintLabel.Size = new Size(266, 32);
        this.opLogHintLabel.TabIndex = 71;
        this.opLogHintLabel.Text = StringTable.GetString1907();
        // 
        // info4ValueLabel
        // 
        this.info4ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info4ValueLabel.AutoSize = true;
        this.info4ValueLabel.ForeColor = Color.Black;
        this.info4ValueLabel.Location = new Point(334, 349);
        this.info4ValueLabel.Name = StringTable.CachedText771();
        this.info4ValueLabel.Size = new Size(0, 13);
        this.info4ValueLabel.TabIndex = 70;
        this.info4ValueLabel.UseMnemonic = false;
        // 
        // info4CaptionLabel
        // 
        this.info4CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info4CaptionLabel.AutoSize = true;
        this.info4CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.info4CaptionLabel.ForeColor = Color.MidnightBlue;
        this.info4CaptionLabel.Location = new Point(278, 349);
        this.info4CaptionLabel.Name = StringTable.CachedText772();
        this.info4CaptionLabel.Size = new Size(57, 13);
        this.info4CaptionLabel.TabIndex = 69;
        this.info4CaptionLabel.Text = StringTable.CachedText773();
        // 
        // info3ValueLabel
        // 
        this.info3ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info3ValueLabel.AutoSize = true;
        this.info3ValueLabel.ForeColor = Color.Black;
        this.info3ValueLabel.Location = new Point(334, 332);
        this.info3ValueLabel.Name = StringTable.CachedText774();
        this.info3ValueLabel.Size = new Size(0, 13);
        this.info3ValueLabel.TabIndex = 68;
        this.info3ValueLabel.UseMnemonic = false;
        // 
        // info3CaptionLabel
        // 
        this.info3CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info3CaptionLabel.AutoSize = true;
        this.info3CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.info3CaptionLabel.ForeColor = Color.MidnightBlue;
        this.info3CaptionLabel.Location = new Point(278, 332);
        this.info3CaptionLabel.Name = StringTable.CachedText775();
        this.info3CaptionLabel.Size = new Size(57, 13);
        this.info3CaptionLabel.TabIndex = 67;
        this.info3CaptionLabel.Text = StringTable.CachedText776();
        // 
        // info2ValueLabel
        // 
        this.info2ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info2ValueLabel.AutoSize = true;
        this.info2ValueLabel.ForeColor = Color.Black;
        this.info2ValueLabel.Location = new Point(334, 313);
        this.info2ValueLabel.Name = StringTable.CachedText777();
        this.info2ValueLabel.Size = new Size(0, 13);
        this.info2ValueLabel.TabIndex = 66;
        this.info2ValueLabel.UseMnemonic = false;
        // 
        // info2CaptionLabel
        // 
        this.info2CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info2CaptionLabel.AutoSize = true;
        this.info2CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.info2CaptionLabel.ForeColor = Color.MidnightBlue;
        this.info2CaptionLabel.Location = new Point(278, 313);
        this.info2CaptionLabel.Name = StringTable.GetString646();
        this.info2CaptionLabel.Size = new Size(57, 13);
        this.info2CaptionLabel.TabIndex = 65;
        this.info2CaptionLabel.Text = StringTable.GetString647();
        // 
        // info1ValueLabel
        // 
        this.info1ValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info1ValueLabel.AutoSize = true;
        this.info1ValueLabel.ForeColor = Color.Black;
        this.info1ValueLabel.Location = new Point(334, 294);
        this.info1ValueLabel.Name = StringTable.GetString648();
        this.info1ValueLabel.Size = new Size(0, 13);
        this.info1ValueLabel.TabIndex = 64;
        this.info1ValueLabel.UseMnemonic = false;
        // 
        // info1CaptionLabel
        // 
        this.info1CaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.info1CaptionLabel.AutoSize = true;
        this.info1CaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.info1CaptionLabel.ForeColor = Color.MidnightBlue;
        this.info1CaptionLabel.Location = new Point(278, 294);
        this.info1CaptionLabel.Name = StringTable.GetString649();
        this.info1CaptionLabel.Size = new Size(57, 13);
        this.info1CaptionLabel.TabIndex = 63;
        this.info1CaptionLabel.Text = StringTable.GetString650();
        // 
        // operationValueLabel
        // 
        this.operationValueLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.operationValueLabel.AutoSize = true;
        this.operationValueLabel.ForeColor = Color.Black;
        this.operationValueLabel.Location = new Point(363, 274);
        this.operationValueLabel.Name = StringTable.GetString651();
        this.operationValueLabel.Size = new Size(0, 13);
        this.operationValueLabel.TabIndex = 62;
        this.operationValueLabel.UseMnemonic = false;
        // 
        // operationCaptionLabel
        // 
        this.operationCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.operationCaptionLabel.AutoSize = true;
        this.operationCaptionLabel.Font = new Font(StringTable.GetString73(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.operationCaptionLabel.ForeColor = Color.MidnightBlue;
        this.operationCaptionLabel.Location = new Point(278, 274);
        this.operationCaptionLabel.Name = StringTable.GetString652();
        this.operationCaptionLabel.Size = new Size(83, 13);
        this.operationCaptionLabel.TabIndex = 61;
        this.operationCaptionLabel.Text = StringTable.GetString653();
        // 
        // opLogInfoLabel
        // 
        this.opLogInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.opLogInfoLabel.ForeColor = Color.MidnightBlue;
        this.opLogInfoLabel.Location = new Point(6, 269);
        this.opLogInfoLabel.Name = StringTable.GetString654();
        this.opLogInfoLabel.Size = new Size(190, 35);
        this.opLogInfoLabel.TabIndex = 60;
        this.opLogInfoLabel.Text = StringTable.GetString1908();
        // 
        // OperationLogListView
        // 
        this.OperationLogListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.OperationLogListView.Columns.AddRange(new ColumnHeader[] {
        this.opColumnHeader1,
        this.opColumnHeader2,
        this.opColumnHeader3,
        this.opColumnHeader4,
        this.opColumnHeader5,
        this.opColumnHeader6,
        this.opColumnHeader7,
        this.opColumnHeader8});
        this.OperationLogListView.ForeColor = Color.Black;
        this.OperationLogListView.FullRowSelect = true;
        this.OperationLogListView.Location = new Point(6, 6);
        this.OperationLogListView.MultiSelect = false;
        this.OperationLogListView.Name = StringTable.GetString656();
        this.OperationLogListView.Size = new Size(669, 260);
        this.OperationLogListView.TabIndex = 59;
        this.OperationLogListView.UseCompatibleStateImageBehavior = false;
        this.OperationLogListView.View = View.Details;
        this.OperationLogListView.ColumnClick += new ColumnClickEventHandler(this.OpLogViewListClick);
        this.OperationLogListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.OpLogDeSelected);
        this.OperationLogListView.MouseLeave += new System.EventHandler(this.OpLogLeave);
        this.OperationLogListView.MouseHover += new System.EventHandler(this.OpLogCountHover);
        // 
        // opColumnHeader1
        // 
        this.opColumnHeader1.Text = StringTable.GetString657();
        this.opColumnHeader1.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader1.Width = 80;
        // 
        // opColumnHeader2
        // 
        this.opColumnHeader2.Text = StringTable.GetString658();
        this.opColumnHeader2.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader2.Width = 120;
        // 
        // opColumnHeader3
        // 
        this.opColumnHeader3.Text = StringTable.GetString659();
        this.opColumnHeader3.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader3.Width = 80;
        // 
        // opColumnHeader4
        // 
        this.opColumnHeader4.Text = StringTable.GetString660();
        this.opColumnHeader4.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader4.Width = 54;
        // 
        // opColumnHeader5
        // 
        this.opColumnHeader5.Text = StringTable.GetString661();
        this.opColumnHeader5.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader5.Width = 54;
        // 
        // opColumnHeader6
        // 
        this.opColumnHeader6.Text = StringTable.GetString662();
        this.opColumnHeader6.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader6.Width = 54;
        // 
        // opColumnHeader7
        // 
        this.opColumnHeader7.Text = StringTable.GetString663();
        this.opColumnHeader7.TextAlign = HorizontalAlignment.Right;
        this.opColumnHeader7.Width = 54;
        // 
        // opColumnHeader8
        // 
        this.opColumnHeader8.Text = StringTable.GetString584();
        this.opColumnHeader8.Width = 140;
        // 
        // SaveOpLogButton
        // 
        this.SaveOpLogButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.SaveOpLogButton.ForeColor = Color.Black;
        this.SaveOpLogButton.Location = new Point(144, 341);
        this.SaveOpLogButton.Name = StringTable.GetString664();
        this.SaveOpLogButton.Size = new Size(132, 23);
        this.SaveOpLogButton.TabIndex = 58;
        this.SaveOpLogButton.Text = StringTable.GetString665();
        this.toolTip1.SetToolTip(this.SaveOpLogButton, StringTable.GetString1200());
        this.SaveOpLogButton.UseVisualStyleBackColor = true;
        this.SaveOpLogButton.Click += new System.EventHandler(this.ClickSaveLog);
        // 
        // OpenOpLogButton
        // 
        this.OpenOpLogButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.OpenOpLogButton.ForeColor = Color.Black;
        this.OpenOpLogButton.Location = new Point(6, 341);
        this.OpenOpLogButton.Name = StringTable.GetString666();
        this.OpenOpLogButton.Size = new Size(132, 23);
        this.OpenOpLogButton.TabIndex = 57;
        this.OpenOpLogButton.Text = StringTable.GetString667();
        this.toolTip1.SetToolTip(this.OpenOpLogButton, StringTable.GetString1201());
        this.OpenOpLogButton.UseVisualStyleBackColor = true;
        this.OpenOpLogButton.Click += new System.EventHandler(this.ClickOperationLog);
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = StringTable.GetString169();
        // 
        // pictureBox1
        // 
        this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject(StringTable.GetString80())));
        this.pictureBox1.Image = ((Image)(resources.GetObject(StringTable.GetString81())));
        this.pictureBox1.Location = new Point(0, 0);
        this.pictureBox1.Name = StringTable.GetString82();
        this.pictureBox1.Size = new Size(740, 30);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pictureBox1.TabIndex = 2;
        this.pictureBox1.TabStop = false;
        // 
        // DeviceManagerForm
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(740, 464);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.groupBox1);
        this.ForeColor = Color.Black;
        this.Icon = ((Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.GetString1909();
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.GetString669();
        this.groupBox1.ResumeLayout(false);
        this.tabControl.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        this.tabPage3.ResumeLayout(false);
        this.tabPage3.PerformLayout();
        this.tabPage4.ResumeLayout(false);
        this.tabPage4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
        this.smsTabPage.ResumeLayout(false);
        this.smsTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
        this.userSmsTabPage.ResumeLayout(false);
        this.userSmsTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
        this.tabPage10.ResumeLayout(false);
        this.tabPage10.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.ResumeLayout(false);
    }
}
