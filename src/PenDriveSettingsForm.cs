/*
 * Edits the settings a device uses when it exports attendance logs to a USB disk. These cover the
 * file-name mode, two fixed texts, whether to delete logs after download, the separator character
 * and the order of up to ten data fields. The get, set and clear handlers each check
 * ConnectionForm for an open connection. They then call its serial device when the SDK kind is
 * "C++" and its network device otherwise. The ten field combos travel as one string with one digit
 * per field: setButton_Click builds it and getButton_Click parses it, so each combo's item order
 * is the encoding. The separator combo's change handler owns the state of the ASC Value box, and
 * both load and save rely on that state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Settings window for exporting attendance logs to a USB flash disk. Every read, save and reset
/// goes to the device through ConnectionForm and needs an open connection.
/// </summary>
public sealed class PenDriveSettingsForm : Form
{
	/// <summary>
	/// Owns the tooltip, which is created with this container, and is disposed in Dispose.
	/// </summary>
	private IContainer components;

	private PictureBox headerPictureBox;

	private GroupBox penDriveGroupBox;

	private Label fixedText2InfoLabel;

	private ComboBox field10ComboBox;

	private Label field10Label;

	private Label fixedText2Label;

	/// <summary>
	/// The second fixed text goes to the device as the last argument of the set call, trimmed, and
	/// holds at most 16 characters.
	/// </summary>
	private TextBox fixedText2TextBox;

	private ComboBox field9ComboBox;

	private ComboBox field8ComboBox;

	private ComboBox field7ComboBox;

	private ComboBox field6ComboBox;

	private ComboBox field5ComboBox;

	private ComboBox field4ComboBox;

	private ComboBox field3ComboBox;

	private ComboBox field2ComboBox;

	/// <summary>
	/// The Field 1 to Field 10 combos map, in that order, to the ten characters of the field string
	/// exchanged with the device.
	/// </summary>
	private ComboBox field1ComboBox;

	private Label field9Label;

	private Label field8Label;

	private Label field7Label;

	private Label field6Label;

	private Label field5Label;

	private Label field4Label;

	private Label field3Label;

	private Label field2Label;

	private Label dataFieldsLabel;

	private Label asciiValueInfoLabel;

	/// <summary>
	/// The selected index is sent as the separator type. Index 4 is the only one that enables the
	/// ASC Value box.
	/// </summary>
	private ComboBox separatorTypeComboBox;

	/// <summary>
	/// The selected index, 0 to 6 in the default list, is the file-name mode exchanged with the
	/// device.
	/// </summary>
	private ComboBox fileNameModeComboBox;

	/// <summary>
	/// Holds the separator character code as decimal text. It is parsed and sent as an integer.
	/// </summary>
	private TextBox asciiValueTextBox;

	private Label asciiValueLabel;

	private Label field1Label;

	private Label separatorTypeLabel;

	private Label deleteAttLogLabel;

	private Label fileFixedTextLabel;

	private Label fileNameModeLabel;

	/// <summary>
	/// The file-name fixed text holds at most 16 characters and goes to the device untrimmed.
	/// </summary>
	private TextBox fileFixedTextTextBox;

	private Button clearButton;

	private Button getButton;

	private Button setButton;

	private ToolTip toolTip;

	/// <summary>
	/// The selected index, 0 to 2, is the delete-after-download choice exchanged with the device.
	/// </summary>
	private ComboBox deleteAttLogComboBox;

	private Button closeButton;

	private Label fileFixedTextInfoLabel;

	private Label extraInfoLabel;

	/// <summary>
	/// Holds the type passed to the TFT_Type constructor. It stays 0 when the parameterless
	/// constructor is used.
	/// </summary>
	private int tftType = 0;

	/// <summary>
	/// Disposes the designer container, which also owns the tooltip, before the base form releases
	/// its own handles.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// When disposing is false, the managed components are left alone and only the base form's
		// cleanup runs.
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds every control, lays it out and wires the events. The order of each combo's Items list
	/// is significant, because the get and set handlers exchange raw indexes with the device. For
	/// example, separator index 4 is "ASC Value" and field index 3 is "datetime" in the default
	/// field list. The ASC Value box starts disabled with "0" and MaxLength 3, and both fixed-text
	/// boxes are capped at 16 characters. The tooltips show the SDK calls each button makes.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(PenDriveSettingsForm));
		this.headerPictureBox = new PictureBox();
		this.penDriveGroupBox = new GroupBox();
		this.extraInfoLabel = new Label();
		this.fileFixedTextInfoLabel = new Label();
		this.deleteAttLogComboBox = new ComboBox();
		this.fixedText2InfoLabel = new Label();
		this.field10ComboBox = new ComboBox();
		this.field10Label = new Label();
		this.fixedText2Label = new Label();
		this.fixedText2TextBox = new TextBox();
		this.field9ComboBox = new ComboBox();
		this.field8ComboBox = new ComboBox();
		this.field7ComboBox = new ComboBox();
		this.field6ComboBox = new ComboBox();
		this.field5ComboBox = new ComboBox();
		this.field4ComboBox = new ComboBox();
		this.field3ComboBox = new ComboBox();
		this.field2ComboBox = new ComboBox();
		this.field1ComboBox = new ComboBox();
		this.field9Label = new Label();
		this.field8Label = new Label();
		this.field7Label = new Label();
		this.field6Label = new Label();
		this.field5Label = new Label();
		this.field4Label = new Label();
		this.field3Label = new Label();
		this.field2Label = new Label();
		this.dataFieldsLabel = new Label();
		this.asciiValueInfoLabel = new Label();
		this.separatorTypeComboBox = new ComboBox();
		this.fileNameModeComboBox = new ComboBox();
		this.asciiValueTextBox = new TextBox();
		this.asciiValueLabel = new Label();
		this.field1Label = new Label();
		this.separatorTypeLabel = new Label();
		this.deleteAttLogLabel = new Label();
		this.fileFixedTextLabel = new Label();
		this.fileNameModeLabel = new Label();
		this.fileFixedTextTextBox = new TextBox();
		this.clearButton = new Button();
		this.getButton = new Button();
		this.setButton = new Button();
		this.toolTip = new ToolTip(this.components);
		this.closeButton = new Button();
		((ISupportInitialize)this.headerPictureBox).BeginInit();
		this.penDriveGroupBox.SuspendLayout();
		base.SuspendLayout();
		this.headerPictureBox.BackgroundImage = (Image)componentResourceManager.GetObject(StringTable.GetString80());
		this.headerPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.GetString81());
		this.headerPictureBox.Location = new Point(0, 0);
		this.headerPictureBox.Name = StringTable.GetString82();
		this.headerPictureBox.Size = new Size(468, 30);
		this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		this.headerPictureBox.TabIndex = 1;
		this.headerPictureBox.TabStop = false;
		this.penDriveGroupBox.Controls.Add(this.extraInfoLabel);
		this.penDriveGroupBox.Controls.Add(this.fileFixedTextInfoLabel);
		this.penDriveGroupBox.Controls.Add(this.deleteAttLogComboBox);
		this.penDriveGroupBox.Controls.Add(this.fixedText2InfoLabel);
		this.penDriveGroupBox.Controls.Add(this.field10ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field10Label);
		this.penDriveGroupBox.Controls.Add(this.fixedText2Label);
		this.penDriveGroupBox.Controls.Add(this.fixedText2TextBox);
		this.penDriveGroupBox.Controls.Add(this.field9ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field8ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field7ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field6ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field5ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field4ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field3ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field2ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field1ComboBox);
		this.penDriveGroupBox.Controls.Add(this.field9Label);
		this.penDriveGroupBox.Controls.Add(this.field8Label);
		this.penDriveGroupBox.Controls.Add(this.field7Label);
		this.penDriveGroupBox.Controls.Add(this.field6Label);
		this.penDriveGroupBox.Controls.Add(this.field5Label);
		this.penDriveGroupBox.Controls.Add(this.field4Label);
		this.penDriveGroupBox.Controls.Add(this.field3Label);
		this.penDriveGroupBox.Controls.Add(this.field2Label);
		this.penDriveGroupBox.Controls.Add(this.dataFieldsLabel);
		this.penDriveGroupBox.Controls.Add(this.asciiValueInfoLabel);
		this.penDriveGroupBox.Controls.Add(this.separatorTypeComboBox);
		this.penDriveGroupBox.Controls.Add(this.fileNameModeComboBox);
		this.penDriveGroupBox.Controls.Add(this.asciiValueTextBox);
		this.penDriveGroupBox.Controls.Add(this.asciiValueLabel);
		this.penDriveGroupBox.Controls.Add(this.field1Label);
		this.penDriveGroupBox.Controls.Add(this.separatorTypeLabel);
		this.penDriveGroupBox.Controls.Add(this.deleteAttLogLabel);
		this.penDriveGroupBox.Controls.Add(this.fileFixedTextLabel);
		this.penDriveGroupBox.Controls.Add(this.fileNameModeLabel);
		this.penDriveGroupBox.Controls.Add(this.fileFixedTextTextBox);
		this.penDriveGroupBox.Controls.Add(this.clearButton);
		this.penDriveGroupBox.Controls.Add(this.getButton);
		this.penDriveGroupBox.Controls.Add(this.setButton);
		this.penDriveGroupBox.Location = new Point(5, 34);
		this.penDriveGroupBox.Name = StringTable.CachedText780();
		this.penDriveGroupBox.Size = new Size(454, 319);
		this.penDriveGroupBox.TabIndex = 24;
		this.penDriveGroupBox.TabStop = false;
		this.penDriveGroupBox.Text = StringTable.CachedText781();
		this.extraInfoLabel.AutoSize = true;
		this.extraInfoLabel.ForeColor = Color.MidnightBlue;
		this.extraInfoLabel.Location = new Point(196, 209);
		this.extraInfoLabel.Name = StringTable.CachedText782();
		this.extraInfoLabel.Size = new Size(81, 13);
		this.extraInfoLabel.TabIndex = 54;
		this.extraInfoLabel.Text = StringTable.CachedText783();
		this.fileFixedTextInfoLabel.AutoSize = true;
		this.fileFixedTextInfoLabel.ForeColor = Color.MidnightBlue;
		this.fileFixedTextInfoLabel.Location = new Point(373, 74);
		this.fileFixedTextInfoLabel.Name = StringTable.CachedText784();
		this.fileFixedTextInfoLabel.Size = new Size(69, 13);
		this.fileFixedTextInfoLabel.TabIndex = 53;
		this.fileFixedTextInfoLabel.Text = StringTable.CachedText785();
		this.deleteAttLogComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.deleteAttLogComboBox.FormattingEnabled = true;
		this.deleteAttLogComboBox.Items.AddRange(new object[]
		{
			"No",
			"Yes",
			"Always Ask Me"
		});
		this.deleteAttLogComboBox.Location = new Point(333, 96);
		this.deleteAttLogComboBox.Name = "cbDelAtt";
		this.deleteAttLogComboBox.Size = new Size(106, 21);
		this.deleteAttLogComboBox.TabIndex = 13;
		this.fixedText2InfoLabel.AutoSize = true;
		this.fixedText2InfoLabel.ForeColor = Color.MidnightBlue;
		this.fixedText2InfoLabel.Location = new Point(373, 191);
		this.fixedText2InfoLabel.Name = "lbFileFixInfo2";
		this.fixedText2InfoLabel.Size = new Size(69, 13);
		this.fixedText2InfoLabel.TabIndex = 52;
		this.fixedText2InfoLabel.Text = "(0 - 16 chars)";
		this.field10ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field10ComboBox.FormattingEnabled = true;
		this.field10ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field10ComboBox.Location = new Point(66, 288);
		this.field10ComboBox.Name = "cbField10";
		this.field10ComboBox.Size = new Size(121, 21);
		this.field10ComboBox.TabIndex = 10;
		this.field10Label.AutoSize = true;
		this.field10Label.Location = new Point(7, 288);
		this.field10Label.Name = "lbField10";
		this.field10Label.Size = new Size(44, 13);
		this.field10Label.TabIndex = 50;
		this.field10Label.Text = "Field 10";
		this.fixedText2Label.AutoSize = true;
		this.fixedText2Label.Location = new Point(196, 191);
		this.fixedText2Label.Name = "lbFixedText2";
		this.fixedText2Label.Size = new Size(56, 13);
		this.fixedText2Label.TabIndex = 49;
		this.fixedText2Label.Text = "Fixed Text";
		this.fixedText2TextBox.Location = new Point(255, 188);
		this.fixedText2TextBox.MaxLength = 16;
		this.fixedText2TextBox.Name = "tbFixedText2";
		this.fixedText2TextBox.Size = new Size(112, 20);
		this.fixedText2TextBox.TabIndex = 16;
		this.field9ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field9ComboBox.FormattingEnabled = true;
		this.field9ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field9ComboBox.Location = new Point(66, 261);
		this.field9ComboBox.Name = "cbField9";
		this.field9ComboBox.Size = new Size(121, 21);
		this.field9ComboBox.TabIndex = 9;
		this.field8ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field8ComboBox.FormattingEnabled = true;
		this.field8ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field8ComboBox.Location = new Point(66, 233);
		this.field8ComboBox.Name = "cbField8";
		this.field8ComboBox.Size = new Size(121, 21);
		this.field8ComboBox.TabIndex = 8;
		this.field7ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field7ComboBox.FormattingEnabled = true;
		this.field7ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field7ComboBox.Location = new Point(66, 204);
		this.field7ComboBox.Name = "cbField7";
		this.field7ComboBox.Size = new Size(121, 21);
		this.field7ComboBox.TabIndex = 7;
		this.field6ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field6ComboBox.FormattingEnabled = true;
		this.field6ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field6ComboBox.Location = new Point(66, 178);
		this.field6ComboBox.Name = "cbField6";
		this.field6ComboBox.Size = new Size(121, 21);
		this.field6ComboBox.TabIndex = 6;
		this.field5ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field5ComboBox.FormattingEnabled = true;
		this.field5ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field5ComboBox.Location = new Point(66, 151);
		this.field5ComboBox.Name = "cbField5";
		this.field5ComboBox.Size = new Size(121, 21);
		this.field5ComboBox.TabIndex = 5;
		this.field4ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field4ComboBox.FormattingEnabled = true;
		this.field4ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field4ComboBox.Location = new Point(66, 124);
		this.field4ComboBox.Name = "cbField4";
		this.field4ComboBox.Size = new Size(121, 21);
		this.field4ComboBox.TabIndex = 4;
		this.field3ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field3ComboBox.FormattingEnabled = true;
		this.field3ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field3ComboBox.Location = new Point(66, 98);
		this.field3ComboBox.Name = "cbField3";
		this.field3ComboBox.Size = new Size(121, 21);
		this.field3ComboBox.TabIndex = 3;
		this.field2ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field2ComboBox.FormattingEnabled = true;
		this.field2ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field2ComboBox.Location = new Point(66, 71);
		this.field2ComboBox.Name = "cbField2";
		this.field2ComboBox.Size = new Size(121, 21);
		this.field2ComboBox.TabIndex = 2;
		this.field1ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.field1ComboBox.FormattingEnabled = true;
		this.field1ComboBox.Items.AddRange(new object[]
		{
			"undefined",
			"fixed",
			"userid",
			"datetime",
			"dev. id",
			"dev. name",
			"att. code",
			"ver. type",
			"event id",
			"event name"
		});
		this.field1ComboBox.Location = new Point(66, 44);
		this.field1ComboBox.Name = "cbField1";
		this.field1ComboBox.Size = new Size(121, 21);
		this.field1ComboBox.TabIndex = 1;
		this.field9Label.AutoSize = true;
		this.field9Label.Location = new Point(7, 261);
		this.field9Label.Name = "lbField9";
		this.field9Label.Size = new Size(38, 13);
		this.field9Label.TabIndex = 37;
		this.field9Label.Text = "Field 9";
		this.field8Label.AutoSize = true;
		this.field8Label.Location = new Point(7, 235);
		this.field8Label.Name = "lbField8";
		this.field8Label.Size = new Size(38, 13);
		this.field8Label.TabIndex = 35;
		this.field8Label.Text = "Field 8";
		this.field7Label.AutoSize = true;
		this.field7Label.Location = new Point(7, 209);
		this.field7Label.Name = "lbField7";
		this.field7Label.Size = new Size(38, 13);
		this.field7Label.TabIndex = 33;
		this.field7Label.Text = "Field 7";
		this.field6Label.AutoSize = true;
		this.field6Label.Location = new Point(7, 183);
		this.field6Label.Name = "lbField6";
		this.field6Label.Size = new Size(38, 13);
		this.field6Label.TabIndex = 31;
		this.field6Label.Text = "Field 6";
		this.field5Label.AutoSize = true;
		this.field5Label.Location = new Point(7, 157);
		this.field5Label.Name = "lbField5";
		this.field5Label.Size = new Size(38, 13);
		this.field5Label.TabIndex = 29;
		this.field5Label.Text = "Field 5";
		this.field4Label.AutoSize = true;
		this.field4Label.Location = new Point(7, 128);
		this.field4Label.Name = "lbField4";
		this.field4Label.Size = new Size(38, 13);
		this.field4Label.TabIndex = 27;
		this.field4Label.Text = "Field 4";
		this.field3Label.AutoSize = true;
		this.field3Label.Location = new Point(7, 101);
		this.field3Label.Name = "lbField3";
		this.field3Label.Size = new Size(38, 13);
		this.field3Label.TabIndex = 25;
		this.field3Label.Text = "Field 3";
		this.field2Label.AutoSize = true;
		this.field2Label.Location = new Point(7, 74);
		this.field2Label.Name = "lbField2";
		this.field2Label.Size = new Size(38, 13);
		this.field2Label.TabIndex = 23;
		this.field2Label.Text = "Field 2";
		this.dataFieldsLabel.AutoSize = true;
		this.dataFieldsLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.dataFieldsLabel.Location = new Point(77, 21);
		this.dataFieldsLabel.Name = "lbDataFields";
		this.dataFieldsLabel.Size = new Size(71, 13);
		this.dataFieldsLabel.TabIndex = 22;
		this.dataFieldsLabel.Text = "Data Fields";
		this.asciiValueInfoLabel.AutoSize = true;
		this.asciiValueInfoLabel.ForeColor = Color.MidnightBlue;
		this.asciiValueInfoLabel.Location = new Point(373, 161);
		this.asciiValueInfoLabel.Name = "lbFieldFixInfo";
		this.asciiValueInfoLabel.Size = new Size(46, 13);
		this.asciiValueInfoLabel.TabIndex = 21;
		this.asciiValueInfoLabel.Text = "(1 - 255)";
		this.separatorTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.separatorTypeComboBox.FormattingEnabled = true;
		this.separatorTypeComboBox.Items.AddRange(new object[]
		{
			"Tab Char",
			"Semicolon",
			"Comma",
			"Space",
			"ASC Value"
		});
		this.separatorTypeComboBox.Location = new Point(307, 123);
		this.separatorTypeComboBox.Name = "cbSepCharType";
		this.separatorTypeComboBox.Size = new Size(132, 21);
		this.separatorTypeComboBox.TabIndex = 14;
		this.separatorTypeComboBox.SelectedIndexChanged += new EventHandler(this.separatorTypeComboBox_SelectedIndexChanged);
		this.fileNameModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.fileNameModeComboBox.FormattingEnabled = true;
		this.fileNameModeComboBox.Items.AddRange(new object[]
		{
			"attlog",
			"attlog & datetime",
			"attlog & date & dev. id",
			"fixed",
			"fixed & datetime",
			"fixed & date & dev. id",
			"fixed & datetime & dev. id"
		});
		this.fileNameModeComboBox.Location = new Point(286, 44);
		this.fileNameModeComboBox.Name = "cbFileNameMode";
		this.fileNameModeComboBox.Size = new Size(153, 21);
		this.fileNameModeComboBox.TabIndex = 11;
		this.asciiValueTextBox.Enabled = false;
		this.asciiValueTextBox.Location = new Point(255, 158);
		this.asciiValueTextBox.MaxLength = 3;
		this.asciiValueTextBox.Name = "tbFieldFix";
		this.asciiValueTextBox.Size = new Size(112, 20);
		this.asciiValueTextBox.TabIndex = 15;
		this.asciiValueTextBox.Text = "0";
		this.asciiValueTextBox.TextAlign = HorizontalAlignment.Right;
		this.asciiValueTextBox.KeyPress += new KeyPressEventHandler(this.asciiValueTextBox_KeyPress);
		this.asciiValueLabel.AutoSize = true;
		this.asciiValueLabel.Location = new Point(196, 161);
		this.asciiValueLabel.Name = "lbFieldFix";
		this.asciiValueLabel.Size = new Size(58, 13);
		this.asciiValueLabel.TabIndex = 13;
		this.asciiValueLabel.Text = "ASC Value";
		this.field1Label.AutoSize = true;
		this.field1Label.Location = new Point(7, 44);
		this.field1Label.Name = "lbField1";
		this.field1Label.Size = new Size(38, 13);
		this.field1Label.TabIndex = 12;
		this.field1Label.Text = "Field 1";
		this.separatorTypeLabel.AutoSize = true;
		this.separatorTypeLabel.Location = new Point(196, 126);
		this.separatorTypeLabel.Name = "lbSepCharType";
		this.separatorTypeLabel.Size = new Size(105, 13);
		this.separatorTypeLabel.TabIndex = 11;
		this.separatorTypeLabel.Text = "Separator Char Type";
		this.deleteAttLogLabel.AutoSize = true;
		this.deleteAttLogLabel.Location = new Point(196, 99);
		this.deleteAttLogLabel.Name = "lbDelAtt";
		this.deleteAttLogLabel.Size = new Size(131, 13);
		this.deleteAttLogLabel.TabIndex = 9;
		this.deleteAttLogLabel.Text = "Del. Attlog after Download";
		this.fileFixedTextLabel.AutoSize = true;
		this.fileFixedTextLabel.Location = new Point(196, 74);
		this.fileFixedTextLabel.Name = "lbFileFix";
		this.fileFixedTextLabel.Size = new Size(56, 13);
		this.fileFixedTextLabel.TabIndex = 8;
		this.fileFixedTextLabel.Text = "Fixed Text";
		this.fileNameModeLabel.AutoSize = true;
		this.fileNameModeLabel.Location = new Point(196, 47);
		this.fileNameModeLabel.Name = "lbFileNameMode";
		this.fileNameModeLabel.Size = new Size(84, 13);
		this.fileNameModeLabel.TabIndex = 7;
		this.fileNameModeLabel.Text = "File Name Mode";
		this.fileFixedTextTextBox.Location = new Point(255, 71);
		this.fileFixedTextTextBox.MaxLength = 16;
		this.fileFixedTextTextBox.Name = "tbFileFix";
		this.fileFixedTextTextBox.Size = new Size(112, 20);
		this.fileFixedTextTextBox.TabIndex = 12;
		this.clearButton.Location = new Point(286, 283);
		this.clearButton.Name = "btSSR_ClearPenDriveSetting";
		this.clearButton.Size = new Size(153, 23);
		this.clearButton.TabIndex = 19;
		this.clearButton.Text = "SSR_ClearPenDriveSetting";
		this.toolTip.SetToolTip(this.clearButton, "SSR_ClearPenDriveSetting()");
		this.clearButton.UseVisualStyleBackColor = true;
		this.clearButton.Click += new EventHandler(this.clearButton_Click);
		this.getButton.Location = new Point(286, 225);
		this.getButton.Name = "btSSR_GetPenDriveSetting";
		this.getButton.Size = new Size(153, 23);
		this.getButton.TabIndex = 17;
		this.getButton.Text = "SSR_GetPenDriveSetting";
		this.toolTip.SetToolTip(this.getButton, "SSR_GetPenDriveSetting(out filemode, out att_fixname_value, out delatt, out seplit, out seplitvalue, out field_set_value, out field_fixed_value)");
		this.getButton.UseVisualStyleBackColor = true;
		this.getButton.Click += new EventHandler(this.getButton_Click);
		this.setButton.Location = new Point(286, 254);
		this.setButton.Name = "btSSR_SetPenDriveSetting";
		this.setButton.Size = new Size(153, 23);
		this.setButton.TabIndex = 18;
		this.setButton.Text = "SSR_SetPenDriveSetting";
		this.toolTip.SetToolTip(this.setButton, "SSR_SetPenDriveSetting(cbFileNameMode.SelectedIndex, att_fixname_value, cbSepCharType.SelectedIndex, cbSepCharType.SelectedIndex, sepliter_value_value, field_set_value, field_fixed_value)");
		this.setButton.UseVisualStyleBackColor = true;
		this.setButton.Click += new EventHandler(this.setButton_Click);
		this.toolTip.ToolTipTitle = StringTable.GetString169();
		this.closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.closeButton.ForeColor = Color.Black;
		this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString172());
		this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.closeButton.Location = new Point(384, 359);
		this.closeButton.Name = StringTable.GetString173();
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 25;
		this.closeButton.Text = StringTable.GetString174();
		this.closeButton.TextAlign = ContentAlignment.MiddleRight;
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new EventHandler(this.closeButton_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(466, 388);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.penDriveGroupBox);
		base.Controls.Add(this.headerPictureBox);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringTable.GetString86());
		base.MaximizeBox = false;
		base.Name = StringTable.CachedText778();
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.CachedText779();
		((ISupportInitialize)this.headerPictureBox).EndInit();
		this.penDriveGroupBox.ResumeLayout(false);
		this.penDriveGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// The default selections are set after InitializeComponent because setting
	/// separatorTypeComboBox to 0 fires its SelectedIndexChanged handler. That handler disables the
	/// ASC Value box and resets it to "0", so the form opens in a consistent state.
	/// </summary>
	public PenDriveSettingsForm()
	{
		this.InitializeComponent();
		// This runs after InitializeComponent because it hides and animates the header and group
		// box, which must already exist.
		this.InitializeAnimations();
		// The field combos get no default here, so they start with SelectedIndex -1, which the
		// save path writes as '0'.
		this.fileNameModeComboBox.SelectedIndex = 0;
		this.deleteAttLogComboBox.SelectedIndex = 0;
		this.separatorTypeComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// Chains to the default constructor, so the controls and default selections already exist
	/// before the field lists change. For type 1, each field combo loses two entries and gains five
	/// at the end, so its items no longer match the default ten-entry list. ObjectCollection.Remove
	/// does nothing when the item is not in the list.
	/// </summary>
	public PenDriveSettingsForm(int TFT_Type) : this()
	{
		// The field lists change only when the type is exactly 1. Any other value just stores the
		// type.
		this.tftType = TFT_Type;
		if (TFT_Type == 1)
		{
			// Removing entries shifts every later entry down by one index. The same digit from the
			// device can therefore name a different entry than in the default list. When both
			// removals match, each combo ends with 13 entries, indexes 0 to 12.
			this.field1ComboBox.Items.Remove(StringTable.CachedText788());
			this.field1ComboBox.Items.Remove(StringTable.CachedText789());
			this.field1ComboBox.Items.Add(StringTable.CachedText790());
			this.field1ComboBox.Items.Add(StringTable.CachedText791());
			this.field1ComboBox.Items.Add(StringTable.CachedText792());
			this.field1ComboBox.Items.Add(StringTable.CachedText786());
			this.field1ComboBox.Items.Add(StringTable.CachedText787());
			this.field2ComboBox.Items.Remove(StringTable.CachedText788());
			this.field2ComboBox.Items.Remove(StringTable.CachedText789());
			this.field2ComboBox.Items.Add(StringTable.CachedText790());
			this.field2ComboBox.Items.Add(StringTable.CachedText791());
			this.field2ComboBox.Items.Add(StringTable.CachedText792());
			this.field2ComboBox.Items.Add(StringTable.CachedText786());
			this.field2ComboBox.Items.Add(StringTable.CachedText787());
			this.field3ComboBox.Items.Remove(StringTable.CachedText788());
			this.field3ComboBox.Items.Remove(StringTable.CachedText789());
			this.field3ComboBox.Items.Add(StringTable.CachedText790());
			this.field3ComboBox.Items.Add(StringTable.CachedText791());
			this.field3ComboBox.Items.Add(StringTable.CachedText792());
			this.field3ComboBox.Items.Add(StringTable.CachedText786());
			this.field3ComboBox.Items.Add(StringTable.CachedText787());
			this.field4ComboBox.Items.Remove(StringTable.CachedText788());
			this.field4ComboBox.Items.Remove(StringTable.CachedText789());
			this.field4ComboBox.Items.Add(StringTable.CachedText790());
			this.field4ComboBox.Items.Add(StringTable.CachedText791());
			this.field4ComboBox.Items.Add(StringTable.CachedText792());
			this.field4ComboBox.Items.Add(StringTable.CachedText786());
			this.field4ComboBox.Items.Add(StringTable.CachedText787());
			this.field5ComboBox.Items.Remove(StringTable.CachedText788());
			this.field5ComboBox.Items.Remove(StringTable.CachedText789());
			this.field5ComboBox.Items.Add(StringTable.CachedText790());
			this.field5ComboBox.Items.Add(StringTable.CachedText791());
			this.field5ComboBox.Items.Add(StringTable.CachedText792());
			this.field5ComboBox.Items.Add(StringTable.CachedText786());
			this.field5ComboBox.Items.Add(StringTable.CachedText787());
			this.field6ComboBox.Items.Remove(StringTable.CachedText788());
			this.field6ComboBox.Items.Remove(StringTable.CachedText789());
			this.field6ComboBox.Items.Add(StringTable.CachedText790());
			this.field6ComboBox.Items.Add(StringTable.CachedText791());
			this.field6ComboBox.Items.Add(StringTable.CachedText792());
			this.field6ComboBox.Items.Add(StringTable.CachedText786());
			this.field6ComboBox.Items.Add(StringTable.CachedText787());
			this.field7ComboBox.Items.Remove(StringTable.CachedText788());
			this.field7ComboBox.Items.Remove(StringTable.CachedText789());
			this.field7ComboBox.Items.Add(StringTable.CachedText790());
			this.field7ComboBox.Items.Add(StringTable.CachedText791());
			this.field7ComboBox.Items.Add(StringTable.CachedText792());
			this.field7ComboBox.Items.Add(StringTable.CachedText786());
			this.field7ComboBox.Items.Add(StringTable.CachedText787());
			this.field8ComboBox.Items.Remove(StringTable.CachedText788());
			this.field8ComboBox.Items.Remove(StringTable.CachedText789());
			this.field8ComboBox.Items.Add(StringTable.CachedText790());
			this.field8ComboBox.Items.Add(StringTable.CachedText791());
			this.field8ComboBox.Items.Add(StringTable.CachedText792());
			this.field8ComboBox.Items.Add(StringTable.CachedText786());
			this.field8ComboBox.Items.Add(StringTable.CachedText787());
			this.field9ComboBox.Items.Remove(StringTable.CachedText788());
			this.field9ComboBox.Items.Remove(StringTable.CachedText789());
			this.field9ComboBox.Items.Add(StringTable.CachedText790());
			this.field9ComboBox.Items.Add(StringTable.CachedText791());
			this.field9ComboBox.Items.Add(StringTable.CachedText792());
			this.field9ComboBox.Items.Add(StringTable.CachedText786());
			this.field9ComboBox.Items.Add(StringTable.CachedText787());
			this.field10ComboBox.Items.Remove(StringTable.CachedText788());
			this.field10ComboBox.Items.Remove(StringTable.CachedText789());
			this.field10ComboBox.Items.Add(StringTable.CachedText790());
			this.field10ComboBox.Items.Add(StringTable.CachedText791());
			this.field10ComboBox.Items.Add(StringTable.CachedText792());
			this.field10ComboBox.Items.Add(StringTable.CachedText786());
			this.field10ComboBox.Items.Add(StringTable.CachedText787());
		}
	}

	/// <summary>
	/// Reads the export settings from the device and fills the controls. A C++ SDK uses the serial
	/// device with out parameters, and any other SDK uses the network device with ref parameters.
	/// Both paths decode the result the same way.
	/// </summary>
	private void getButton_Click(object sender, EventArgs e)
	{
		// Without an open connection nothing is read and the handler falls through to the "connect
		// first" dialog.
		if (ConnectionForm.GetLastConnectStatus())
		{
			string text = "";
			string value = "0";
			string text2 = "";
			int num = 0;
			int num2 = 0;
			int ssr_filemode_method = 0;
			int ssr_delatt_method = 0;
			int ssr_seplit_method = 0;
			int ssr_seplitvalue_method = 0;
			// The wait cursor is reset before any error dialog and again at the end, so it never
			// stays on after the call returns.
			this.Cursor = Cursors.WaitCursor;
			// The SDK kind is compared as an exact, case-sensitive string.
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				// The serial call fills all seven values through out parameters, so the initial
				// values above do not matter on this path.
				if (ConnectionForm.GetSerialDevice().SSR_GetPenDriveSetting(out ssr_filemode_method, out text, out ssr_delatt_method, out ssr_seplit_method, out ssr_seplitvalue_method, out value, out text2))
				{
					// The device's mode must be a valid index, 0 to 6 here, or the SelectedIndex
					// setter throws ArgumentOutOfRangeException.
					this.fileNameModeComboBox.SelectedIndex = ssr_filemode_method;
					if (this.fileNameModeComboBox.SelectedIndex > 3)
					{
						this.fileFixedTextTextBox.Text = text;
					}
					// The delete choice must be 0 to 2 to fit the three-entry combo.
					this.deleteAttLogComboBox.SelectedIndex = ssr_delatt_method;
					// The separator index must be set before the ASC Value text. Its change
					// handler writes "0" into the box for any index other than 4, which would
					// overwrite a value written first.
					this.separatorTypeComboBox.SelectedIndex = ssr_seplit_method;
					if (this.separatorTypeComboBox.SelectedIndex == 4)
					{
						this.asciiValueTextBox.Text = ssr_seplitvalue_method.ToString();
					}
					int num3 = 0;
					// The field string has one digit per field, and each digit is the combo index.
					// For example, "3200000000" gives Field 1 = datetime, Field 2 = userid, and
					// leaves the rest undefined. A non-empty string must have at least ten
					// characters, or Substring throws. All ten combos are reset to 0 first, so a
					// '0' digit leaves a field undefined.
					if (value != "")
					{
						this.field1ComboBox.SelectedIndex = 0;
						this.field2ComboBox.SelectedIndex = 0;
						this.field3ComboBox.SelectedIndex = 0;
						this.field4ComboBox.SelectedIndex = 0;
						this.field5ComboBox.SelectedIndex = 0;
						this.field6ComboBox.SelectedIndex = 0;
						this.field7ComboBox.SelectedIndex = 0;
						this.field8ComboBox.SelectedIndex = 0;
						this.field9ComboBox.SelectedIndex = 0;
						this.field10ComboBox.SelectedIndex = 0;
						for (int i = 0; i < 10; i++)
						{
							// The digit character minus '0' gives the index, for example '7' - '0'
							// = 7. The index must exist in the combo, or the SelectedIndex setter
							// throws.
							num3 = Convert.ToInt32(Convert.ToChar(value.Substring(i, 1)) - '0');
							if (num3 != 0)
							{
								switch (i)
								{
								case 0:
									this.field1ComboBox.SelectedIndex = num3;
									break;
								case 1:
									this.field2ComboBox.SelectedIndex = num3;
									break;
								case 2:
									this.field3ComboBox.SelectedIndex = num3;
									break;
								case 3:
									this.field4ComboBox.SelectedIndex = num3;
									break;
								case 4:
									this.field5ComboBox.SelectedIndex = num3;
									break;
								case 5:
									this.field6ComboBox.SelectedIndex = num3;
									break;
								case 6:
									this.field7ComboBox.SelectedIndex = num3;
									break;
								case 7:
									this.field8ComboBox.SelectedIndex = num3;
									break;
								case 8:
									this.field9ComboBox.SelectedIndex = num3;
									break;
								case 9:
									this.field10ComboBox.SelectedIndex = num3;
									break;
								}
							}
						}
					}
					// Both fixed texts are written whatever the file-name mode, so the device's
					// strings always end up in the boxes.
					this.fileFixedTextTextBox.Text = text;
					this.fixedText2TextBox.Text = text2;
				}
				else
				{
					// GetLastError fills num with the device's error code, which the message then
					// shows with its alternate text.
					ConnectionForm.GetSerialDevice().GetLastError(ref num);
					this.Cursor = Cursors.Default;
					MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
				}
			}
			else
			{
				TalleVik.CZKEUEMNetClass cZKEUEMNetClass = ConnectionForm.GetNetDevice();
				// The network call takes ref parameters, so the initial values are passed in. For
				// example, the field string starts as "0".
				if (cZKEUEMNetClass.SSR_GetPenDriveSetting(ref ssr_filemode_method, ref text, ref ssr_delatt_method, ref ssr_seplit_method, ref ssr_seplitvalue_method, ref value, ref text2))
				{
					this.fileNameModeComboBox.SelectedIndex = ssr_filemode_method;
					if (this.fileNameModeComboBox.SelectedIndex > 3)
					{
						this.fileFixedTextTextBox.Text = text;
					}
					this.deleteAttLogComboBox.SelectedIndex = ssr_delatt_method;
					// Same ordering rule as the C++ path: the separator index goes before the ASC
					// Value text, so the change handler cannot reset the text afterwards.
					this.separatorTypeComboBox.SelectedIndex = ssr_seplit_method;
					if (this.separatorTypeComboBox.SelectedIndex == 4)
					{
						this.asciiValueTextBox.Text = ssr_seplitvalue_method.ToString();
					}
					int num4 = 0;
					if (value != "")
					{
						this.field1ComboBox.SelectedIndex = 0;
						this.field2ComboBox.SelectedIndex = 0;
						this.field3ComboBox.SelectedIndex = 0;
						this.field4ComboBox.SelectedIndex = 0;
						this.field5ComboBox.SelectedIndex = 0;
						this.field6ComboBox.SelectedIndex = 0;
						this.field7ComboBox.SelectedIndex = 0;
						this.field8ComboBox.SelectedIndex = 0;
						this.field9ComboBox.SelectedIndex = 0;
						this.field10ComboBox.SelectedIndex = 0;
						for (int i = 0; i < 10; i++)
						{
							num4 = Convert.ToInt32(Convert.ToChar(value.Substring(i, 1)) - '0');
							if (num4 != 0)
							{
								switch (i)
								{
								case 0:
									this.field1ComboBox.SelectedIndex = num4;
									break;
								case 1:
									this.field2ComboBox.SelectedIndex = num4;
									break;
								case 2:
									this.field3ComboBox.SelectedIndex = num4;
									break;
								case 3:
									this.field4ComboBox.SelectedIndex = num4;
									break;
								case 4:
									this.field5ComboBox.SelectedIndex = num4;
									break;
								case 5:
									this.field6ComboBox.SelectedIndex = num4;
									break;
								case 6:
									this.field7ComboBox.SelectedIndex = num4;
									break;
								case 7:
									this.field8ComboBox.SelectedIndex = num4;
									break;
								case 8:
									this.field9ComboBox.SelectedIndex = num4;
									break;
								case 9:
									this.field10ComboBox.SelectedIndex = num4;
									break;
								}
							}
						}
					}
					this.fileFixedTextTextBox.Text = text;
					this.fixedText2TextBox.Text = text2;
				}
				else
				{
					ConnectionForm.GetNetDevice().GetLastError(ref num);
					this.Cursor = Cursors.Default;
					MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
				}
			}
			// Every successful or failed read ends here with the cursor restored.
			this.Cursor = Cursors.Default;
			return;
		}
		// Reached only when no connection is open, and the device is not contacted.
		MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
	}

	/// <summary>
	/// Writes the settings to the device. The ASC Value must be non-empty and parse as an integer
	/// before anything is sent. The KeyPress filter and MaxLength 3 keep typed input to at most
	/// three digits.
	/// </summary>
	private void setButton_Click(object sender, EventArgs e)
	{
		if (ConnectionForm.GetLastConnectStatus())
		{
			string text = this.fileFixedTextTextBox.Text;
			// The raw ASC Value text is used both for validation and, later, for the integer sent
			// to the device.
			string text2 = this.asciiValueTextBox.Text;
			string sepliter_value_value = "";
			// Only the second fixed text is trimmed. The file-name fixed text is sent exactly as
			// typed.
			string text3 = this.fixedText2TextBox.Text.Trim();
			int num = 0;
			int num2 = 0;
			// Whitespace-only text counts as empty and stops the save before the device is
			// contacted.
			if (text2.Trim() == "")
			{
				MessageDialog.ShowMessage("Value required", "Fixed Text cannot be null", "Alert");
				return;
			}
			try
			{
				// The digit-only KeyPress filter and MaxLength 3 keep typed text short enough to
				// parse without overflow. For example, "300" parses, but with separator index 4 it
				// fails the range check below.
				int ascValue = int.Parse(this.asciiValueTextBox.Text);
				// The 1 to 255 range applies only to ASC Value. For the other separators the
				// change handler keeps the text at "0", which passes.
				if (this.separatorTypeComboBox.SelectedIndex == 4 && (ascValue < 1 || ascValue > 255))
				{
					MessageDialog.ShowMessage("Value required", "ASC Value must be between 1 and 255", "Alert");
					return;
				}
			}
			catch
			{
				// Any exception from int.Parse lands here, and the save stops with the cursor
				// unchanged.
				MessageDialog.ShowMessage("Value required", "ASC Value must be a integer number", "Alert");
				return;
			}
			// The wait cursor is set only after validation, so the early returns above never leave
			// it on.
			this.Cursor = Cursors.WaitCursor;
			// Builds the field string one character per field, in Field 1 to Field 10 order. The
			// character is '0' plus the combo index, so index 2 gives '2'. With no selection the
			// index is -1, Convert.ToChar throws OverflowException, and the catch writes "0"
			// instead. An index above 9 gives a non-digit character, such as ':' for 10.
			num2 = this.field1ComboBox.SelectedIndex;
			try
			{
				// Convert.ToChar(num2) + '0' adds as integers, and the outer ToChar turns the sum
				// back into a character. For example, index 3 gives 3 + 48 = 51, which is '3'.
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field2ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field3ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field4ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field5ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field6ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field7ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field8ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field9ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			num2 = this.field10ComboBox.SelectedIndex;
			try
			{
				sepliter_value_value += Convert.ToChar(Convert.ToChar(num2) + '0');
			}
			catch
			{
				sepliter_value_value += "0";
			}
			// Both SDK paths send the same seven arguments in the same order: mode, file text,
			// delete choice, separator type, separator value, field string and second text.
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				// The separator value is sent as an integer. It is "0" whenever the separator is
				// not ASC Value, because the change handler keeps the box at "0" in that case.
				if (ConnectionForm.GetSerialDevice().SSR_SetPenDriveSetting(this.fileNameModeComboBox.SelectedIndex, text, this.deleteAttLogComboBox.SelectedIndex, this.separatorTypeComboBox.SelectedIndex, Convert.ToInt32(text2), sepliter_value_value, text3))
				{
					this.Cursor = Cursors.Default;
					// RefreshData is called after a successful write, before the success message
					// is shown.
					ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
					MessageDialog.ShowMessage("Success", "Successfully set USB settings", "Success");
				}
				else
				{
					this.Cursor = Cursors.Default;
					ConnectionForm.GetSerialDevice().GetLastError(ref num);
					MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
				}
			}
			else if (ConnectionForm.GetNetDevice().SSR_SetPenDriveSetting(this.fileNameModeComboBox.SelectedIndex, text, this.deleteAttLogComboBox.SelectedIndex, this.separatorTypeComboBox.SelectedIndex, Convert.ToInt32(text2), sepliter_value_value, text3))
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				MessageDialog.ShowMessage("Success", "Successfully set USB settings", StringTable.GetString189());
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref num);
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString319() + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			}
			// Restores the cursor on every path that reached the device.
			this.Cursor = Cursors.Default;
			return;
		}
		MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
	}

	/// <summary>
	/// Resets the device's export settings, then calls the get handler. On success the user first
	/// sees the success message, and the controls are then reloaded with the values the device
	/// reports after the reset.
	/// </summary>
	private void clearButton_Click(object sender, EventArgs e)
	{
		// Without an open connection the handler falls through to the "connect first" dialog.
		if (ConnectionForm.GetLastConnectStatus())
		{
			int num = 0;
			this.Cursor = Cursors.WaitCursor;
			if (ConnectionForm.GetSdkKind() == "C++")
			{
				if (ConnectionForm.GetSerialDevice().SSR_ClearPenDriveSetting())
				{
					ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
					this.Cursor = Cursors.Default;
					MessageDialog.ShowMessage("Success", "Successfully Reset USB Settings", "Success");
					// The get handler checks the connection again, shows its own dialog if the
					// read fails, and resets the cursor itself.
					this.getButton_Click(sender, e);
				}
				else
				{
					this.Cursor = Cursors.Default;
					ConnectionForm.GetSerialDevice().GetLastError(ref num);
					MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
				}
			}
			else if (ConnectionForm.GetNetDevice().SSR_ClearPenDriveSetting())
			{
				bool flag = ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				this.Cursor = Cursors.Default;
				MessageDialog.ShowMessage("Success", "Successfully Reset USB Settings", "Success");
				// The reload runs only after a successful reset. A failed reset leaves the
				// controls as they were.
				this.getButton_Click(sender, e);
			}
			else
			{
				this.Cursor = Cursors.Default;
				ConnectionForm.GetNetDevice().GetLastError(ref num);
				MessageDialog.ShowMessage("Error", "Operation failed, ErrorCode = " + num.ToString() + "." + ConnectionForm.GetAltErrorText(num), "Error");
			}
			// Runs after the nested get call too, so the cursor is default when the handler
			// returns.
			this.Cursor = Cursors.Default;
			return;
		}
		MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
	}

	/// <summary>
	/// Only "ASC Value" (index 4) takes a user-entered separator code. Any other choice disables
	/// the box and forces its text to "0". This keeps the save path's empty and integer checks
	/// passing and sends 0 as the value.
	/// </summary>
	private void separatorTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		// This also fires when getButton_Click sets the index from device data, not only on user
		// selection.
		if (this.separatorTypeComboBox.SelectedIndex == 4)
		{
			this.asciiValueTextBox.Enabled = true;
			this.asciiValueLabel.Enabled = true;
			this.asciiValueInfoLabel.Enabled = true;
			return;
		}
		this.asciiValueTextBox.Enabled = false;
		// The text is forced to "0" even if the user typed a value earlier, so switching away from
		// ASC Value discards it.
		this.asciiValueTextBox.Text = "0";
		this.asciiValueLabel.Enabled = false;
		this.asciiValueInfoLabel.Enabled = false;
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// Keeps control characters such as Backspace so editing still works, and blocks every other
	/// non-digit keystroke.
	/// </summary>
	private void asciiValueTextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		char keyChar = e.KeyChar;
		if (!char.IsControl(keyChar) && !char.IsDigit(e.KeyChar))
		{
			// Setting Handled stops the character from reaching the text box. A letter such as 'a'
			// is dropped, while '7' and Backspace pass through.
			e.Handled = true;
		}
	}

	/// <summary>
	/// When animations are enabled, the group box and header are hidden and then faded in by their
	/// animators. When they are disabled, the method returns early and both controls stay visible
	/// as the designer left them.
	/// </summary>
	private void InitializeAnimations()
	{
		if (!MessageDialog.AnimationsEnabled)
		{
			return;
		}
		// Each control gets its own animator, with a different box style for the group and the
		// header.
		FadeAnimator groupAnimator = new FadeAnimator();
		groupAnimator.SetStyle(BoxStyle.CreateSkewedUp());
		groupAnimator.SetStep(0.06f);
		// The control is hidden before Animate is called, so the fade starts from an invisible
		// state.
		this.penDriveGroupBox.Visible = false;
		groupAnimator.Animate(this.penDriveGroupBox, false, null);
		FadeAnimator headerAnimator = new FadeAnimator();
		headerAnimator.SetStyle(BoxStyle.CreateVertical());
		headerAnimator.SetStep(0.06f);
		// The header is hidden before Animate for the same reason as the group box.
		this.headerPictureBox.Visible = false;
		headerAnimator.Animate(this.headerPictureBox, false, null);
	}
}
