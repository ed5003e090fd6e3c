/*
 * Builds a fixed-size window where the user types up to 20 concept lines and either sends them to
 * a connected device or clears the device's concept list. Both action handlers first check
 * ConnectionForm's last connect status. They then pick the device by SDK kind: the serial device
 * when the kind is "C++", the network device otherwise. When sending, non-blank lines are joined
 * with '#' into one string for SSR_SetConceptInfo. The constructor builds the controls and then,
 * if MessageDialog allows animations, fades in the group box, header and logo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zkeuemkeeper;
using ZKEUEmKeeper;

public sealed class MainForm : Form
{
	private IContainer components;

	private PictureBox headerPictureBox;

	private GroupBox conceptGroupBox;

	private Button clearButton;

	private Label limitLabel;

	private Label conceptsLabel;

	private TextBox conceptTextBox;

	private Button setButton;

	private PictureBox logoPictureBox;

	private Button closeButton;

	private ToolTip toolTip;

	/// <summary>
	/// The component container owns the tooltip, so disposing it here releases the tooltip with the
	/// form.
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
	/// Control names, captions, tooltips, the font name and images all come from StringTable
	/// lookups and the form's resources. The group box holds the text box and both action buttons,
	/// and the close button sits outside it.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		this.headerPictureBox = new PictureBox();
		this.conceptGroupBox = new GroupBox();
		this.clearButton = new Button();
		this.limitLabel = new Label();
		this.conceptsLabel = new Label();
		this.conceptTextBox = new TextBox();
		this.setButton = new Button();
		this.logoPictureBox = new PictureBox();
		this.closeButton = new Button();
		this.toolTip = new ToolTip(this.components);
		((ISupportInitialize)this.headerPictureBox).BeginInit();
		this.conceptGroupBox.SuspendLayout();
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		base.SuspendLayout();
		this.headerPictureBox.BackgroundImage = (Image)resources.GetObject(StringTable.GetString80());
		this.headerPictureBox.Dock = DockStyle.Top;
		this.headerPictureBox.Image = (Image)resources.GetObject(StringTable.GetString81());
		this.headerPictureBox.Location = new Point(0, 0);
		this.headerPictureBox.Name = StringTable.GetString82();
		this.headerPictureBox.Size = new Size(594, 30);
		this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		this.headerPictureBox.TabIndex = 84;
		this.headerPictureBox.TabStop = false;
		this.conceptGroupBox.Controls.Add(this.clearButton);
		this.conceptGroupBox.Controls.Add(this.limitLabel);
		this.conceptGroupBox.Controls.Add(this.conceptsLabel);
		this.conceptGroupBox.Controls.Add(this.conceptTextBox);
		this.conceptGroupBox.Controls.Add(this.setButton);
		this.conceptGroupBox.Location = new Point(3, 32);
		this.conceptGroupBox.Name = StringTable.GetString363();
		this.conceptGroupBox.Size = new Size(586, 336);
		this.conceptGroupBox.TabIndex = 85;
		this.conceptGroupBox.TabStop = false;
		this.conceptGroupBox.Text = StringTable.GetString364();
		this.clearButton.Location = new Point(424, 306);
		this.clearButton.Name = StringTable.GetString365();
		this.clearButton.Size = new Size(154, 23);
		this.clearButton.TabIndex = 1;
		this.clearButton.Text = StringTable.GetString366();
		this.toolTip.SetToolTip(this.clearButton, StringTable.GetString367());
		this.clearButton.UseVisualStyleBackColor = true;
		this.clearButton.Click += this.ClearButton_Click;
		this.limitLabel.AutoSize = true;
		this.limitLabel.Location = new Point(436, 16);
		this.limitLabel.Name = StringTable.GetString368();
		this.limitLabel.Size = new Size(142, 13);
		this.limitLabel.TabIndex = 63;
		this.limitLabel.Text = StringTable.GetString369();
		this.conceptsLabel.AutoSize = true;
		this.conceptsLabel.Location = new Point(9, 16);
		this.conceptsLabel.Name = StringTable.GetString370();
		this.conceptsLabel.Size = new Size(218, 13);
		this.conceptsLabel.TabIndex = 62;
		this.conceptsLabel.Text = StringTable.GetString371();
		this.conceptTextBox.Location = new Point(8, 32);
		this.conceptTextBox.Multiline = true;
		this.conceptTextBox.Name = StringTable.GetString372();
		this.conceptTextBox.Size = new Size(570, 268);
		this.conceptTextBox.TabIndex = 59;
		this.conceptTextBox.TextAlign = HorizontalAlignment.Right;
		this.setButton.Location = new Point(284, 306);
		this.setButton.Name = StringTable.GetString373();
		this.setButton.Size = new Size(134, 23);
		this.setButton.TabIndex = 0;
		this.setButton.Text = StringTable.GetString374();
		this.toolTip.SetToolTip(this.setButton, StringTable.GetString375());
		this.setButton.UseVisualStyleBackColor = true;
		this.setButton.Click += this.SetButton_Click;
		this.logoPictureBox.Image = (Image)resources.GetObject(StringTable.GetString167());
		this.logoPictureBox.Location = new Point(11, 374);
		this.logoPictureBox.Name = StringTable.GetString168();
		this.logoPictureBox.Size = new Size(162, 50);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
		this.logoPictureBox.TabIndex = 87;
		this.logoPictureBox.TabStop = false;
		this.closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.closeButton.ForeColor = Color.Black;
		this.closeButton.Image = (Image)resources.GetObject(StringTable.GetString172());
		this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
		this.closeButton.Location = new Point(506, 401);
		this.closeButton.Name = StringTable.GetString173();
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 2;
		this.closeButton.Text = StringTable.GetString174();
		this.closeButton.TextAlign = ContentAlignment.MiddleRight;
		this.closeButton.UseVisualStyleBackColor = true;
		this.closeButton.Click += this.CloseButton_Click;
		this.toolTip.ToolTipTitle = StringTable.GetString169();
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(594, 429);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.logoPictureBox);
		base.Controls.Add(this.conceptGroupBox);
		base.Controls.Add(this.headerPictureBox);
		this.ForeColor = Color.Black;
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.Icon = (Icon)resources.GetObject(StringTable.GetString86());
		this.MaximizeBox = false;
		this.Name = StringTable.GetString362();
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.GetString362();
		((ISupportInitialize)this.headerPictureBox).EndInit();
		this.conceptGroupBox.ResumeLayout(false);
		this.conceptGroupBox.PerformLayout();
		((ISupportInitialize)this.logoPictureBox).EndInit();
		base.ResumeLayout(false);
	}

	public MainForm()
	{
		this.InitializeComponent();
		// Must follow InitializeComponent, because StartAnimations hides and animates controls
		// that InitializeComponent creates.
		this.StartAnimations();
	}

	private void SetButton_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.Show("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (this.conceptTextBox.Text.Trim() == "")
		{
			MessageDialog.Show("Value required", "Insert at least 1 concept (1 line).", "Alert");
			return;
		}
		// Blank lines count toward the limit of 20 here, even though they are dropped later when
		// the lines are joined.
		if (this.conceptTextBox.Lines.Length > 20)
		{
			MessageDialog.Show("Value required", "The max. number of concepts must be 20. At the present you have " + this.conceptTextBox.Lines.Length.ToString() + " concepts.", "Alert");
			return;
		}
		int i = 0;
		while (i < this.conceptTextBox.Lines.Length)
		{
			if (this.conceptTextBox.Lines[i].Trim() != "")
			{
				// Length is measured on the untrimmed line, so leading or trailing spaces count
				// toward the 50-character limit.
				if (this.conceptTextBox.Lines[i].Length > 50)
				{
					MessageDialog.Show("Value required", "Max. concept length for line " + (i + 1).ToString() + " must be 50. At the present you have " + this.conceptTextBox.Lines[i].Length.ToString() + " chars.", "Alert");
					return;
				}
			}
			i++;
		}
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			zkeuemkeeper.CZKEUEMClass device = ConnectionForm.GetSerialDevice();
			string text = "";
			// For example, the lines "A", "" and "B" build "A#B#". Removing the last character
			// then gives "A#B".
			int k = 0;
			while (k < this.conceptTextBox.Lines.Length)
			{
				if (this.conceptTextBox.Lines[k].Trim() != "")
				{
					text = text + this.conceptTextBox.Lines[k] + "#";
				}
				k++;
			}
			if (text.Length > 0)
			{
				text = text.Remove(text.Length - 1, 1);
			}
			if (device.SSR_SetConceptInfo(text))
			{
				MessageDialog.Show(StringTable.GetString189(), StringTable.GetString376(), StringTable.GetString189());
				return;
			}
			MessageDialog.Show(StringTable.GetString10(), StringTable.GetString377(), StringTable.GetString7());
			return;
		}
		else
		{
			// Same joining as the serial branch. Only the device object and the result messages
			// differ.
			string text = "";
			int l = 0;
			while (l < this.conceptTextBox.Lines.Length)
			{
				if (this.conceptTextBox.Lines[l].Trim() != "")
				{
					text = text + this.conceptTextBox.Lines[l] + "#";
				}
				l++;
			}
			if (text.Length > 0)
			{
				text = text.Remove(text.Length - 1, 1);
			}
			string value = text;
			if (!ConnectionForm.GetNetDevice().SSR_SetConceptInfo(value))
			{
				MessageDialog.Show("Alert", "Error", "Alert");
				return;
			}
			MessageDialog.Show("Success", "Success", "Success");
			return;
		}
	}

	private void ClearButton_Click(object sender, EventArgs e)
	{
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.Show("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (ConnectionForm.GetSdkKind() == "C++")
		{
			if (ConnectionForm.GetSerialDevice().CustomClearConceptInfo())
			{
				// The text box is emptied only after the device reports a successful clear. On
				// failure the typed concepts stay.
				this.conceptTextBox.Text = "";
				MessageDialog.Show("Success", "Success Clearing Concept Info!", StringTable.GetString189());
				return;
			}
			MessageDialog.Show(StringTable.GetString10(), StringTable.GetString378(), StringTable.GetString7());
			return;
		}
		else
		{
			if (ConnectionForm.GetNetDevice().CustomClearConceptInfo())
			{
				this.conceptTextBox.Text = "";
				MessageDialog.Show("Success", "Success Clearing Concept Info!", "Success");
				return;
			}
			MessageDialog.Show("Alert", "Error Clearing Concept Info!", "Error");
			return;
		}
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		base.Close();
	}

	private void StartAnimations()
	{
		// With animations off, controls keep their designer visibility and appear at once.
		if (!MessageDialog.AnimationsEnabled)
		{
			return;
		}
		FadeAnimator groupAnimator = new FadeAnimator();
		groupAnimator.SetStyle(BoxStyle.CreateFramed());
		groupAnimator.SetStep(0.06f);
		// Each control is hidden before its animator's Show is called. All three animators use the
		// same 0.06 step and differ only in BoxStyle.
		this.conceptGroupBox.Visible = false;
		groupAnimator.Show(this.conceptGroupBox, false, null);
		FadeAnimator headerAnimator = new FadeAnimator();
		headerAnimator.SetStyle(BoxStyle.CreateVertical());
		headerAnimator.SetStep(0.06f);
		this.headerPictureBox.Visible = false;
		headerAnimator.Show(this.headerPictureBox, false, null);
		FadeAnimator logoAnimator = new FadeAnimator();
		logoAnimator.SetStyle(BoxStyle.CreateSpaced());
		logoAnimator.SetStep(0.06f);
		this.logoPictureBox.Visible = false;
		logoAnimator.Show(this.logoPictureBox, false, null);
	}
}
