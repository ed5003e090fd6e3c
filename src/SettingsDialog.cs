using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The connection options of the main window (ConnectionForm.OnOptionsClick): the communication
/// password the next connect sends to the terminal, 0 for none. OK stores it; Cancel keeps the
/// one before.
/// </summary>
public sealed class SettingsDialog : Form
{
    private Label commPasswordLabel;

    private NumericUpDown commPasswordBox;

    private Button okButton;

    private Button cancelButton;

    public SettingsDialog()
    {
        InitializeComponent();
        commPasswordBox.Value = ConnectionForm.GetCommPassword();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        ConnectionForm.SetCommPassword((int)commPasswordBox.Value);
    }

    private void InitializeComponent()
    {
        commPasswordLabel = new Label();
        commPasswordBox = new NumericUpDown();
        okButton = new Button();
        cancelButton = new Button();
        ((System.ComponentModel.ISupportInitialize)commPasswordBox).BeginInit();
        SuspendLayout();
        commPasswordLabel.Location = new Point(12, 16);
        commPasswordLabel.Size = new Size(150, 20);
        commPasswordLabel.Text = "Communication Password";
        commPasswordBox.Location = new Point(168, 14);
        commPasswordBox.Maximum = 999999;
        commPasswordBox.Name = "commPasswordBox";
        commPasswordBox.Size = new Size(100, 20);
        commPasswordBox.TabIndex = 0;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(86, 52);
        okButton.Size = new Size(88, 28);
        okButton.TabIndex = 1;
        okButton.Text = "OK";
        okButton.Click += OkButton_Click;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(180, 52);
        cancelButton.Size = new Size(88, 28);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(280, 92);
        Controls.Add(commPasswordLabel);
        Controls.Add(commPasswordBox);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "SettingsDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Connection Options";
        ((System.ComponentModel.ISupportInitialize)commPasswordBox).EndInit();
        ResumeLayout(false);
    }
}
