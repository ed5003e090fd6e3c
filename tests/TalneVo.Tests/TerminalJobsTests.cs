extern alias standin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using standin::TalneVo.StandIn;
using TalleVik;
using Xunit;

/// <summary>
/// The SDK's jobs end to end through CZKEUEMNetClass against the terminal stand-in, which each
/// test hosts in-process on a free port. The tests connect from their own (plain) thread, so
/// realtime events arrive on the thread pool.
/// </summary>
public class TerminalJobsTests : IDisposable
{
    private readonly List<TerminalServer> servers = new List<TerminalServer>();

    private TerminalServer Start(Model model = Model.Tft, int commKey = 0)
    {
        var server = new TerminalServer(new Terminal(model, commKey));
        server.Start(0, 0);
        servers.Add(server);
        return server;
    }

    private static CZKEUEMNetClass Connect(TerminalServer server)
    {
        var sdk = new CZKEUEMNetClass();
        Assert.True(sdk.Connect_Net("127.0.0.1", server.Port));
        return sdk;
    }

    private static int Error(CZKEUEMNetClass sdk)
    {
        int error = 0;
        sdk.GetLastError(ref error);
        return error;
    }

    public void Dispose()
    {
        servers.ForEach(s => s.Dispose());
    }

    [Fact]
    public void ConnectsAndDisconnectsOverUdpTcpAndSerial()
    {
        var server = Start(commKey: 4321);
        var sdk = new CZKEUEMNetClass();
        // Without the terminal's comm key the terminal refuses the session.
        Assert.False(sdk.Connect_Net("127.0.0.1", server.Port));
        Assert.Equal(-2, Error(sdk));
        sdk.SetCommPassword(4321);
        Assert.True(sdk.Connect_Net("127.0.0.1", server.Port));
        Assert.True(sdk.IsTFTMachine(1));
        Assert.True(sdk.Disconnect());
        Assert.False(sdk.Disconnect());
        Assert.Equal(-1, Error(sdk));
        Assert.True(sdk.Connect_Net_Tcp("127.0.0.1", server.Port));
        Assert.True(sdk.Disconnect());

        // The serial link: a pseudo terminal that socat joins to the TCP port.
        string link = Path.Combine(Path.GetTempPath(), "talnevo-tty-" + server.Port);
        using (var socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={link} tcp:127.0.0.1:{server.Port}") { UseShellExecute = false }))
        {
            try
            {
                for (int i = 0; i < 100 && !File.Exists(link); i++)
                    Thread.Sleep(50);
                var serial = new CZKEUEMNetClass();
                serial.SetCommPassword(4321);
                Assert.True(serial.Connect_Com(link, 1, 115200));
                Assert.True(serial.IsTFTMachine(1));
                Assert.True(serial.Disconnect());
                // Another machine number at the same rate opens the port too.
                var other = new CZKEUEMNetClass();
                other.SetCommPassword(4321);
                Assert.True(other.Connect_Com(link, 2, 115200));
                Assert.True(other.IsTFTMachine(2));
                Assert.True(other.Disconnect());
            }
            finally
            {
                socat.Kill();
                socat.WaitForExit();
                File.Delete(link);
            }
        }
    }

    [Fact]
    public void SearchesTerminalsThatAnswerWithinTheTimeout()
    {
        // Two terminals answer the broadcast search, the second a second after the first.
        using (var terminals = new UdpClient(new IPEndPoint(IPAddress.Loopback, 65535)))
        {
            var answer = new Thread(() =>
            {
                IPEndPoint from = null;
                terminals.Receive(ref from);
                foreach (string mac in new[] { "00:17:61:00:00:01", "00:17:61:00:00:02" })
                {
                    // The last field, the device number, is one digit long.
                    byte[] reply = Encoding.ASCII.GetBytes("X" + mac + "/127.0.0.1/T/SN/" + mac.Last());
                    terminals.Send(reply, reply.Length, from);
                    Thread.Sleep(1000);
                }
            });
            answer.Start();
            string found = "";
            Assert.True(new CZKEUEMNetClass().SearchDevice("UDP", "127.0.0.1", ref found, 4096));
            answer.Join();
            Assert.Equal(new[] { "no=1 mac=00:17:61:00:00:01", "no=2 mac=00:17:61:00:00:02" }, found.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(r => r.Split('\t')[0] + " " + r.Split('\t').First(f => f.StartsWith("mac="))));
        }
    }

    [Fact]
    public void WritesAndDeletesTableRowsAndRefusesRowsBeyondTheMessageBuffer()
    {
        var nf = Start();
        nf.Terminal.Options["~Platform"] = "ZMM220_TFT_NF";
        var sdk = Connect(nf);
        // 600 rows of 30000 characters encode to more than the 16 MiB a message holds.
        string name = new string('w', 30000);
        string rows = string.Join("\r\n", Enumerable.Range(1, 600).Select(i => $"WC_Code={i}\tWC_Name={name}"));
        Assert.False(sdk.SSR_SetDeviceData(1, "workcode", rows, ""));
        Assert.Equal(-15106, Error(sdk));
        Assert.True(sdk.SSR_SetDeviceData(1, "workcode", "WC_Code=1\tWC_Name=Desk\r\nWC_Code=2\tWC_Name=Door\r\nWC_Code=3\tWC_Name=Dock", ""));
        Assert.Equal(3, nf.Terminal.Tables["workcode"].Count);
        // Each filter line deletes the rows it matches.
        Assert.True(sdk.SSR_DeleteDeviceData(1, "workcode", "WC_Code=2", ""));
        Assert.Equal("1 3", string.Join(" ", nf.Terminal.Tables["workcode"].Select(r => r["WC_Code"])));
        Assert.True(sdk.SSR_DeleteDeviceData(1, "workcode", "WC_Code=1\r\nWC_Code=3", ""));
        Assert.Equal("", string.Join(" ", nf.Terminal.Tables["workcode"].Select(r => r["WC_Code"])));
    }

    [Fact]
    public void ReadsAndSetsSystemOptions()
    {
        var sdk = Connect(Start());
        string value = "";
        Assert.True(sdk.GetSysOption(1, "~Platform", ref value));
        Assert.Equal("ZEM600_TFT", value);
        Assert.True(sdk.SetSysOption(1, "VoiceOn", "0"));
        Assert.True(sdk.SetSysOption(1, "~DeviceName", "Front door"));
        Assert.True(sdk.GetSysOption(1, "VoiceOn", ref value));
        Assert.Equal("0", value);
        Assert.Equal("Front door", sdk.ReadOption("~DeviceName"));
        Assert.False(sdk.SetSysOption(1, "VoiceOn", ""));
        Assert.Equal(4, Error(sdk));
        Assert.False(sdk.GetSysOption(1, "NoSuchOption", ref value));
        Assert.Equal(-2, Error(sdk));
        // By item number: 26 is ShowScore; 0 is no item.
        Assert.True(sdk.SetDeviceInfo(1, 26, 1));
        Assert.Equal("1", sdk.ReadOption("ShowScore"));
        Assert.False(sdk.SetDeviceInfo(1, 0, 1));
        Assert.Equal(4, Error(sdk));
    }

    [Fact]
    public void ReadsDeviceInfoCountersFirmwareAndSerialNumber()
    {
        var sdk = Connect(Start());
        Assert.True(sdk.SSR_SetUserInfo(1, "7", "Ann", "123", 3, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "8", "Bob", "", 0, true));
        int value = 0;
        Assert.True(sdk.GetDeviceInfo(1, 2, ref value));
        Assert.Equal(1, value);
        // Items: 1 administrators, 2 users, 4 passwords, 6 attendance records, 8 user capacity.
        var counters = new[] { 1, 2, 4, 6, 8 }.Select(item => sdk.GetDeviceStatus(1, item, ref value) ? value : -1);
        Assert.Equal(new[] { 1, 2, 1, 0, 3000 }, counters);
        string text = "";
        Assert.True(sdk.GetFirmwareVersion(1, ref text));
        Assert.Equal("Ver 6.60 Apr 11 2011", text);
        Assert.True(sdk.GetSysOption(1, "~SerialNumber", ref text));
        Assert.Equal("TVT6011042301", text);
        // GetSerialNumber asks for a hidden option name, whose placeholder the terminal does not
        // hold: no data, and no error.
        Assert.False(sdk.GetSerialNumber(1, ref text));
        Assert.Equal(1, Error(sdk));
        Assert.False(sdk.GetDeviceStatus(1, 21, ref value));
        Assert.Equal(4, Error(sdk));
    }

    [Fact]
    public void ReadsAndSetsTheClock()
    {
        var sdk = Connect(Start());
        int y = 0, mo = 0, d = 0, h = 0, mi = 0, s = 0;
        Func<DateTime> read = () => sdk.GetDeviceTime(1, ref y, ref mo, ref d, ref h, ref mi, ref s) ? new DateTime(y, mo, d, h, mi, s) : DateTime.MinValue;
        Assert.True(sdk.SetDeviceTime2(1, 2031, 2, 28, 23, 59, 58));
        Assert.InRange(read(), new DateTime(2031, 2, 28, 23, 59, 58), new DateTime(2031, 3, 1, 0, 0, 5));
        Assert.True(sdk.SetDeviceTime(1));
        Assert.InRange(read(), DateTime.Now.AddSeconds(-5), DateTime.Now.AddSeconds(1));
        sdk.Disconnect();
        Assert.Equal(DateTime.MinValue, read());
        Assert.Equal(-1, Error(sdk));
    }

    private static List<string> ListUsers(CZKEUEMNetClass sdk)
    {
        var users = new List<string>();
        string id = "", name = "", password = "";
        int privilege = 0;
        bool enabled = false;
        Assert.True(sdk.ReadAllUserID(1));
        while (sdk.SSR_GetAllUserInfo(1, ref id, ref name, ref password, ref privilege, ref enabled))
            users.Add($"{id} {name} {password} {privilege} {enabled}");
        return users;
    }

    [Fact]
    public void AddsReadsListsAndDeletesUsers()
    {
        var server = Start();
        var sdk = Connect(server);
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "111", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "1002", "Bob", "", 3, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "1003", "Cy", "", 1, false));
        Assert.Equal(new[] { "1001 Ann 111 0 True", "1002 Bob  3 True", "1003 Cy  1 False" }, ListUsers(sdk));
        string name = "", password = "";
        int privilege = 0;
        bool enabled = false;
        Assert.True(sdk.SSR_GetUserInfo(1, "1002", ref name, ref password, ref privilege, ref enabled));
        Assert.Equal("Bob 3 True", $"{name} {privilege} {enabled}");
        Assert.True(sdk.SSR_GetUserInfo(1, "1001", ref name, ref password, ref privilege, ref enabled));
        Assert.Equal("Ann 111", $"{name} {password}");

        Assert.True(sdk.SSR_DeleteEnrollData(1, "1001", 12));
        Assert.Equal(new[] { "1002 Bob  3 True", "1003 Cy  1 False" }, ListUsers(sdk));
        Assert.False(sdk.SSR_GetUserInfo(1, "1001", ref name, ref password, ref privilege, ref enabled));
        Assert.Equal(0, Error(sdk));

        // On the black-and-white model, deleting the password (backup 10) of a user who has no
        // fingerprint deletes that user.
        var bw = Start(Model.BlackWhite);
        var old = Connect(bw);
        Assert.True(old.SetUserInfo(1, 10, "Ed", "1", 0, true));
        Assert.True(old.SetUserInfo(1, 31, "Di", "2", 0, true));
        Assert.True(old.DeleteEnrollData(1, 31, 1, 10));
        Assert.Equal(new[] { "10" }, bw.Terminal.Users.Values.Select(u => u.Id));
    }

    // A version-10 template (the TFT model's ~ZKFPVersion): its length big-endian in bytes 8-9.
    private static byte[] Template(int length, int seed)
    {
        byte[] template = new byte[length];
        new Random(seed).NextBytes(template);
        template[0] = 0x10;
        template[8] = (byte)(length >> 8);
        template[9] = (byte)length;
        return template;
    }

    [Fact]
    public void SetsAndReadsFingerprintTemplates()
    {
        var server = Start();
        var sdk = Connect(server);
        Assert.True(sdk.SSR_SetUserInfo(1, "5", "Eve", "", 0, true));
        byte[][] templates = { Template(300, 1), Template(520, 2) };
        Assert.True(sdk.SSR_SetUserTmp(1, "5", 0, templates[0]));
        Assert.True(sdk.SSR_SetUserTmp(1, "5", 6, templates[1]));
        byte[] read = new byte[2048];
        int length = read.Length;
        Assert.True(sdk.SSR_GetUserTmp(1, "5", 0, ref read, ref length));
        Assert.Equal(templates[0], read.Take(length));
        length = read.Length;
        Assert.True(sdk.SSR_GetUserTmp(1, "5", 6, ref read, ref length));
        Assert.Equal(templates[1], read.Take(length));
        int count = 0;
        Assert.True(sdk.GetDeviceStatus(1, 3, ref count));
        Assert.Equal(2, count);
        length = read.Length;
        Assert.False(sdk.SSR_GetUserTmp(1, "5", 1, ref read, ref length));
        Assert.Equal(0, Error(sdk));

        // Without the quick read, ReadAllTemplate caches the template table, and the reads walk it.
        server.Terminal.QuickTemplates = false;
        Assert.True(sdk.ReadAllTemplate(1));
        for (int i = 1; i >= 0; i--)
        {
            length = read.Length;
            Assert.True(sdk.SSR_GetUserTmp(1, "5", 6 * i, ref read, ref length));
            Assert.Equal(templates[i], read.Take(length));
        }
        length = read.Length;
        Assert.False(sdk.SSR_GetUserTmp(1, "5", 1, ref read, ref length));

        // A face template as text goes up at its decoded length; text that decodes to nothing
        // is refused.
        byte[] face = Enumerable.Range(0, 2576).Select(i => (byte)(i % 7)).ToArray();
        Assert.True(sdk.SetUserFaceStr(1, "5", 50, Convert.ToBase64String(face), 0));
        read = new byte[0x20000];
        length = read.Length;
        Assert.True(sdk.GetUserFace(1, "5", 50, ref read, ref length));
        Assert.Equal(face, read.Take(length));
        string text = "";
        Assert.True(sdk.GetUserFaceStr(1, "5", 50, ref text, ref length));
        Assert.Equal(Convert.ToBase64String(face), text);
        Assert.True(sdk.SetUserFaceStr(1, "5", 50, text, length));
        Assert.False(sdk.SetUserFaceStr(1, "5", 50, "", 0));
        Assert.Equal(4, Error(sdk));

        // A face row of a table upload goes up with its template (the table and marker are the
        // placeholders of the hidden names).
        byte[] row = Enumerable.Range(1, 100).Select(i => (byte)i).ToArray();
        sdk.SSR_SetDeviceData(1, "[dd]", "Pin=5\tNo=50\tTmp=" + Convert.ToBase64String(row) + "\tValid=1\t[di]=1", "");
        length = read.Length;
        Assert.True(sdk.GetUserFace(1, "5", 50, ref read, ref length));
        Assert.Equal(row, read.Skip(8).Take(100));
    }

    [Fact]
    public void SetsTemplatesOfAHighUserNumberAndDeletesAllItsFingers()
    {
        var server = Start();
        server.Terminal.Users[300] = new User { Pin = 300, Id = "300" };
        var sdk = Connect(server);
        Assert.True(sdk.SSR_SetUserTmp(1, "300", 0, Template(300, 5)));
        Assert.True(sdk.SSR_SetUserTmp(1, "300", 6, Template(520, 6)));
        Assert.Equal(new[] { Terminal.Key(300, 0), Terminal.Key(300, 6) }, server.Terminal.Fingers.Keys.OrderBy(k => k));
        // Slot 9 holds nothing, but the two templates are gone: that is a success.
        Assert.True(sdk.SSR_DeleteEnrollData(1, "300", 11));
        Assert.Empty(server.Terminal.Fingers);
    }

    [Fact]
    public void SetsAndReadsTheHolidaysOfAUser()
    {
        var server = Start();
        server.Terminal.Users[1] = new User { Pin = 1, Id = "1" };
        var sdk = Connect(server);
        Assert.True(sdk.SetUserHolidayEx_Spa(1, 1, "2024-05-06 07:08:10", "2024-05-07 18:00:00", 2));
        Assert.True(sdk.ReadUserHoliday_Spa(1, 1));
        string start = "", finish = "";
        var slots = new List<string>();
        while (sdk.GetUserHoliday_Spa(1, 1, ref start, ref finish))
            slots.Add(start + " " + finish);
        Assert.Equal(24, slots.Count);
        Assert.Equal(new[] { " ", "2024-05-06 07:08:10 2024-05-07 18:00:00", " " }, slots.Take(3));
        // The date-only setters write slot 1, read back in the same layout.
        Assert.True(sdk.SSR_SetUserHoliday_Spa(1, 1, "2024-03-15", "2024-03-20"));
        Assert.True(sdk.ReadUserHoliday_Spa(1, 1));
        Assert.True(sdk.SSR_GetUserHoliday_Spa(1, 1, ref start, ref finish));
        Assert.Equal("2024-03-15 00:00:00 2024-03-20 00:00:00", start + " " + finish);
        Assert.True(sdk.SetUserHoliday_Spa(1, 1, "2025-12-24", "2025-12-31"));
        Assert.True(sdk.ReadUserHoliday_Spa(1, 1));
        Assert.True(sdk.GetUserHoliday_Spa(1, 1, ref start, ref finish));
        Assert.Equal("2025-12-24 00:00:00 2025-12-31 00:00:00", start + " " + finish);
    }

    [Fact]
    public void SetsUsersAndBatchesAndEnablesAndEnrollsByFinger()
    {
        var tft = Start();
        var sdk = Connect(tft);
        string name = "", password = "";
        int privilege = 0;
        bool enabled = false;
        // Read back without ReadAllUserID in between.
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(sdk.SSR_GetUserInfo(1, "1001", ref name, ref password, ref privilege, ref enabled));
        Assert.True(sdk.SSR_SetUserInfo(1, "1002", "Bob", "", 0, true));
        Assert.True(sdk.SSR_EnableUser(1, "1002", 0));
        Assert.True(sdk.SSR_GetUserInfo(1, "1002", ref name, ref password, ref privilege, ref enabled));
        Assert.Equal("Bob False", $"{name} {enabled}");

        byte[][] templates = { Template(300, 3), Template(520, 4) };
        Assert.True(sdk.BeginBatchUpdate(1, 1));
        for (int i = 0; i < 2; i++)
        {
            Assert.True(sdk.SSR_SetUserInfo(1, "200" + (i + 1), "Cy", "", 0, true));
            Assert.True(sdk.SSR_SetUserTmp(1, "200" + (i + 1), 6, templates[i]));
        }
        Assert.True(sdk.BatchUpdate(1));
        Assert.Equal(new[] { "1001", "1002", "2001", "2002" }, tft.Terminal.Users.Values.Select(u => u.Id));
        byte[] read = new byte[2048];
        for (int i = 0; i < 2; i++)
        {
            int length = read.Length;
            Assert.True(sdk.SSR_GetUserTmp(1, "200" + (i + 1), 6, ref read, ref length));
            Assert.Equal(templates[i], read.Take(length));
        }
        // A user added earlier in the batch keeps its internal number when set again or given a template.
        Assert.True(sdk.BeginBatchUpdate(1, 1));
        Assert.True(sdk.SSR_SetUserInfo(1, "3001", "Di", "", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "3002", "Ed", "", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "3001", "Dee", "", 0, true));
        Assert.True(sdk.SSR_SetUserTmp(1, "3001", 6, templates[0]));
        Assert.True(sdk.BatchUpdate(1));
        Assert.Equal(new[] { "3001 Dee", "3002 Ed" }, tft.Terminal.Users.Values.Where(u => u.Id.StartsWith("3")).Select(u => u.Id + " " + User.Text(u.Name, 0, 24)));
        Assert.Equal(new[] { "3001" }, tft.Terminal.Fingers.Keys.Select(k => tft.Terminal.FindPin(k >> 8).Id).Where(id => id.StartsWith("3")));

        var bw = Start(Model.BlackWhite);
        var old = Connect(bw);
        Assert.True(old.SetUserInfo(1, 31, "Di", "", 0, true));
        int id = 0, machine = 0, backup = 0, unused = 0;
        Assert.True(old.ReadAllUserID(1));
        while (old.GetAllUserID(1, ref id, ref machine, ref backup, ref privilege, ref unused)) { }
        Assert.True(old.EnableUser(1, 31, 1, 0, false));
        Assert.True(old.GetUserInfo(1, 31, ref name, ref password, ref privilege, ref enabled));
        Assert.Equal("Di False", $"{name} {enabled}");
        Assert.True(old.EnableUser(1, 31, 1, 0, true));
        Assert.False(old.EnableUser(1, 32, 1, 0, false));
        Assert.True(bw.Terminal.Punch("31", 0, 1, 0));
        Assert.True(old.SetEnrollData(1, 31, 1, 5, 0, templates[0], 0, templates[0].Length));
        int size = 0;
        Assert.True(old.GetEnrollData(1, 31, 1, 5, ref privilege, ref read, ref unused, ref size));
        Assert.Equal(templates[0], read.Take(size));
    }

    [Fact]
    public void ReadsAttendanceLogsOfBothModels()
    {
        var tft = Start();
        var sdk = Connect(tft);
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "1002", "Bob", "", 0, true));
        Assert.True(tft.Terminal.Punch("1001", 0, 1, 0));
        Assert.True(tft.Terminal.Punch("1002", 1, 15, 0));
        DateTime at = tft.Terminal.AttLogs[1].Time;
        Assert.True(sdk.ReadGeneralLogData(1));
        var logs = new List<string>();
        string id = "";
        int verify = 0, state = 0, y = 0, mo = 0, d = 0, h = 0, mi = 0, s = 0, workCode = 0;
        while (sdk.SSR_GetGeneralLogData(1, ref id, ref verify, ref state, ref y, ref mo, ref d, ref h, ref mi, ref s, ref workCode))
            logs.Add($"{id} {verify} {state}");
        Assert.Equal(new[] { "1001 1 0", "1002 15 1" }, logs);
        Assert.Equal(at, new DateTime(y, mo, d, h, mi, s));

        // New firmware hands out the records not read before, each once.
        var nf = Start();
        nf.Terminal.Options["~Platform"] = "ZMM220_TFT_NF";
        var fresh = Connect(nf);
        Assert.True(fresh.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(nf.Terminal.Punch("1001", 0, 1, 0));
        Assert.True(nf.Terminal.Punch("1001", 1, 15, 0));
        Assert.True(fresh.ReadNewGLogData(1));
        logs.Clear();
        string text = "";
        while (fresh.SSR_GetGeneralLogDataEx(1, ref id, ref verify, ref state, ref y, ref mo, ref d, ref h, ref mi, ref s, ref text))
            logs.Add($"{id} {verify} {state}");
        Assert.Equal(new[] { "1001 1 0", "1001 15 1" }, logs);
        Assert.False(fresh.ReadNewGLogData(1));

        // The black-and-white model: numeric IDs and the extended record.
        var bw = Start(Model.BlackWhite);
        var old = new CZKEUEMNetClass();
        Assert.False(old.ReadGeneralLogData(1));
        Assert.Equal(-1, Error(old));
        old = Connect(bw);
        Assert.True(old.SetUserInfo(1, 2001, "Cy", "", 0, true));
        Assert.True(old.SetUserInfo(1, 2002, "Di", "", 0, true));
        Assert.True(bw.Terminal.Punch("2002", 4, 1, 0));
        Assert.True(bw.Terminal.Punch("2001", 5, 1, 0));
        Assert.True(old.ReadGeneralLogData(1));
        logs.Clear();
        int machine = 0, enroll = 0, eMachine = 0;
        while (old.GetGeneralLogData(1, ref machine, ref enroll, ref eMachine, ref verify, ref state, ref y, ref mo, ref d, ref h, ref mi))
            logs.Add($"{enroll} {verify} {state}");
        Assert.Equal(new[] { "2002 1 4", "2001 1 5" }, logs);
    }

    private static List<int> OperationCodes(CZKEUEMNetClass sdk)
    {
        var codes = new List<int>();
        int m = 0, admin = 0, sm = 0, user = 0, gm = 0, op = 0, backup = 0, y = 0, mo = 0, d = 0, h = 0, mi = 0, s = 0;
        while (sdk.GetSuperLogData(1, ref m, ref admin, ref sm, ref user, ref gm, ref op, ref backup, ref y, ref mo, ref d, ref h, ref mi, ref s))
            codes.Add(op);
        return codes;
    }

    [Fact]
    public void ReadsOperationLogs()
    {
        var sdk = Connect(Start());
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(sdk.SetDeviceTime(1));
        Assert.True(sdk.SSR_DeleteEnrollData(1, "1001", 12));
        Assert.True(sdk.ReadSuperLogData(1));
        // Power on, the SDK's SDKBuild option at connect, user enrolled, clock set, user deleted.
        Assert.Equal(new[] { 0, 5, 30, 16, 9 }, OperationCodes(sdk));
        var unconnected = new CZKEUEMNetClass();
        Assert.False(unconnected.ReadSuperLogData(1));
        Assert.Equal(-1, Error(unconnected));
    }

    [Fact]
    public void ClearsLogs()
    {
        var server = Start();
        var sdk = Connect(server);
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(server.Terminal.Punch("1001", 0, 1, 0));
        Assert.True(server.Terminal.Punch("1001", 1, 1, 0));
        Assert.True(sdk.ClearGLog(1));
        Assert.False(sdk.ReadGeneralLogData(1));
        Assert.Equal(0, Error(sdk));
        Assert.True(sdk.ClearSLog(1));
        Assert.False(sdk.ReadSuperLogData(1));
        Assert.Equal(0, Error(sdk));
        int count = -1;
        Assert.True(sdk.GetDeviceStatus(1, 6, ref count));
        Assert.Equal(0, count);
        Assert.False(sdk.ClearData(1, 9));
        Assert.Equal(4, Error(sdk));
        server.Dispose();
        Assert.False(sdk.ClearData(1, 1));
        Assert.Equal(-2, Error(sdk));
    }

    [Fact]
    public void ReceivesRealtimeAttendanceEvents()
    {
        var server = Start();
        var sdk = Connect(server);
        Assert.True(sdk.SSR_SetUserInfo(1, "1001", "Ann", "", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "1002", "Bob", "", 0, true));
        Assert.True(sdk.SSR_SetUserInfo(1, "A7", "Al", "", 0, true));
        var events = new List<string>();
        var arrived = new SemaphoreSlim(0);
        sdk.OnAttTransactionEx += (sender, id, invalid, state, verify, y, mo, d, h, mi, s, workCode) =>
        {
            lock (events)
                events.Add($"{id} {state} {verify} {new DateTime(y, mo, d, h, mi, s):yyyy-MM-dd HH:mm:ss}");
            arrived.Release();
        };
        var unconnected = new CZKEUEMNetClass();
        Assert.False(unconnected.RegEvent(1, 1));
        Assert.Equal(-1, Error(unconnected));
        Assert.True(sdk.RegEvent(1, 0xFFFF));
        Assert.True(server.Terminal.Punch("1001", 0, 1, 0));
        Assert.True(server.Terminal.Punch("1002", 2, 15, 0));
        // An ID that is not a number comes as user 0.
        Assert.True(server.Terminal.Punch("A7", 0, 1, 0));
        Assert.True(arrived.Wait(5000) && arrived.Wait(5000) && arrived.Wait(5000));
        var times = server.Terminal.AttLogs.Select(r => r.Time.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
        Assert.Equal(new[] { "1001 0 1 " + times[0], "1002 2 15 " + times[1], "0 0 1 " + times[2] }, events);

        // Polled instead (ReadRTLog, GetRTLog) on the black-and-white model, past a door event
        // that nobody subscribed to.
        var bw = Start(Model.BlackWhite);
        var poller = Connect(bw);
        Assert.True(poller.SetUserInfo(1, 2001, "Cy", "", 0, true));
        var polled = new List<uint>();
        poller.OnAttTransactionEx += (sender, id, invalid, state, verify, y, mo, d, h, mi, s, workCode) => polled.Add(id);
        bw.Terminal.Raise(512, new byte[] { 53, 0, 0, 0 });
        Assert.True(bw.Terminal.Punch("2001", 0, 1, 0));
        Assert.True(poller.ReadRTLog(1));
        while (poller.GetRTLog(1))
        {
        }
        Assert.Equal(new uint[] { 2001 }, polled);
    }
}
