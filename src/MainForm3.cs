/*
 * Moves files between a connected device and the local disk through three functions in
 * plcommpro.dll, and shows the decoded contents of a local file. Download reads the name in
 * comboBox1 into a 4 MiB buffer and writes the returned bytes to a path chosen in a save dialog.
 * Upload and decode both work on the file picked by bRefresh_Click. The full path stays in
 * openFileDialog1.FileName and the bare name in textBox1.Text, so a file must be picked before
 * either button does anything. Download and upload check DeviceConnection for both the connected
 * flag and a non-zero handle; decode never touches the device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

public sealed class MainForm3 : Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Despite its name this is a plain multiline TextBox; it receives the decoded text appended by
    /// button2_Click_1.
    /// </summary>
    private System.Windows.Forms.TextBox richTextBox1;
    private System.Windows.Forms.Button button2;
    private System.Windows.Forms.Button bRefresh;
    /// <summary>
    /// Read-only, so its text comes only from bRefresh_Click, and upload sends it to the device as
    /// the target file name.
    /// </summary>
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Button button4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button button3;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.PictureBox pictureBox3;
    private System.Windows.Forms.ToolTip toolTip1;
    /// <summary>
    /// Its FileName persists between clicks and is the shared source path read by both
    /// button4_Click_1 and button2_Click_1.
    /// </summary>
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.Label label4;

    /// <summary>
    /// The buffer is passed as a reference to its first element so the native side writes straight
    /// into the managed array, and buffersize is in/out: capacity on entry, bytes written on
    /// return.
    /// </summary>
    [DllImport("plcommpro.dll",EntryPoint = "GetDeviceFileData")]
    static extern int PullGetDeviceFileData(IntPtr h, ref byte buffer, ref int buffersize, string filename, string reserved);

    /// <summary>
    /// The file name is marshalled as an ANSI string, and size is the number of bytes to send
    /// starting at the referenced element.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "SetDeviceFileData")]
    static extern int PullSetDeviceFileData(IntPtr h, [MarshalAs(UnmanagedType.LPStr)] string filename, ref byte buffer, int size, string option);

    /// <summary>
    /// Reads size bytes from preBuffer and writes its result into the array referenced by buffer,
    /// up to buffersize bytes.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "ProcessBackupData")]
    static extern int PullProcessBackupData(byte[] preBuffer, int size, ref byte buffer, int buffersize);

    protected override void Dispose(bool disposing)
    {
        // components owns toolTip1, so disposing it releases the tooltip along with the form.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout is suspended while the controls are built and resumed at the end, so positions are
    /// applied once. Control names, texts and resource keys all come from StringTable, and the
    /// comboBox1 items are the device file names offered for download.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm3));
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.button1 = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.richTextBox1 = new System.Windows.Forms.TextBox();
        this.button2 = new System.Windows.Forms.Button();
        this.bRefresh = new System.Windows.Forms.Button();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.button4 = new System.Windows.Forms.Button();
        this.label2 = new System.Windows.Forms.Label();
        this.button3 = new System.Windows.Forms.Button();
        this.label3 = new System.Windows.Forms.Label();
        this.pictureBox3 = new System.Windows.Forms.PictureBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString80())));
        this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString81())));
        this.pictureBox1.Location = new System.Drawing.Point(0, 0);
        this.pictureBox1.Name = StringTable.GetString82();
        this.pictureBox1.Size = new System.Drawing.Size(638, 30);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox1.TabIndex = 9;
        this.pictureBox1.TabStop = false;
        // 
        // button1
        // 
        this.button1.Font = new System.Drawing.Font(StringTable.GetString73(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button1.ForeColor = System.Drawing.Color.Black;
        this.button1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString172())));
        this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button1.Location = new System.Drawing.Point(555, 321);
        this.button1.Name = StringTable.GetString173();
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 7;
        this.button1.Text = StringTable.GetString174();
        this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label1.Location = new System.Drawing.Point(3, 156);
        this.label1.Name = StringTable.StringAt2466();
        this.label1.Size = new System.Drawing.Size(159, 13);
        this.label1.TabIndex = 50;
        this.label1.Text = StringTable.StringAt2467();
        // 
        // richTextBox1
        // 
        this.richTextBox1.Location = new System.Drawing.Point(6, 172);
        this.richTextBox1.MaxLength = 655390;
        this.richTextBox1.Multiline = true;
        this.richTextBox1.Name = StringTable.StringAt2468();
        this.richTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.richTextBox1.Size = new System.Drawing.Size(624, 116);
        this.richTextBox1.TabIndex = 4;
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(6, 294);
        this.button2.Name = StringTable.StringAt2469();
        this.button2.Size = new System.Drawing.Size(160, 23);
        this.button2.TabIndex = 5;
        this.button2.Text = StringTable.StringAt2470();
        this.toolTip1.SetToolTip(this.button2, StringTable.StringAt2471());
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click_1);
        // 
        // bRefresh
        // 
        this.bRefresh.ForeColor = System.Drawing.Color.DarkCyan;
        this.bRefresh.Location = new System.Drawing.Point(445, 121);
        this.bRefresh.Name = StringTable.StringAt2472();
        this.bRefresh.Size = new System.Drawing.Size(55, 23);
        this.bRefresh.TabIndex = 3;
        this.bRefresh.Text = StringTable.CachedText845();
        this.bRefresh.UseVisualStyleBackColor = true;
        this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(6, 123);
        this.textBox1.Name = StringTable.StringAt2473();
        this.textBox1.ReadOnly = true;
        this.textBox1.Size = new System.Drawing.Size(433, 20);
        this.textBox1.TabIndex = 2;
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(172, 294);
        this.button4.Name = StringTable.StringAt2474();
        this.button4.Size = new System.Drawing.Size(160, 23);
        this.button4.TabIndex = 6;
        this.button4.Text = StringTable.StringAt2475();
        this.toolTip1.SetToolTip(this.button4, StringTable.StringAt2476());
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new System.EventHandler(this.button4_Click_1);
        // 
        // label2
        // 
        this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label2.Location = new System.Drawing.Point(3, 87);
        this.label2.Name = StringTable.StringAt2477();
        this.label2.Size = new System.Drawing.Size(627, 15);
        this.label2.TabIndex = 44;
        this.label2.Text = StringTable.StringAt2478();
        // 
        // button3
        // 
        this.button3.Location = new System.Drawing.Point(445, 51);
        this.button3.Name = StringTable.StringAt2479();
        this.button3.Size = new System.Drawing.Size(185, 23);
        this.button3.TabIndex = 1;
        this.button3.Text = StringTable.StringAt2480();
        this.toolTip1.SetToolTip(this.button3, StringTable.StringAt2481());
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new System.EventHandler(this.button3_Click);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label3.Location = new System.Drawing.Point(3, 37);
        this.label3.Name = StringTable.StringAt2482();
        this.label3.Size = new System.Drawing.Size(179, 13);
        this.label3.TabIndex = 41;
        this.label3.Text = StringTable.StringAt2483();
        // 
        // pictureBox3
        // 
        this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString167())));
        this.pictureBox3.InitialImage = null;
        this.pictureBox3.Location = new System.Drawing.Point(360, 294);
        this.pictureBox3.Name = StringTable.GetString168();
        this.pictureBox3.Size = new System.Drawing.Size(166, 50);
        this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        this.pictureBox3.TabIndex = 51;
        this.pictureBox3.TabStop = false;
        // 
        // toolTip1
        // 
        this.toolTip1.ToolTipTitle = StringTable.GetString169();
        // 
        // comboBox1
        // 
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
            StringTable.StringAt2484(),
            StringTable.StringAt2485(),
            StringTable.StringAt2486(),
            StringTable.StringAt2487(),
            StringTable.StringAt2488(),
            StringTable.StringAt2489(),
            StringTable.StringAt2490(),
            StringTable.StringAt2491(),
            StringTable.StringAt2492(),
            StringTable.StringAt2493(),
            StringTable.StringAt2494(),
            StringTable.GetString641(),
            StringTable.StringAt2495(),
            StringTable.StringAt2496(),
            StringTable.GetString629(),
            StringTable.StringAt2497(),
            StringTable.StringAt2498(),
            StringTable.StringAt2499(),
            StringTable.StringAt2500()});
        this.comboBox1.Location = new System.Drawing.Point(6, 53);
        this.comboBox1.Name = StringTable.StringAt2501();
        this.comboBox1.Size = new System.Drawing.Size(433, 21);
        this.comboBox1.TabIndex = 52;
        // 
        // label4
        // 
        this.label4.ForeColor = System.Drawing.Color.MidnightBlue;
        this.label4.Location = new System.Drawing.Point(3, 105);
        this.label4.Name = StringTable.StringAt2502();
        this.label4.Size = new System.Drawing.Size(627, 15);
        this.label4.TabIndex = 53;
        this.label4.Text = StringTable.StringAt2503();
        // 
        // MainForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(634, 348);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.comboBox1);
        this.Controls.Add(this.pictureBox3);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.richTextBox1);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.bRefresh);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.button4);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.button3);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.pictureBox1);
        this.ForeColor = System.Drawing.Color.Black;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString86())));
        this.MaximizeBox = false;
        this.Name = StringTable.StringAt2504();
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.StringAt2505();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public MainForm3()
    {
        // Must run first, since the next two lines touch controls that do not exist until it has
        // built them.
        InitializeComponent();
        // Selects the first entry so button3_Click has a file name without the user choosing one.
        comboBox1.SelectedIndex = 0;
        StartAnimations();
    }

    private void button3_Click(object sender, EventArgs e)
    {
        try
        {
            // Both the connection flag and a non-zero handle are checked; the handle check below
            // reports a separate message.
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());	
                return;
            }
            Int32 rev;
            // 4 * 1024 * 1024 = 4,194,304 bytes; a device file larger than this capacity cannot be
            // fetched in one call.
            Int32 buffersize = 4 * 1024 * 1024;   //4M
            byte[] buffer = new byte[buffersize];
            // Text is used rather than SelectedItem, so a name typed into the combo box is
            // requested as well as a listed one.
            string filename = comboBox1.Text.Trim();
            string reserved = "";
            string localPath = "";
            if (IntPtr.Zero != DeviceConnection.cng())
            {
                // Checked after allocating the 4 MiB buffer, so an empty name still costs that
                // allocation.
                if (filename == "")
                {
                    MessageDialog.imd("Alert", "Please input the File Name!", "Alert");
                    return;
                }
                // The native call takes buffersize by reference: on entry it is the 4 MiB
                // capacity, on return it holds the byte count actually read, which is what gets
                // written to disk below.
                rev = PullGetDeviceFileData(DeviceConnection.cng(), ref buffer[0], ref buffersize, filename, reserved);
                // A negative return means failure; unlike upload, the code is not shown here, only
                // the requested name.
                if (rev >= 0)
                {
                    SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                    // The dialog opens in the folder holding the running executable.
                    save.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                    // The filter only shapes the save dialog; the bytes are written unchanged
                    // whatever the extension.
                    if (filename.ToLower().EndsWith("dat"))
                        save.Filter = "DAT Files (*.dat)|*.dat|All Files (*.*)|*.*";
                    else if (filename.ToLower().EndsWith("log"))
                        save.Filter = "LOG Files (*.log)|*.log|All Files (*.*)|*.*";
                    else if (filename.ToLower().EndsWith("txt"))
                        save.Filter = "TXT Files (*.txt)|*.txt|All Files (*.*)|*.*";
                    else
                        save.Filter = "All Files (*.*)|*.*";

                    save.FilterIndex = 1;
                    save.RestoreDirectory = true;
                    // Only the last path segment of the device name is proposed as the local name,
                    // e.g. "a/b.dat" becomes "b.dat".
                    save.FileName = System.IO.Path.GetFileName(filename);

                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        localPath = save.FileName;
                        // FileMode.Create overwrites an existing file of the same name, which the
                        // save dialog has already let the user confirm or avoid.
                        System.IO.FileStream fs = new System.IO.FileStream(localPath, System.IO.FileMode.Create);
                        fs.Seek(0, System.IO.SeekOrigin.Begin);
                        // Writes only the returned byte count, not the whole 4 MiB array, so the
                        // saved file has the device file's length.
                        fs.Write(buffer, 0, (Int32)buffersize);
                        fs.Close();
                    }
                    else
                    {
                        // Cancelling the save dialog returns before the success message, so
                        // success is shown only after a file was written.
                        return;
                    }
                    MessageDialog.imd("Success", "Successfull Download File!", "Success");
                }
                else
                    MessageDialog.imd("Alert", "Firmware Controller don't have or don't support the download of the selected File (" + filename + ")!", "Alert");
            }
            else
                MessageDialog.imd("Error", "Please connect the Device first!", "Error");
        }
        catch (Exception od)
        {
            // Exceptions from the native call, the dialog or the file write all end here and show
            // only their message.
            MessageDialog.imd("Error", od.Message, "Error");
        } 
    }

    private void bRefresh_Click(object sender, EventArgs e)
    {
        // bRefresh_Click chooses the file and fills textBox1; nothing is read until upload or
        // decode is clicked.
        string FileName = "";
        // The firmware filter matches only a file named exactly emfw.cfg.
        openFileDialog1.Filter = "DAT Files (*.dat)|*.dat|LOG Files (*.log)|*.log|TXT Files (*.txt)|*.txt|Upgrade Firm. File|emfw.cfg|All Files (*.*)|*.*";
        openFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            string childSource = openFileDialog1.FileName;
            FileName=System.IO.Path.GetFileName(childSource);
            if (FileName != "")
                textBox1.Text = FileName;
        }
    }

    private void button4_Click_1(object sender, EventArgs e)
    {
        try
        {
            if (!DeviceConnection.cnh())
            {
                MessageDialog.imd(StringTable.GetString7(), StringTable.GetString183(), StringTable.GetString7());	
                return;
            }
            string mod = "";
            Int32 size = 0;
            Int32 rev = 0;
            // Stays empty and is passed as the option argument of SetDeviceFileData.
            string localPath = "";

            // FileName stays set after a previous pick, so a cancelled dialog keeps the earlier
            // file selected.
            if (openFileDialog1.FileName.Trim() == "")
            {
                MessageDialog.imd("Alert", "Please select File!", "Alert");
                return;
            }
            // An empty name returns silently, with no message.
            if (textBox1.Text.Trim() == "")
                return;

            using (System.IO.FileStream fs = System.IO.File.OpenRead(openFileDialog1.FileName.Trim()))
            {
            size = (Int32)fs.Length;
            // For an empty file size is 0, so ref buffer[0] on the zero-length array throws, and
            // the outer catch shows that message.
            byte[] buffer = new byte[size];
            // A single Read can return fewer bytes than requested; a short read is reported as an
            // error and nothing is uploaded.
            if (fs.Read(buffer, 0, size) != size)
                MessageDialog.imd("Error", "Read File error!", "Error");
            else
            {
                mod = textBox1.Text;
                if (IntPtr.Zero != DeviceConnection.cng())
                {
                    // The device-side name comes from textBox1, which holds only the file name of
                    // the chosen path, while the bytes come from the full path in openFileDialog1.
                    rev = PullSetDeviceFileData(DeviceConnection.cng(), mod, ref buffer[0], size,localPath);
                    if (rev >= 0)
                        MessageDialog.imd("Success", "Uploaded File successfull!", "Success");
                    else
                        MessageDialog.imd("Error", "Uploaded File failed! Error Code = " + rev.ToString() + "." + DeviceConnection.cni(rev), "Error");
                }
                else
                    MessageDialog.imd("Error", "Please connect the Device first!", "Error");
            }
            // Close is reached only when no exception is thrown; otherwise the using block
            // disposes the stream.
            fs.Close();
            }
        }
        catch (Exception od)
        {
            MessageDialog.imd("Error", od.Message, "Error");
        }
    }

    private void button2_Click_1(object sender, EventArgs e)
    {
        try
        {
            // No connection check here: decoding uses only the local file and the native library.
            if (openFileDialog1.FileName.Trim() == "")
            {
                MessageDialog.imd("Alert", "Please select File!", "Alert");
                return;
            }
            if (textBox1.Text.Trim() == "")
                return;

            // Two 16 MiB arrays are allocated on each click: preBuffer holds the raw file and
            // Buffer receives the decoder's output.
            Byte[] Buffer = new byte[1024 * 1024 * 16];
            Byte[] preBuffer = new byte[1024 * 1024 * 16];
            Int32 size = 0;
            Int32 rev = -1;
            richTextBox1.Text = "";
            // The StreamReader only supplies its BaseStream, so the bytes are read raw with no
            // text decoding.
            using (System.IO.StreamReader fs = new System.IO.StreamReader(openFileDialog1.FileName.Trim()))
                // At most 16 MiB is read; a longer file is passed truncated to that length.
                size = (Int32)fs.BaseStream.Read(preBuffer, 0, 1024 * 1024 * 16);

            // An empty file reads 0 bytes and stops here before the native call.
            if (size <= 0)
            {
                MessageDialog.imd("Error", "Cannot Determine Buffer Size of the File!", "Error");
                return;
            }
            else
            {
                try
                {
                    // Its own try lets a failure of the native call itself be reported with the
                    // file name before the outer handler would see it.
                    rev = PullProcessBackupData(preBuffer, size, ref Buffer[0], 1024 * 1024 * 16);
                }
                catch (Exception ex)
                {
                    MessageDialog.imd("Error", "Error calling ProcessBackupData function for file '" + textBox1.Text.Trim() + "'!" + "\r\n\nError:\r\n" + ex.Message, "Error");
                    return;
                }

                // On success, text is appended after the cleared box. For example, "1,2,3\r\n"
                // becomes "1\t2\t3\r\n".
                if (rev >= 0)
                {
                    // The header is written only for this exact, case-sensitive name; other files
                    // show rows without headings.
                    if (textBox1.Text.Trim() == "transaction.dat")
                        richTextBox1.AppendText("Card Number     PIN     Verify Mode     DoorID     Event   In/Out Status     Time\r\n\r\n");
                    // Buffer is decoded in full, 16 MiB, so the text is cut at the first NUL to
                    // drop the unused zero tail.
                    string str = System.Text.Encoding.UTF8.GetString(Buffer);
                    if (str.IndexOf("\0") != -1)
                        str = str.Remove(str.IndexOf("\0"));
                    // Comma-separated fields from the decoder become tab-separated for display.
                    str = str.Replace(",", "\t");
                    richTextBox1.AppendText(str);
                    // A result of only a tab and line break means the decoder produced a single
                    // empty row, treated as no data.
                    if (str == "\t\r\n")
                        MessageDialog.imd("Alert", "No data returned from file '" + textBox1.Text.Trim() + "'.", "Alert");
                }
                else
                    MessageDialog.imd("Error", "ProcessBackupData failed for file '" + textBox1.Text.Trim() + "'! Error Code = " + rev.ToString() + "." + DeviceConnection.cni(rev), "Error");
            }
        }
        catch (Exception od)
        {
            MessageDialog.imd("Error", od.Message, "Error");
        }
    }
    private void button1_Click(object sender, EventArgs e)
    {
        // Closing the form releases it through Dispose and components.
        Close();
    }
    /// <summary>
    /// Runs only when MessageDialog.imc is set. Each animated control is hidden first so it can be
    /// faded in from invisible; each of the three panels gets its own FadeAnimator with a different
    /// box style and a step of 0.06.
    /// </summary>
    private void StartAnimations()
    {
        if (!MessageDialog.imc)
            return;
        // Each animator is set up in the same order (box style, then step, then target control),
        // and the control is hidden before it is handed over.
        FadeAnimator ox = new FadeAnimator();
        ox.kem(BoxStyle.CreateFramed());
        ox.kem(0.06f);
        richTextBox1.Visible = false;
        ox.kem(richTextBox1, false, null);
        FadeAnimator ox2 = new FadeAnimator();
        ox2.kem(BoxStyle.CreateVertical());
        ox2.kem(0.06f);
        pictureBox1.Visible = false;
        ox2.kem(pictureBox1, false, null);
        FadeAnimator ox3 = new FadeAnimator();
        ox3.kem(BoxStyle.CreateSpaced());
        ox3.kem(0.06f);
        pictureBox3.Visible = false;
        ox3.kem(pictureBox3, false, null);
    }
}
