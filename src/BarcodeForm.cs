/*
 * Provides a dialog for reading, writing, deleting and clearing a device's barcode layout, where
 * each barcode length has a name and up to five parts (P1–P5), each with a type, a start position
 * and a length. The constructor fills the part-type lists according to its integer argument.
 * Selecting a total length rebuilds the ten start and length lists. Each button handler first
 * checks the connection status held by ConnectionForm, then calls the serial SDK object when
 * GetSdkKind returns "C++" and the network SDK object otherwise. Parts travel to and from the
 * device as six-character strings: a two-digit type code, a two-digit start and a two-digit
 * length.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A fixed-size, non-maximizable window. All controls are built in InitializeComponent, and all
/// device work runs synchronously on the UI thread inside the button handlers.
/// </summary>
public sealed class BarcodeForm : Form
{
    /// <summary>
    /// Owns the tool tip, which is created with this container, so disposing the container in
    /// Dispose also releases it.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Header image strip across the top of the form, 494 by 30 pixels, animated in by
    /// InitializeAnimation when animations are on.
    /// </summary>
    private PictureBox headerPicture;
    /// <summary>
    /// Holds every input and button. InitializeAnimation hides it and fades it in when animations
    /// are enabled.
    /// </summary>
    private GroupBox gbBarcode;
    private Label lbLength5;
    private Label lbStartPos5;
    private Label lbLength4;
    private Label lbStartPos4;
    private Label lbLength3;
    private Label lbStartPos3;
    private Label lbLength2;
    private Label lbStartPos2;
    /// <summary>
    /// The five cbP* lists choose each part's type. They start empty and are filled only by the
    /// constructor that takes TFT_Type.
    /// </summary>
    private ComboBox cbP5;
    private ComboBox cbP4;
    private Label lbP5;
    private ComboBox cbP3;
    /// <summary>
    /// Barcode name sent unchanged to SSR_SetBarCode. The text box limits input to 24 characters.
    /// </summary>
    private TextBox tbBarcodeName;
    private Label lbP4;
    private ComboBox cbP2;
    private Label lbP3;
    private ComboBox cbP1;
    private Label lbP2;
    private Label lbP1;
    private Label lbBarcodeName;
    private Label lbBarcodeLength;
    /// <summary>
    /// Each of the four SSR_* buttons drives the device call of the same name. Its tool tip shows
    /// that call's argument list.
    /// </summary>
    private Button btSSR_ClearBarCode;
    private Button btSSR_DeleteBarCode;
    private Button btSSR_SetBarCode;
    private Button btSSR_GetBarCode;
    private Label lbLength1;
    private Label lbStartPos1;
    private ToolTip toolTip;
    private Button btClose;
    /// <summary>
    /// Total barcode length. Its items run from "05" to "49". Every selection change rebuilds all
    /// ten start and length lists to match.
    /// </summary>
    private ComboBox cbLength;
    /// <summary>
    /// The five start lists and five length lists always hold a blank entry at index 0, followed by
    /// "01" up to the selected total length.
    /// </summary>
    private ComboBox cbP5Start;
    private ComboBox cbP4Start;
    private ComboBox cbP3Start;
    private ComboBox cbP2Start;
    private ComboBox cbP1Start;
    private ComboBox cbP5Length;
    private ComboBox cbP4Length;
    private ComboBox cbP3Length;
    private ComboBox cbP2Length;
    private ComboBox cbP1Length;
    /// <summary>
    /// Keeps the TFT_Type value passed to the second constructor. It is 0 when the parameterless
    /// constructor is used alone.
    /// </summary>
    private int tftType;

    /// <summary>
    /// Standard WinForms disposal. The container is released only on an explicit dispose, never
    /// from a finalizer call, because disposing is false then.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out every control, with layout suspended until all properties are set. It
    /// also attaches the cbLength SelectedIndexChanged handler. That handler parses the chosen
    /// length, clears all ten start and length lists, adds a blank first entry, then adds two-digit
    /// values from 1 up to the length. For example, selecting "07" gives count 7, so each list
    /// holds "" and "01"…"07", eight items in all. Any start or length selection made before the
    /// change is lost, because the lists are rebuilt from scratch.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(BarcodeForm));
        this.headerPicture = new PictureBox();
        this.gbBarcode = new GroupBox();
        this.cbP5Length = new ComboBox();
        this.cbP4Length = new ComboBox();
        this.cbP3Length = new ComboBox();
        this.cbP2Length = new ComboBox();
        this.cbP1Length = new ComboBox();
        this.cbP5Start = new ComboBox();
        this.cbP4Start = new ComboBox();
        this.cbP3Start = new ComboBox();
        this.cbP2Start = new ComboBox();
        this.cbP1Start = new ComboBox();
        this.cbLength = new ComboBox();
        this.btClose = new Button();
        this.lbLength5 = new Label();
        this.lbStartPos5 = new Label();
        this.lbLength4 = new Label();
        this.lbStartPos4 = new Label();
        this.lbLength3 = new Label();
        this.lbStartPos3 = new Label();
        this.lbLength2 = new Label();
        this.lbStartPos2 = new Label();
        this.cbP5 = new ComboBox();
        this.cbP4 = new ComboBox();
        this.lbP5 = new Label();
        this.cbP3 = new ComboBox();
        this.tbBarcodeName = new TextBox();
        this.lbP4 = new Label();
        this.cbP2 = new ComboBox();
        this.lbP3 = new Label();
        this.cbP1 = new ComboBox();
        this.lbP2 = new Label();
        this.lbP1 = new Label();
        this.lbBarcodeName = new Label();
        this.lbBarcodeLength = new Label();
        this.btSSR_ClearBarCode = new Button();
        this.btSSR_DeleteBarCode = new Button();
        this.btSSR_SetBarCode = new Button();
        this.btSSR_GetBarCode = new Button();
        this.lbLength1 = new Label();
        this.lbStartPos1 = new Label();
        this.toolTip = new ToolTip(this.components);
        ((ISupportInitialize)this.headerPicture).BeginInit();
        this.gbBarcode.SuspendLayout();
        this.SuspendLayout();
        this.headerPicture.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
        this.headerPicture.Image = (Image)resources.GetObject(StringTable.GetString81());
        this.headerPicture.Location = new Point(0, 0);
        this.headerPicture.Name = StringTable.GetString82();
        this.headerPicture.Size = new Size(494, 30);
        this.headerPicture.SizeMode = PictureBoxSizeMode.CenterImage;
        this.headerPicture.TabIndex = 0;
        this.headerPicture.TabStop = false;
        this.gbBarcode.Controls.Add(this.cbP5Length);
        this.gbBarcode.Controls.Add(this.cbP4Length);
        this.gbBarcode.Controls.Add(this.cbP3Length);
        this.gbBarcode.Controls.Add(this.cbP2Length);
        this.gbBarcode.Controls.Add(this.cbP1Length);
        this.gbBarcode.Controls.Add(this.cbP5Start);
        this.gbBarcode.Controls.Add(this.cbP4Start);
        this.gbBarcode.Controls.Add(this.cbP3Start);
        this.gbBarcode.Controls.Add(this.cbP2Start);
        this.gbBarcode.Controls.Add(this.cbP1Start);
        this.gbBarcode.Controls.Add(this.cbLength);
        this.gbBarcode.Controls.Add(this.btClose);
        this.gbBarcode.Controls.Add(this.lbLength5);
        this.gbBarcode.Controls.Add(this.lbStartPos5);
        this.gbBarcode.Controls.Add(this.lbLength4);
        this.gbBarcode.Controls.Add(this.lbStartPos4);
        this.gbBarcode.Controls.Add(this.lbLength3);
        this.gbBarcode.Controls.Add(this.lbStartPos3);
        this.gbBarcode.Controls.Add(this.lbLength2);
        this.gbBarcode.Controls.Add(this.lbStartPos2);
        this.gbBarcode.Controls.Add(this.cbP5);
        this.gbBarcode.Controls.Add(this.cbP4);
        this.gbBarcode.Controls.Add(this.lbP5);
        this.gbBarcode.Controls.Add(this.cbP3);
        this.gbBarcode.Controls.Add(this.tbBarcodeName);
        this.gbBarcode.Controls.Add(this.lbP4);
        this.gbBarcode.Controls.Add(this.cbP2);
        this.gbBarcode.Controls.Add(this.lbP3);
        this.gbBarcode.Controls.Add(this.cbP1);
        this.gbBarcode.Controls.Add(this.lbP2);
        this.gbBarcode.Controls.Add(this.lbP1);
        this.gbBarcode.Controls.Add(this.lbBarcodeName);
        this.gbBarcode.Controls.Add(this.lbBarcodeLength);
        this.gbBarcode.Controls.Add(this.btSSR_ClearBarCode);
        this.gbBarcode.Controls.Add(this.btSSR_DeleteBarCode);
        this.gbBarcode.Controls.Add(this.btSSR_SetBarCode);
        this.gbBarcode.Controls.Add(this.btSSR_GetBarCode);
        this.gbBarcode.Controls.Add(this.lbLength1);
        this.gbBarcode.Controls.Add(this.lbStartPos1);
        this.gbBarcode.Location = new Point(6, 30);
        this.gbBarcode.Name = StringTable.GetString1814();
        this.gbBarcode.Size = new Size(476, 290);
        this.gbBarcode.TabIndex = 7;
        this.gbBarcode.TabStop = false;
        this.gbBarcode.Text = StringTable.GetString1815();
        this.cbP5Length.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP5Length.FormattingEnabled = true;
        this.cbP5Length.Location = new Point(412, 189);
        this.cbP5Length.Name = StringTable.GetString1816();
        this.cbP5Length.Size = new Size(53, 21);
        this.cbP5Length.TabIndex = 16;
        this.cbP4Length.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP4Length.FormattingEnabled = true;
        this.cbP4Length.Location = new Point(412, 154);
        this.cbP4Length.Name = StringTable.GetString1817();
        this.cbP4Length.Size = new Size(52, 21);
        this.cbP4Length.TabIndex = 13;
        this.cbP3Length.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP3Length.FormattingEnabled = true;
        this.cbP3Length.Location = new Point(412, 119);
        this.cbP3Length.Name = StringTable.GetString1818();
        this.cbP3Length.Size = new Size(53, 21);
        this.cbP3Length.TabIndex = 10;
        this.cbP2Length.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP2Length.FormattingEnabled = true;
        this.cbP2Length.Location = new Point(412, 87);
        this.cbP2Length.Name = StringTable.GetString1819();
        this.cbP2Length.Size = new Size(53, 21);
        this.cbP2Length.TabIndex = 7;
        this.cbP1Length.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP1Length.FormattingEnabled = true;
        this.cbP1Length.Location = new Point(412, 56);
        this.cbP1Length.Name = StringTable.GetString1820();
        this.cbP1Length.Size = new Size(53, 21);
        this.cbP1Length.TabIndex = 4;
        this.cbP5Start.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP5Start.FormattingEnabled = true;
        this.cbP5Start.Location = new Point(286, 188);
        this.cbP5Start.Name = StringTable.GetString1821();
        this.cbP5Start.Size = new Size(53, 21);
        this.cbP5Start.TabIndex = 15;
        this.cbP4Start.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP4Start.FormattingEnabled = true;
        this.cbP4Start.Location = new Point(286, 154);
        this.cbP4Start.Name = StringTable.GetString1822();
        this.cbP4Start.Size = new Size(53, 21);
        this.cbP4Start.TabIndex = 12;
        this.cbP3Start.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP3Start.FormattingEnabled = true;
        this.cbP3Start.Location = new Point(286, 119);
        this.cbP3Start.Name = StringTable.GetString1823();
        this.cbP3Start.Size = new Size(53, 21);
        this.cbP3Start.TabIndex = 9;
        this.cbP2Start.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP2Start.FormattingEnabled = true;
        this.cbP2Start.Location = new Point(286, 87);
        this.cbP2Start.Name = StringTable.GetString1824();
        this.cbP2Start.Size = new Size(53, 21);
        this.cbP2Start.TabIndex = 6;
        this.cbP1Start.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP1Start.FormattingEnabled = true;
        this.cbP1Start.Location = new Point(286, 56);
        this.cbP1Start.Name = StringTable.GetString1825();
        this.cbP1Start.Size = new Size(53, 21);
        this.cbP1Start.TabIndex = 3;
        this.cbLength.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbLength.FormattingEnabled = true;
        this.cbLength.Items.AddRange(new object[]
        {
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49"
        });
        this.cbLength.Location = new Point(132, 22);
        this.cbLength.Name = "cbLength";
        this.cbLength.Size = new Size(53, 21);
        this.cbLength.TabIndex = 0;
        this.cbLength.SelectedIndexChanged += new EventHandler((object sender, EventArgs e) =>
        {
            int count = int.Parse(this.cbLength.Text);
            this.cbP1Start.Items.Clear();
            this.cbP2Start.Items.Clear();
            this.cbP3Start.Items.Clear();
            this.cbP4Start.Items.Clear();
            this.cbP5Start.Items.Clear();
            this.cbP1Length.Items.Clear();
            this.cbP2Length.Items.Clear();
            this.cbP3Length.Items.Clear();
            this.cbP4Length.Items.Clear();
            this.cbP5Length.Items.Clear();
            this.cbP1Start.Items.Add("");
            this.cbP2Start.Items.Add("");
            this.cbP3Start.Items.Add("");
            this.cbP4Start.Items.Add("");
            this.cbP5Start.Items.Add("");
            this.cbP1Length.Items.Add("");
            this.cbP2Length.Items.Add("");
            this.cbP3Length.Items.Add("");
            this.cbP4Length.Items.Add("");
            this.cbP5Length.Items.Add("");
            for (int i = 0; i < count; i++)
            {
                this.cbP1Start.Items.Add((i + 1).ToString("D2"));
                this.cbP2Start.Items.Add((i + 1).ToString("D2"));
                this.cbP3Start.Items.Add((i + 1).ToString("D2"));
                this.cbP4Start.Items.Add((i + 1).ToString("D2"));
                this.cbP5Start.Items.Add((i + 1).ToString("D2"));
                this.cbP1Length.Items.Add((i + 1).ToString("D2"));
                this.cbP2Length.Items.Add((i + 1).ToString("D2"));
                this.cbP3Length.Items.Add((i + 1).ToString("D2"));
                this.cbP4Length.Items.Add((i + 1).ToString("D2"));
                this.cbP5Length.Items.Add((i + 1).ToString("D2"));
            }
        });
        this.btClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.btClose.ForeColor = Color.Black;
        this.btClose.Image = (Image)resources.GetObject("btClose.Image");
        this.btClose.ImageAlign = ContentAlignment.MiddleLeft;
        this.btClose.Location = new Point(389, 258);
        this.btClose.Name = "btClose";
        this.btClose.Size = new Size(75, 23);
        this.btClose.TabIndex = 21;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += new EventHandler(this.btClose_Click);
        this.lbLength5.AutoSize = true;
        this.lbLength5.Location = new Point(366, 192);
        this.lbLength5.Name = "lbLength5";
        this.lbLength5.Size = new Size(40, 13);
        this.lbLength5.TabIndex = 38;
        this.lbLength5.Text = "Length";
        this.lbStartPos5.AutoSize = true;
        this.lbStartPos5.Location = new Point(211, 192);
        this.lbStartPos5.Name = "lbStartPos5";
        this.lbStartPos5.Size = new Size(69, 13);
        this.lbStartPos5.TabIndex = 37;
        this.lbStartPos5.Text = "Start Position";
        this.lbLength4.AutoSize = true;
        this.lbLength4.Location = new Point(366, 157);
        this.lbLength4.Name = "lbLength4";
        this.lbLength4.Size = new Size(40, 13);
        this.lbLength4.TabIndex = 34;
        this.lbLength4.Text = "Length";
        this.lbStartPos4.AutoSize = true;
        this.lbStartPos4.Location = new Point(211, 159);
        this.lbStartPos4.Name = "lbStartPos4";
        this.lbStartPos4.Size = new Size(69, 13);
        this.lbStartPos4.TabIndex = 33;
        this.lbStartPos4.Text = "Start Position";
        this.lbLength3.AutoSize = true;
        this.lbLength3.Location = new Point(366, 122);
        this.lbLength3.Name = "lbLength3";
        this.lbLength3.Size = new Size(40, 13);
        this.lbLength3.TabIndex = 30;
        this.lbLength3.Text = "Length";
        this.lbStartPos3.AutoSize = true;
        this.lbStartPos3.Location = new Point(211, 122);
        this.lbStartPos3.Name = "lbStartPos3";
        this.lbStartPos3.Size = new Size(69, 13);
        this.lbStartPos3.TabIndex = 29;
        this.lbStartPos3.Text = "Start Position";
        this.lbLength2.AutoSize = true;
        this.lbLength2.Location = new Point(366, 89);
        this.lbLength2.Name = "lbLength2";
        this.lbLength2.Size = new Size(40, 13);
        this.lbLength2.TabIndex = 26;
        this.lbLength2.Text = "Length";
        this.lbStartPos2.AutoSize = true;
        this.lbStartPos2.Location = new Point(211, 90);
        this.lbStartPos2.Name = "lbStartPos2";
        this.lbStartPos2.Size = new Size(69, 13);
        this.lbStartPos2.TabIndex = 25;
        this.lbStartPos2.Text = "Start Position";
        this.cbP5.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP5.FormattingEnabled = true;
        this.cbP5.Location = new Point(85, 188);
        this.cbP5.Name = "cbP5";
        this.cbP5.Size = new Size(100, 21);
        this.cbP5.TabIndex = 14;
        this.cbP4.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP4.FormattingEnabled = true;
        this.cbP4.Location = new Point(85, 154);
        this.cbP4.Name = "cbP4";
        this.cbP4.Size = new Size(100, 21);
        this.cbP4.TabIndex = 11;
        this.lbP5.AutoSize = true;
        this.lbP5.Location = new Point(19, 192);
        this.lbP5.Name = "lbP5";
        this.lbP5.Size = new Size(57, 13);
        this.lbP5.TabIndex = 24;
        this.lbP5.Text = "Part 5 (P5)";
        this.cbP3.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP3.FormattingEnabled = true;
        this.cbP3.Location = new Point(85, 119);
        this.cbP3.Name = "cbP3";
        this.cbP3.Size = new Size(100, 21);
        this.cbP3.TabIndex = 8;
        this.tbBarcodeName.Location = new Point(286, 19);
        this.tbBarcodeName.MaxLength = 24;
        this.tbBarcodeName.Name = "tbBarcodeName";
        this.tbBarcodeName.Size = new Size(179, 20);
        this.tbBarcodeName.TabIndex = 1;
        this.lbP4.AutoSize = true;
        this.lbP4.Location = new Point(19, 159);
        this.lbP4.Name = "lbP4";
        this.lbP4.Size = new Size(57, 13);
        this.lbP4.TabIndex = 17;
        this.lbP4.Text = "Part 4 (P4)";
        this.cbP2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP2.FormattingEnabled = true;
        this.cbP2.Location = new Point(85, 86);
        this.cbP2.Name = "cbP2";
        this.cbP2.Size = new Size(100, 21);
        this.cbP2.TabIndex = 5;
        this.lbP3.AutoSize = true;
        this.lbP3.Location = new Point(19, 122);
        this.lbP3.Name = "lbP3";
        this.lbP3.Size = new Size(57, 13);
        this.lbP3.TabIndex = 16;
        this.lbP3.Text = "Part 3 (P3)";
        this.cbP1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbP1.FormattingEnabled = true;
        this.cbP1.Location = new Point(85, 56);
        this.cbP1.Name = "cbP1";
        this.cbP1.Size = new Size(100, 21);
        this.cbP1.TabIndex = 2;
        this.lbP2.AutoSize = true;
        this.lbP2.Location = new Point(19, 90);
        this.lbP2.Name = "lbP2";
        this.lbP2.Size = new Size(57, 13);
        this.lbP2.TabIndex = 15;
        this.lbP2.Text = "Part 2 (P2)";
        this.lbP1.AutoSize = true;
        this.lbP1.Location = new Point(19, 59);
        this.lbP1.Name = "lbP1";
        this.lbP1.Size = new Size(57, 13);
        this.lbP1.TabIndex = 14;
        this.lbP1.Text = "Part 1 (P1)";
        this.lbBarcodeName.AutoSize = true;
        this.lbBarcodeName.Location = new Point(202, 25);
        this.lbBarcodeName.Name = "lbBarcodeName";
        this.lbBarcodeName.Size = new Size(78, 13);
        this.lbBarcodeName.TabIndex = 13;
        this.lbBarcodeName.Text = "Barcode Name";
        this.lbBarcodeLength.AutoSize = true;
        this.lbBarcodeLength.Location = new Point(13, 26);
        this.lbBarcodeLength.Name = "lbBarcodeLength";
        this.lbBarcodeLength.Size = new Size(113, 13);
        this.lbBarcodeLength.TabIndex = 11;
        this.lbBarcodeLength.Text = "Barcode Length (5-49)";
        this.btSSR_ClearBarCode.Location = new Point(219, 257);
        this.btSSR_ClearBarCode.Name = "btSSR_ClearBarCode";
        this.btSSR_ClearBarCode.Size = new Size(120, 23);
        this.btSSR_ClearBarCode.TabIndex = 20;
        this.btSSR_ClearBarCode.Text = "SSR_ClearBarCode";
        this.toolTip.SetToolTip(this.btSSR_ClearBarCode, "SSR_ClearBarCode()");
        this.btSSR_ClearBarCode.UseVisualStyleBackColor = true;
        this.btSSR_ClearBarCode.Click += new EventHandler(this.btSSR_ClearBarCode_Click);
        this.btSSR_DeleteBarCode.Location = new Point(219, 228);
        this.btSSR_DeleteBarCode.Name = "btSSR_DeleteBarCode";
        this.btSSR_DeleteBarCode.Size = new Size(120, 23);
        this.btSSR_DeleteBarCode.TabIndex = 18;
        this.btSSR_DeleteBarCode.Text = "SSR_DeleteBarCode";
        this.toolTip.SetToolTip(this.btSSR_DeleteBarCode, "SSR_DeleteBarCode(Length)");
        this.btSSR_DeleteBarCode.UseVisualStyleBackColor = true;
        this.btSSR_DeleteBarCode.Click += new EventHandler(this.btSSR_DeleteBarCode_Click);
        this.btSSR_SetBarCode.Location = new Point(85, 257);
        this.btSSR_SetBarCode.Name = "btSSR_SetBarCode";
        this.btSSR_SetBarCode.Size = new Size(120, 23);
        this.btSSR_SetBarCode.TabIndex = 19;
        this.btSSR_SetBarCode.Text = "SSR_SetBarCode";
        this.toolTip.SetToolTip(this.btSSR_SetBarCode, "SSR_SetBarCode(Length, Name, Part1, Part2, Part3, Part4, Part5)");
        this.btSSR_SetBarCode.UseVisualStyleBackColor = true;
        this.btSSR_SetBarCode.Click += new EventHandler(this.btSSR_SetBarCode_Click);
        this.btSSR_GetBarCode.Location = new Point(85, 228);
        this.btSSR_GetBarCode.Name = "btSSR_GetBarCode";
        this.btSSR_GetBarCode.Size = new Size(120, 23);
        this.btSSR_GetBarCode.TabIndex = 17;
        this.btSSR_GetBarCode.Text = "SSR_GetBarCode";
        this.toolTip.SetToolTip(this.btSSR_GetBarCode, "SSR_GetBarCode(Length, out Name, out Part1, out Part2, out Part3, out Part4, out Part5)");
        this.btSSR_GetBarCode.UseVisualStyleBackColor = true;
        this.btSSR_GetBarCode.Click += new EventHandler(this.btSSR_GetBarCode_Click);
        this.lbLength1.AutoSize = true;
        this.lbLength1.Location = new Point(366, 59);
        this.lbLength1.Name = "lbLength1";
        this.lbLength1.Size = new Size(40, 13);
        this.lbLength1.TabIndex = 3;
        this.lbLength1.Text = "Length";
        this.lbStartPos1.AutoSize = true;
        this.lbStartPos1.Location = new Point(211, 59);
        this.lbStartPos1.Name = "lbStartPos1";
        this.lbStartPos1.Size = new Size(69, 13);
        this.lbStartPos1.TabIndex = 2;
        this.lbStartPos1.Text = "Start Position";
        this.toolTip.ToolTipTitle = "Function:";
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(488, 323);
        this.Controls.Add(this.gbBarcode);
        this.Controls.Add(this.headerPicture);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.Name = "BarcodeMain";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "ElsaFenEU SDK Tools - Barcode";
        ((ISupportInitialize)this.headerPicture).EndInit();
        this.gbBarcode.ResumeLayout(false);
        this.gbBarcode.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// InitializeComponent must run first, because InitializeAnimation reads gbBarcode and
    /// headerPicture and changes their visibility.
    /// </summary>
    public BarcodeForm()
    {
        this.InitializeComponent();
        this.InitializeAnimation();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so the controls already exist. TFT_Type 1 gives
    /// each part list six string-table entries. TFT_Type 0 gives each list four entries. Any other
    /// value leaves the part lists empty.
    /// </summary>
    public BarcodeForm(int TFT_Type) : this()
    {
        this.tftType = TFT_Type;
        if (TFT_Type == 1)
        {
            // The same items are added to each of the five part lists in the same order, and
            // SelectedIndex 0 then selects the first of them.
            this.cbP1.Items.Add(StringTable.GetString197());
            this.cbP1.Items.Add(StringTable.LookupString1139());
            this.cbP1.Items.Add(StringTable.GetString162());
            this.cbP1.Items.Add(StringTable.CachedText790());
            this.cbP1.Items.Add(StringTable.CachedText791());
            this.cbP1.Items.Add(StringTable.CachedText792());
            this.cbP1.SelectedIndex = 0;
            this.cbP2.Items.Add(StringTable.GetString197());
            this.cbP2.Items.Add(StringTable.LookupString1139());
            this.cbP2.Items.Add(StringTable.GetString162());
            this.cbP2.Items.Add(StringTable.CachedText790());
            this.cbP2.Items.Add(StringTable.CachedText791());
            this.cbP2.Items.Add(StringTable.CachedText792());
            this.cbP2.SelectedIndex = 0;
            this.cbP3.Items.Add(StringTable.GetString197());
            this.cbP3.Items.Add(StringTable.LookupString1139());
            this.cbP3.Items.Add(StringTable.GetString162());
            this.cbP3.Items.Add(StringTable.CachedText790());
            this.cbP3.Items.Add(StringTable.CachedText791());
            this.cbP3.Items.Add(StringTable.CachedText792());
            this.cbP3.SelectedIndex = 0;
            this.cbP4.Items.Add(StringTable.GetString197());
            this.cbP4.Items.Add(StringTable.LookupString1139());
            this.cbP4.Items.Add(StringTable.GetString162());
            this.cbP4.Items.Add(StringTable.CachedText790());
            this.cbP4.Items.Add(StringTable.CachedText791());
            this.cbP4.Items.Add(StringTable.CachedText792());
            this.cbP4.SelectedIndex = 0;
            this.cbP5.Items.Add(StringTable.GetString197());
            this.cbP5.Items.Add(StringTable.LookupString1139());
            this.cbP5.Items.Add(StringTable.GetString162());
            this.cbP5.Items.Add(StringTable.CachedText790());
            this.cbP5.Items.Add(StringTable.CachedText791());
            this.cbP5.Items.Add(StringTable.CachedText792());
            this.cbP5.SelectedIndex = 0;
        }
        else if (TFT_Type == 0)
        {
            // In this branch the third entry comes from a different string-table call than in the
            // type 1 branch. That shifts GetString162 to the fourth position.
            this.cbP1.Items.Add(StringTable.GetString197());
            this.cbP1.Items.Add(StringTable.LookupString1139());
            this.cbP1.Items.Add(StringTable.GetString1826());
            this.cbP1.Items.Add(StringTable.GetString162());
            this.cbP1.SelectedIndex = 0;
            this.cbP2.Items.Add(StringTable.GetString197());
            this.cbP2.Items.Add(StringTable.LookupString1139());
            this.cbP2.Items.Add(StringTable.GetString1826());
            this.cbP2.Items.Add(StringTable.GetString162());
            this.cbP2.SelectedIndex = 0;
            this.cbP3.Items.Add(StringTable.GetString197());
            this.cbP3.Items.Add(StringTable.LookupString1139());
            this.cbP3.Items.Add(StringTable.GetString1826());
            this.cbP3.Items.Add(StringTable.GetString162());
            this.cbP3.SelectedIndex = 0;
            this.cbP4.Items.Add(StringTable.GetString197());
            this.cbP4.Items.Add(StringTable.LookupString1139());
            this.cbP4.Items.Add(StringTable.GetString1826());
            this.cbP4.Items.Add(StringTable.GetString162());
            this.cbP4.SelectedIndex = 0;
            this.cbP5.Items.Add(StringTable.GetString197());
            this.cbP5.Items.Add(StringTable.LookupString1139());
            this.cbP5.Items.Add(StringTable.GetString1826());
            this.cbP5.Items.Add(StringTable.GetString162());
            this.cbP5.SelectedIndex = 0;
        }
        // Setting the index fires SelectedIndexChanged, which fills the start and length lists for
        // length 5. The later SelectedIndex = 0 resets in the Get and Clear handlers depend on
        // those lists already having an item.
        this.cbLength.SelectedIndex = 0;
    }

    /// <summary>
    /// Reads the layout stored for the selected length. The UI is cleared first, the device is
    /// queried, and each non-empty part string is decoded back into a type, a start and a length.
    /// The net branch repeats the serial branch's decoding step for step.
    /// </summary>
    private void btSSR_GetBarCode_Click(object sender, EventArgs e)
    {
        // Every handler stops here while the last connection attempt is recorded as failed, before
        // touching the UI or the device.
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        int length = 0;
        int errorCode = 0;
        string barcodeName = "";
        string part1 = "";
        string part2 = "";
        string part3 = "";
        string part4 = "";
        string part5 = "";
        // Resetting all fields before the call means that parts the device returns empty stay
        // blank, instead of keeping values from an earlier read.
        this.cbP1.Text = "Undefined";
        this.cbP1Start.SelectedIndex = 0;
        this.cbP1Length.SelectedIndex = 0;
        this.cbP2.Text = "Undefined";
        this.cbP2Start.SelectedIndex = 0;
        this.cbP2Length.SelectedIndex = 0;
        this.cbP3.Text = "Undefined";
        this.cbP3Start.SelectedIndex = 0;
        this.cbP3Length.SelectedIndex = 0;
        this.cbP4.Text = "Undefined";
        this.cbP4Start.SelectedIndex = 0;
        this.cbP4Length.SelectedIndex = 0;
        this.cbP5.Text = "Undefined";
        this.cbP5Start.SelectedIndex = 0;
        this.cbP5Length.SelectedIndex = 0;
        this.tbBarcodeName.Text = "";
        try
        {
            // cbLength is a drop-down list of two-digit numbers, so "07" converts to 7. The catch
            // covers text that cannot be converted, such as an empty selection.
            length = Convert.ToInt32(this.cbLength.Text);
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Length must be a number", "Alert");
            return;
        }
        // Every branch below sets the cursor back to default. The final reset after the branches
        // covers any path that reaches the end.
        this.Cursor = Cursors.WaitCursor;
        // The serial SDK returns the name and parts through out parameters. The network SDK takes
        // them by ref, so they enter the call already initialised to "".
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_GetBarCode(length, out barcodeName, out part1, out part2, out part3, out part4, out part5))
            {
                // Each part is decoded by position. For "030410", characters 0–1 "03" select "Card
                // Number", 2–3 give start "04", and 4–5 give length "10". Type codes outside 01–06
                // fall to the final else.
                if (part1 != "")
                {
                    if (part1.Substring(0, 2) == "01")
                    {
                        this.cbP1.Text = "UserID";
                    }
                    else if (part1.Substring(0, 2) == "02")
                    {
                        this.cbP1.Text = "Event Code";
                    }
                    else if (part1.Substring(0, 2) == "03")
                    {
                        this.cbP1.Text = "Card Number";
                    }
                    else if (part1.Substring(0, 2) == "04")
                    {
                        this.cbP1.Text = "Project";
                    }
                    else if (part1.Substring(0, 2) == "05")
                    {
                        this.cbP1.Text = "Job Number";
                    }
                    else if (part1.Substring(0, 2) == "06")
                    {
                        this.cbP1.Text = StringTable.CachedText792();
                    }
                    else
                    {
                        this.cbP1.Text = StringTable.GetString197();
                    }
                    // Start and length are shown by matching the text against the list entries.
                    // Those entries only run from "01" up to the currently selected total length.
                    this.cbP1Start.Text = part1.Substring(2, 2);
                    this.cbP1Length.Text = part1.Substring(4, 2);
                }
                if (part2 != "")
                {
                    if (part2.Substring(0, 2) == "01")
                    {
                        this.cbP2.Text = "UserID";
                    }
                    else if (part2.Substring(0, 2) == "02")
                    {
                        this.cbP2.Text = "Event Code";
                    }
                    else if (part2.Substring(0, 2) == "03")
                    {
                        this.cbP2.Text = "Card Number";
                    }
                    else if (part2.Substring(0, 2) == "04")
                    {
                        this.cbP2.Text = "Project";
                    }
                    else if (part2.Substring(0, 2) == "05")
                    {
                        this.cbP2.Text = "Job Number";
                    }
                    else if (part2.Substring(0, 2) == "06")
                    {
                        this.cbP2.Text = "Task";
                    }
                    else
                    {
                        this.cbP2.Text = "Undefined";
                    }
                    this.cbP2Start.Text = part2.Substring(2, 2);
                    this.cbP2Length.Text = part2.Substring(4, 2);
                }
                if (part3 != "")
                {
                    if (part3.Substring(0, 2) == "01")
                    {
                        this.cbP3.Text = "UserID";
                    }
                    else if (part3.Substring(0, 2) == "02")
                    {
                        this.cbP3.Text = "Event Code";
                    }
                    else if (part3.Substring(0, 2) == "03")
                    {
                        this.cbP3.Text = "Card Number";
                    }
                    else if (part3.Substring(0, 2) == "04")
                    {
                        this.cbP3.Text = "Project";
                    }
                    else if (part3.Substring(0, 2) == "05")
                    {
                        this.cbP3.Text = "Job Number";
                    }
                    else if (part3.Substring(0, 2) == "06")
                    {
                        this.cbP3.Text = "Task";
                    }
                    else
                    {
                        this.cbP3.Text = "Undefined";
                    }
                    this.cbP3Start.Text = part3.Substring(2, 2);
                    this.cbP3Length.Text = part3.Substring(4, 2);
                }
                if (part4 != "")
                {
                    if (part4.Substring(0, 2) == "01")
                    {
                        this.cbP4.Text = "UserID";
                    }
                    else if (part4.Substring(0, 2) == "02")
                    {
                        this.cbP4.Text = "Event Code";
                    }
                    else if (part4.Substring(0, 2) == "03")
                    {
                        this.cbP4.Text = "Card Number";
                    }
                    else if (part4.Substring(0, 2) == "04")
                    {
                        this.cbP4.Text = "Project";
                    }
                    else if (part4.Substring(0, 2) == "05")
                    {
                        this.cbP4.Text = "Job Number";
                    }
                    else if (part4.Substring(0, 2) == "06")
                    {
                        this.cbP4.Text = "Task";
                    }
                    else
                    {
                        this.cbP4.Text = "Undefined";
                    }
                    this.cbP4Start.Text = part4.Substring(2, 2);
                    this.cbP4Length.Text = part4.Substring(4, 2);
                }
                if (part5 != "")
                {
                    if (part5.Substring(0, 2) == "01")
                    {
                        this.cbP5.Text = "UserID";
                    }
                    else if (part5.Substring(0, 2) == "02")
                    {
                        this.cbP5.Text = "Event Code";
                    }
                    else if (part5.Substring(0, 2) == "03")
                    {
                        this.cbP5.Text = "Card Number";
                    }
                    else if (part5.Substring(0, 2) == "04")
                    {
                        this.cbP5.Text = "Project";
                    }
                    else if (part5.Substring(0, 2) == "05")
                    {
                        this.cbP5.Text = "Job Number";
                    }
                    else if (part5.Substring(0, 2) == "06")
                    {
                        this.cbP5.Text = "Task";
                    }
                    else
                    {
                        this.cbP5.Text = "Undefined";
                    }
                    this.cbP5Start.Text = part5.Substring(2, 2);
                    this.cbP5Length.Text = part5.Substring(4, 2);
                }
                this.Cursor = Cursors.Default;
                // The name is written only on success. On failure it is left blank by the else
                // branch.
                this.tbBarcodeName.Text = barcodeName;
                MessageDialog.ShowMessage("Success", "Success getting BarCode!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                this.tbBarcodeName.Text = "";
                // The serial SDK reports the failure reason through GetLastError. The message
                // shows that code followed by ConnectionForm's alternate text for it.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SSR_GetBarCode(length, ref barcodeName, ref part1, ref part2, ref part3, ref part4, ref part5))
        {
            // The network path decodes parts exactly as the serial path does, using the same
            // six-character layout and the same type names for codes 01–06.
            if (part1 != "")
            {
                if (part1.Substring(0, 2) == "01")
                {
                    this.cbP1.Text = "UserID";
                }
                else if (part1.Substring(0, 2) == "02")
                {
                    this.cbP1.Text = "Event Code";
                }
                else if (part1.Substring(0, 2) == "03")
                {
                    this.cbP1.Text = "Card Number";
                }
                else if (part1.Substring(0, 2) == "04")
                {
                    this.cbP1.Text = "Project";
                }
                else if (part1.Substring(0, 2) == "05")
                {
                    this.cbP1.Text = "Job Number";
                }
                else if (part1.Substring(0, 2) == "06")
                {
                    this.cbP1.Text = "Task";
                }
                else
                {
                    this.cbP1.Text = "Undefined";
                }
                this.cbP1Start.Text = part1.Substring(2, 2);
                this.cbP1Length.Text = part1.Substring(4, 2);
            }
            if (part2 != "")
            {
                if (part2.Substring(0, 2) == "01")
                {
                    this.cbP2.Text = "UserID";
                }
                else if (part2.Substring(0, 2) == "02")
                {
                    this.cbP2.Text = "Event Code";
                }
                else if (part2.Substring(0, 2) == "03")
                {
                    this.cbP2.Text = "Card Number";
                }
                else if (part2.Substring(0, 2) == "04")
                {
                    this.cbP2.Text = "Project";
                }
                else if (part2.Substring(0, 2) == "05")
                {
                    this.cbP2.Text = "Job Number";
                }
                else if (part2.Substring(0, 2) == "06")
                {
                    this.cbP2.Text = "Task";
                }
                else
                {
                    this.cbP2.Text = "Undefined";
                }
                this.cbP2Start.Text = part2.Substring(2, 2);
                this.cbP2Length.Text = part2.Substring(4, 2);
            }
            if (part3 != "")
            {
                if (part3.Substring(0, 2) == "01")
                {
                    this.cbP3.Text = "UserID";
                }
                else if (part3.Substring(0, 2) == "02")
                {
                    this.cbP3.Text = "Event Code";
                }
                else if (part3.Substring(0, 2) == "03")
                {
                    this.cbP3.Text = "Card Number";
                }
                else if (part3.Substring(0, 2) == "04")
                {
                    this.cbP3.Text = "Project";
                }
                else if (part3.Substring(0, 2) == "05")
                {
                    this.cbP3.Text = "Job Number";
                }
                else if (part3.Substring(0, 2) == "06")
                {
                    this.cbP3.Text = "Task";
                }
                else
                {
                    this.cbP3.Text = "Undefined";
                }
                this.cbP3Start.Text = part3.Substring(2, 2);
                this.cbP3Length.Text = part3.Substring(4, 2);
            }
            if (part4 != "")
            {
                if (part4.Substring(0, 2) == "01")
                {
                    this.cbP4.Text = "UserID";
                }
                else if (part4.Substring(0, 2) == "02")
                {
                    this.cbP4.Text = "Event Code";
                }
                else if (part4.Substring(0, 2) == "03")
                {
                    this.cbP4.Text = "Card Number";
                }
                else if (part4.Substring(0, 2) == "04")
                {
                    this.cbP4.Text = "Project";
                }
                else if (part4.Substring(0, 2) == "05")
                {
                    this.cbP4.Text = "Job Number";
                }
                else if (part4.Substring(0, 2) == "06")
                {
                    this.cbP4.Text = "Task";
                }
                else
                {
                    this.cbP4.Text = "Undefined";
                }
                this.cbP4Start.Text = part4.Substring(2, 2);
                this.cbP4Length.Text = part4.Substring(4, 2);
            }
            if (part5 != "")
            {
                if (part5.Substring(0, 2) == "01")
                {
                    this.cbP5.Text = "UserID";
                }
                else if (part5.Substring(0, 2) == "02")
                {
                    this.cbP5.Text = "Event Code";
                }
                else if (part5.Substring(0, 2) == "03")
                {
                    this.cbP5.Text = "Card Number";
                }
                else if (part5.Substring(0, 2) == "04")
                {
                    this.cbP5.Text = "Project";
                }
                else if (part5.Substring(0, 2) == "05")
                {
                    this.cbP5.Text = "Job Number";
                }
                else if (part5.Substring(0, 2) == "06")
                {
                    this.cbP5.Text = "Task";
                }
                else
                {
                    this.cbP5.Text = "Undefined";
                }
                this.cbP5Start.Text = part5.Substring(2, 2);
                this.cbP5Length.Text = part5.Substring(4, 2);
            }
            this.Cursor = Cursors.Default;
            this.tbBarcodeName.Text = barcodeName;
            MessageDialog.ShowMessage("Success", "Success getting BarCode!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            this.tbBarcodeName.Text = "";
            // The error code is read back from the network SDK object that made the failed call.
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        // Reached after every device branch, so the wait cursor never remains once the handler
        // returns normally.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Encodes the on-screen layout and writes it for the selected length. All start and length
    /// texts are captured first. Each part with a real type is validated and turned into a
    /// six-character string. Any validation failure returns before the device is contacted, so
    /// nothing is written partially.
    /// </summary>
    private void btSSR_SetBarCode_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        int length = 0;
        int errorCode = 0;
        string part1 = "";
        string part2 = "";
        string part3 = "";
        string part4 = "";
        string part5 = "";
        // Start and length texts are read once, up front. Each part block then validates and pads
        // these local copies, not the controls.
        string start1 = this.cbP1Start.Text;
        string start2 = this.cbP2Start.Text;
        string start3 = this.cbP3Start.Text;
        string start4 = this.cbP4Start.Text;
        string start5 = this.cbP5Start.Text;
        string length1 = this.cbP1Length.Text;
        string length2 = this.cbP2Length.Text;
        string length3 = this.cbP3Length.Text;
        string length4 = this.cbP4Length.Text;
        string length5 = this.cbP5Length.Text;
        try
        {
            length = Convert.ToInt32(this.cbLength.Text);
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Length must be a number", "Alert");
            return;
        }
        // A part is encoded only when its type is neither empty nor "Undefined". Skipped parts
        // stay "" and are passed to the device as empty strings.
        if (this.cbP1.Text != "" && this.cbP1.Text != "Undefined")
        {
            try
            {
                // These parse calls are only a presence check. The blank index-0 entry is "",
                // which makes int.Parse throw, so an unselected start or length triggers the
                // alert.
                int.Parse(start1);
                int.Parse(length1);
            }
            catch
            {
                MessageDialog.ShowMessage("Value required", "For 'P1', you must select a 'Start Position' and 'Length' number.", "Alert");
                return;
            }
            // The part must fit inside the barcode. The start must not exceed the total length,
            // and the last covered position, start + length − 1, must not exceed it either. With
            // total 10 and start 04, length 07 ends at 10 and passes, while length 08 ends at 11
            // and is rejected.
            if (int.Parse(start1) > length || length < int.Parse(start1) + int.Parse(length1) - 1)
            {
                MessageDialog.ShowMessage("Error", "Error setting 'Start Position' and 'Length' on 'P1'.", "Error");
                return;
            }
            // Maps the type name to the two-digit code that the Get handler decodes. A type text
            // matching none of these names leaves part1 empty, so only start and length are
            // appended.
            if (this.cbP1.Text == "UserID")
            {
                part1 = "01";
            }
            else if (this.cbP1.Text == "Event Code")
            {
                part1 = "02";
            }
            else if (this.cbP1.Text == "Card Number")
            {
                part1 = "03";
            }
            else if (this.cbP1.Text == "Project")
            {
                part1 = "04";
            }
            else if (this.cbP1.Text == "Job Number")
            {
                part1 = "05";
            }
            else if (this.cbP1.Text == "Task")
            {
                part1 = "06";
            }
            // Pads to two digits. List entries are already "D2" formatted, so "04" parses to 4,
            // prints as "4" with length 1, and is rebuilt as "04". Values that are already two
            // digits are left unchanged.
            if (int.Parse(start1).ToString().Length == 1)
            {
                start1 = "0" + int.Parse(start1).ToString();
            }
            if (int.Parse(length1).ToString().Length == 1)
            {
                length1 = "0" + int.Parse(length1).ToString();
            }
            // Concatenates code, start and length. Card Number, start 04 and length 07 give
            // "030407", which is six characters in the layout the Get handler splits with
            // Substring.
            part1 = part1 + start1 + length1;
        }
        // P2 through P5 repeat P1's checks, code mapping and padding, each using its own controls
        // and its own error text.
        if (this.cbP2.Text != string.Empty && this.cbP2.Text != "Undefined")
        {
            try
            {
                int.Parse(start2);
                int.Parse(length2);
            }
            catch
            {
                MessageDialog.ShowMessage("Value required", "For 'P2', you must select a 'Start Position' and 'Length' number.", "Alert");
                return;
            }
            if (int.Parse(start2) > length || length < int.Parse(start2) + int.Parse(length2) - 1)
            {
                MessageDialog.ShowMessage("Error", "Error setting 'Start Position' and 'Length' on 'P2'.", "Error");
                return;
            }
            if (this.cbP2.Text == "UserID")
            {
                part2 = "01";
            }
            else if (this.cbP2.Text == "Event Code")
            {
                part2 = "02";
            }
            else if (this.cbP2.Text == "Card Number")
            {
                part2 = "03";
            }
            else if (this.cbP2.Text == "Project")
            {
                part2 = "04";
            }
            else if (this.cbP2.Text == "Job Number")
            {
                part2 = "05";
            }
            else if (this.cbP2.Text == "Task")
            {
                part2 = "06";
            }
            if (int.Parse(start2).ToString().Length == 1)
            {
                start2 = "0" + int.Parse(start2).ToString();
            }
            if (int.Parse(length2).ToString().Length == 1)
            {
                length2 = "0" + int.Parse(length2).ToString();
            }
            part2 = part2 + start2 + length2;
        }
        if (this.cbP3.Text != string.Empty && this.cbP3.Text != "Undefined")
        {
            try
            {
                int.Parse(start3);
                int.Parse(length3);
            }
            catch
            {
                MessageDialog.ShowMessage("Value required", "For 'P3', you must select a 'Start Position' and 'Length' number.", "Alert");
                return;
            }
            if (int.Parse(start3) > length || length < int.Parse(start3) + int.Parse(length3) - 1)
            {
                MessageDialog.ShowMessage("Error", "Error setting 'Start Position' and 'Length' on 'P3'.", "Error");
                return;
            }
            if (this.cbP3.Text == "UserID")
            {
                part3 = "01";
            }
            else if (this.cbP3.Text == "Event Code")
            {
                part3 = "02";
            }
            else if (this.cbP3.Text == "Card Number")
            {
                part3 = "03";
            }
            else if (this.cbP3.Text == "Project")
            {
                part3 = "04";
            }
            else if (this.cbP3.Text == "Job Number")
            {
                part3 = "05";
            }
            else if (this.cbP3.Text == "Task")
            {
                part3 = "06";
            }
            if (int.Parse(start3).ToString().Length == 1)
            {
                start3 = "0" + int.Parse(start3).ToString();
            }
            if (int.Parse(length3).ToString().Length == 1)
            {
                length3 = "0" + int.Parse(length3).ToString();
            }
            part3 = part3 + start3 + length3;
        }
        if (this.cbP4.Text != string.Empty && this.cbP4.Text != "Undefined")
        {
            try
            {
                int.Parse(start4);
                int.Parse(length4);
            }
            catch
            {
                MessageDialog.ShowMessage("Value required", "For 'P4', you must select a 'Start Position' and 'Length' number.", "Alert");
                return;
            }
            if (int.Parse(start4) > length || length < int.Parse(start4) + int.Parse(length4) - 1)
            {
                MessageDialog.ShowMessage("Error", "Error setting 'Start Position' and 'Length' on 'P4'.", "Error");
                return;
            }
            if (this.cbP4.Text == "UserID")
            {
                part4 = "01";
            }
            else if (this.cbP4.Text == "Event Code")
            {
                part4 = "02";
            }
            else if (this.cbP4.Text == "Card Number")
            {
                part4 = "03";
            }
            else if (this.cbP4.Text == "Project")
            {
                part4 = "04";
            }
            else if (this.cbP4.Text == "Job Number")
            {
                part4 = "05";
            }
            else if (this.cbP4.Text == "Task")
            {
                part4 = "06";
            }
            if (int.Parse(start4).ToString().Length == 1)
            {
                start4 = "0" + int.Parse(start4).ToString();
            }
            if (int.Parse(length4).ToString().Length == 1)
            {
                length4 = "0" + int.Parse(length4).ToString();
            }
            part4 = part4 + start4 + length4;
        }
        // Last part. After this block every part string is either empty or six characters long
        // when built from listed values.
        if (this.cbP5.Text != string.Empty && this.cbP5.Text != "Undefined")
        {
            try
            {
                int.Parse(start5);
                int.Parse(length5);
            }
            catch
            {
                MessageDialog.ShowMessage("Value required", "For 'P5', you must select a 'Start Position' and 'Length' number.", "Alert");
                return;
            }
            if (int.Parse(start5) > length || length < int.Parse(start5) + int.Parse(length5) - 1)
            {
                MessageDialog.ShowMessage("Error", "Error setting 'Start Position' and 'Length' on 'P5'.", "Error");
                return;
            }
            if (this.cbP5.Text == StringTable.LookupString1139())
            {
                part5 = "01";
            }
            else if (this.cbP5.Text == "Event Code")
            {
                part5 = "02";
            }
            else if (this.cbP5.Text == "Card Number")
            {
                part5 = "03";
            }
            else if (this.cbP5.Text == "Project")
            {
                part5 = "04";
            }
            else if (this.cbP5.Text == "Job Number")
            {
                part5 = "05";
            }
            else if (this.cbP5.Text == "Task")
            {
                part5 = "06";
            }
            if (int.Parse(start5).ToString().Length == 1)
            {
                start5 = "0" + int.Parse(start5).ToString();
            }
            if (int.Parse(length5).ToString().Length == 1)
            {
                length5 = "0" + int.Parse(length5).ToString();
            }
            part5 = part5 + start5 + length5;
        }
        // The device receives the total length, the name text as typed, and the five part strings
        // in P1–P5 order.
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_SetBarCode(length, this.tbBarcodeName.Text, part1, part2, part3, part4, part5))
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Success", "Success setting BarCode!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                // The failure code comes from the same serial SDK object that made the set call.
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SSR_SetBarCode(length, this.tbBarcodeName.Text, part1, part2, part3, part4, part5))
        {
            this.Cursor = Cursors.Default;
            MessageDialog.ShowMessage("Success", "Success setting BarCode!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        // Resets the cursor on every path that reaches the end after the wait cursor was set.
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Deletes the layout stored for the selected length only. On success the device's data is
    /// refreshed for the last machine number before the message is shown. The UI fields are not
    /// cleared.
    /// </summary>
    private void btSSR_DeleteBarCode_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        int length = 0;
        int errorCode = 0;
        try
        {
            // Uses the same length conversion and catch as the Get and Set handlers. Only the
            // wording of the alert differs.
            length = Convert.ToInt32(this.cbLength.Text);
        }
        catch
        {
            MessageDialog.ShowMessage("Value required", "Length must be a Number", "Alert");
            return;
        }
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            if (ConnectionForm.GetSerialDevice().SSR_DeleteBarCode(length))
            {
                this.Cursor = Cursors.Default;
                // RefreshData is called after a successful delete so that the device works from
                // its updated data. It uses the machine number ConnectionForm last recorded.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                // The serial success and failure messages come from string-table calls. The
                // network branch below uses literal texts for the same purpose.
                MessageDialog.ShowMessage(StringTable.GetString189(), StringTable.GetString1827() + length.ToString(), StringTable.GetString189());
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SSR_DeleteBarCode(length))
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            MessageDialog.ShowMessage("Success", "Delete BarCode! Length = " + length.ToString(), "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Removes every stored barcode layout; no length argument is needed. The UI is reset before
    /// the device call, so the fields are blank even when the clear then fails.
    /// </summary>
    private void btSSR_ClearBarCode_Click(object sender, EventArgs e)
    {
        if (!ConnectionForm.GetLastConnectStatus())
        {
            MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
            return;
        }
        int errorCode = 0;
        // If the selection actually changes, the SelectedIndexChanged handler rebuilds the start
        // and length lists for length 5. Their SelectedIndex = 0 resets below then pick the blank
        // entry.
        this.cbLength.SelectedIndex = 0;
        this.cbP1.Text = "Undefined";
        this.cbP1Start.SelectedIndex = 0;
        this.cbP1Length.SelectedIndex = 0;
        this.cbP2.Text = "Undefined";
        this.cbP2Start.SelectedIndex = 0;
        this.cbP2Length.SelectedIndex = 0;
        this.cbP3.Text = "Undefined";
        this.cbP3Start.SelectedIndex = 0;
        this.cbP3Length.SelectedIndex = 0;
        this.cbP4.Text = "Undefined";
        this.cbP4Start.SelectedIndex = 0;
        this.cbP4Length.SelectedIndex = 0;
        this.cbP5.Text = "Undefined";
        this.cbP5Start.SelectedIndex = 0;
        this.cbP5Length.SelectedIndex = 0;
        this.tbBarcodeName.Text = "";
        this.Cursor = Cursors.WaitCursor;
        if (ConnectionForm.GetSdkKind() == "C++")
        {
            // Takes no arguments. On success the device data is refreshed, as after a single
            // delete.
            if (ConnectionForm.GetSerialDevice().SSR_ClearBarCode())
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                MessageDialog.ShowMessage("Success", "Clear all BarCode!", "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                ConnectionForm.GetSerialDevice().GetLastError(ref errorCode);
                MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
            }
        }
        else if (ConnectionForm.GetNetDevice().SSR_ClearBarCode())
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
            MessageDialog.ShowMessage("Success", "Clear all BarCode!", "Success");
        }
        else
        {
            this.Cursor = Cursors.Default;
            ConnectionForm.GetNetDevice().GetLastError(ref errorCode);
            MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + errorCode.ToString() + "." + ConnectionForm.GetAltErrorText(errorCode), "Error");
        }
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Closes the form. Disposal of its controls follows the standard WinForms close path.
    /// </summary>
    private void btClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Returns at once when MessageDialog reports animations are off, which leaves both controls
    /// visible as designed. Otherwise it hands each control to its own FadeAnimator: the group with
    /// a framed style and the header with a vertical style, both at speed 0.06.
    /// </summary>
    private void InitializeAnimation()
    {
        if (!MessageDialog.AnimationsEnabled)
        {
            return;
        }
        FadeAnimator groupAnimator = new FadeAnimator();
        groupAnimator.SetStyle(BoxStyle.CreateFramed());
        groupAnimator.SetSpeed(0.06f);
        // The control is hidden before Animate is called, so it becomes visible only through the
        // animator.
        this.gbBarcode.Visible = false;
        groupAnimator.Animate(this.gbBarcode, false, null);
        FadeAnimator headerAnimator = new FadeAnimator();
        headerAnimator.SetStyle(BoxStyle.CreateVertical());
        headerAnimator.SetSpeed(0.06f);
        // The header follows the same pattern as the group. It is hidden first, then handed to a
        // separate animator instance.
        this.headerPicture.Visible = false;
        headerAnimator.Animate(this.headerPicture, false, null);
    }
}
