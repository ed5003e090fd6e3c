extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;

// The second device settings screen (DeviceSettingsForm2), driven as the first is. Its buttons are
// button1 to button40 in the order of their handlers: 1 disable, 2 enable, 3 status, 4 get info,
// 5 set info, 6 sync, 7 set time, 8 read time, 9 to 20 the information (string info, serial
// number, product code, firmware, SDK version, IP, MAC, card function, state, vendor, platform,
// PIN2 width), 21 to 25 the values (IP, MAC, device comm key, computer comm key, PIN2 width),
// 26 and 27 the LCD, 28 and 29 voices, 30 and 31 daylight saving, 32 and 33 holidays, 34 to 37
// work codes, 38 restart, 39 power off.
public partial class DeviceSettingsTests
{
    // The first screen's controls that the second has under other names: Find looks these up
    // there, so the clock, voice and daylight tests drive both screens.
    private static readonly Dictionary<string, string> SecondNames = new Dictionary<string, string>
    {
        ["yearCombo"] = "yearComboBox", ["minuteCombo"] = "monthComboBox", ["startMinuteCombo"] = "dayComboBox", ["startSecondCombo"] = "hourComboBox",
        ["startHourCombo"] = "minuteComboBox", ["secondCombo"] = "secondComboBox", ["timeTextBox"] = "deviceTimeTextBox",
        ["playButton"] = "button7", ["stopButton"] = "button8", ["playVoiceButton"] = "button6",
        ["voiceIndexBox"] = "voiceIndexComboBox", ["startTimeCombo"] = "voiceStartComboBox", ["lengthCombo"] = "voiceLengthComboBox",
        ["scheduleButton2"] = "button29", ["scheduleButton1"] = "button28", ["daylightModeBox"] = "dstEnableComboBox",
        ["dstStartMonthBox"] = "dstBeginMonthComboBox", ["dstStartWeekBox"] = "dstBeginDayComboBox", ["dstStartDayBox"] = "dstBeginHourComboBox", ["dstStartHourBox"] = "dstBeginMinuteComboBox",
        ["dstEndMonthBox"] = "dstEndMonthComboBox", ["dstEndWeekBox"] = "dstEndDayComboBox", ["dstEndDayBox"] = "dstEndHourComboBox", ["dstEndHourBox"] = "dstEndMinuteComboBox",
        ["zoneButton1"] = "button30", ["zoneButton2"] = "button31",
    };

    private static Func<Form> Screen(bool second)
    {
        return second ? () => new DeviceSettingsForm2() : (Func<Form>)null;
    }

    private void OnScreen2(Action<Form> steps, string kind = "C#")
    {
        OnScreen(steps, kind, Screen(true));
    }

    [Fact]
    public void SecondScreenEnablesDisablesAndPowersOffTheDevice()
    {
        OnScreen2(form =>
        {
            Find<ComboBox>(form, "enableStateComboBox").SelectedIndex = 1;
            Do(form, "button2");
            Assert.False(T.Enabled);
            Find<ComboBox>(form, "enableStateComboBox").SelectedIndex = 0;
            Do(form, "button2");
            Assert.True(T.Enabled);
            Do(form, "disableTimeoutTextBox", "30", "button1");
            Assert.False(T.Enabled);
            ConnectionForm.SetLastConnectStatus(false);
            Do(form, "button1");
        });
        OnScreen2(form => Do(form, "button39"));
        Assert.True(T.PoweredOff);
        Assert.Equal(new[] { "Success: The Device will keep Disabled!", "Success: The Device will keep Enabled!", "Success: The Device will under working state for 30 seconds!", "Error: Please connect the Device first!", "Success: Power Off Device successful.\nThis program will be closed." }, messages);
    }

    [Fact]
    public void SecondScreenReadsStatusInformationAndTheDeviceTexts()
    {
        T.Users[1] = new User { Pin = 1, Id = "7" };
        var shown = new List<string>();
        OnScreen2(form =>
        {
            Find<ComboBox>(form, "deviceStatusComboBox").SelectedIndex = 1;
            Do(form, "button3");
            Assert.Equal("1 2", Text(form, "deviceStatusTextBox") + " " + Text(form, "statusIndexLabel"));
            Find<ComboBox>(form, "setInfoComboBox").SelectedIndex = 15;
            Do(form, "setInfoValueTextBox", "0", "button5");
            Find<ComboBox>(form, "deviceInfoComboBox").SelectedIndex = 15;
            Do(form, "button4");
            Assert.Equal("0", Text(form, "deviceInfoTextBox"));
            Do(form, "setInfoValueTextBox", "", "button5");
            for (int button = 9; button <= 20; button++)
            {
                Find<TextBox>(form, "resultTextBox").Text = "";
                if (button == 14)
                {
                    // The IP option's name is a hidden string: its 4-character placeholder is copied as 9.
                    Assert.Throws<ArgumentException>(() => Do(form, "button14"));
                    continue;
                }
                Do(form, "button" + button);
                shown.Add(Text(form, "resultTextBox"));
            }
        });
        Assert.Equal("0", T.Options["VoiceOn"]);
        // String information, serial number and MAC are asked under hidden names; product code,
        // SDK version and vendor are the SDK's placeholders.
        Assert.Equal(new[] { "", "", "[cf]", "Ver 6.60 Apr 11 2011", "[cg]", "", "2", "1", "[ce]", "ZEM600_TFT", "9" }, shown);
        Assert.Equal(new[] { "[189]: [4239]", "Value required: Please choose the corresponding Info Type Number and his value!", "Error: Operation failed, ErrorCode = -2.", "Error: Operation failed, ErrorCode = 1.", "Error: Operation failed, ErrorCode = -2." }, messages.Select(m => m.Contains("ErrorCode") || m.Contains("[319]") ? m.Substring(0, m.IndexOf('.') + 1) : m));
    }

    [Fact]
    public void SecondScreenSetsIpMacCommKeysAndPin2Width()
    {
        OnScreen2(form =>
        {
            Do(form, "valueTextBox", "192.168.1.201", "button21");
            Do(form, "valueTextBox", "00:17:61:12:34:56", "button22");
            Do(form, "valueTextBox", "", "button22");
            Do(form, "valueTextBox", "77", "button23");
            Do(form, "valueTextBox", "77", "button24");
            Assert.Equal(77, Sdk.Get<int>(ConnectionForm.GetNetDevice(), "m_CommKey"));
            ConnectionForm.GetNetDevice().SetCommPassword(0);
            Do(form, "valueTextBox", "12", "button25");
            Do(form, "button20");
            Assert.Equal("12", Text(form, "resultTextBox"));
        });
        Assert.Equal("192.168.1.201", T.Options["IPAddress"]);
        // The MAC and the device's comm key go after hidden prefixes, which the terminal refuses.
        Assert.Equal("00:17:61:10:50:2A", T.Options["~MAC"]);
        Assert.Equal("0", T.Options["COMKey"]);
        Assert.Equal("12", T.Options["~PIN2Width"]);
        Assert.Equal(new[] { "Success: Successfully set IP address! IP = 192.168.1.201", "Error", "Value required: Please input the MAC address first!", "Error", "Success: Successfully set Computer's commKey! commKey = 77", "Success: Successfully set ~PIN2Width! value = 12" }, messages.Select(m => m.StartsWith("Error") ? "Error" : m));
    }

    [Fact]
    public void SecondScreenWritesAndClearsTheLcdText()
    {
        OnScreen2(form =>
        {
            Do(form, "lcdRowComboBox", "1", "lcdColumnComboBox", "2", "lcdTextTextBox", "Hello", "button26");
            Assert.Equal("\n  Hello", Encoding.ASCII.GetString(T.Records["3000:0"]));
            Do(form, "button27");
            Assert.False(T.Records.ContainsKey("3000:0"));
            Do(form, "lcdTextTextBox", " ", "button26");
        });
        OnScreen2(form => Do(form, "lcdRowComboBox", "0", "lcdColumnComboBox", "0", "lcdTextTextBox", "Hi", "button26"), "C++");
        Assert.Equal("Hi", Encoding.ASCII.GetString(T.Records["3000:0"]));
        Assert.Equal(new[] { "[189]: [4243]", "Success: Clear LCD!", "Value required: Row, Col and Text cannot be null", "Success: Write LCD!" }, messages);
    }

    [Fact]
    public void SecondScreenSetsAndReadsThePlainHolidays()
    {
        // 24 intervals of 08:00 to 17:00, each after two characters the SDK passes over, but the
        // first, 00:00 to 00:01.
        string holiday = "0000" + string.Concat(Enumerable.Repeat("08001700  ", 24)).Remove(0, 8).Insert(0, "00000001");
        foreach (string kind in new[] { "C#", "C++" })
        {
            OnScreen2(form =>
            {
                Do(form, "holidayTextBox", holiday, "button32");
                Do(form, "holidayTextBox", "", "button33");
                // The SDK hands back its 210-byte text, in which it writes, eight characters each,
                // only the intervals that add up to 1, then NULs, which the box shows as nothing.
                Assert.Equal("00000001", Text(form, "holidayTextBox").TrimEnd('\0'));
                Do(form, "holidayTextBox", " ", "button32");
            }, kind);
        }
        byte[] block = T.HolidayBlocks[103];
        Assert.Equal(new byte[] { 8, 48, 0, 48, 17, 48, 0, 48 }, block.Skip(4 + 23 * 8).Take(8));
        Assert.Equal(new[] { "[189]: [4245]", "Value required: Please input the Holiday!", "Success: SetHoliday!", "Value required: Please input the Holiday!" }, messages);
    }

    [Fact]
    public void SecondScreenSetsReadsDeletesAndClearsPlainWorkCodes()
    {
        OnScreen2(form =>
        {
            Do(form, "workCodeIdTextBox", "5", "workCodeTextBox", "1234", "button34");
            Do(form, "workCodeIdTextBox", "6", "workCodeTextBox", "99", "button34");
            Do(form, "workCodeIdTextBox", "5", "workCodeTextBox", "", "button35");
            Assert.Equal("1234", Text(form, "workCodeTextBox"));
            Do(form, "workCodeIdTextBox", "70000", "button34");
            Do(form, "workCodeIdTextBox", "5", "button36");
            Do(form, "button35");
            Assert.Equal(new[] { 6 }, T.PlainWorkCodes.Keys);
            Do(form, "button37");
        });
        Assert.Empty(T.PlainWorkCodes);
        Assert.Equal(new[] { "Success: Set WorkCode!", "Success: Set WorkCode!", "Wrong Value: WorkCodeID value cannot be bigger than 65534!", "Success: Delete WorkCode! ID = 5", "[7]: [319]-2.", "Success: Clear all WorkCode!" }, messages.Select(m => m.Contains("[319]") ? m.Substring(0, m.IndexOf('.') + 1) : m));
    }
}
