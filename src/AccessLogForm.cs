/*
 * Shows a device's real-time access events in a sortable list while a timer polls the device.
 * buttonView_Click checks DeviceConnection, sorts the list once by column 0 and turns the timer
 * on. Each tick calls the native GetRTLog with the shared connection handle, splits the returned
 * text on commas and adds one row, appending English labels to the event, direction and
 * verify-mode codes. buttonStart_Click turns polling off again. The Enabled flags of these two
 * buttons always mirror each other, and LView_ColumnClick uses that to refuse sorting while View
 * is disabled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;


public sealed class AccessLogForm: Form
{

	/// <summary>
	/// Passes the address of Buffer[0] by reference, so the native call writes the record straight
	/// into the managed array. BufferSize tells it how many bytes it may write and must not exceed
	/// the array length. The tick handler treats a negative result as no record.
	/// </summary>
	[DllImport("plcommpro.dll")]
	private static extern int GetRTLog(IntPtr handle,ref byte Buffer,int BufferSize);

	/// <summary>
	/// The designer container owns the timer and the tooltip, so disposing it releases them before
	/// the base form releases its controls.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	#region " Windows Form Designer generated code "

	/// <summary>
	/// Button names do not match their roles. buttonView starts polling, and buttonStart (initially
	/// disabled) stops it. buttonStop is captioned Clear and empties the list. buttonExportData is
	/// captioned Exit and closes the form. The seven columns are filled in order from fields 0 to 6
	/// of each record.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessLogForm));
		this.CameraPictureBox = new System.Windows.Forms.PictureBox();
		this.buttonExportData = new System.Windows.Forms.Button();
		this.buttonStop = new System.Windows.Forms.Button();
		this.buttonView = new System.Windows.Forms.Button();
		this.buttonStart = new System.Windows.Forms.Button();
		this.LogsListView = new System.Windows.Forms.ListView();
		this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
		this.eventDateTime = new System.Windows.Forms.ColumnHeader();
		this.eventReaderNo = new System.Windows.Forms.ColumnHeader();
		this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
		this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
		this.timer = new System.Windows.Forms.Timer(this.components);
		this.pictureBoxPoweredby = new System.Windows.Forms.PictureBox();
		this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize)(this.CameraPictureBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredby)).BeginInit();
		this.SuspendLayout();
		// 
		// CameraPictureBox
		// 
		this.CameraPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.CameraPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CameraPictureBox.BackgroundImage")));
		this.CameraPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CameraPictureBox.Image")));
		this.CameraPictureBox.Location = new System.Drawing.Point(0, 0);
		this.CameraPictureBox.Name = "CameraPictureBox";
		this.CameraPictureBox.Size = new System.Drawing.Size(804, 30);
		this.CameraPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.CameraPictureBox.TabIndex = 9;
		this.CameraPictureBox.TabStop = false;
		// 
		// buttonExportData
		// 
		this.buttonExportData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonExportData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.buttonExportData.ForeColor = System.Drawing.Color.Black;
		this.buttonExportData.Image = ((System.Drawing.Image)(resources.GetObject("buttonExportData.Image")));
		this.buttonExportData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.buttonExportData.Location = new System.Drawing.Point(724, 345);
		this.buttonExportData.Name = "buttonExportData";
		this.buttonExportData.Size = new System.Drawing.Size(75, 23);
		this.buttonExportData.TabIndex = 3;
		this.buttonExportData.Text = "Exit";
		this.buttonExportData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.buttonExportData.UseVisualStyleBackColor = true;
		this.buttonExportData.Click += new System.EventHandler(this.buttonExit_Click);
		// 
		// buttonStop
		// 
		this.buttonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.buttonStop.Location = new System.Drawing.Point(86, 318);
		this.buttonStop.Name = "buttonStop";
		this.buttonStop.Size = new System.Drawing.Size(75, 23);
		this.buttonStop.TabIndex = 1;
		this.buttonStop.Text = "Clear";
		this.buttonStop.UseVisualStyleBackColor = true;
		this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
		// 
		// buttonView
		// 
		this.buttonView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.buttonView.Location = new System.Drawing.Point(5, 318);
		this.buttonView.Name = "buttonView";
		this.buttonView.Size = new System.Drawing.Size(75, 23);
		this.buttonView.TabIndex = 0;
		this.buttonView.Text = "View";
		this.ToolTip.SetToolTip(this.buttonView, "Click this to view the records from RAM");
		this.buttonView.UseVisualStyleBackColor = true;
		this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
		// 
		// buttonStart
		// 
		this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.buttonStart.Enabled = false;
		this.buttonStart.Location = new System.Drawing.Point(167, 318);
		this.buttonStart.Name = "buttonStart";
		this.buttonStart.Size = new System.Drawing.Size(75, 23);
		this.buttonStart.TabIndex = 2;
		this.buttonStart.Text = "Start";
		this.buttonStart.UseVisualStyleBackColor = true;
		this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
		// 
		// LogsListView
		// 
		this.LogsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.LogsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.columnHeader1,
        this.eventDateTime,
        this.eventReaderNo,
        this.columnHeader11,
        this.columnHeader3,
        this.columnHeader9,
        this.columnHeader10});
		this.LogsListView.FullRowSelect = true;
		this.LogsListView.GridLines = true;
		this.LogsListView.Location = new System.Drawing.Point(5, 30);
		this.LogsListView.MultiSelect = false;
		this.LogsListView.Name = "LogsListView";
		this.LogsListView.Size = new System.Drawing.Size(794, 282);
		this.LogsListView.TabIndex = 41;
		this.LogsListView.UseCompatibleStateImageBehavior = false;
		this.LogsListView.View = System.Windows.Forms.View.Details;
		this.LogsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LView_ColumnClick);
		this.LogsListView.MouseLeave += new System.EventHandler(this.LogsListView_MouseLeave);
		this.LogsListView.MouseHover += new System.EventHandler(this.LogsListView_MouseHover);
		// 
		// columnHeader1
		// 
		this.columnHeader1.Text = "PIN";
		this.columnHeader1.Width = 116;
		// 
		// eventDateTime
		// 
		this.eventDateTime.Text = "Verified Time";
		this.eventDateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.eventDateTime.Width = 72;
		// 
		// eventReaderNo
		// 
		this.eventReaderNo.Text = "Door ID";
		this.eventReaderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.eventReaderNo.Width = 78;
		// 
		// columnHeader11
		// 
		this.columnHeader11.Text = "Card No.";
		this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.columnHeader11.Width = 46;
		// 
		// columnHeader3
		// 
		this.columnHeader3.Text = "Event Type";
		this.columnHeader3.Width = 270;
		// 
		// columnHeader9
		// 
		this.columnHeader9.Text = "Entry/Exit";
		this.columnHeader9.Width = 68;
		// 
		// columnHeader10
		// 
		this.columnHeader10.Text = "Verified Mode";
		this.columnHeader10.Width = 120;
		// 
		// timer
		// 
		this.timer.Tick += new System.EventHandler(this.timeInterval);
		// 
		// pictureBoxPoweredby
		// 
		this.pictureBoxPoweredby.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.pictureBoxPoweredby.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPoweredby.Image")));
		this.pictureBoxPoweredby.InitialImage = null;
		this.pictureBoxPoweredby.Location = new System.Drawing.Point(520, 318);
		this.pictureBoxPoweredby.Name = "pictureBoxPoweredby";
		this.pictureBoxPoweredby.Size = new System.Drawing.Size(162, 50);
		this.pictureBoxPoweredby.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		this.pictureBoxPoweredby.TabIndex = 53;
		this.pictureBoxPoweredby.TabStop = false;
		// 
		// ToolTip
		// 
		this.ToolTip.ToolTipTitle = "Function:";
		// 
		// AccessLogForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(804, 374);
		this.Controls.Add(this.pictureBoxPoweredby);
		this.Controls.Add(this.buttonStop);
		this.Controls.Add(this.buttonView);
		this.Controls.Add(this.buttonStart);
		this.Controls.Add(this.LogsListView);
		this.Controls.Add(this.buttonExportData);
		this.Controls.Add(this.CameraPictureBox);
		this.ForeColor = System.Drawing.Color.Black;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "RTLog";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Real Time Monitoring";
		((System.ComponentModel.ISupportInitialize)(this.CameraPictureBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxPoweredby)).EndInit();
		this.ResumeLayout(false);

	}

	#endregion

	#region " Declaration "
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox CameraPictureBox;
	private System.Windows.Forms.Button buttonExportData;
	private System.Windows.Forms.Button buttonStop;
	private System.Windows.Forms.Button buttonView;
	private System.Windows.Forms.Button buttonStart;
	private System.Windows.Forms.ListView LogsListView;
	private System.Windows.Forms.ColumnHeader columnHeader1;
	private System.Windows.Forms.ColumnHeader eventReaderNo;
	private System.Windows.Forms.ColumnHeader columnHeader3;
	private System.Windows.Forms.ColumnHeader columnHeader9;
	private System.Windows.Forms.ColumnHeader eventDateTime;
	private System.Windows.Forms.ColumnHeader columnHeader10;
	private System.Windows.Forms.ColumnHeader columnHeader11;
	private System.Windows.Forms.Timer timer;
	private System.Windows.Forms.PictureBox pictureBoxPoweredby;
	private System.Windows.Forms.ToolTip ToolTip;
	/// <summary>
	/// Installed as the list's ListViewItemSorter. Its SortColumn and Order are changed only in
	/// LView_ColumnClick and buttonView_Click.
	/// </summary>
	private ColumnSorter lvwColumnSorter;

	#endregion


	public AccessLogForm()
	{
		InitializeComponent();
		// Must follow InitializeComponent because it hides controls, and registers them with
		// animators, that only exist afterwards.
		LoadLanguage();

		// The array has seven entries, one for each of the list's seven columns.
		this.lvwColumnSorter = new ColumnSorter(new string[] { "1", "1", "1", "1", "1", "1", "1"});
		this.LogsListView.ListViewItemSorter = lvwColumnSorter;
		this.LogsListView.Sorting = SortOrder.Ascending;
		this.LogsListView.AutoArrange=true;

	}
	#region ------------------Events------------------

	private void buttonView_Click(object sender, System.EventArgs e)
	{
		if(DeviceConnection.IsConnected())
		{
			// Order is set to Descending and a click on column 0 is then simulated. If column 0 is
			// already the sort column, the order flips to Ascending; if not, it is set to
			// Ascending. Either way the list ends up sorted ascending by PIN. The call works only
			// because buttonView is still enabled at this point.
			lvwColumnSorter.Order = SortOrder.Descending;
			LView_ColumnClick(this.LogsListView,new ColumnClickEventArgs(0));
			// Disabling View after the simulated click blocks further sorting until polling is
			// stopped.
			this.timer.Enabled=true;
			this.buttonView.Enabled=false;
			this.buttonStart.Enabled=true;
		}
		else
		{
			// Without a connection nothing changes state, and polling stays off.
			MessageDialog.ShowErrorMessage(StringTable.GetString7(),StringTable.GetString183(),StringTable.GetString7());
		}
	}
	/// <summary>
	/// Only removes rows. If polling is on, new rows keep arriving afterwards.
	/// </summary>
	private void buttonStop_Click(object sender, System.EventArgs e)
	{
		this.LogsListView.Items.Clear();
	}

	private void buttonStart_Click(object sender, System.EventArgs e)
	{
		// When not connected, the timer is left running and only the error is shown.
		if(DeviceConnection.IsConnected())
		{
			this.timer.Enabled=false;
			this.buttonView.Enabled=true;
			this.buttonStart.Enabled=false;
		}
		else
		{
			MessageDialog.ShowErrorMessage(StringTable.GetString7(),StringTable.GetString183(),StringTable.GetString7());
		}
	}

	/// <summary>
	/// Each tick fetches at most one record. The timer's Interval is never set, so it ticks at the
	/// WinForms default of 100 ms.
	/// </summary>
	private void timeInterval(object sender, System.EventArgs e)
	{
		try
		{
			int ret=0;
			int i=0;
			int BufferSize=256;
			string strt="";
			string[] parameters=null;
			// A fresh array on every tick, so no bytes from an earlier record remain. Its length
			// matches BufferSize.
			byte[] Buffer=new byte[256];
			i=LogsListView.Items.Count;  
			if(System.IntPtr.Zero!=DeviceConnection.GetHandle())
			{  
				ret=GetRTLog(DeviceConnection.GetHandle(),ref Buffer[0],BufferSize);      
				if (ret>=0)   
				{ 
					// The text is cut at the first NUL so that the unused zero tail of the buffer
					// does not become part of the last field.
					strt=System.Text.Encoding.Default.GetString(Buffer);
					if(strt.IndexOf("\0")!=-1)
						strt=strt.Remove(strt.IndexOf("\0"));
					
					
					// Fields map to PIN, time, door, card, event, direction and verify mode. With
					// fewer than seven fields, an index access below throws and the catch stops
					// polling. The row added so far then stays in the list with its remaining
					// sub-items missing.
					parameters=strt.Split(',');
					// The list sorts a new row into place when it is added, so i becomes the index
					// the row took, which the sub-item calls below address.
					i=this.LogsListView.Items.Add(parameters[0]).Index;  
					LogsListView.Items[i].SubItems.Add(parameters[1]); 
					LogsListView.Items[i].SubItems.Add(parameters[2]); 
					LogsListView.Items[i].SubItems.Add(parameters[3]); 

					// Matching is exact string comparison, so unknown codes, or codes with spaces
					// around them, stay as the bare number. Example: "27" is shown as "27:
					// Unregistered Card".
					if(parameters[4]=="0")
						parameters[4]=parameters[4]+": Normal Punch Open";
					else if(parameters[4]=="1")
						parameters[4]=parameters[4]+": Punch during Normal Open Time Zone";
					else if(parameters[4]=="2")
						parameters[4]=parameters[4]+": First Card Normal Open (Punch Card)";
					else if(parameters[4]=="3")
						parameters[4]=parameters[4]+": Multi-Card Open (Punching Card)";
					else if(parameters[4]=="4")
						parameters[4]=parameters[4]+": Emergency Password Open";
					else if(parameters[4]=="5")
						parameters[4]=parameters[4]+": Open during Normal Open Time Zone";
					else if(parameters[4]=="6")
						parameters[4]=parameters[4]+": Linkage Event Triggered";
					else if(parameters[4]=="7")
						parameters[4]=parameters[4]+": Cancel Alarm";
					else if(parameters[4]=="8")
						parameters[4]=parameters[4]+": Remote Opening";
					else if(parameters[4]=="9")
						parameters[4]=parameters[4]+": Remote Closing";
					else if(parameters[4]=="10")
						parameters[4]=parameters[4]+": Disable Intraday Normal Open Time Zone";
					else if(parameters[4]=="11")
						parameters[4]=parameters[4]+": Enable Intraday Normal Open Time Zone";
					else if(parameters[4]=="12")
						parameters[4]=parameters[4]+": Open Auxiliary Output";
					else if(parameters[4]=="13")
						parameters[4]=parameters[4]+": Close Auxiliary Output";
					else if(parameters[4]=="14")
						parameters[4]=parameters[4]+": Press Fingerprint Open";
					else if(parameters[4]=="15")
						parameters[4]=parameters[4]+": Multi-Card Open (Press Fingerprint)";
					else if(parameters[4]=="16")
						parameters[4]=parameters[4]+": Press Fingerprint during Normal Open Time Zone";
					else if(parameters[4]=="17")
						parameters[4]=parameters[4]+": Card plus Fingerprint Open";
					else if(parameters[4]=="18")
						parameters[4]=parameters[4]+": First Card Normal Open (Press Fingerprint)";
					else if(parameters[4]=="19")
						parameters[4]=parameters[4]+": First Card Normal Open (Card plus Fingerprint)";
					else if(parameters[4]=="20")
						parameters[4]=parameters[4]+": Too Short Punch Interval";
					else if(parameters[4]=="21")
						parameters[4]=parameters[4]+": Door Inactive Time Zone (Punch Card)";
					else if(parameters[4]=="22")
						parameters[4]=parameters[4]+": Illegal Time Zone";
					else if(parameters[4]=="23")
						parameters[4]=parameters[4]+": Access Denied";
					else if(parameters[4]=="24")
						parameters[4]=parameters[4]+": Anti-Passback";
					else if(parameters[4]=="25")
						parameters[4]=parameters[4]+": Interlock";
					else if(parameters[4]=="26")
						parameters[4]=parameters[4]+": Multi-Card Authentication (Punching Card)";
					else if(parameters[4]=="27")
						parameters[4]=parameters[4]+": Unregistered Card";
					else if(parameters[4]=="28")
						parameters[4]=parameters[4]+": Opening Timeout";
					else if(parameters[4]=="29")
						parameters[4]=parameters[4]+": Card Expired";
					else if(parameters[4]=="30")
						parameters[4]=parameters[4]+": Password Error";
					else if(parameters[4]=="31")
						parameters[4]=parameters[4]+": Too Short Fingerprint Pressing Interval";
					else if(parameters[4]=="32")
						parameters[4]=parameters[4]+": Multi-Card Authentication (Press Fingerprint)";
					else if(parameters[4]=="33")
						parameters[4]=parameters[4]+": Fingerprint Expired";
					else if(parameters[4]=="34")
						parameters[4]=parameters[4]+": Unregistered Fingerprint";
					else if(parameters[4]=="35")
						parameters[4]=parameters[4]+": Door Inactive Time Zone (Press Fingerprint)";
					else if(parameters[4]=="36")
						parameters[4]=parameters[4]+": Door Inactive Time Zone (Exit Button)";
					else if(parameters[4]=="37")
						parameters[4]=parameters[4]+": Failed to Close during Normal Open Time Zone";
					else  if(parameters[4]=="101")
						parameters[4]=parameters[4]+": Duress Password Open";
					else if(parameters[4]=="102")
						parameters[4]=parameters[4]+": Opened Accidentally";
					else if(parameters[4]=="103")
						parameters[4]=parameters[4]+": Duress Fingerprint Open";
					else if(parameters[4]=="200")
						parameters[4]=parameters[4]+": Door Opened Correctly";
					else if(parameters[4]=="201")
						parameters[4]=parameters[4]+": Door Closed Correctly";
					else if(parameters[4]=="202")
						parameters[4]=parameters[4]+": Exit Button Open";
					else if(parameters[4]=="203")
						parameters[4]=parameters[4]+": Multi-Card Open (Card plus Fingerprint)";
					else if(parameters[4]=="204")
						parameters[4]=parameters[4]+": Normal Open Time Zone Over";
					else if(parameters[4]=="205")
						parameters[4]=parameters[4]+": Remote Normal Opening";
					else if(parameters[4]=="206")
						parameters[4]=parameters[4]+": Device Start";
					else if(parameters[4]=="220")
						parameters[4]=parameters[4]+": Auxiliary Input Disconnected";
					else if(parameters[4]=="221")
						parameters[4]=parameters[4]+": Auxiliary Input Shorted";
					else  if(parameters[4]=="255")
						parameters[4]=parameters[4]+": Get Door Status and Alarm Status";

					LogsListView.Items[i].SubItems.Add(parameters[4]);

					// Only 0, 1 and 2 get direction labels; any other value is shown unchanged.
					if(parameters[5]=="0")
						parameters[5]=parameters[5]+": Entry";
					else if(parameters[5]=="1")
						parameters[5]=parameters[5]+": Exit";
					else  if(parameters[5]=="2")
						parameters[5]=parameters[5]+": None";

					LogsListView.Items[i].SubItems.Add(parameters[5]);

					// Only 0, 3, 4, 11 and 200 get verify-mode labels; other values are shown
					// unchanged.
					if(parameters[6]=="0")
						parameters[6]=parameters[6]+":  Only Finger";
					else if(parameters[6]=="3")
						parameters[6]=parameters[6]+": Only Password";
					else if(parameters[6]=="4")
						parameters[6]=parameters[6]+": Only Card";
					else if(parameters[6]=="11") 
						parameters[6]=parameters[6]+": Card and Password";
					else if(parameters[6]=="200")
						parameters[6]=parameters[6]+": Others";
					LogsListView.Items[i].SubItems.Add(parameters[6]);
				}
				i=i+1;
			}
			else
			{
				// Without a handle polling stops before the message, as in the catch below, so the
				// dialog appears once rather than on each interval.
				this.timer.Enabled=false;
				MessageDialog.ShowErrorMessage("Error","Connection to Controller failed!","Error");  
			}
		}
		catch(Exception ex)
		{
			// The buttons are not reset here, so View stays disabled. Start must be pressed to
			// re-enable View, and that only works while DeviceConnection reports a connection.
			this.timer.Enabled=false;
			this.timer.Stop();
			MessageDialog.ShowErrorMessage("Error",ex.Message,"Error"); 
		}
		
	}

	#endregion

	/// <summary>
	/// Invoked by header clicks and directly by buttonView_Click with column 0. The sender must be
	/// a ListView.
	/// </summary>
	private void LView_ColumnClick(object sender, ColumnClickEventArgs e)
	{
		// Sorting is only allowed while polling is stopped.
		if(this.buttonView.Enabled == false)
			return;

		// Get the sender as a ListView.
		ListView LView = (ListView)sender;

		// See if this is a new column.
		if (e.Column != lvwColumnSorter.SortColumn)
		{
			// Set the sort column to the new column.
			lvwColumnSorter.SortColumn = e.Column;

			// Set the sort order to ascending by default.
			lvwColumnSorter.Order = SortOrder.Ascending;
		}
		else
		{
			// Determine what the last sort order was and
			// change it.
			if (lvwColumnSorter.Order == SortOrder.Ascending)
				lvwColumnSorter.Order = SortOrder.Descending;
			else
				lvwColumnSorter.Order = SortOrder.Ascending;
		}


		// Perform the sort with these new sort options.
		LView.Sort();
	}

	private void LogsListView_MouseHover(object sender, System.EventArgs e)
	{
		// The one ToolTip is shared with buttonView, so hovering swaps in the row count and blanks
		// the "Function:" title.
		ToolTip.SetToolTip(this.LogsListView,"Total Real Time Logs: " + this.LogsListView.Items.Count.ToString());
		this.ToolTip.ToolTipTitle = "" ;
	}

	private void LogsListView_MouseLeave(object sender, System.EventArgs e)
	{
		// An empty text removes the list's tooltip, and restoring the title keeps buttonView's
		// hint as the designer set it.
		ToolTip.SetToolTip(this.LogsListView,"");
		this.ToolTip.ToolTipTitle = "Function:" ;
	}

	private void buttonExit_Click(object sender, System.EventArgs e)
	{
		Close();
	}
	private void LoadLanguage()
	{
		// Sets up fade animations only when MessageDialog.AnimationEnabled is true; otherwise the
		// controls keep their designer visibility.
		if(!MessageDialog.AnimationEnabled)
			return;

		FadeAnimator listAnimator = new FadeAnimator();
		listAnimator.SetStyle(BoxStyle.CreateDiagonal());
		listAnimator.SetOpacity(0.06F);
		// Each control is hidden before being passed to its animator, and nothing in this form
		// makes it visible again, so showing the list, header image and logo rests on the
		// animators. All three use opacity 0.06 and differ only in box style.
		this.LogsListView.Visible = false;
		listAnimator.AddComponents(this.LogsListView, false, null);

		FadeAnimator headerAnimator = new FadeAnimator();
		headerAnimator.SetStyle(BoxStyle.CreateVertical());
		headerAnimator.SetOpacity(0.06F);
		this.CameraPictureBox.Visible = false;
		headerAnimator.AddComponents(this.CameraPictureBox, false, null);

		FadeAnimator logoAnimator = new FadeAnimator();
		logoAnimator.SetStyle(BoxStyle.CreateFaded());
		logoAnimator.SetOpacity(0.06F);
		this.pictureBoxPoweredby.Visible = false;
		logoAnimator.AddComponents(this.pictureBoxPoweredby, false, null);

	}
}
