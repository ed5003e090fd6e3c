/*
 * Windows Forms screen that manages cards and users on a terminal reached through one of two SDK
 * objects that ConnectionForm hands out, picked on each call by ConnectionForm.GetSdkKind().
 * Button handlers write or empty a card, read the last HID card number, and read or set user
 * records, each first checking ConnectionForm.GetLastConnectStatus() and reporting failures with
 * the SDK's GetLastError code through MessageDialog.imd. Terminal events reach handlers that the
 * constructor hooks and Dispose unhooks; they write lines into the lbInfo log, either directly or
 * through the thread-aware AppendLog. A timer loads the user-ID list once per connection, and the
 * user list view shares its column order with the edit fields that a selection fills.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The Card Manager main window
/// </summary>
public sealed class CardManagementForm : Form
{
	#region ===== Init Var ===============================================
    /// <summary>
    /// Owns the timer and the tooltip, both created with it in InitializeComponent, so disposing it
    /// in Dispose disposes those two as well.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private ListBox lbInfo;
    private GroupBox gbCardEvent;
    private GroupBox gbUtility;
    private GroupBox gbWriteCard;
    private Label lbUserID2;
    private Button btWriteCard;
    private Button btEmptyCard;
    private Label lbInfo2;
    private GroupBox gbUser;
    private GroupBox gbUserDetail;
    private Button btGetAllUserInfo;
    private Button btSetUserInfo;
    private ListView lvUserInfo;
    private ColumnHeader chUserID;
    private ColumnHeader chName;
    private ColumnHeader chCardNumber;
    private ColumnHeader chPrivilege;
    private ColumnHeader chPassword;
    private ColumnHeader chEnabled;
    private TextBox tbUserID;
    private TextBox tbName;
    private Label UserID2;
    private Label Name2;
    private CheckBox chbEnabled;
    private Label Password2;
    private TextBox tPassword;
    private Label Enabled2;
    private ComboBox cbNewPrivilege;
    private TextBox tCardNum;
    private Label Privilege2;
    private Label CardNumber2;
    private ComboBox cbTmpToWrite;
    private PictureBox pbTitle;
    private Label lbInfo3;
    private Label lbInfo4;
    private Label lbInfo5;
    private ComboBox cbUserID;
    private PictureBox pbLogo;
    private GroupBox gbGetHID;
    private Button btGetHIDEventCardNumAsStr;
    /// <summary>
    /// Enabled in InitializeComponent with no interval set, so it ticks at the Windows Forms
    /// default on the UI thread; the only place that stops it is the catch block in timer_Tick.
    /// </summary>
    private Timer timer;
    /// <summary>
    /// One tooltip is shared by the button hints and by the user list; the list's hover handlers
    /// clear and restore its title, so a change made for one shows on the others.
    /// </summary>
    private ToolTip tipInfo;
    private Button button2;
    private Button button4;
    private Button button3;
    private Button button1;

    //job costing status codes
    private string NUMLOGICON;    //10: Start Job
    private string NUMLOGICOF;    //20: End Job
    private string NUMLOGICOFST;  //30: Reception Units
    private string NUMLOGATNOW;   //40: Pause Job
    private string NUMLOGLAC;     //50: Restart Job
    private string NUMLOGSAC;     //60: Check-IN
    private string NUMLOGOTH;     //70: Check-OUT

    //result of the last card read
    public static string lastResult;
    
    //Column Sorter
    int sortColumn;
    /// <summary>
    /// True means timer_Tick must load the user-ID list; it starts true, turns false after one load
    /// attempt, and turns true again whenever the device is seen as disconnected.
    /// </summary>
    Boolean bIsFetching;
    /// <summary>
    /// Installed as the list view's item sorter in LoadScreenOption; lvUserInfo_ColumnClick changes
    /// its column and order and then re-sorts.
    /// </summary>
    ColumnSorter lvwColumnSorter;
	#endregion Init Var ==================================================

    /// <summary>
    /// Runs the designer disposal and then calls HookEvents(false), which removes the handlers the
    /// constructor added to the SDK objects from ConnectionForm; without it those objects would
    /// still hold delegates pointing at this closed form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        if (disposing)
            HookEvents(false);
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Builds the layout: the event log in gbCardEvent, the card-writing and HID groups on the
    /// left, and the user list with its edit fields in gbUtility. button1, button3 and button4
    /// start hidden, so their ID-card handlers run only if something shows them. The text boxes cap
    /// input at 9 characters for the user ID, 26 for the name, 8 for the password and 10 for the
    /// card number, and the template count combo offers 1 to 4. The timer is enabled here, so ticks
    /// begin once the message loop runs.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardManagementForm));
        this.lbInfo = new System.Windows.Forms.ListBox();
        this.gbCardEvent = new System.Windows.Forms.GroupBox();
        this.gbUtility = new System.Windows.Forms.GroupBox();
        this.lbInfo4 = new System.Windows.Forms.Label();
        this.gbUserDetail = new System.Windows.Forms.GroupBox();
        this.button1 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.lvUserInfo = new System.Windows.Forms.ListView();
        this.chUserID = new System.Windows.Forms.ColumnHeader();
        this.chName = new System.Windows.Forms.ColumnHeader();
        this.chCardNumber = new System.Windows.Forms.ColumnHeader();
        this.chPrivilege = new System.Windows.Forms.ColumnHeader();
        this.chPassword = new System.Windows.Forms.ColumnHeader();
        this.chEnabled = new System.Windows.Forms.ColumnHeader();
        this.btGetAllUserInfo = new System.Windows.Forms.Button();
        this.gbUser = new System.Windows.Forms.GroupBox();
        this.button4 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.tbUserID = new System.Windows.Forms.TextBox();
        this.tbName = new System.Windows.Forms.TextBox();
        this.UserID2 = new System.Windows.Forms.Label();
        this.Name2 = new System.Windows.Forms.Label();
        this.chbEnabled = new System.Windows.Forms.CheckBox();
        this.tPassword = new System.Windows.Forms.TextBox();
        this.btSetUserInfo = new System.Windows.Forms.Button();
        this.Enabled2 = new System.Windows.Forms.Label();
        this.cbNewPrivilege = new System.Windows.Forms.ComboBox();
        this.tCardNum = new System.Windows.Forms.TextBox();
        this.Privilege2 = new System.Windows.Forms.Label();
        this.CardNumber2 = new System.Windows.Forms.Label();
        this.Password2 = new System.Windows.Forms.Label();
        this.gbWriteCard = new System.Windows.Forms.GroupBox();
        this.cbUserID = new System.Windows.Forms.ComboBox();
        this.lbInfo5 = new System.Windows.Forms.Label();
        this.lbInfo3 = new System.Windows.Forms.Label();
        this.cbTmpToWrite = new System.Windows.Forms.ComboBox();
        this.lbUserID2 = new System.Windows.Forms.Label();
        this.btWriteCard = new System.Windows.Forms.Button();
        this.btEmptyCard = new System.Windows.Forms.Button();
        this.lbInfo2 = new System.Windows.Forms.Label();
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.gbGetHID = new System.Windows.Forms.GroupBox();
        this.btGetHIDEventCardNumAsStr = new System.Windows.Forms.Button();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.tipInfo = new System.Windows.Forms.ToolTip(this.components);
        this.gbCardEvent.SuspendLayout();
        this.gbUtility.SuspendLayout();
        this.gbUserDetail.SuspendLayout();
        this.gbUser.SuspendLayout();
        this.gbWriteCard.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.gbGetHID.SuspendLayout();
        this.SuspendLayout();
        // 
        // lbInfo
        // 
        this.lbInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lbInfo.FormattingEnabled = true;
        this.lbInfo.Location = new System.Drawing.Point(8, 17);
        this.lbInfo.Name = StringTable.StringAt2519();
        this.lbInfo.Size = new System.Drawing.Size(427, 121);
        this.lbInfo.TabIndex = 4;
        // 
        // gbCardEvent
        // 
        this.gbCardEvent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.gbCardEvent.Controls.Add(this.lbInfo);
        this.gbCardEvent.Location = new System.Drawing.Point(7, 39);
        this.gbCardEvent.Name = StringTable.GetCachedString4353();
        this.gbCardEvent.Size = new System.Drawing.Size(443, 147);
        this.gbCardEvent.TabIndex = 5;
        this.gbCardEvent.TabStop = false;
        this.gbCardEvent.Text = StringTable.GetCachedString4354();
        // 
        // gbUtility
        // 
        this.gbUtility.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.gbUtility.Controls.Add(this.lbInfo4);
        this.gbUtility.Controls.Add(this.gbUserDetail);
        this.gbUtility.Controls.Add(this.gbUser);
        this.gbUtility.Location = new System.Drawing.Point(451, 39);
        this.gbUtility.Name = StringTable.GetCachedString4355();
        this.gbUtility.Size = new System.Drawing.Size(522, 423);
        this.gbUtility.TabIndex = 7;
        this.gbUtility.TabStop = false;
        this.gbUtility.Text = StringTable.GetCachedString4356();
        // 
        // lbInfo4
        // 
        this.lbInfo4.AutoSize = true;
        this.lbInfo4.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbInfo4.Location = new System.Drawing.Point(13, 18);
        this.lbInfo4.Name = StringTable.GetCachedString4357();
        this.lbInfo4.Size = new System.Drawing.Size(308, 13);
        this.lbInfo4.TabIndex = 46;
        this.lbInfo4.Text = StringTable.GetCachedString4358();
        // 
        // gbUserDetail
        // 
        this.gbUserDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.gbUserDetail.Controls.Add(this.button1);
        this.gbUserDetail.Controls.Add(this.button3);
        this.gbUserDetail.Controls.Add(this.lvUserInfo);
        this.gbUserDetail.Controls.Add(this.btGetAllUserInfo);
        this.gbUserDetail.Location = new System.Drawing.Point(6, 40);
        this.gbUserDetail.Name = StringTable.GetCachedString4359();
        this.gbUserDetail.Size = new System.Drawing.Size(510, 256);
        this.gbUserDetail.TabIndex = 43;
        this.gbUserDetail.TabStop = false;
        this.gbUserDetail.Text = StringTable.GetCachedString4360();
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(308, 227);
        this.button1.Name = StringTable.GetCachedString4361();
        this.button1.Size = new System.Drawing.Size(117, 23);
        this.button1.TabIndex = 71;
        this.button1.Text = StringTable.GetCachedString4362();
        this.tipInfo.SetToolTip(this.button1, StringTable.GetCachedString4363());
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Visible = false;
        this.button1.Click += new System.EventHandler(this.btSSR_DelUserIdcardInfo_Click);
        // 
        // button3
        // 
        this.button3.Location = new System.Drawing.Point(58, 227);
        this.button3.Name = StringTable.GetCachedString4364();
        this.button3.Size = new System.Drawing.Size(117, 23);
        this.button3.TabIndex = 70;
        this.button3.Text = StringTable.GetCachedString4365();
        this.tipInfo.SetToolTip(this.button3, StringTable.GetCachedString4366());
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Visible = false;
        this.button3.Click += new System.EventHandler(this.btSetUserIdcardInfo_Click);
        // 
        // lvUserInfo
        // 
        this.lvUserInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.lvUserInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chUserID,
            this.chName,
            this.chCardNumber,
            this.chPrivilege,
            this.chPassword,
            this.chEnabled});
        this.lvUserInfo.FullRowSelect = true;
        this.lvUserInfo.Location = new System.Drawing.Point(6, 19);
        this.lvUserInfo.MultiSelect = false;
        this.lvUserInfo.Name = StringTable.GetCachedString4367();
        this.lvUserInfo.Size = new System.Drawing.Size(498, 202);
        this.lvUserInfo.TabIndex = 45;
        this.lvUserInfo.UseCompatibleStateImageBehavior = false;
        this.lvUserInfo.View = System.Windows.Forms.View.Details;
        this.lvUserInfo.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvUserInfo_ColumnClick);
        this.lvUserInfo.SelectedIndexChanged += new System.EventHandler(this.lvUserInfo_SelectedIndexChanged);
        this.lvUserInfo.MouseLeave += new System.EventHandler(this.lvUserInfo_MouseLeave);
        this.lvUserInfo.MouseHover += new System.EventHandler(this.lvUserInfo_MouseHover);
        // 
        // chUserID
        // 
        this.chUserID.Text = StringTable.LookupString1139();
        this.chUserID.Width = 70;
        // 
        // chName
        // 
        this.chName.Text = StringTable.LookupString973();
        this.chName.Width = 136;
        // 
        // chCardNumber
        // 
        this.chCardNumber.Text = StringTable.GetString162();
        this.chCardNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chCardNumber.Width = 74;
        // 
        // chPrivilege
        // 
        this.chPrivilege.Text = StringTable.GetString685();
        this.chPrivilege.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chPrivilege.Width = 80;
        // 
        // chPassword
        // 
        this.chPassword.Text = StringTable.GetString291();
        this.chPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // chEnabled
        // 
        this.chEnabled.Text = StringTable.LookupString974();
        this.chEnabled.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // btGetAllUserInfo
        // 
        this.btGetAllUserInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.btGetAllUserInfo.Location = new System.Drawing.Point(185, 227);
        this.btGetAllUserInfo.Name = StringTable.LookupString975();
        this.btGetAllUserInfo.Size = new System.Drawing.Size(117, 23);
        this.btGetAllUserInfo.TabIndex = 4;
        this.btGetAllUserInfo.Text = StringTable.LookupString976();
        this.tipInfo.SetToolTip(this.btGetAllUserInfo, StringTable.LookupString977());
        this.btGetAllUserInfo.UseVisualStyleBackColor = true;
        this.btGetAllUserInfo.Click += new System.EventHandler(this.btGetAllUserInfo_Click);
        // 
        // gbUser
        // 
        this.gbUser.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.gbUser.Controls.Add(this.button4);
        this.gbUser.Controls.Add(this.button2);
        this.gbUser.Controls.Add(this.tbUserID);
        this.gbUser.Controls.Add(this.tbName);
        this.gbUser.Controls.Add(this.UserID2);
        this.gbUser.Controls.Add(this.Name2);
        this.gbUser.Controls.Add(this.chbEnabled);
        this.gbUser.Controls.Add(this.tPassword);
        this.gbUser.Controls.Add(this.btSetUserInfo);
        this.gbUser.Controls.Add(this.Enabled2);
        this.gbUser.Controls.Add(this.cbNewPrivilege);
        this.gbUser.Controls.Add(this.tCardNum);
        this.gbUser.Controls.Add(this.Privilege2);
        this.gbUser.Controls.Add(this.CardNumber2);
        this.gbUser.Controls.Add(this.Password2);
        this.gbUser.Location = new System.Drawing.Point(6, 304);
        this.gbUser.Name = StringTable.LookupString978();
        this.gbUser.Size = new System.Drawing.Size(510, 111);
        this.gbUser.TabIndex = 44;
        this.gbUser.TabStop = false;
        this.gbUser.Text = StringTable.LookupString979();
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(58, 80);
        this.button4.Name = StringTable.GetCachedString4368();
        this.button4.Size = new System.Drawing.Size(117, 23);
        this.button4.TabIndex = 69;
        this.button4.Text = StringTable.GetCachedString4369();
        this.tipInfo.SetToolTip(this.button4, StringTable.GetCachedString4370());
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Visible = false;
        this.button4.Click += new System.EventHandler(this.btGetUserIdcardInfo_Click);
        // 
        // button2
        // 
        this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        this.button2.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button2.ForeColor = System.Drawing.Color.Black;
        this.button2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button2.Location = new System.Drawing.Point(429, 80);
        this.button2.Name = StringTable.GetString173();
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.TabIndex = 47;
        this.button2.Text = StringTable.GetString174();
        this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.btExit_Click);
        // 
        // tbUserID
        // 
        this.tbUserID.Location = new System.Drawing.Point(58, 19);
        this.tbUserID.MaxLength = 9;
        this.tbUserID.Name = StringTable.LookupString980();
        this.tbUserID.Size = new System.Drawing.Size(68, 20);
        this.tbUserID.TabIndex = 6;
        this.tbUserID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tbUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumericSpecial);
        // 
        // tbName
        // 
        this.tbName.Location = new System.Drawing.Point(185, 19);
        this.tbName.MaxLength = 26;
        this.tbName.Name = StringTable.LookupString981();
        this.tbName.Size = new System.Drawing.Size(179, 20);
        this.tbName.TabIndex = 7;
        // 
        // UserID2
        // 
        this.UserID2.AutoSize = true;
        this.UserID2.Location = new System.Drawing.Point(12, 23);
        this.UserID2.Name = StringTable.LookupString982();
        this.UserID2.Size = new System.Drawing.Size(43, 13);
        this.UserID2.TabIndex = 63;
        this.UserID2.Text = StringTable.LookupString983();
        // 
        // Name2
        // 
        this.Name2.AutoSize = true;
        this.Name2.Location = new System.Drawing.Point(148, 24);
        this.Name2.Name = StringTable.LookupString984();
        this.Name2.Size = new System.Drawing.Size(35, 13);
        this.Name2.TabIndex = 64;
        this.Name2.Text = StringTable.LookupString973();
        // 
        // chbEnabled
        // 
        this.chbEnabled.AutoSize = true;
        this.chbEnabled.Location = new System.Drawing.Point(437, 52);
        this.chbEnabled.Name = StringTable.LookupString985();
        this.chbEnabled.Size = new System.Drawing.Size(15, 14);
        this.chbEnabled.TabIndex = 11;
        this.chbEnabled.UseVisualStyleBackColor = true;
        // 
        // tPassword
        // 
        this.tPassword.Location = new System.Drawing.Point(437, 17);
        this.tPassword.MaxLength = 8;
        this.tPassword.Name = StringTable.LookupString986();
        this.tPassword.Size = new System.Drawing.Size(67, 20);
        this.tPassword.TabIndex = 8;
        this.tPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // btSetUserInfo
        // 
        this.btSetUserInfo.Location = new System.Drawing.Point(247, 80);
        this.btSetUserInfo.Name = StringTable.LookupString987();
        this.btSetUserInfo.Size = new System.Drawing.Size(117, 23);
        this.btSetUserInfo.TabIndex = 12;
        this.btSetUserInfo.Text = StringTable.LookupString988();
        this.tipInfo.SetToolTip(this.btSetUserInfo, StringTable.LookupString989());
        this.btSetUserInfo.UseVisualStyleBackColor = true;
        this.btSetUserInfo.Click += new System.EventHandler(this.btSetUserInfo_Click);
        // 
        // Enabled2
        // 
        this.Enabled2.AutoSize = true;
        this.Enabled2.Location = new System.Drawing.Point(382, 53);
        this.Enabled2.Name = StringTable.LookupString990();
        this.Enabled2.Size = new System.Drawing.Size(52, 13);
        this.Enabled2.TabIndex = 67;
        this.Enabled2.Text = StringTable.LookupString991();
        // 
        // cbNewPrivilege
        // 
        this.cbNewPrivilege.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbNewPrivilege.FormattingEnabled = true;
        this.cbNewPrivilege.Items.AddRange(new object[] {
            StringTable.LookupString992(),
            StringTable.GetString539(),
            StringTable.GetString540(),
            StringTable.LookupString993(),
            StringTable.LookupString994()});
        this.cbNewPrivilege.Location = new System.Drawing.Point(58, 50);
        this.cbNewPrivilege.Name = StringTable.LookupString995();
        this.cbNewPrivilege.Size = new System.Drawing.Size(109, 21);
        this.cbNewPrivilege.TabIndex = 9;
        // 
        // tCardNum
        // 
        this.tCardNum.Location = new System.Drawing.Point(288, 50);
        this.tCardNum.MaxLength = 10;
        this.tCardNum.Name = StringTable.LookupString996();
        this.tCardNum.Size = new System.Drawing.Size(76, 20);
        this.tCardNum.TabIndex = 10;
        this.tCardNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.tCardNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyNumeric);
        // 
        // Privilege2
        // 
        this.Privilege2.AutoSize = true;
        this.Privilege2.Location = new System.Drawing.Point(8, 54);
        this.Privilege2.Name = StringTable.LookupString997();
        this.Privilege2.Size = new System.Drawing.Size(47, 13);
        this.Privilege2.TabIndex = 65;
        this.Privilege2.Text = StringTable.GetString685();
        // 
        // CardNumber2
        // 
        this.CardNumber2.AutoSize = true;
        this.CardNumber2.Location = new System.Drawing.Point(216, 55);
        this.CardNumber2.Name = StringTable.LookupString998();
        this.CardNumber2.Size = new System.Drawing.Size(69, 13);
        this.CardNumber2.TabIndex = 66;
        this.CardNumber2.Text = StringTable.GetString162();
        // 
        // Password2
        // 
        this.Password2.AutoSize = true;
        this.Password2.Location = new System.Drawing.Point(381, 22);
        this.Password2.Name = StringTable.LookupString999();
        this.Password2.Size = new System.Drawing.Size(53, 13);
        this.Password2.TabIndex = 68;
        this.Password2.Text = StringTable.GetString291();
        // 
        // gbWriteCard
        // 
        this.gbWriteCard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.gbWriteCard.Controls.Add(this.cbUserID);
        this.gbWriteCard.Controls.Add(this.lbInfo5);
        this.gbWriteCard.Controls.Add(this.lbInfo3);
        this.gbWriteCard.Controls.Add(this.cbTmpToWrite);
        this.gbWriteCard.Controls.Add(this.lbUserID2);
        this.gbWriteCard.Controls.Add(this.btWriteCard);
        this.gbWriteCard.Controls.Add(this.btEmptyCard);
        this.gbWriteCard.Controls.Add(this.lbInfo2);
        this.gbWriteCard.Location = new System.Drawing.Point(6, 194);
        this.gbWriteCard.Name = StringTable.LookupString1005();
        this.gbWriteCard.Size = new System.Drawing.Size(444, 124);
        this.gbWriteCard.TabIndex = 41;
        this.gbWriteCard.TabStop = false;
        this.gbWriteCard.Text = StringTable.LookupString1006();
        // 
        // cbUserID
        // 
        this.cbUserID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbUserID.FormattingEnabled = true;
        this.cbUserID.Location = new System.Drawing.Point(55, 42);
        this.cbUserID.Name = StringTable.LookupString1007();
        this.cbUserID.Size = new System.Drawing.Size(87, 21);
        this.cbUserID.TabIndex = 0;
        // 
        // lbInfo5
        // 
        this.lbInfo5.AutoSize = true;
        this.lbInfo5.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbInfo5.Location = new System.Drawing.Point(5, 18);
        this.lbInfo5.Name = StringTable.LookupString1008();
        this.lbInfo5.Size = new System.Drawing.Size(319, 13);
        this.lbInfo5.TabIndex = 47;
        this.lbInfo5.Text = StringTable.LookupString1009();
        // 
        // lbInfo3
        // 
        this.lbInfo3.AutoSize = true;
        this.lbInfo3.Location = new System.Drawing.Point(17, 72);
        this.lbInfo3.Name = StringTable.LookupString1010();
        this.lbInfo3.Size = new System.Drawing.Size(35, 13);
        this.lbInfo3.TabIndex = 33;
        this.lbInfo3.Text = StringTable.LookupString1011();
        // 
        // cbTmpToWrite
        // 
        this.cbTmpToWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbTmpToWrite.FormattingEnabled = true;
        this.cbTmpToWrite.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
        this.cbTmpToWrite.Location = new System.Drawing.Point(55, 69);
        this.cbTmpToWrite.Name = "cbTmpToWrite";
        this.cbTmpToWrite.Size = new System.Drawing.Size(54, 21);
        this.cbTmpToWrite.TabIndex = 1;
        // 
        // lbUserID2
        // 
        this.lbUserID2.AutoSize = true;
        this.lbUserID2.Location = new System.Drawing.Point(12, 45);
        this.lbUserID2.Name = "lbUserID2";
        this.lbUserID2.Size = new System.Drawing.Size(40, 13);
        this.lbUserID2.TabIndex = 15;
        this.lbUserID2.Text = "UserID";
        // 
        // btWriteCard
        // 
        this.btWriteCard.Location = new System.Drawing.Point(54, 95);
        this.btWriteCard.Name = "btWriteCard";
        this.btWriteCard.Size = new System.Drawing.Size(75, 23);
        this.btWriteCard.TabIndex = 2;
        this.btWriteCard.Text = "WriteCard";
        this.tipInfo.SetToolTip(this.btWriteCard, "SSR_GetUserInfo(iMachineNumber, sdwEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled)");
        this.btWriteCard.UseVisualStyleBackColor = true;
        this.btWriteCard.Click += new System.EventHandler(this.btWriteCard_Click);
        // 
        // btEmptyCard
        // 
        this.btEmptyCard.Location = new System.Drawing.Point(143, 95);
        this.btEmptyCard.Name = "btEmptyCard";
        this.btEmptyCard.Size = new System.Drawing.Size(75, 23);
        this.btEmptyCard.TabIndex = 3;
        this.btEmptyCard.Text = "EmptyCard";
        this.tipInfo.SetToolTip(this.btEmptyCard, "EmptyCard(iMachineNumber)");
        this.btEmptyCard.UseVisualStyleBackColor = true;
        this.btEmptyCard.Click += new System.EventHandler(this.btEmptyCard_Click);
        // 
        // lbInfo2
        // 
        this.lbInfo2.AutoSize = true;
        this.lbInfo2.ForeColor = System.Drawing.Color.MidnightBlue;
        this.lbInfo2.Location = new System.Drawing.Point(112, 74);
        this.lbInfo2.Name = "lbInfo2";
        this.lbInfo2.Size = new System.Drawing.Size(274, 13);
        this.lbInfo2.TabIndex = 26;
        this.lbInfo2.Text = "(Count of Fingerprint Templates to Write into Mifare Card)";
        // 
        // pbTitle
        // 
        this.pbTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(978, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 42;
        this.pbTitle.TabStop = false;
        // 
        // pbLogo
        // 
        this.pbLogo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
        this.pbLogo.Location = new System.Drawing.Point(7, 404);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(162, 50);
        this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbLogo.TabIndex = 43;
        this.pbLogo.TabStop = false;
        // 
        // gbGetHID
        // 
        this.gbGetHID.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.gbGetHID.Controls.Add(this.btGetHIDEventCardNumAsStr);
        this.gbGetHID.Location = new System.Drawing.Point(6, 326);
        this.gbGetHID.Name = "gbGetHID";
        this.gbGetHID.Size = new System.Drawing.Size(444, 64);
        this.gbGetHID.TabIndex = 46;
        this.gbGetHID.TabStop = false;
        this.gbGetHID.Text = "Get the Latest HID Card Number after you have swiped the Card";
        // 
        // btGetHIDEventCardNumAsStr
        // 
        this.btGetHIDEventCardNumAsStr.Location = new System.Drawing.Point(143, 27);
        this.btGetHIDEventCardNumAsStr.Name = "btGetHIDEventCardNumAsStr";
        this.btGetHIDEventCardNumAsStr.Size = new System.Drawing.Size(163, 23);
        this.btGetHIDEventCardNumAsStr.TabIndex = 5;
        this.btGetHIDEventCardNumAsStr.Text = "GetHIDEventCardNumAsStr";
        this.tipInfo.SetToolTip(this.btGetHIDEventCardNumAsStr, "GetHIDEventCardNumAsStr(out sstrHIDEventCardNum)");
        this.btGetHIDEventCardNumAsStr.UseVisualStyleBackColor = true;
        this.btGetHIDEventCardNumAsStr.Click += new System.EventHandler(this.GetHIDEventCardNumAsStr);
        // 
        // timer
        // 
        this.timer.Enabled = true;
        this.timer.Tick += new System.EventHandler(this.timer_Tick);
        // 
        // tipInfo
        // 
        this.tipInfo.ToolTipTitle = "Function:";
        // 
        // CardMainTFT
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(978, 466);
        this.Controls.Add(this.gbGetHID);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.pbTitle);
        this.Controls.Add(this.gbCardEvent);
        this.Controls.Add(this.gbUtility);
        this.Controls.Add(this.gbWriteCard);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CurrentForm_KeyPress);
        this.Name = "CardMainTFT";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "LorbeVel SDK Tools - Card Management";
        this.gbCardEvent.ResumeLayout(false);
        this.gbUtility.ResumeLayout(false);
        this.gbUtility.PerformLayout();
        this.gbUserDetail.ResumeLayout(false);
        this.gbUser.ResumeLayout(false);
        this.gbUser.PerformLayout();
        this.gbWriteCard.ResumeLayout(false);
        this.gbWriteCard.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.gbGetHID.ResumeLayout(false);
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Stores the result of the last card read
    /// </summary>
    public static void SetLastResult(string result)
    {
        // The field is static, so the value is shared by every instance and is what
        // ShowJobCostingTrasactionEx logs on its next call.
        lastResult = result;
    }

	#region Function call by RTLog event,

	///<summary>
	///print log if Receive log from RTLog
	///</summary>
	private void PrintLog(int lpPackSize)
	{
        // Adds a fixed header line and then the pack size; it writes lbInfo directly rather than
        // through AppendLog, so it has to run on the UI thread.
        lbInfo.Items.Add(StringTable.LookupString1012());
        lbInfo.Items.Add(StringTable.LookupString1013() + lpPackSize.ToString());
	}

	///<summary>
	///print log if Receive user info from query
	///</summary>
	private void PrintUser(object sender, uint dwEnrollNumber, byte[] lpTmpData1, byte[] lpTmpData2, byte[] lpTmpData3)
	{
        // Only the enroll number is logged; the three template arrays are not read. Going through
        // AppendLog lets it run from any thread.
        AppendLog(StringTable.LookupString1012());
        AppendLog(StringTable.LookupString1013() + dwEnrollNumber.ToString());
	}

    ///<summary>
    ///print log if Receive HID card number
    ///</summary>
    private void PrintHIDNum(int cardNumber)
    {
        // Sink for the COM object's OnHIDNum; logs a header and the card number as an int, writing
        // lbInfo directly.
        lbInfo.Items.Add(StringTable.LookupString1014());
        lbInfo.Items.Add(StringTable.GetCachedString4371() + cardNumber.ToString());
    }

	/// <summary>
	/// ///print log if Receive parameters from HIDNumEvent
	/// </summary>
	private void PrintInfoOnHIDNumEvent(object sender, TalleVik._IZKEMEvents_OnHIDNumEvent e)
	{
        // Net-SDK counterpart of PrintHIDNum: the number comes from the event args and AppendLog
        // takes care of the thread switch.
        AppendLog(StringTable.LookupString1014());
        AppendLog(StringTable.LookupString1015() + e.cardNumber.ToString());
    }

    ///<summary>
    ///print log if Receive parameters from EmptyCardEvent
    ///</summary>
    private void ShowEmptyCard(int actionResult)
    {
        // An actionResult of 0 selects the first message and any other value the second, so only
        // zero counts as done.
        lbInfo.Items.Add(StringTable.LookupString1018());
        if (actionResult == 0)
            lbInfo.Items.Add(StringTable.LookupString1016());
        else
            lbInfo.Items.Add(StringTable.LookupString1017());
    }

    /// <summary>
    /// ///print log if Receive parameters from EmptyCardEvent
    /// </summary>
    private void EmptyCard(object sender, TalleVik._IZKEMEvents_OnEmptyCardEvent e)
    {
        AppendLog(StringTable.LookupString1018());

        // Same rule as ShowEmptyCard, with the result read from the event args: zero picks the
        // first message, anything else the second.
        if (e.actionResult == 0)
            AppendLog(StringTable.LookupString1016());
        else
            AppendLog(StringTable.LookupString1017());
    }

    ///<summary>
    ///print log if Receive CheckCardEvent parameters from query
    ///</summary>
    private void PrintCheckCard(int iMachineNumber, int iActionResult, int iRetLength)
    {
        // Sink for the COM OnWriteCard event. On a nonzero result only the header and one message
        // are logged before returning; on zero a status line, the machine number and the returned
        // length follow.
        lbInfo.Items.Add(StringTable.LookupString1020());
        if (iActionResult != 0)
        {
            lbInfo.Items.Add(StringTable.LookupString1019());
            return;
        }
        lbInfo.Items.Add(StringTable.LookupString1021());
        lbInfo.Items.Add(StringTable.LookupString1022() + iMachineNumber.ToString());
        lbInfo.Items.Add(StringTable.LookupString1023() + iRetLength.ToString());
    }

    /// <summary>
    /// ///print log if Receive parameters from WriteCardEvent
    /// </summary>
    private void ShowWriteCard(object sender, TalleVik._IZKEMEvents_OnWriteCardEvent e)
    {
        // Net counterpart of PrintCheckCard: it logs the enroll number where the COM version logs
        // a machine number, with the same zero-means-done rule.
        AppendLog(StringTable.LookupString1020());
        if (e.actionResult == 0)
        {
            AppendLog(StringTable.LookupString1021());
            AppendLog(StringTable.LookupString1022() + e.enrollNumber.ToString());
            AppendLog(StringTable.LookupString1023() + e.length.ToString());
        }
        else
            AppendLog(StringTable.LookupString1019());
    }

    ///<summary>
    ///print log if Receive verify result
    ///</summary>
    private void PrintVerify(int iUserID)
    {
        lbInfo.Items.Add(StringTable.LookupString1026());
        // A -1 in place of a user ID picks a separate message with no number; any other value, 0
        // included, is logged as an ID.
        if (iUserID == -1)
            lbInfo.Items.Add(StringTable.LookupString1025());
        else
            lbInfo.Items.Add(StringTable.LookupString1024() + iUserID.ToString());
    }

    ///<summary>
    ///print log if Receive parameters from VerifyEvent
    ///</summary>
    private void ShowVerify(object sender, int iMachineNumber, int iUserID)
    {
        // Same rule as PrintVerify, through AppendLog; the sender and machine number are not
        // logged.
        AppendLog(StringTable.LookupString1026());
        if (iUserID == -1)
            AppendLog(StringTable.LookupString1025());
        else
            AppendLog(StringTable.LookupString1024() + iUserID.ToString());
    }

	///<summary>
	///print log if Receive parameters from OnAttTransaction
	///</summary>
	private void PrintOnAttTransactionEx(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod,
	                                           int YYYY, int MM, int DD, int hh, int NN, int SS, int WorkCode)
	{
        // Sink for the COM OnAttTransactionEx. The header line is logged for every event, but the
        // status, verify mode and event code appear only when IsInValid is 0; the time and the
        // card lookup always run.
        lbInfo.Items.Add("RTEvent OnAttTrasactionEx Has been Triggered, Verified OK");
        lbInfo.Items.Add("...UserID: " + EnrollNumber);
        if (IsInValid==0)
            lbInfo.Items.Add("...UserEnable: Yes");
        else
            lbInfo.Items.Add("...UserEnable: No");

        if (IsInValid==0)
            lbInfo.Items.Add("...StatusCode: " + AttState);

        string myStr = VerifyMethod.ToString();
        // Maps the verify-method code to a label. Codes 0 to 9 get two leading spaces so they line
        // up with two-digit codes: 4 becomes "  4: RFID" and 15 becomes "15: FACE". A code with no
        // branch, such as 30, is left as the bare number.
        if(myStr == "0") 
            myStr = "  " + myStr + ": ANY (FACE/FP/RFID/PW)";
        else if (myStr == "1") 
            myStr = "  " + myStr + ": FP";
        else if (myStr == "2") 
            myStr = "  " + myStr + ": PIN";
        else if (myStr == "3") 
            myStr = "  " + myStr + ": PW";
        else if (myStr == "4") 
            myStr = "  " + myStr + ": RFID";
        else if (myStr == "5") 
            myStr = "  " + myStr + ": FP/PW";
        else if (myStr == "6") 
            myStr = "  " + myStr + ": FP/RF";
        else if (myStr == "7") 
            myStr = "  " + myStr + ": PW/RF";
        else if (myStr == "8") 
            myStr = "  " + myStr + ": PIN & FP";
        else if (myStr == "9") 
            myStr = "  " + myStr + ": FP & PW";
        else if (myStr == "10") 
            myStr = myStr + ": FP & RFID";
        else if (myStr == "11") 
            myStr = myStr + ": PW & RFID";
        else if (myStr == "12") 
            myStr = myStr + ": FP & PW & RFID";
        else if (myStr == "13") 
            myStr = myStr + ": PIN & FP & PW";
        else if (myStr == "14") 
            myStr = myStr + ": FP & (RFID/PIN)";
        else if (myStr == "15") 
            myStr = myStr + ": FACE";
        else if (myStr == "16") 
            myStr = myStr + ": FACE & FP";
        else if (myStr == "17") 
            myStr = myStr + ": FACE & PW";
        else if (myStr == "18") 
            myStr = myStr + ": FACE & RFID";
        else if (myStr == "19") 
            myStr = myStr + ": FACE & FP & RFID";
        else if (myStr == "20") 
            myStr = myStr + ": FACE & FP & PW";
        else if (myStr == "21") 
            myStr = myStr + ": VEIN";
        else if (myStr == "22") 
            myStr = myStr + ": VEIN & PW";
        else if (myStr == "23") 
            myStr = myStr + ": VEIN & RFID";
        else if (myStr == "24") 
            myStr = myStr + ": VEIN & RFID & PW";
        else if (myStr == "25") 
            myStr = myStr + ": PALM";
        else if (myStr == "26") 
            myStr = myStr + ": PALM & RF";
        else if (myStr == "27") 
            myStr = myStr + ": PALM & FACE";
        else if (myStr == "28") 
            myStr = myStr + ": PALM & FP";
        else if (myStr == "29") 
            myStr = myStr + ": PALM & FACE & FP";
        else if (myStr == "101") 
            myStr = myStr + ": Slave Device";
        else if (myStr == "200") 
            myStr = myStr + ": Others"; 

        if (IsInValid==0)
            lbInfo.Items.Add("...VerifyMode: " + myStr);

        if (IsInValid==0)
            lbInfo.Items.Add("...EventCode: " + WorkCode);

        // D2 pads day, month, hour, minute and second to two digits, so hh 9, NN 5, SS 0 print as
        // 09:05:00; the year is printed unpadded, as received.
        string DD2 = DD.ToString("D2");
        string MM2 = MM.ToString("D2");
        string hh2 = hh.ToString("D2");
        string NN2 = NN.ToString("D2");
        string SS2 = SS.ToString("D2");

        lbInfo.Items.Add("...Time: " + DD2 + "-" + MM2 + "-" + YYYY + " " + hh2 + ":" + NN2 + ":" + SS2);

        // These locals only receive the out values of SSR_GetUserInfo; of everything read, just
        // the card number is logged.
        string sName = "";
        string sPassword = "";
        int iPrivilege = 0;
        bool bEnabled = false;

        string CardNumber = "";

        // Reads the card number of the user in the event. SSR_GetUserInfo makes that user current,
        // and GetStrCardNumber reads that user's card number. The loop exits after one read
        // attempt, or when SSR_GetUserInfo returns false.
        ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber());
        while (ConnectionForm.GetSerialDevice().SSR_GetUserInfo(ConnectionForm.GetLastMachineNumber(), EnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
        {
            if (ConnectionForm.GetSerialDevice().GetStrCardNumber(out CardNumber))
            {
                lbInfo.Items.Add("...CardNumber: " + CardNumber);
                break;
            }
            break;
        }
	}

    ///<summary>
    ///print log if Receive parameters from OnJobCostingTrasactionEx (Hid Supported Version Only)
    ///</summary>
    private void PrintOnJobCostingTrasactionEx(string strEnrollNumber, int IsInValid, int AttState, int VerifyMethod,
                                            int YY, int MM, int DD, int hh, int NN, int SS,
                                            string strProject, string strJobNumber, int iTask, int iQty, int iOtherQty)
    {
        // Sink for the COM OnJobCostingTransactionEx. It logs the same verify-mode labels as
        // PrintOnAttTransactionEx, except that code 12 takes its text from the string table, and
        // then a job-costing status and the job fields that fit that status.
        lbInfo.Items.Add("RTEvent OnJobCostingTrasactionEx Has been Triggered, Verified OK");
        lbInfo.Items.Add("...UserID:" + strEnrollNumber);
        if (IsInValid == 0)
            lbInfo.Items.Add("...UserEnable: Yes");
        else
            lbInfo.Items.Add("...UserEnable: No");

        string myStr = VerifyMethod.ToString();
        if (myStr == "0")
            myStr = "  " + myStr + ": ANY (FACE/FP/RFID/PW)";
        else if (myStr == "1")
            myStr = "  " + myStr + ": FP";
        else if (myStr == "2")
            myStr = "  " + myStr + ": PIN";
        else if (myStr == "3")
            myStr = "  " + myStr + ": PW";
        else if (myStr == "4")
            myStr = "  " + myStr + ": RFID";
        else if (myStr == "5")
            myStr = "  " + myStr + ": FP/PW";
        else if (myStr == "6")
            myStr = "  " + myStr + ": FP/RF";
        else if (myStr == "7")
            myStr = "  " + myStr + ": PW/RF";
        else if (myStr == "8")
            myStr = "  " + myStr + ": PIN & FP";
        else if (myStr == "9")
            myStr = "  " + myStr + ": FP & PW";
        else if (myStr == "10")
            myStr = myStr + ": FP & RFID";
        else if (myStr == "11")
            myStr = myStr + ": PW & RFID";
        else if (myStr == "12")
            myStr = myStr + StringTable.GetCachedString4372();
        else if (myStr == "13")
            myStr = myStr + ": PIN & FP & PW";
        else if (myStr == "14")
            myStr = myStr + ": FP & (RFID/PIN)";
        else if (myStr == "15")
            myStr = myStr + ": FACE";
        else if (myStr == "16")
            myStr = myStr + ": FACE & FP";
        else if (myStr == "17")
            myStr = myStr + ": FACE & PW";
        else if (myStr == "18")
            myStr = myStr + ": FACE & RFID";
        else if (myStr == "19")
            myStr = myStr + ": FACE & FP & RFID";
        else if (myStr == "20")
            myStr = myStr + ": FACE & FP & PW";
        else if (myStr == "21")
            myStr = myStr + ": VEIN";
        else if (myStr == "22")
            myStr = myStr + ": VEIN & PW";
        else if (myStr == "23")
            myStr = myStr + ": VEIN & RFID";
        else if (myStr == "24")
            myStr = myStr + ": VEIN & RFID & PW";
        else if (myStr == "25")
            myStr = myStr + ": PALM";
        else if (myStr == "26")
            myStr = myStr + ": PALM & RF";
        else if (myStr == "27")
            myStr = myStr + ": PALM & FACE";
        else if (myStr == "28")
            myStr = myStr + ": PALM & FP";
        else if (myStr == "29")
            myStr = myStr + ": PALM & FACE & FP";
        else if (myStr == "101")
            myStr = myStr + ": Slave Device";
        else if (myStr == "200")
            myStr = myStr + ": Others"; 

        if (IsInValid == 0)
            lbInfo.Items.Add("...VerifyMode: " + myStr);

        // Builds the status label, and the order matters: exact matches for NUMLOGICON and
        // NUMLOGICOF come first, then any code whose last digit is 1, 2 or 3, then the remaining
        // exact codes. So 10 gives "10 (Start Job)", 21 gives "21: End Job (Start Job Time)", and
        // 60 reaches "60 (Check-IN)" because its last digit is 0. A code matching nothing, such as
        // 45, stays a bare number.
        string sStatus = AttState.ToString();
        if (sStatus == NUMLOGICON)
            sStatus = sStatus + " (Start Job)";
        else if (sStatus == NUMLOGICOF)
            sStatus = sStatus + " (End Job)";
        else if (sStatus.Substring(sStatus.Length - 1) == "1")
            sStatus = sStatus + ": End Job (Start Job Time)";
        else if (sStatus.Substring(sStatus.Length - 1) == "2")
            sStatus = sStatus + ": End Job (Maximum Time)";
        else if (sStatus.Substring(sStatus.Length - 1) == "3")
            sStatus = sStatus + ": End Job (Current Time)";
        else if (sStatus == NUMLOGICOFST)
            sStatus = sStatus + " (Reception Units)";
        else if (sStatus == NUMLOGATNOW)
            sStatus = sStatus + " (Pause Job)";
        else if (sStatus == NUMLOGLAC)
            sStatus = sStatus + " (Restart Job)";
        else if (sStatus == NUMLOGSAC)
            sStatus = sStatus + " (Check-IN)";
        else if (sStatus == NUMLOGOTH)
            sStatus = sStatus + " (Check-OUT)";

        if (IsInValid == 0)
            lbInfo.Items.Add("...StatusCode: " + sStatus);

        // Each job field is shown only for the statuses it fits: Project and JobNumber for all but
        // NUMLOGSAC and NUMLOGOTH, Task also not for 117, Units not for NUMLOGICON, NUMLOGATNOW,
        // NUMLOGLAC or those two, and OtherUnits only for NUMLOGICOFST. Status 20 thus shows
        // project, job, task and units. The int.Parse calls rely on the constructor having set
        // these fields before HookEvents.
        if (IsInValid == 0)
        {
            if (AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Project: " + strProject);
            if (AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...JobNumber: " + strJobNumber);
            if (AttState != 117 && AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Task: " + iTask);
            if (AttState != int.Parse(NUMLOGICON) && AttState != int.Parse(NUMLOGATNOW) && AttState != int.Parse(NUMLOGLAC) && AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Units: " + iQty);
            if (AttState == int.Parse(NUMLOGICOFST))
                AppendLog("...OtherUnits: " + iOtherQty);
        }

        // Same two-digit padding as the attendance handler; YY is printed as received.
        string DD2 = DD.ToString("D2");
        string MM2 = MM.ToString("D2");
        string hh2 = hh.ToString("D2");
        string NN2 = NN.ToString("D2");
        string SS2 = SS.ToString("D2");

        lbInfo.Items.Add("...Time: " + DD2 + "-" + MM2 + "-" + YY + " " + hh2 + ":" + NN2 + ":" + SS2);

        string sName = "";
        string sPassword = "";
        int iPrivilege = 0;
        bool bEnabled = false;

        string CardNumber = "";

        // Card lookup as in the attendance handler: the ID list is read, one SSR_GetUserInfo call
        // selects the user, one GetStrCardNumber call reads the card, and the loop ends.
        ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber());
        while (ConnectionForm.GetSerialDevice().SSR_GetUserInfo(ConnectionForm.GetLastMachineNumber(), strEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
        {
            if (ConnectionForm.GetSerialDevice().GetStrCardNumber(out CardNumber))
            {
                lbInfo.Items.Add("...CardNumber: " + CardNumber);
                break;
            }
            break;
        }
    }

    ///<summary>
    ///print log if Receive parameters from OnJobCostingTrasactionEx and read the card in the background
    ///</summary>
    private void ShowJobCostingTrasactionEx(object sender, uint dwEnrollNumber, int IsInValid, int AttState, int VerifyMethod,
                                            int YY, int MM, int DD, int hh, int NN, int SS,
                                            string strProject, string strJobNumber, int iTask, int iQty, int iOtherQty)
    {
        // Net-SDK sink for job-costing events. It logs the same lines as
        // PrintOnJobCostingTrasactionEx, all through AppendLog, but instead of reading the card
        // number inline it starts a thread running a CardWriteJob and then logs the current value
        // of lastResult.
        CardWriteJob job = new CardWriteJob();
        AppendLog("RTEvent OnJobCostingTrasactionEx Has been Triggered, Verified OK");
        AppendLog("...UserID:" + dwEnrollNumber);
        if (IsInValid == 0)
            AppendLog("...UserEnable: Yes");
        else
            AppendLog("...UserEnable: No");

        // Same verify-method labels as the attendance handler; here code 12 uses the literal text.
        string myStr = VerifyMethod.ToString();
        if (myStr == "0")
            myStr = "  " + myStr + ": ANY (FACE/FP/RFID/PW)";
        else if (myStr == "1")
            myStr = "  " + myStr + ": FP";
        else if (myStr == "2")
            myStr = "  " + myStr + ": PIN";
        else if (myStr == "3")
            myStr = "  " + myStr + ": PW";
        else if (myStr == "4")
            myStr = "  " + myStr + ": RFID";
        else if (myStr == "5")
            myStr = "  " + myStr + ": FP/PW";
        else if (myStr == "6")
            myStr = "  " + myStr + ": FP/RF";
        else if (myStr == "7")
            myStr = "  " + myStr + ": PW/RF";
        else if (myStr == "8")
            myStr = "  " + myStr + ": PIN & FP";
        else if (myStr == "9")
            myStr = "  " + myStr + ": FP & PW";
        else if (myStr == "10")
            myStr = myStr + ": FP & RFID";
        else if (myStr == "11")
            myStr = myStr + ": PW & RFID";
        else if (myStr == "12")
            myStr = myStr + ": FP & PW & RFID";
        else if (myStr == "13")
            myStr = myStr + ": PIN & FP & PW";
        else if (myStr == "14")
            myStr = myStr + ": FP & (RFID/PIN)";
        else if (myStr == "15")
            myStr = myStr + ": FACE";
        else if (myStr == "16")
            myStr = myStr + ": FACE & FP";
        else if (myStr == "17")
            myStr = myStr + ": FACE & PW";
        else if (myStr == "18")
            myStr = myStr + ": FACE & RFID";
        else if (myStr == "19")
            myStr = myStr + ": FACE & FP & RFID";
        else if (myStr == "20")
            myStr = myStr + ": FACE & FP & PW";
        else if (myStr == "21")
            myStr = myStr + ": VEIN";
        else if (myStr == "22")
            myStr = myStr + ": VEIN & PW";
        else if (myStr == "23")
            myStr = myStr + ": VEIN & RFID";
        else if (myStr == "24")
            myStr = myStr + ": VEIN & RFID & PW";
        else if (myStr == "25")
            myStr = myStr + ": PALM";
        else if (myStr == "26")
            myStr = myStr + ": PALM & RF";
        else if (myStr == "27")
            myStr = myStr + ": PALM & FACE";
        else if (myStr == "28")
            myStr = myStr + ": PALM & FP";
        else if (myStr == "29")
            myStr = myStr + ": PALM & FACE & FP";
        else if (myStr == "101")
            myStr = myStr + ": Slave Device";
        else if (myStr == "200")
            myStr = myStr + ": Others"; 

        if (IsInValid == 0)
            AppendLog("...VerifyMode: " + myStr);

        // Same ordered status matching as PrintOnJobCostingTrasactionEx; for example 33 ends in 3
        // and gets ": End Job (Current Time)".
        string sStatus = AttState.ToString();
        if (sStatus == NUMLOGICON)
            sStatus = sStatus + " (Start Job)";
        else if (sStatus == NUMLOGICOF)
            sStatus = sStatus + " (End Job)";
        else if (sStatus.Substring(sStatus.Length - 1) == "1")
            sStatus = sStatus + ": End Job (Start Job Time)";
        else if (sStatus.Substring(sStatus.Length - 1) == "2")
            sStatus = sStatus + ": End Job (Maximum Time)";
        else if (sStatus.Substring(sStatus.Length - 1) == "3")
            sStatus = sStatus + ": End Job (Current Time)";
        else if (sStatus == NUMLOGICOFST)
            sStatus = sStatus + " (Reception Units)";
        else if (sStatus == NUMLOGATNOW)
            sStatus = sStatus + " (Pause Job)";
        else if (sStatus == NUMLOGLAC)
            sStatus = sStatus + " (Restart Job)";
        else if (sStatus == NUMLOGSAC)
            sStatus = sStatus + " (Check-IN)";
        else if (sStatus == NUMLOGOTH)
            sStatus = sStatus + " (Check-OUT)";

        if (IsInValid == 0)
            AppendLog("...StatusCode: " + sStatus);

        // Same per-status field rules as PrintOnJobCostingTrasactionEx.
        if (IsInValid == 0)
        {
            if (AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Project: " + strProject);
            if (AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...JobNumber: " + strJobNumber);
            if (AttState != 117 && AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Task: " + iTask);
            if (AttState != int.Parse(NUMLOGICON) && AttState != int.Parse(NUMLOGATNOW) && AttState != int.Parse(NUMLOGLAC) && AttState != int.Parse(NUMLOGSAC) && AttState != int.Parse(NUMLOGOTH))
                AppendLog("...Units: " + iQty);
            if (AttState == int.Parse(NUMLOGICOFST))
                AppendLog("...OtherUnits: " + iOtherQty);
        }

        string DD2 = DD.ToString("D2");
        string MM2 = MM.ToString("D2");
        string hh2 = hh.ToString("D2");
        string NN2 = NN.ToString("D2");
        string SS2 = SS.ToString("D2");

        AppendLog("...Time: " + DD2 + "-" + MM2 + "-" + YY + " " + hh2 + ":" + NN2 + ":" + SS2);

        // The job gets empty strings, zero and false for the fields SSR_GetUserInfo fills by ref,
        // the enroll number as text for the lookup key, and its own new net-SDK object rather than
        // the one from ConnectionForm.GetNetDevice(). Every field is set before Start, so the
        // worker sees them all.
        job.userIdText = "";
        job.cardDataText = "";
        job.dataLength = 0;
        job.enabledFlag = false;
        job.userIdKey = dwEnrollNumber.ToString();
        job.deviceHandle = new TalleVik.CZKEUEMNetClass();
        // The thread runs CardWriteJob.RunWorker and is not joined, so this handler carries on at
        // once.
        System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(job.RunWorker));
        worker.Start();

        // Logs whatever lastResult holds at this moment; SetLastResult sets it, and the static
        // constructor starts it as an empty string.
        AppendLog(lastResult);
    }

    #endregion Function call by RTLog event,

    #region ===== Constructor & Loading functions =========================
	/// <summary>
	/// Setup order: status strings, the fetch flag, the controls, the animation, combo defaults,
	/// list sorting, event hooks, and finally RegEvent on the device of the active SDK kind.
	/// </summary>
	public CardManagementForm()
	{
        // The status codes are strings because the job-costing handlers compare them with
        // AttState.ToString() and also int.Parse them; they are assigned before HookEvents so no
        // event can see them unset.
        NUMLOGICON = "10";
        NUMLOGICOF = "20";
        NUMLOGICOFST = "30";
        NUMLOGATNOW = "40";
        NUMLOGLAC = "50";
        NUMLOGSAC = "60";
        NUMLOGOTH = "70";
        
		// Starts true so the first timer tick after a connection loads the user-ID list.
		bIsFetching = true;

        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

		// Works on the controls, so it has to follow InitializeComponent.
		AllignScreenUI();

        // Selects the first entries so both combos start with a value: a template count of 1 and
        // the first privilege.
        cbTmpToWrite.SelectedIndex = 0;
        cbNewPrivilege.SelectedIndex = 0;

        LoadScreenOption();

        // The card events come once the terminal is asked for every kind of event, through the
        // SDK that the kind picks.
        HookEvents(true);
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
            ConnectionForm.GetSerialDevice().RegEvent(ConnectionForm.GetLastMachineNumber(), 65535);
        else
            ConnectionForm.GetNetDevice().RegEvent(ConnectionForm.GetLastMachineNumber(), 65535);
    }

    /// <summary>
    /// The main window opens the card screen with its device type, which the screen does not use.
    /// </summary>
    public CardManagementForm(int TFT_Type) : this()
    {
    }

    /// <summary>
    /// Adds the card sinks to the events of the SDK object whose form they fit, or takes them off
    /// again: HID card number, empty card, write card and job costing on the C# SDK, the same and
    /// attendance on the COM SDK.
    /// </summary>
    private void HookEvents(bool hook)
    {
        // Each line pairs += with -= so one method serves the constructor (true) and Dispose
        // (false). Handlers go on both SDK objects whatever kind is active; since += adds a
        // delegate each time, calling with true twice would make every event log twice.
        TalleVik.CZKEUEMNetClass net = ConnectionForm.GetNetDevice();
        zkeuemkeeper.CZKEUEMClass com = ConnectionForm.GetSerialDevice();
        if (hook) { net.OnHIDNum += PrintInfoOnHIDNumEvent; } else { net.OnHIDNum -= PrintInfoOnHIDNumEvent; }
        if (hook) { net.OnEmptyCard += EmptyCard; } else { net.OnEmptyCard -= EmptyCard; }
        if (hook) { net.OnWriteCard += ShowWriteCard; } else { net.OnWriteCard -= ShowWriteCard; }
        if (hook) { net.OnJobCostingTransactionEx += ShowJobCostingTrasactionEx; } else { net.OnJobCostingTransactionEx -= ShowJobCostingTrasactionEx; }
        // The COM-side sinks take plain arguments, while the net-side ones take a sender and an
        // event-args object; PrintCheckCard is the COM write-card sink.
        if (hook) { com.OnHIDNum += PrintHIDNum; } else { com.OnHIDNum -= PrintHIDNum; }
        if (hook) { com.OnEmptyCard += ShowEmptyCard; } else { com.OnEmptyCard -= ShowEmptyCard; }
        if (hook) { com.OnWriteCard += PrintCheckCard; } else { com.OnWriteCard -= PrintCheckCard; }
        if (hook) { com.OnAttTransactionEx += PrintOnAttTransactionEx; } else { com.OnAttTransactionEx -= PrintOnAttTransactionEx; }
        if (hook) { com.OnJobCostingTransactionEx += PrintOnJobCostingTrasactionEx; } else { com.OnJobCostingTransactionEx -= PrintOnJobCostingTrasactionEx; }
    }

    /// <summary>
    /// Installs the column sorter with one entry per column of lvUserInfo, six in all, the first
    /// two sharing one value and the last four another; lvUserInfo_ColumnClick later changes its
    /// settings and calls Sort.
    /// </summary>
    private void LoadScreenOption()
    {
        //Creates the sorter for sorting purpose
        lvwColumnSorter = new ColumnSorter(new string[] {
            StringTable.GetString184(),
            StringTable.GetString184(),
            StringTable.GetString194(),
            StringTable.GetString194(),
            StringTable.GetString194(),
            StringTable.GetString194() });
        this.lvUserInfo.ListViewItemSorter = lvwColumnSorter;
        this.lvUserInfo.Sorting = SortOrder.Ascending;
        this.lvUserInfo.AutoArrange = true;
    }

	private void AllignScreenUI()
	{
		// When MessageDialog.imc is false the method returns and the four controls keep the
		// visibility set by the designer.
		if(!MessageDialog.imc)
			return;

		// Each of gbUtility, pbTitle, gbCardEvent and pbLogo gets its own FadeAnimator, given a
		// different BoxStyle and the same 0.06 value. The control is hidden before the last kem
		// call passes it in; this method itself never makes it visible again.
		FadeAnimator oeGroup1 = new FadeAnimator();
		oeGroup1.kem(BoxStyle.CreateFramed());
		oeGroup1.kem(0.06f);
        gbUtility.Visible = false; 
        oeGroup1.kem(gbUtility, false, null);

		FadeAnimator oeGroup2 = new FadeAnimator();
		oeGroup2.kem(BoxStyle.CreateVertical());
		oeGroup2.kem(0.06f);
        pbTitle.Visible = false; 
		oeGroup2.kem(pbTitle, false, null);

		FadeAnimator oeLog = new FadeAnimator();
		oeLog.kem(BoxStyle.CreateShifted());
		oeLog.kem(0.06f);
        gbCardEvent.Visible = false; 
		oeLog.kem(gbCardEvent, false, null);

		FadeAnimator oeLogo = new FadeAnimator();
		oeLogo.kem(BoxStyle.CreateSpaced());
		oeLogo.kem(0.06f);
        pbLogo.Visible = false; 
		oeLogo.kem(pbLogo, false, null);
	}

	/// <summary>
	/// Gives lastResult an empty string before any instance exists, so AppendLog(lastResult) adds
	/// "" rather than null until SetLastResult runs; ListBox.Items rejects null.
	/// </summary>
	static CardManagementForm()
	{
		lastResult  = ""; 
	}
    	#endregion ===== Constructor & Loading functions ====================


    #region ===== Card Management Related Function Section =================================

    #region Common Utility Functions Section
    /// <summary>
    /// This Function used to display the infomation into the [Operation Log].
    /// </summary>
    /// <param name="OperationInfo">To record the operation that succeeds to execute </param>
    public void AppendLog(string OperationInfo)
    {
        // Called from event sinks that may run off the UI thread. When lbInfo belongs to another
        // thread, the call is sent again through Invoke with a LogHandler pointing back at this
        // method, which blocks until the UI thread has added the line; on the UI thread the line
        // is inserted at index Count, the end of the list.
        if (lbInfo.InvokeRequired)
        {
            this.Invoke(new LogHandler(AppendLog), new object[] { OperationInfo });
        }
        else
        {
            lbInfo.Items.Insert(lbInfo.Items.Count, OperationInfo);
        }
    }

    #endregion Common Utility Functions Section
    #endregion ===== Card Management Related Function Section ===============================

    #region ===== ZK Related Function Section =================================

    #region Access Device

    /// <summary>
    /// This Button click event have implemented the function of
    /// Card Management [Write Card] ,it have realized one at
    /// every time to write one user's info to time Attendance's
    /// Card
    /// </summary>
    private void btWriteCard_Click(object sender, EventArgs e)
    {
        // Every device handler on this screen starts with this check of ConnectionForm's last
        // connection state.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        // Both combos are drop-down lists, so empty text means nothing is selected; the count is
        // then parsed with no further check because its only items are 1 to 4.
        if (cbUserID.Text.Trim() == "" || cbTmpToWrite.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "UserID and The Count of Tmp to Write cannot be null", "Alert");
            return;
        }

        int iErrorCode = 0;
        string sName = "";
        string sPassword = "";
        int iPrivilege = 0;
        bool bEnabled = false;
        int iLength = 0;
        string sEnrollNumber = cbUserID.Text.Trim();
        int iTmpCount = Convert.ToInt32(cbTmpToWrite.Text.Trim());
        int Count = 0;
        // The user-ID combo box is filled with long values, so an ID beyond the int range
        // is reported and no card is written.
        int iSendUserId;
        if (!int.TryParse(sEnrollNumber, out iSendUserId))
        {
            MessageDialog.imd("Error", "UserID is out of range for WriteCard!", "Error");
            return;
        }

        //Mifare card stores four tmp
        byte[] bTmpData1 = new byte[700];
        // The four 700-byte buffers start zeroed, and WriteCard receives all four even when fewer
        // templates were copied into them.
        byte[] bTmpData2 = new byte[700];
        byte[] bTmpData3 = new byte[700];
        byte[] bTmpData4 = new byte[700];

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            // ReadAllTemplate is called before the user and template reads that follow. If
            // SSR_GetUserInfo fails for the ID, no template is copied but WriteCard still runs
            // with the unfilled buffers.
            ConnectionForm.GetSerialDevice().ReadAllTemplate(ConnectionForm.GetLastMachineNumber());
            if (ConnectionForm.GetSerialDevice().SSR_GetUserInfo(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
            {
                // Tries template indexes 0 to iTmpCount-1. Count advances only on a successful
                // read, so templates fill bTmpData1 onward in the order found: with a count of 3,
                // if index 0 fails and 1 and 2 succeed, index 1 goes to bTmpData1 and index 2 to
                // bTmpData2. With iTmpCount at most 4, the default case is not reached from the
                // combo values.
                for (int index = 0; index < iTmpCount; index++)
                {
                    byte[] byTmpBuffer = new byte[700];

                    // The buffer is handed over through its first element, and iLength receives
                    // the template size, which is how many bytes Array.Copy then moves.
                    if (ConnectionForm.GetSerialDevice().SSR_GetUserTmp(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, index, out byTmpBuffer[0], out iLength))
                    {
                        Count = Count + 1;
                        switch (Count)
                        {
                            case 1:
                                System.Array.Copy(byTmpBuffer, bTmpData1, iLength);
                                break;
                            case 2:
                                System.Array.Copy(byTmpBuffer, bTmpData2, iLength);
                                break;
                            case 3:
                                System.Array.Copy(byTmpBuffer, bTmpData3, iLength);
                                break;
                            case 4:
                                System.Array.Copy(byTmpBuffer, bTmpData4, iLength);
                                break;
                            default:
                                break;
                        }
                    }
                    byTmpBuffer = null;
                }
            }

            // Sends the user ID with the four buffers, each preceded by an index from 0 to 3. The
            // cursor is reset in both outcomes before the dialog and once more after the branch.
            if (ConnectionForm.GetSerialDevice().WriteCard(ConnectionForm.GetLastMachineNumber(), iSendUserId, 0, ref bTmpData1[0], 1, ref bTmpData2[0], 2, ref bTmpData3[0], 3, ref bTmpData4[0]))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "WriteCard (Mifare)!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            // The net-SDK path repeats the same steps, passing whole arrays by ref instead of a
            // first element.
            ConnectionForm.GetNetDevice().ReadAllTemplate(ConnectionForm.GetLastMachineNumber());
            if (ConnectionForm.GetNetDevice().SSR_GetUserInfo(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, ref sName, ref sPassword, ref iPrivilege, ref bEnabled))
            {
                for (int index = 0; index < iTmpCount; index++)
                {
                    byte[] byTmpBuffer = new byte[700];

                    if (ConnectionForm.GetNetDevice().SSR_GetUserTmp(ConnectionForm.GetLastMachineNumber(), sEnrollNumber, index, ref byTmpBuffer, ref iLength))
                    {
                        Count = Count + 1;
                        switch (Count)
                        {
                            case 1:
                                System.Array.Copy(byTmpBuffer, bTmpData1, iLength);
                                break;
                            case 2:
                                System.Array.Copy(byTmpBuffer, bTmpData2, iLength);
                                break;
                            case 3:
                                System.Array.Copy(byTmpBuffer, bTmpData3, iLength);
                                break;
                            case 4:
                                System.Array.Copy(byTmpBuffer, bTmpData4, iLength);
                                break;
                            default:
                                break;
                        }
                    }
                    byTmpBuffer = null;
                }
            }

            if (ConnectionForm.GetNetDevice().WriteCard(ConnectionForm.GetLastMachineNumber(), iSendUserId, 0, bTmpData1, 1, bTmpData2, 2, bTmpData3, 3, bTmpData4))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.LookupString1033(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// This Button click event have implemented the function of [Empty Card]  
    /// </summary>
    private void btEmptyCard_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        int iErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        // Clears the card through whichever SDK GetSdkKind selects; a failure shows GetLastError's
        // code followed by ConnectionForm.GetAltErrorText for it.
        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            if (ConnectionForm.GetSerialDevice().EmptyCard(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Empty Card (Mifare)!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            if (ConnectionForm.GetNetDevice().EmptyCard(ConnectionForm.GetLastMachineNumber()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Empty Card (Mifare)!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// This Button click event have implemented the function of Mifare Cards for HID Slaves, Get the latest HIDEventCardNumAsStr() 
    /// </summary>
    private void GetHIDEventCardNumAsStr(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
            return;
        }

        // Reads the last card number the terminal reported, as a string; unlike the user-list
        // handlers, no EnableDevice calls surround this read.
        int iErrorCode = 0;
        string sHIDEventCardNum = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            if (ConnectionForm.GetSerialDevice().GetHIDEventCardNumAsStr(out sHIDEventCardNum))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "GetHIDEventCardNumAsStr! HIDCardNum = " + sHIDEventCardNum.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            if (ConnectionForm.GetNetDevice().GetHIDEventCardNumAsStr(ref sHIDEventCardNum))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "GetHIDEventCardNumAsStr! HIDCardNum = " + sHIDEventCardNum.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), StringTable.GetString7());
            }
        }
        this.Cursor = Cursors.Default;
    }

    #endregion Access Device

    #region User

    /// <summary>
    /// This Button click event implemented the function of [Get All User Info]
    /// </summary>
    private void btGetAllUserInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        string sdwEnrollNumber = "";
        string sName = "";
        string sPassword = "";
        int iPrivilege = 0;
        bool bEnabled = false;
        string sCardNumber = "";

        //init,clear the list,so you can do next operation
        lvUserInfo.Items.Clear();
        // BeginUpdate stops repainting while rows are added; the success path and both failure
        // paths below all call EndUpdate.
        lvUserInfo.BeginUpdate();

        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            // The device is disabled for the read and re-enabled on both the success and the
            // failure path.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
            {
                // SSR_GetAllUserInfo returns the next user on each call until it returns false.
                // GetStrCardNumber gives the card of the user just returned, and a user for whom
                // it returns false is left out of the list.
                while (ConnectionForm.GetSerialDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), out sdwEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
                {
                    if (ConnectionForm.GetSerialDevice().GetStrCardNumber(out sCardNumber))
                    {
                        // Sub-items are added in column order: ID, name, card number, privilege
                        // label, password, enabled. lvUserInfo_SelectedIndexChanged reads them
                        // back by index 1 to 5, so the two must stay in step.
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = sdwEnrollNumber;
                        lvItem.SubItems.Add(sName);
                        lvItem.SubItems.Add(sCardNumber);
                        // Privilege codes 0 to 4 map to the five labels that btSetUserInfo_Click
                        // turns back into codes; any other code shows "Unknown".
                        switch (iPrivilege)
                        {
                            case 0:
                                lvItem.SubItems.Add("Normal User");
                                break;
                            case 1:
                                lvItem.SubItems.Add("Enroller");
                                break;
                            case 2:
                                lvItem.SubItems.Add("Admin");
                                break;
                            case 3:
                                lvItem.SubItems.Add("Supervisor");
                                break;
                            case 4:
                                lvItem.SubItems.Add("Modifier");
                                break;
                            default: lvItem.SubItems.Add("Unknown"); break;
                        }

                        lvItem.SubItems.Add(sPassword);
                        if (bEnabled)
                        {
                            lvItem.SubItems.Add("Yes");
                        }
                        else
                        {
                            lvItem.SubItems.Add("No");
                        }
                        lvUserInfo.Items.Add(lvItem);
                    }
                }
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
            }
            else
            {
                // When ReadAllUserID fails the list stays empty and no dialog is shown; the device
                // is still re-enabled.
                int ErrorCode2 = 0;
                ConnectionForm.GetSerialDevice().GetLastError(ref ErrorCode2);
                lvUserInfo.EndUpdate();
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                return;
            }
        }
        else//VB SDK
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
            {
                while (ConnectionForm.GetNetDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), ref sdwEnrollNumber, ref sName, ref sPassword, ref iPrivilege, ref bEnabled))
                {
                    if (ConnectionForm.GetNetDevice().GetStrCardNumber(out sCardNumber))
                    {
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = sdwEnrollNumber;
                        lvItem.SubItems.Add(sName);
                        lvItem.SubItems.Add(sCardNumber);
                        switch (iPrivilege)
                        {
                            case 0:
                                lvItem.SubItems.Add("Normal User");
                                break;
                            case 1:
                                lvItem.SubItems.Add("Enroller");
                                break;
                            case 2:
                                lvItem.SubItems.Add("Admin");
                                break;
                            case 3:
                                lvItem.SubItems.Add("Supervisor");
                                break;
                            case 4:
                                lvItem.SubItems.Add("Modifier");
                                break;
                            default: lvItem.SubItems.Add("Unknown"); break;
                        }
                        lvItem.SubItems.Add(sPassword);
                        if (bEnabled)
                        {
                            lvItem.SubItems.Add("Yes");
                        }
                        else
                        {
                            lvItem.SubItems.Add("No");
                        }
                        lvUserInfo.Items.Add(lvItem);
                    }
                }
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
            }
            else
            {
                int ErrorCode = 0;
                ConnectionForm.GetNetDevice().GetLastError(ref ErrorCode);
                lvUserInfo.EndUpdate();
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                return;
            }
        }
        lvUserInfo.EndUpdate();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// This Button click event implemented the function of [Get User Idcard Info]  
    /// </summary>
    private void btGetUserIdcardInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (tbUserID.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "'User ID' must be inputted first!", "Alert");
            tbUserID.Focus();
            return;
        }

        // Starts with a single byte and a length of 0, both handed to the SDK, which may fill
        // them; the dialog shows the byte and length it returns.
        int iErrorCode = 0;
        byte bIdCardData = 0;
        int iCardDataLength = 0;

        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            if (ConnectionForm.GetSerialDevice().GetUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim(), out bIdCardData, ref iCardDataLength))
            {
                MessageDialog.imd("Success", "GetUserIDCardInfo, UserID: " + tbUserID.Text.Trim() + ", IDCardData: " + bIdCardData.ToString() + ", CardDataLength: " + iCardDataLength.ToString(), "Success");
            }
            else
            {
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            if (ConnectionForm.GetNetDevice().GetUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim(), ref bIdCardData, ref iCardDataLength))
            {
                MessageDialog.imd("Success", "GetUserIDCardInfo, UserID: " + tbUserID.Text.Trim() + StringTable.GetCachedString4373() + bIdCardData.ToString() + StringTable.GetCachedString4374() + iCardDataLength.ToString(), StringTable.GetString189());
            }
            else
            {
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
    }

    /// <summary>
    /// This Button click event have implemented the function of [Set User Idcard Info]  
    /// </summary>
    private void btSetUserIdcardInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (tbUserID.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "'User ID' must be inputted first!", "Alert");
            tbUserID.Focus();
            return;
        }

        // Sends a zero byte with a length of 0 for the ID typed in tbUserID, and the dialog echoes
        // those same two values.
        int iErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;
        byte bIdCardData = 0;
        int iCardDataLength = 0;
        
        if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
        {
            if (ConnectionForm.GetSerialDevice().SetUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim(), ref bIdCardData, iCardDataLength))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "SetUserIDCardInfo, UserID: " + tbUserID.Text.Trim() + StringTable.GetCachedString4373() + bIdCardData.ToString() + StringTable.GetCachedString4374() + iCardDataLength.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            if (ConnectionForm.GetNetDevice().SetUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim(), ref bIdCardData, iCardDataLength))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "SetUserIDCardInfo, UserID: " + tbUserID.Text.Trim() + ", IDCardData: " + bIdCardData.ToString() + ", CardDataLength: " + iCardDataLength.ToString(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// This Button click event implemented the function of [(SSR_)DelUserIdcardInfo]  
    /// </summary>
    private void btSSR_DelUserIdcardInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (tbUserID.Text.Trim() == "")
        {
            MessageDialog.imd("Value required", "'User ID' must be inputted first!", "Alert");
            tbUserID.Focus();
            return;
        }

        int iErrorCode = 0;
        this.Cursor = Cursors.WaitCursor;

        // Deletes the ID-card info of the trimmed user ID through the SDK that GetSdkKind selects.
        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())//C++ SDK
        {
            if (ConnectionForm.GetSerialDevice().DelUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4375() + tbUserID.Text.Trim(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString319() + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        else//VB SDK
        {
            if (ConnectionForm.GetNetDevice().DelUserIDCardInfo(ConnectionForm.GetLastMachineNumber(), tbUserID.Text.Trim()))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "Successfull DelUserIDCardInfo for UserID: " + tbUserID.Text.Trim(), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// This Button click event implemented the function of [(SSR_)SetUserInfo]  
    /// </summary>
    private void btSetUserInfo_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            return;
        }

        uint uCardNumber;
        // All three fields must be filled, and the card number must then fit a UInt32. Since
        // tCardNum takes up to 10 digits, "4294967295" passes, while "4294967296" or "9999999999"
        // stops here.
        if ((tbUserID.Text.Trim() == "") || (cbNewPrivilege.Text.Trim() == "") || (tCardNum.Text.Trim() == ""))
        {
            MessageDialog.imd("Value required", "'User ID', 'Privilege' and 'Card Number' must be inputted first!", "Alert");
            return;
        }
        else if (!UInt32.TryParse(tCardNum.Text.Trim(), out uCardNumber))
        {
            MessageDialog.imd("Value Limit", "Maximum 'Card Number' allowed is: 2 ^ 32 = 4294967296 (10 digits)!", "Alert");
            return;
        }               

        int iErrorCode = 0;
        bool bEnabled = true;
        if (chbEnabled.Checked)
            bEnabled = true;
        else
            bEnabled = false;
        string sName = tbName.Text.Trim();
        string sPassword = tPassword.Text.Trim();
        int iPrivilege = 0;
        // Turns the privilege text back into the code the user list shows, "Normal User" 0 up to
        // "Modifier" 4; text matching none of these leaves 0.
        if (cbNewPrivilege.Text.Trim() == "Normal User")
            iPrivilege = 0;
        else if (cbNewPrivilege.Text.Trim() == "Enroller")
            iPrivilege = 1;
        else if (cbNewPrivilege.Text.Trim() == "Admin")
            iPrivilege = 2;
        else if (cbNewPrivilege.Text.Trim() == "Supervisor")
            iPrivilege = 3;
        else if (cbNewPrivilege.Text.Trim() == "Modifier")
            iPrivilege = 4;               

        // The SDK receives this trimmed string, not the parsed number.
        string sCardNumber = tCardNum.Text.Trim();
        this.Cursor = Cursors.WaitCursor;

        if (ConnectionForm.GetSdkKind() == StringTable.GetString0())//C++ SDK
        {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            string sdwEnrollNumber = tbUserID.Text.Trim();
            // The card number is set immediately before SSR_SetUserInfo so it goes with that
            // user's record; RefreshData and re-enabling the device follow whatever the result.
            ConnectionForm.GetSerialDevice().SetStrCardNumber(sCardNumber);
            if (ConnectionForm.GetSerialDevice().SSR_SetUserInfo(ConnectionForm.GetLastMachineNumber(), sdwEnrollNumber, sName, sPassword, iPrivilege, bEnabled))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd(StringTable.GetString189(), StringTable.GetCachedString4376() + sdwEnrollNumber + StringTable.GetCachedString4377() + cbNewPrivilege.Text.Trim() + StringTable.LookupString1036() + (bEnabled ? "Yes" : "No"), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }

            ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else//VB SDK
        {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            string sdwEnrollNumber = tbUserID.Text.Trim();

            ConnectionForm.GetNetDevice().SetStrCardNumber(sCardNumber);
            if (ConnectionForm.GetNetDevice().SSR_SetUserInfo(ConnectionForm.GetLastMachineNumber(), sdwEnrollNumber, sName, sPassword, iPrivilege, bEnabled))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.imd("Success", "(SSR_)SetUserInfo, UserID: " + sdwEnrollNumber + ", Privilege: " + cbNewPrivilege.Text.Trim() + ", Enabled: " + (bEnabled ? "Yes" : "No"), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetNetDevice().GetLastError(ref iErrorCode);
                MessageDialog.imd("Error", "Operation failed, ErrorCode = " + iErrorCode + "." + ConnectionForm.GetAltErrorText(iErrorCode), "Error");
            }

            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        this.Cursor = Cursors.Default;
        // Reloads lvUserInfo so the change shows; that handler repeats the connection check and
        // clears the list first.
        btGetAllUserInfo_Click(sender, e);
    }

    #endregion User

    #endregion ===== ZK Related Function Section ===============================================
    
    #region ===== GUI Controls Implementation Section =================================

    #region ===== CardMainTFT Form Control ===============================================
    /// <summary>
    /// Fills the user list of the [Write Card] section once the device is connected.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
        try
        {
            // While disconnected, the ID list is emptied and bIsFetching is set, so the next
            // connected tick loads it again.
            if (!ConnectionForm.GetLastConnectStatus())
            {
                cbUserID.Items.Clear();
                bIsFetching = true;
                return;
            }

            // Loads the list once per connection; later ticks do nothing until a disconnect sets
            // bIsFetching again.
            if(bIsFetching)
            {
                string sdwEnrollNumber = "";
                string sName = "";
                string sPassword = "";
                int iPrivilege = 0;
                bool bEnabled = false;

                if (ConnectionForm.GetSdkKind() == "C++")//C++ SDK
                {
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                    if (!ConnectionForm.GetSerialDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                    {
                        int ErrCode = 0;
                        ConnectionForm.GetSerialDevice().GetLastError(ref ErrCode);
                        // When ReadAllUserID fails (also on a terminal with no users), the list is
                        // left empty until the next connection, which loads it again.
                        bIsFetching = false;
                        ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                        return;
                    }
                    
                    // A fixed array of 65535 longs, all 0 at the start. IDs go through long.Parse,
                    // so a non-numeric ID, or more IDs than slots, throws and ends up in the catch
                    // below.
                    Array A = new long[65535];
                    int nxtIndex = 0;
                    while (ConnectionForm.GetSerialDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), out sdwEnrollNumber, out sName, out sPassword, out iPrivilege, out bEnabled))
                    {
                        if (sdwEnrollNumber.Trim() != "")
                        {
                            A.SetValue(long.Parse(sdwEnrollNumber), nxtIndex);
                            nxtIndex++;
                        }
                    }

                    // Cleared before the list is filled, so later ticks do not load it again.
                    bIsFetching = false;
                    ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    // Sorting puts the unused zero slots first, and the > 0 test then skips them,
                    // so only positive IDs are added, in ascending order. For IDs "7" and "3" the
                    // combo gets 3 then 7; an ID of 0 is skipped the same way.
                    Array.Sort(A);

                    for (int i = 0; i < A.Length; i++)
                    {
                        if ((Int64)A.GetValue(i) > 0)
                        {
                            cbUserID.Items.Add(A.GetValue(i));
                        }
                    }
                }
                else//VB SDK
                {
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
                    if (!ConnectionForm.GetNetDevice().ReadAllUserID(ConnectionForm.GetLastMachineNumber()))
                    {
                        int ErrCode = 0;
                        ConnectionForm.GetNetDevice().GetLastError(ref ErrCode);
                        bIsFetching = false;
                        ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                        return;
                    }

                    Array A = new long[65535];
                    int nxtIndex = 0;
                    while (ConnectionForm.GetNetDevice().SSR_GetAllUserInfo(ConnectionForm.GetLastMachineNumber(), ref sdwEnrollNumber, ref sName, ref sPassword, ref iPrivilege, ref bEnabled))
                    {
                        if (sdwEnrollNumber.Trim() != "")
                        {
                            A.SetValue(long.Parse(sdwEnrollNumber), nxtIndex);
                            nxtIndex++;
                        }
                    }

                    bIsFetching = false;
                    ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
                    Array.Sort(A);

                    for (int i = 0; i < A.Length; i++)
                    {
                        if ((Int64)A.GetValue(i) > 0)
                        {
                            cbUserID.Items.Add(A.GetValue(i));
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception stops the timer, which nothing in this form starts again, re-enables
            // the device through the SDK in use and shows the message.
            timer.Stop();
            timer.Enabled = false;
            if (ConnectionForm.GetSdkKind() == "C++")
                ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
            else
                ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
            MessageDialog.imd("Error", "Error getting All User Info:\r\n" + ex.Message, "Error");
        }
    }

    private void lvUserInfo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the selected row into the edit fields by sub-item index, in the order
        // btGetAllUserInfo_Click adds them; MultiSelect is off, so item 0 is the one row. A
        // privilege text matching none of the five string-table entries leaves the combo's
        // previous selection, and Enabled is checked only when the text equals
        // StringTable.LookupString1039().
        if(lvUserInfo.SelectedItems.Count > 0)
        {
            tbUserID.Text = lvUserInfo.SelectedItems[0].Text;
            tbName.Text = lvUserInfo.SelectedItems[0].SubItems[1].Text;
            tCardNum.Text = lvUserInfo.SelectedItems[0].SubItems[2].Text;
            if(lvUserInfo.SelectedItems[0].SubItems[3].Text == StringTable.LookupString992())
                cbNewPrivilege.SelectedItem = StringTable.LookupString992();
            else if(lvUserInfo.SelectedItems[0].SubItems[3].Text == StringTable.GetString539())
                cbNewPrivilege.SelectedItem = StringTable.GetString539();
            else if (lvUserInfo.SelectedItems[0].SubItems[3].Text == StringTable.GetString540())
                cbNewPrivilege.SelectedItem = StringTable.GetString540();
            else if (lvUserInfo.SelectedItems[0].SubItems[3].Text == StringTable.LookupString993())
                cbNewPrivilege.SelectedItem = StringTable.LookupString993();
            else if (lvUserInfo.SelectedItems[0].SubItems[3].Text == StringTable.LookupString994())
                cbNewPrivilege.SelectedItem = StringTable.LookupString994();

            tPassword.Text = lvUserInfo.SelectedItems[0].SubItems[4].Text;
            if (lvUserInfo.SelectedItems[0].SubItems[5].Text == StringTable.LookupString1039())
                chbEnabled.Checked = true;
            else
                chbEnabled.Checked = false;
        }
    }

    private void btExit_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// This function would be implemented when key press, used for forbidding inputting alphabet
    /// </summary>
    private void CurrentForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        // Hooked to the form's KeyPress: any typed character that is neither a digit nor a control
        // key such as Backspace is marked handled and so dropped.
        if (!(char.IsControl(e.KeyChar))
                        && (!(char.IsDigit(e.KeyChar))))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Used by the card-number box: digits and control keys pass, so typing "12a" leaves "12".
    /// </summary>
    private void OnlyNumeric(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Used by the user-ID box; the nested checks give the same result as OnlyNumeric.
    /// </summary>
    private void OnlyNumericSpecial(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
        if (!(char.IsControl(e.KeyChar)))
        {
            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }

    #endregion ===== CardMainTFT Form Control ======================================================

    #region ===== Operation Log Display Control ===========================================

    private void lvUserInfo_MouseHover(object sender, EventArgs e)
    {
        // The shared tooltip shows the row count while the pointer rests on the list, with its
        // title cleared; MouseLeave restores the "Function:" title that the button hints use.
        tipInfo.SetToolTip(lvUserInfo, "Total Card Numbers: " + lvUserInfo.Items.Count);
        tipInfo.ToolTipTitle = "";
    }

    private void lvUserInfo_MouseLeave(object sender, EventArgs e)
    {
        // Empty text removes the list's own tooltip.
        tipInfo.SetToolTip(lvUserInfo, "");

        tipInfo.ToolTipTitle = "Function:";
    }

    #endregion ===== Operation Log Display Control =======================================

    #region ===== Users List Display Control ==============================================

    private void lvUserInfo_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // The cast works because lvUserInfo is the only control wired to this handler; the Sort
        // call at the end uses the sorter installed in LoadScreenOption.
        ListView tmpList = (ListView)sender;

        //determine whether the column is the same as the last column clicked.
        if (e.Column != lvwColumnSorter.dpm())
        {
            //set the sort column to the new column.
            lvwColumnSorter.dpm(e.Column);
            //set the sort order to ascending by default.
            lvwColumnSorter.dpm(SortOrder.Ascending);
        }
        else
        {
            //determine what the last sort order was and change it.
            if (lvwColumnSorter.dpn() == SortOrder.Ascending)
                lvwColumnSorter.dpm(SortOrder.Descending);
            else
                lvwColumnSorter.dpm(SortOrder.Ascending);
        }

        //perform the sort with these new sort options.
        tmpList.Sort();
    }

    #endregion ===== Users List Display Control ==========================================
    #endregion ===== GUI Controls Implementation Section ======================================

    #region Nested types

    /// <summary>
    /// A plain holder of public fields with no methods; nothing in it checks or sets their values.
    /// </summary>
    private sealed class PendingRequest
    {
        public string requestName;
        public string requestUserId;
        public int requestCount;
        public bool requestEnabled;
        public string requestNote;
        public TalleVik.CZKEUEMNetClass requestDevice;
    }

    /// <summary>
    /// Carries the inputs and outputs of one SSR_GetUserInfo call to a worker thread.
    /// ShowJobCostingTrasactionEx sets every field before starting the thread, and RunWorker passes
    /// the text, length and flag fields by ref, so the SDK's results land in those fields.
    /// </summary>
    private sealed class CardWriteJob
    {
        public string userIdText;
        public string cardDataText;
        public int dataLength;
        public bool enabledFlag;
        public string userIdKey;
        public TalleVik.CZKEUEMNetClass deviceHandle;

        public void RunWorker()
        {
            // The machine number is read when the thread runs, not when the job was created.
            deviceHandle.SSR_GetUserInfo(ConnectionForm.GetLastMachineNumber(), userIdKey, ref userIdText, ref cardDataText, ref dataLength, ref enabledFlag);
        }
    }

    /// <summary>
    /// Delegate type matching AppendLog's signature, used to send a log line back to the UI thread
    /// through Invoke.
    /// </summary>
    public delegate void LogHandler(string strLog);

    #endregion Nested types
}
