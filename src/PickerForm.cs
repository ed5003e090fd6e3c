using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Opened from the field button of a table editor for a code field (the verify mode, for one),
/// named by the field or table it is opened for. Its callers read nothing back, so it only
/// shows that name, with an OK button to close it.
/// </summary>
public sealed class PickerForm : Form
{
    private Label nameLabel;

    private Button okButton;

    public PickerForm(string name)
    {
        InitializeComponent();
        nameLabel.Text = name;
        Text = name;
    }

    private void InitializeComponent()
    {
        nameLabel = new Label();
        okButton = new Button();
        SuspendLayout();
        nameLabel.Location = new Point(8, 12);
        nameLabel.Size = new Size(264, 20);
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(96, 44);
        okButton.Size = new Size(88, 28);
        okButton.TabIndex = 0;
        okButton.Text = "OK";
        AcceptButton = okButton;
        CancelButton = okButton;
        ClientSize = new Size(280, 80);
        Controls.Add(nameLabel);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
    }
}
