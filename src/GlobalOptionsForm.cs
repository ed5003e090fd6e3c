/*
 * A dialog that takes one Option=Value pair per line and writes each pair to the connected device
 * through ConnectionForm's serial or network device. Typing updates a count of lines holding '='.
 * Setting checks the connection, a non-empty box, at most 30 lines and no repeated keys. It then
 * sends each pair and gathers the lines that failed or lack '='. If any write succeeded it
 * refreshes the device once, then reports the outcome.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

public sealed class GlobalOptionsForm : Form
{
	public GlobalOptionsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Counts non-blank lines containing '=' anywhere, so "a=1", "b", "c=2" shows 2.
	/// </summary>
	private void tbOptions_TextChanged(object sender, EventArgs e)
	{
		var num = 0;
		foreach (string Text in tbOptions.Lines)
		{
			if (Text.Trim() != "")
			{
				if (Text.Trim().Contains("="))
				{
					num++;
				}
			}
		}
		lbn.Text = num.ToString();
	}

	private void btSetSysOptions_Click(object sender, EventArgs e)
	{
		var flag = false;
		var text = "";
		var text2 = "";
		var text3 = "";
		if (!ConnectionForm.GetLastConnectStatus())
		{
			MessageDialog.ShowMessage("Error", "Please connect the Device first!", "Error");
			return;
		}
		if (tbOptions.Text.Trim() == "")
		{
			MessageDialog.ShowMessage("Value required", "Insert at least 1 option (1 line).", "Alert");
			return;
		}
		// Blank lines count toward this limit too, so 29 options plus two empty lines are
		// rejected.
		if (tbOptions.Lines.Length > 30)
		{
			MessageDialog.ShowMessage("Value required", "The max. number of options allowed at same time must be 30. At the present you have " + tbOptions.Lines.Length + " options.", "Alert");
			return;
		}
		var text5 = "";
		try
		{
			// Keys are the trimmed text before the first '=', so "Port=1" and " Port = 2" collide
			// on "Port" and nothing is sent.
			for (var i = 0; i < tbOptions.Lines.Length; i++)
			{
				if (tbOptions.Lines[i].Trim() != "")
				{
					if (tbOptions.Lines[i].Trim().Contains("="))
					{
						var array = tbOptions.Lines[i].Trim().Split("=".ToCharArray());
						text = array[0].Trim();
					}
					for (var j = i + 1; j < tbOptions.Lines.Length; j++)
					{
						if (tbOptions.Lines[j].Trim() != "")
						{
							if (tbOptions.Lines[j].Trim().Contains("="))
							{
								var array2 = tbOptions.Lines[j].Trim().Split("=".ToCharArray());
								text2 = array2[0].Trim();
							}
							if (text == text2 && tbOptions.Lines[j].Contains("="))
							{
								MessageDialog.ShowMessage("Option Key repeated", "The Option in Line " + (i + 1) + " is repeated with Option in Line " + (j + 1) + ".", "Alert");
								return;
							}
						}
					}
				}
			}
			Cursor = Cursors.WaitCursor;
			for (var k = 0; k < tbOptions.Lines.Length; k++)
			{
				if (tbOptions.Lines[k].Trim() != "")
				{
					if (!tbOptions.Lines[k].Trim().Contains("="))
					{
						// Lines without '=' are never sent; their text joins the failure list
						// instead of a line number.
						text5 = text5 + tbOptions.Lines[k].Trim() + ", ";
					}
					else
					{
						// Splitting on every '=' keeps only the first two pieces, so "A=B=C" sends
						// value "B"; key and value are not trimmed here.
						var array4 = tbOptions.Lines[k].Trim().Split("=".ToCharArray());
						text = array4[0];
						text3 = array4[1];
						// "C++" selects the serial device; any other SDK kind uses the network
						// device.
						if (ConnectionForm.GetSdkKind() == "C++")
						{
							if (ConnectionForm.GetSerialDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), text, text3))
							{
								flag = true;
							}
							else
							{
								text5 = text5 + (k + 1) + ", ";
							}
						}
						else if (ConnectionForm.GetNetDevice().SetSysOption(ConnectionForm.GetLastMachineNumber(), text, text3))
						{
							flag = true;
						}
						else
						{
							text5 = text5 + (k + 1) + ", ";
						}
					}
				}
			}
			Cursor = Cursors.Default;
			// True once any SetSysOption call succeeded, so RefreshData runs once after all
			// writes.
			if (flag)
			{
				if (ConnectionForm.GetSdkKind() == "C++")
				{
					ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				}
				else
				{
					ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
				}
				if (text5.Trim() == "")
				{
					MessageDialog.ShowMessage("Success", "Successfully set all the Options from the List.", "Success");
				}
				else
				{
					// Trimming then removing the last character drops the trailing comma, e.g. "3,
					// 5, " becomes "3, 5".
					MessageDialog.ShowMessage("Alert", "The Options from the List in the lines " + text5.Trim().Remove(text5.Trim().Length - 1) + " cannot be Set!", "Alert");
				}
			}
			else
			{
				MessageDialog.ShowMessage("Alert", "Cannot be Set any Option from the List!", "Alert");
			}
		}
		catch (Exception)
		{
		}
		// Restores the cursor when an exception skipped the reset inside the try.
		Cursor = Cursors.Default;
	}

	private void btClear_Click(object sender, EventArgs e)
	{
		tbOptions.Text = "";
	}

	private void btClose_Click(object sender, EventArgs e)
	{
		Close();
	}

	[DebuggerStepThrough]
	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Builds the controls and wires the TextChanged and Click handlers used above.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new Container();
		var componentResourceManager = new ComponentResourceManager(typeof(GlobalOptionsForm));
		tbOptions = new TextBox();
		btSetSysOptions = new Button();
		btClose = new Button();
		ToolTip1 = new ToolTip(components);
		btClear = new Button();
		lbTip = new Label();
		label9 = new Label();
		lbn = new Label();
		SuspendLayout();
		tbOptions.Location = new Point(4, 26);
		tbOptions.Multiline = true;
		tbOptions.Name = "tbOptions";
		tbOptions.ScrollBars = ScrollBars.Vertical;
		tbOptions.Size = new Size(406, 247);
		tbOptions.TabIndex = 0;
		tbOptions.TextChanged += tbOptions_TextChanged;
		btSetSysOptions.Location = new Point(4, 279);
		btSetSysOptions.Name = "btSetSysOptions";
		btSetSysOptions.Size = new Size(146, 23);
		btSetSysOptions.TabIndex = 1;
		btSetSysOptions.Text = "Set List System Options";
		ToolTip1.SetToolTip(btSetSysOptions, "SetSysOption(int iMachineNumber, string sOption, string sValue)");
		btSetSysOptions.UseVisualStyleBackColor = true;
		btSetSysOptions.Click += btSetSysOptions_Click;
		btClose.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
		btClose.ForeColor = Color.Black;
		btClose.Image = (Image)componentResourceManager.GetObject("btClose.Image");
		btClose.ImageAlign = ContentAlignment.MiddleLeft;
		btClose.Location = new Point(335, 279);
		btClose.Name = "btClose";
		btClose.Size = new Size(75, 23);
		btClose.TabIndex = 3;
		btClose.Text = "Close";
		btClose.TextAlign = ContentAlignment.MiddleRight;
		btClose.UseVisualStyleBackColor = true;
		btClose.Click += btClose_Click;
		ToolTip1.ToolTipTitle = "You may run methods";
		btClear.Location = new Point(156, 279);
		btClear.Name = "btClear";
		btClear.Size = new Size(52, 23);
		btClear.TabIndex = 2;
		btClear.Text = "Clear";
		btClear.UseVisualStyleBackColor = true;
		btClear.Click += btClear_Click;
		lbTip.AutoSize = true;
		lbTip.ForeColor = Color.MidnightBlue;
		lbTip.Location = new Point(1, 9);
		lbTip.Name = "lbTip";
		lbTip.Size = new Size(362, 13);
		lbTip.TabIndex = 5;
		lbTip.Text = "Please input options and value like Option=Value, one Option per line.";
		label9.AutoSize = true;
		label9.ForeColor = Color.MidnightBlue;
		label9.Location = new Point(210, 285);
		label9.Name = "label9";
		label9.Size = new Size(73, 13);
		label9.TabIndex = 16;
		label9.Text = "Options Lines:";
		lbn.AutoSize = true;
		lbn.ForeColor = Color.MidnightBlue;
		lbn.Location = new Point(289, 285);
		lbn.Name = "lbn";
		lbn.Size = new Size(13, 13);
		lbn.TabIndex = 17;
		lbn.Text = "0";
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(414, 307);
		Controls.Add(lbn);
		Controls.Add(label9);
		Controls.Add(lbTip);
		Controls.Add(btClear);
		Controls.Add(btClose);
		Controls.Add(btSetSysOptions);
		Controls.Add(tbOptions);
		ForeColor = Color.Black;
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "GlobalOptionsSOList";
		StartPosition = FormStartPosition.CenterParent;
		Text = "Set System Options";
		ResumeLayout(false);
		PerformLayout();
	}

	private IContainer components;

	private TextBox tbOptions;

	private Button btSetSysOptions;

	private Button btClose;

	private ToolTip ToolTip1;

	private Button btClear;

	private Label lbTip;

	private Label label9;

	private Label lbn;
}
