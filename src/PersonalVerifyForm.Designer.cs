using System.Windows.Forms;
using System.Drawing;

partial class PersonalVerifyForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonalVerifyForm));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.btnReadDefaultVerifyMethod = new System.Windows.Forms.Button();
        this.btnSetDefaultVerifyMethod = new System.Windows.Forms.Button();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.btnSetPersonalVerifyMethod = new System.Windows.Forms.Button();
        this.cbPersonalVerSett = new System.Windows.Forms.ComboBox();
        this.lbPersonalVerSett = new System.Windows.Forms.Label();
        this.tbTo = new System.Windows.Forms.TextBox();
        this.lbTo = new System.Windows.Forms.Label();
        this.tbFrom = new System.Windows.Forms.TextBox();
        this.lbFrom = new System.Windows.Forms.Label();
        this.cbDefaultVerSett = new System.Windows.Forms.ComboBox();
        this.lbDefaultVerSett = new System.Windows.Forms.Label();
        this.picTitle = new System.Windows.Forms.PictureBox();
        this.btnExit = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit(); 
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.btnReadDefaultVerifyMethod);
        this.groupBox1.Controls.Add(this.btnSetDefaultVerifyMethod);
        this.groupBox1.Controls.Add(this.groupBox2);
        this.groupBox1.Controls.Add(this.cbDefaultVerSett);
        this.groupBox1.Controls.Add(this.lbDefaultVerSett);
        this.groupBox1.Location = new System.Drawing.Point(6, 36);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(358, 244);
        this.groupBox1.TabIndex = 25;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "";
        // 
        // btnReadDefaultVerifyMethod
        // 
        this.btnReadDefaultVerifyMethod.Location = new System.Drawing.Point(18, 58);
        this.btnReadDefaultVerifyMethod.Name = "btnReadDefaultVerifyMethod";
        this.btnReadDefaultVerifyMethod.Size = new System.Drawing.Size(163, 23);
        this.btnReadDefaultVerifyMethod.TabIndex = 13;
        this.btnReadDefaultVerifyMethod.Text = "Read Default Verify Type Method";
        this.toolTip1.SetToolTip(this.btnReadDefaultVerifyMethod,"Read device's default verify type method");
        this.btnReadDefaultVerifyMethod.UseVisualStyleBackColor = true;
        this.btnReadDefaultVerifyMethod.Click += new System.EventHandler(this.btnReadDefaultVerifyMethod_Click);
        // 
        // btnSetDefaultVerifyMethod
        // 
        this.btnSetDefaultVerifyMethod.Location = new System.Drawing.Point(187, 58);
        this.btnSetDefaultVerifyMethod.Name = "btnSetDefaultVerifyMethod";
        this.btnSetDefaultVerifyMethod.Size = new System.Drawing.Size(163, 23);
        this.btnSetDefaultVerifyMethod.TabIndex = 14;
        this.btnSetDefaultVerifyMethod.Text = "Set Default Verify Type Method";
        this.toolTip1.SetToolTip(this.btnSetDefaultVerifyMethod, "Set device's default verify type method");
        this.btnSetDefaultVerifyMethod.UseVisualStyleBackColor = true;
        this.btnSetDefaultVerifyMethod.Click += new System.EventHandler(this.btnSetDefaultVerifyMethod_Click);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.btnSetPersonalVerifyMethod);
        this.groupBox2.Controls.Add(this.cbPersonalVerSett);
        this.groupBox2.Controls.Add(this.lbPersonalVerSett);
        this.groupBox2.Controls.Add(this.tbTo);
        this.groupBox2.Controls.Add(this.lbTo);
        this.groupBox2.Controls.Add(this.tbFrom);
        this.groupBox2.Controls.Add(this.lbFrom);
        this.groupBox2.Location = new System.Drawing.Point(6, 95);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(344, 142);
        this.groupBox2.TabIndex = 21;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Personal Verify Type Method Setting";
        // 
        // btnSetPersonalVerifyMethod
        // 
        this.btnSetPersonalVerifyMethod.Location = new System.Drawing.Point(12, 114);
        this.btnSetPersonalVerifyMethod.Name = "btnSetPersonalVerifyMethod";
        this.btnSetPersonalVerifyMethod.Size = new System.Drawing.Size(306, 23);
        this.btnSetPersonalVerifyMethod.TabIndex = 18;
        this.btnSetPersonalVerifyMethod.Text = "Set Personal Verify Type Method";
        this.toolTip1.SetToolTip(this.btnSetPersonalVerifyMethod, "Set User's Verify Method");
        this.btnSetPersonalVerifyMethod.UseVisualStyleBackColor = true;
        this.btnSetPersonalVerifyMethod.Click += new System.EventHandler(this.btnSetPersonalVerifyMethod_Click);
        // 
        // cbPersonalVerSett
        // 
        this.cbPersonalVerSett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPersonalVerSett.FormattingEnabled = true;
        this.cbPersonalVerSett.Items.AddRange(new object[] {
            "FP/(PIN&PW)/RF",
            "FP",
            "PIN",
            "PIN&PW",
            "RF",
            "FP/(PIN&PW)",
            "FP/RF",
            "(PIN&PW)/RF",
            "PIN&FP",
            "FP&(PIN&PW)",
            "FP&RF",
            "(PIN&PW)&RF",
            "FP&PW&RF",
            "PIN&PW&FP",
            "FP&(RF/PIN)"});
        this.cbPersonalVerSett.Location = new System.Drawing.Point(139, 80);
        this.cbPersonalVerSett.Name = "cbPersonalVerSett";
        this.cbPersonalVerSett.Size = new System.Drawing.Size(179, 21);
        this.cbPersonalVerSett.TabIndex = 17;
        // 
        // lbPersonalVerSett
        // 
        this.lbPersonalVerSett.AutoSize = true;
        this.lbPersonalVerSett.Location = new System.Drawing.Point(9, 88);
        this.lbPersonalVerSett.Name = "lbPersonalVerSett";
        this.lbPersonalVerSett.Size = new System.Drawing.Size(124, 13);
        this.lbPersonalVerSett.TabIndex = 26;
        this.lbPersonalVerSett.Text = "New Verify Type Method";
        // 
        // tbTo
        // 
        this.tbTo.Location = new System.Drawing.Point(110, 46);
        this.tbTo.MaxLength = 9;
        this.tbTo.Name = "tbTo";
        this.tbTo.Size = new System.Drawing.Size(69, 20);
        this.tbTo.TabIndex = 16;
        this.tbTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTo_KeyPress);
        // 
        // lbTo
        // 
        this.lbTo.AutoSize = true;
        this.lbTo.Location = new System.Drawing.Point(9, 53);
        this.lbTo.Name = "lbTo";
        this.lbTo.Size = new System.Drawing.Size(56, 13);
        this.lbTo.TabIndex = 24;
        this.lbTo.Text = "To UserID";
        // 
        // tbFrom
        // 
        this.tbFrom.Location = new System.Drawing.Point(110, 20);
        this.tbFrom.MaxLength = 9;
        this.tbFrom.Name = "tbFrom";
        this.tbFrom.Size = new System.Drawing.Size(69, 20);
        this.tbFrom.TabIndex = 15;
        this.tbFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFrom_KeyPress);
        // 
        // lbFrom
        // 
        this.lbFrom.AutoSize = true;
        this.lbFrom.Location = new System.Drawing.Point(9, 27);
        this.lbFrom.Name = "lbFrom";
        this.lbFrom.Size = new System.Drawing.Size(66, 13);
        this.lbFrom.TabIndex = 22;
        this.lbFrom.Text = "From UserID";
        // 
        // cbDefaultVerSett
        // 
        this.cbDefaultVerSett.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbDefaultVerSett.FormattingEnabled = true;
        this.cbDefaultVerSett.Items.AddRange(new object[] {
            "FP/(PIN&PW)/RF",
            "FP",
            "PIN",
            "PIN&PW",
            "RF",
            "FP/(PIN&PW)",
            "FP/RF",
            "(PIN&PW)/RF",
            "PIN&FP",
            "FP&(PIN&PW)",
            "FP&RF",
            "(PIN&PW)&RF",
            "FP&PW&RF",
            "PIN&PW&FP",
            "FP&(RF/PIN)"});
        this.cbDefaultVerSett.Location = new System.Drawing.Point(145, 23);
        this.cbDefaultVerSett.Name = "cbDefaultVerSett";
        this.cbDefaultVerSett.Size = new System.Drawing.Size(179, 21);
        this.cbDefaultVerSett.TabIndex = 12;
        // 
        // lbDefaultVerSett
        // 
        this.lbDefaultVerSett.AutoSize = true;
        this.lbDefaultVerSett.Location = new System.Drawing.Point(3, 31);
        this.lbDefaultVerSett.Name = "lbDefaultVerSett";
        this.lbDefaultVerSett.Size = new System.Drawing.Size(134, 13);
        this.lbDefaultVerSett.TabIndex = 13;
        this.lbDefaultVerSett.Text = "New Verify Type Method";
        // 
        // picTitle
        // 
        this.picTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.picTitle.Image = ((System.Drawing.Image)(resources.GetObject("picTitle.Image")));
        this.picTitle.Location = new System.Drawing.Point(0, 0);
        this.picTitle.Name = "picTitle";
        this.picTitle.Size = new System.Drawing.Size(372, 30);
        this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picTitle.TabIndex = 23;
        this.picTitle.TabStop = false;
        // 
        // btnExit
        // 
        this.btnExit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnExit.ForeColor = System.Drawing.Color.Black;
        this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
        this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnExit.Location = new System.Drawing.Point(281, 286);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new System.Drawing.Size(75, 23);
        this.btnExit.TabIndex = 24;
        this.btnExit.Text = "Exit";
        this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btnExit.UseVisualStyleBackColor = true;
        this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = "Default Access Control";
        // 
        // PersonalVerifyForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(368, 312);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.picTitle);
        this.Controls.Add(this.btnExit);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "ProVerifyTypeSetting";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Device Verify Type setting";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion

    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button btnReadDefaultVerifyMethod;
    private System.Windows.Forms.Button btnSetDefaultVerifyMethod;
    private GroupBox groupBox2;
    private Button btnSetPersonalVerifyMethod;
    private ComboBox cbPersonalVerSett;
    private Label lbPersonalVerSett;
    private TextBox tbTo;
    private Label lbTo;
    private TextBox tbFrom;
    private Label lbFrom;
    private ComboBox cbDefaultVerSett;
    private Label lbDefaultVerSett;
    private System.Windows.Forms.PictureBox picTitle;
    private System.Windows.Forms.Button btnExit;
    private ToolTip toolTip1;
}
