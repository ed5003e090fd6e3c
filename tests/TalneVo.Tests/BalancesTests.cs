extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The barcode, pen-drive settings, concepts and balances, and verify-method screens driven
/// through their own controls against the terminal stand-in (net SDK); StringTable texts show
/// placeholders.
/// </summary>
public class BalancesTests : ScreenTest
{
    // Fills boxes and lists (field, text, ...), clicks the button named last and gives the titles
    // of the messages it shows.
    private string Do(Form form, params string[] steps)
    {
        int shown = messages.Count;
        for (int i = 0; i + 1 < steps.Length; i += 2)
        {
            Control box = Sdk.Get<Control>(form, steps[i]);
            if (box is ComboBox list && list.DropDownStyle == ComboBoxStyle.DropDownList)
                list.SelectedIndex = list.FindStringExact(steps[i + 1]);
            else
                box.Text = steps[i + 1];
        }
        Sdk.Get<Button>(form, steps.Last()).PerformClick();
        return string.Join(",", messages.Skip(shown).Select(m => m.Substring(0, m.IndexOf(": "))));
    }

    private static string Text(byte[] record, int offset, int length)
    {
        return Encoding.ASCII.GetString(record, offset, length).TrimEnd('\0');
    }

    [Fact]
    public void SetsGetsDeletesAndClearsBarcodes()
    {
        OnScreen(() => new BarcodeForm(1), form =>
        {
            // Each part's type list holds placeholders; only "[1139]" maps to a field (user ID)
            // and the others send their position alone, which the SDK drops.
            Assert.Equal("Value required", Do(form, "cbLength", "10", "btSSR_SetBarCode"));
            string[] part5 = { "cbP1Start", "01", "cbP1Length", "01", "cbP2Start", "01", "cbP2Length", "01", "cbP3Start", "01", "cbP3Length", "01", "cbP4Start", "01", "cbP4Length", "01", "cbP5", "[1139]" };
            Assert.Equal("Success", Do(form, part5.Concat(new[] { "cbP5Start", "02", "cbP5Length", "05", "tbBarcodeName", "Staff", "btSSR_SetBarCode" }).ToArray()));
            Assert.Equal("Success", Do(form, new[] { "cbLength", "12" }.Concat(part5).Concat(new[] { "cbP5Start", "03", "cbP5Length", "09", "tbBarcodeName", "Visitor", "btSSR_SetBarCode" }).ToArray()));
            Assert.Equal(new[] { 10, 12 }, T.Barcodes.Keys.OrderBy(k => k));
            byte[] staff = T.Barcodes[10];
            Assert.Equal(new object[] { 1, 2, 5, "Staff" }, new object[] { (int)staff[2], (int)staff[4], (int)staff[20], Text(staff, 36, 24) });
            Assert.Equal("Success", Do(form, "cbLength", "10", "btSSR_GetBarCode"));
            Assert.Equal(new[] { "Staff", "[197]", "02", "05", "" }, new[] { "tbBarcodeName", "cbP1", "cbP1Start", "cbP1Length", "cbP2Start" }.Select(c => Sdk.Get<Control>(form, c).Text));
            Assert.Equal("Success", Do(form, "btSSR_DeleteBarCode"));
            Assert.Equal(new[] { 12 }, T.Barcodes.Keys);
            Assert.Equal("Error", Do(form, "btSSR_GetBarCode"));
            Assert.Equal("Success", Do(form, "btSSR_ClearBarCode"));
            Assert.Empty(T.Barcodes);
        });
    }

    [Fact]
    public void SetsGetsAndResetsPenDriveSettings()
    {
        OnScreen(() => new PenDriveSettingsForm(), form =>
        {
            string[] settings = { "fileNameModeComboBox", "fixed & datetime", "fileFixedTextTextBox", "ATT", "deleteAttLogComboBox", "Yes", "separatorTypeComboBox", "ASC Value", "field1ComboBox", "userid", "field2ComboBox", "datetime", "field10ComboBox", "event name", "fixedText2TextBox", "-" };
            Assert.Equal("Value required", Do(form, settings.Concat(new[] { "asciiValueTextBox", "", "setButton" }).ToArray()));
            Assert.Equal("Success", Do(form, settings.Concat(new[] { "asciiValueTextBox", "44", "setButton" }).ToArray()));
            byte[] held = T.PenDrive;
            Assert.Equal(new object[] { 4, 1, 4, 44, "ATT", "2300000009", "-" }, new object[] { held[0], held[4], held[8], held[12], Text(held, 16, 10), Text(held, 26, 10), Text(held, 36, 10) }.Select(v => v is byte b ? (int)b : v));
            string[] fields = { "fileNameModeComboBox", "fileFixedTextTextBox", "deleteAttLogComboBox", "separatorTypeComboBox", "asciiValueTextBox", "field1ComboBox", "field2ComboBox", "field3ComboBox", "field10ComboBox", "fixedText2TextBox" };
            Do(form, "fileNameModeComboBox", "attlog", "separatorTypeComboBox", "Comma", "field1ComboBox", "fixed", "field10ComboBox", "undefined", "getButton");
            Assert.Equal(new[] { "fixed & datetime", "ATT", "Yes", "ASC Value", "44", "userid", "datetime", "undefined", "event name", "-" }, fields.Select(f => Sdk.Get<Control>(form, f).Text));
            Assert.Equal("Success", Do(form, "clearButton"));
            Assert.All(T.PenDrive, b => Assert.Equal(0, b));
            Assert.Equal(new[] { "attlog", "", "No", "Tab Char", "0", "userid", "datetime", "undefined", "event name", "" }, fields.Select(f => Sdk.Get<Control>(form, f).Text));
        });
    }

    [Fact]
    public void SetsAndGetsConceptsAndSetsGetsAndDeletesUserBalances()
    {
        OnScreen(() => new BalanceMainForm(), form =>
        {
            var concepts = Sdk.Get<ListView>(form, "lvConcepts");
            var grid = Sdk.Get<DataGridView>(form, "dgwUserConcepts");
            Assert.Equal("Value required", Do(form, "tbConcepts", string.Join("\r\n", Enumerable.Range(1, 21)), "btSSR_SetConceptInfo"));
            Assert.Equal("Success", Do(form, "tbConcepts", "Lunch\r\nDinner\r\n\r\nSnack", "btSSR_SetConceptInfo"));
            Assert.Equal("Lunch#Dinner#Snack", T.Concepts);
            Assert.Equal(new[] { "1 Lunch", "2 Dinner", "3 Snack" }, concepts.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text));
            concepts.Items[0].Selected = concepts.Items[2].Selected = true;
            Do(form, "tbUserID", "5", "btAdd");
            Assert.Equal("Value required", Do(form, "btSSR_SetUserBalance"));
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[2].Value = row.Cells[0].Value.ToString() == "1" ? "30" : "15";
                row.Cells[3].Value = row.Cells[0].Value.ToString() == "1" ? "2" : "1";
            }
            Assert.Equal("Success", Do(form, "btSSR_SetUserBalance"));
            Assert.Equal("Success", Do(form, "tbUserID", "6", "btSSR_SetUserBalance"));
            Assert.Equal(new[] { "5", "6" }, T.Balances.Keys.OrderBy(k => k));
            grid.Rows.Clear();
            Assert.Equal("Success", Do(form, "tbUserID", "5", "btSSR_GetUserBalance"));
            Assert.Equal(new[] { "1 Lunch 30 2", "3 Snack 15 1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).OrderBy(r => r));
            Assert.Equal(DateTime.Now.ToShortDateString(), Sdk.Get<Control>(form, "tbDate").Text);
            Assert.Equal("Success", Do(form, "btSSR_DeleteUserBalance"));
            Assert.Equal(new[] { "6" }, T.Balances.Keys);
            Assert.Equal("Alert", Do(form, "btSSR_GetUserBalance"));
        });
    }

    [Fact]
    public void SetsAndReadsDefaultAndPersonalVerifyMethods()
    {
        for (ushort pin = 1; pin <= 3; pin++)
            T.Users[pin] = new User { Pin = pin, Id = pin.ToString() };
        OnScreen(() => new PersonalVerifyForm(), form =>
        {
            var methods = Sdk.Get<ComboBox>(form, "cbDefaultVerSett");
            methods.SelectedIndex = 3;
            Assert.Equal("[189]", Do(form, "btnSetDefaultVerifyMethod"));
            Assert.Equal("3", T.Option("~VerifyType"));
            methods.SelectedIndex = 0;
            Assert.Equal("[189]", Do(form, "btnReadDefaultVerifyMethod"));
            Assert.Equal(3, methods.SelectedIndex);
            Assert.Equal("Value required", Do(form, "tbFrom", "1", "tbTo", "", "btnSetPersonalVerifyMethod"));
            Sdk.Get<ComboBox>(form, "cbPersonalVerSett").SelectedIndex = 4;
            Assert.Equal("Success", Do(form, "tbTo", "2", "btnSetPersonalVerifyMethod"));
            Assert.Equal(new[] { 4, 4, 0 }, T.Users.Values.Select(u => (int)u.VerifyStyle));
        });
    }
}
