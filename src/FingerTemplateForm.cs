/*
 * Shows a connected controller's fingerprint template table in a list, and lets the user reload
 * it, count its records, delete selected rows, push the whole table back, or enroll, verify and
 * upload a single template. Every device action first checks DeviceConnection.IsConnected and
 * reports failures through MessageDialog, using the code and DeviceConnection.GetErrorText. The
 * downloaded DataTable is kept in templateTable, and its rows line up by index with the list
 * items; delete and the selection handler depend on that. The device type decides whether a
 * record-offset column is shown, where the template sits in each row, and whether an upload ends
 * with a device restart and exit or with a fresh download.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Axzkonline;

/// <summary>
/// One form per caller; the constructor flag tells it whether the target is an MA500 device, which
/// changes how the record-offset cell is filled.
/// </summary>
public sealed class FingerTemplateForm : System.Windows.Forms.Form
{
	private IContainer components;

	private PictureBox headerPictureBox;

	private Button closeButton;

	private CheckBox duressCheckBox;

	private TextBox fingerIdTextBox;

	private Label fingerIdLabel;

	private TextBox pinTextBox;

	private Label pinLabel;

	private Label editHintLabel;

	private Button uploadTemplateButton;

	private TextBox templateTextBox;

	private Button verifyButton;

	private Button registerButton;

	private Label templateLabel;

	private Label fingerIdRangeLabel;

	private PictureBox logoPictureBox;

	private AxAFXOnlineMain fingerprintControl;

	private ToolTip toolTip;

	private Button countButton;

	private Button deleteButton;

	private Button downloadButton;

	private Button uploadAllButton;

	private ListView templateListView;

	private ColumnHeader pinColumn;

	private ColumnHeader uidColumn;

	private ColumnHeader fingerIdColumn;

	private ColumnHeader validColumn;

	private ColumnHeader reservedColumn;

	private ColumnHeader sizeColumn;

	private ColumnHeader templateColumn;

	private GroupBox editGroupBox;

	private ColumnHeader endTagColumn;

	private ColumnHeader recordOffsetColumn;

	private Label duressHintLabel;

	/// <summary>
	/// Last table read by DownloadButton_Click. Row i matches list item i for as long as nothing
	/// else reorders either one. It stays null until the first successful download, and
	/// DeleteButton_Click checks for that.
	/// </summary>
	private DataTable templateTable;

	/// <summary>
	/// Used only when building list rows. For device type 2 and above, an MA500 gets an empty
	/// offset cell in place of the RecordOffset value.
	/// </summary>
	private bool isMA500Device;

	[DllImport("plcommpro.dll", EntryPoint = "SetDeviceData")]
	private static extern int PullSetDeviceData(IntPtr device_handle, string table_name, string data, string options);

	[DllImport("plcommpro.dll", EntryPoint = "DeleteDeviceData")]
	private static extern int PullDeleteDeviceData(IntPtr device_handle, string table_name, string data, string options);

	protected override void Dispose(bool disposing)
	{
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The column order set here (pin, uid, finger id, valid, size, reserved, end tag, record
	/// offset, template) defines the subitem indexes 0 to 8 used elsewhere. The demo button and the
	/// fingerprint ActiveX control are created hidden. The fingerprint control still has to exist
	/// on the form because enroll and verify call it.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(FingerTemplateForm));
		this.headerPictureBox = new PictureBox();
		this.closeButton = new Button();
		this.duressCheckBox = new CheckBox();
		this.fingerIdTextBox = new TextBox();
		this.fingerIdLabel = new Label();
		this.pinTextBox = new TextBox();
		this.pinLabel = new Label();
		this.editHintLabel = new Label();
		this.uploadTemplateButton = new Button();
		this.templateTextBox = new TextBox();
		this.verifyButton = new Button();
		this.registerButton = new Button();
		this.templateLabel = new Label();
		this.fingerIdRangeLabel = new Label();
		this.fingerprintControl = new AxAFXOnlineMain();
		this.toolTip = new ToolTip(this.components);
		this.countButton = new Button();
		this.deleteButton = new Button();
		this.downloadButton = new Button();
		this.uploadAllButton = new Button();
		this.logoPictureBox = new PictureBox();
		this.templateListView = new ListView();
		this.pinColumn = new ColumnHeader();
		this.uidColumn = new ColumnHeader();
		this.fingerIdColumn = new ColumnHeader();
		this.validColumn = new ColumnHeader();
		this.sizeColumn = new ColumnHeader();
		this.reservedColumn = new ColumnHeader();
		this.endTagColumn = new ColumnHeader();
		this.recordOffsetColumn = new ColumnHeader();
		this.templateColumn = new ColumnHeader();
		this.editGroupBox = new GroupBox();
		this.duressHintLabel = new Label();
		Button demoButton = new Button();
		((ISupportInitialize)this.fingerprintControl).BeginInit();
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		((ISupportInitialize)this.headerPictureBox).BeginInit();
		this.editGroupBox.SuspendLayout();
		base.SuspendLayout();
		demoButton.Location = new Point(107, 147);
		demoButton.Name = StringTable.GetString1850();
		demoButton.Size = new Size(136, 23);
		demoButton.TabIndex = 11;
		demoButton.Text = StringTable.GetString1851();
		this.toolTip.SetToolTip(demoButton, StringTable.LookupString1077());
		demoButton.UseVisualStyleBackColor = true;
		demoButton.Visible = false;
		demoButton.Click += new EventHandler(this.DemoButton_Click);
		this.duressCheckBox.AutoSize = true;
		this.duressCheckBox.Location = new Point(435, 43);
		this.duressCheckBox.Name = StringTable.GetString1852();
		this.duressCheckBox.Size = new Size(111, 17);
		this.duressCheckBox.TabIndex = 6;
		this.duressCheckBox.Text = StringTable.GetString1853();
		this.duressCheckBox.UseVisualStyleBackColor = true;
		this.fingerIdTextBox.Location = new Point(256, 37);
		this.fingerIdTextBox.MaxLength = 2;
		this.fingerIdTextBox.Name = StringTable.GetString1854();
		this.fingerIdTextBox.Size = new Size(46, 20);
		this.fingerIdTextBox.TabIndex = 5;
		this.fingerIdTextBox.TextAlign = HorizontalAlignment.Right;
		this.fingerIdTextBox.KeyPress += new KeyPressEventHandler(this.FingerIdTextBox_KeyPress);
		this.fingerIdLabel.AutoSize = true;
		this.fingerIdLabel.Location = new Point(200, 44);
		this.fingerIdLabel.Name = StringTable.GetString1855();
		this.fingerIdLabel.Size = new Size(50, 13);
		this.fingerIdLabel.TabIndex = 78;
		this.fingerIdLabel.Text = StringTable.GetString1841();
		this.pinTextBox.Location = new Point(81, 37);
		this.pinTextBox.MaxLength = 9;
		this.pinTextBox.Name = StringTable.GetString1856();
		this.pinTextBox.Size = new Size(97, 20);
		this.pinTextBox.TabIndex = 4;
		this.pinTextBox.TextAlign = HorizontalAlignment.Right;
		this.pinTextBox.KeyPress += new KeyPressEventHandler(this.PinTextBox_KeyPress);
		this.pinLabel.AutoSize = true;
		this.pinLabel.Location = new Point(8, 44);
		this.pinLabel.Name = StringTable.GetString1857();
		this.pinLabel.Size = new Size(67, 13);
		this.pinLabel.TabIndex = 76;
		this.pinLabel.Text = StringTable.GetString1858();
		this.editHintLabel.AutoSize = true;
		this.editHintLabel.ForeColor = Color.MidnightBlue;
		this.editHintLabel.Location = new Point(8, 18);
		this.editHintLabel.Name = StringTable.GetString1859();
		this.editHintLabel.Size = new Size(240, 13);
		this.editHintLabel.TabIndex = 75;
		this.editHintLabel.Text = StringTable.GetString1860();
		this.uploadTemplateButton.Location = new Point(533, 147);
		this.uploadTemplateButton.Name = StringTable.GetString1861();
		this.uploadTemplateButton.Size = new Size(136, 23);
		this.uploadTemplateButton.TabIndex = 10;
		this.uploadTemplateButton.Text = StringTable.GetString1862();
		this.toolTip.SetToolTip(this.uploadTemplateButton, StringTable.LookupString1099());
		this.uploadTemplateButton.UseVisualStyleBackColor = true;
		this.uploadTemplateButton.Click += new EventHandler(this.UploadTemplateButton_Click);
		this.templateTextBox.Location = new Point(81, 66);
		this.templateTextBox.Multiline = true;
		this.templateTextBox.Name = StringTable.GetString1863();
		this.templateTextBox.ScrollBars = ScrollBars.Both;
		this.templateTextBox.Size = new Size(588, 76);
		this.templateTextBox.TabIndex = 7;
		this.verifyButton.Location = new Point(391, 147);
		this.verifyButton.Name = StringTable.GetString1864();
		this.verifyButton.Size = new Size(136, 23);
		this.verifyButton.TabIndex = 9;
		this.verifyButton.Text = StringTable.GetString1865();
		this.toolTip.SetToolTip(this.verifyButton, StringTable.GetString1866());
		this.verifyButton.UseVisualStyleBackColor = true;
		this.verifyButton.Click += new EventHandler(this.VerifyButton_Click);
		this.registerButton.Location = new Point(249, 147);
		this.registerButton.Name = StringTable.GetString1867();
		this.registerButton.Size = new Size(136, 23);
		this.registerButton.TabIndex = 8;
		this.registerButton.Text = StringTable.GetString1868();
		this.toolTip.SetToolTip(this.registerButton, StringTable.GetString1869());
		this.registerButton.UseVisualStyleBackColor = true;
		this.registerButton.Click += new EventHandler(this.RegisterButton_Click);
		this.templateLabel.ForeColor = Color.Black;
		this.templateLabel.Location = new Point(6, 69);
		this.templateLabel.Name = StringTable.GetString1870();
		this.templateLabel.Size = new Size(71, 35);
		this.templateLabel.TabIndex = 70;
		this.templateLabel.Text = StringTable.GetString1871();
		this.fingerIdRangeLabel.AutoSize = true;
		this.fingerIdRangeLabel.ForeColor = Color.MidnightBlue;
		this.fingerIdRangeLabel.Location = new Point(305, 44);
		this.fingerIdRangeLabel.Name = StringTable.GetString1872();
		this.fingerIdRangeLabel.Size = new Size(105, 13);
		this.fingerIdRangeLabel.TabIndex = 82;
		this.fingerIdRangeLabel.Text = StringTable.GetString1873();
		this.fingerprintControl.Location = new Point(173, 500);
		this.fingerprintControl.Name = StringTable.GetString1874();
		this.fingerprintControl.OcxState = (AxHost.State)resources.GetObject(StringTable.GetString1875());
		this.fingerprintControl.Size = new Size(75, 23);
		this.fingerprintControl.TabIndex = 84;
		this.fingerprintControl.Visible = false;
		this.toolTip.ToolTipTitle = StringTable.GetString169();
		this.countButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.countButton.Location = new Point(5, 345);
		this.countButton.Name = StringTable.GetString1876();
		this.countButton.Size = new Size(222, 23);
		this.countButton.TabIndex = 1;
		this.countButton.Text = StringTable.GetString1877();
		this.toolTip.SetToolTip(this.countButton, StringTable.GetString1878());
		this.countButton.UseVisualStyleBackColor = true;
		this.countButton.Click += new EventHandler(this.CountButton_Click);
		this.deleteButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.deleteButton.Location = new Point(5, 372);
		this.deleteButton.Name = StringTable.GetString1879();
		this.deleteButton.Size = new Size(222, 23);
		this.deleteButton.TabIndex = 2;
		this.deleteButton.Text = StringTable.GetString1880();
		this.toolTip.SetToolTip(this.deleteButton, StringTable.GetString1881());
		this.deleteButton.UseVisualStyleBackColor = true;
		this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
		this.downloadButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.downloadButton.Location = new Point(5, 318);
		this.downloadButton.Name = StringTable.GetString1882();
		this.downloadButton.Size = new Size(222, 23);
		this.downloadButton.TabIndex = 0;
		this.downloadButton.Text = StringTable.GetString1833();
		this.toolTip.SetToolTip(this.downloadButton, StringTable.GetString1834());
		this.downloadButton.UseVisualStyleBackColor = true;
		this.downloadButton.Click += new EventHandler(this.DownloadButton_Click);
		this.uploadAllButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.uploadAllButton.Location = new Point(5, 399);
		this.uploadAllButton.Name = StringTable.GetString1835();
		this.uploadAllButton.Size = new Size(222, 23);
		this.uploadAllButton.TabIndex = 3;
		this.uploadAllButton.Text = StringTable.GetString1836();
		this.toolTip.SetToolTip(this.uploadAllButton, StringTable.GetString1837());
		this.uploadAllButton.UseVisualStyleBackColor = true;
		this.uploadAllButton.Click += new EventHandler(this.UploadAllButton_Click);
		this.logoPictureBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.logoPictureBox.Image = (Image)resources.GetObject(StringTable.GetString167());
		this.logoPictureBox.InitialImage = null;
		this.logoPictureBox.Location = new Point(5, 473);
		this.logoPictureBox.Name = StringTable.GetString168();
		this.logoPictureBox.Size = new Size(162, 50);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		this.logoPictureBox.TabIndex = 83;
		this.logoPictureBox.TabStop = false;
		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.closeButton.ForeColor = Color.Black;
		this.closeButton.Image = (Image)resources.GetObject(StringTable.GetString172());
		this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.closeButton.Location = new Point(834, 500);
		this.closeButton.Name = StringTable.GetString173();
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 12;
		this.closeButton.Text = StringTable.GetString174();
		this.closeButton.TextAlign = ContentAlignment.MiddleRight;
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += new EventHandler(this.CloseButton_Click);
		this.headerPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.headerPictureBox.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
		this.headerPictureBox.Image = (Image)resources.GetObject(StringTable.GetString81());
		this.headerPictureBox.Location = new Point(0, 0);
		this.headerPictureBox.Name = StringTable.GetString82();
		this.headerPictureBox.Size = new Size(914, 30);
		this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		this.headerPictureBox.TabIndex = 9;
		this.headerPictureBox.TabStop = false;
		this.templateListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.templateListView.Columns.AddRange(new ColumnHeader[]
		{
			this.pinColumn,
			this.uidColumn,
			this.fingerIdColumn,
			this.validColumn,
			this.sizeColumn,
			this.reservedColumn,
			this.endTagColumn,
			this.recordOffsetColumn,
			this.templateColumn
		});
		this.templateListView.FullRowSelect = true;
		this.templateListView.GridLines = true;
		this.templateListView.Location = new Point(5, 30);
		this.templateListView.Name = StringTable.GetString1838();
		this.templateListView.Size = new Size(904, 282);
		this.templateListView.TabIndex = 20;
		this.templateListView.UseCompatibleStateImageBehavior = false;
		this.templateListView.View = View.Details;
		this.templateListView.SelectedIndexChanged += new EventHandler(this.TemplateListView_SelectedIndexChanged);
		this.templateListView.MouseLeave += new EventHandler(this.TemplateListView_MouseLeave);
		this.templateListView.MouseHover += new EventHandler(this.TemplateListView_MouseHover);
		this.pinColumn.Text = StringTable.GetString1839();
		this.pinColumn.TextAlign = HorizontalAlignment.Right;
		this.pinColumn.Width = 82;
		this.uidColumn.Text = StringTable.GetString1840();
		this.uidColumn.TextAlign = HorizontalAlignment.Right;
		this.uidColumn.Width = 42;
		this.fingerIdColumn.Text = StringTable.GetString1841();
		this.fingerIdColumn.TextAlign = HorizontalAlignment.Right;
		this.fingerIdColumn.Width = 58;
		this.validColumn.Text = StringTable.CachedText728();
		this.validColumn.TextAlign = HorizontalAlignment.Right;
		this.validColumn.Width = 42;
		this.sizeColumn.Text = StringTable.GetString270();
		this.sizeColumn.TextAlign = HorizontalAlignment.Right;
		this.sizeColumn.Width = 52;
		this.reservedColumn.Text = StringTable.CachedText758();
		this.reservedColumn.TextAlign = HorizontalAlignment.Right;
		this.reservedColumn.Width = 62;
		this.endTagColumn.Text = StringTable.LookupString1133();
		this.endTagColumn.TextAlign = HorizontalAlignment.Right;
		this.endTagColumn.Width = 52;
		this.recordOffsetColumn.Text = StringTable.GetString1842();
		this.recordOffsetColumn.TextAlign = HorizontalAlignment.Right;
		this.recordOffsetColumn.Width = 78;
		this.templateColumn.Text = StringTable.GetString1843();
		this.templateColumn.Width = 424;
		this.editGroupBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
		this.editGroupBox.Controls.Add(this.duressHintLabel);
		this.editGroupBox.Controls.Add(this.editHintLabel);
		this.editGroupBox.Controls.Add(this.templateLabel);
		this.editGroupBox.Controls.Add(this.registerButton);
		this.editGroupBox.Controls.Add(this.verifyButton);
		this.editGroupBox.Controls.Add(this.templateTextBox);
		this.editGroupBox.Controls.Add(this.uploadTemplateButton);
		this.editGroupBox.Controls.Add(this.pinLabel);
		this.editGroupBox.Controls.Add(this.pinTextBox);
		this.editGroupBox.Controls.Add(this.fingerIdRangeLabel);
		this.editGroupBox.Controls.Add(this.fingerIdLabel);
		this.editGroupBox.Controls.Add(this.duressCheckBox);
		this.editGroupBox.Controls.Add(this.fingerIdTextBox);
		this.editGroupBox.Controls.Add(demoButton);
		this.editGroupBox.Location = new Point(233, 318);
		this.editGroupBox.Name = StringTable.GetString1844();
		this.editGroupBox.Size = new Size(676, 176);
		this.editGroupBox.TabIndex = 90;
		this.editGroupBox.TabStop = false;
		this.editGroupBox.Text = StringTable.GetString1845();
		this.duressHintLabel.AutoSize = true;
		this.duressHintLabel.ForeColor = Color.MidnightBlue;
		this.duressHintLabel.Location = new Point(551, 44);
		this.duressHintLabel.Name = StringTable.GetString1846();
		this.duressHintLabel.Size = new Size(115, 13);
		this.duressHintLabel.TabIndex = 83;
		this.duressHintLabel.Text = StringTable.GetString1847();
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(914, 526);
		base.Controls.Add(this.editGroupBox);
		base.Controls.Add(this.countButton);
		base.Controls.Add(this.deleteButton);
		base.Controls.Add(this.downloadButton);
		base.Controls.Add(this.uploadAllButton);
		base.Controls.Add(this.templateListView);
		base.Controls.Add(this.fingerprintControl);
		base.Controls.Add(this.logoPictureBox);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.headerPictureBox);
		this.ForeColor = Color.Black;
		base.Icon = (Icon)resources.GetObject(StringTable.GetString86());
		base.Name = StringTable.GetString1848();
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.GetString1849();
		((ISupportInitialize)this.fingerprintControl).EndInit();
		((ISupportInitialize)this.logoPictureBox).EndInit();
		((ISupportInitialize)this.headerPictureBox).EndInit();
		this.editGroupBox.ResumeLayout(false);
		this.editGroupBox.PerformLayout();
		base.ResumeLayout(false);
	}

	/// <summary>
	/// InitializeComponent has to run first, because the column removal below needs the columns to
	/// exist.
	/// </summary>
	public FingerTemplateForm(bool IsMA500Device)
	{
		this.InitializeComponent();
		this.isMA500Device = IsMA500Device;
		bool flag = DeviceConnection.IsConnected();
		if (flag)
		{
			// Below device type 2 the record-offset column (index 7) is dropped. The template
			// column then moves to index 7 and is widened to 500. This matches the template being
			// read from subitem 7 for these types.
			bool flag2 = DeviceConnection.GetDeviceType() < 2;
			if (flag2)
			{
				this.templateListView.Columns.Remove(this.templateListView.Columns[7]);
				this.templateListView.Columns[7].Width = 500;
			}
		}
		// Run last, so the controls it hides and animates already have their final layout.
		this.AnimateControls();
	}

	/// <summary>
	/// Resets all four edit inputs. Duress goes back to unchecked, which is the Valid 1 state.
	/// </summary>
	private void ClearEditFields()
	{
		this.pinTextBox.Text = "";
		this.fingerIdTextBox.Text = "";
		this.duressCheckBox.Checked = false;
		this.templateTextBox.Text = "";
	}

	/// <summary>
	/// Copies the first selected row into the edit fields so it can be verified or re-uploaded. Any
	/// exception, such as a row with too few subitems, is swallowed and leaves the fields as they
	/// were.
	/// </summary>
	private void TemplateListView_SelectedIndexChanged(object a, EventArgs b)
	{
		try
		{
			bool flag = this.templateListView.SelectedItems.Count > 0;
			if (flag)
			{
				this.pinTextBox.Text = this.templateListView.SelectedItems[0].SubItems[0].Text.Trim();
				this.fingerIdTextBox.Text = this.templateListView.SelectedItems[0].SubItems[2].Text.Trim();
				// Only a Valid value of exactly "1" counts as an ordinary finger. Any other value,
				// including empty, ticks duress.
				bool flag2 = this.templateListView.SelectedItems[0].SubItems[3].Text.Trim() == "1";
				if (flag2)
				{
					this.duressCheckBox.Checked = false;
				}
				else
				{
					this.duressCheckBox.Checked = true;
				}
				// The template's subitem index follows the column layout chosen in the
				// constructor: 8 when the offset column is kept, 7 when it was removed.
				bool flag3 = DeviceConnection.GetDeviceType() >= 2;
				if (flag3)
				{
					this.templateTextBox.Text = this.templateListView.SelectedItems[0].SubItems[8].Text.Trim();
				}
				else
				{
					this.templateTextBox.Text = this.templateListView.SelectedItems[0].SubItems[7].Text.Trim();
				}
			}
			else
			{
				this.ClearEditFields();
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// While the pointer rests on the list, the tooltip shows the item count with no title.
	/// MouseLeave restores the title the other buttons expect.
	/// </summary>
	private void TemplateListView_MouseHover(object a, EventArgs b)
	{
		try
		{
			int items = this.templateListView.Items.Count;
			this.toolTip.SetToolTip(this.templateListView, "Total Finger Templates: " + items.ToString());
			this.toolTip.ToolTipTitle = "";
		}
		catch
		{
		}
	}

	private void TemplateListView_MouseLeave(object a, EventArgs b)
	{
		try
		{
			this.toolTip.SetToolTip(this.templateListView, "");
			this.toolTip.ToolTipTitle = "Function:";
		}
		catch
		{
		}
	}

	/// <summary>
	/// Reloads the whole template table from the device and rebuilds the list. On a negative result
	/// the old table and list are left untouched. Upload handlers also call this to refresh after a
	/// push that needs no restart.
	/// </summary>
	private void DownloadButton_Click(object a, EventArgs b)
	{
		try
		{
			bool flag = !DeviceConnection.IsConnected();
			if (flag)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			}
			else
			{
				DataTable dataTable;
				// ReadTemplates returns a negative code on failure. The detailed code is then
				// taken from MessageDialog.PullLastError rather than from that return value.
				int num = this.ReadTemplates(out dataTable);
				bool flag2 = num < 0;
				if (flag2)
				{
					int num2 = MessageDialog.PullLastError();
					MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString1883() + num2.ToString() + "." + DeviceConnection.GetErrorText(num2), "Error");
				}
				else
				{
					// The list is cleared only after a successful read. Rows are then added in
					// table order, so list index i always matches templateTable row i.
					this.templateTable = dataTable;
					this.templateListView.Items.Clear();
					for (int i = 0; i < this.templateTable.Rows.Count; i++)
					{
						DataRow dataRow = this.templateTable.Rows[i];
						ListViewItem listViewItem = new ListViewItem(dataRow["Pin"].ToString());
						listViewItem.SubItems.Add(dataRow["UID"].ToString());
						// On device type 0, duress records (Valid 3) have 16 subtracted from
						// FingerID, both in the list and in the stored row. For example, a stored
						// FingerID of 21 appears as 5. The row is changed too, so the edit fields
						// and a later upload-all see 5.
						bool flag3 = DeviceConnection.GetDeviceType() == 0;
						if (flag3)
						{
							bool flag4 = dataRow["Valid"].ToString() == "3";
							if (flag4)
							{
								listViewItem.SubItems.Add((int.Parse(dataRow["FingerID"].ToString()) - 16).ToString());
								dataRow["FingerID"] = (int.Parse(dataRow["FingerID"].ToString()) - 16).ToString();
							}
							else
							{
								listViewItem.SubItems.Add(dataRow["FingerID"].ToString());
							}
						}
						else
						{
							listViewItem.SubItems.Add(dataRow["FingerID"].ToString());
						}
						listViewItem.SubItems.Add(dataRow["Valid"].ToString());
						listViewItem.SubItems.Add(dataRow["Size"].ToString());
						listViewItem.SubItems.Add(dataRow["Resverd"].ToString());
						listViewItem.SubItems.Add(dataRow["EndTag"].ToString());
						// From device type 2 on a cell is still added when there is no offset, so
						// the template stays at subitem 8. Below type 2 the constructor removed
						// the offset column, and the template is subitem 7.
						bool flag5 = DeviceConnection.GetDeviceType() >= 2 && !this.isMA500Device;
						if (flag5)
						{
							listViewItem.SubItems.Add(dataRow["RecordOffset"].ToString());
						}
						else if (DeviceConnection.GetDeviceType() >= 2)
						{
							listViewItem.SubItems.Add("");
						}
						listViewItem.SubItems.Add(dataRow["Template"].ToString());
						this.templateListView.Items.Add(listViewItem);
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Asks the device only for the record count of the template table, using "*" as the field
	/// list, and shows the number. The list and templateTable are left unchanged.
	/// </summary>
	private void CountButton_Click(object a, EventArgs b)
	{
		try
		{
			bool flag = !DeviceConnection.IsConnected();
			if (flag)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			}
			else
			{
				int num = 0;
				// A connected state alone does not guarantee a handle; a zero handle is reported
				// as a connection failure.
				bool flag2 = IntPtr.Zero != DeviceConnection.GetHandle();
				if (flag2)
				{
					num = MessageDialog.PullGetDeviceDataCount(DeviceConnection.GetHandle(), StringTable.LookupString1110(), "*", "");
					bool flag3 = num >= 0;
					if (flag3)
					{
						MessageDialog.ShowMessage("Success", "GetDeviceDataCount operation successfull!\r\nTotal 'templatev10' Table registered records: " + num.ToString(), "Success");
					}
					else
					{
						MessageDialog.ShowMessage("Error", "GetDeviceDataCount operation failed!\r\nError Code = " + num.ToString() + "." + DeviceConnection.GetErrorText(num), "Error");
					}
				}
				else
				{
					MessageDialog.ShowMessage("Error", "Connection to Controller failed!", "Error");
				}
			}
		}
		catch (Exception ex)
		{
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Deletes every selected row from the device, one request per row. A row is removed locally
	/// only when its own request succeeds, so failed rows stay visible and each failure gets its
	/// own message.
	/// </summary>
	private void DeleteButton_Click(object a, EventArgs b)
	{
		try
		{
			bool flag = !DeviceConnection.IsConnected();
			if (flag)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			}
			else
			{
				bool flag2 = this.templateTable != null && this.templateListView.SelectedItems.Count > 0;
				if (flag2)
				{
					// Device type 2 asks for confirmation first. Only a return of 0 from the
					// dialog proceeds.
					bool flag3 = DeviceConnection.GetDeviceType() == 2;
					if (flag3)
					{
						int num = MessageDialog.ShowMessage(StringTable.GetString1884(), StringTable.GetString1885(), StringTable.GetCachedString1650());
						bool flag4 = num != 0;
						if (flag4)
						{
							return;
						}
					}
					// Copy followed by clearing the rows gives an empty table with the same
					// schema. It is reused as a one-row carrier for each delete call.
					DataTable dataTable = this.templateTable.Copy();
					dataTable.Rows.Clear();
					// Selected items are walked from last to first, and each one is resolved back
					// to its list index, which is also its row index in templateTable.
					for (int i = this.templateListView.SelectedItems.Count - 1; i >= 0; i--)
					{
						ListViewItem listViewItem = this.templateListView.Items[this.templateListView.SelectedItems[i].Index];
						dataTable.Rows.Clear();
						dataTable.ImportRow(this.templateTable.Rows[listViewItem.Index]);
						// DeleteTemplates matches records by the two key columns it lists, with a
						// 200 ms operation timeout.
						int num2 = this.DeleteTemplates(dataTable, 200);
						bool flag5 = num2 < 0;
						if (flag5)
						{
							MessageDialog.ShowMessage(StringTable.GetString7(), string.Concat(new object[]
							{
								StringTable.GetString1886(),
								this.templateTable.Rows[listViewItem.Index][StringTable.GetString161()],
								StringTable.GetString1887(),
								this.templateTable.Rows[listViewItem.Index][StringTable.CachedText727()],
								StringTable.GetString1888(),
								num2.ToString(),
								".",
								DeviceConnection.GetErrorText(num2)
							}), "Error");
						}
						else
						{
							this.templateTable.Rows[listViewItem.Index].Delete();
							this.templateListView.Items[listViewItem.Index].Remove();
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Pushes every row of templateTable back to the device in one call. An empty list is refused
	/// first, so there is something downloaded to push.
	/// </summary>
	private void UploadAllButton_Click(object a, EventArgs b)
	{
		try
		{
			bool flag = !DeviceConnection.IsConnected();
			if (flag)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			}
			else
			{
				bool flag2 = this.templateListView.Items.Count <= 0;
				if (flag2)
				{
					MessageDialog.ShowMessage(StringTable.GetString1889(), StringTable.GetString1890(), StringTable.GetString10());
				}
				else
				{
					// This flag means "restart the device and exit after a successful push". Type
					// 2 confirms but never restarts. Types above 2 restart unless the user
					// declines. Types below 2 never restart.
					bool flag3 = true;
					bool flag4 = DeviceConnection.GetDeviceType() == 2;
					if (flag4)
					{
						int num = MessageDialog.ShowMessage(StringTable.GetString1884(), StringTable.GetString1891(), StringTable.GetCachedString1650());
						flag3 = false;
						bool flag5 = num != 0;
						if (flag5)
						{
							return;
						}
					}
					else
					{
						bool flag6 = DeviceConnection.GetDeviceType() >= 2;
						if (flag6)
						{
							int num2 = MessageDialog.ShowMessage(StringTable.GetString1892(), StringTable.GetString1893(), StringTable.GetCachedString1650());
							bool flag7 = num2 != 0;
							if (flag7)
							{
								flag3 = false;
							}
						}
						else
						{
							flag3 = false;
						}
					}
					// Operation timeout in milliseconds passed to PushDeviceData, matching the
					// value used for deletes.
					int num3 = 200;
					// Only these eight columns are sent. Any other columns in templateTable are
					// not part of the push.
					List<string> list = new List<string>
					{
						StringTable.GetString270(),
						StringTable.GetString1840(),
						StringTable.GetString161(),
						StringTable.CachedText727(),
						StringTable.CachedText728(),
						StringTable.CachedText729(),
						StringTable.LookupString1132(),
						StringTable.LookupString1133()
					};
					int num4 = MessageDialog.PushDeviceData(StringTable.LookupString1110(), list, this.templateTable, num3, "");
					bool flag8 = num4 >= 0;
					if (flag8)
					{
						MessageDialog.ShowMessage("Success", "Upload User Finger Templates (SetDeviceData) operation successfull!", "Success");
						bool flag9 = flag3;
						if (flag9)
						{
							bool flag10 = IntPtr.Zero != DeviceConnection.GetHandle();
							if (flag10)
							{
								// The restart command is sent and the application then exits. The
								// form is not refreshed, because the device is going down.
								MessageDialog.PullControlDevice(DeviceConnection.GetHandle(), 3, 0, 0, 0, 0, "");
								Application.Exit();
							}
						}
						else
						{
							// With no restart, the list is reloaded from the device so it shows
							// what was actually stored.
							this.DownloadButton_Click(a, b);
						}
					}
					else
					{
						MessageDialog.ShowMessage("Error", "Upload User Finger Templates (SetDeviceData) operation failed! Error Code = " + num4.ToString() + "." + DeviceConnection.GetErrorText(num4), "Error");
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Enrolls a finger through the hidden fingerprint control, with three captures and duress
	/// support enabled. The resulting template goes into the template box for upload or
	/// verification. The wait cursor covers only the blocking Register call.
	/// </summary>
	private void RegisterButton_Click(object a, EventArgs b)
	{
		try
		{
			string text = "";
			string text2 = "";
			this.templateTextBox.Text = "";
			bool flag = false;
			int i = 0;
			this.fingerprintControl.EnrollCount = 3;
			this.fingerprintControl.SetLanguageFile("zkonline.en");
			this.fingerprintControl.SetVerHint = "Register fingerprint";
			this.fingerprintControl.FPEngineVersion = "10";
			this.fingerprintControl.IsSupportDuress = true;
			this.Cursor = Cursors.WaitCursor;
			flag = this.fingerprintControl.Register();
			this.Cursor = Cursors.Default;
			bool flag2 = flag;
			if (flag2)
			{
				// All ten template slots are scanned, and the last non-null one wins. If none is
				// non-null, the template stays empty and the message reports length 0.
				for (i = 0; i < 10; i++)
				{
					text = this.fingerprintControl.GetRegFingerTemplate(i);
					bool flag3 = text != null;
					if (flag3)
					{
						text2 = text;
					}
				}
				this.templateTextBox.Text = text2;
				// A newly enrolled finger starts as an ordinary finger, so it uploads with Valid 1
				// unless the user ticks the box.
				this.duressCheckBox.Checked = false;
				MessageDialog.ShowMessage("Success", "Register fingerprint successfull! Template Length = " + text2.Length.ToString() + ".", "Success");
			}
			else
			{
				MessageDialog.ShowMessage("Error", "Verify fingerprint failed!", "Error");
			}
		}
		catch (Exception ex)
		{
			this.Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Captures a live finger and compares it with whatever text is in the template box, whether
	/// that text came from the list, from enrollment or from typing. A failed capture stops before
	/// matching.
	/// </summary>
	private void VerifyButton_Click(object a, EventArgs b)
	{
		try
		{
			string text = "";
			bool flag = false;
			this.fingerprintControl.SetLanguageFile("zkonline.en");
			this.fingerprintControl.SetVerHint = "Verify fingerprint";
			this.fingerprintControl.FPEngineVersion = "10";
			this.Cursor = Cursors.WaitCursor;
			flag = this.fingerprintControl.GetVerTemplate();
			this.Cursor = Cursors.Default;
			bool flag2 = flag;
			if (flag2)
			{
				text = this.fingerprintControl.VerifyTemplate;
			}
			else
			{
				MessageDialog.ShowMessage("Error", "Verify Fingerprint failed!", "Error");
				return;
			}
			flag = false;
			flag = this.fingerprintControl.MatchFinger(text, this.templateTextBox.Text);
			bool flag3 = flag;
			if (flag3)
			{
				MessageDialog.ShowMessage("Success", "Verify fingerprint successfull!", "Success");
			}
			else
			{
				MessageDialog.ShowMessage("Error", "Verify fingerprint failed!", "Error");
			}
		}
		catch (Exception ex)
		{
			this.Cursor = Cursors.Default;
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	/// <summary>
	/// Uploads one record built from the edit fields. The restart choice follows the same
	/// device-type rules as upload-all, and the same outcome decides between restart-and-exit and a
	/// reload.
	/// </summary>
	private void UploadTemplateButton_Click(object a, EventArgs b)
	{
		try
		{
			bool flag = !DeviceConnection.IsConnected();
			if (flag)
			{
				MessageDialog.ShowMessage(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());
			}
			else
			{
				bool flag2 = this.pinTextBox.Text.Trim() == "" || this.fingerIdTextBox.Text.Trim() == "" || this.templateTextBox.Text.Trim() == "";
				if (flag2)
				{
					MessageDialog.ShowMessage("Value required", "Pin, Finger ID and Template Data must be inputted first!", "Alert");
				}
				else
				{
					// Accepts values from 0 to 10 inclusive. The key filter and MaxLength 2
					// already limit the input to at most two digits, so int.Parse cannot see a
					// sign or letters here.
					bool flag3 = int.Parse(this.fingerIdTextBox.Text.Trim()) < 0 || int.Parse(this.fingerIdTextBox.Text.Trim()) > 10;
					if (flag3)
					{
						MessageDialog.ShowMessage("Wrong Finger ID", "Finger ID must be between 1 and 10!", "Alert");
					}
					else
					{
						bool flag4 = true;
						bool flag5 = DeviceConnection.GetDeviceType() == 2;
						if (flag5)
						{
							int num = MessageDialog.ShowMessage("Fingerprint & Finger Vein Device", "Your Device is a Fingerprint & Finger Vein Terminal.\r\n\nIf You Update Finger Template for a User,\r\nyou also must update the Finger Vein Template associated to the User in Finger Vein Templates form.\r\n\nDo you want to continue ?", "Ask");
							flag4 = false;
							bool flag6 = num != 0;
							if (flag6)
							{
								return;
							}
						}
						else
						{
							bool flag7 = DeviceConnection.GetDeviceType() >= 2;
							if (flag7)
							{
								int num2 = MessageDialog.ShowMessage("Need To Restart Device", "When Update Finger Templates on Device the Device must restart to changes take effect on Device Menu.\r\n\nDo you want to restart Device when finish Upload ?\r\n(This application will be closed)", "Ask");
								bool flag8 = num2 != 0;
								if (flag8)
								{
									flag4 = false;
								}
							}
							else
							{
								flag4 = false;
							}
						}
						int num3 = 0;
						string text = "templatev10";
						string text2 = "";
						string text3 = "";
						// Valid is 1 for an ordinary finger and 3 for duress. This is the same
						// mapping that the selection handler reads back.
						byte b2 = 1;
						bool @checked = this.duressCheckBox.Checked;
						if (@checked)
						{
							b2 = 3;
						}
						// The record is a tab-separated list of name=value pairs. For example, pin
						// 1001, finger 6 with duress gives
						// "Pin=1001\tFingerID=6\tValid=3\tTemplate=…" with trimmed values.
						text2 = string.Concat(new string[]
						{
							"Pin=",
							this.pinTextBox.Text.Trim(),
							"\tFingerID=",
							this.fingerIdTextBox.Text.Trim(),
							"\tValid=",
							b2.ToString(),
							"\tTemplate=",
							this.templateTextBox.Text.Trim()
						});
						bool flag9 = IntPtr.Zero != DeviceConnection.GetHandle();
						if (flag9)
						{
							// Options are passed as an empty string. A non-negative return means
							// success.
							num3 = PullSetDeviceData(DeviceConnection.GetHandle(), text, text2, text3);
							bool flag10 = num3 >= 0;
							if (flag10)
							{
								MessageDialog.ShowMessage("Success", "Upload User Finger Template (SetDeviceData) operation successfull!", "Success");
								bool flag11 = flag4;
								if (flag11)
								{
									bool flag12 = IntPtr.Zero != DeviceConnection.GetHandle();
									if (flag12)
									{
										MessageDialog.PullControlDevice(DeviceConnection.GetHandle(), 3, 0, 0, 0, 0, "");
										Application.Exit();
									}
								}
								else
								{
									this.DownloadButton_Click(a, b);
								}
							}
							else
							{
								MessageDialog.ShowMessage("Error", "Upload User Finger Template (SetDeviceData) failed! Error Code = " + num3.ToString() + "." + DeviceConnection.GetErrorText(num3), "Error");
							}
						}
						else
						{
							MessageDialog.ShowMessage("Error", "Please connect the Device!", "Error");
						}
					}
				}
			}
		}
		catch (Exception ex)
		{
			MessageDialog.ShowMessage("Error", ex.Message, "Error");
		}
	}

	private void DemoButton_Click(object a, EventArgs b)
	{
	}

	/// <summary>
	/// Only digits and control keys such as Backspace get through, so the PIN field (MaxLength 9)
	/// holds digits only. Pasted text is not filtered by this handler.
	/// </summary>
	private void PinTextBox_KeyPress(object a, KeyPressEventArgs b)
	{
		bool flag = !char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar);
		if (flag)
		{
			b.Handled = true;
		}
	}

	private void FingerIdTextBox_KeyPress(object a, KeyPressEventArgs b)
	{
		bool flag = !char.IsControl(b.KeyChar) && !char.IsDigit(b.KeyChar);
		if (flag)
		{
			b.Handled = true;
		}
	}

	private void CloseButton_Click(object a, EventArgs b)
	{
		this.Close();
	}

	/// <summary>
	/// Returns the code from PullDeviceData with "*" as the field list. The empty table created
	/// first is replaced by the out value of that call. Exceptions are rethrown to the caller's
	/// handler.
	/// </summary>
	private int ReadTemplates(out DataTable dataTable)
	{
		dataTable = new DataTable(StringTable.LookupString1110());
		int result;
		try
		{
			result = MessageDialog.PullDeviceData(StringTable.LookupString1110(), out dataTable, "*", "", "");
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return result;
	}

	/// <summary>
	/// The starting result of -5000 is returned only if RemoveDeviceData does not assign one.
	/// Exceptions are rethrown to the caller.
	/// </summary>
	private int DeleteTemplates(DataTable dataTable, int operationTimeoutMillisecond = 200)
	{
		int result = -5000;
		try
		{
			// Records are matched on these two columns of each row in dataTable.
			List<string> list = new List<string>
			{
				StringTable.GetString161(),
				StringTable.CachedText727()
			};
			result = MessageDialog.RemoveDeviceData(StringTable.LookupString1110(), list, dataTable, operationTimeoutMillisecond, "");
		}
		catch (Exception ex)
		{
			throw ex;
		}
		return result;
	}

	/// <summary>
	/// Runs only when MessageDialog.LoadingViewFading is set. Each of the three controls is hidden
	/// and then handed to its own animator, with a different style and the same 0.06 step, to be
	/// shown again.
	/// </summary>
	private void AnimateControls()
	{
		bool loadingViewFading = MessageDialog.LoadingViewFading;
		if (loadingViewFading)
		{
			FadeAnimator animator = new FadeAnimator();
			animator.SetStyle(BoxStyle.CreateDiagonal());
			animator.SetStep(0.06f);
			this.templateListView.Visible = false;
			animator.ShowControl(this.templateListView, false, null);
			FadeAnimator animator2 = new FadeAnimator();
			animator2.SetStyle(BoxStyle.CreateVertical());
			animator2.SetStep(0.06f);
			this.headerPictureBox.Visible = false;
			animator2.ShowControl(this.headerPictureBox, false, null);
			FadeAnimator animator3 = new FadeAnimator();
			animator3.SetStyle(BoxStyle.CreateFaded());
			animator3.SetStep(0.06f);
			this.logoPictureBox.Visible = false;
			animator3.ShowControl(this.logoPictureBox, false, null);
		}
	}
}
