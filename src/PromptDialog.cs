/*
 * A modal one-line text prompt. Prompt puts the given text into the box, selects it and shows the
 * dialog. It returns the edited text only when the dialog result is OK; otherwise it returns the
 * original text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class PromptDialog : Form
{
    public string DefaultText;

    public Hashtable Bindings;

    public int Position;

    private Button okButton;

    private Button cancelButton;

    private TextBox inputTextBox;

    private IContainer components;

    public PromptDialog()
    {
        DefaultText = StringTable.GetString2105();
        InitializeComponent();
    }

    public string Prompt(string text)
    {
        inputTextBox.Text = text;
        // Selecting all the text means the first keystroke replaces the suggested value.
        inputTextBox.SelectAll();
        string result = text;
        // On Cancel the passed-in text comes back unchanged, so an unchanged result can mean
        // either outcome.
        if (ShowDialog() == DialogResult.OK)
        {
            string entered = inputTextBox.Text;
            result = entered;
        }
        return result;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        inputTextBox = new TextBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        inputTextBox.Font = new Font(StringTable.GetString282(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        inputTextBox.Location = new Point(8, 8);
        inputTextBox.Name = StringTable.GetString2108();
        inputTextBox.Size = new Size(266, 21);
        inputTextBox.TabIndex = 0;
        okButton.DialogResult = DialogResult.OK;
        okButton.Font = new Font(StringTable.GetString282(), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        okButton.Location = new Point(24, 38);
        okButton.Name = StringTable.LookupString970();
        okButton.Size = new Size(88, 32);
        okButton.TabIndex = 1;
        okButton.Text = "OK";
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Font = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        cancelButton.Location = new Point(158, 38);
        cancelButton.Name = "btCancel";
        cancelButton.Size = new Size(88, 32);
        cancelButton.TabIndex = 2;
        cancelButton.Text = "Cancel";
        cancelButton.Click += new EventHandler(CancelButton_Click);
        base.AutoScaleBaseSize = new Size(5, 13);
        base.ClientSize = new Size(286, 76);
        base.ControlBox = false;
        base.Controls.Add(cancelButton);
        base.Controls.Add(okButton);
        base.Controls.Add(inputTextBox);
        base.FormBorderStyle = FormBorderStyle.FixedSingle;
        base.Icon = (Icon)new ComponentResourceManager(typeof(PromptDialog)).GetObject(StringTable.GetString86());
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringTable.GetString2106();
        base.StartPosition = FormStartPosition.CenterParent;
        base.Text = StringTable.GetString2107();
        ResumeLayout(false);
        PerformLayout();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
