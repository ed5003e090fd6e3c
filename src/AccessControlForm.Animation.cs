/*
 * Filters key presses down to digits and control characters, hides four controls and hands each to
 * its own FadeAnimator when message-dialog animations are enabled, and disposes the component
 * container with the form.
 */
using System.Windows.Forms;

#nullable disable

public sealed partial class AccessControlForm : Form
{
	private void HandleDigitKeyPress(object sender, KeyPressEventArgs e)
	{
		// Control characters such as Backspace pass through so editing still works.
		if (char.IsControl(e.KeyChar))
		{
			return;
		}
		if (char.IsDigit(e.KeyChar))
		{
			return;
		}
		// Any other non-digit character is swallowed.
		e.Handled = true;
	}

	private void RunIntroAnimation()
	{
		if (!MessageDialog.AnimationsEnabled)
		{
			return;
		}
		FadeAnimator firstAnimator = new FadeAnimator();
		firstAnimator.SetStyle(BoxStyle.CreateVertical());
		firstAnimator.SetStep(0.12f);
		// Each control is hidden before its Animate call.
		firstGroup.Visible = false;
		firstAnimator.Animate(firstGroup, false, null);
		FadeAnimator secondAnimator = new FadeAnimator();
		secondAnimator.SetStyle(BoxStyle.CreateInset());
		secondAnimator.SetStep(0.06f);
		secondGroup.Visible = false;
		secondAnimator.Animate(secondGroup, false, null);
		FadeAnimator statusAnimator = new FadeAnimator();
		statusAnimator.SetStyle(BoxStyle.CreateSpaced());
		statusAnimator.SetStep(0.06f);
		statusPicture.Visible = false;
		statusAnimator.Animate(statusPicture, false, null);
		FadeAnimator deviceAnimator = new FadeAnimator();
		deviceAnimator.SetStyle(BoxStyle.CreateVertical());
		deviceAnimator.SetStep(0.06f);
		devicePictureBox.Visible = false;
		deviceAnimator.Animate(devicePictureBox, false, null);
	}

	protected override void Dispose(bool disposing)
	{
		// The component container can be null.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
