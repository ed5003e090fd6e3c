using System.Drawing;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Shows a text read-only, such as a record built by MainForm4 or the work codes a device sent,
/// with an OK button to close it.
/// </summary>
public sealed class PreviewDialog : Form
{
    private TextBox previewTextBox;

    private Button okButton;

    /// <param name="mode">0 for a MainForm4 record, 1 for a device's work-code list, 2 for one
    /// typed work code; the text is shown the same way for each.</param>
    public PreviewDialog(StringBuilder text, int mode)
    {
        InitializeComponent();
        previewTextBox.Text = text.ToString();
    }

    private void InitializeComponent()
    {
        previewTextBox = new TextBox();
        okButton = new Button();
        SuspendLayout();
        previewTextBox.Location = new Point(8, 8);
        previewTextBox.Multiline = true;
        previewTextBox.ReadOnly = true;
        previewTextBox.ScrollBars = ScrollBars.Both;
        previewTextBox.WordWrap = false;
        previewTextBox.Size = new Size(424, 250);
        previewTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        previewTextBox.TabIndex = 1;
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(176, 266);
        okButton.Anchor = AnchorStyles.Bottom;
        okButton.Size = new Size(88, 28);
        okButton.TabIndex = 0;
        okButton.Text = "OK";
        AcceptButton = okButton;
        CancelButton = okButton;
        ClientSize = new Size(440, 302);
        Controls.Add(previewTextBox);
        Controls.Add(okButton);
        MinimizeBox = false;
        ShowInTaskbar = false;
        Text = "Preview";
        ResumeLayout(false);
        PerformLayout();
    }
}
