extern alias standin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;
using static ScreenHost;

/// <summary>
/// The system-options list, job-costing setup, concepts and online enrolment screens driven
/// through their own controls against the terminal stand-in. Message boxes are answered and
/// recorded as "title: text"; StringTable texts show placeholders.
/// </summary>
public class OptionsTests : ScreenTest
{
    private new void OnScreen(Func<Form> open, Action<Form> steps, string kind = "C#")
    {
        messages.Clear();
        base.OnScreen(open, steps, kind);
    }

    private static void Pick(Form form, string combo, int index)
    {
        Sdk.Get<ComboBox>(form, combo).SelectedIndex = index;
    }

    [Fact]
    public void SetsSystemOptionsFromTheList()
    {
        OnScreen(() => new GlobalOptionsForm(), form =>
        {
            Do(form, "tbOptions", "Alpha=1\r\n\r\nBeta=2\r\nGamma", "btSetSysOptions");
            Assert.Equal("2", Sdk.Get<Label>(form, "lbn").Text);
            Do(form, "tbOptions", "Alpha=7\r\nDelta=4\r\nAlpha=8", "btSetSysOptions");
        });
        Assert.Equal(new[] { "1", "2", "" }, new[] { "Alpha", "Beta", "Delta" }.Select(T.Option));
        Assert.Contains("lines Gamma cannot be Set", messages[0]);
        Assert.Contains("Line 1 is repeated with Option in Line 3", messages[1]);
    }

    [Fact]
    public void ReadsAndSavesJobCostingSettings()
    {
        T.Options["MustChoiceProject"] = "0";
        T.Options["MaxStartEndTime"] = "0830";
        OnScreen(() => new JobCostSetupForm(), form =>
        {
            Assert.Equal(new[] { "2", "08", "30" }, new[] { Sdk.Get<ComboBox>(form, "cbWorkingMode").SelectedIndex.ToString(), Sdk.Get<ComboBox>(form, "cbHour").Text, Sdk.Get<ComboBox>(form, "cbMinute").Text });
            Assert.True(Sdk.Get<TextBox>(form, "tbDefaultProject").Visible && !Sdk.Get<TextBox>(form, "tbDefaultTask").Visible);
            Pick(form, "cbWorkingMode", 3);
            Pick(form, "cbJobNumbVerify", 1);
            Do(form, "tbDefaultProject", "7", "tbDefaultTask", "9", "cbHour", "", "btSaveJCSettings");
            // Pasted text passes the key filter.
            Do(form, "cbHour", "9h", "btSaveJCSettings");
            Do(form, "cbHour", "9", "cbMinute", "5", "btSaveJCSettings");
        }, "C++");
        Assert.Equal("Value required: Max Start-End Time must be inputted first!", messages[0]);
        Assert.Equal("Value required: Max Start-End Time must contain digits only!", messages[1]);
        Assert.Equal(new[] { "0", "0", "7", "9", "1", "0", "0905" }, new[] { "MustChoiceProject", "MustChoiceTask", "DefaultProject", "DefaultTask", "VerifyJobNumber", "VerifyRelJobNumberTask", "MaxStartEndTime" }.Select(T.Option));
        // The C# SDK saves under the hidden option names.
        OnScreen(() => new JobCostSetupForm(), form => Do(form, "tbDefaultProject", "12", "btSaveJCSettings"));
        Assert.Equal(new[] { "12", "7" }, new[] { "[1790]", "DefaultProject" }.Select(T.Option));
    }

    [Fact]
    public void SetsAndGetsVerifyMethods()
    {
        T.Options["VerifyStyleFunOn"] = T.Options["~UserExtFmt"] = "1";
        foreach (ushort pin in new ushort[] { 1, 2, 3 })
            T.PutUser(new User { Pin = pin });
        OnScreen(() => new JobCostSetupForm(), form =>
        {
            Assert.True(Sdk.Get<GroupBox>(form, "gbMultVerSett").Visible);
            Pick(form, "cbDefaultVerSett", 3);
            Do(form, "btSetDefVerMet");
            Pick(form, "cbDefaultVerSett", 0);
            Do(form, "btGetDefVerMet");
            Assert.Equal(3, Sdk.Get<ComboBox>(form, "cbDefaultVerSett").SelectedIndex);
            Pick(form, "cbPersonalVerSett", 4);
            Do(form, "tbFrom", "", "tbTo", "2", "btSetPerVerMet");
            Do(form, "tbFrom", "1", "btSetPerVerMet");
        });
        // The default verify method goes by a hidden option name, which the terminal lacks at first.
        Assert.StartsWith("Error: Operation failed, Error Getting Option Key: [1801]", messages[0]);
        Assert.Equal("3", T.Option("[1801]"));
        Assert.Contains("'From UserID' and 'To UserID' must be inputted first!", messages.Last(m => m.StartsWith("Value required")));
        Assert.Equal(new byte[] { 4, 4, 0 }, T.Users.Values.Select(u => u.VerifyStyle));
    }

    [Fact]
    public void SetsAndClearsConcepts()
    {
        OnScreen(() => new MainForm(), form =>
        {
            Do(form, "conceptTextBox", string.Join("\r\n", Enumerable.Range(1, 21)), "setButton");
            Assert.Empty(T.Concepts);
            Do(form, "conceptTextBox", "Lunch\r\n\r\nDinner", "setButton");
            Assert.Equal("Lunch#Dinner", T.Concepts);
            Do(form, "clearButton");
            Assert.Equal("", Sdk.Get<TextBox>(form, "conceptTextBox").Text);
        });
        Assert.Contains("The max. number of concepts must be 20", messages[0]);
        Assert.Empty(T.Concepts);
    }

    [Fact]
    public void EnrollsOnlineAndSavesTheTemplateToTheDatabase()
    {
        string database = Path.GetFullPath("OnlineEnrollTemplates.mdb");
        string shipped = File.ReadAllText(database);
        T.PutUser(new User { Pin = 5 });
        T.PutFinger(5, 2, new byte[] { 9, 9, 9 }, 1);
        try
        {
            OnScreen(() => new OnlineEnrollForm(), form =>
            {
                // A device whose user IDs are wider than nine digits.
                Do(form, "tbUserID", "12345678901", "btEnrollFinger");
                Do(form, "tbUserID", "5", "btSaveTmpToDB");
                Sdk.Get<ComboBox>(form, "cbFingerIndex").SelectedIndex = 2;
                Do(form, "btEnrollFinger");
                Assert.False(T.Fingers.ContainsKey(Terminal.Key(5, 2)));
                Assert.Equal(3, T.State);
                // The person at the terminal places the finger (the console's "finger").
                Assert.True(T.PlaceFinger());
                Do(form, "btSaveTmpToDB");
                byte[] template = T.Fingers[Terminal.Key(5, 2)];
                string row = File.ReadAllLines(database).Single();
                Assert.Equal("Template\tUserID=5\tFingerID=2\tTemplate=" + Convert.ToBase64String(template.Concat(new byte[700 - template.Length]).ToArray()) + "\tTmpLen=" + template.Length, row);
                // Without the database the save fails and the terminal is enabled again.
                File.Delete(database);
                Do(form, "btSaveTmpToDB");
                Assert.True(T.Enabled);
            });
            Assert.Equal(new[] { "Wrong Value: UserID must be an integer!", "Device operation required: Please enroll the fingerprint templates first!" }, messages.Take(2));
            Assert.Equal(new[] { "Success: Successfully save Templates to Database!", "Error: Database 'OnlineEnrollTemplates.mdb' don't exist." }, messages.Skip(messages.Count - 2));
        }
        finally
        {
            File.WriteAllText(database, shipped);
        }
    }
}
