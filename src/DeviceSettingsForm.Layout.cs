public sealed partial class DeviceSettingsForm : System.Windows.Forms.Form
{
	private void OnCloseClick(object a, System.EventArgs b)
	{
		Close();
	}

	/// <summary>
	/// Returns at once when MessageDialog.imc is false, leaving all four controls as they were;
	/// otherwise each control gets its own FadeAnimator, set up with a style and 0.06f.
	/// </summary>
	private void ApplyLayout()
	{
		if (!MessageDialog.imc)
		{
			return;
		}
		FadeAnimator bottomFade = new FadeAnimator();
		bottomFade.kem(BoxStyle.CreateShifted());
		bottomFade.kem(0.06f);
		// Each control is set invisible before its animator receives it with false and null.
		this.bottomGroup.Visible = false;
		bottomFade.kem(this.bottomGroup, false, null);
		FadeAnimator firmwareFade = new FadeAnimator();
		firmwareFade.kem(BoxStyle.CreateFramed());
		firmwareFade.kem(0.06f);
		this.firmwareGroupBox.Visible = false;
		firmwareFade.kem(this.firmwareGroupBox, false, null);
		FadeAnimator logoFade = new FadeAnimator();
		logoFade.kem(BoxStyle.CreateVertical());
		logoFade.kem(0.06f);
		this.logoPicture.Visible = false;
		logoFade.kem(this.logoPicture, false, null);
		FadeAnimator extraFade = new FadeAnimator();
		extraFade.kem(BoxStyle.CreateSpaced());
		extraFade.kem(0.06f);
		this.extraPictureBox.Visible = false;
		extraFade.kem(this.extraPictureBox, false, null);
	}

	/// <summary>
	/// Disposes the components container only when called with true; the base call runs in either
	/// case.
	/// </summary>
	protected override void Dispose(bool a)
	{
		if (a && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(a);
	}
}
