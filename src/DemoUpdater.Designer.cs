using System;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class DemoUpdater
{
	private void InitializeComponent()
	{
		statusLabel = new Label();
		progressBar = new ProgressBar();
		percentLabel = new Label();
		errorLabel = new Label();
		sdkErrorLabel = new Label();
		closeButton = new Button();
		SuspendLayout();
		statusLabel.Location = new Point(12, 12);
		statusLabel.Name = "statusLabel";
		statusLabel.Size = new Size(396, 20);
		progressBar.Location = new Point(12, 38);
		progressBar.Name = "progressBar";
		progressBar.Size = new Size(330, 23);
		percentLabel.Location = new Point(348, 42);
		percentLabel.Name = "percentLabel";
		percentLabel.Size = new Size(60, 20);
		errorLabel.ForeColor = Color.Red;
		errorLabel.Location = new Point(12, 70);
		errorLabel.Name = "errorLabel";
		errorLabel.Size = new Size(396, 20);
		sdkErrorLabel.ForeColor = Color.Red;
		sdkErrorLabel.Location = new Point(12, 94);
		sdkErrorLabel.Name = "sdkErrorLabel";
		sdkErrorLabel.Size = new Size(396, 20);
		closeButton.Location = new Point(333, 122);
		closeButton.Name = "closeButton";
		closeButton.Size = new Size(75, 25);
		closeButton.Text = "Close";
		closeButton.Visible = false;
		closeButton.Click += new EventHandler(CloseButton_Click);
		ClientSize = new Size(420, 160);
		Controls.Add(statusLabel);
		Controls.Add(progressBar);
		Controls.Add(percentLabel);
		Controls.Add(errorLabel);
		Controls.Add(sdkErrorLabel);
		Controls.Add(closeButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "DemoUpdater";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Demo Updater";
		FormClosing += new FormClosingEventHandler(DemoUpdater_FormClosing);
		ResumeLayout(false);
	}
}
