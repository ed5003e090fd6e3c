extern alias standin;
using System;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;
using static ScreenHost;

/// <summary>
/// The short-message screen and the attendance photo screen driven through their own controls
/// against the TFT terminal stand-in, with the main window's net SDK connected to it. Message
/// boxes are answered and recorded as "title: text"; StringTable texts show placeholders.
/// </summary>
public class SmsPhotoTests : ScreenTest
{
    public SmsPhotoTests()
    {
        T.Users[1] = new User { Pin = 1, Id = "2001" };
        T.Users[2] = new User { Pin = 2, Id = "2002" };
    }

    private string[] Links => T.Records.Keys.Where(k => k.StartsWith("73/")).OrderBy(k => k).ToArray();

    [Fact]
    public void SetsGetsLinksDeletesAndClearsShortMessages()
    {
        OnScreen(() => new SmsManagerForm(), form =>
        {
            Do(form, "cbSMSID3", "1", "tbValidMinutes", "60", "tbStartTime", "2024-01-31 08:05:00", "tbContent", "Hello all", "btSetSMS");
            Sdk.Get<ComboBox>(form, "cbTag").SelectedIndex = 1;
            Do(form, "cbSMSID3", "2", "cbUserIDStatus", "2001", "tbContent", "See me", "btSetSMS");
            Do(form, "cbSMSID3", "1", "btSetSMS");
            Do(form, "cbSMSID3", "1", "tbValidMinutes", "", "tbStartTime", "", "tbContent", "", "btGetSMS");
            Assert.Equal(new[] { "253.Public", "60", "2024-01-31 08:05:00", "Hello all" }, new[] { "cbTag", "tbValidMinutes", "tbStartTime", "tbContent" }.Select(f => Sdk.Get<Control>(form, f).Text.TrimEnd('\0')));
            Do(form, "cbSMSID2", "1", "cbUserID2", "2002", "btSetUserSMS");
            Assert.Equal(new[] { "73/1:2", "73/2:1" }, Links);
            Do(form, "cbSMSID1", "2", "cbUserID1", "2001", "btDeleteUserSMS");
            Do(form, "cbSMSID1", "1", "btDeleteSMS");
            Assert.Equal(new[] { 2 }, T.Messages.Keys);
            Assert.Empty(Links);
            Do(form, "cbSMSID2", "2", "cbUserID2", "2002", "btSetUserSMS");
            Do(form, "btClearUserSMS");
            Assert.Empty(Links);
            Do(form, "btClearSMS");
            Assert.Empty(T.Messages);
        });
        Assert.Equal(new[]
        {
            "Success: Successfully set SMS! SMSType = 253", "Success: Successfully set SMS! SMSType = 254",
            "[10]: [3270]", "Success: Successfully get SMS!", "Success: Successfully set User SMS!",
            "Success: Successfully Delete User SMS!", "Success: Successfully Delete corresponding SMS!",
            "Success: Successfully set User SMS!", "Success: Successfully Clear all the User SMS's!", "[189]: [2235]",
        }, messages);
    }

    [Fact]
    public void ReportsAUserTheTerminalCannotLinkAndAMissingValueWithTheCursorBack()
    {
        OnScreen(() => new SmsManagerForm(), form =>
        {
            Sdk.Get<ComboBox>(form, "cbTag").SelectedIndex = 1;
            Do(form, "cbSMSID3", "3", "cbUserIDStatus", "3001", "tbValidMinutes", "60", "tbStartTime", "2024-01-31 08:05:00", "tbContent", "See me", "btSetSMS");
            Assert.Equal(new[] { 3 }, T.Messages.Keys);
            Assert.Empty(Links);
            Do(form, "cbSMSID3", "4", "tbValidMinutes", "", "btSetSMS");
            Assert.Equal(Cursors.Default, form.Cursor);
        });
        Assert.Equal(3, messages.Count);
        Assert.Equal("Success: Successfully set SMS! SMSType = 254", messages[0]);
        Assert.StartsWith("Error: Operation failed, ErrorCode = 0.", messages[1]);
        Assert.Equal("Value required: Please input 'Valid Minutes' value first!", messages[2]);
    }

    // The camera saves a pass photo at each punch and a bad one for a finger nobody matched.
    private void Capture(string time, string id)
    {
        T.SetClock(DateTime.Parse(time));
        Assert.True(id == null ? !T.Verify("999") : T.Punch(id, 0, 1, 0));
    }

    [Fact]
    public void SetsCaptureModeCountsListsGetsAndClearsPhotos()
    {
        string dir = System.IO.Path.GetTempPath() + "pics" + server.Port + "/";
        string saved = null;
        System.IO.Directory.CreateDirectory(dir);
        OnScreen(() => new UserPhotoForm(1, false), form =>
        {
            saved = Sdk.Get<string>(form, "photoPath");
            Sdk.Set(form, "photoPath", dir + "fresh/");
            Sdk.Get<ComboBox>(form, "cbCaptureMode").SelectedIndex = 2;
            Do(form, "btSetDeviceCaptureMode");
            Assert.Equal("2", T.Option("CapturePic"));
            Capture("2024-01-01 10:00:00", "2001");
            Capture("2024-01-02 10:00:00", null);
            Capture("2024-01-03 10:00:00", "2002");
            var mode = Sdk.Get<ComboBox>(form, "cbGetPhotoMode");
            foreach (int flag in new[] { 0, 1, 2 })
            {
                mode.SelectedIndex = flag;
                Do(form, "btGetPhotoCount");
            }
            Do(form, "tbStartTime", "2024-01-01 00:00:00", "tbEndTime", "2024-01-02 23:59:59", "btGetPhotoNamesByTime");
            var names = Sdk.Get<ComboBox>(form, "cbPhotoName");
            Assert.Equal(new[] { "20240101100000-2001", "20240102100000" }, names.Items.Cast<string>());
            Do(form, "cbPhotoName", "2024", "btGetPhotoByName");
            // A larger file of that name from before is replaced, not written over.
            string photo = dir + "fresh/PassPic\\20240101100000-2001.jpg";
            System.IO.Directory.CreateDirectory(dir + "fresh/PassPic\\");
            System.IO.File.WriteAllBytes(photo, new byte[100000]);
            Do(form, "cbPhotoName", "20240101100000-2001", "btGetPhotoByName");
            Assert.Equal(240, Sdk.Get<PictureBox>(form, "pbUserPhoto").Image.Width);
            Assert.Equal(T.Photos["20240101100000-2001"], System.IO.File.ReadAllBytes(photo));
            // The form keeps its capture-picture controls hidden: shown here to be used.
            Sdk.Get<TextBox>(form, "tbCapturePicPath").Text = dir;
            foreach (string button in new[] { "btGetCapturePics", "btDelCapturePics" })
            {
                Sdk.Get<Button>(form, button).Visible = true;
                Do(form, button);
            }
            Assert.Equal(new[] { "20240101100000-2001.jpg", "20240102100000.jpg" }, System.IO.Directory.GetFiles(dir).Select(System.IO.Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "20240103100000-2002" }, T.Photos.Keys);
            mode.SelectedIndex = 0;
            Do(form, "btClearPhotoByTime");
            Assert.Empty(T.Photos);
            Do(form, "btGetPhotoNamesByTime");
        });
        // The folder the screen made (named with backslashes under Mono), beside the test host.
        System.IO.Directory.Delete(saved);
        System.IO.Directory.Delete(dir, true);
        Assert.Equal(new[]
        {
            "Success: Set Capture Mode to 'Capture & Save' successful!",
            "Success: GetPhotoCount. iFlag: 0: All Photos, Photo Count: 3", "Success: GetPhotoCount. iFlag: 1: Pass Photos, Photo Count: 2",
            "Success: GetPhotoCount. iFlag: 2: Bad Photos, Photo Count: 1",
            "Success: GetPhotoNamesByTime. iFlag: 1: Get Start/End Time Photos\nPhoto Name Count: 2",
            "Alert: The Photo Name must be length = 14 for Bad Picture (Format: YYYYMMDDHHMMSS).",
            "Success: GetPhotoByName. Photo Name: 20240101100000-2001.jpg",
            "Success: Captures of the selected Date Time interval saved in the path",
            "[189]: [3523]", "Success: ClearPhotoByTime. iFlag: 0: All Photos", "Alert: No Data from Device returns! (ErrorCode = -2)",
        }, messages.Select(m => m.Split(new[] { ", Photo Size", " '/" }, StringSplitOptions.None)[0]));
    }
}
