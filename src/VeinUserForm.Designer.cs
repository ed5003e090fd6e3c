partial class VeinUserForm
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VeinUserForm));
        this.pictitle = new System.Windows.Forms.PictureBox();
        this.btExit = new System.Windows.Forms.Button();
        this.picfooter = new System.Windows.Forms.PictureBox();
        this.btReadFv = new System.Windows.Forms.Button();
        this.btUpload = new System.Windows.Forms.Button();
        this.btDeleteSelectedFv = new System.Windows.Forms.Button();
        this.lvClientFV = new System.Windows.Forms.ListView();
        this.col_is_selected = new System.Windows.Forms.ColumnHeader();
        this.col_pin2 = new System.Windows.Forms.ColumnHeader();
        this.col_uid = new System.Windows.Forms.ColumnHeader();
        this.col_finger_id = new System.Windows.Forms.ColumnHeader();
        this.col_fv_id_index = new System.Windows.Forms.ColumnHeader();
        this.col_duress_flag = new System.Windows.Forms.ColumnHeader();
        this.col_size = new System.Windows.Forms.ColumnHeader();
        this.col_fv_template = new System.Windows.Forms.ColumnHeader();
        this.btGetRecordCount = new System.Windows.Forms.Button();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.pictitle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picfooter)).BeginInit();
        this.SuspendLayout();
        // 
        // pictitle
        // 
        this.pictitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
        this.pictitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.pictitle.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.pictitle.Location = new System.Drawing.Point(0, 0);
        this.pictitle.Name = StringTable.GetString82();
        this.pictitle.Size = new System.Drawing.Size(914, 30);
        this.pictitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictitle.TabIndex = 10;
        this.pictitle.TabStop = false;
        // 
        // btExit
        // 
        this.btExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btExit.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btExit.ForeColor = System.Drawing.Color.Black;
        this.btExit.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.btExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btExit.Location = new System.Drawing.Point(834, 345);
        this.btExit.Name = StringTable.GetString173();
        this.btExit.Size = new System.Drawing.Size(75, 23);
        this.btExit.TabIndex = 5;
        this.btExit.Text = StringTable.GetString174();
        this.btExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.btExit.UseVisualStyleBackColor = true;
        this.btExit.Click += new System.EventHandler(this.btExit_Click);
        // 
        // picfooter
        // 
        this.picfooter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.picfooter.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString167())));
        this.picfooter.InitialImage = null;
        this.picfooter.Location = new System.Drawing.Point(573, 318);
        this.picfooter.Name = StringTable.GetString168();
        this.picfooter.Size = new System.Drawing.Size(162, 50);
        this.picfooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.picfooter.TabIndex = 58;
        this.picfooter.TabStop = false;
        // 
        // btReadFv
        // 
        this.btReadFv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btReadFv.Location = new System.Drawing.Point(5, 318);
        this.btReadFv.Name = StringTable.LookupString3703();
        this.btReadFv.Size = new System.Drawing.Size(222, 23);
        this.btReadFv.TabIndex = 0;
        this.btReadFv.Text = StringTable.LookupString3704();
        this.toolTip1.SetToolTip(this.btReadFv, StringTable.LookupString3705());
        this.btReadFv.UseVisualStyleBackColor = true;
        this.btReadFv.Click += new System.EventHandler(this.btReadFv_Click);
        // 
        // btUpload
        // 
        this.btUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btUpload.Location = new System.Drawing.Point(233, 345);
        this.btUpload.Name = StringTable.LookupString3706();
        this.btUpload.Size = new System.Drawing.Size(222, 23);
        this.btUpload.TabIndex = 4;
        this.btUpload.Text = StringTable.LookupString3707();
        this.toolTip1.SetToolTip(this.btUpload, StringTable.LookupString3708());
        this.btUpload.UseVisualStyleBackColor = true;
        this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
        // 
        // btDeleteSelectedFv
        // 
        this.btDeleteSelectedFv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btDeleteSelectedFv.Location = new System.Drawing.Point(233, 318);
        this.btDeleteSelectedFv.Name = StringTable.LookupString3700();
        this.btDeleteSelectedFv.Size = new System.Drawing.Size(222, 23);
        this.btDeleteSelectedFv.TabIndex = 1;
        this.btDeleteSelectedFv.Text = StringTable.LookupString3701();
        this.toolTip1.SetToolTip(this.btDeleteSelectedFv, StringTable.LookupString3702());
        this.btDeleteSelectedFv.UseVisualStyleBackColor = true;
        this.btDeleteSelectedFv.Click += new System.EventHandler(this.btDeleteSelectedFv_Click);
        // 
        // lvClientFV
        // 
        this.lvClientFV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
        this.lvClientFV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.col_is_selected,
        this.col_pin2,
        this.col_uid,
        this.col_finger_id,
        this.col_fv_id_index,
        this.col_duress_flag,
        this.col_size,
        this.col_fv_template});
        this.lvClientFV.FullRowSelect = true;
        this.lvClientFV.GridLines = true;
        this.lvClientFV.Location = new System.Drawing.Point(5, 30);
        this.lvClientFV.Name = StringTable.LookupString3709();
        this.lvClientFV.Size = new System.Drawing.Size(904, 282);
        this.lvClientFV.TabIndex = 10;
        this.lvClientFV.UseCompatibleStateImageBehavior = false;
        this.lvClientFV.View = System.Windows.Forms.View.Details;
        this.lvClientFV.SelectedIndexChanged += new System.EventHandler(this.lvClientFV_SelectedIndexChanged);
        this.lvClientFV.MouseLeave += new System.EventHandler(this.lvClientFV_MouseLeave);
        this.lvClientFV.MouseHover += new System.EventHandler(this.lvClientFV_MouseHover);
        // 
        // col_is_selected
        // 
        this.col_is_selected.Text = "";
        this.col_is_selected.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_is_selected.Width = 0;
        // 
        // col_pin2
        // 
        this.col_pin2.Text = "Pin2 (User ID)";
        this.col_pin2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_pin2.Width = 82;
        // 
        // col_uid
        // 
        this.col_uid.Text = "UID";
        this.col_uid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_uid.Width = 42;
        // 
        // col_finger_id
        // 
        this.col_finger_id.Text = "Finger ID";
        this.col_finger_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_finger_id.Width = 58;
        // 
        // col_fv_id_index
        // 
        this.col_fv_id_index.Text = "Finger Vein ID Index";
        this.col_fv_id_index.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_fv_id_index.Width = 112;
        // 
        // col_duress_flag
        // 
        this.col_duress_flag.Text = "Duress";
        this.col_duress_flag.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_duress_flag.Width = 52;
        // 
        // col_size
        // 
        this.col_size.Text = "Size";
        this.col_size.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.col_size.Width = 52;
        // 
        // col_fv_template
        // 
        this.col_fv_template.Text = "Finger Vain Template";
        this.col_fv_template.Width = 474;
        // 
        // btGetRecordCount
        // 
        this.btGetRecordCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btGetRecordCount.Location = new System.Drawing.Point(5, 345);
        this.btGetRecordCount.Name = "btGetRecordCount";
        this.btGetRecordCount.Size = new System.Drawing.Size(222, 23);
        this.btGetRecordCount.TabIndex = 3;
        this.btGetRecordCount.Text = "Get Vein Templates Record Count";
        this.toolTip1.SetToolTip(this.btGetRecordCount, "GetDeviceDataCount(IntPtr h, \"" + "fvtemplate" + "\", \"*\", \"\")");
        this.btGetRecordCount.UseVisualStyleBackColor = true;
        this.btGetRecordCount.Click += new System.EventHandler(this.btGetRecordCount_Click);
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = "Function:";
        // 
        // VeinUserForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(914, 374);
        this.Controls.Add(this.btGetRecordCount);
        this.Controls.Add(this.picfooter);
        this.Controls.Add(this.btDeleteSelectedFv);
        this.Controls.Add(this.btReadFv);
        this.Controls.Add(this.btUpload);
        this.Controls.Add(this.lvClientFV);
        this.Controls.Add(this.btExit);
        this.Controls.Add(this.pictitle);
        this.ForeColor = System.Drawing.Color.Black;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.Name = StringTable.LookupString3698();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.LookupString3699();
        ((System.ComponentModel.ISupportInitialize)(this.pictitle)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picfooter)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.PictureBox pictitle;
    private System.Windows.Forms.Button btExit;
    private System.Windows.Forms.PictureBox picfooter;
    private System.Windows.Forms.Button btDeleteSelectedFv;
    private System.Windows.Forms.Button btReadFv;
    private System.Windows.Forms.Button btUpload;
    private System.Windows.Forms.ListView lvClientFV;
    private System.Windows.Forms.ColumnHeader col_uid;
    private System.Windows.Forms.ColumnHeader col_pin2;
    private System.Windows.Forms.ColumnHeader col_finger_id;
    private System.Windows.Forms.ColumnHeader col_fv_id_index;
    private System.Windows.Forms.ColumnHeader col_duress_flag;
    private System.Windows.Forms.ColumnHeader col_size;
    private System.Windows.Forms.ColumnHeader col_fv_template;
    private System.Windows.Forms.Button btGetRecordCount;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.ColumnHeader col_is_selected;
}
