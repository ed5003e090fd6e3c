using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;
using static PullHost;

/// <summary>
/// The template, user, record-log and device-file screens of the access-panel hub, and the table
/// record editor, driven through their controls against the plcommpro stand-in (one panel for the
/// process: each test keeps to PINs of its own). Message boxes are answered with OK and recorded;
/// the other boxes (reader prompt, record editor, file dialogs) get the replies queued for them.
/// Tables the screens read under hidden names are filled under those names first.
/// </summary>
public class PullScreensTests : IDisposable
{
    private readonly List<string> messages = new List<string>();
    private readonly Queue<Action<Form>> replies = new Queue<Action<Form>>();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "talnevo-pull-" + Guid.NewGuid().ToString("N"));

    public PullScreensTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    private void Answer(Form shown)
    {
        if (shown.Name == "CustomMessageForm" && shown.DialogResult == DialogResult.None)
        {
            messages.Add(shown.Text + ": " + string.Join(" ", shown.Controls.OfType<Label>().Select(l => l.Text)));
            shown.DialogResult = DialogResult.OK;
        }
        else if (shown.Name != "CustomMessageForm" && shown.Tag == null && replies.Count > 0)
        {
            shown.Tag = "answered";
            Action<Form> reply = replies.Dequeue();
            shown.BeginInvoke((Action)(() => { reply(shown); shown.Tag = null; }));
        }
    }

    // Opens the screen from the connected hub and runs the steps on it.
    private void OnScreen<T>(string button, Action<T> steps) where T : Form
    {
        Run(true, hub => steps(Screen<T>(hub, button)), Answer);
    }

    private static T Get<T>(Form form, string field)
    {
        return Sdk.Get<T>(form, field);
    }

    private static void Do(Form form, string button)
    {
        Get<Button>(form, button).PerformClick();
    }

    private static string[] Cells(Form form, string list)
    {
        return Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    private static void Seed(string table, string columns, params string[] rows)
    {
        var data = new DataTable();
        foreach (string column in columns.Split(','))
            data.Columns.Add(column);
        foreach (string row in rows)
            data.Rows.Add(row.Split(','));
        Assert.Equal(0, MessageDialog.SetDeviceData(table, columns.Split(',').ToList(), data, 10, ""));
    }

    private static DataRow Row(string table, string filter)
    {
        MessageDialog.GetDeviceData(table, out DataTable rows, "*", filter, "");
        return rows.Rows.Cast<DataRow>().Single();
    }

    // The reader prompt: a finger placed.
    private void Press(params string[] fingers)
    {
        foreach (string finger in fingers)
            replies.Enqueue(f => { f.Controls.OfType<TextBox>().Single().Text = finger; f.DialogResult = DialogResult.OK; });
    }

    // A save or open dialog: the file named.
    private string Choose(string name)
    {
        string path = Path.Combine(folder, name);
        replies.Enqueue(f =>
        {
            f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = path;
            f.Controls.OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });
        return path;
    }

    [Fact]
    public void FaceTemplatesAreReadAndCountedWhileDeleteAndRestoreStopAtHiddenColumnNames()
    {
        OnScreen<FaceTemplateForm>("faceTemplateButton", form =>
        {
            Do(form, "btnUploadFacemem7");
            Seed("[4224]", "Pin,UID,FaceID,Valid,Size,VfCount,Reserved,ActiveTime,Face", "1511,1,0,1,8,0,0,0,QUJDREVGR0g=", "1512,2,1,1,8,2,0,0,SUpLTE1OT1A=");
            Do(form, "btnGetmem7Records");
            Assert.Equal(new[] { "1511|1|0|1|8|0|0|0|QUJDREVGR0g=", "1512|2|1|1|8|2|0|0|SUpLTE1OT1A=" }, Cells(form, "lvUserFace"));
            Do(form, "btnCheckmem7Records");
            Get<ListView>(form, "lvUserFace").Items[1].Selected = true;
            Do(form, "btnDeleteSelRows");
            Do(form, "btnUploadFacemem7");
            Assert.Equal(2, Cells(form, "lvUserFace").Length);
            Assert.Equal(2, Rows("[4224]", ""));
        });
        Assert.Equal("[4225]: [4226]", messages[0]);
        Assert.Equal("Success: GetDeviceDataCount operation successfull!\r\nTotal 'ssrface7' Table registered records: 2", messages[1]);
        Assert.Contains("[757]", messages[2]);
        Assert.Contains("[270]", messages[3]);
    }

    [Fact]
    public void FingerTemplatesAreReadEnrolledOnTheReaderVerifiedAndUploaded()
    {
        OnScreen<FingerTemplateForm>("fingerTemplateButton", form =>
        {
            Seed("[1110]", "Size,UID,Pin,FingerID,Valid,Template,Resverd,EndTag,RecordOffset", "8,1,1521,2,1,QUJDREVGR0g=,0,0,0", "8,2,1522,21,3,SUpLTE1OT1A=,0,0,0");
            Do(form, "downloadButton");
            // On device type 0 a duress finger (Valid 3) is stored 16 up.
            Assert.Equal(new[] { "1521|1|2|1|8|0|0|QUJDREVGR0g=", "1522|2|5|3|8|0|0|SUpLTE1OT1A=" }, Cells(form, "templateListView"));
            Do(form, "countButton");
            Get<ListView>(form, "templateListView").Items[1].Selected = true;
            Assert.Equal("1522 5 True SUpLTE1OT1A=", string.Join(" ", Get<TextBox>(form, "pinTextBox").Text, Get<TextBox>(form, "fingerIdTextBox").Text, Get<CheckBox>(form, "duressCheckBox").Checked, Get<TextBox>(form, "templateTextBox").Text));

            Press("Ann right index", "Ann left index");
            Do(form, "registerButton");
            Press("Ann right index", "Ann right index", "Ann right index", "Ann right index", "Bob left thumb");
            Do(form, "registerButton");
            string template = Get<TextBox>(form, "templateTextBox").Text;
            Do(form, "verifyButton");
            Do(form, "verifyButton");
            Get<TextBox>(form, "pinTextBox").Text = "1523";
            Get<TextBox>(form, "fingerIdTextBox").Text = "11";
            Do(form, "uploadTemplateButton");
            Get<TextBox>(form, "fingerIdTextBox").Text = "3";
            Do(form, "uploadTemplateButton");
            DataRow stored = Row("templatev10", "Pin=1523");
            // The selected row was a duress finger; the newly enrolled one is ordinary.
            Assert.Equal("3 1 " + template, string.Join(" ", stored["FingerID"], stored["Valid"], stored["Template"]));
            Assert.Equal(new byte[] { 10, 3 }, Convert.FromBase64String(template).Take(2));

            Do(form, "uploadAllButton");
            Get<ListView>(form, "templateListView").Items[0].Selected = true;
            Do(form, "deleteButton");
            Assert.Equal(2, Rows("[1110]", ""));
        });
        Assert.Equal(new[] { "Success: GetDeviceDataCount operation successfull!\r\nTotal 'templatev10' Table registered records: 2", "Error: Verify fingerprint failed!",
            "Success: Register fingerprint successfull! Template Length = 48.", "Success: Verify fingerprint successfull!", "Error: Verify fingerprint failed!",
            "Wrong Finger ID: Finger ID must be between 1 and 10!", "Success: Upload User Finger Template (SetDeviceData) operation successfull!" }, messages.Take(7));
        Assert.Contains("[270]", messages[7]);
        Assert.Contains("[161]", messages[8]);
    }

    [Fact]
    public void FingerVeinTemplatesAreReadAsFingersAndCounted()
    {
        OnScreen<VeinUserForm>("veinUserButton", form =>
        {
            Do(form, "btUpload");
            Seed("[3690]", "UserCode,PIN2,UID,FingerID,Fv_ID_Index,Duress,Size,Fv", "0,1531,1,1,0,0,4,AAAA", "0,1531,1,1,1,0,4,BBBB", "0,1532,2,1,0,0,4,CCCC");
            Do(form, "btReadFv");
            Assert.Equal(new[] { "0|1531|1|1|0|0|4|AAAA", "0|1531|1|1|1|0|4|BBBB", "0|1532|2|1|0|0|4|CCCC" }, Cells(form, "lvClientFV"));
            var list = Get<ListView>(form, "lvClientFV");
            list.Items[0].Selected = true;
            Assert.Equal(new[] { 0, 1 }, list.SelectedIndices.Cast<int>());
            Do(form, "btGetRecordCount");
            Do(form, "btDeleteSelectedFv");
            Do(form, "btUpload");
            Assert.Equal(3, Rows("[3690]", ""));
        });
        Assert.Equal(new[] { "[3691]: [3692]", "Success: GetDeviceDataCount operation successfull!\r\nTotal 'fvtemplate' Table registered records: 3" }, messages.Take(2));
        // Delete and upload name their columns by hidden strings; the restart question comes first.
        Assert.Contains("[3695]", messages[2]);
        Assert.Equal("[1892]: [3694]", messages[3]);
        Assert.Contains("[3695]", messages[4]);
    }

    [Fact]
    public void UsersAreReadSetAndCountedWhileDeleteStopsAtTheHiddenKey()
    {
        OnScreen<UserInfoForm>("userInfoButton", form =>
        {
            Do(form, "btGetUsersInfo");
            Assert.Equal(new[] { "1|1|Ana||1001|1|0|0|0", "2|2|Bruno|1234|1002|1|0|0|0" }, Cells(form, "lvUsers").Take(2));
            Do(form, "btUploadUserInfo");
            Get<TextBox>(form, "tbUserID").Text = "1541";
            Get<TextBox>(form, "tbUserName").Text = "Carla";
            Get<TextBox>(form, "tbPassword").Text = "77";
            Get<TextBox>(form, "tbCardNumber").Text = "5541";
            Get<TextBox>(form, "tbStartTime").Text = "20240101";
            Get<TextBox>(form, "tbEndTime").Text = "20241231";
            Do(form, "btUploadUserInfo");
            string carla = Cells(form, "lvUsers").Single(r => r.Contains("|1541|"));
            Assert.EndsWith("|1541|Carla|77|5541||20240101|20241231|0", carla);
            var list = Get<ListView>(form, "lvUsers");
            list.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "1541").Selected = true;
            Do(form, "btGetRecordCount");
            Do(form, "btDeleteUsers");
            Assert.Equal(1, Rows("User", "Pin=1541"));
        });
        Assert.Equal("Value required: Please select the UserID first!", messages[0]);
        Assert.Equal("Success: Upload User Info (SetDeviceData) operation successfull!", messages[1]);
        Assert.Equal("Success: GetDeviceDataCount operation successfull!\r\nTotal 'user' Table registered records: 0", messages[2]);
        Assert.Contains("[161]", messages[3]);
    }

    [Fact]
    public void TheRecordEditorOpensFromUserManagementAndSavesTheUserItBuilds()
    {
        OnScreen<UserInfoForm>("userInfoButton", form =>
        {
            string title = null;
            replies.Enqueue(editor =>
            {
                Get<TextBox>(editor, "nameBox").Text = "Dora";
                Get<TextBox>(editor, "passwordBox").Text = "12";
                Get<TextBox>(editor, "cardNoBox").Text = "5542";
                Get<TextBox>(editor, "groupBox").Text = "2";
                Get<TextBox>(editor, "priorityBox").Text = "0";
                Do(editor, "button4");
                title = Get<GroupBox>(editor, "detailsGroup").Text;
                Get<TextBox>(editor, "firstValueBox").Text = "1542";
                Do(editor, "button4");
            });
            Do(form, "btRecordEditor");
            Assert.Equal("Table: User", title);
            Assert.Contains(Cells(form, "lvUsers"), r => r.Contains("|1542|Dora|12|5542|2|"));
            // Cancel saves nothing.
            replies.Enqueue(editor => { Get<TextBox>(editor, "firstValueBox").Text = "1543"; Do(editor, "button1"); });
            Do(form, "btRecordEditor");
            Assert.Equal(0, Rows("User", "Pin=1543"));
            DataRow dora = Row("User", "Pin=1542");
            Assert.Equal("1899-12-30T00:00:00 1899-12-30T00:00:00", dora["StartDatetime"] + " " + dora["EndDatetime"]);
        });
        Assert.Equal(new[] { "Value required: Please input the 'Pin' first!", "Success: Save User Record (SetDeviceData) operation successfull!" }, messages);
    }

    [Fact]
    public void RecordLogsAreReadAndExportedToEachFormat()
    {
        OnScreen<RecordLogForm>("recordLogButton", form =>
        {
            Seed("[2456]", "Pin,Cardno,Verified,DoorID,EventType,InOutState,Time_second", "1551,5551,4,1,0,0,800000000", "1552,5552,3,2,27,1,800000100");
            Do(form, "getLogsButton");
            Assert.Equal(new[] { "1551|5551|4: Only Card|1|0: Normal Punch Open|0: Entry|800000000", "1552|5552|3: Only Password|2|27: Unregistered Card|1: Exit|800000100" }, Cells(form, "recordsListView"));
            string csv = Choose("logs.csv");
            Do(form, "exportButton");
            Assert.Equal(new[] { "[983],[162],[2448],[2457],[2458],[2459],[2460]", "1551,5551,4: Only Card,1,0: Normal Punch Open,0: Entry,800000000" }, File.ReadAllLines(csv).Take(2));
            string xls = Choose("logs.xls");
            Do(form, "exportButton");
            using (var file = File.OpenRead(xls))
                Assert.Equal("27: Unregistered Card", new HSSFWorkbook(file).GetSheetAt(0).GetRow(2).GetCell(4).StringCellValue);
            string pdf = Choose("logs.pdf");
            Do(form, "exportButton");
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(pdf));
            Get<CheckBox>(form, "includeHeaderCheckBox").Checked = false;
            string txt = Choose("logs.txt");
            Do(form, "exportButton");
            Assert.Equal("1551, 5551, 4: Only Card, 1, 0: Normal Punch Open, 0: Entry, 800000000", File.ReadAllLines(txt)[0]);
        });
        Assert.Equal(4, messages.Count(m => m.Contains(folder)));
    }

    [Fact]
    public void DeviceFilesAreDownloadedUploadedAndBackupsDecoded()
    {
        OnScreen<MainForm3>("deviceFileButton", form =>
        {
            var name = Get<ComboBox>(form, "comboBox1");
            name.Text = "";
            Do(form, "button3");
            name.Text = "transaction.dat";
            string backup = Choose("transaction.dat");
            Do(form, "button3");
            Assert.StartsWith("PLBK", File.ReadAllText(backup));
            Choose("transaction.dat");
            Do(form, "bRefresh");
            Do(form, "button2");
            string[] text = Get<TextBox>(form, "richTextBox1").Lines;
            Assert.StartsWith("Card Number", text[0]);
            Assert.Equal(Rows("transaction", ""), text.Count(l => l.Contains("\t")));

            File.WriteAllText(Path.Combine(folder, "notes.txt"), "door 1 serviced");
            Choose("notes.txt");
            Do(form, "bRefresh");
            Do(form, "button4");
            Do(form, "button2");
            name.Text = "notes.txt";
            File.Delete(Path.Combine(folder, "notes.txt"));
            Choose("notes.txt");
            Do(form, "button3");
            Assert.Equal("door 1 serviced", File.ReadAllText(Path.Combine(folder, "notes.txt")));
        });
        Assert.Equal("Alert: Please input the File Name!", messages[0]);
        Assert.Equal(new[] { "Success: Successfull Download File!", "Success: Uploaded File successfull!",
            "Error: ProcessBackupData failed for file 'notes.txt'! Error Code = -11. Not a backup file.", "Success: Successfull Download File!" }, messages.Skip(1));
    }
}
