using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed partial class BalanceMainForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private PictureBox pbTitle;
    private GroupBox gbConceptInfo;
    private Button btSSR_SetConceptInfo;
    private GroupBox gbUserBalance;
    private Button btClose;
    private PictureBox pbLogo;
    private Button btSSR_SetUserBalance;
    private Button btSSR_GetConceptInfo;
    private Button btSSR_GetUserBalance;
    private ToolTip ttFunctions;
    private Button btSSR_DeleteUserBalance;
    private TextBox tbConcepts;
    private ListView lvConcepts;
    private ColumnHeader chConceptNo;
    private ColumnHeader chConcept;
    private Label lbConceptInfo;
    private Label lbConceptInfo2;
    private TextBox tbDate;
    private TextBox tbUserID;
    private Label lbDate;
    private Label lbUserID;
    private DataGridView dgwUserConcepts;
    private Button btAdd;
    private DataGridViewTextBoxColumn ConceptNo;
    private DataGridViewTextBoxColumn Concept;
    private DataGridViewTextBoxColumn TimeMinutes;
    private DataGridViewTextBoxColumn Times;
    private Button btRemove;
    private Label lbDateInfo;
    private Button btCustomClearConceptInfo;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BalanceMainForm));
        this.pbTitle = new System.Windows.Forms.PictureBox();
        this.gbConceptInfo = new System.Windows.Forms.GroupBox();
        this.btCustomClearConceptInfo = new System.Windows.Forms.Button();
        this.lbConceptInfo2 = new System.Windows.Forms.Label();
        this.lbConceptInfo = new System.Windows.Forms.Label();
        this.tbConcepts = new System.Windows.Forms.TextBox();
        this.lvConcepts = new System.Windows.Forms.ListView();
        this.chConceptNo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.chConcept = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
        this.btSSR_GetConceptInfo = new System.Windows.Forms.Button();
        this.btSSR_SetConceptInfo = new System.Windows.Forms.Button();
        this.gbUserBalance = new System.Windows.Forms.GroupBox();
        this.lbDateInfo = new System.Windows.Forms.Label();
        this.dgwUserConcepts = new System.Windows.Forms.DataGridView();
        this.ConceptNo = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
        this.Concept = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
        this.TimeMinutes = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
        this.Times = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
        this.lbDate = new System.Windows.Forms.Label();
        this.lbUserID = new System.Windows.Forms.Label();
        this.tbDate = new System.Windows.Forms.TextBox();
        this.tbUserID = new System.Windows.Forms.TextBox();
        this.btSSR_DeleteUserBalance = new System.Windows.Forms.Button();
        this.btSSR_GetUserBalance = new System.Windows.Forms.Button();
        this.btSSR_SetUserBalance = new System.Windows.Forms.Button();
        this.btClose = new System.Windows.Forms.Button();
        this.pbLogo = new System.Windows.Forms.PictureBox();
        this.ttFunctions = new System.Windows.Forms.ToolTip(this.components);
        this.btAdd = new System.Windows.Forms.Button();
        this.btRemove = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).BeginInit();
        this.gbConceptInfo.SuspendLayout();
        this.gbUserBalance.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgwUserConcepts)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
        this.SuspendLayout();
        this.pbTitle.Anchor =
            ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right);
        this.pbTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTitle.BackgroundImage")));
        this.pbTitle.Image = ((System.Drawing.Image)(resources.GetObject("pbTitle.Image")));
        this.pbTitle.Location = new System.Drawing.Point(0, 0);
        this.pbTitle.Name = "pbTitle";
        this.pbTitle.Size = new System.Drawing.Size(1406, 30);
        this.pbTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pbTitle.TabIndex = 83;
        this.pbTitle.TabStop = false;
        this.gbConceptInfo.Anchor =
            ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left);
        this.gbConceptInfo.Controls.Add(this.btCustomClearConceptInfo);
        this.gbConceptInfo.Controls.Add(this.lbConceptInfo2);
        this.gbConceptInfo.Controls.Add(this.lbConceptInfo);
        this.gbConceptInfo.Controls.Add(this.tbConcepts);
        this.gbConceptInfo.Controls.Add(this.lvConcepts);
        this.gbConceptInfo.Controls.Add(this.btSSR_GetConceptInfo);
        this.gbConceptInfo.Controls.Add(this.btSSR_SetConceptInfo);
        this.gbConceptInfo.Location = new System.Drawing.Point(3, 32);
        this.gbConceptInfo.Name = "gbConceptInfo";
        this.gbConceptInfo.Size = new System.Drawing.Size(631, 710);
        this.gbConceptInfo.TabIndex = 84;
        this.gbConceptInfo.TabStop = false;
        this.gbConceptInfo.Text = "Concept Info";
        this.btCustomClearConceptInfo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Right);
        this.btCustomClearConceptInfo.Location = new System.Drawing.Point(146, 680);
        this.btCustomClearConceptInfo.Name = "btCustomClearConceptInfo";
        this.btCustomClearConceptInfo.Size = new System.Drawing.Size(202, 23);
        this.btCustomClearConceptInfo.TabIndex = 9;
        this.btCustomClearConceptInfo.Text = "CustomClearConceptInfo";
        this.ttFunctions.SetToolTip(this.btCustomClearConceptInfo, "CustomClearConceptInfo ()");
        this.btCustomClearConceptInfo.UseVisualStyleBackColor = true;
        this.btCustomClearConceptInfo.Visible = false;
        this.btCustomClearConceptInfo.Click += this.btCustomClearConceptInfo_Click;
        this.lbConceptInfo2.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Right);
        this.lbConceptInfo2.AutoSize = true;
        this.lbConceptInfo2.Location = new System.Drawing.Point(482, 390);
        this.lbConceptInfo2.Name = "lbConceptInfo2";
        this.lbConceptInfo2.Size = new System.Drawing.Size(142, 13);
        this.lbConceptInfo2.TabIndex = 58;
        this.lbConceptInfo2.Text = " (maximum concept legth 50)";
        this.lbConceptInfo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.lbConceptInfo.AutoSize = true;
        this.lbConceptInfo.Location = new System.Drawing.Point(55, 390);
        this.lbConceptInfo.Name = "lbConceptInfo";
        this.lbConceptInfo.Size = new System.Drawing.Size(218, 13);
        this.lbConceptInfo.TabIndex = 57;
        this.lbConceptInfo.Text = "You can set up to 20 Concepts (one per line)";
        this.tbConcepts.Anchor =
            ((AnchorStyles.Bottom | AnchorStyles.Left)
                | AnchorStyles.Right);
        this.tbConcepts.Location = new System.Drawing.Point(54, 406);
        this.tbConcepts.Multiline = true;
        this.tbConcepts.Name = "tbConcepts";
        this.tbConcepts.Size = new System.Drawing.Size(570, 268);
        this.tbConcepts.TabIndex = 0;
        this.tbConcepts.TextAlign = HorizontalAlignment.Right;
        this.lvConcepts.Anchor =
            (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                | AnchorStyles.Right);
        this.lvConcepts.Columns.AddRange(new ColumnHeader[]
        {
            this.chConceptNo,
            this.chConcept
        });
        this.lvConcepts.FullRowSelect = true;
        this.lvConcepts.Location = new System.Drawing.Point(5, 17);
        this.lvConcepts.Name = "lvConcepts";
        this.lvConcepts.Size = new System.Drawing.Size(620, 368);
        this.lvConcepts.TabIndex = 55;
        this.lvConcepts.UseCompatibleStateImageBehavior = false;
        this.lvConcepts.View = System.Windows.Forms.View.Details;
        this.lvConcepts.SelectedIndexChanged += (object sender, EventArgs e) =>
        {
            if (lvConcepts.SelectedItems.Count >= 1)
            {
                this.btAdd.Enabled = true;
            }
            else
            {
                this.btAdd.Enabled = false;
            }
        };
        this.lvConcepts.KeyDown += this.lvConcepts_KeyDown;
        this.lvConcepts.MouseDoubleClick += this.lvConcepts_MouseDoubleClick;
        this.chConceptNo.Text = "";
        this.chConceptNo.Width = 20;
        this.chConcept.Text = "Concept";
        this.chConcept.TextAlign = HorizontalAlignment.Right;
        this.chConcept.Width = 570;
        this.btSSR_GetConceptInfo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Right);
        this.btSSR_GetConceptInfo.Location = new System.Drawing.Point(354, 680);
        this.btSSR_GetConceptInfo.Name = "btSSR_GetConceptInfo";
        this.btSSR_GetConceptInfo.Size = new System.Drawing.Size(133, 23);
        this.btSSR_GetConceptInfo.TabIndex = 1;
        this.btSSR_GetConceptInfo.Text = "SSR_GetConceptInfo";
        this.ttFunctions.SetToolTip(this.btSSR_GetConceptInfo, "SSR_GetConceptInfo (ref string[] Concepts)");
        this.btSSR_GetConceptInfo.UseVisualStyleBackColor = true;
        this.btSSR_GetConceptInfo.Click += this.btSSR_GetConceptInfo_Click;
        this.btSSR_SetConceptInfo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Right);
        this.btSSR_SetConceptInfo.Location = new System.Drawing.Point(492, 680);
        this.btSSR_SetConceptInfo.Name = "btSSR_SetConceptInfo";
        this.btSSR_SetConceptInfo.Size = new System.Drawing.Size(133, 23);
        this.btSSR_SetConceptInfo.TabIndex = 2;
        this.btSSR_SetConceptInfo.Text = "SSR_SetConceptInfo";
        this.ttFunctions.SetToolTip(this.btSSR_SetConceptInfo, "SSR_SetConceptInfo (string[] Concepts)");
        this.btSSR_SetConceptInfo.UseVisualStyleBackColor = true;
        this.btSSR_SetConceptInfo.Click += this.btSSR_SetConceptInfo_Click;
        this.gbUserBalance.Anchor =
            (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                | AnchorStyles.Right);
        this.gbUserBalance.Controls.Add(this.lbDateInfo);
        this.gbUserBalance.Controls.Add(this.dgwUserConcepts);
        this.gbUserBalance.Controls.Add(this.lbDate);
        this.gbUserBalance.Controls.Add(this.lbUserID);
        this.gbUserBalance.Controls.Add(this.tbDate);
        this.gbUserBalance.Controls.Add(this.tbUserID);
        this.gbUserBalance.Controls.Add(this.btSSR_DeleteUserBalance);
        this.gbUserBalance.Controls.Add(this.btSSR_GetUserBalance);
        this.gbUserBalance.Controls.Add(this.btSSR_SetUserBalance);
        this.gbUserBalance.Location = new System.Drawing.Point(672, 32);
        this.gbUserBalance.Name = "gbUserBalance";
        this.gbUserBalance.Size = new System.Drawing.Size(724, 448);
        this.gbUserBalance.TabIndex = 85;
        this.gbUserBalance.TabStop = false;
        this.gbUserBalance.Text = "User Balance";
        this.lbDateInfo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.lbDateInfo.AutoSize = true;
        this.lbDateInfo.Location = new System.Drawing.Point(534, 423);
        this.lbDateInfo.Name = "lbDateInfo";
        this.lbDateInfo.Size = new System.Drawing.Size(139, 13);
        this.lbDateInfo.TabIndex = 90;
        this.lbDateInfo.Text = "(any date format or free text)";
        this.dgwUserConcepts.AllowUserToAddRows = false;
        this.dgwUserConcepts.AllowUserToDeleteRows = false;
        this.dgwUserConcepts.Anchor =
            (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                | AnchorStyles.Right);
        this.dgwUserConcepts.BackgroundColor =
            System.Drawing.SystemColors.Window;
        this.dgwUserConcepts.ColumnHeadersHeightSizeMode =
            DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgwUserConcepts.Columns.AddRange(new DataGridViewColumn[]
        {
            this.ConceptNo,
            this.Concept,
            this.TimeMinutes,
            this.Times
        });
        this.dgwUserConcepts.Location = new System.Drawing.Point(8, 17);
        this.dgwUserConcepts.Name = "dgwUserConcepts";
        this.dgwUserConcepts.RowHeadersVisible = false;
        this.dgwUserConcepts.SelectionMode =
            DataGridViewSelectionMode.CellSelect;
        this.dgwUserConcepts.Size = new System.Drawing.Size(710, 364);
        this.dgwUserConcepts.TabIndex = 89;
        this.dgwUserConcepts.EditingControlShowing += this.dgwUserConcepts_EditingControlShowing;
        this.dgwUserConcepts.SelectionChanged += this.dgwUserConcepts_SelectionChanged;
        this.dgwUserConcepts.SortCompare += this.dgwUserConcepts_SortCompare;
        this.dgwUserConcepts.KeyDown += this.dgwUserConcepts_KeyDown;
        this.dgwUserConcepts.MouseDoubleClick += this.dgwUserConcepts_MouseDoubleClick;
        this.ConceptNo.HeaderText = "";
        this.ConceptNo.Name = "ConceptNo";
        this.ConceptNo.ReadOnly = true;
        this.ConceptNo.Width = 30;
        this.Concept.HeaderText = "Concept";
        this.Concept.Name = "Concept";
        this.Concept.ReadOnly = true;
        this.Concept.Width = 570;
        this.TimeMinutes.HeaderText = "Minutes";
        this.TimeMinutes.MaxInputLength = 527040;
        this.TimeMinutes.Name = "TimeMinutes";
        this.TimeMinutes.Width = 50;
        this.Times.HeaderText = "Times";
        this.Times.MaxInputLength = 65535;
        this.Times.Name = "Times";
        this.Times.Width = 40;
        this.lbDate.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.lbDate.AutoSize = true;
        this.lbDate.Location = new System.Drawing.Point(347, 425);
        this.lbDate.Name = "lbDate";
        this.lbDate.Size = new System.Drawing.Size(30, 13);
        this.lbDate.TabIndex = 61;
        this.lbDate.Text = "Date";
        this.lbUserID.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.lbUserID.AutoSize = true;
        this.lbUserID.Location = new System.Drawing.Point(337, 395);
        this.lbUserID.Name = "lbUserID";
        this.lbUserID.Size = new System.Drawing.Size(40, 13);
        this.lbUserID.TabIndex = 60;
        this.lbUserID.Text = "UserID";
        this.tbDate.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.tbDate.Location = new System.Drawing.Point(383, 418);
        this.tbDate.MaxLength = 16;
        this.tbDate.Name = "tbDate";
        this.tbDate.Size = new System.Drawing.Size(145, 20);
        this.tbDate.TabIndex = 7;
        this.tbDate.TextAlign = HorizontalAlignment.Right;
        this.tbUserID.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.tbUserID.Location = new System.Drawing.Point(383, 388);
        this.tbUserID.MaxLength = 9;
        this.tbUserID.Name = "tbUserID";
        this.tbUserID.Size = new System.Drawing.Size(72, 20);
        this.tbUserID.TabIndex = 5;
        this.tbUserID.TextAlign = HorizontalAlignment.Right;
        this.tbUserID.KeyPress += this.tbUserID_KeyPress;
        this.btSSR_DeleteUserBalance.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.btSSR_DeleteUserBalance.Location = new System.Drawing.Point(32, 418);
        this.btSSR_DeleteUserBalance.Name = "btSSR_DeleteUserBalance";
        this.btSSR_DeleteUserBalance.Size = new System.Drawing.Size(145, 23);
        this.btSSR_DeleteUserBalance.TabIndex = 6;
        this.btSSR_DeleteUserBalance.Text = "SSR_DeleteUserBalance";
        this.ttFunctions.SetToolTip(this.btSSR_DeleteUserBalance, "SSR_DeleteUserBalance (string UserID)");
        this.btSSR_DeleteUserBalance.UseVisualStyleBackColor = true;
        this.btSSR_DeleteUserBalance.Click += this.btSSR_DeleteUserBalance_Click;
        this.btSSR_GetUserBalance.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.btSSR_GetUserBalance.Location = new System.Drawing.Point(32, 385);
        this.btSSR_GetUserBalance.Name = "btSSR_GetUserBalance";
        this.btSSR_GetUserBalance.Size = new System.Drawing.Size(145, 23);
        this.btSSR_GetUserBalance.TabIndex = 3;
        this.btSSR_GetUserBalance.Text = "SSR_GetUserBalance";
        this.ttFunctions.SetToolTip(this.btSSR_GetUserBalance, "SSR_GetUserBalance (string UserID, ref string Date, ref string UserBalance)");
        this.btSSR_GetUserBalance.UseVisualStyleBackColor = true;
        this.btSSR_GetUserBalance.Click += this.btSSR_GetUserBalance_Click;
        this.btSSR_SetUserBalance.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.btSSR_SetUserBalance.Location = new System.Drawing.Point(184, 385);
        this.btSSR_SetUserBalance.Name = "btSSR_SetUserBalance";
        this.btSSR_SetUserBalance.Size = new System.Drawing.Size(145, 23);
        this.btSSR_SetUserBalance.TabIndex = 4;
        this.btSSR_SetUserBalance.Text = "SSR_SetUserBalance";
        this.ttFunctions.SetToolTip(this.btSSR_SetUserBalance, "SSR_SetUserBalance (string UserID, string Date, string UserBalance)");
        this.btSSR_SetUserBalance.UseVisualStyleBackColor = true;
        this.btSSR_SetUserBalance.Click += (object sender, EventArgs e) =>
        {
            string Balance = "";
            if (!ConnectionForm.GetLastConnectStatus())
            {
                MessageDialog.Display("Error",
                    "Please connect the Device first!", "Error");
                return;
            }

            if (tbUserID.Text.Trim() == "")
            {
                MessageDialog.Display("Value required",
                    "Please input UserID!",
                    "Alert");
                return;
            }

            if (ConnectionForm.GetSdkKind() == "C++")
            {
                for (int i = 0; i < 20; i++)
                {
                    bool valid = false;

                    for (int j = 0; j < dgwUserConcepts.Rows.Count; j++)
                    {
                        if ((i + 1).ToString() ==
                            dgwUserConcepts.Rows[j].Cells[0].Value.ToString())
                        {
                            if (dgwUserConcepts.Rows[j].Cells[2].Value.ToString() == "0")
                            {
                                MessageDialog.Display("Value required",
                                    "Please input values for 'Minutes' cell in Concept ID = " + (i + 1) + ".",
                                    "Alert");
                                return;
                            }

                            try
                            {
                                if (dgwUserConcepts.Rows[j].Cells[2].Value.ToString().Trim() != "")
                                    if (long.Parse(dgwUserConcepts.Rows[j].Cells[2].Value.ToString().Trim()) > 999999999L)
                                    {
                                        MessageDialog.Display("Maximum Value Allowed",
                                            "'Minutes' cell value in Concept ID = " + (i + 1) + " cannot be bigger than 999999999 (9 digits).",
                                            "Alert");
                                        return;
                                    }
                            }
                            catch
                            {
                                MessageDialog.Display("Value required",
                                    "Please input a valid value for 'Minutes' cell in Concept ID = " + (i + 1) + " (1 ~ 999999999).",
                                    "Alert");
                                return;
                            }

                            try
                            {
                                if (dgwUserConcepts.Rows[j].Cells[3].Value.ToString().Trim() != "")
                                    if (int.Parse(dgwUserConcepts.Rows[j].Cells[3].Value.ToString().Trim()) > 9999)
                                    {
                                        MessageDialog.Display("Maximum Value Allowed",
                                            "'Times' cell value in Concept ID = " + (i + 1) + " cannot be bigger than 9999 (4 digits).",
                                            "Alert");
                                        return;
                                    }
                            }
                            catch
                            {
                                MessageDialog.Display("Value required",
                                    "Please input a valid value for 'Times' cell in Concept ID = " + (i + 1) + " (1 ~ 9999).",
                                    "Alert");
                                return;
                            }

                            valid = true;

                            Balance += dgwUserConcepts.Rows[j].Cells[2].Value.ToString() + ":" +
                                dgwUserConcepts.Rows[j].Cells[3].Value.ToString() + ",";

                            break;
                        }
                    }

                    if (!valid)
                        Balance += "0:0,";
                }

                Balance = Balance.Remove(Balance.Length - 1, 1);

                if (ConnectionForm.GetSerialDevice().SSR_SetUserBalance(
                    tbUserID.Text.Trim(),
                    tbDate.Text.Trim() != "" ? tbDate.Text.Trim() : DateTime.Now.ToShortDateString(),
                    Balance))
                    MessageDialog.Display("Success",
                        "Success Setting User Balance!",
                        "Success");
                else
                    MessageDialog.Display("Alert",
                        "Error Setting User Balance!",
                        "Error");
            }
            else
            {
                for (int i = 0; i < 20; i++)
                {
                    bool valid = false;

                    for (int j = 0; j < dgwUserConcepts.Rows.Count; j++)
                    {
                        if ((i + 1).ToString() ==
                            dgwUserConcepts.Rows[j].Cells[0].Value.ToString())
                        {
                            if (dgwUserConcepts.Rows[j].Cells[2].Value.ToString() == "0")
                            {
                                MessageDialog.Display("Value required",
                                    "Please input values for 'Minutes' cell in Concept ID = " + (i + 1) + ".",
                                    "Alert");
                                return;
                            }

                            try
                            {
                                if (dgwUserConcepts.Rows[j].Cells[2].Value.ToString().Trim() != "")
                                    if (long.Parse(dgwUserConcepts.Rows[j].Cells[2].Value.ToString().Trim()) > 999999999L)
                                    {
                                        MessageDialog.Display("Maximum Value Allowed",
                                            "'Minutes' cell value in Concept ID = " + (i + 1) + " cannot be bigger than 999999999 (9 digits).",
                                            "Alert");
                                        return;
                                    }
                            }
                            catch
                            {
                                MessageDialog.Display("Value required",
                                    "Please input a valid value for 'Minutes' cell in Concept ID = " + (i + 1) + " (1 ~ 999999999).",
                                    "Alert");
                                return;
                            }

                            try
                            {
                                if (dgwUserConcepts.Rows[j].Cells[3].Value.ToString().Trim() != "")
                                    if (int.Parse(dgwUserConcepts.Rows[j].Cells[3].Value.ToString().Trim()) > 9999)
                                    {
                                        MessageDialog.Display("Maximum Value Allowed",
                                            "'Times' cell value in Concept ID = " + (i + 1) + " cannot be bigger than 9999 (4 digits).",
                                            "Alert");
                                        return;
                                    }
                            }
                            catch
                            {
                                MessageDialog.Display("Value required",
                                    "Please input a valid value for 'Times' cell in Concept ID = " + (i + 1) + " (0 ~ 9999).",
                                    "Alert");
                                return;
                            }

                            valid = true;

                            Balance += dgwUserConcepts.Rows[j].Cells[2].Value.ToString() + ":" +
                                dgwUserConcepts.Rows[j].Cells[3].Value.ToString() + ",";

                            break;
                        }
                    }

                    if (!valid)
                        Balance += "0:0,";
                }

                Balance = Balance.Remove(Balance.Length - 1, 1);

                if (ConnectionForm.GetNetDevice().SSR_SetUserBalance(
                    tbUserID.Text.Trim(),
                    tbDate.Text.Trim() != "" ? tbDate.Text.Trim() : DateTime.Now.ToShortDateString(),
                    Balance))
                    MessageDialog.Display("Success",
                        "Success Setting User Balance!",
                        "Success");
                else
                    MessageDialog.Display("Alert",
                        "Error Setting User Balance!",
                        "Error");
            }
        };
        this.btClose.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Right);
        this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btClose.ForeColor = System.Drawing.Color.Black;
        this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
        this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btClose.Location = new System.Drawing.Point(1313, 712);
        this.btClose.Name = "btClose";
        this.btClose.Size = new System.Drawing.Size(75, 23);
        this.btClose.TabIndex = 8;
        this.btClose.Text = "Close";
        this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btClose.UseVisualStyleBackColor = true;
        this.btClose.Click += this.btClose_Click;
        this.pbLogo.Anchor =
            (AnchorStyles.Bottom | AnchorStyles.Left);
        this.pbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbLogo.Image")));
        this.pbLogo.Location = new System.Drawing.Point(672, 685);
        this.pbLogo.Name = "pbLogo";
        this.pbLogo.Size = new System.Drawing.Size(162, 50);
        this.pbLogo.SizeMode = PictureBoxSizeMode.CenterImage;
        this.pbLogo.TabIndex = 86;
        this.pbLogo.TabStop = false;
        this.ttFunctions.ToolTipTitle = "Function:";
        this.btAdd.Enabled = false;
        this.btAdd.Image = ((System.Drawing.Image)(resources.GetObject("btAdd.Image")));
        this.btAdd.Location = new System.Drawing.Point(637, 112);
        this.btAdd.Name = "btAdd";
        this.btAdd.Size = new System.Drawing.Size(33, 35);
        this.btAdd.TabIndex = 9;
        this.ttFunctions.SetToolTip(this.btAdd, "Add concept to User list");
        this.btAdd.UseVisualStyleBackColor = true;
        this.btAdd.Click += this.btAdd_Click;
        this.btAdd.MouseLeave += this.FuncAddMouse_Leave;
        this.btAdd.MouseHover += this.FuncAddMouse_Hover;
        this.btRemove.Enabled = false;
        this.btRemove.Image = ((System.Drawing.Image)(resources.GetObject("btRemove.Image")));
        this.btRemove.Location = new System.Drawing.Point(637, 173);
        this.btRemove.Name = "btRemove";
        this.btRemove.Size = new System.Drawing.Size(33, 35);
        this.btRemove.TabIndex = 10;
        this.ttFunctions.SetToolTip(this.btRemove, "Remove concept from User list");
        this.btRemove.UseVisualStyleBackColor = true;
        this.btRemove.Click += this.btRemove_Click;
        this.btRemove.MouseLeave += this.FuncRemoveMouse_Leave;
        this.btRemove.MouseHover += this.FuncRemoveMouse_Hover;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1400, 746);
        this.Controls.Add(this.btRemove);
        this.Controls.Add(this.btAdd);
        this.Controls.Add(this.btClose);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.gbUserBalance);
        this.Controls.Add(this.gbConceptInfo);
        this.Controls.Add(this.pbTitle);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "BalanceProMainTFT";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "LorbeVel SDK Tools - Balance";
        ((System.ComponentModel.ISupportInitialize)(this.pbTitle)).EndInit();
        this.gbConceptInfo.ResumeLayout(false);
        this.gbConceptInfo.PerformLayout();
        this.gbUserBalance.ResumeLayout(false);
        this.gbUserBalance.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgwUserConcepts)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
