/*
 * Handles a parameter form's buttons. A field button's action depends on commandMode: it opens a
 * PickerForm, or it opens a ValueEditDialog seeded with the text box named "t" plus the button's
 * name and writes the edited value back when accepted. The confirm button sets IsActive and closes
 * only after ValidateInput passes. Button1Click closes without touching IsActive. FinishLayout
 * hides two controls and gives each its own FadeAnimator, but only when MessageDialog.imc is set.
 */
using System;
using System.Windows.Forms;

public sealed partial class MainForm4 : Form {
	/// <summary>
	/// The date-time key filter under its older name; FilterDateTimeKeys does the work.
	/// </summary>
	void onKeyPress(object sender, KeyPressEventArgs e)
	{
		FilterDateTimeKeys(sender, e);
	}

	void FieldButtonClick(object sender, EventArgs e)
		{
			// Any exception from the control lookups, casts or dialogs is caught and ignored, so a
			// click with no matching control does nothing.
			try
			{
				if (commandMode == StringTable.LookupString1109() || commandMode == StringTable.LookupString1105())
				{
					PickerForm cpt1 = new PickerForm(commandMode);
					cpt1.ShowDialog();
					cpt1.Dispose();
				}
				else if (commandMode == StringTable.GetString448())
				{
					string time = ((TextBox)this.Controls[StringTable.GetString3836()].Controls["t" + ((Button)sender).Name]).Text.Trim();
				ValueEditDialog cpt3 = new ValueEditDialog("TimeZone", time);
					cpt3.ShowDialog();

					// The edited value is written back only when the dialog sets Accepted.
					if (cpt3.Accepted)
					{
						((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.Value;
					}
				}
				else if (commandMode == "transaction")
				{
					// In transaction mode the paired label, named "l" plus the button name, picks
					// the dialog. Its text "verified", in any case and with surrounding spaces,
					// opens the VerifyMode picker instead of the editor.
					if (((Label)this.Controls["gbTableParams"].Controls["l" + ((Button)sender).Name]).Text.Trim().ToLower() == "verified")
					{
						PickerForm cpt1 = new PickerForm("VerifyMode");
						cpt1.ShowDialog();
						cpt1.Dispose();
					}
					else
					{
					string event_ = ((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text.Trim();
					ValueEditDialog cpt3 = new ValueEditDialog("TransAction", event_);
						cpt3.ShowDialog();
						if (cpt3.Accepted)
						{
							((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.Value;
						}
					}
				}
				else if (commandMode == "user")
				{
				string str = ((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text.Trim();
				ValueEditDialog cpt3 = new ValueEditDialog("User", str);
					cpt3.ShowDialog();
					if (cpt3.Accepted)
					{
						((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.Value;
					}
				}
			}
			catch
			{
			}
		}

		void Button4Click(object sender, EventArgs e)
		{
			// When validation fails, the form stays open and IsActive keeps its value.
			if (ValidateInput())
			{
				IsActive = true;
				Close();
			}
		}

		void Button1Click(object sender, EventArgs e)
		{
			Close();
		}

		private void FinishLayout()
		{
			// Without the flag, no animator is created and both controls keep their current
			// visibility.
			if (!MessageDialog.imc)
			{
				return;
			}

			FadeAnimator effectManager = new FadeAnimator();
			effectManager.kem(BoxStyle.CreateFramed());
			effectManager.kem(0.06f);

			GroupBox edt = (this.detailsGroup);
			// EDT stand for the control that the animation applies on
			edt.Visible = false;
			effectManager.kem(edt, false, null);

			FadeAnimator labelEffectManager = new FadeAnimator();
			labelEffectManager.kem(BoxStyle.CreateShifted());
			labelEffectManager.kem(0.06f);
            this.hintLabel.Visible = false;
			labelEffectManager.kem(this.hintLabel, false, null);
		}
}
