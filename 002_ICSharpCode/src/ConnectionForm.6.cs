using System;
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
    /// disables most controls and appends to detailLabel, so it needs this fresh start.
    /// </summary>
    private void ShowConnectedState()
    {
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
