using System;
using System.Windows.Forms;

public sealed partial class MainForm4 : Form {
	/// <summary>
	/// Allows only digits, '-', 'T', ':' and control keys. Letters are uppercased first so a typed
	/// 't' passes the filter below.
	/// </summary>
	void onKeyPress(object sender, KeyPressEventArgs e)
	{
		if (char.IsLetter(e.KeyChar))
		{
			e.Handled = false;
			e.KeyChar = e.KeyChar.ToString().ToUpper()[0];
		}
		if (!char.IsControl(e.KeyChar))
		{
			if ((!char.IsDigit(e.KeyChar) && e.KeyChar != '-') && e.KeyChar != 'T' && e.KeyChar != ':')
			{
				e.Handled = true;
			}
		}

		// The counters track the same key pressed in a row: a third '-' or ':' in a row, or a
		// second 'T', is rejected and the counter stays at its limit. Any other key, even a
		// rejected one, resets the counter.
		if (e.KeyChar == '-')
		{
			iyc = iyc + 1;
			if (iyc > 2)
			{
				e.Handled = true;
				iyc = 2;
			}
		}
		else
		{
			iyc = 0;
		}
		if (e.KeyChar == ':')
		{
			iyd = iyd + 1;
			if (iyd > 2)
			{
				e.Handled = true;
				iyd = 2;
			}
		}
		else
		{
			iyd = 0;
		}
		if (e.KeyChar == 'T')
		{
			this.iyb = this.iyb + 1;
			if (this.iyb > 1)
			{
				e.Handled = true;
				this.iyb = 1;
			}
		}
		else
		{
			this.iyb = 0;
		}
	}

	/// <summary>
	/// The pressed button's name, prefixed with "t" or "l", finds its paired text box or label. Any
	/// exception is swallowed, so a missing control just does nothing.
	/// </summary>
	void onbtnClick(object sender, EventArgs e)
		{
			try
			{
				if (ixu == StringTable.LookupString1109() || ixu == StringTable.LookupString1105())
				{
					PickerForm cpt1 = new PickerForm(ixu);
					cpt1.ShowDialog();
				}
				else if (ixu == StringTable.GetString448())
				{
					string time = ((TextBox)this.Controls[StringTable.GetString3836()].Controls["t" + ((Button)sender).Name]).Text.Trim();
				ValueEditDialog cpt3 = new ValueEditDialog("TimeZone", time);
					cpt3.ShowDialog();

					// The edited value is written back only when the dialog sets fng.
					if (cpt3.fng)
					{
						((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.fnh;
					}
				}
				else if (ixu == "transaction")
				{
					if (((Label)this.Controls["gbTableParams"].Controls["l" + ((Button)sender).Name]).Text.Trim().ToLower() == "verified")
					{
						PickerForm cpt1 = new PickerForm("VerifyMode");
						cpt1.ShowDialog();
					}
					else
					{
					string event_ = ((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text.Trim();
					ValueEditDialog cpt3 = new ValueEditDialog("TransAction", event_);
						cpt3.ShowDialog();
						if (cpt3.fng)
						{
							((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.fnh;
						}
					}
				}
				else if (ixu == "user")
				{
				string str = ((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text.Trim();
				ValueEditDialog cpt3 = new ValueEditDialog("User", str);
					cpt3.ShowDialog();
					if (cpt3.fng)
					{
						((TextBox)this.Controls["gbTableParams"].Controls["t" + ((Button)sender).Name]).Text = cpt3.fnh;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The form stays open until ValidateInput passes. Cancel closes without setting IsActive,
		/// so only OK leaves it true.
		/// </summary>
		void onbtnOK_Click(object sender, EventArgs e)
		{
			if (ValidateInput())
			{
				IsActive = true;
				Close();
			}
		}

		void onbtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void execForrDesign()
		{
			// When MessageDialog.imc is false, both controls keep their current visibility and no
			// animator is created.
			if (!MessageDialog.imc)
			{
				return;
			}

			FadeAnimator effectManager = new FadeAnimator();
			effectManager.kem(BoxStyle.CreateFramed());
			effectManager.kem(0.06f);

			GroupBox edt = (this.isw);
			// EDT stand for the control that the animation applies on
			edt.Visible = false;
			effectManager.kem(edt, false, null);

			FadeAnimator labelEffectManager = new FadeAnimator();
			labelEffectManager.kem(BoxStyle.CreateShifted());
			labelEffectManager.kem(0.06f);
            this.ixr.Visible = false;
			labelEffectManager.kem(this.ixr, false, null);
		}
}
