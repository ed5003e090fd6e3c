using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The offline pen-drive data-file tools, opened from the main window's menu and driven through
/// their own controls: the file dialogs get the files the test names, message boxes are answered
/// and recorded. Input files come from the program's own save path, codecs and record layouts.
/// A save (or open) whose file filter is a hidden string stops at the filter: the dialog refuses
/// the placeholder, so nothing is written.
/// </summary>
public class PenDriveFileTests : IDisposable
{
    private static readonly Assembly Program = typeof(ConnectionForm).Assembly;
    private readonly List<string> messages = new List<string>();
    private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "talnevo-pendrive-" + Guid.NewGuid().ToString("N"))).FullName;
    private string file;

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    // Calls a codec; returns the arguments with the out values filled in.
    private static object[] Codec(string codec, string method, params object[] args)
    {
        Type type = Program.GetType(codec);
        type.GetMethod(method).Invoke(Activator.CreateInstance(type, true), args);
        return args;
    }

    // One record of the program's layout, its fields in order, as the bytes it marshals to.
    private static byte[] Record(string layout, params object[] values)
    {
        object record = Activator.CreateInstance(Program.GetType(layout), true);
        FieldInfo[] fields = record.GetType().GetFields();
        for (int i = 0; i < values.Length; i++)
            fields[i].SetValue(record, values[i] is Array ? values[i] : Convert.ChangeType(values[i], fields[i].FieldType));
        return (byte[])Program.GetType("NativeConverter").GetMethod("StructToBytes").Invoke(null, new[] { record });
    }

    private void Write(string name, params byte[][] records)
    {
        File.WriteAllBytes(Path.Combine(folder, name), records.SelectMany(r => r).ToArray());
    }

    // The packed time of the files: 31-day months and 12-month years from 2000.
    private static uint Stamp(int year, int month, int day, int hour, int minute)
    {
        return (uint)((((((year - 2000) * 12 + month - 1) * 31 + day - 1) * 24 + hour) * 60 + minute) * 60);
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    // Brings the button's tab to the front (a hidden button does not click) and clicks it; the
    // file dialog it opens gets the named file.
    private void Click(Form form, string button, string name)
    {
        file = Path.Combine(folder, name);
        Button b = Field<Button>(form, button);
        ((TabControl)b.Parent.Parent).SelectedTab = (TabPage)b.Parent;
        b.PerformClick();
    }

    private void Refused(Form form, string button, string name)
    {
        Assert.Throws<ArgumentException>(() => Click(form, button, name));
        Assert.False(File.Exists(file));
    }

    // The list's rows, cells joined by "|", without the zero bytes that pad fixed-size texts.
    private static string[] Rows(Form form, string list)
    {
        return Field<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd('\0')))).ToArray();
    }

    // Rows whose last cell is a fixed-size template in hex: its zero padding left out.
    private static string[] Templates(Form form, string list)
    {
        return Rows(form, list).Select(r => r.TrimEnd('0')).ToArray();
    }

    private void Answer()
    {
        // The file dialogs keep the result of their last use.
        foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal && f.Visible).ToList())
        {
            if (shown.Name == "CustomMessageForm" && shown.DialogResult == DialogResult.None)
            {
                messages.Add(shown.Text + ": " + string.Join(" ", shown.Controls.OfType<Label>().Select(l => l.Text)));
                shown.DialogResult = DialogResult.Yes;
            }
            else if (shown.Name != "CustomMessageForm")
            {
                shown.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file;
                shown.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            }
        }
    }

    // Opens the main window, opens the screen from its menu (or as open says), runs the steps and
    // closes both.
    private void OnScreen(string menuItem, Action<Form> steps)
    {
        OnScreen(main => Field<ToolStripMenuItem>(main, menuItem).PerformClick(), steps);
    }

    private void OnScreen(Action<ConnectionForm> open, Action<Form> steps)
    {
        StaThread.Run(() =>
        {
            using (var timer = new Timer { Interval = 50 })
            using (var main = new ConnectionForm())
            {
                timer.Tick += (s, e) => Answer();
                timer.Start();
                main.Show();
                open(main);
                Form screen = Application.OpenForms.Cast<Form>().Last(f => !f.InvokeRequired);
                try
                {
                    steps(screen);
                }
                finally
                {
                    screen.Close();
                    main.Close();
                }
            }
        });
    }

    [Fact]
    public void DeviceManagerReadsUsersAndWritesAttendanceLogsBack()
    {
        byte[] ann = (byte[])Codec("RecordCodec2", "BuildEntry", null, 1, 14, "12345", "Ann Lee ", 1001, 1, 3, 7)[0];
        byte[] bob = (byte[])Codec("RecordCodec2", "BuildEntry", null, 2, 0, "00000", "Bob Ray ", 0, 2, 5, 12)[0];
        Write("user.dat", ann, bob);
        Write("short_user.dat", ann, new byte[1]);
        Write("empty_attlog.dat");
        OnScreen("dataFilesItem", form =>
        {
            Assert.IsType<DeviceManagerForm>(form);
            Click(form, "OpenUsers", "user.dat");
            // PIN, the 8-byte text, card, the privilege byte, the 5-byte text, group, time zone,
            // the first number, sorted by the first column as text.
            Assert.Equal(new[] { "12|Bob Ray |0|0|00000|2|5|2", "7|Ann Lee |1001|14|12345|1|3|1" }, Rows(form, "uListView"));
            Click(form, "OpenUsers", "short_user.dat");
            Assert.Empty(Rows(form, "uListView"));
            Refused(form, "SaveUsers", "saved_user.dat");

            // A log made with the screen's own save, read back, edited, saved and read again.
            var log = Field<ListView>(form, "rListView");
            log.Items.Add(new ListViewItem(new[] { "2002", "2026-12-18 08:01:00", "1", "0", "1", "0" }));
            log.Items.Add(new ListViewItem(new[] { "2001", "2026-12-18 08:00:00", "1", "0", "0", "7" }));
            Field<TextBox>(form, "headerTextBox").Text = "TalneVo attlog";
            Field<TextBox>(form, "footerTextBox").Text = "END";
            Click(form, "SaveLog", "1_attlog.dat");
            log.Items.Clear();
            Field<TextBox>(form, "headerTextBox").Text = "";
            Click(form, "OpenLog", "1_attlog.dat");
            Assert.Equal(new[] { "2001|2026-12-18 08:00:00|1|0|0|7", "2002|2026-12-18 08:01:00|1|0|1|0" }, Rows(form, "rListView"));
            Assert.Equal("TalneVo attlog|END", Field<TextBox>(form, "headerTextBox").Text.Trim() + "|" + Field<TextBox>(form, "footerTextBox").Text.Trim());
            log.Items[1].SubItems[3].Text = "1";
            log.Items.Add(new ListViewItem(new[] { "2003", "2026-12-18 17:30:00", "1", "4", "2", "0" }));
            log.Items[2].Selected = true;
            Assert.Equal("4: OT-IN|2: RF", Field<Label>(form, "stateValueLabel").Text + "|" + Field<Label>(form, "verifyValueLabel").Text);
            string[] edited = Rows(form, "rListView");
            Click(form, "SaveLog", "2_attlog.dat");
            log.Items.Clear();
            Click(form, "OpenLog", "2_attlog.dat");
            Assert.Equal(edited, Rows(form, "rListView"));
            Assert.Equal("2002|2026-12-18 08:01:00|1|1|1|0", edited[1]);
            // An empty log opens to nothing and leaves the list as it was.
            Click(form, "OpenLog", "empty_attlog.dat");
            Assert.Equal(edited, Rows(form, "rListView"));
        });
        Assert.Equal(new[] { "[7]: [630]" }, messages);
    }

    [Fact]
    public void DeviceManagerReadsAUserWhoseCardFieldHasAFifthByte()
    {
        byte[] cy = (byte[])Codec("RecordCodec2", "BuildEntry", null, 3, 0, "00000", "Cy Dee  ", 1002, 1, 1, 14)[0];
        cy[20] = 1;
        Write("user.dat", cy);
        OnScreen("dataFilesItem", form =>
        {
            Click(form, "OpenUsers", "user.dat");
            Assert.Equal(new[] { "14|Cy Dee  |1002|0|00000|1|1|3" }, Rows(form, "uListView"));
        });
        Assert.Empty(messages);
    }

    [Fact]
    public void DeviceManagerReadsTemplatesMessagesAndOperationLogs()
    {
        Write("template.dat", (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 7, 3, 6, 1, "0A0B0C")[0], (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 8, 0, 4, 1, "0D0E")[0]);
        string start = new DateTime(2026, 12, 18, 9, 30, 0).ToString();
        Write("sms.dat", (byte[])Codec("RecordCodec2", "FormatTimestamp", null, 254, 5, 60, 0, start, "Meeting at ten")[0], (byte[])Codec("RecordCodec2", "FormatTimestamp", null, 253, 6, 0, 0, start, "Welcome")[0]);
        Write("1_oplog.dat", Record("CounterRecord", 1, 3, 0, Stamp(2026, 12, 18, 9, 30), new ushort[] { 54, 0, 0, 0 }), Record("CounterRecord", 0, 6, 0, Stamp(2026, 12, 18, 9, 31), new ushort[] { 2001, 0, 6, 512 }));
        OnScreen("dataFilesItem", form =>
        {
            Click(form, "OpenTemplateButton", "template.dat");
            Assert.Equal(new[] { "7|3|6|1|0A0B0C", "8|0|4|1|0D0E" }, Templates(form, "gListView"));
            Refused(form, "SaveTemplateButton", "saved_template.dat");
            Click(form, "OpenSMS", "sms.dat");
            Assert.Equal(new[] { "253|6|0|0|" + start + "|Welcome", "254|5|60|0|" + start + "|Meeting at ten" }, Rows(form, "dListView"));
            Refused(form, "SaveSMS", "saved_sms.dat");
            Refused(form, "OpenUserSMS", "udata.dat");
            Refused(form, "SaveUserSMS", "saved_udata.dat");
            Click(form, "OpenOpLogButton", "1_oplog.dat");
            // A fingerprint enrolment without an admin names the user it was for.
            Assert.Equal(new[] { "1|1|3|54|0|0|0|18-12-2026 09:30:00", "1|2001|6|2001|0|6|512|18-12-2026 09:31:00" }, Rows(form, "OperationLogListView"));
            Field<ListView>(form, "OperationLogListView").Items[0].Selected = true;
            Assert.Equal("Alarm|54: Door Entry Alarm", Field<Label>(form, "operationValueLabel").Text + "|" + Field<Label>(form, "info1ValueLabel").Text);
            Refused(form, "SaveOpLogButton", "saved_oplog.dat");
        });
        Assert.Empty(messages);
    }

    [Fact]
    public void TemplateManagerReadsTemplatesFacesAndBothOperationLogFormats()
    {
        Write("template.dat", (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 602, 7, 3, 1, "0A0B0C")[0], (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 602, 8, 0, 1, "0D")[0]);
        Write("template.fp10", (byte[])Codec("RecordCodec3", "HexToBytes", null, 1070, 7, 3, 1, "0A0B0C")[0], (byte[])Codec("RecordCodec3", "HexToBytes", null, 1070, 9, 1, 1, "0E")[0]);
        Write("short.fp10", (byte[])Codec("RecordCodec3", "HexToBytes", null, 1069, 7, 3, 1, "0A")[0]);
        Write("ssrface.dat", (byte[])Codec("RecordCodec", "WriteHeader", null, 2576, 7, 0, 1, 0, 0, 3, "0A0B")[0], (byte[])Codec("RecordCodec", "WriteHeader", null, 2576, 8, 1, 1, 0, 0, 0, "0C")[0]);
        Write("oplog.dat", Record("DateRecord", 1, 30, Stamp(2026, 12, 18, 9, 30), new ushort[] { 5, 0, 0, 0 }), Record("DateRecord", 0, 21, Stamp(2026, 12, 18, 9, 31), new ushort[] { 2026, 12, 18, 0 }));
        Write("tft_oplog.dat", Record("CounterRecord", 1, 4, 0, Stamp(2026, 12, 18, 10, 0), new ushort[4]), Record("CounterRecord", 1, 5, 0, Stamp(2026, 12, 18, 10, 1), new ushort[] { 12, 0, 0, 0 }));
        OnScreen("templateFilesItem", form =>
        {
            Assert.IsType<TemplateManagerForm>(form);
            Refused(form, "userOpenButton", "user.dat");
            Refused(form, "extUserOpenButton", "extuser.dat");
            Click(form, "templateOpenButton", "template.dat");
            Assert.Equal(new[] { "602|7|3|1|0A0B0C", "602|8|0|1|0D" }, Templates(form, "templateListView"));
            Refused(form, "templateSaveButton", "saved_template.dat");
            Click(form, "template10OpenButton", "template.fp10");
            Assert.Equal(new[] { "1070|7|3|1|0A0B0C", "1070|9|1|1|0E" }, Templates(form, "template10ListView"));
            Click(form, "template10OpenButton", "short.fp10");
            Refused(form, "template10SaveButton", "saved.fp10");
            Click(form, "faceOpenButton", "ssrface.dat");
            Assert.Equal(new[] { "2576|7|0|1|0|0|3|0A0B", "2576|8|1|1|0|0|0|0C" }, Templates(form, "faceListView"));
            Refused(form, "faceSaveButton", "saved_face.dat");
            Click(form, "opLogOpenButton", "oplog.dat");
            Assert.StartsWith("Opened DAT file format: Extended", Field<Label>(form, "opLogFormatLabel").Text);
            Assert.Equal(new[] { "1|1|30|5|0|0|0|18-12-2026 09:30:00", "1||21|2026|12|18|0|18-12-2026 09:31:00" }, Rows(form, "opLogListView"));
            Click(form, "opLogOpenButton", "tft_oplog.dat");
            Assert.StartsWith("Opened DAT file format: Standard", Field<Label>(form, "opLogFormatLabel").Text);
            Assert.Equal(new[] { "1|1|4|0|0|0|0|18-12-2026 10:00:00", "1|1|5|12|0|0|0|18-12-2026 10:01:00" }, Rows(form, "opLogListView"));
            Refused(form, "opLogSaveButton", "saved_oplog.dat");
        });
        Assert.Equal(new[] { "Error: Data Error! Please check whether you have chosen the right file!" }, messages);
    }

    [Fact]
    public void TemplateManagerReadsFaceBytesOf128AndUp()
    {
        Write("ssrface.dat", (byte[])Codec("RecordCodec", "WriteHeader", null, 2576, 9, 2, 1, 0, 0, 0, "80FF7F")[0]);
        OnScreen("templateFilesItem", form =>
        {
            Click(form, "faceOpenButton", "ssrface.dat");
            Assert.Equal(new[] { "2576|9|2|1|0|0|0|80FF7F" }, Templates(form, "faceListView"));
        });
        Assert.Empty(messages);
    }

    private static string Pad(string text, int length)
    {
        return text.PadRight(length, '\0');
    }

    // Every save of this tool and its opening of short messages are given a hidden file filter,
    // so only its opens are driven here, on files made by the codecs the tool writes with. Its
    // opener (ConnectionForm.ScreenOpeners.cs) is not in the build yet: the test opens it as that does.
    [Fact]
    public void DeviceToolOpensEachFileKindAndRefusesItsHiddenFilters()
    {
        Write("user.dat", (byte[])Codec("RecordCodec3", "EncodeRecord", null, 7, 14, Pad("12345", 8), Pad("Ann Lee", 24), 1001, 1, "5678", Pad("1", 24))[0], (byte[])Codec("RecordCodec3", "EncodeRecord", null, 8, 0, Pad("2", 8), Pad("Bob Ray", 24), 0, 0, "0000", Pad("2", 24))[0]);
        Write("short_user.dat", new byte[73]);
        Write("attlog.dat", (byte[])Codec("RecordCodec2", "FormatTabLine", null, 0, "2002", "2026-12-18 08:01:00", "1", "0", "1", "0")[0], (byte[])Codec("RecordCodec2", "FormatTabLine", null, 0, "2001", "2026-12-18 17:30:00", "1", "5", "2", "7")[0]);
        Write("template.dat", (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 7, 3, 6, 1, "0A0B0C")[0], (byte[])Codec("RecordCodec2", "BuildRecordHash", null, 8, 0, 4, 1, "0D0E")[0]);
        Write("template.fp10", (byte[])Codec("RecordCodec3", "HexToBytes", null, 1070, 7, 3, 1, "0A0B0C")[0], (byte[])Codec("RecordCodec3", "HexToBytes", null, 1070, 9, 1, 1, "0E")[0]);
        Write("oplog.dat", Record("CounterRecord", 0, 6, 0, Stamp(2026, 12, 18, 9, 30), new ushort[] { 2001, 0, 6, 512 }), Record("CounterRecord", 1, 21, 0, Stamp(2026, 12, 18, 9, 31), new ushort[] { 2026, 12, 18, 0 }));
        Write("workcode.dat", new byte[1024], (byte[])Codec("RecordCodec3", "EncodeNames", null, 2, Pad("12", 8), Pad("Repair", 24))[0], (byte[])Codec("RecordCodec3", "EncodeNames", null, 1, Pad("11", 8), Pad("Install", 24))[0]);
        Write("short_workcode.dat", new byte[1083]);
        OnScreen(main => new DeviceToolForm(0).Show(), form =>
        {
            // Access group, name, password, privilege, enroll number, enabled, card, user ID.
            Click(form, "buttonUsersLoad", "user.dat");
            Assert.Equal(new[] { "1|Ann Lee|1001|14|12345|1|5678|7", "2|Bob Ray|0|0|2|0|0000|8" }, Rows(form, "listViewUsers"));
            Click(form, "buttonUsersLoad", "short_user.dat");
            Assert.Empty(Rows(form, "listViewUsers"));
            Click(form, "buttonAttLogLoad", "attlog.dat");
            Assert.Equal(new[] { "2001|2026-12-18 17:30:00|1|5|2|7", "2002|2026-12-18 08:01:00|1|0|1|0" }, Rows(form, "listViewAttLog"));
            Field<ListView>(form, "listViewAttLog").Items[0].Selected = true;
            Assert.Equal("5: Break-IN|2: RF", Field<Label>(form, "labelStatusValue").Text + "|" + Field<Label>(form, "labelVerifyValue").Text);
            Click(form, "buttonTemplateLoad", "template.dat");
            Assert.Equal(new[] { "7|3|6|1|0A0B0C", "8|0|4|1|0D0E" }, Templates(form, "listViewTemplate"));
            Click(form, "buttonTemplate10Load", "template.fp10");
            Assert.Equal(new[] { "1070|7|3|1|0A0B0C", "1070|9|1|1|0E" }, Templates(form, "listViewTemplate10"));
            Refused(form, "buttonSmsLoad", "sms.dat");
            Refused(form, "buttonUserSmsLoad", "udata.dat");
            Click(form, "buttonOpLogLoad", "oplog.dat");
            Assert.Equal(new[] { "1|2001|6|2001|0|6|512|18-12-2026 09:30:00", "1|1|21|2026|12|18|0|18-12-2026 09:31:00" }, Rows(form, "listViewOpLog"));
            Field<ListView>(form, "listViewOpLog").Items[0].Selected = true;
            Assert.Equal("Register a Fingerprint|0: Success", Field<Label>(form, "labelOperationValue").Text + "|" + Field<Label>(form, "labelParam2Value").Text);
            Click(form, "buttonWorkCodeLoad", "workcode.dat");
            Assert.Equal(new[] { "11|Install|1", "12|Repair|2" }, Rows(form, "listViewWorkCode"));
            Click(form, "buttonWorkCodeLoad", "short_workcode.dat");
            Assert.Empty(Rows(form, "listViewWorkCode"));
            foreach (string save in new[] { "buttonUsersSave", "buttonAttLogSave", "buttonTemplateSave", "buttonTemplate10Save", "buttonSmsSave", "buttonUserSmsSave", "buttonOpLogSave", "buttonWorkCodeSave" })
                Refused(form, save, "saved.dat");
        });
        Assert.Equal(new[] { "[7]: [630]", "Error: Data Error! Please check whether you have chosen the right file!" }, messages);
    }

    // Files cut short or ended plainly: a last attendance line with no CR LF, or with a CR only,
    // a template 10 file with one byte after its last record, and a work-code file whose records
    // do not divide, which leaves the header of the file read before it.
    [Fact]
    public void DeviceToolReadsTheLastLineOfALogAndSkipsATrailingByte()
    {
        byte[] first = (byte[])Codec("RecordCodec2", "FormatTabLine", null, 0, "2002", "2026-12-18 08:01:00", "1", "0", "1", "0")[0];
        byte[] last = (byte[])Codec("RecordCodec2", "FormatTabLine", null, 0, "2001", "2026-12-18 17:30:00", "1", "5", "2", "7")[0];
        Write("open_attlog.dat", first, last.Take(last.Length - 2).ToArray());
        Write("cr_attlog.dat", first, last.Take(last.Length - 1).ToArray());
        Write("trailing.fp10", (byte[])Codec("RecordCodec3", "HexToBytes", null, 1070, 7, 3, 1, "0A0B0C")[0], new byte[1]);
        byte[] header = new byte[1024];
        header[0] = 1;
        Write("workcode.dat", header, (byte[])Codec("RecordCodec3", "EncodeNames", null, 1, Pad("11", 8), Pad("Install", 24))[0]);
        Write("odd_workcode.dat", new byte[1024], new byte[61]);
        OnScreen(main => new DeviceToolForm(0).Show(), form =>
        {
            foreach (string log in new[] { "open_attlog.dat", "cr_attlog.dat" })
            {
                Click(form, "buttonAttLogLoad", log);
                Assert.Equal(new[] { "2001|2026-12-18 17:30:00|1|5|2|7", "2002|2026-12-18 08:01:00|1|0|1|0" }, Rows(form, "listViewAttLog"));
            }
            Click(form, "buttonTemplate10Load", "trailing.fp10");
            Assert.Equal(new[] { "1070|7|3|1|0A0B0C" }, Templates(form, "listViewTemplate10"));
            Click(form, "buttonWorkCodeLoad", "workcode.dat");
            Click(form, "buttonWorkCodeLoad", "odd_workcode.dat");
            Assert.Equal(1, Field<byte[]>(form, "workCodeHeader")[0]);
        });
        Assert.Equal(new[] { "[7]: [630]" }, messages);
    }
}
