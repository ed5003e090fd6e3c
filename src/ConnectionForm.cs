/*
 * Connects to a device over TCP/IP or a serial line through one of two SDK objects, and keeps the
 * last connection settings in static fields that other forms read and write through public static
 * accessors. Each connect handler works as a toggle: the button caption decides whether a click
 * disconnects, or validates input, sets the timeout and password, connects, stores the host, port
 * or serial settings and turns the indicators green. sdkKind is compared with a fixed string to
 * choose which SDK object receives each call, and both static SDK objects must exist before a
 * handler uses them. Error codes from a failed connect become text through parallel code and
 * message arrays. Closing the form stops the worker thread, disconnects if connected and closes
 * one named form on that form's own thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using TalleVik;
using zkeuemkeeper;


    public sealed partial class ConnectionForm : Form
    {
        /// <summary>
        /// SDK object that receives every call when sdkKind does not select comSdk. GetNetDevice
        /// hands out this same instance, so other code works on the object this form connected.
        /// </summary>
        private static TalleVik.CZKEUEMNetClass netClient;


        /// <summary>
        /// Read only when a disconnect finishes: 0 lets the mode combo box be enabled again, and
        /// any other value leaves it disabled.
        /// </summary>
        private int connectionMode;


        /// <summary>
        /// SDK object chosen when sdkKind matches the selecting string. Its Connect_Com takes the
        /// port number as an int, while netClient's takes it as a string.
        /// </summary>
        private static zkeuemkeeper.CZKEUEMClass comSdk; 
        /// <summary>
        /// Parallel arrays: each codes entry is a decimal error code as text, and the entry at the
        /// same index in the paired messages array is its text. connectionErrorCodes with
        /// connectionErrorMessages and errorCodesCom with ackErrorMessages serve GetErrorText, and
        /// the four Alt arrays serve GetAltErrorText. While they are empty, every lookup returns an
        /// empty string.
        /// </summary>
        private static string[] connectionErrorCodes = new string[0];
        private static string[] connectionErrorMessages = new string[0];
        private static string[] errorCodesCom = new string[0];
        private static string[] ackErrorMessages = new string[0];
        private static string[] errorCodesNetAlt = new string[0]; 
        private static string[] errorTextsNetAlt = new string[0];
        private static string[] errorCodesComAlt = new string[0];
        private static string[] errorTextsComAlt = new string[0];
        /// <summary>
        /// True only after the latest Connect_Net or Connect_Com call returned true. OnClosed uses
        /// it to decide whether to write the backup report and disconnect.
        /// </summary>
        private bool isConnected = false;
        /// <summary>
        /// Machine number passed to Connect_Com. A TCP/IP connect resets it to 1, and a serial
        /// connect reads it from the machine SN box.
        /// </summary>
        private int machineNumber = 1;
        /// <summary>
        /// Screen position for child windows, set on each connect or disconnect click to this
        /// form's desktop location plus 104 across and 207 down. For example, a form at (200, 100)
        /// gives (304, 307). Read through GetChildFormX and GetChildFormY.
        /// </summary>
        private static int childFormX;
        private static int childFormY;
        private string lastAddress = "";
        private bool isClosing = true;
        private bool isRunning = false;
        private Thread workerThread;
        private uint timeoutCounter;
        private int retryCount;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private GroupBox connectionGroup;
        private GroupBox optionsGroup;
        private GroupBox statusGroup;
        private Label stateLabel;
        private TabControl mainTabs;
        private TabPage netTab;
        private TextBox ipAddressBox;
        private Label ipAddressLabel;
        private Button connectButton;
        private TextBox portBox;
        private Label portLabel;
        private TabPage serialTab;
        private ComboBox baudRateBox;
        private Label baudRateLabel;
        private TextBox machineSnBox;
        private ComboBox comPortBox;
        private Label comPortLabel;
        private Label machineSnLabel;
        private Button serialConnectButton;
        private TabPage sdkTab;
        private Label pingLabel;
        private TextBox machineNumberBox;
        private Button connectButton2;
        private ComboBox modeBox;
        private Label sdkVersionLabel;
        private Label retryLabel;
        private Label hintLabel;
        private Label versionLabel;
        private Label addressHintLabel;
        private Label portHintLabel;
        private GroupBox advancedGroup;
        private TabControl settingsTabs;
        private TabPage generalTab;
        private TabPage networkTab;
        private TabPage securityTab;
        private TabPage userTab;
        private TabPage fingerprintTab;
        private TabPage logTab;
        private Button addUserButton;
        private Button deleteUserButton;
        private Button syncButton;
        private Button actionButton;
        private ToolTip hintToolTip;
        private Button downloadButton;
        private Button clearButton;
        private Button refreshButton;
        private Button exportButton;
        private Button importButton;
        private Button backupButton;
        private Button restoreButton;
        private Button enrollButton;
        private Button verifyButton;
        private Button openButton;
        private Button saveButton;
        private Button resetButton;
        private Button testButton;
        private Button readButton;
        private Button writeButton;
        private Button lockButton;
        private Button unlockButton;
        private Button rebootButton;
        private Button powerButton;
        private Button timeButton;
        private Button dateButton;
        private Button ringButton;
        private Button doorButton;
        private Button alarmButton;
        private Button cardButton;
        private Button printButton;
        private Button scanButton;
        private Button sendButton;
        private Button receiveButton;
        private Button startButton;
        private Button stopButton;
        private Button pauseButton;
        private Button resumeButton;
        private Button nextButton;
        private Button prevButton;
        private Button firstButton;
        private Button lastButton;
        private Button upButton;
        private Button downButton;
        private Button leftButton;
        private Button rightButton;
        private Button applyButton;
        private Button cancelButton;
        private Button okButton;
        private Button helpButton;
        private Button aboutButton;
        private Button quitButton;
        private Button browseButton;
        private Button selectButton;
        private Button copyButton;
        private Button pasteButton;
        private Button editButton;
        private Button insertButton;
        private Button moveButton;
        private Button renameButton;
        private Button sortButton;
        private Button filterButton;
        private Button searchButton;
        private Button findButton;
        private Button loadButton;
        private Button closeButton;
        private Label detailLabel;
        private Label modelLabel;
        private PictureBox logoBox;
        private Button pingButton;
        private Button traceButton;
        private Button routeButton;
        private Button dnsButton;
        private Button scanNetButton;
        private Button wakeButton;
        private Button monitorButton;
        private Button logButton;
        private Button statusButton;
        private Button infoButton;
        private MenuStrip mainMenu;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem deviceMenu;
        private ToolStripMenuItem toolsMenu;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem optionsMenu;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private Label caption;
        private TextBox timeoutBox;
        private Button openPortButton;
        private Button closePortButton;
        private Button testPortButton;
        private Button resetPortButton;
        private ToolStripMenuItem languageMenu;
        private Button setTimeButton;
        private Button getTimeButton;
        private Button setIpButton;
        private Button getIpButton;
        private Button setPasswordButton;
        private Button clearLogButton;
        private PictureBox statusIconBox;
        private PictureBox connectedIconBox;
        private PictureBox disconnectedIconBox;
        private PictureBox warningIconBox;
        private PictureBox errorIconBox;
        private PictureBox successIconBox;
        private ToolStripMenuItem languageEnglishItem;
        private CheckBox autoReconnectCheck;
        private Panel netStatusPanel;
        private Panel readyIndicator;
        private Panel portIndicator;
        private Panel machineIndicator;
        private ToolStripSeparator fileSeparator;
        private ToolStripMenuItem closeOtherFormsItem;
        private Button exitButton;
        private Button minimizeButton;
        private Button maximizeButton;
        private TabPage aboutTab;
        private ToolStripMenuItem connectMenuItem;
        private ToolStripMenuItem disconnectMenuItem;
        private Button pingAltButton;
        private ToolStripMenuItem reportMenuItem;
        private ToolStripMenuItem logMenuItem;
        private Button reportButton;
        private Button exportLogButton;
        private Button importLogButton;
        private TabPage advancedTab;
        private TextBox passwordBox;
        private Button p4pConnectButton;
        private Label passwordLabel;
        private Button generateButton;
        private Button validateButton;
        private Button lockoutButton;
        private Button hashButton;
        private Button keyButton;
        private Button seedButton;
        private Button unitButton;
        private Button stampButton;

        /// <summary>
        /// Last connection settings, shared with other forms through the static accessors below.
        /// connectionKind is 0 after a TCP/IP click and 1 after a serial one. lastDeviceHandle
        /// holds the serial port number. commPassword is sent to the device before a connect only
        /// when it is not 0.
        /// </summary>
        private static string sdkKind;
        private static bool lastConnectStatus;
        private static int connectionKind;
        private static string lastHost;
        private static int lastPort;
        private static int lastDeviceHandle;
        private static int lastBaudRate;
        private static int lastMachineNumber;
        private static int commPassword;

        /// <summary>
        /// These two accessors give other forms the same SDK objects this form connects and
        /// disconnects.
        /// </summary>
        public static TalleVik.CZKEUEMNetClass GetNetDevice() { return netClient; }

        public static zkeuemkeeper.CZKEUEMClass GetSerialDevice() { return comSdk; }

        public static string GetSdkKind() { return sdkKind; }
        public static void SetSdkKind(string value) { sdkKind = value; }

        public static bool GetLastConnectStatus() { return lastConnectStatus; }
        public static void SetLastConnectStatus(bool value) { lastConnectStatus = value; }

        public static int GetConnectionKind() { return connectionKind; }
        public static void SetConnectionKind(int value) { connectionKind = value; }

        public static string GetLastHost() { return lastHost; }
        public static void SetLastHost(string value) { lastHost = value; }

        public static int GetLastPort() { return lastPort; }
        public static void SetLastPort(int value) { lastPort = value; }

        public static int GetLastDeviceHandle() { return lastDeviceHandle; }
        public static void SetLastDeviceHandle(int value) { lastDeviceHandle = value; }

        public static int GetLastBaudRate() { return lastBaudRate; }
        public static void SetLastBaudRate(int value) { lastBaudRate = value; }

        public static int GetLastMachineNumber() { return lastMachineNumber; }
        public static void SetLastMachineNumber(int value) { lastMachineNumber = value; }

        public static int GetCommPassword() { return commPassword; }
        public static void SetCommPassword(int value) { commPassword = value; }

        public static int GetChildFormX() { return childFormX; }
        public static int GetChildFormY() { return childFormY; }

        private void ShowDefaultMessage()
        {
            MessageDialog.ShowMessage();
        }

        protected override void OnClosed(EventArgs e)
        {
            // Stops the background worker first, so it is no longer running when the device is
            // disconnected below.
            if (workerThread != null)
            {
                workerThread.Abort();
            }

            if (isConnected)
            {
                // Runs while the device is still connected, because the Disconnect call comes
                // after it.
                generateBackupSummaryReport();

                if (GetSdkKind() == StringTable.GetString0())
                {
                    comSdk.Disconnect();
                }
                else
                {
                    netClient.Disconnect();
                }
            }

            // Any exception while finding or closing the named form is swallowed, so it cannot
            // escape from OnClosed.
            try
            {
                FormCloser closer = new FormCloser();
                // Walks the open forms from last to first. The counter is kept in
                // closer.formIndex, so the closer object still holds the matched index when its
                // CloseForm runs.
                for (closer.formIndex = Application.OpenForms.Count - 1; closer.formIndex >= 0; closer.formIndex--)
                {
                    if (Application.OpenForms[closer.formIndex].Name == StringTable.GetString1())
                    {
                        Form openForm = Application.OpenForms[closer.formIndex];
                        // Invoke runs CloseForm on the thread that owns the matched form and waits
                        // for it. Because of the break, only the first match counted from the end
                        // is handled.
                        openForm.Invoke(new MethodInvoker(closer.CloseForm));
                        break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns an SDK error code into text. It compares the code's decimal string with each entry
        /// of the code array for the current SDK: connectionErrorCodes when sdkKind selects comSdk,
        /// otherwise errorCodesCom. On a match it returns the fixed prefix plus the message at the
        /// same index. For example, code 5 stored at index 2 gives the prefix plus message [2]. If
        /// a code appears twice, the first entry wins. No match gives an empty string, and so does
        /// a message array shorter than the code array, because the index exception is caught.
        /// </summary>
        public static string GetErrorText(int errorCode)
        {
            try
            {
                if (GetSdkKind() == StringTable.GetString0())
                {
                    for (int i = 0; i < connectionErrorCodes.Length; i++)
                    {
                        if (connectionErrorCodes[i] == errorCode.ToString())
                        {
                            return StringTable.GetString2() + connectionErrorMessages[i];
                        }
                    }
                }

                else
                {
                    for (int index = 0; index < errorCodesCom.Length; index++)
                    {
                        if (errorCodesCom[index] == errorCode.ToString())
                        {
                            return StringTable.GetString2() + ackErrorMessages[index];
                        }
                    }
                }
            }
            catch
            {
            }

            return "";
        }
        /// <summary>
        /// Same lookup and rules as GetErrorText, but it scans the alternative Net and Com code and
        /// text arrays.
        /// </summary>
        public static string GetAltErrorText(int errorCode)
        {
            try
            {
                if (GetSdkKind() == StringTable.GetString0())
                {
                    for (int i = 0; i < errorCodesNetAlt.Length; i++)
                    {
                        if (errorCodesNetAlt[i] == errorCode.ToString())
                        {
                            return StringTable.GetString2() + errorTextsNetAlt[i];
                        }
                    }
                }
                else
                {
                    for (int index = 0; index < errorCodesComAlt.Length; index++)
                    {
                        if (errorCodesComAlt[index] == errorCode.ToString())
                        {
                            return StringTable.GetString2() + errorTextsComAlt[index];
                        }
                    }
                }
            }
            catch
            {
            }

            return "";
        }



        private void OnPingClick(object sender, System.EventArgs e)
        {
            try
            {
                // The text is trimmed before the check, so whitespace-only input counts as empty.
                if (ipAddressBox.Text.Trim() == "")
                {
                    MessageDialog.ShowMessage("Value required", "IP Address cannot be null", "Alert");

                    return;
                }
                bool flag = false;

                var ping = new Ping();
                // Sends one echo request with a 1000 ms timeout and blocks the UI thread until a
                // reply arrives or the timeout ends. A name that cannot be resolved or an invalid
                // address throws, and the catch below handles it.
                PingReply reply = ping.Send(ipAddressBox.Text.Trim(), 1000);
                flag = reply.Status == IPStatus.Success;
                if (flag)
                {
                    // RoundtripTime is the reply delay in milliseconds, shown for example as
                    // "Response Delay: 3 ms".
                    MessageDialog.ShowMessage("Ping IP Address", "Ping IP Address '" + ipAddressBox.Text.Trim() + "' with Success!\nResponse Delay: " + reply.RoundtripTime + " ms", "Success");
                }
                else
                {
                    // Reached when a reply came back with any status other than Success, such as a
                    // timeout.
                    MessageDialog.ShowMessage("Cannot Ping IP Address", "Cannot Ping IP Address '" + ipAddressBox.Text.Trim() + "'", "Alert");
                }
            }
            catch
            {
                MessageDialog.ShowMessage("Cannot Ping IP Address", "Cannot Ping IP Address.\nPlease check if the IP Address is valid!", "Error");
                return;
            }
        }


        private void OnOptionsClick(object sender, EventArgs e)
        {
            try
            {
                SettingsDialog frmSS = new SettingsDialog();
                frmSS.ShowDialog();

            }
            catch
            {
                // If creating or showing the dialog throws, the comm password is reset to 0, so
                // the next connect skips SetCommPassword.
                SetCommPassword(0);

            }
        }

        private void OnConnectNetClick(object sender, EventArgs e)
        {
            // When this menu option is checked, every open form is closed except the three named
            // by the string table. The loop runs backward because closing a form removes it from
            // Application.OpenForms, which would shift the later indexes.
            if (closeOtherFormsItem.Checked)
            {
                for (int form = Application.OpenForms.Count - 1; form >= 0; form--)
                {
                    if (Application.OpenForms[form].Name != StringTable.GetString3() && Application.OpenForms[form].Name != StringTable.GetString4() && Application.OpenForms[form].Name != StringTable.GetString1())
                    {
                        Application.OpenForms[form].Close();
                    }
                }
            }

            // Both boxes are required even when the click is a disconnect.
            if (ipAddressBox.Text.Trim() == "" || portBox.Text.Trim() == "")
            {
                MessageDialog.ShowMessage("Value required", "IP Address and Port cannot be null", "Alert");
                return;
            }
            // Operation to connect or disconnect


            int nValue;
            try
            {
                // Text that is not a whole number makes nValue 0, which then fails the range check
                // below on a connect.
                nValue = int.Parse(timeoutBox.Text.Trim());

            }
            catch
            {
                nValue = 0;

            }

            // Checked only when connecting: the timeout must lie in 100..20000 ms inclusive. For
            // example, 99 and 20001 are rejected, while 100 and 20000 pass.
            if (connectButton.Text != "Disconnect" && (nValue < 100 || nValue > 20000))
            {
                MessageDialog.ShowMessage("Value required", "'Connection Time Out' must be a value between 100 and 20000 milliseconds.", "Alert");
                return;
            }

            int portValue;
            // The parsed value is not kept. On the connect path this check only proves the port
            // converts, so the later Convert.ToInt32 calls on portBox receive a number.
            if (connectButton.Text != "Disconnect" && !int.TryParse(portBox.Text.Trim(), out portValue))
            {
                MessageDialog.ShowMessage("Value required", "Port must be a number", "Alert");
                return;
            }

            // The timeout goes to the SDK object chosen here by comparing sdkKind with "C++". This
            // step runs on both connect and disconnect clicks.
            if (GetSdkKind() == "C++")
            {
                comSdk.ConnectionTimeOutMS = nValue;
            }
            else
            {
                netClient.ConnectionTimeOutMS = nValue;
            }

            childFormX = DesktopLocation.X + 104;
            childFormY = DesktopLocation.Y + 207;
            // Every path after this point must close the splash: both the disconnect branch and
            // the end of the method call SplashForm.CloseSplash.
            SplashForm.ShowSplash("TalneVo");

            int idwErrorCode = 0;
            Cursor = Cursors.WaitCursor;

            // The button caption holds the connect state: "Disconnect" means a link is open and
            // this click closes it.
            if (connectButton.Text == "Disconnect")
            {
                // Disconnect from the current Device
                if (GetSdkKind() == "C++")
                {
                    comSdk.Disconnect();
                }
                else
                {
                    netClient.Disconnect();
                }

                // Clears the shared status and sets connection kind 0, so other forms see the
                // TCP/IP link as closed. Auto reconnect is enabled only while disconnected.
                isConnected = false;

                SetLastConnectStatus(isConnected);
                SetConnectionKind(0);

                autoReconnectCheck.Enabled = !isConnected;
                connectButton.Text = "Connect";
                connectButton.Image = ButtonImages.GetConnectIcon();
                hintToolTip.SetToolTip(connectButton, "Connect via TCP/IP");

                stateLabel.Text = "Current State: Disconnected";
                stateLabel.ForeColor = Color.MidnightBlue;
                netStatusPanel.BackColor = Color.Transparent;
                portIndicator.BackColor = Color.Transparent;
                machineIndicator.BackColor = Color.Transparent;
                readyIndicator.BackColor = Color.Transparent;

                if (connectionMode == 0)
                {
                    modeBox.Enabled = true;
                }
                Cursor = Cursors.Default;

                // Both helpers run after the SDK disconnect and after the indicators have been
                // reset.
                setCheckBoxUserDataBackup();

                generateBackupSummaryReport();

                SplashForm.CloseSplash();

                return;
            }

            // Check if a value is specified for communication password
            if (GetCommPassword() != 0)
            {
                // The password is set on the chosen SDK object before Connect_Net is called. A
                // value of 0 means no password is sent.
                if (GetSdkKind() == "C++")
                {
                    comSdk.SetCommPassword(GetCommPassword());
                }
                else
                {
                    netClient.SetCommPassword(GetCommPassword());
                }
            }
            // Now connect
            if (GetSdkKind() == "C++")
            {
                // Connect_Net returns true on success. After a failure, the reason is read below
                // with GetLastError.
                isConnected = comSdk.Connect_Net(ipAddressBox.Text.Trim(), Convert.ToInt32(portBox.Text.Trim()));
            }
            else
            {
                isConnected = netClient.Connect_Net(ipAddressBox.Text.Trim(), Convert.ToInt32(portBox.Text.Trim()));
            }

            // Update connection parameters in local memory
            SetLastConnectStatus(isConnected);
            // Kind, host and port are stored even when the connect failed, together with the false
            // status.
            SetConnectionKind(0);
            SetLastHost(ipAddressBox.Text.Trim());
            SetLastPort(Convert.ToInt32(portBox.Text.Trim()));

            autoReconnectCheck.Enabled = !isConnected;

            if (isConnected)
            {
                connectButton.Text = "Disconnect";
                connectButton.Image = ButtonImages.GetConnectedIcon();
                connectButton.Refresh();

                stateLabel.Text = "Current State: Connected";
                // While the TCP/IP link is open, the serial, SDK, advanced and about tabs are
                // disabled.
                serialTab.Enabled = false;
                sdkTab.Enabled = false;
                advancedTab.Enabled = false;
                aboutTab.Enabled = false;

                stateLabel.ForeColor = Color.DarkGreen;
                netStatusPanel.BackColor = Color.Green;
                portIndicator.BackColor = Color.Green;
                machineIndicator.BackColor = Color.Green;
                readyIndicator.BackColor = Color.Green;

                // A TCP/IP connection in this handler always uses machine number 1, which is
                // stored for other forms.
                machineNumber = 1;
                SetLastMachineNumber(machineNumber);
                modeBox.Enabled = false;

                // The device-specific steps run only after the UI already shows the connected
                // state.
                DevExtraAttribute();
                ApplyDeviceState();

            }
            else
            {
                if (GetSdkKind() == "C++")
                {
                    // GetLastError writes the SDK's last error code into idwErrorCode by
                    // reference. The code starts at 0 before the call.
                    comSdk.GetLastError(ref idwErrorCode);
                }
                else
                {
                    netClient.GetLastError(ref idwErrorCode);
                }
                // The wait cursor is cleared before the modal message box, so it does not stay up
                // during the dialog.
                Cursor = Cursors.Default;
                // For example, code 4 with no entry in the error arrays produces "...ErrorCode =
                // 4." with nothing after the dot.
                MessageDialog.ShowMessage("Error", "Unable to connect to the Device, ErrorCode = " + idwErrorCode.ToString() + "." + GetErrorText(idwErrorCode), "Error");
            }
            SplashForm.CloseSplash();
            Cursor = Cursors.Default;
            return;
        }

        private void ResetLayout()
        {
        }

        private void ApplyLayoutFull(string name, int left, int top, int width, int height, int column, int row, int columnSpan, int rowSpan, int margin, int padding)
        {
        }

        private void ApplyLayoutGrid(int column, int row, int columnSpan, int rowSpan)
        {
        }

        private void ApplyLayoutLabel(string text, int left, int top, int width)
        {
        }

        private void OnConnectSerialClick(object sender, EventArgs e)
        {
            // Same form-closing step as the TCP/IP handler, with the names of the kept forms
            // written as literals.
            if (closeOtherFormsItem.Checked)
            {
                for (int form = Application.OpenForms.Count - 1; form >= 0; form--)
                {
                    if (Application.OpenForms[form].Name != "TalneVo" && Application.OpenForms[form].Name != "IxreVik_PullTools" && Application.OpenForms[form].Name != "CustomMessageForm")
                    {
                        Application.OpenForms[form].Close();
                    }
                }
            }
            // All three boxes must be filled, even for a disconnect.
            if (comPortBox.Text.Trim() == "" || baudRateBox.Text.Trim() == "" || machineSnBox.Text.Trim() == "")
            {
                MessageDialog.ShowMessage("Value required", "Port, BaudRate and MachineSN cannot be null", "Alert");
                return;
            }
            int parsedMachine;
            int parsedBaud;
            // On the connect path both values must parse as int, so the later Convert.ToInt32
            // calls on machineSnBox and baudRateBox receive numbers.
            if (serialConnectButton.Text != "Disconnect" && (!int.TryParse(machineSnBox.Text.Trim(), out parsedMachine) || !int.TryParse(baudRateBox.Text.Trim(), out parsedBaud)))
            {
                MessageDialog.ShowMessage("Value required", "BaudRate and MachineSN must be numbers", "Alert");
                return;
            }
            // Operation to connect or disconnect


            childFormX = DesktopLocation.X + 104;
            childFormY = DesktopLocation.Y + 207;
            SplashForm.ShowSplash("TalneVo");
            int errorCode = 0;
            string nSerialPort = comPortBox.Text.Trim();
            string nSerialPortStr;
            int serialPort = 1;
            // Takes the first digit from 1 to 9 that appears anywhere in the port text; the whole
            // number in the text then replaces it below when it is above 0. For example, "COM3"
            // gives 3 and "COM12" gives 12. If the text has no digit from 1 to 9, the loop ends
            // with serialPort at 10.
            while (serialPort < 10)
            {
                nSerialPortStr = nSerialPort;
                if (nSerialPortStr.IndexOf(serialPort.ToString()) > -1)
                {
                    break;
                }
                serialPort++;
            }
            int parsedPort;
            // Every digit in the text is joined before parsing, so "COM1 (2)" gives 12. "COM0"
            // parses to 0, which is not above 0, so the loop value stays. A digit run too long for
            // an int fails TryParse and also keeps the loop value.
            if (int.TryParse(new string(Array.FindAll(nSerialPort.ToCharArray(), char.IsDigit)), out parsedPort) && parsedPort > 0)
            {
                serialPort = parsedPort;
            }

            Cursor = Cursors.WaitCursor;

            // Mirrors the TCP/IP disconnect, but records connection kind 1 and resets the serial
            // button, its image and its tooltip.
            if (serialConnectButton.Text == "Disconnect")
            {
                // Disconnect from the current Device
                if (GetSdkKind() == "C++")
                {
                    comSdk.Disconnect();
                }
                else
                {
                    netClient.Disconnect();
                }

                isConnected = false;
                SetLastConnectStatus(isConnected);
                SetConnectionKind(1);

                autoReconnectCheck.Enabled = !isConnected;
                serialConnectButton.Text = "Connect";
                serialConnectButton.Image = ButtonImages.GetConnectIcon();
                hintToolTip.SetToolTip(serialConnectButton, "Connect via RS232/485");
                serialConnectButton.Refresh();

                stateLabel.Text = "Current State: Disconnected";
                stateLabel.ForeColor = Color.MidnightBlue;
                netStatusPanel.BackColor = Color.Transparent;
                portIndicator.BackColor = Color.Transparent;
                machineIndicator.BackColor = Color.Transparent;
                readyIndicator.BackColor = Color.Transparent;

                if (connectionMode == 0)
                {
                    modeBox.Enabled = true;
                }
                Cursor = Cursors.Default;

                setCheckBoxUserDataBackup();
                generateBackupSummaryReport();

                SplashForm.CloseSplash();
                return;
            }

            // For serial links the machine number comes from the machine SN box, unlike TCP/IP
            // where it is fixed at 1.
            machineNumber = Convert.ToInt32(machineSnBox.Text.Trim());
            SetLastMachineNumber(machineNumber);

            // Check if a value is specified for communication password
            if (GetCommPassword() != 0)
            {
                // Here the SDK object is chosen by comparing sdkKind with a string-table value
                // instead of a literal.
                if (GetSdkKind() == StringTable.GetString0())
                {
                    comSdk.SetCommPassword(GetCommPassword());
                }
                else
                {
                    netClient.SetCommPassword(GetCommPassword());
                }
            }

            // Now connect
            if (GetSdkKind() == StringTable.GetString0())
            {
                // comSdk receives the port as an int and netClient's Connect_Com receives it as
                // text. Both also get the machine number and the baud rate.
                isConnected = comSdk.Connect_Com(serialPort, machineNumber, Convert.ToInt32(baudRateBox.Text.Trim()));
            }
            else
            {
                isConnected = netClient.Connect_Com(serialPort.ToString(), machineNumber, Convert.ToInt32(baudRateBox.Text.Trim()));
            }

            // Update connection parameters in local memory
            SetLastConnectStatus(isConnected);
            SetConnectionKind(1);
            // The serial port number is stored through SetLastDeviceHandle. The baud rate is
            // stored even if the connect failed.
            SetLastDeviceHandle(serialPort);
            SetLastBaudRate(Convert.ToInt32(baudRateBox.Text.Trim()));

            autoReconnectCheck.Enabled = !isConnected;

            if (isConnected)
            {
                // The next click compares this caption with "Disconnect" to decide whether to take
                // the disconnect branch.
                serialConnectButton.Text = StringTable.GetString5();
                serialConnectButton.Image = ButtonImages.GetConnectedIcon();
                hintToolTip.SetToolTip(serialConnectButton, StringTable.GetString5());
                serialConnectButton.Refresh();
                stateLabel.Text = StringTable.GetString6();

                // While the serial link is open, the TCP/IP, SDK, advanced and about tabs are
                // disabled.
                netTab.Enabled = false;
                sdkTab.Enabled = false;
                advancedTab.Enabled = false;
                aboutTab.Enabled = false;

                stateLabel.ForeColor = Color.DarkGreen;
                netStatusPanel.BackColor = Color.Green;
                portIndicator.BackColor = Color.Green;
                machineIndicator.BackColor = Color.Green;
                readyIndicator.BackColor = Color.Green;
                modeBox.Enabled = false;
                DevExtraAttribute();

                ApplyDeviceState();
            }
            else
            {
                if (GetSdkKind() == StringTable.GetString0())
                {
                    comSdk.GetLastError(ref errorCode);
                }
                else
                {
                    netClient.GetLastError(ref errorCode);
                }
                // The title and the message prefix come from the string table. The error code and
                // any text from GetErrorText follow the prefix.
                string strTemp = StringTable.GetString7();

                string strTemp2 = StringTable.GetString8() + errorCode.ToString() + "." + GetErrorText(errorCode);
                MessageDialog.ShowMessage(strTemp, strTemp2, "Error");
            }

            // The splash is closed and the cursor reset on both the success and the failure
            // outcome.
            SplashForm.CloseSplash();
            Cursor = Cursors.Default;
            return;
        }
    }
