extern alias standin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using standin::TalneVo.StandIn;
using Xunit;

/// <summary>
/// The attendance-log and job-costing screens driven through their own controls against the
/// terminal stand-in, with the main window's net SDK connected to it. Message boxes are answered
/// and recorded; the save dialog gets the file the test names.
/// </summary>
[Collection("ConnectionForm")]
public class LogScreensTests : IDisposable
{
    private readonly List<string> messages = new List<string>();
    private readonly string folder = Path.Combine(Path.GetTempPath(), "talnevo-logs-" + Guid.NewGuid().ToString("N"));
    private TerminalServer server;
    private string saveAs;

    public void Dispose()
    {
        server?.Dispose();
        if (Directory.Exists(folder))
            Directory.Delete(folder, true);
    }

    // A terminal with users 2001 to 2003 and one punch each: (state, verify mode, work code).
    private Terminal Start(Model model, params int[][] punches)
    {
        server = new TerminalServer(new Terminal(model, 0));
        server.Start(0, 0);
        Directory.CreateDirectory(folder);
        Punch(punches);
        return server.Terminal;
    }

    private void Punch(int[][] punches)
    {
        for (int i = 0; i < punches.Length; i++)
        {
            server.Terminal.Users[(ushort)(i + 1)] = new User { Pin = (ushort)(i + 1), Id = (2001 + i).ToString() };
            Assert.True(server.Terminal.Punch((2001 + i).ToString(), punches[i][0], punches[i][1], punches[i][2]));
        }
    }

    private static T Field<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    private static void Click(Form form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    // The list's rows, their cells from the given one on joined by "|".
    private static string[] Rows(Form form, string list, int from = 1)
    {
        return Field<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(from).Select(s => s.Text))).ToArray();
    }

    private string Export(Form form, string button, string name)
    {
        saveAs = Path.Combine(folder, name);
        Click(form, button);
        return saveAs;
    }

    // Opens the screen with the net SDK connected, runs the steps, closes it.
    private void OnScreen(Func<Form> open, Action<Form> steps)
    {
        ScreenHost.Run(server.Port, open, steps, shown =>
        {
            if (shown.Name == "CustomMessageForm")
            {
                messages.Add(shown.Text + ": " + string.Join(" ", shown.Controls.OfType<Label>().Select(l => l.Text)));
                shown.DialogResult = DialogResult.Yes;
            }
            else
            {
                shown.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = saveAs;
                shown.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            }
        });
    }

    // Opens the attendance logs as a user does: the main window connected over TCP/IP to the
    // stand-in, then the black-and-white tab's "Attendance Logs"; the window closes after the steps.
    private void OnAttendanceLogs(Action<Form> steps)
    {
        Form main = null;
        OnScreen(() =>
        {
            main = new ConnectionForm();
            main.Show();
            MainWindowTests.ConnectNet(main, server);
            // The connect splash closes on its own thread first.
            PullHost.Pump(() => !Application.OpenForms.OfType<SplashForm>().Any());
            MainWindowTests.Click(main, "logButton");
            return Application.OpenForms.OfType<AttendanceLogForm>().Single();
        }, form =>
        {
            try
            {
                steps(form);
            }
            finally
            {
                main.Close();
            }
        });
    }

    [Fact]
    public void DownloadsAttendanceLogsThreeWaysCountsAndSortsThem()
    {
        var t = Start(Model.BlackWhite, new[] { 0, 1, 0 }, new[] { 4, 0, 7 }, new[] { 1, 15, 0 });
        string minute = t.AttLogs[2].Time.ToString("dd-MM-yyyy HH:mm"), second = t.AttLogs[2].Time.ToString("dd-MM-yyyy HH:mm:ss");
        OnAttendanceLogs(form =>
        {
            ConnectionForm.SetLastConnectStatus(false);
            Click(form, "BV_DownloadAttLogs_Forms");
            ConnectionForm.SetLastConnectStatus(true);
            Click(form, "BV_DownloadAttLogs_Forms");
            // Net state 1 is labelled with a hidden string.
            string[] rows = Rows(form, "ListView_AttLogs");
            Assert.Equal(new[] { "2001|1: PIN|0: Check-IN", "2002|0: FP|4: OT-IN", "2003|15|1[2710]" }, rows.Select(r => r.Substring(0, r.LastIndexOf('|'))));
            Assert.EndsWith("|" + minute, rows[2]);
            Assert.True(Field<Button>(form, "BV_Export").Enabled);
            Click(form, "BV_DownloadStrLogs");
            Assert.EndsWith("|" + second, Rows(form, "ListView_AttLogs")[2]);
            Click(form, "BV_DownloadExtLogs");
            Assert.Equal(new[] { "0|0", "7|0", "0|0" }, Rows(form, "ListView_AttLogs", 5));
            // A click on the user column sorts by it, a second click turns the order round.
            var list = Field<ListView>(form, "ListView_AttLogs");
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
            columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal(new[] { "2003", "2002", "2001" }, Rows(form, "ListView_AttLogs").Select(r => r.Split('|')[0]));
            // Downloaded again into the sorted list, each record keeps its own cells.
            Click(form, "BV_DownloadAttLogs_Forms");
            Assert.Equal(new[] { "2003|15|1[2710]", "2002|0: FP|4: OT-IN", "2001|1: PIN|0: Check-IN" }, Rows(form, "ListView_AttLogs").Select(r => r.Substring(0, r.LastIndexOf('|'))));
            Click(form, "BV_GetLogCount");
        });
        Assert.Equal(new[] { "Error: Please connect the Device first!", "[189]: [4172]3" }, messages);
    }

    [Fact]
    public void ClearsAttendanceLogsAlsoAfterADownload()
    {
        var t = Start(Model.BlackWhite, new[] { 0, 1, 0 }, new[] { 1, 1, 0 });
        OnAttendanceLogs(form =>
        {
            Click(form, "BV_DownloadAttLogs_Forms");
            Click(form, "BV_ClearAttLogs_Forms");
            Assert.Empty(t.AttLogs);
            Assert.Empty(Rows(form, "ListView_AttLogs"));
            Punch(new[] { new[] { 0, 1, 0 } });
            Field<CheckBox>(form, "CheckBox_ClearAfterDownload").Checked = true;
            Click(form, "BV_DownloadAttLogs_Forms");
            Assert.Single(Rows(form, "ListView_AttLogs"));
            Assert.Empty(t.AttLogs);
        });
        Assert.Equal(new[] { "Success: All AttLogs have been cleared from terminal!", "[10]: [1043]", "[189]: [4171]" }, messages);
    }

    [Fact]
    public void ExportsAttendanceLogsToCsvAndPdf()
    {
        var t = Start(Model.BlackWhite, new[] { 0, 1, 0 }, new[] { 1, 0, 0 });
        string time = t.AttLogs[0].Time.ToString("dd-MM-yyyy HH:mm");
        OnAttendanceLogs(form =>
        {
            Click(form, "BV_DownloadAttLogs_Forms");
            string[] csv = File.ReadAllLines(Export(form, "BV_Export", "logs.csv"));
            Assert.Equal(new[] { "[1044],[166],[706],[271]", "2001,1: PIN,0: Check-IN," + time }, csv.Take(2));
            Field<CheckBox>(form, "CheckBox_ExportHeaders").Checked = false;
            Assert.Equal(2, File.ReadAllLines(Export(form, "BV_Export", "bare.csv")).Length);
            Assert.StartsWith("%PDF-1.4", File.ReadAllText(Export(form, "BV_Export", "logs.pdf")));
            // Text and Excel are chosen by extensions that are hidden strings: nothing is written.
            Assert.False(File.Exists(Export(form, "BV_Export", "logs.txt")));
            Assert.False(File.Exists(Export(form, "BV_Export", "logs.xls")));
        });
    }

    // Job-costing punches: (job step, verify mode, job code), then terminal, units saved, units
    // total and machine number.
    private Terminal StartJobCosting()
    {
        var t = Start(Model.Tft, new[] { 10, 1, 7 }, new[] { 30, 0, 7 }, new[] { 20, 1, 8 });
        foreach (AttRecord r in t.AttLogs)
        {
            r.TerminalNumber = 3;
            r.UnitsSaved = (byte)(r.Status / 10);
            r.UnitsTotal = 40;
            r.MachineNumber = 9;
        }
        return t;
    }

    [Fact]
    public void ReadsFiltersCountsAndClearsJobCostingLogs()
    {
        var t = StartJobCosting();
        OnScreen(() => new JobCostingForm(), form =>
        {
            Click(form, "btnReadJCLog");
            Assert.Equal(new[] { "2001|1: PIN|10: Start Job", "2002|0: FP|30: Reception Units", "2003|1: PIN|20: End Job" }, Rows(form, "lvJCLogs").Select(r => string.Join("|", r.Split('|').Take(3))));
            Assert.Equal(new[] { "7|3|1|40|9", "7|3|3|40|9", "8|3|2|40|9" }, Rows(form, "lvJCLogs", 5));
            var filter = Field<ComboBox>(form, "cboEmpFilter");
            Assert.Equal(new[] { "-- ALL --", "2001", "2002", "2003" }, filter.Items.Cast<string>());
            filter.SelectedIndex = 2;
            Click(form, "btnApply");
            Assert.Equal(new[] { "1|2002" }, Rows(form, "lvJCLogs", 0).Select(r => string.Join("|", r.Split('|').Take(2))));
            Click(form, "btnCountJCLog");
            Field<CheckBox>(form, "chkSelectAllJCLogs").Checked = true;
            Click(form, "btnReadJCLog");
            Assert.Equal(3, Rows(form, "lvJCLogs").Length);
            Assert.Empty(t.AttLogs);
            Punch(new[] { new[] { 10, 1, 7 } });
            Click(form, "btnClearJCLog");
            Assert.Empty(t.AttLogs);
            Assert.Empty(Rows(form, "lvJCLogs"));
        });
        Assert.Equal(new[] { "Success: The count of the JobCostingLogs in the device is 3", "[10]: [2711]", "Success: All Job Costing Logs have been cleared from Terminal!", "Success: All Job Costing Logs have been cleared from Terminal!" }, messages);
    }

    [Fact]
    public void ReadsJobCostingLogsIntoASortedList()
    {
        StartJobCosting();
        OnScreen(() => new JobCostingForm(), form =>
        {
            Click(form, "btnReadJCLog");
            // Two clicks on the user column sort it descending; a new read keeps each row whole.
            Sdk.Call(Field<ListView>(form, "lvJCLogs"), "OnColumnClick", new ColumnClickEventArgs(1));
            Sdk.Call(Field<ListView>(form, "lvJCLogs"), "OnColumnClick", new ColumnClickEventArgs(1));
            Click(form, "btnReadJCLog");
            Assert.Equal(new[] { "2003|1: PIN|20: End Job", "2002|0: FP|30: Reception Units", "2001|1: PIN|10: Start Job" }, Rows(form, "lvJCLogs").Select(r => string.Join("|", r.Split('|').Take(3))));
        });
    }

    [Fact]
    public void ExportsJobCostingLogsToEachFormat()
    {
        StartJobCosting();
        OnScreen(() => new JobCostingForm(), form =>
        {
            Click(form, "btnReadJCLog");
            string row = "2002,0: FP,30: Reception Units,";
            Assert.StartsWith(row, File.ReadAllLines(Export(form, "btnExportJCL", "jc.csv"))[2]);
            Assert.EndsWith(",7,3,3,40,9", File.ReadAllLines(saveAs)[2]);
            Assert.StartsWith(row.Replace(",", ", "), File.ReadAllLines(Export(form, "btnExportJCL", "jc.txt"))[3]);
            using (var file = File.OpenRead(Export(form, "btnExportJCL", "jc.xls")))
                Assert.Equal("30: Reception Units", new HSSFWorkbook(file).GetSheetAt(0).GetRow(2).GetCell(2).StringCellValue);
            Assert.Contains("/Count 1", File.ReadAllText(Export(form, "btnExportJCL", "jc.pdf")));
        });
        Assert.Equal(4, messages.Count(m => m.Contains(folder)));
    }
}
