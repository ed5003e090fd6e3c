using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits one field value of a table row in MainForm4 ("TimeZone", "TransAction" or "User"
/// fields). OK sets Accepted and leaves the edited text in Value; Cancel or closing leaves Accepted false.
/// </summary>
public sealed class ValueEditDialog : Form
{
    /// <summary>Whether the value was accepted with OK.</summary>
    public bool Accepted;

    /// <summary>The edited value, set on OK.</summary>
    public string Value;

    private Label kindLabel;

    private TextBox valueTextBox;

    private Button okButton;

    private Button cancelButton;

    public ValueEditDialog(string kind, string value)
    {
        InitializeComponent();
        kindLabel.Text = kind;
        Text = kind;
        valueTextBox.Text = value;
        valueTextBox.SelectAll();
    }

    private void InitializeComponent()
    {
        kindLabel = new Label();
        valueTextBox = new TextBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        kindLabel.Location = new Point(8, 10);
        kindLabel.Size = new Size(90, 20);
        valueTextBox.Location = new Point(100, 8);
        valueTextBox.Size = new Size(180, 21);
        valueTextBox.TabIndex = 0;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(52, 40);
        okButton.Size = new Size(88, 28);
        okButton.TabIndex = 1;
        okButton.Text = "OK";
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(148, 40);
        cancelButton.Size = new Size(88, 28);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        AcceptButton = okButton;
        CancelButton = cancelButton;
        ClientSize = new Size(288, 76);
        Controls.Add(kindLabel);
        Controls.Add(valueTextBox);
        Controls.Add(okButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        ResumeLayout(false);
        PerformLayout();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Accepted = true;
        Value = valueTextBox.Text;
        Close();
    }
}
