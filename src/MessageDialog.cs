using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The tool's message box: a title, an icon for the kind, the text, and OK, or Yes and No when
/// the kind asks ("Ask", "Ask_No" with No as the default, "ask_with_focus"). Every call returns
/// 0 for OK or Yes, and 1 for No or a box closed without an answer. The screens call it under
/// several names (ShowMessage, Show, imd, Display, ShowMessageBox, ShowErrorMessage); they all
/// show the same box.
/// </summary>
public sealed partial class MessageDialog : Form
{
    /// <summary>
    /// When set, DeviceLogForm writes its real-time messages to a file instead of its list.
    /// </summary>
    public static bool LogToFile;

    // Nothing turns the entry animations on, so the screens show their controls without them.
    private static bool animations;

    private PictureBox iconPictureBox;

    private Label messageLabel;

    private Button yesButton;

    private Button noButton;

    public static bool AnimationsEnabled
    {
        get { return animations; }
    }

    public static bool imc
    {
        get { return AnimationsEnabled; }
    }

    public static bool AnimationEnabled
    {
        get { return AnimationsEnabled; }
    }

    public static bool EffectsEnabled
    {
        get { return AnimationsEnabled; }
    }

    public static bool UseAnimation
    {
        get { return AnimationsEnabled; }
    }

    public static bool SkinEnabled
    {
        get { return AnimationsEnabled; }
    }

    public static bool HasBackgroundImage
    {
        get { return AnimationsEnabled; }
    }

    public static bool LoadingViewFading
    {
        get { return AnimationsEnabled; }
    }

    private MessageDialog(string title, string text, string kind)
    {
        InitializeComponent();
        Text = title;
        messageLabel.Text = text;
        string style = (kind ?? "").ToLower();
        bool ask = style.StartsWith("ask");
        if (style == "error")
        {
            iconPictureBox.Image = SystemIcons.Error.ToBitmap();
        }
        else if (style == "alert")
        {
            iconPictureBox.Image = SystemIcons.Warning.ToBitmap();
        }
        else if (ask)
        {
            iconPictureBox.Image = SystemIcons.Question.ToBitmap();
        }
        else
        {
            iconPictureBox.Image = SystemIcons.Information.ToBitmap();
        }
        if (ask)
        {
            yesButton.Text = "Yes";
            noButton.Visible = true;
            CancelButton = noButton;
            if (style == "ask_no")
            {
                AcceptButton = noButton;
                ActiveControl = noButton;
            }
        }
        else
        {
            // The single button sits where No would be.
            yesButton.Location = noButton.Location;
            CancelButton = yesButton;
        }
        // The box grows with the text.
        ClientSize = new Size(ClientSize.Width, Math.Max(ClientSize.Height, messageLabel.Bottom + 52));
    }

    public static int ShowMessage(string title, string text, string kind)
    {
        using (MessageDialog box = new MessageDialog(title, text, kind))
        {
            return box.ShowDialog() == DialogResult.Yes ? 0 : 1;
        }
    }

    /// <summary>
    /// A plain box with no title or text.
    /// </summary>
    public static int ShowMessage()
    {
        return ShowMessage("", "", "");
    }

    public static int Show(string title, string text, string kind)
    {
        return ShowMessage(title, text, kind);
    }

    public static int imd(string title, string text, string kind)
    {
        return ShowMessage(title, text, kind);
    }

    public static int Display(string title, string text, string kind)
    {
        return ShowMessage(title, text, kind);
    }

    public static int ShowMessageBox(string title, string text, string kind)
    {
        return ShowMessage(title, text, kind);
    }

    public static int ShowErrorMessage(string title, string text, string kind)
    {
        return ShowMessage(title, text, kind);
    }

    // The access-panel (Pull SDK) screens make their table-data calls here too; each goes to its
    // one implementation on DeviceConnection.
    public static int GetDeviceData(string table, out DataTable data, string fields, string filter, string options)
    {
        return DeviceConnection.GetDeviceData(table, out data, fields, filter, options);
    }

    public static int imd(string table, out DataTable data, string fields, string filter, string options)
    {
        return DeviceConnection.GetDeviceData(table, out data, fields, filter, options);
    }

    public static int PullDeviceData(string table, out DataTable data, string fields, string filter, string options)
    {
        return DeviceConnection.GetDeviceData(table, out data, fields, filter, options);
    }

    public static int PickPackageDatatable(string table, out DataTable data, string fields, string filter, string options)
    {
        return DeviceConnection.GetDeviceData(table, out data, fields, filter, options);
    }

    public static int SetDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return DeviceConnection.SetDeviceData(table, columns, data, packageSize, options);
    }

    public static int PushDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return DeviceConnection.SetDeviceData(table, columns, data, packageSize, options);
    }

    public static int DeleteDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return DeviceConnection.DeleteDeviceData(table, columns, data, packageSize, options);
    }

    public static int RemoveDeviceData(string table, List<string> columns, DataTable data, int packageSize, string options)
    {
        return DeviceConnection.DeleteDeviceData(table, columns, data, packageSize, options);
    }

    public static int PullGetDeviceDataCount(IntPtr handle, string table, string filter, string options)
    {
        return DeviceConnection.GetDeviceDataCount(handle, table, filter, options);
    }

    public static int PullControlDevice(IntPtr handle, int operationID, int param1, int param2, int param3, int param4, string options)
    {
        return DeviceConnection.ControlDevice(handle, operationID, param1, param2, param3, param4, options);
    }

    public static int PullLastError()
    {
        return DeviceConnection.PullLastError();
    }

    private void InitializeComponent()
    {
        iconPictureBox = new PictureBox();
        messageLabel = new Label();
        yesButton = new Button();
        noButton = new Button();
        SuspendLayout();
        iconPictureBox.Location = new Point(16, 16);
        iconPictureBox.Size = new Size(32, 32);
        messageLabel.AutoSize = true;
        messageLabel.Location = new Point(60, 16);
        messageLabel.MaximumSize = new Size(330, 0);
        messageLabel.MinimumSize = new Size(330, 32);
        yesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        yesButton.DialogResult = DialogResult.Yes;
        yesButton.Location = new Point(212, 80);
        yesButton.Size = new Size(88, 28);
        yesButton.TabIndex = 0;
        yesButton.Text = "OK";
        noButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        noButton.DialogResult = DialogResult.No;
        noButton.Location = new Point(306, 80);
        noButton.Size = new Size(88, 28);
        noButton.TabIndex = 1;
        noButton.Text = "No";
        noButton.Visible = false;
        AcceptButton = yesButton;
        ClientSize = new Size(408, 118);
        Controls.Add(iconPictureBox);
        Controls.Add(messageLabel);
        Controls.Add(yesButton);
        Controls.Add(noButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "CustomMessageForm";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        ResumeLayout(false);
        PerformLayout();
    }
}
