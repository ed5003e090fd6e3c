using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TalleVik;

public sealed partial class ConnectionForm : Form
{
    private void UsbConnectClick(object sender, EventArgs e)//This button is present to start and close a connection 本按钮用于开启或关闭连接
    {
        if (closeOtherFormsItem.Checked)//如果为true则关闭之前打开的所有全部窗口
        {
            // Walk the list backwards, because closing a form removes it from
            // Application.OpenForms and a forward index would skip the form that moves into the
            // freed slot.
            for (int idTmpFrmOpenedCount = Application.OpenForms.Count - 1; idTmpFrmOpenedCount >= 0; idTmpFrmOpenedCount--)
            {
                // The main form, the pull tool and the message dialog stay open; every other open
                // window is closed.
                if (Application.OpenForms[idTmpFrmOpenedCount].Name != "TalneVo" && Application.OpenForms[idTmpFrmOpenedCount].Name != "IxreVik_PullTools" && Application.OpenForms[idTmpFrmOpenedCount].Name != "CustomMessageForm")
                {
                    Application.OpenForms[idTmpFrmOpenedCount].Close();
                }
            }
        }

        // USB and P4P links need the COM SDK, so this returns before the splash is shown and there
        // is nothing to close.
        if (GetSdkKind() == "C#")
        {
            MessageDialog.Show("Alert", "The C# SDK don't support USB Connection, please choose another SDK.", "Alert");
            return;
        }

        Point ptTemp = this.DesktopLocation;

        // Child windows open at a fixed offset of (104, 207) from this form, e.g. a form at (300,
        // 100) puts them at (404, 307).
        childFormX = ptTemp.X + 104;
        childFormY = this.DesktopLocation.Y + 207;
        // Every return after this point must call SplashForm.CloseSplash, or the splash stays on
        // screen.
        SplashForm.ShowSplash("TalneVo");

        int idwErrorCode = 0;

        Cursor = Cursors.WaitCursor;//change the cursor into the hourglass

        // The button caption is the only record of the toggle state, so the caption set on connect
        // has to be what is tested here.
        if (connectButton2.Text == "Disconnect")
        {
            comSdk.Disconnect();
            isConnected = false;

            SetLastConnectStatus(isConnected);
            // Connection kind 2 marks USB and kind 3 marks P4P, and each is stored on both connect
            // and disconnect.
            SetConnectionKind(2);

            // Auto-reconnect can only be changed while no link is open.
            autoReconnectCheck.Enabled = !isConnected;

            connectButton2.Text = "Connect";
            connectButton2.Image = ButtonImages.UsbConnection;//change the image of  button into left image
            hintToolTip.SetToolTip(connectButton2, "Connect via USB");
            connectButton2.Refresh();
            stateLabel.Text = "Current State: Disconnected";
            stateLabel.ForeColor = Color.MidnightBlue;

            netStatusPanel.BackColor = Color.Transparent;//clear the color of state bar
            portIndicator.BackColor = Color.Transparent;//clear the color of state bar
            machineIndicator.BackColor = Color.Transparent;//clear the color of state bar
            readyIndicator.BackColor = Color.Transparent;//clear the color of state bar
            // connectionMode 1 means an SDK failed to load, so the SDK choice stays locked after
            // disconnecting.
            if (connectionMode == 0)
            {
                modeBox.Enabled = true;
            }

            this.Cursor = Cursors.Default;//change the cursor into the default
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
            SplashForm.CloseSplash();
            return;
        }

        UsbPortFinder netusb = new UsbPortFinder();
        string useport = "";
        if (netusb.TryFindPortName(ref useport) == false)
        {
            MessageDialog.Show("Error", "Cannot find the virtual serial port that can be used.", "Error");
            this.Cursor = Cursors.Default;
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
            SplashForm.CloseSplash();
            return;
        }

        int port;
        // This takes the last run of digits in the port name, e.g. "COM3" gives 3 and
        // "COM12" gives 12. If no digit is found, port is 0.
        int.TryParse(Regex.Match(useport, @"\d+", RegexOptions.RightToLeft).Value, out port);

        // Empty or non-numeric text is read as 0, which the range check rejects. The
        // number is saved even when the check below rejects it.
        int parsedMachineNumber;
        int.TryParse(machineNumberBox.Text.Trim(), out parsedMachineNumber);
        machineNumber = parsedMachineNumber;
        SetLastMachineNumber(machineNumber);
        // Only machine numbers from 1 to 255 are sent to the device.
        if (machineNumber <= 0 || machineNumber > 255)
        {
            this.Cursor = Cursors.Default;
            MessageDialog.Show("Error", "The Machine Number is invalid!", "Error");
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
            SplashForm.CloseSplash();
            return;
        }

        // A password of 0 means none is set. A nonzero password has to reach the SDK before
        // Connect, or the terminal refuses the session.
        if (GetCommPassword() != 0)
        {
            comSdk.SetCommPassword(GetCommPassword());
        }

        // The baud rate is fixed for the USB virtual port, and it is stored together with the port
        // so the same link can be rebuilt later.
        int baudRate = 115200;
        isConnected = comSdk.Connect_Com(port, machineNumber, baudRate);

        // The outcome and link details are stored whether or not the connect succeeded.
        SetLastConnectStatus(isConnected);
        SetConnectionKind(2);
        SetLastDeviceHandle(port);
        SetLastBaudRate(baudRate);
        autoReconnectCheck.Enabled = !isConnected;
        if (isConnected == true)//connect succeeds
        {
            //change the grade of some buttons and the picture on the button 改变按钮中的图片和某些按钮的可用性
            connectButton2.Text = StringTable.GetString5();
            connectButton2.Image = ButtonImages.CancelControl;
            hintToolTip.SetToolTip(connectButton2, StringTable.GetString5());
            connectButton2.Refresh();
            stateLabel.Text = StringTable.GetString6();
            netTab.Enabled = false;
            serialTab.Enabled = false;
            advancedTab.Enabled = false;
            aboutTab.Enabled = false;

            stateLabel.ForeColor = System.Drawing.Color.DarkGreen;
            netStatusPanel.BackColor = Color.Green;//change the color of state bar
            portIndicator.BackColor = Color.Green;//change the color of state bar
            machineIndicator.BackColor = Color.Green;//change the color of state bar
            readyIndicator.BackColor = Color.Green;//change the color of state bar

            modeBox.Enabled = false;
            ShowConnectedState();
            ApplyDeviceState();
        }
        else//if connect fails then (连接失败-未能连接至设备或设备端口信息不匹配)
        {
            // The error code is read only after a failed connect, while it still describes that
            // attempt.
            comSdk.GetLastError(ref idwErrorCode);
            MessageDialog.Show(StringTable.GetString7(), StringTable.GetString8() + idwErrorCode.ToString() + "." + GetErrorText(idwErrorCode), "Error");
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
        }
        SplashForm.CloseSplash();
        Cursor = Cursors.Default;
    }

    private void P4PConnectClick(object sender, EventArgs e)
    {
        int idwErrorCode = 0;

        if (closeOtherFormsItem.Checked)//如果为true则关闭之前打开的所有全部窗口
        {
            for (int idTmpFrmOpenedCount = Application.OpenForms.Count - 1; idTmpFrmOpenedCount >= 0; idTmpFrmOpenedCount--)
            {
                if (Application.OpenForms[idTmpFrmOpenedCount].Name != "TalneVo" && Application.OpenForms[idTmpFrmOpenedCount].Name != "IxreVik_PullTools" && Application.OpenForms[idTmpFrmOpenedCount].Name != "CustomMessageForm")
                {
                    Application.OpenForms[idTmpFrmOpenedCount].Close();
                }
            }
        }

        if (GetSdkKind() == "C#")
        {
            MessageDialog.Show("Alert", StringTable.GetString9(), StringTable.GetString10());
            return;
        }

        // The UID check runs only when the button is used to connect.
        if (p4pConnectButton.Text != "Disconnect" && passwordBox.Text.Trim() == "")
        {
            MessageDialog.Show("Value required", "UID cannot be null", "Alert");
            return;
        }

        childFormX = this.DesktopLocation.X + 104;
        childFormY = this.DesktopLocation.Y + 207;
        SplashForm.ShowSplash("TalneVo");

        Cursor = Cursors.WaitCursor;//change the cursor into the hourglass

        if (p4pConnectButton.Text == "Disconnect")
        {
            comSdk.Disconnect();
            isConnected = false;

            SetLastConnectStatus(isConnected);
            SetConnectionKind(3);

            autoReconnectCheck.Enabled = !isConnected;

            p4pConnectButton.Text = "Connect";
            p4pConnectButton.Image = ButtonImages.UsbConnection;//change the image of  button into left image
            hintToolTip.SetToolTip(p4pConnectButton, "Connect via P4P");
            p4pConnectButton.Refresh();
            stateLabel.Text = "Current State: Disconnected";
            stateLabel.ForeColor = Color.MidnightBlue;

            netStatusPanel.BackColor = Color.Transparent;//clear the color of state bar
            portIndicator.BackColor = Color.Transparent;//clear the color of state bar
            machineIndicator.BackColor = Color.Transparent;//clear the color of state bar
            readyIndicator.BackColor = Color.Transparent;//clear the color of state bar

            if (connectionMode == 0)
            {
                modeBox.Enabled = true;//设置SDK版本
            }

            this.Cursor = Cursors.Default;//change the cursor into the default
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
            SplashForm.CloseSplash();
            return;
        }

        if (GetCommPassword() != 0)
        {
            comSdk.SetCommPassword(GetCommPassword());
        }
        // The trimmed UID text is what identifies the peer device for the P4P link.
        isConnected = comSdk.Connect_P4P(passwordBox.Text.Trim());

        SetLastConnectStatus(isConnected);
        SetConnectionKind(3);
        autoReconnectCheck.Enabled = !isConnected;

        if (isConnected == true)//connect succeeds
        {
            //change the grade of some buttons and the picture on the button 改变按钮中的图片和某些按钮的可用性
            p4pConnectButton.Text = "Disconnect";
            p4pConnectButton.Image = ButtonImages.CancelControl;
            hintToolTip.SetToolTip(p4pConnectButton, "Disconnect");
            p4pConnectButton.Refresh();
            stateLabel.Text = "Current State: Connected";
            netTab.Enabled = false;
            serialTab.Enabled = false;
            // Unlike the USB path, this locks the SDK tab instead of the advanced tab.
            sdkTab.Enabled = false;
            aboutTab.Enabled = false;

            stateLabel.ForeColor = System.Drawing.Color.DarkGreen;
            netStatusPanel.BackColor = Color.Green;//change the color of state bar
            portIndicator.BackColor = Color.Green;//change the color of state bar
            machineIndicator.BackColor = Color.Green;//change the color of state bar
            readyIndicator.BackColor = Color.Green;//change the color of state bar

            modeBox.Enabled = false;
            ShowConnectedState();
            ApplyDeviceState();
        }
        else//if connect fails then (连接失败-未能连接至设备或设备端口信息不匹配)
        {
            comSdk.GetLastError(ref idwErrorCode);
            MessageDialog.Show("Error", "Unable to connect to the Device, ErrorCode = " + idwErrorCode.ToString() + "." + GetErrorText(idwErrorCode), "Error");
            ShowDisconnectedState();
            SetOnlineMonitorButtonState();
        }
        SplashForm.CloseSplash();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Index 0 is the COM SDK and index 1 is the C# SDK. Asking for the version is what shows
    /// whether the chosen DLL can be loaded.
    /// </summary>
    private void SdkSelectionChanged(object sender, EventArgs e)
    {
        if (modeBox.SelectedIndex == 0)
        {
            try
            {
                SetSdkKind(StringTable.GetString0());
                comSdk.GetSDKVersion(ref lastAddress);
                sdkVersionLabel.Text = lastAddress;
            }
            catch
            {
                // Mode 1 keeps the SDK box disabled from now on, including after a later
                // disconnect.
                connectionMode = 1;
                // After this removal the C# entry moves to index 0.
                modeBox.Items.RemoveAt(0);
                modeBox.Enabled = false;
                MessageDialog.Show(StringTable.GetString11(), StringTable.GetString12(), StringTable.GetString7());

                //if DLL fails,we skip to use cs
                try
                {
                    SetSdkKind("C#");
                    netClient.GetSDKVersion(ref lastAddress);
                    sdkVersionLabel.Text = lastAddress;
                }
                catch
                {
                    // With neither SDK available the list is emptied and connecting is disabled.
                    modeBox.Items.Clear();
                    sdkVersionLabel.Text = "";
                    modeBox.Enabled = false;
                    connectButton.Enabled = false;
                    MessageDialog.Show("Missing C# COM SDK", "C# DLL SDK is not properly installed! Please check manual installation.", "Error");
                }
            }
        }
        else
        {
            try
            {
                SetSdkKind("C#");
                netClient.GetSDKVersion(ref lastAddress);
                sdkVersionLabel.Text = lastAddress;
            }
            catch
            {
                connectionMode = 1;
                modeBox.Enabled = false;
                // Selecting index 0 first runs this handler again and loads the COM SDK. Removing
                // item 1 afterwards, when it is still there, never removes the current selection.
                modeBox.SelectedIndex = 0;
                if (modeBox.Items.Count > 1)
                    modeBox.Items.RemoveAt(1);
                MessageDialog.Show("Missing C# COM SDK", "C# DLL SDK is not properly installed! Please check manual installation.", "Error");
            }
        }
    }
}
