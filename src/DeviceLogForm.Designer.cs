public sealed partial class DeviceLogForm
    {
        /// <summary>
        /// The message list in its group, the fingerprint picture, "keep messages" and Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.GroupBox9 = new System.Windows.Forms.GroupBox();
            this.LstMessages = new System.Windows.Forms.ListBox();
            this.pbFinger = new System.Windows.Forms.PictureBox();
            this.chkKeepMsg = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.GroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinger)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox9
            // 
            this.GroupBox9.Controls.Add(this.LstMessages);
            this.GroupBox9.Location = new System.Drawing.Point(12, 12);
            this.GroupBox9.Name = "GroupBox9";
            this.GroupBox9.Size = new System.Drawing.Size(456, 344);
            this.GroupBox9.TabIndex = 0;
            this.GroupBox9.TabStop = false;
            this.GroupBox9.Text = "Real Time Events";
            // 
            // LstMessages
            // 
            this.LstMessages.HorizontalScrollbar = true;
            this.LstMessages.Location = new System.Drawing.Point(8, 20);
            this.LstMessages.Name = "LstMessages";
            this.LstMessages.Size = new System.Drawing.Size(440, 316);
            this.LstMessages.TabIndex = 0;
            // 
            // pbFinger
            // 
            this.pbFinger.Location = new System.Drawing.Point(12, 362);
            this.pbFinger.Name = "pbFinger";
            this.pbFinger.Size = new System.Drawing.Size(32, 32);
            this.pbFinger.TabStop = false;
            // 
            // chkKeepMsg
            // 
            this.chkKeepMsg.AutoSize = true;
            this.chkKeepMsg.Location = new System.Drawing.Point(56, 370);
            this.chkKeepMsg.Name = "chkKeepMsg";
            this.chkKeepMsg.TabIndex = 1;
            this.chkKeepMsg.Text = "Keep messages in a file";
            this.chkKeepMsg.CheckedChanged += new System.EventHandler(this.chkKeepMsg_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(393, 366);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // DeviceLogForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 402);
            this.Controls.Add(this.GroupBox9);
            this.Controls.Add(this.pbFinger);
            this.Controls.Add(this.chkKeepMsg);
            this.Controls.Add(this.btnClose);
            this.Name = "DeviceLogForm";
            this.Text = "Online Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceLogForm_FormClosing);
            this.GroupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFinger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
