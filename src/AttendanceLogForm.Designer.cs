public sealed partial class AttendanceLogForm
{
	/// <summary>
	/// The list of downloaded records with its buttons in one group under the header strip.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.PictureBox_Header = new System.Windows.Forms.PictureBox();
		this.GB_AttLogsData = new System.Windows.Forms.GroupBox();
		this.ListView_AttLogs = new System.Windows.Forms.ListView();
		this.Col_A_Enroll = new System.Windows.Forms.ColumnHeader();
		this.Col_B_TnA = new System.Windows.Forms.ColumnHeader();
		this.Col_C_VerifyMode = new System.Windows.Forms.ColumnHeader();
		this.Col_D_Action = new System.Windows.Forms.ColumnHeader();
		this.Col_E_Time = new System.Windows.Forms.ColumnHeader();
		this.Col_F_GpNo = new System.Windows.Forms.ColumnHeader();
		this.Col_G_CusNo = new System.Windows.Forms.ColumnHeader();
		this.BV_DownloadAttLogs_Forms = new System.Windows.Forms.Button();
		this.BV_DownloadStrLogs = new System.Windows.Forms.Button();
		this.BV_DownloadExtLogs = new System.Windows.Forms.Button();
		this.BV_GetLogCount = new System.Windows.Forms.Button();
		this.BV_ClearAttLogs_Forms = new System.Windows.Forms.Button();
		this.CheckBox_ClearAfterDownload = new System.Windows.Forms.CheckBox();
		this.BV_Export = new System.Windows.Forms.Button();
		this.CheckBox_ExportHeaders = new System.Windows.Forms.CheckBox();
		this.BV_Close = new System.Windows.Forms.Button();
		this.ToolTip_AttLogs = new System.Windows.Forms.ToolTip(this.components);
		this.SaveFileDialog_AttLogs = new System.Windows.Forms.SaveFileDialog();
		((System.ComponentModel.ISupportInitialize)(this.PictureBox_Header)).BeginInit();
		this.GB_AttLogsData.SuspendLayout();
		this.SuspendLayout();
		// 
		// PictureBox_Header
		// 
		this.PictureBox_Header.Location = new System.Drawing.Point(0, 0);
		this.PictureBox_Header.Name = "PictureBox_Header";
		this.PictureBox_Header.Size = new System.Drawing.Size(760, 30);
		this.PictureBox_Header.TabStop = false;
		// 
		// GB_AttLogsData
		// 
		this.GB_AttLogsData.Controls.Add(this.ListView_AttLogs);
		this.GB_AttLogsData.Controls.Add(this.BV_DownloadAttLogs_Forms);
		this.GB_AttLogsData.Controls.Add(this.BV_DownloadStrLogs);
		this.GB_AttLogsData.Controls.Add(this.BV_DownloadExtLogs);
		this.GB_AttLogsData.Controls.Add(this.BV_GetLogCount);
		this.GB_AttLogsData.Controls.Add(this.BV_ClearAttLogs_Forms);
		this.GB_AttLogsData.Controls.Add(this.CheckBox_ClearAfterDownload);
		this.GB_AttLogsData.Controls.Add(this.BV_Export);
		this.GB_AttLogsData.Controls.Add(this.CheckBox_ExportHeaders);
		this.GB_AttLogsData.Location = new System.Drawing.Point(12, 36);
		this.GB_AttLogsData.Name = "GB_AttLogsData";
		this.GB_AttLogsData.Size = new System.Drawing.Size(736, 360);
		this.GB_AttLogsData.TabIndex = 0;
		this.GB_AttLogsData.TabStop = false;
		this.GB_AttLogsData.Text = "Attendance Logs";
		// 
		// ListView_AttLogs
		// 
		this.ListView_AttLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
		this.Col_A_Enroll,
		this.Col_B_TnA,
		this.Col_C_VerifyMode,
		this.Col_D_Action,
		this.Col_E_Time,
		this.Col_F_GpNo,
		this.Col_G_CusNo});
		this.ListView_AttLogs.FullRowSelect = true;
		this.ListView_AttLogs.Location = new System.Drawing.Point(10, 19);
		this.ListView_AttLogs.Name = "ListView_AttLogs";
		this.ListView_AttLogs.Size = new System.Drawing.Size(716, 240);
		this.ListView_AttLogs.TabIndex = 0;
		this.ListView_AttLogs.View = System.Windows.Forms.View.Details;
		this.ListView_AttLogs.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_AttLogs_ColumnClick);
		this.ListView_AttLogs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListView_AttLogs_MouseMove);
		this.ListView_AttLogs.MouseLeave += new System.EventHandler(this.ListView_AttLogs_MouseLeave);
		// 
		// Col_A_Enroll .. Col_G_CusNo
		// 
		this.Col_A_Enroll.Text = "No.";
		this.Col_A_Enroll.Width = 50;
		this.Col_B_TnA.Text = "User ID";
		this.Col_B_TnA.Width = 80;
		this.Col_C_VerifyMode.Text = "Verify Mode";
		this.Col_C_VerifyMode.Width = 130;
		this.Col_D_Action.Text = "In/Out State";
		this.Col_D_Action.Width = 110;
		this.Col_E_Time.Text = "Time";
		this.Col_E_Time.Width = 130;
		this.Col_F_GpNo.Text = "Work Code";
		this.Col_F_GpNo.Width = 80;
		this.Col_G_CusNo.Text = "Reserved";
		this.Col_G_CusNo.Width = 80;
		// 
		// BV_DownloadAttLogs_Forms
		// 
		this.BV_DownloadAttLogs_Forms.Location = new System.Drawing.Point(10, 268);
		this.BV_DownloadAttLogs_Forms.Name = "BV_DownloadAttLogs_Forms";
		this.BV_DownloadAttLogs_Forms.Size = new System.Drawing.Size(150, 23);
		this.BV_DownloadAttLogs_Forms.TabIndex = 1;
		this.BV_DownloadAttLogs_Forms.Text = "Download AttLogs";
		this.BV_DownloadAttLogs_Forms.Click += new System.EventHandler(this.DownloadGeneralLogs_Click);
		// 
		// BV_DownloadStrLogs
		// 
		this.BV_DownloadStrLogs.Location = new System.Drawing.Point(10, 297);
		this.BV_DownloadStrLogs.Name = "BV_DownloadStrLogs";
		this.BV_DownloadStrLogs.Size = new System.Drawing.Size(150, 23);
		this.BV_DownloadStrLogs.TabIndex = 2;
		this.BV_DownloadStrLogs.Text = "Download (time as text)";
		this.BV_DownloadStrLogs.Click += new System.EventHandler(this.DownloadGeneralLogsStr_Click);
		// 
		// BV_DownloadExtLogs
		// 
		this.BV_DownloadExtLogs.Location = new System.Drawing.Point(10, 326);
		this.BV_DownloadExtLogs.Name = "BV_DownloadExtLogs";
		this.BV_DownloadExtLogs.Size = new System.Drawing.Size(150, 23);
		this.BV_DownloadExtLogs.TabIndex = 3;
		this.BV_DownloadExtLogs.Text = "Download (extended)";
		this.BV_DownloadExtLogs.Click += new System.EventHandler(this.DownloadGeneralExtLogs_Click);
		// 
		// BV_GetLogCount
		// 
		this.BV_GetLogCount.Location = new System.Drawing.Point(170, 268);
		this.BV_GetLogCount.Name = "BV_GetLogCount";
		this.BV_GetLogCount.Size = new System.Drawing.Size(150, 23);
		this.BV_GetLogCount.TabIndex = 4;
		this.BV_GetLogCount.Text = "Count AttLogs";
		this.BV_GetLogCount.Click += new System.EventHandler(this.GetAttLogsCount_Click);
		// 
		// BV_ClearAttLogs_Forms
		// 
		this.BV_ClearAttLogs_Forms.Location = new System.Drawing.Point(170, 297);
		this.BV_ClearAttLogs_Forms.Name = "BV_ClearAttLogs_Forms";
		this.BV_ClearAttLogs_Forms.Size = new System.Drawing.Size(150, 23);
		this.BV_ClearAttLogs_Forms.TabIndex = 5;
		this.BV_ClearAttLogs_Forms.Text = "Clear AttLogs";
		this.BV_ClearAttLogs_Forms.Click += new System.EventHandler(this.ClearAttLogs_Click);
		// 
		// CheckBox_ClearAfterDownload
		// 
		this.CheckBox_ClearAfterDownload.AutoSize = true;
		this.CheckBox_ClearAfterDownload.Location = new System.Drawing.Point(170, 330);
		this.CheckBox_ClearAfterDownload.Name = "CheckBox_ClearAfterDownload";
		this.CheckBox_ClearAfterDownload.TabIndex = 6;
		this.CheckBox_ClearAfterDownload.Text = "Clear after download";
		this.CheckBox_ClearAfterDownload.CheckedChanged += new System.EventHandler(this.ClearAfterDownload_CheckedChanged);
		// 
		// BV_Export
		// 
		this.BV_Export.Enabled = false;
		this.BV_Export.Location = new System.Drawing.Point(576, 268);
		this.BV_Export.Name = "BV_Export";
		this.BV_Export.Size = new System.Drawing.Size(150, 23);
		this.BV_Export.TabIndex = 7;
		this.BV_Export.Text = "Export...";
		this.BV_Export.Click += new System.EventHandler(this.Export_Click);
		// 
		// CheckBox_ExportHeaders
		// 
		this.CheckBox_ExportHeaders.AutoSize = true;
		this.CheckBox_ExportHeaders.Checked = true;
		this.CheckBox_ExportHeaders.Enabled = false;
		this.CheckBox_ExportHeaders.Location = new System.Drawing.Point(576, 301);
		this.CheckBox_ExportHeaders.Name = "CheckBox_ExportHeaders";
		this.CheckBox_ExportHeaders.TabIndex = 8;
		this.CheckBox_ExportHeaders.Text = "Export headers";
		// 
		// BV_Close
		// 
		this.BV_Close.Location = new System.Drawing.Point(673, 404);
		this.BV_Close.Name = "BV_Close";
		this.BV_Close.Size = new System.Drawing.Size(75, 23);
		this.BV_Close.TabIndex = 1;
		this.BV_Close.Text = "Close";
		this.BV_Close.Click += new System.EventHandler(this.Close_Click);
		// 
		// AttendanceLogForm
		// 
		this.ClientSize = new System.Drawing.Size(760, 436);
		this.Controls.Add(this.PictureBox_Header);
		this.Controls.Add(this.GB_AttLogsData);
		this.Controls.Add(this.BV_Close);
		this.Name = "AttendanceLogForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Attendance Logs";
		((System.ComponentModel.ISupportInitialize)(this.PictureBox_Header)).EndInit();
		this.GB_AttLogsData.ResumeLayout(false);
		this.GB_AttLogsData.PerformLayout();
		this.ResumeLayout(false);
	}
}
