using System;
using System.Threading;
using System.Windows.Forms;

public sealed partial class ConnectionForm : Form
{
    /// <summary>
    /// The open window of the given type, or null when there is none.
    /// </summary>
    private Form FindOpenForm(Type formType)
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.GetType() == formType)
            {
                return form;
            }
        }
        return null;
    }

    /// <summary>
    /// Runs after a connect has succeeded and before ApplyDeviceState: the device area is turned
    /// on whole, with its tab captions and model labels back to their defaults, and
    /// ApplyDeviceState then turns off what the connected model lacks. That method only ever
    /// disables most controls and appends to detailLabel, so it needs this fresh start. With Auto
    /// Reconnect ticked it starts the thread that watches the link, unless one still watches.
    /// </summary>
    private void ShowConnectedState()
    {
        if (autoReconnectCheck.Checked && workerThread == null)
        {
            workerThread = new Thread(WatchLink);
            workerThread.IsBackground = true;
            workerThread.Start();
        }
        settingsTabs.Enabled = true;
        foreach (TabPage page in settingsTabs.TabPages)
        {
            page.Enabled = true;
            foreach (Control control in page.Controls)
            {
                control.Enabled = true;
            }
        }
        securityTab.Text = "TFT";
        logTab.Text = "iFace";
        hintLabel.Text = "";
        addressHintLabel.Text = "";
        detailLabel.Text = "";
        SetOnlineMonitorButtonState();
    }

    /// <summary>
    /// After a disconnect or a failed connect: every connection tab can be used again, and the
    /// device area is off until the next connect.
    /// </summary>
    private void ShowDisconnectedState()
    {
        netTab.Enabled = true;
        serialTab.Enabled = true;
        sdkTab.Enabled = true;
        advancedTab.Enabled = true;
        aboutTab.Enabled = true;
        settingsTabs.Enabled = false;
        hintLabel.Text = "";
        addressHintLabel.Text = "";
        detailLabel.Text = "";
    }

    /// <summary>
    /// Once a second, as long as it is the window's worker thread, checks the link on the
    /// window's own thread.
    /// </summary>
    private void WatchLink()
    {
        bool lost = false;
        while (workerThread == Thread.CurrentThread)
        {
            Thread.Sleep(1000);
            lost = (bool)Invoke(new Func<bool, bool>(CheckLink), lost);
        }
    }

    /// <summary>
    /// A link whose terminal no longer gives its firmware version (asked of both SDK objects; the
    /// one without a link fails at once) is lost: the connect code of its tab closes it and
    /// connects again with the settings in the window, and tries again on the next check until a
    /// connect holds or the box is unticked. A link closed by hand ends the watch. The result is
    /// whether a lost link is still down.
    /// </summary>
    private bool CheckLink(bool lost)
    {
        string version = "";
        EventHandler connect = new EventHandler[] { OnConnectNetClick, OnConnectSerialClick, UsbConnectClick, P4PConnectClick }[GetConnectionKind()];
        if (isConnected && (comSdk.GetFirmwareVersion(machineNumber, ref version) || netClient.GetFirmwareVersion(machineNumber, ref version)))
        {
            return false;
        }
        if (isConnected)
        {
            connect(this, EventArgs.Empty);
            lost = true;
        }
        if (!lost || !autoReconnectCheck.Checked)
        {
            workerThread = null;
        }
        else if (!isConnected)
        {
            connect(this, EventArgs.Empty);
        }
        return !isConnected;
    }

    /// <summary>
    /// The online (real-time) monitor needs a connected terminal.
    /// </summary>
    private void SetOnlineMonitorButtonState()
    {
        monitorButton.Enabled = isConnected;
    }

    // The network and serial handlers call the three methods above under these names, at the
    // same places as the USB and P4P handlers call them.
    private void DevExtraAttribute() { ShowConnectedState(); }
    private void setCheckBoxUserDataBackup() { ShowDisconnectedState(); }
    private void generateBackupSummaryReport() { SetOnlineMonitorButtonState(); }
}
