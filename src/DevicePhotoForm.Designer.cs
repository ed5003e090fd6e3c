using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

	public sealed partial class DevicePhotoForm : Form
	{
		
		
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}

		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevicePhotoForm));
            this.pctFooter = new System.Windows.Forms.PictureBox();
            this.grpThemes = new System.Windows.Forms.GroupBox();
            this.cmdPhotosFileLocalPath = new System.Windows.Forms.Button();
            this.lblPhotosFileNameLocalPath = new System.Windows.Forms.Label();
            this.txtPhotosFileNameLocalPath = new System.Windows.Forms.TextBox();
            this.lblDevicePhoto = new System.Windows.Forms.Label();
            this.txtDevicePhoto = new System.Windows.Forms.TextBox();
            this.lblThemesDescription = new System.Windows.Forms.Label();
            this.picDevicePhoto = new System.Windows.Forms.PictureBox();
            this.cmdPhotosDeviceUpload = new System.Windows.Forms.Button();
            this.cmdPhotosDeviceDownload = new System.Windows.Forms.Button();
            this.cmdThemeDownload = new System.Windows.Forms.Button();
            this.cmdPhotosDeviceDelete = new System.Windows.Forms.Button();
            this.grpPictures = new System.Windows.Forms.GroupBox();
            this.lblPictureDescription = new System.Windows.Forms.Label();
            this.lblThemesFileName = new System.Windows.Forms.Label();
            this.cmdThemeFileLocalPath = new System.Windows.Forms.Button();
            this.txtThemeFileNameLocalPath = new System.Windows.Forms.TextBox();
            this.lblPhotosFileName = new System.Windows.Forms.Label();
            this.cmdPictureFileLocalPath = new System.Windows.Forms.Button();
            this.txtPictureFileNameLocalPath = new System.Windows.Forms.TextBox();
            this.lblPictureFileName = new System.Windows.Forms.Label();
            this.txtPictureFileName = new System.Windows.Forms.TextBox();
            this.lblPicturesInfo = new System.Windows.Forms.Label();
            this.lblPhotosDescription = new System.Windows.Forms.Label();
            this.picPicture = new System.Windows.Forms.PictureBox();
            this.cmdPictureUpload = new System.Windows.Forms.Button();
            this.cmdPictureDownload = new System.Windows.Forms.Button();
            this.cmdPictureDelete = new System.Windows.Forms.Button();
            this.cmdWallpaperUpload = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pctFooter)).BeginInit();
            this.grpThemes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevicePhoto)).BeginInit();
            this.grpPictures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // pctFooter
            // 
            this.pctFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pctFooter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pctFooter.BackgroundImage")));
            this.pctFooter.Image = ((System.Drawing.Image)(resources.GetObject("pctFooter.Image")));
            this.pctFooter.Location = new System.Drawing.Point(0, 0);
            this.pctFooter.Name = "pctFooter";
            this.pctFooter.Size = new System.Drawing.Size(688, 30);
            this.pctFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctFooter.TabIndex = 93;
            this.pctFooter.TabStop = false;
            // 
            // grpThemes
            // 
            this.grpThemes.Controls.Add(this.cmdPhotosFileLocalPath);
            this.grpThemes.Controls.Add(this.lblPhotosFileNameLocalPath);
            this.grpThemes.Controls.Add(this.txtPhotosFileNameLocalPath);
            this.grpThemes.Controls.Add(this.lblDevicePhoto);
            this.grpThemes.Controls.Add(this.txtDevicePhoto);
            this.grpThemes.Controls.Add(this.lblThemesDescription);
            this.grpThemes.Controls.Add(this.picDevicePhoto);
            this.grpThemes.Controls.Add(this.cmdPhotosDeviceUpload);
            this.grpThemes.Controls.Add(this.cmdPhotosDeviceDownload);
            this.grpThemes.Controls.Add(this.cmdThemeDownload);
            this.grpThemes.Controls.Add(this.cmdPhotosDeviceDelete);
            this.grpThemes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpThemes.Location = new System.Drawing.Point(4, 507);
            this.grpThemes.Name = "grpThemes";
            this.grpThemes.Size = new System.Drawing.Size(680, 158);
            this.grpThemes.TabIndex = 94;
            this.grpThemes.TabStop = false;
            this.grpThemes.Text = "Wallpaper FrameBox ";
            // 
            // cmdPhotosFileLocalPath
            // 
            this.cmdPhotosFileLocalPath.ForeColor = System.Drawing.Color.DarkCyan;
            this.cmdPhotosFileLocalPath.Location = new System.Drawing.Point(6, 129);
            this.cmdPhotosFileLocalPath.Name = "cmdPhotosFileLocalPath";
            this.cmdPhotosFileLocalPath.Size = new System.Drawing.Size(55, 23);
            this.cmdPhotosFileLocalPath.TabIndex = 11;
            this.cmdPhotosFileLocalPath.Text = "Files";
            this.cmdPhotosFileLocalPath.UseVisualStyleBackColor = true;
            this.cmdPhotosFileLocalPath.Click += new System.EventHandler(this.cmdPhotosFileLocalPath_Click);
            // 
            // lblPhotosFileNameLocalPath
            // 
            this.lblPhotosFileNameLocalPath.AutoSize = true;
            this.lblPhotosFileNameLocalPath.Location = new System.Drawing.Point(7, 87);
            this.lblPhotosFileNameLocalPath.Name = "lblPhotosFileNameLocalPath";
            this.lblPhotosFileNameLocalPath.Size = new System.Drawing.Size(164, 13);
            this.lblPhotosFileNameLocalPath.TabIndex = 43;
            this.lblPhotosFileNameLocalPath.Text = "User Photo File Name Local Path:";
            // 
            // txtPhotosFileNameLocalPath
            // 
            this.txtPhotosFileNameLocalPath.Location = new System.Drawing.Point(6, 103);
            this.txtPhotosFileNameLocalPath.Name = "txtPhotosFileNameLocalPath";
            this.txtPhotosFileNameLocalPath.ReadOnly = true;
            this.txtPhotosFileNameLocalPath.Size = new System.Drawing.Size(562, 20);
            this.txtPhotosFileNameLocalPath.TabIndex = 42;
            // 
            // lblDevicePhoto
            // 
            this.lblDevicePhoto.AutoSize = true;
            this.lblDevicePhoto.Location = new System.Drawing.Point(12, 17);
            this.lblDevicePhoto.Name = "lblDevicePhoto";
            this.lblDevicePhoto.Size = new System.Drawing.Size(306, 13);
            this.lblDevicePhoto.TabIndex = 39;
            this.lblDevicePhoto.Text = "User Photo File Name (*.jpg):";
            // 
            // txtDevicePhoto
            // 
            this.txtDevicePhoto.Location = new System.Drawing.Point(11, 33);
            this.txtDevicePhoto.Name = "txtDevicePhoto";
            this.txtDevicePhoto.Size = new System.Drawing.Size(140, 20);
            this.txtDevicePhoto.TabIndex = 7;
            this.txtDevicePhoto.Text = "1.jpg";
            // 
            // lblThemesDescription
            // 
            this.lblThemesDescription.AutoSize = true;
            this.lblThemesDescription.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblThemesDescription.Location = new System.Drawing.Point(157, 36);
            this.lblThemesDescription.Name = "lblThemesDescription";
            this.lblThemesDescription.Size = new System.Drawing.Size(516, 13);
            this.lblThemesDescription.TabIndex = 33;
            this.lblThemesDescription.Text = "Download and Upload or Delete User Pictures from the Devices to the PC";
            // 
            // picDevicePhoto  
            // 
            this.picDevicePhoto.BackColor = System.Drawing.Color.Honeydew;
            this.picDevicePhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDevicePhoto.Location = new System.Drawing.Point(574, 52);
            this.picDevicePhoto.Name = "picDevicePhoto";
            this.picDevicePhoto.Size = new System.Drawing.Size(100, 100);
            this.picDevicePhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDevicePhoto.TabIndex = 20;
            this.picDevicePhoto.TabStop = false;
            // 
            // cmdPhotosDeviceUpload
            // 
            this.cmdPhotosDeviceUpload.Location = new System.Drawing.Point(67, 129);
            this.cmdPhotosDeviceUpload.Name = "cmdPhotosDeviceUpload";
            this.cmdPhotosDeviceUpload.Size = new System.Drawing.Size(140, 23);
            this.cmdPhotosDeviceUpload.TabIndex = 12;
            this.cmdPhotosDeviceUpload.Text = "Upload User Picture";
            this.ToolTip1.SetToolTip(this.cmdPhotosDeviceUpload, "Uploading User Picture to Device");
            this.cmdPhotosDeviceUpload.UseVisualStyleBackColor = true;
            this.cmdPhotosDeviceUpload.Click += new System.EventHandler(this.cmdPhotosDeviceUpload_Click);
            // 
            // cmdPhotosDeviceDownload
            // 
            this.cmdPhotosDeviceDownload.Location = new System.Drawing.Point(11, 61);
            this.cmdPhotosDeviceDownload.Name = "cmdPhotosDeviceDownload";
            this.cmdPhotosDeviceDownload.Size = new System.Drawing.Size(140, 23);
            this.cmdPhotosDeviceDownload.TabIndex = 8;
            this.cmdPhotosDeviceDownload.Text = "Download";
            this.ToolTip1.SetToolTip(this.cmdPhotosDeviceDownload, "Download the User Picture");
            this.cmdPhotosDeviceDownload.UseVisualStyleBackColor = true;
            this.cmdPhotosDeviceDownload.Click += new System.EventHandler(this.cmdPhotosDeviceDownload_Click);
            // 
            // cmdThemeDownload
            // 
            this.cmdThemeDownload.Location = new System.Drawing.Point(158, 61);
            this.cmdThemeDownload.Name = "cmdThemeDownload";
            this.cmdThemeDownload.Size = new System.Drawing.Size(140, 23);
            this.cmdThemeDownload.TabIndex = 9;
            this.cmdThemeDownload.Text = "Download Wallpaper";
            this.ToolTip1.SetToolTip(this.cmdThemeDownload, "Download an Wallpaper Theme from the Device to the PC");
            this.cmdThemeDownload.UseVisualStyleBackColor = true;
            this.cmdThemeDownload.Click += new System.EventHandler(this.cmdPhotosDownload_Click);
            // 
            // cmdPhotosDeviceDelete
            // 
            this.cmdPhotosDeviceDelete.Location = new System.Drawing.Point(304, 61);
            this.cmdPhotosDeviceDelete.Name = "cmdPhotosDeviceDelete";
            this.cmdPhotosDeviceDelete.Size = new System.Drawing.Size(140, 23);
            this.cmdPhotosDeviceDelete.TabIndex = 10;
            this.cmdPhotosDeviceDelete.Text = "Delete";
            this.ToolTip1.SetToolTip(this.cmdPhotosDeviceDelete, "Delete User Photo on Device");
            this.cmdPhotosDeviceDelete.UseVisualStyleBackColor = true;
            this.cmdPhotosDeviceDelete.Click += new System.EventHandler(this.cmdPhotosDeviceDelete_Click);
            // 
            // grpPictures
            // 
            this.grpPictures.Controls.Add(this.lblPictureDescription);
            this.grpPictures.Controls.Add(this.lblThemesFileName);
            this.grpPictures.Controls.Add(this.cmdThemeFileLocalPath);
            this.grpPictures.Controls.Add(this.txtThemeFileNameLocalPath);
            this.grpPictures.Controls.Add(this.lblPhotosFileName);
            this.grpPictures.Controls.Add(this.cmdPictureFileLocalPath);
            this.grpPictures.Controls.Add(this.txtPictureFileNameLocalPath);
            this.grpPictures.Controls.Add(this.lblPictureFileName);
            this.grpPictures.Controls.Add(this.txtPictureFileName);
            this.grpPictures.Controls.Add(this.lblPicturesInfo);
            this.grpPictures.Controls.Add(this.lblPhotosDescription);
            this.grpPictures.Controls.Add(this.picPicture);
            this.grpPictures.Controls.Add(this.cmdPictureUpload);
            this.grpPictures.Controls.Add(this.cmdPictureDownload);
            this.grpPictures.Controls.Add(this.cmdPictureDelete);
            this.grpPictures.Controls.Add(this.cmdWallpaperUpload);
            this.grpPictures.Location = new System.Drawing.Point(4, 33);
            this.grpPictures.Name = "grpPictures";
            this.grpPictures.Size = new System.Drawing.Size(680, 468);
            this.grpPictures.TabIndex = 95;
            this.grpPictures.TabStop = false;
            this.grpPictures.Text = "Pictures";
            // 
            // lblPictureDescription
            // 
            this.lblPictureDescription.AutoSize = true;
            this.lblPictureDescription.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblPictureDescription.Location = new System.Drawing.Point(222, 64);
            this.lblPictureDescription.Name = "lblPictureDescription";
            this.lblPictureDescription.Size = new System.Drawing.Size(444, 13);
            this.lblPictureDescription.TabIndex = 45;
            this.lblPictureDescription.Text = "Download and Upload or Delete Picture Files from the Devices to the PC";
            // 
            // lblThemesFileName
            // 
            this.lblThemesFileName.AutoSize = true;
            this.lblThemesFileName.Location = new System.Drawing.Point(16, 17);
            this.lblThemesFileName.Name = "lblThemesFileName";
            this.lblThemesFileName.Size = new System.Drawing.Size(159, 13);
            this.lblThemesFileName.TabIndex = 44;
            this.lblThemesFileName.Text = "Filename :";
            // 
            // cmdThemeFileLocalPath
            // 
            this.cmdThemeFileLocalPath.ForeColor = System.Drawing.Color.DarkCyan;
            this.cmdThemeFileLocalPath.Location = new System.Drawing.Point(15, 59);
            this.cmdThemeFileLocalPath.Name = "cmdThemeFileLocalPath";
            this.cmdThemeFileLocalPath.Size = new System.Drawing.Size(55, 23);
            this.cmdThemeFileLocalPath.TabIndex = 0;
            this.cmdThemeFileLocalPath.Text = "Files";
            this.cmdThemeFileLocalPath.UseVisualStyleBackColor = true;
            this.cmdThemeFileLocalPath.Click += new System.EventHandler(this.cmdThemeFileLocalPath_Click);
            // 
            // txtThemeFileNameLocalPath
            // 
            this.txtThemeFileNameLocalPath.Location = new System.Drawing.Point(15, 33);
            this.txtThemeFileNameLocalPath.Name = "txtThemeFileNameLocalPath";
            this.txtThemeFileNameLocalPath.ReadOnly = true;
            this.txtThemeFileNameLocalPath.Size = new System.Drawing.Size(659, 20);
            this.txtThemeFileNameLocalPath.TabIndex = 42;
            // 
            // lblPhotosFileName 
            // 
            this.lblPhotosFileName.AutoSize = true;
            this.lblPhotosFileName.Location = new System.Drawing.Point(16, 94);
            this.lblPhotosFileName.Name = "lblPhotosFileName";
            this.lblPhotosFileName.Size = new System.Drawing.Size(144, 13);
            this.lblPhotosFileName.TabIndex = 41;
            this.lblPhotosFileName.Text = "Picture File Name (*.jpg):";
            // 
            // cmdPictureFileLocalPath
            // 
            this.cmdPictureFileLocalPath.ForeColor = System.Drawing.Color.DarkCyan;
            this.cmdPictureFileLocalPath.Location = new System.Drawing.Point(15, 136);
            this.cmdPictureFileLocalPath.Name = "cmdPictureFileLocalPath";
            this.cmdPictureFileLocalPath.Size = new System.Drawing.Size(55, 23);
            this.cmdPictureFileLocalPath.TabIndex = 2;
            this.cmdPictureFileLocalPath.Text = "Files";
            this.cmdPictureFileLocalPath.UseVisualStyleBackColor = true;
            this.cmdPictureFileLocalPath.Click += new System.EventHandler(this.cmdPictureFileLocalPath_Click);
            // 
            // txtPictureFileNameLocalPath
            // 
            this.txtPictureFileNameLocalPath.Location = new System.Drawing.Point(15, 110);
            this.txtPictureFileNameLocalPath.Name = "txtPictureFileNameLocalPath";
            this.txtPictureFileNameLocalPath.ReadOnly = true;
            this.txtPictureFileNameLocalPath.Size = new System.Drawing.Size(659, 20);
            this.txtPictureFileNameLocalPath.TabIndex = 2;
            // 
            // lblPictureFileName
            // 
            this.lblPictureFileName.AutoSize = true;
            this.lblPictureFileName.Location = new System.Drawing.Point(16, 192);
            this.lblPictureFileName.Name = "lblPictureFileName";
            this.lblPictureFileName.Size = new System.Drawing.Size(286, 13);
            this.lblPictureFileName.TabIndex = 37;
            this.lblPictureFileName.Text = "Picture File Name (*.jpg):";
            // 
            // txtPictureFileName 
            // 
            this.txtPictureFileName.Location = new System.Drawing.Point(15, 208);
            this.txtPictureFileName.Name = "txtPictureFileName";
            this.txtPictureFileName.Size = new System.Drawing.Size(333, 20);
            this.txtPictureFileName.TabIndex = 4;
            this.txtPictureFileName.Text = "User3.jpg";
            // 
            // lblPicturesInfo
            // 
            this.lblPicturesInfo.AutoSize = true;
            this.lblPicturesInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblPicturesInfo.Location = new System.Drawing.Point(163, 94);
            this.lblPicturesInfo.Name = "lblPicturesInfo";
            this.lblPicturesInfo.Size = new System.Drawing.Size(511, 13);
            this.lblPicturesInfo.TabIndex = 36;
            this.lblPicturesInfo.Text = "Download the PIN's Images or Wallpaper Themes from Device or Upload or Delete the" + 
    " Picture Files.";
            // 
            // lblPhotosDescription
            // 
            this.lblPhotosDescription.AutoSize = true;
            this.lblPhotosDescription.ForeColor = System.Drawing.Color.MidnightBlue;
            this.lblPhotosDescription.Location = new System.Drawing.Point(193, 17);
            this.lblPhotosDescription.Name = "lblPhotosDescription";
            this.lblPhotosDescription.Size = new System.Drawing.Size(343, 13);
            this.lblPhotosDescription.TabIndex = 35;
            this.lblPhotosDescription.Text = "Upload the Picture Files from your PC to the Device.";
            // 
            // picPicture 
            // 
            this.picPicture.BackColor = System.Drawing.Color.Honeydew;
            this.picPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPicture.Location = new System.Drawing.Point(354, 136);
            this.picPicture.Name = "picPicture";
            this.picPicture.Size = new System.Drawing.Size(320, 218);
            this.picPicture.TabIndex = 34;
            this.picPicture.TabStop = false;
            // 
            // cmdPictureUpload
            // 
            this.cmdPictureUpload.Location = new System.Drawing.Point(76, 136);
            this.cmdPictureUpload.Name = "cmdPictureUpload";
            this.cmdPictureUpload.Size = new System.Drawing.Size(140, 23);
            this.cmdPictureUpload.TabIndex = 3;
            this.cmdPictureUpload.Text = "Upload Picture";
            this.ToolTip1.SetToolTip(this.cmdPictureUpload, "Uploading the User Picture to Device");
            this.cmdPictureUpload.UseVisualStyleBackColor = true;
            this.cmdPictureUpload.Click += new System.EventHandler(this.cmdPictureUpload_Click);
            // 
            // cmdPictureDownload
            // 
            this.cmdPictureDownload.Location = new System.Drawing.Point(15, 234);
            this.cmdPictureDownload.Name = "cmdPictureDownload";
            this.cmdPictureDownload.Size = new System.Drawing.Size(140, 23);
            this.cmdPictureDownload.TabIndex = 5;
            this.cmdPictureDownload.Text = "Download";
            this.ToolTip1.SetToolTip(this.cmdPictureDownload, "Download the Picture");
            this.cmdPictureDownload.UseVisualStyleBackColor = true;
            this.cmdPictureDownload.Click += new System.EventHandler(this.cmdPictureDownload_Click);
            // 
            // cmdPictureDelete
            // 
            this.cmdPictureDelete.Location = new System.Drawing.Point(161, 234);
            this.cmdPictureDelete.Name = "cmdPictureDelete";
            this.cmdPictureDelete.Size = new System.Drawing.Size(140, 23);
            this.cmdPictureDelete.TabIndex = 6;
            this.cmdPictureDelete.Text = "Delete Picture";
            this.ToolTip1.SetToolTip(this.cmdPictureDelete, "Delete the Picture on Device");
            this.cmdPictureDelete.UseVisualStyleBackColor = true;
            this.cmdPictureDelete.Click += new System.EventHandler(this.cmdPictureDelete_Click);
            // 
            // cmdWallpaperUpload
            // 
            this.cmdWallpaperUpload.Location = new System.Drawing.Point(76, 59);
            this.cmdWallpaperUpload.Name = "cmdWallpaperUpload";
            this.cmdWallpaperUpload.Size = new System.Drawing.Size(140, 23);
            this.cmdWallpaperUpload.TabIndex = 1;
            this.cmdWallpaperUpload.Text = "Upload Picture";
            this.ToolTip1.SetToolTip(this.cmdWallpaperUpload, "Uploading the Wallpaper Image to Device");
            this.cmdWallpaperUpload.UseVisualStyleBackColor = true;
            this.cmdWallpaperUpload.Click += new System.EventHandler(this.cmdWallpaperUpload_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Image = ((System.Drawing.Image)(resources.GetObject("cmdClose.Image")));
            this.cmdClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClose.Location = new System.Drawing.Point(603, 671);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 13;
            this.cmdClose.Text = "Close";
            this.cmdClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // ToolTip1 
            // 
            this.ToolTip1.ToolTipTitle = "Info";
            // 
            // DevicePhotoForm 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 699);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.grpPictures);
            this.Controls.Add(this.grpThemes);
            this.Controls.Add(this.pctFooter);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DevicePhotoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload and Download Wallpaper Images";
            ((System.ComponentModel.ISupportInitialize)(this.pctFooter)).EndInit();
            this.grpThemes.ResumeLayout(false);
            this.grpThemes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevicePhoto)).EndInit();
            this.grpPictures.ResumeLayout(false);
            this.grpPictures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPicture)).EndInit();
            this.ResumeLayout(false);

		}
		private PictureBox pctFooter;
		private GroupBox grpThemes;
		private Label lblThemesDescription;
		private PictureBox picDevicePhoto;
		private Button cmdPhotosDeviceUpload;
		private Button cmdPhotosDeviceDownload;
		private Button cmdThemeDownload;
		private Button cmdPhotosDeviceDelete;
		private GroupBox grpPictures;
		private Label lblPicturesInfo;
		private Label lblPhotosDescription;
		private PictureBox picPicture;
		private Button cmdPictureUpload;
		private Button cmdPictureDownload;
		private Button cmdPictureDelete;
		private Button cmdWallpaperUpload;
		private Button cmdClose;
		private ToolTip ToolTip1;
		private Label lblPictureFileName;
		private TextBox txtPictureFileName;
		private Button cmdPictureFileLocalPath;
		private TextBox txtPictureFileNameLocalPath;
		private OpenFileDialog OpenFileDialog1;
		private Label lblPhotosFileName;
		private Label lblThemesFileName;
		private Button cmdThemeFileLocalPath;
		private TextBox txtThemeFileNameLocalPath;
		private Label lblPhotosFileNameLocalPath;
		private TextBox txtPhotosFileNameLocalPath;
		private Label lblDevicePhoto;
		private TextBox txtDevicePhoto;
		private Button cmdPhotosFileLocalPath;
		private Label lblPictureDescription;
	}
