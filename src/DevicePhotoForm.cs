/*
 * Moves image files between local folders and a connected device: screen pictures, wallpapers and
 * user photos. Each device button handler follows the same path: check ConnectionForm's last
 * connect status, validate the input text or the image size, show the wait cursor, call one of two
 * device objects chosen by GetSdkKind, and report success or the GetLastError code through
 * MessageDialog. The Files buttons only fill read-only path boxes that the upload handlers read,
 * so a file must be picked before its upload can run. Downloads go under f_appPath, which the
 * constructor sets before the designer controls are built and animated.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

	public sealed partial class DevicePhotoForm : Form
	{

    /// <summary>
    /// Base folder for downloaded files, set once in the constructor and never changed; the
    /// download handlers append "Wallpapers\\" or "UserPics\\" to it directly.
    /// </summary>
    private string f_appPath;


    /// <summary>
    /// The order matters: f_appPath is computed first, and InitializeAnimation must run after
    /// InitializeComponent because it hides and animates grpPictures, grpThemes and pctFooter,
    /// which are null until the designer code creates them.
    /// </summary>
    public DevicePhotoForm() {

        // Path.GetDirectoryName returns the executable folder without a trailing separator, and
        // the handlers add their subfolder names with no leading one, so the text appended here
        // from StringTable is what sits between them.
        f_appPath = string.Concat(Path.GetDirectoryName(Application.ExecutablePath), StringTable.GetString1957());

        // This call is required by the designer.
        InitializeComponent();

        // Add any initialization after the InitializeComponent() call.
        InitializeAnimation();

  }


    /// <summary>
    /// Downloads the device picture named in txtPictureFileName into the Wallpapers folder under
    /// f_appPath, then previews it in picPicture at the image's own size. Both branches do the same
    /// work: GetSdkKind returning "C++" selects the object from GetSerialDevice, and any other
    /// value selects the one from GetNetDevice.
    /// </summary>
    private void cmdPictureDownload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdPictureDownload_Click
        // **************************************************************************************

        string my_fileName;
        // Stays 0 unless GetLastError overwrites it on a failed call.
        int idwErrorCode = 0;

        // Every device handler starts with this check, so nothing is sent when ConnectionForm's
        // last connect attempt did not succeed; this and the name check return before the wait
        // cursor is set, so neither needs a cursor reset.
        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        // Trim makes a name of only spaces count as empty; the same trimmed text is used below as
        // both the device file name and the local file name.
        if (txtPictureFileName.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'Picture File Name' first!", "Alert");
            return;
        }

        // Clears the preview and restores the default 320 x 218 box first, because an earlier
        // success may have resized picPicture to another image's dimensions.
        picPicture.Image = null;
        picPicture.Size = new Size(320, 218);

        idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;

        // The folder path ends with a backslash so the picture name can be appended directly; with
        // the default text "User3.jpg" the file is read back from f_appPath +
        // "Wallpapers\\User3.jpg".
        my_fileName = f_appPath + "Wallpapers\\";
        // CreateDirectory also creates missing parent folders and does nothing when the folder
        // already exists, so the download has a target folder on the first run and on later ones.
        Directory.CreateDirectory(my_fileName);

        if ((ConnectionForm.GetSdkKind() == "C++")) {

            System.Drawing.Bitmap my_Bitmap;

            // The device call receives the local folder, and on success the code expects the file
            // at that folder plus the same trimmed name, which it reads back for the preview.
            if (ConnectionForm.GetSerialDevice().DownloadPicture(ConnectionForm.GetLastMachineNumber(), txtPictureFileName.Text.Trim(), my_fileName)) {
                // The file is read by the managed file calls, which map its backslashes as they
                // did for the download; GDI+ would take the path as it is.
                my_Bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(my_fileName + txtPictureFileName.Text.Trim())));
                // new Bitmap(Image) draws a separate copy, so the preview no longer depends on the
                // memory stream or on my_Bitmap, which is disposed after the success message.
                picPicture.Image = new Bitmap(my_Bitmap);
                // The box takes the downloaded image's own width and height; a 480 x 240 file
                // gives a 480 x 240 box, which the next operation resets to 320 x 218.
                picPicture.Size = new Size(my_Bitmap.Width, my_Bitmap.Height);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "DownloadPicture. Picture Name: " + txtPictureFileName.Text.Trim() +
                                       "\n\nPicture saved in the path '" + my_fileName + txtPictureFileName.Text.Trim() + "'", "Success");
                my_Bitmap.Dispose();
            }
            else {
                picPicture.Image = null;
                picPicture.Size = new Size(320, 218);
                // GetLastError fills idwErrorCode by reference; the message shows that code
                // followed by the text GetAltErrorText returns for it.
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." +
                                       ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }

        }
        else {

            // Same download and preview flow as the C++ branch, against the object from
            // GetNetDevice.
            if (ConnectionForm.GetNetDevice().DownloadPicture(ConnectionForm.GetLastMachineNumber(), txtPictureFileName.Text.Trim(), my_fileName)) {
                System.Drawing.Bitmap my_Bitmap1 = new Bitmap(new MemoryStream(File.ReadAllBytes(my_fileName + txtPictureFileName.Text.Trim())));
                picPicture.Image = new Bitmap(my_Bitmap1);
                picPicture.Size = new Size(my_Bitmap1.Width, my_Bitmap1.Height);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "DownloadPicture. Picture Name: " + txtPictureFileName.Text.Trim() +
                                       "\n\nPicture saved in the path '" + my_fileName + txtPictureFileName.Text.Trim() + "'", "Success");
                my_Bitmap1.Dispose();
            }
            else {
                picPicture.Image = null;
                picPicture.Size = new Size(320, 218);
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." +
                                       ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        // Reset again after the branches so every path that gets this far ends with the default
        // cursor, whichever branch ran.
        this.Cursor = Cursors.Default;

    }  // cmdPictureDownload_Click



    /// <summary>
    /// Lets the user choose a local picture; only an OK result copies the chosen full path into the
    /// read-only txtPictureFileNameLocalPath that cmdPictureUpload_Click reads, so Cancel keeps the
    /// earlier choice.
    /// </summary>
    private void cmdPictureFileLocalPath_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdPictureFileLocalPath_Click
        // **************************************************************************************

        this.Cursor = Cursors.WaitCursor;
        // The suggested file name shown in the dialog comes from StringTable.
        OpenFileDialog1.FileName = StringTable.GetString1958();
        // Two filter entries: jpg files first, so they are listed by default, then all files.
        OpenFileDialog1.Filter = "JPG files (*.jpg)|*.jpg|All files (*.*)|*.*";
        // The start folder is built from the executable folder plus "\Wallpapers" here, not from
        // f_appPath.
        OpenFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + @"\Wallpapers";
        // RestoreDirectory puts the process's current directory back after the dialog closes, so
        // browsing does not change how relative paths resolve elsewhere.
        OpenFileDialog1.RestoreDirectory = true;

        if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            txtPictureFileNameLocalPath.Text = OpenFileDialog1.FileName;
        }

        this.Cursor = Cursors.Default;

  }  // cmdPictureFileLocalPath_Click



    /// <summary>
    /// Uploads the chosen local picture to the device after an exact size check, then previews it
    /// and asks whether to restart the device.
    /// </summary>
    private void cmdPictureUpload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdPictureUpload_Click
        // **************************************************************************************

        int my_idwOption;
        System.Drawing.Bitmap my_Bitmap;
        int idwErrorCode;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (txtPictureFileNameLocalPath.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'Picture File Name Local Path' first!", "Alert");
            return;
        }

        picPicture.Image = null;
        picPicture.Size = new Size(320, 218);

        // The file is opened only to read its dimensions and is disposed on each outcome of the
        // check, so it is not held open while it is uploaded.
        my_Bitmap = new Bitmap(txtPictureFileNameLocalPath.Text.Trim());
        // Only two exact sizes pass: 320 x 218 or 240 x 320. A 320 x 240 image fails both tests
        // and returns before the device is contacted, and so does a smaller one such as 100 x 100.
        if ((my_Bitmap.Width == 320) && (my_Bitmap.Height == 218)) {
            //  size of picture must be 320 x 218
            my_Bitmap.Dispose();
        }
        else {
          if ((my_Bitmap.Width == 240) && (my_Bitmap.Height == 320)) {
                //  or 240 x 320 
                my_Bitmap.Dispose();
            }
            else {
                my_Bitmap.Dispose();
                MessageDialog.ShowMessageBox("Wrong Image Size", "The Picture Image size must be 320 x 218 or 240 x 320 pixels.", "Alert");
                return;
            }
        }

        idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;

        if ((ConnectionForm.GetSdkKind() == "C++")) {
            // The third argument is the bare file name cut after the last backslash:
            // "D:\img\logo.jpg" gives "logo.jpg"; with no backslash LastIndexOf returns -1, so the
            // start index is 0 and the whole text is used.
            if (ConnectionForm.GetSerialDevice().UploadPicture(ConnectionForm.GetLastMachineNumber(), txtPictureFileNameLocalPath.Text.Trim(), txtPictureFileNameLocalPath.Text.Trim().Substring(txtPictureFileNameLocalPath.Text.Trim().LastIndexOf("\\") + 1))) {
                // The file is reopened after the upload for the preview; the copy goes into
                // picPicture and the original is disposed after the message, which releases the
                // file.
                my_Bitmap = new Bitmap(txtPictureFileNameLocalPath.Text.Trim());
                picPicture.Image = new Bitmap(my_Bitmap);
                picPicture.Size = new Size(my_Bitmap.Width, my_Bitmap.Height);
                this.Cursor = Cursors.Default;
                my_idwOption = MessageDialog.ShowMessageBox("Success", "Upload Picture Successfully to Device!" +
                                                      "\n\nYou must restart Device to changes take effect on the Device Main Screen.\n\nDo you want to Restart Device now ?", "Ask_No");
                my_Bitmap.Dispose();
                // Only a result of 0 from the "Ask_No" dialog restarts the device; any other
                // result leaves it running.
                if ((my_idwOption == 0)) {
                    ConnectionForm.GetSerialDevice().RestartDevice(ConnectionForm.GetLastMachineNumber());
                }
            }
            else {
                picPicture.Image = null;
                picPicture.Size = new Size(320, 218);
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                // A failed upload whose error code is still 0 shows the "No Data" alert instead of
                // an error code.
                if (idwErrorCode != 0) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns!", "Alert");
                }
            }

        }
        else {
          // Same upload, preview and restart flow against the object from GetNetDevice.
          if (ConnectionForm.GetNetDevice().UploadPicture(ConnectionForm.GetLastMachineNumber(), txtPictureFileNameLocalPath.Text.Trim(), txtPictureFileNameLocalPath.Text.Trim().Substring(txtPictureFileNameLocalPath.Text.Trim().LastIndexOf("\\") + 1))) {
               my_Bitmap = new Bitmap(txtPictureFileNameLocalPath.Text.Trim());
                picPicture.Image = new Bitmap(my_Bitmap);
                picPicture.Size = new Size(my_Bitmap.Width, my_Bitmap.Height);
                this.Cursor = Cursors.Default;
                my_idwOption = MessageDialog.ShowMessageBox("Success", "Upload Picture Successfully to Device!" + 
                                                      "\n\nYou must restart Device to changes take effect on the Device Main Screen.\n\nDo you want to Restart Device now ?", "Ask_No");
                my_Bitmap.Dispose();
                if ((my_idwOption == 0)) {
                    ConnectionForm.GetNetDevice().RestartDevice(ConnectionForm.GetLastMachineNumber());
                }
            }
            else {
                picPicture.Image = null;
                picPicture.Size = new Size(320, 218);
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                if (idwErrorCode != 0) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns!", "Alert");
                }
            }
        }

        this.Cursor = Cursors.Default;

    }  // cmdPictureUpload_Click



    /// <summary>
    /// Deletes the picture named in txtPictureFileName from the device; no local file is touched,
    /// only the preview is cleared.
    /// </summary>
    private void cmdPictureDelete_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdPictureDelete_Click
        // **************************************************************************************

        int idwErrorCode;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (this.txtPictureFileName.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'Picture File Name' first!", "Alert");
            return;
        }

        picPicture.Image = null;
        picPicture.Size = new Size(320, 218);

        idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;

        if ((ConnectionForm.GetSdkKind() == "C++")) {

            // The device call receives only the machine number and the trimmed name, with no local
            // path.
            if (ConnectionForm.GetSerialDevice().DeletePicture(ConnectionForm.GetLastMachineNumber(), this.txtPictureFileName.Text.Trim())) {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "Picture File '" + txtPictureFileName.Text.Trim() + "' Deleted Successfully in Device!", "Success");
            }
            else {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }

        }
        else {
          if (ConnectionForm.GetNetDevice().DeletePicture(ConnectionForm.GetLastMachineNumber(), this.txtPictureFileName.Text.Trim())) {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "Picture File '" + txtPictureFileName.Text.Trim() + "' Deleted Successfully in Device!", "Success");
            }
            else {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;

  }  // cmdPictureDelete_Click



    /// <summary>
    /// Picks the local wallpaper file, starting in the same Wallpapers folder as the picture
    /// picker; only OK copies the path into txtThemeFileNameLocalPath, which
    /// cmdWallpaperUpload_Click reads.
    /// </summary>
    private void cmdThemeFileLocalPath_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdThemeFileLocalPath_Click
        // **************************************************************************************

        this.Cursor = Cursors.WaitCursor;
        // The suggested name comes from a different StringTable entry than the picture picker's.
        OpenFileDialog1.FileName = StringTable.GetString1962();
        OpenFileDialog1.Filter = "JPG files (*.jpg)|*.jpg|All files (*.*)|*.*";
        OpenFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + @"\Wallpapers";
        OpenFileDialog1.RestoreDirectory = true;

        if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            txtThemeFileNameLocalPath.Text = OpenFileDialog1.FileName;
        }

        this.Cursor = Cursors.Default;

  }  // cmdThemeFileLocalPath_Click



    /// <summary>
    /// Uploads the chosen local wallpaper with UploadTheme after an exact size check; unlike the
    /// picture upload it shows no preview and offers no restart.
    /// </summary>
    private void cmdWallpaperUpload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdWallpaperUpload_Click
        // **************************************************************************************

        System.Drawing.Bitmap my_Bitmap;
        int idwErrorCode;
        int my_idwErrorCode;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (txtThemeFileNameLocalPath.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'Wallpaper File Name Local Path' first!", "Alert");
            return;
        }

        picPicture.Image = null;
        picPicture.Size = new Size(320, 218);

        my_Bitmap = new Bitmap(txtThemeFileNameLocalPath.Text.Trim());
        // Wallpaper image size must be 320 x 218 or 480 x 240 or 400 x 218
        if ((my_Bitmap.Width == 400) && (my_Bitmap.Height == 218)) {
            // OK
        }
        else {
            // Three exact sizes are accepted, tested in this order: 400 x 218, 320 x 218, then 480
            // x 240. Any other size, such as 640 x 480, disposes the bitmap and returns before the
            // device is contacted.
            if ((my_Bitmap.Width == 320) && (my_Bitmap.Height == 218)) {
                // OK
            }
            else {
                if ((my_Bitmap.Width == 480) && (my_Bitmap.Height == 240)) {
                    // OK
                }
                else {
                    my_Bitmap.Dispose();
                    MessageDialog.ShowMessageBox("Wrong Image Size", "The Wallpaper Image size must be 320 x 218 or 240 x 218 or 480 x 240 pixels.", "Alert");
                    return;
                }
            }
        }

        // Reached only by the three accepted sizes; disposing here closes the file before it is
        // sent.
        my_Bitmap.Dispose();

        this.Cursor = Cursors.WaitCursor;
        idwErrorCode = 0;

        if ((ConnectionForm.GetSdkKind() == "C++")) {

            // The device file name is cut after the last backslash, as in the picture upload.
            bool my_blnResult = ConnectionForm.GetSerialDevice().UploadTheme(ConnectionForm.GetLastMachineNumber(), this.txtThemeFileNameLocalPath.Text.Trim(), this.txtThemeFileNameLocalPath.Text.Trim().Substring(txtThemeFileNameLocalPath.Text.Trim().LastIndexOf("\\") + 1));

            if ((my_blnResult)) {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "Upload Wallpaper Theme Successfully to Device!", "Success");
            }
            else {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                my_idwErrorCode = MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }

        }
        else {
            if (ConnectionForm.GetNetDevice().UploadTheme(ConnectionForm.GetLastMachineNumber(), this.txtThemeFileNameLocalPath.Text.Trim(), txtThemeFileNameLocalPath.Text.Trim().Substring(txtThemeFileNameLocalPath.Text.Trim().LastIndexOf("\\") + 1))) {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "Upload Wallpaper Theme Successfully to Device!", "Success");
            }
            else {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                my_idwErrorCode = MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;

    }  // cmdWallpaperUpload_Click


    /// <summary>
    /// Wired to cmdThemeDownload's Click in the designer; fetches the device's user photos in one
    /// call into the UserPics folder under f_appPath and previews nothing.
    /// </summary>
    private void cmdPhotosDownload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // Download User Pictures of the Device
        // **************************************************************************************

        int idwErrorCode;
        string my_szSavePath;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        picDevicePhoto.Image = null;

        this.Cursor = Cursors.WaitCursor;

        idwErrorCode = 0;

        my_szSavePath = f_appPath + @"UserPics\";
        Directory.CreateDirectory(my_szSavePath);

        if ((ConnectionForm.GetSdkKind() == "C++")) {
            // The device is disabled before the bulk read and enabled again after both the success
            // and the failure branch, so a false result does not leave it disabled.
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetSerialDevice().GetAllUserPhoto(ConnectionForm.GetLastMachineNumber(), my_szSavePath)) {
                this.Cursor = Cursors.Default;
                // This branch builds its success text from a StringTable entry plus the save path;
                // the other branch uses a literal message.
                MessageDialog.ShowMessageBox("Success", StringTable.GetString1967() + my_szSavePath + "'", "Success");
            }
            else {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                // Error code -2 is shown as a "No Data" alert; any other failure code is shown
                // with its alternate text.
                if (idwErrorCode != -2) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
                }
            }

            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);

        }
        else {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().GetAllUserPhoto(ConnectionForm.GetLastMachineNumber(), my_szSavePath)) {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "GetAllUserPhoto Successfully!\n\nDevice User Photos saved in the path '" + my_szSavePath + "'", "Success");
            }
            else {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                if (idwErrorCode != -2) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
                }
            }

            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;

  }  // cmdPhotosDownload_Click



    /// <summary>
    /// Downloads the single user photo named in txtDevicePhoto into UserPics and previews it in
    /// picDevicePhoto, which stretches the image into its fixed 100 x 100 box, so the box size is
    /// not changed here.
    /// </summary>
    private void cmdPhotosDeviceDownload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // Download a User Photo from the Device
        // **************************************************************************************

        int idwErrorCode;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (this.txtDevicePhoto.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'User Photo File Name' first!", "Alert");
            return;
        }

        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

        idwErrorCode = 0;

        string my_szSavePath = f_appPath + @"UserPics\";
        Directory.CreateDirectory(my_szSavePath);

        if ((ConnectionForm.GetSdkKind() == "C++")) {
            if (ConnectionForm.GetSerialDevice().DownloadUserPhoto(ConnectionForm.GetLastMachineNumber(), this.txtDevicePhoto.Text.Trim(), my_szSavePath)) {
                // Reads the downloaded file back from the save folder plus the trimmed name; the
                // preview gets a copy and the temporary bitmap is disposed after the message.
                Bitmap my_Bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(my_szSavePath + this.txtDevicePhoto.Text.Trim())));
                picDevicePhoto.Image = new Bitmap(my_Bitmap);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageDialog.ShowMessageBox("Success", StringTable.GetString1968() + my_szSavePath + "'", "Success");
                my_Bitmap.Dispose();
            }
            else {
                // Failure leaves no preview; -2 is reported as "No Data" as in the bulk download.
                picDevicePhoto.Image = null;
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (idwErrorCode != -2) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
                }
            }

        }
        else {
          if (ConnectionForm.GetNetDevice().DownloadUserPhoto(ConnectionForm.GetLastMachineNumber(), this.txtDevicePhoto.Text.Trim(), my_szSavePath)) {
                Bitmap my_Bitmap1 = new Bitmap(new MemoryStream(File.ReadAllBytes(my_szSavePath + this.txtDevicePhoto.Text.Trim())));
                picDevicePhoto.Image = new Bitmap(my_Bitmap1);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "DownloadUserPhoto Successfully!\n\nDevice User Photo saved in the path '" + my_szSavePath + "'", "Success");
                my_Bitmap1.Dispose();
            }
            else {
                picDevicePhoto.Image = null;
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (idwErrorCode != -2) {
                    MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
                }
                else {
                    MessageDialog.ShowMessageBox("Alert", "No Data from Device returns! (ErrorCode = -2)", "Alert");
                }
            }

        }

        this.Cursor = System.Windows.Forms.Cursors.Default;

  }  // cmdPhotosDeviceDownload_Click



    /// <summary>
    /// Deletes the named user photo on the device, disabling the device around the call and
    /// refreshing its data only when the delete succeeds.
    /// </summary>
    private void cmdPhotosDeviceDelete_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // Delete the User Photo on the Device 
        // **************************************************************************************

        string strPhoto;
        int idwErrorCode;
        int my_Msg;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        strPhoto = txtDevicePhoto.Text.Trim();

        if (this.txtDevicePhoto.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'User Photo File Name' first!", "Alert");
            return;
        }

        picDevicePhoto.Image = null;

        idwErrorCode = 0;

        this.Cursor = Cursors.WaitCursor;

        if ((ConnectionForm.GetSdkKind() == "C++")) {
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetSerialDevice().DeleteUserPhoto(ConnectionForm.GetLastMachineNumber(), this.txtDevicePhoto.Text.Trim())) {
                // RefreshData runs only after a successful delete and before the device is enabled
                // again.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "DeleteUserPhoto Successfully!\n\nDevice User Photo '" + this.txtDevicePhoto.Text.Trim() + "' Deleted on Device.", "Success");
            }
            else {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                my_Msg = MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetSerialDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }
        else {
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), false);
            if (ConnectionForm.GetNetDevice().DeleteUserPhoto(ConnectionForm.GetLastMachineNumber(), this.txtDevicePhoto.Text.Trim())) {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "DeleteUserPhoto Successfully!\n\nDevice User Photo '" + this.txtDevicePhoto.Text.Trim() + "' Deleted on Device.", "Success");
            }
            else {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
            ConnectionForm.GetNetDevice().EnableDevice(ConnectionForm.GetLastMachineNumber(), true);
        }

        this.Cursor = Cursors.Default;

  }  // cmdPhotosDeviceDelete_Click



    /// <summary>
    /// Picks the local user photo, starting in a UserPics folder built from the executable path;
    /// only OK changes txtPhotosFileNameLocalPath.
    /// </summary>
    private void cmdPhotosFileLocalPath_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdPhotosFileLocalPath_Click
        // **************************************************************************************

        this.Cursor = Cursors.WaitCursor;
        OpenFileDialog1.FileName = StringTable.GetString1969();
        OpenFileDialog1.Filter = "JPG files (*.jpg)|*.jpg|All files (*.*)|*.*";
        OpenFileDialog1.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + @"\UserPics";
        OpenFileDialog1.RestoreDirectory = true;

        if (OpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
            txtPhotosFileNameLocalPath.Text = OpenFileDialog1.FileName;
        }

        this.Cursor = Cursors.Default;

  }  // cmdPhotosFileLocalPath_Click



    /// <summary>
    /// Uploads a local user photo after a maximum-size check; success is followed by RefreshData
    /// and no preview.
    /// </summary>
    private void cmdPhotosDeviceUpload_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // Upload User Picture for the Device
        // **************************************************************************************

        int idwErrorCode;
        string my_szSavePath;

        if (!(ConnectionForm.GetLastConnectStatus())){
            // Connection failed
            MessageDialog.ShowMessageBox("Error", "Please connect the Device first!", "Error");
            return;
        }

        if (txtPhotosFileNameLocalPath.Text.Trim() == "") {
            MessageDialog.ShowMessageBox("File required", "Please input the 'User Photo File Name Local Path' first!", "Alert");
            return;
        }

        idwErrorCode = 0;
        my_szSavePath = f_appPath + @"UserPics\";

        picDevicePhoto.Image = null;

        Bitmap my_Bitmap = new Bitmap(txtPhotosFileNameLocalPath.Text.Trim());

        // The limit is inclusive and each dimension is checked alone: 240 x 320 passes, 100 x 100
        // passes, while 241 x 100 or 100 x 321 is rejected.
        if ((my_Bitmap.Width > 240) || (my_Bitmap.Height > 320)) {
            int my_Msg1 = MessageDialog.ShowMessageBox("Wrong Image Size", "The User Photo Image size must be smaller than 240 x 320 pixels.", "Alert");
            my_Bitmap.Dispose();
            return;
        }
        else {
            my_Bitmap.Dispose();
        }

        this.Cursor = Cursors.WaitCursor;

        if ((ConnectionForm.GetSdkKind() == "C++")) {
          // Only the full local path is passed; no separate device file name is cut from it here.
          if(ConnectionForm.GetSerialDevice().UploadUserPhoto(ConnectionForm.GetLastMachineNumber(), txtPhotosFileNameLocalPath.Text.Trim())) {
                // RefreshData is called only after a successful upload.
                ConnectionForm.GetSerialDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "UploadUserPhoto Successfully!\n\nDevice User Photo Uploaded to Device.", "Success");
            }
            else {
                ConnectionForm.GetSerialDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }

        }
        else {
            if(ConnectionForm.GetNetDevice().UploadUserPhoto(ConnectionForm.GetLastMachineNumber(), txtPhotosFileNameLocalPath.Text.Trim())) {
                ConnectionForm.GetNetDevice().RefreshData(ConnectionForm.GetLastMachineNumber());
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Success", "UploadUserPhoto Successfully!\n\nDevice User Photo Uploaded to Device.", "Success");
            }
            else {
                ConnectionForm.GetNetDevice().GetLastError(ref idwErrorCode);
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessageBox("Error", "Operation failed, ErrorCode = " + idwErrorCode.ToString() + "." + ConnectionForm.GetAltErrorText(idwErrorCode), "Error");
            }
        }

        this.Cursor = Cursors.Default;

  }  // cmdPhotosDeviceUpload_Click



    private void cmdClose_Click(object sender, EventArgs e)
    {
        // **************************************************************************************
        // cmdClose_Click
        // **************************************************************************************

        this.Close();

    }  // cmdClose_Click


    /// <summary>
    /// Hides grpPictures, grpThemes and pctFooter in turn and hands each to its own FadeAnimator
    /// with a different style and step value; the footer and the pictures group use 0.06, the
    /// themes group 0.08.
    /// </summary>
    private void InitializeAnimation()
    {
        // **************************************************************************************
        // Animate the group boxes and the footer when the form is shown
        // **************************************************************************************

        if (!MessageDialog.AnimationsEnabled) {
            // With animations disabled nothing is hidden, so the controls keep the visibility the
            // designer gave them.
            return;
        }

        FadeAnimator my_PicturesAnimator = new FadeAnimator();
        my_PicturesAnimator.SetStyle(BoxStyle.CreateFramed());
        my_PicturesAnimator.SetStep(0.06f);
        // The group is hidden before its animation starts so it fades in rather than flashing
        // first. grpThemes is hidden separately, just before its own animator runs.
        grpPictures.Visible = false;
        my_PicturesAnimator.Animate(grpPictures, false, null);

        FadeAnimator my_ThemesAnimator = new FadeAnimator();
        my_ThemesAnimator.SetStyle(BoxStyle.CreateShifted());
        my_ThemesAnimator.SetStep(0.08f);
        // As with grpPictures, the themes group is hidden right before its own Animate call.
        grpThemes.Visible = false;
        my_ThemesAnimator.Animate(grpThemes, false, null);

        FadeAnimator my_FooterAnimator = new FadeAnimator();
        my_FooterAnimator.SetStyle(BoxStyle.CreateVertical());
        my_FooterAnimator.SetStep(0.06f);
        // The footer follows the same pattern, hidden just before its animator runs.
        pctFooter.Visible = false;
        my_FooterAnimator.Animate(pctFooter, false, null);

    }  // InitializeAnimation


}  // DevicePhotoForm
