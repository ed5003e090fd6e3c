extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The device settings screen (DeviceSettingsForm) driven through its own controls against the
/// terminal stand-in, with the main window's SDK connected to it. Message boxes and previews are
/// answered and recorded. Net SDK messages that come from StringTable show its placeholders.
/// </summary>
public partial class DeviceSettingsTests : ScreenTest
{
    private static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(form is DeviceSettingsForm2 && SecondNames.TryGetValue(name, out string second) ? second : name, true).Single();
    }

    private static string Text(Form form, string name)
    {
        return Find<Control>(form, name).Text;
    }

    // Sets boxes by name and value, then clicks the last name, a button, on its page.
    private static void Do(Form form, params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
            Find<Control>(form, steps[i]).Text = steps[i + 1];
        Button button = Find<Button>(form, steps[steps.Length - 1]);
        for (Control c = button; c != null; c = c.Parent)
            if (c is TabPage page)
                ((TabControl)page.Parent).SelectedTab = page;
        button.PerformClick();
    }

    private void OnScreen(Action<Form> steps, string kind = "C#", Func<Form> open = null)
    {
        OnScreen(open ?? (() => new DeviceSettingsForm()), steps, kind);
    }

    [Fact]
    public void EnablesAndDisablesTheDeviceWithAndWithoutTimeout()
    {
        OnScreen(form =>
        {
            Find<ComboBox>(form, "enableStateBox").SelectedIndex = 1;
            Do(form, "hintButton2");
            Assert.False(T.Enabled);
            Find<ComboBox>(form, "enableStateBox").SelectedIndex = 0;
            Do(form, "hintButton2");
            Assert.True(T.Enabled);
            Do(form, "durationTextBox", "30", "footerButton6");
            Assert.False(T.Enabled);
            Do(form, "durationTextBox", "0", "footerButton6");
            Assert.False(T.Enabled);
            ConnectionForm.SetLastConnectStatus(false);
            Do(form, "footerButton6");
        });
        Assert.Equal(new[] { "[189]: [316]", "[189]: [327]", "[189]: [317]30[318]", "[189]: [316]", "Error: Please connect the Device first!" }, messages);
    }

    [Fact]
    public void RestartAndPowerOffCloseTheProgram()
    {
        OnScreen(form =>
        {
            Do(form, "restartButton");
            Assert.True(form.IsDisposed);
        });
        Assert.Equal(new byte[] { 1, 0 }, T.OpLogs.Skip(T.OpLogs.Count - 2).Select(o => o.Op));
        Assert.False(T.PoweredOff);
        OnScreen(form => Do(form, "lockButton"));
        Assert.True(T.PoweredOff);
        Assert.Equal(new[] { "[189]: [328]", "Success: Power Off Device successful.\nThis program will be closed." }, messages);
    }

    [Fact]
    public void ReadsStatusCountsAndDeviceInfoAndSetsDeviceInfo()
    {
        T.Users[1] = new User { Pin = 1, Id = "7" };
        OnScreen(form =>
        {
            Find<ComboBox>(form, "firstIndexCombo").SelectedIndex = 1;
            Do(form, "applyButton");
            Assert.Equal("1", Text(form, "lengthTextBox"));
            Assert.Equal("2", Text(form, "firstIndexLabel"));
            Find<ComboBox>(form, "infoTypeBox").SelectedIndex = 15;
            Do(form, "hintTextBox3", "0", "resetAllButton");
            Find<ComboBox>(form, "hourCombo").SelectedIndex = 15;
            Do(form, "clearButton");
            Assert.Equal("0", Text(form, "dayTextBox"));
            Do(form, "hintTextBox3", " ", "resetAllButton");
        });
        Assert.Equal("0", T.Options["VoiceOn"]);
        Assert.Equal(new[] { "Success: Successfully set the device information", "Value required: Please choose the corresponding Info Type Number and his value" }, messages);
    }

    [Fact]
    public void ReadsTheDeviceTextsAndOptions()
    {
        var shown = new List<string>();
        OnScreen(form =>
        {
            foreach (string button in new[] { "syncPcButton", "setTimeButton", "readTimeButton", "unlockButton", "firmwareButton", "disableButton", "refreshButton", "resetButton", "saveButton", "voiceModeButton", "hintButton", "infoButton3" })
            {
                Find<TextBox>(form, "outputTextBox").Text = "";
                Do(form, button);
                shown.Add(Text(form, "outputTextBox"));
            }
            // The IP option's name is a hidden string: its 4-character placeholder is copied as 9.
            Assert.Throws<ArgumentException>(() => Do(form, "enableButton"));
        });
        // String info, serial number, MAC and the option are asked under hidden names, which
        // the terminal does not know; product code, SDK version and vendor show the SDK's
        // placeholders.
        Assert.Equal(new[] { "", "", "[cf]", "Ver 6.60 Apr 11 2011", "Ver 6.60 Apr 11 2011", "[cg]", "", "2", "1", "[ce]", "ZEM600_TFT", "" }, shown);
        Assert.Equal(new[] { "Error: Operation failed, ErrorCode = -2.", "Error: Operation failed, ErrorCode = 1.", "Error: Operation failed, ErrorCode = -2.", "Error: Operation failed, ErrorCode = -2." }, messages.Select(m => m.Substring(0, m.IndexOf('.') + 1)));
    }

    [Theory, InlineData(false), InlineData(true)]
    public void ReadsSetsAndSyncsTheClock(bool secondScreen)
    {
        OnScreen(form =>
        {
            Do(form, "yearCombo", "2030", "minuteCombo", "2", "startMinuteCombo", "3", "startSecondCombo", "4", "startHourCombo", "5", "secondCombo", "6", "playButton");
            Assert.Equal(new DateTime(2030, 2, 3, 4, 5, 6), T.Now.AddSeconds(-(T.Now - new DateTime(2030, 2, 3, 4, 5, 6)).Seconds));
            Do(form, "yearCombo", "", "stopButton");
            Assert.StartsWith("2030-2-3 4:5:", Text(form, "timeTextBox"));
            Assert.Equal("2030", Text(form, "yearCombo"));
            Do(form, "playVoiceButton");
            Assert.StartsWith(DateTime.Now.Year + "-", Text(form, "timeTextBox"));
            Do(form, "yearCombo", "next", "playButton");
        }, open: Screen(secondScreen));
        Assert.True(Math.Abs((T.Now - DateTime.Now).TotalSeconds) < 5);
        Assert.Equal(new[] { "Success: Successfully set the time of the machine as you have set!", "Success: Successfully set the time of the machine and the terminal to sync PC!", "[320]: [321]" }, messages);
    }

    [Fact]
    public void SetsTheDeviceIpAndTheCommPasswords()
    {
        OnScreen(form =>
        {
            Do(form, "footerTextBox", "192.168.1.201", "footerButton1");
            Do(form, "footerTextBox", "77", "footerButton2");
            Do(form, "footerTextBox", "77", "footerButton3");
            Assert.Equal(77, Sdk.Get<int>(ConnectionForm.GetNetDevice(), "m_CommKey"));
            ConnectionForm.GetNetDevice().SetCommPassword(0);
            Do(form, "footerTextBox", "7a", "footerButton3");
        });
        Assert.Equal("192.168.1.201", T.Options["IPAddress"]);
        // The device password goes after a hidden prefix, which the terminal refuses.
        Assert.Equal("0", T.Options["COMKey"]);
        Assert.Equal(new[] { "Success: Successfully set IP address! IP = 192.168.1.201", "[7]: [319]-2.[2]Read/Write File Error (Z_ERROR_IO)", "Success: Successfully set computer's commKey! commKey = 77", "Value required: You must enter a numeric Password." }, messages);
    }

    [Theory, InlineData(false), InlineData(true)]
    public void PlaysVoicesAndSetsDaylightSaving(bool secondScreen)
    {
        OnScreen(form =>
        {
            Do(form, "voiceIndexBox", "2", "scheduleButton2");
            Do(form, "voiceIndexBox", "99999999999", "scheduleButton2");
            Do(form, "startTimeCombo", "1", "lengthCombo", "3", "scheduleButton1");
            Do(form, "lengthCombo", "", "scheduleButton1");
            Find<ComboBox>(form, "daylightModeBox").SelectedIndex = 1;
            Do(form, "dstStartMonthBox", "03", "dstStartWeekBox", "29", "dstStartDayBox", "02", "dstStartHourBox", "00", "dstEndMonthBox", "10", "dstEndWeekBox", "25", "dstEndDayBox", "03", "dstEndHourBox", "00", "zoneButton1");
            // Reading asks for the start and end under hidden option names.
            Do(form, "zoneButton2");
        }, open: Screen(secondScreen));
        Assert.Equal(new[] { "1", (3 << 24 | 29 << 16 | 2 << 8).ToString(), (10 << 24 | 25 << 16 | 3 << 8).ToString() }, new[] { "DaylightSavingTimeOn", "DaylightSavingTime", "StandardTime" }.Select(T.Option));
        Assert.Equal(new[] { "Success: PlayVoiceByIndex 2", "Error: Position (Voice Index) must be a valid number!", "Success: Play Voice from 1 to 3", "Value required: Position and Length cannot be null!", secondScreen ? "[189]: [326]" : "Success: SetDaylight!", "Error: Operation failed, ErrorCode = -2.[2]Read/Write File Error (Z_ERROR_IO)" }, messages);
    }

    [Fact]
    public void SetsAndReadsHolidays()
    {
        OnScreen(form =>
        {
            Do(form, "extraCombo1", "2", "extraCombo5", "4", "extraCombo2", "12", "extraCombo4", "24", "extraCombo3", "12", "extraCombo6", "26", "extraButton");
            Do(form, "extraCombo1", "3", "extraCombo5", "4", "extraCombo2", "13", "extraButton");
            Do(form, "extraCombo1", "2", "extraCombo5", "", "extraCombo2", "", "extraButton2");
            Assert.Equal("4 12 24 12 26", string.Join(" ", new[] { "extraCombo5", "extraCombo2", "extraCombo4", "extraCombo3", "extraCombo6" }.Select(c => Text(form, c))));
        });
        Assert.Equal(new[] { 2 }, T.Holidays.Keys);
        Assert.Equal(new[] { "Success: SSR_SetHoliday!", "Error: Operation failed, ErrorCode = 4.[2]Parameter is incorrect (Z_ERROR_PARAM)", "Success: SSR_GetHoliday!" }, messages);
    }

    [Fact]
    public void SetsAndReadsShortKeysOnNewFirmware()
    {
        T.Options["~Platform"] = "ZMM220_TFT_NF";
        OnScreen(form =>
        {
            Do(form, "infoCombo", "3", "infoCombo3", "1", "hintTextBox", "7", "infoTextBox2", "In", "infoCombo2", "1", "infoTextBox", "", "infoButton2");
            Do(form, "infoTextBox", "0800;0800;0800;0800;0800;2400;2400", "infoButton2");
            Do(form, "infoCombo", "2", "infoCombo3", "0", "infoButton2");
            Do(form, "infoCombo3", "1", "infoButton");
            Assert.Equal("0", Text(form, "infoCombo3"));
            Assert.False(Find<TextBox>(form, "infoTextBox").Enabled);
            // A function 1 key reads its state's change times from a table that the SDK names
            // with a hidden string, after a statelist table that the set does not write.
            Do(form, "infoCombo", "3", "infoButton");
        });
        Assert.Equal("keyid=3 key=In funcname=In flag=0 | keyid=2 key= funcname= flag=1", string.Join(" | ", T.Tables["keyfunc"].Select(r => string.Join(" ", r.Where(f => f.Key != "ID").Select(f => f.Key + "=" + f.Value)))));
        Assert.Equal("7 In 1 0", string.Join(" ", new[] { "statecode", "statename", "autochange", "sat" }.Select(f => T.Tables["statekey"].Single()[f])));
        Assert.Equal(new[] { "Value required: Please input the four parameters", "[189]: [335]3", "Success: SetShortkey! ShortKeyID = 2", "Error: Operation failed, ErrorCode = 0.[2]Data not found or Data repeated (Z_ERROR_NO_DATA / Z_ERROR_REPEAT_DATA)" }, messages);
    }

    [Fact]
    public void SetsManufacturerDataThroughTheComSdk()
    {
        OnScreen(form =>
        {
            Do(form, "hintTextBox5", "~OEMVendor", "hintTextBox4", "Acme Time", "hintButton3");
            Do(form, "hintTextBox4", "", "hintButton3");
        }, "C++");
        Assert.Equal("Acme Time", T.Options["~OEMVendor"]);
        Assert.Equal("Value required: Please input the Value first", messages[1]);
    }

    [Fact]
    public void SetsReadsDeletesAndClearsEventCodesAndTogglesTheMenuOption()
    {
        OnScreen(form =>
        {
            Do(form, "eventCodeIdBox", "5", "eventCodeNameBox", "Lunch", "footerButton7");
            Do(form, "eventCodeIdBox", "6", "eventCodeNameBox", "Visit", "footerButton7");
            Do(form, "eventCodeIdBox", "5", "eventCodeNameBox", "", "footerButton8");
            Assert.Equal("Lunch", Text(form, "eventCodeNameBox"));
            Do(form, "footerButton9");
            Do(form, "footerButton9");
            Assert.Equal(new[] { "6" }, T.Tables["workcode"].Select(r => r["WC_Code"]));
            Do(form, "footerButton10");
            Assert.Empty(T.Tables["workcode"]);
            // A nine-digit code is kept and deleted by its first eight digits.
            Do(form, "eventCodeIdBox", "123456789", "eventCodeNameBox", "Night", "footerButton7");
            Do(form, "footerButton9");
            Assert.Empty(T.Tables["workcode"]);
            Do(form, "showStatusButton");
            Assert.Equal("Disabled", Text(form, "showStatusButton"));
        });
        Assert.Equal("0", T.Options["~WCFO"]);
        Assert.Equal(new[] { "Success: Set Event Code! Name = Lunch", "Success: Set Event Code! Name = Visit", "Success: Delete Event Code! ID = 5", "Error: Operation failed, ErrorCode = 0.[2]Data not found or Data repeated (Z_ERROR_NO_DATA / Z_ERROR_REPEAT_DATA)", "Success: Clear all Event Code!", "Success: Set Event Code! Name = Night", "Success: Delete Event Code! ID = 123456789", "Success: Disabled Workcode Option on Device Menu successful!\n\nIMPORTANT: You must restart the Device to see the changes." }, messages);
    }

    [Fact]
    public void WorkCodesByNumberIdAndNameInBatchAndPreview()
    {
        T.Options["~Platform"] = "ZEM600_TFT_NF";
        OnScreen(form =>
        {
            Do(form, "lastButton6");
            Do(form, "lastTextBox1", "7", "lastTextBox2", "Break", "lastButton2");
            Do(form, "lastTextBox1", "8", "lastTextBox2", "Night", "lastButton8");
            Do(form, "lastTextBox1", "7", "lastTextBox2", "", "lastButton1");
            Assert.Equal("Break", Text(form, "lastTextBox2"));
            Do(form, "lastTextBox3", "2", "lastButton4");
            Assert.Equal("8 Night", Text(form, "lastTextBox1") + " " + Text(form, "lastTextBox2"));
            Do(form, "lastTextBox2", "night", "lastButton5");
            Do(form, "lastTextBox2", "Night", "lastButton5");
            Assert.Equal("2", Text(form, "lastTextBox3"));
            Do(form, "lastButton6");
            Do(form, "lastButton7");
            Do(form, "lastTextBox1", "7", "lastButton3");
        });
        Assert.Equal(new[] { "8" }, T.Tables["workcode"].Select(r => r["WC_Code"]));
        Assert.Equal(new[]
        {
            "Success: SSR_GetWorkCodeExBatch executed with Success!\n\nDevice don't have any Workcode created.",
            "Success: Set Event Code! Name = Break",
            "Success: SSR_SetWorkCodeExBatch executed with Success!",
            "Success: SSR_GetWorkCodeIDByName executed with Success!\n\nWorkcode not found!\n(imputed 'Name' is case sensitive)",
            "Success: SSR_GetWorkCodeIDByName executed with Success!\n\nWorkcode ID = 2\n(order of Workcode creation)",
            "Preview: WC_Code,WC_Name\r\n7,Break\r\n8,Night\r\n",
            "Preview: [339]8[340]Night",
            "Success: Delete Event Code! Number = 7",
        }, messages.Select(m => m.Replace("\0", "")));
    }

    [Fact]
    public void OpensAsTheMainWindowOpensItWithTheAdvancedPagesHidden()
    {
        OnScreen(form =>
        {
            Assert.False(Find<TabControl>(form, "advancedTabs").Visible);
            Assert.False(Find<Button>(form, "firmwareButton").Enabled);
            Do(form, "hintButton");
            Assert.Equal("ZEM600_TFT", Text(form, "outputTextBox"));
        }, open: () => new DeviceSettingsForm(1, false));
        Assert.Empty(messages);
    }
}
