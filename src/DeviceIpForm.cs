/*
 * Finds devices on the local network through a native search call, shows each one as a row in a
 * list, and sends a chosen device a new IP address through a second native call. A search click
 * creates a SearchContext and runs it on a worker thread, which the UI thread joins. The worker
 * calls SearchDevices, and the native code fills the context's byte buffer with text records.
 * Those records are parsed into list rows, with the MAC address in column 0 and the IP address in
 * column 1. The device combo box and the new-IP box only copy values from those rows, so the list
 * view is the single shared state. A change request finds a row by its IP and sends that row's MAC
 * with the new address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public sealed class DeviceIpForm : Form
{
    /// <summary>
    /// Each native entry point takes a connection type first and a target second. Default
    /// marshalling passes these strings as ANSI text. Callers treat a negative int result as
    /// failure.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "ModifyIPAddress")]
    private static extern int PullModifyIPAddress(string _Comm, string _VirNetDev, string _Para);

    /// <summary>
    /// The buffer is passed by reference to a single byte, and no length goes with it, so the
    /// caller's array size is the only limit on what the native side may write.
    /// </summary>
    [DllImport("plcommpro.dll", EntryPoint = "SearchDevice")]
    private static extern int PullSearchDevice(string _Comm, string _VirNetDev, ref byte _Buffer);

    /// <summary>
    /// Only builds the controls; the list stays empty until the user runs a search.
    /// </summary>
    public DeviceIpForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// components owns the tooltip. The controls in Controls are released by the base Form dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Column order is a contract: every handler reads SubItems[0] as MAC and SubItems[1] as IP. No
    /// item is preselected in either combo box, so both start with empty Text, and the device combo
    /// and its label start disabled.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(DeviceIpForm));
        this.headerPictureBox = new PictureBox();
        this.closeButton = new Button();
        this.newIpLabel = new Label();
        this.newIpTextBox = new TextBox();
        this.deviceLabel = new Label();
        this.deviceComboBox = new ComboBox();
        this.deviceListView = new ListView();
        this.macColumn = new ColumnHeader();
        this.ipColumn = new ColumnHeader();
        this.thirdColumn = new ColumnHeader();
        this.fourthColumn = new ColumnHeader();
        this.fifthColumn = new ColumnHeader();
        this.changeIpButton = new Button();
        this.searchButton = new Button();
        this.toolTip = new ToolTip(this.components);
        this.logoPictureBox = new PictureBox();
        this.connectionTypeComboBox = new ComboBox();
        this.connectionTypeLabel = new Label();
        ((ISupportInitialize)this.headerPictureBox).BeginInit();
        ((ISupportInitialize)this.logoPictureBox).BeginInit();
        base.SuspendLayout();
        this.headerPictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.headerPictureBox.BackgroundImage = (Image)componentResourceManager.GetObject(StringTable.GetString80());
        this.headerPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.GetString81());
        this.headerPictureBox.Location = new Point(0, 0);
        this.headerPictureBox.Name = StringTable.GetString82();
        this.headerPictureBox.Size = new Size(700, 30);
        this.headerPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.headerPictureBox.TabIndex = 9;
        this.headerPictureBox.TabStop = false;
        this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.closeButton.Font = new Font(StringTable.GetString73(), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.closeButton.ForeColor = Color.Black;
        this.closeButton.Image = (Image)componentResourceManager.GetObject(StringTable.GetString172());
        this.closeButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.closeButton.Location = new Point(614, 354);
        this.closeButton.Name = StringTable.GetString173();
        this.closeButton.Size = new Size(75, 23);
        this.closeButton.TabIndex = 5;
        this.closeButton.Text = StringTable.GetString174();
        this.closeButton.TextAlign = ContentAlignment.MiddleRight;
        this.closeButton.UseVisualStyleBackColor = true;
        this.closeButton.Click += (sender, e) => this.Close();
        this.newIpLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.newIpLabel.AutoSize = true;
        this.newIpLabel.Location = new Point(356, 303);
        this.newIpLabel.Name = StringTable.LookupString3097();
        this.newIpLabel.Size = new Size(42, 13);
        this.newIpLabel.TabIndex = 47;
        this.newIpLabel.Text = StringTable.LookupString3098();
        this.newIpTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.newIpTextBox.Location = new Point(401, 299);
        this.newIpTextBox.Name = StringTable.LookupString3099();
        this.newIpTextBox.Size = new Size(190, 20);
        this.newIpTextBox.TabIndex = 3;
        this.deviceLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.deviceLabel.AutoSize = true;
        this.deviceLabel.Enabled = false;
        this.deviceLabel.Location = new Point(22, 305);
        this.deviceLabel.Name = StringTable.LookupString3100();
        this.deviceLabel.Size = new Size(86, 13);
        this.deviceLabel.TabIndex = 45;
        this.deviceLabel.Text = StringTable.LookupString3101();
        this.deviceComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.deviceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.deviceComboBox.Enabled = false;
        this.deviceComboBox.FormattingEnabled = true;
        this.deviceComboBox.Location = new Point(111, 299);
        this.deviceComboBox.Name = StringTable.LookupString3102();
        this.deviceComboBox.Size = new Size(190, 21);
        this.deviceComboBox.TabIndex = 0;
        this.deviceComboBox.DropDown += new EventHandler(this.DeviceComboBox_DropDown);
        this.deviceComboBox.DropDownClosed += new EventHandler(this.DeviceComboBox_DropDownClosed);
        this.deviceListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.deviceListView.Columns.AddRange(new ColumnHeader[]
        {
            this.macColumn,
            this.ipColumn,
            this.thirdColumn,
            this.fourthColumn,
            this.fifthColumn
        });
        this.deviceListView.FullRowSelect = true;
        this.deviceListView.GridLines = true;
        this.deviceListView.Location = new Point(5, 29);
        this.deviceListView.Name = StringTable.LookupString3103();
        this.deviceListView.Size = new Size(684, 264);
        this.deviceListView.TabIndex = 6;
        this.deviceListView.UseCompatibleStateImageBehavior = false;
        this.deviceListView.View = View.Details;
        this.deviceListView.SelectedIndexChanged += new EventHandler(this.DeviceListView_SelectedIndexChanged);
        this.macColumn.Text = StringTable.LookupString3104();
        this.macColumn.Width = 110;
        this.ipColumn.Text = StringTable.StringAt2901();
        this.ipColumn.Width = 168;
        this.thirdColumn.Text = StringTable.LookupString3105();
        this.thirdColumn.Width = 126;
        this.fourthColumn.Text = StringTable.LookupString3106();
        this.fourthColumn.Width = 126;
        this.fifthColumn.Text = StringTable.GetString1921();
        this.fifthColumn.Width = 120;
        this.changeIpButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.changeIpButton.Location = new Point(597, 298);
        this.changeIpButton.Name = StringTable.LookupString3107();
        this.changeIpButton.Size = new Size(92, 23);
        this.changeIpButton.TabIndex = 4;
        this.changeIpButton.Text = StringTable.LookupString3108();
        this.toolTip.SetToolTip(this.changeIpButton, StringTable.LookupString3109());
        this.changeIpButton.UseVisualStyleBackColor = true;
        this.changeIpButton.Click += new EventHandler(this.ChangeIpButton_Click);
        this.searchButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.searchButton.Location = new Point(209, 325);
        this.searchButton.Name = StringTable.LookupString3110();
        this.searchButton.Size = new Size(92, 23);
        this.searchButton.TabIndex = 2;
        this.searchButton.Text = StringTable.LookupString3111();
        this.toolTip.SetToolTip(this.searchButton, StringTable.LookupString3112());
        this.searchButton.UseVisualStyleBackColor = true;
        this.searchButton.Click += new EventHandler(this.SearchButton_Click);
        this.toolTip.ToolTipTitle = StringTable.GetString169();
        this.logoPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.logoPictureBox.Image = (Image)componentResourceManager.GetObject(StringTable.GetString167());
        this.logoPictureBox.InitialImage = null;
        this.logoPictureBox.Location = new Point(401, 327);
        this.logoPictureBox.Name = StringTable.GetString168();
        this.logoPictureBox.Size = new Size(162, 50);
        this.logoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.logoPictureBox.TabIndex = 52;
        this.logoPictureBox.TabStop = false;
        this.connectionTypeComboBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.connectionTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.connectionTypeComboBox.FormattingEnabled = true;
        this.connectionTypeComboBox.Items.AddRange(new object[]
        {
            StringTable.GetString590(),
            StringTable.LookupString3091()
        });
        this.connectionTypeComboBox.Location = new Point(111, 325);
        this.connectionTypeComboBox.Name = StringTable.LookupString3092();
        this.connectionTypeComboBox.Size = new Size(92, 21);
        this.connectionTypeComboBox.TabIndex = 1;
        this.connectionTypeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        this.connectionTypeLabel.AutoSize = true;
        this.connectionTypeLabel.Location = new Point(3, 330);
        this.connectionTypeLabel.Name = StringTable.LookupString3093();
        this.connectionTypeLabel.Size = new Size(106, 13);
        this.connectionTypeLabel.TabIndex = 54;
        this.connectionTypeLabel.Text = StringTable.LookupString3094();
        base.Controls.Add(this.connectionTypeLabel);
        base.Controls.Add(this.connectionTypeComboBox);
        base.Controls.Add(this.logoPictureBox);
        base.Controls.Add(this.newIpLabel);
        base.Controls.Add(this.newIpTextBox);
        base.Controls.Add(this.deviceLabel);
        base.Controls.Add(this.deviceComboBox);
        base.Controls.Add(this.deviceListView);
        base.Controls.Add(this.changeIpButton);
        base.Controls.Add(this.searchButton);
        base.Controls.Add(this.closeButton);
        base.Controls.Add(this.headerPictureBox);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(694, 382);
        this.ForeColor = Color.Black;
        base.Icon = ((Icon)componentResourceManager.GetObject(StringTable.GetString86()));
        base.Name = StringTable.LookupString3095();
        base.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.LookupString3096();
        ((ISupportInitialize)this.headerPictureBox).EndInit();
        ((ISupportInitialize)this.logoPictureBox).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Also called directly by SearchButton_Click once a search finds rows. An empty list leaves
    /// the combo box with no items.
    /// </summary>
    private void DeviceComboBox_DropDown(object A_0, EventArgs A_1)
    {
        try
        {
            // Clearing first stops items from piling up as duplicates across repeated opens.
            this.deviceComboBox.Items.Clear();
            for (int i = 0; i < this.deviceListView.Items.Count; i++)
            {
                // The combo box is rebuilt from the IP column on every open, so it always mirrors
                // the current list rows.
                this.deviceComboBox.Items.Add(this.deviceListView.Items[i].SubItems[1].Text.Trim());
            }
        }
        catch (Exception ex)
        {
            MessageDialog.ShowMessage(StringTable.GetString7(), ex.Message, StringTable.GetString7());
        }
    }

    /// <summary>
    /// Closing the drop-down without a choice leaves the combo text empty, so no row matches and
    /// the new-IP box keeps its old text.
    /// </summary>
    private void DeviceComboBox_DropDownClosed(object A_0, EventArgs A_1)
    {
        try
        {
            if (this.deviceListView.Items.Count > 0)
            {
                string text = this.deviceComboBox.Text.Trim();
                string text2 = "";
                // text2 is always empty here, so the first branch always runs and the value it
                // assigns is replaced inside the loop.
                if (text2 == "")
                {
                    text2 = this.deviceListView.Items[0].SubItems[1].Text.Trim();
                }
                else
                {
                    text2 = this.deviceComboBox.Text.Trim();
                }
                // Matching compares the chosen IP with the IP column; on a match the new-IP box is
                // prefilled with that same address for editing.
                for (int i = 0; i < this.deviceListView.Items.Count; i++)
                {
                    text2 = this.deviceListView.Items[i].SubItems[1].Text.Trim();
                    if (string.Equals(text, text2))
                    {
                        this.newIpTextBox.Text = this.deviceListView.Items[i].SubItems[1].Text.Trim();
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception is reported in a dialog and the form stays usable.
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }

    /// <summary>
    /// Checks run in order: a device must be chosen before the new IP is checked, and only the
    /// first missing value is reported.
    /// </summary>
    private void ChangeIpButton_Click(object A_0, EventArgs A_1)
    {
        try
        {
            if (this.deviceComboBox.Text.Trim() == "")
            {
                MessageDialog.ShowMessage("Select Device", "Please Select Device first!", "Alert");
            }
            else if (this.newIpTextBox.Text.Trim() == "")
            {
                MessageDialog.ShowMessage("Select New IP", "Please input New IP first!", "Alert");
            }
            else
            {
                int num = 0;
                // The connection type is fixed here and does not follow the connection-type combo
                // box used by the search.
                string text = "UDP";
                // Limited broadcast address, so the request reaches panels on the local segment
                // whatever their current IP.
                string text2 = "255.255.255.255";
                // text3 stays empty when no row's IP equals the combo text; then no native call is
                // made and no message appears.
                string text3 = "";
                string text4 = this.deviceComboBox.Text.Trim();
                if (text4 != "")
                {
                    string text5 = "";
                    for (int i = 0; i < this.deviceListView.Items.Count; i++)
                    {
                        text5 = this.deviceListView.Items[i].SubItems[1].Text.Trim();
                        if (string.Equals(text5, text4))
                        {
                            // Devices are addressed by MAC, not by their current IP, so the change
                            // works even when the panel sits on another subnet.
                            text3 = "MAC=" + this.deviceListView.Items[i].SubItems[0].Text + ",IPAddress=" + this.newIpTextBox.Text.Trim();
                            // This dialog is shown before the native call, so the operation starts
                            // only once the user dismisses it.
                            MessageDialog.ShowMessage("Success", "ModifyIPAddress operation begin!", "Success");
                            // With MAC column "M" and new-IP text "N", text3 is
                            // "MAC=M,IPAddress=N". The row's MAC text is sent without trimming,
                            // while both IPs are trimmed.
                            num = PullModifyIPAddress(text, text2, text3);
                            // Non-negative return codes mean success; only then is the IP column
                            // updated to keep the list in step with the panel.
                            if (num >= 0)
                            {
                                this.deviceListView.Items[i].SubItems[1].Text = this.newIpTextBox.Text.Trim();
                                MessageDialog.ShowMessage("Success", "ModifyIPAddress operation Successfull!", "Success");
                                // Return stops the search at the first matching row; on failure
                                // the loop continues and may retry any later row with the same IP.
                                return;
                            }
                            else
                            {
                                // The message joins the raw code with the text
                                // DeviceConnection.DescribeError gives for it.
                                MessageDialog.ShowMessage("Error", "ModifyIPAddress operation failed! Error Code = " + num.ToString() + "." + DeviceConnection.DescribeError(num), "Error");
                            }
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }

    private void SearchButton_Click(object A_0, EventArgs A_1)
    {
        try
        {
            // num counts the rows added, i indexes the record pieces, and num2 indexes the fields
            // inside one record.
            int num = 0;
            int i = 0;
            int num2 = 0;
            DeviceIpForm.SearchContext searchContext = new DeviceIpForm.SearchContext();
            searchContext.Owner = this;
            searchContext.ReturnValue = 0;
            // 64 KiB receive buffer; the native side writes into it through a reference to its
            // first byte, so the array must stay at least as large as the reply.
            searchContext.ReceiveBuffer = new byte[65536];
            string text = "";
            string[] array = null;
            string[] array2 = null;
            // The combo text is passed as is, so an empty string reaches the native search if no
            // type was picked.
            searchContext.ConnectionType = this.connectionTypeComboBox.Text.Trim();
            // The device picker stays disabled until a search finds at least one device.
            this.deviceLabel.Enabled = false;
            this.deviceComboBox.Enabled = false;
            MessageDialog.ShowMessage("Start Search", "Start to Search Devices ...\r\nCommunication Type: " + searchContext.ConnectionType + "\r\nBroadcast: 255.255.255.255", "Success");
            this.Cursor = Cursors.WaitCursor;
            // The search runs on a worker thread but Join blocks the UI thread until it returns,
            // so the form does not repaint or respond during the broadcast.
            Thread thread = new Thread(new ThreadStart(searchContext.RunSearch));
            thread.Start();
            thread.Join();
            if (searchContext.ReturnValue >= 0)
            {
                int count = this.deviceListView.Items.Count;
                if (count > 0)
                {
                    // Old rows are cleared only after a successful call; a failed search keeps the
                    // previous list.
                    this.deviceListView.Items.Clear();
                }
                // The native call fills the buffer as text; unused trailing bytes remain zero, so
                // the last piece after splitting holds no device and the loop below stops one
                // short of the array length.
                text = System.Text.Encoding.Default.GetString(searchContext.ReceiveBuffer);
                // Turning CRLF into tab lets one Split handle both separators. For example,
                // "A\r\nB\tC" becomes the pieces A, B and C.
                text = text.Replace("\r\n", "\t");
                array = text.Split(new char[]
                {
                    '\t'
                });
                // Each record must carry at least five comma-separated key=value fields in the
                // order MAC, IP, then three more; a shorter record or a field without '=' throws
                // and the catch reports it, leaving the rows added so far in the list.
                while (i < array.Length - 1)
                {
                    // num2 restarts at zero for each record, so fields are taken by position.
                    num2 = 0;
                    string[] array3 = array[i].Split(new char[]
                    {
                        ','
                    });
                    // Only the part after the first '=' is kept, and the key text is ignored. A
                    // record "k=AA,k=BB,..." gives a row AA with the sub-item BB, and fields after
                    // the fifth are dropped.
                    array2 = array3[num2++].Split(new char[]
                    {
                        '='
                    });
                    this.deviceListView.Items.Add(array2[1]);
                    array2 = array3[num2++].Split(new char[]
                    {
                        '='
                    });
                    // Row index num tracks the rows added in this pass, which start from zero
                    // because the list was cleared above.
                    this.deviceListView.Items[num].SubItems.Add(array2[1]);
                    array2 = array3[num2++].Split(new char[]
                    {
                        '='
                    });
                    this.deviceListView.Items[num].SubItems.Add(array2[1]);
                    array2 = array3[num2++].Split(new char[]
                    {
                        '='
                    });
                    this.deviceListView.Items[num].SubItems.Add(array2[1]);
                    array2 = array3[num2++].Split(new char[]
                    {
                        '='
                    });
                    this.deviceListView.Items[num].SubItems.Add(array2[1]);
                    num++;
                    i++;
                }
                // The cursor is restored before the result dialog so the user is not shown a wait
                // cursor while reading it.
                this.Cursor = Cursors.Default;
                string text4 = "";
                if (this.deviceListView.Items.Count > 0)
                {
                    this.deviceLabel.Enabled = true;
                    this.deviceComboBox.Enabled = true;
                    // Refill the combo box straight away so its items match the new rows.
                    this.DeviceComboBox_DropDown(A_0, A_1);
                }
                else
                {
                    // An empty but successful search still reports success, and this note is added
                    // to that message.
                    text4 = "\r\nNo Devices found in your Configuration Type (" + searchContext.ConnectionType + ") Network.";
                }
                MessageDialog.ShowMessage("Success", string.Concat(new string[]
                {
                    "SearchDevice operation Successfull!\r\n\nReturned Value (ret) = ",
                    searchContext.ReturnValue.ToString(),
                    text4
                }), "Success");
            }
            else
            {
                this.Cursor = Cursors.Default;
                MessageDialog.ShowMessage("Error", "SearchDevice operation failed! Error Code = " + searchContext.ReturnValue.ToString() + "." + DeviceConnection.DescribeError(searchContext.ReturnValue), "Error");
            }
            // Restores the cursor again after either branch has run.
            this.Cursor = Cursors.Default;
        }
        catch (Exception ex)
        {
            // A parse failure can leave some rows in the list, so the picker is re-enabled when
            // any rows exist. The combo box is not refilled here.
            this.Cursor = Cursors.Default;
            if (this.deviceListView.Items.Count > 0)
            {
                this.deviceLabel.Enabled = true;
                this.deviceComboBox.Enabled = true;
            }
            MessageDialog.ShowMessage("Error", ex.Message, "Error");
        }
    }

    /// <summary>
    /// Runs on the worker thread. The result code and the buffer reach the caller through the ref
    /// parameters, which point into SearchContext fields.
    /// </summary>
    private void SearchDevices(string A_0, ref int A_1, ref byte[] A_2)
    {
        // Passing the first element by ref hands the native code a pointer to the start of the
        // byte array.
        A_1 = DeviceIpForm.PullSearchDevice(A_0, StringTable.LookupString3113(), ref A_2[0]);
    }

    /// <summary>
    /// Any exception here is caught and dropped without a message.
    /// </summary>
    private void DeviceListView_SelectedIndexChanged(object A_0, EventArgs A_1)
    {
        try
        {
            // Selecting a row sets the combo text only once the combo has been filled, since a
            // DropDownList combo accepts only text matching one of its items.
            if (this.deviceListView.SelectedItems.Count >= 1 && this.deviceComboBox.Items.Count > 0)
            {
                this.deviceComboBox.Text = this.deviceListView.SelectedItems[0].SubItems[1].Text.Trim();
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Container for the tooltip, released in Dispose.
    /// </summary>
    private IContainer components;

    private PictureBox headerPictureBox;

    private Button closeButton;

    private Label newIpLabel;

    private TextBox newIpTextBox;

    private Label deviceLabel;

    /// <summary>
    /// Holds copies of the list's IP column. Its Text is the key that ChangeIpButton_Click looks
    /// up.
    /// </summary>
    private ComboBox deviceComboBox;

    /// <summary>
    /// Holds every search result. Rows exist only between searches, and a successful search
    /// replaces them.
    /// </summary>
    private ListView deviceListView;

    private ColumnHeader macColumn;

    private ColumnHeader ipColumn;

    private ColumnHeader thirdColumn;

    private ColumnHeader fourthColumn;

    private ColumnHeader fifthColumn;

    private Button changeIpButton;

    private Button searchButton;

    private ToolTip toolTip;

    private PictureBox logoPictureBox;

    /// <summary>
    /// Its text becomes SearchContext.ConnectionType for the native search.
    /// </summary>
    private ComboBox connectionTypeComboBox;

    private Label connectionTypeLabel;

    /// <summary>
    /// Carries the arguments and results between the UI thread and the search thread; the worker
    /// writes ReturnValue and ReceiveBuffer through ref fields, which the caller reads after Join.
    /// </summary>
    private sealed class SearchContext
    {
        /// <summary>
        /// The target of the worker thread. It passes its own fields by ref, so the results land in
        /// this object for the joining thread to read.
        /// </summary>
        public void RunSearch()
        {
            this.Owner.SearchDevices(this.ConnectionType, ref this.ReturnValue, ref this.ReceiveBuffer);
        }

        /// <summary>
        /// Set to 0 before the thread starts and overwritten by the native result.
        /// </summary>
        public int ReturnValue;

        /// <summary>
        /// The 64 KiB array that the native search fills. SearchButton_Click decodes it after Join.
        /// </summary>
        public byte[] ReceiveBuffer;

        public string ConnectionType;

        /// <summary>
        /// The form whose SearchDevices method is invoked; set before the thread starts.
        /// </summary>
        public DeviceIpForm Owner;
    }
}
