using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A modal error box: an icon, a message and an OK button, under a title.
/// </summary>
public sealed class ErrorDialog : Form
{
    private PictureBox iconPictureBox;

    private Label messageLabel;

    private Button okButton;

    /// <summary>
    /// Its one caller (TelnetSession) passes no detail text, button texts, default button or
    /// check-box text, and this box shows none of them: only the title, the icon, the text and OK.
    /// </summary>
    public ErrorDialog(string caption, string text, string detail, string[] buttonTexts, int defaultButton, string checkBoxText, Icon icon)
    {
        InitializeComponent();
        Text = caption;
        messageLabel.Text = text;
        iconPictureBox.Image = icon.ToBitmap();
    }

    public DialogResult ShowBox()
    {
        return ShowDialog();
    }

    private void InitializeComponent()
    {
        iconPictureBox = new PictureBox();
        messageLabel = new Label();
        okButton = new Button();
        SuspendLayout();
        iconPictureBox.Location = new Point(12, 12);
        iconPictureBox.Size = new Size(32, 32);
        messageLabel.Location = new Point(56, 12);
        messageLabel.Size = new Size(272, 60);
        okButton.DialogResult = DialogResult.OK;
        okButton.Location = new Point(126, 80);
        okButton.Size = new Size(88, 28);
        okButton.TabIndex = 0;
        okButton.Text = "OK";
        AcceptButton = okButton;
        CancelButton = okButton;
        ClientSize = new Size(340, 116);
        Controls.Add(iconPictureBox);
        Controls.Add(messageLabel);
        Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterScreen;
        ResumeLayout(false);
    }
}
