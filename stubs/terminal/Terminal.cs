/*
 * Stand-in for a fingerprint time-attendance terminal (the device that TalleVik.CZKEUEMNetClass
 * talks to): the in-memory terminal. It holds real state: system options, the clock,
 * the enable and power state, users, fingerprint and face templates, attendance and operation
 * logs, per-user records, and it raises realtime events (a punch, a verify, an enrolment). What
 * is set can be read back, what is deleted is gone, and the status counters are counted from the
 * data.
 * Server.cs carries the packets, Commands*.cs answers the command numbers.
 *
 * Two models: a TFT one (platform "ZEM600_TFT": 72-byte SSR_TUser users, 40-byte SSR_TAttLog
 * logs, user IDs as text) and a black-and-white one (28-byte TUser users, TExtendAttLog logs,
 * numeric user IDs). Neither has "_NF" in its platform: the data-table descriptor that the SDK
 * asks for at connect is answered "no data", so the SDK drives them through the classic commands.
 * A platform with "_NF" (Options["~Platform"], or --platform) makes the SDK treat the terminal as
 * new firmware and use the data tables (Commands.Settings.cs). The operation log uses these codes of the stand-in's own: 0 power on, 1 power off,
 * 5 option set, 6 fingerprint enrolled, 9 user deleted, 10 fingerprint deleted, 13 data cleared,
 * 14 attendance log cleared, 16 clock set, 30 user enrolled. Administrator 0 is the PC.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using TalleVik;

    public enum Model
    {
        Tft,
        BlackWhite
    }

    // One user, kept in the union of the two record layouts (see ToRecord).
    public sealed class User
    {
        public ushort Pin;
        public string Id = "";
        public byte Privilege;
        public byte[] Password = new byte[8];
        public byte[] Name = new byte[24];
        public byte[] Card = new byte[5];
        public byte Group = 1;
        public ushort[] TimeZones = new ushort[4];
        public byte VerifyStyle;

        public bool IsAdmin => (Privilege & 0xFE) != 0;
        public bool HasPassword => Password[0] != 0;

        // SSR_TUser (72 bytes): PIN u16, Privillege, Password[8]@3, Name[24]@11, Card[4]@35,
        // Group@39, TimeZones u16[4]@40, PIN2[24]@48. TUser (28 bytes): PIN u16, Privillege,
        // Password[5]@3, Name[8]@8, Card[5]@16, Group@21, TimeZones u16@22, PIN2 u32@24.
        public byte[] ToRecord(bool tft)
        {
            byte[] r = new byte[tft ? 72 : 28];
            BitConverter.GetBytes(Pin).CopyTo(r, 0);
            r[2] = Privilege;
            Array.Copy(Password, 0, r, 3, tft ? 8 : 5);
            Array.Copy(Name, 0, r, tft ? 11 : 8, tft ? 24 : 8);
            Array.Copy(Card, 0, r, tft ? 35 : 16, tft ? 4 : 5);
            r[tft ? 39 : 21] = Group;
            if (tft)
            {
                for (int i = 0; i < 4; i++)
                    BitConverter.GetBytes(TimeZones[i]).CopyTo(r, 40 + 2 * i);
                byte[] id = Encoding.ASCII.GetBytes(Id);
                Array.Copy(id, 0, r, 48, Math.Min(id.Length, 23));
            }
            else
            {
                BitConverter.GetBytes(TimeZones[0]).CopyTo(r, 22);
                uint.TryParse(Id, out uint pin2);
                BitConverter.GetBytes(pin2).CopyTo(r, 24);
            }
            return r;
        }

        // Reads either layout, told apart by its length.
        public static User FromRecord(byte[] r)
        {
            bool tft = r.Length >= 72;
            User u = new User { Pin = BitConverter.ToUInt16(r, 0), Privilege = r[2] };
            Array.Copy(r, 3, u.Password, 0, tft ? 8 : 5);
            Array.Copy(r, tft ? 11 : 8, u.Name, 0, tft ? 24 : 8);
            Array.Copy(r, tft ? 35 : 16, u.Card, 0, tft ? 4 : 5);
            u.Group = r[tft ? 39 : 21];
            if (tft)
            {
                for (int i = 0; i < 4; i++)
                    u.TimeZones[i] = BitConverter.ToUInt16(r, 40 + 2 * i);
                u.Id = Text(r, 48, 24);
            }
            else
            {
                u.TimeZones[0] = BitConverter.ToUInt16(r, 22);
                uint pin2 = BitConverter.ToUInt32(r, 24);
                u.Id = (pin2 != 0 ? pin2 : u.Pin).ToString();
            }
            return u;
        }

        public static string Text(byte[] b, int offset, int length)
        {
            length = Math.Max(0, Math.Min(length, b.Length - offset));
            int end = Array.IndexOf(b, (byte)0, offset, length);
            return Encoding.ASCII.GetString(b, offset, (end < 0 ? offset + length : end) - offset).Trim();
        }
    }

    public sealed partial class AttRecord
    {
        public ushort Pin;
        public string Id;
        public DateTime Time;
        public byte Status;
        public byte Verify;
        public int WorkCode;
    }

    public sealed class OpRecord
    {
        public ushort Admin;
        public byte Op;
        public DateTime Time;
        public ushort[] Users = new ushort[4];
    }

    public sealed partial class Terminal
    {
        public const int UserCapacity = 3000;
        public const int FingerCapacity = 3000;
        public const int FaceCapacity = 300;
        public const int LogCapacity = 100000;
        public const string Firmware = "Ver 6.60 Apr 11 2011";

        // Held while a command, a console line or an event changes the terminal.
        public readonly object Sync = new object();
        public readonly Model Model;
        public readonly Dictionary<string, string> Options = new Dictionary<string, string>();
        public readonly SortedDictionary<ushort, User> Users = new SortedDictionary<ushort, User>();
        // Templates by Key(pin, finger): the bytes and the validity flag; faces by Key(pin, index).
        public readonly Dictionary<int, byte[]> Fingers = new Dictionary<int, byte[]>();
        public readonly Dictionary<int, byte> FingerFlags = new Dictionary<int, byte>();
        public readonly Dictionary<int, byte[]> Faces = new Dictionary<int, byte[]>();
        // Per-user records that only need storing, by "command:pin".
        public readonly Dictionary<string, byte[]> Records = new Dictionary<string, byte[]>();
        public readonly List<AttRecord> AttLogs = new List<AttRecord>();
        public readonly List<OpRecord> OpLogs = new List<OpRecord>();
        // Data-table rows by table name, each row its fields by name (Commands.Settings.cs); the
        // work codes are the rows of "workcode" (Commands.WorkCodes.cs).
        public readonly Dictionary<string, List<Dictionary<string, string>>> Tables = new Dictionary<string, List<Dictionary<string, string>>>(StringComparer.OrdinalIgnoreCase);
        // Holiday records (THolidayTz without its reserved int) by holiday ID.
        public readonly Dictionary<int, byte[]> Holidays = new Dictionary<int, byte[]>();
        // Access control (Commands.Access.cs): time zones (7 days of start and end hour and
        // minute) by index, groups (TGroup) and unlock combinations (TUnlockComb) by number; the
        // door stays open until DoorOpenUntil; Alarm is the kind of alarm going off, 0 for none.
        public readonly Dictionary<int, byte[]> TimeZones = new Dictionary<int, byte[]>();
        public readonly Dictionary<int, byte[]> Groups = new Dictionary<int, byte[]>();
        public readonly Dictionary<int, byte[]> UnlockCombs = new Dictionary<int, byte[]>();
        public DateTime DoorOpenUntil;
        public int Alarm;
        public long Received;
        public long Sent;
        // 0 idle, 2 enrolling, 3 identifying (the SDK's QueryState reads the reply length).
        public int State;
        // The online enrolment under way (StartEnroll): the user's number and the finger; null for
        // none.
        public int[] Enrolling;
        public bool PoweredOff;
        // False for firmware without the quick template read (command 2221): the SDK then reads
        // the template table (command 7) instead.
        public bool QuickTemplates = true;
        private TimeSpan clockOffset;
        private DateTime disabledUntil = DateTime.MinValue;
        private bool disabled;

        // A realtime event: the flag and its payload. The server sends it to registered sessions.
        public event Action<int, byte[]> EventRaised;
        // Restart or power-off: the server drops every session.
        public event Action SessionsEnded;

        public Terminal(Model model, int commKey)
        {
            Model = model;
            bool tft = IsTft;
            string[] seed =
            {
                "~PIN2Width=9", "~ExtendFmt=1", "DeviceID=1", "WorkCode=0",
                "~Platform=" + (tft ? "ZEM600_TFT" : "ZEM510"), "~OS=1", "Language=69", "NewLng=69",
                "~SerialNumber=" + (tft ? "TVT6011042301" : "TVB6011042302"), "~DeviceName=" + (tft ? "TV-TFT" : "TV-BW"),
                "~ProductTime=2011-04-11 10:00:00", "IPAddress=127.0.0.1", "NetMask=255.255.255.0",
                "GATEIPAddress=0.0.0.0", "COMKey=" + commKey, "VoiceOn=1", "MSpeed=1", "IdlePower=0",
                "~ShowState=1", "AlwaysShowState=1", "FaceFunOn=" + (tft ? 1 : 0), "ZKFaceVersion=" + (tft ? "7" : ""),
                "~ZKFPVersion=" + (tft ? "10" : ""), "TCPPort=4370", "UDPPort=4370", "~MAC=00:17:61:10:50:2A",
                "~RFCardOn=1", "~WCFO=1", "~DOTZ=0", "~DCTZ=0", "~IsOnlyRFMachine=0",
                "UseExtBarcode=" + (tft ? "0" : ""), "VerifyStyleFunOn=" + (tft ? "0" : ""), "CameraOpen=" + (tft ? "0" : ""),
                "MustChoiceProject=1", "MustChoiceTask=1", "DefaultProject=1", "DefaultTask=1", "VerifyJobNumber=0", "VerifyRelJobNumberTask=0",
                "MustChoiceUnits=0", "JobCostType=0", "MaxStartEndTime=1200", "CloseTimeType=0", "BarcodeJobCheck=0", "AutomaticStartJob=0",
            };
            foreach (string line in seed)
            {
                int eq = line.IndexOf('=');
                if (eq < line.Length - 1)
                    Options[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            AddOp(0, 0);
        }

        public bool IsTft => Model == Model.Tft;
        public int PinWidth => int.TryParse(Option("~PIN2Width"), out int w) ? w : 5;
        public int CommKey => int.TryParse(Option("COMKey"), out int k) ? k : 0;
        // The terminal's clock, in whole seconds.
        public DateTime Now
        {
            get
            {
                DateTime now = DateTime.Now + clockOffset;
                return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
            }
        }

        public bool Enabled
        {
            get { return !disabled || (disabledUntil != DateTime.MinValue && DateTime.Now >= disabledUntil); }
        }

        public string Option(string name)
        {
            return Options.TryGetValue(name, out string value) ? value : "";
        }

        public static int Key(int pin, int index)
        {
            return pin << 8 | (index & 0xFF);
        }

        public void SetClock(DateTime time)
        {
            clockOffset = time - DateTime.Now;
            AddOp(16, 0);
        }

        // Disables the terminal for seconds (0: until enabled again).
        public void Disable(int seconds)
        {
            disabled = true;
            disabledUntil = seconds > 0 ? DateTime.Now.AddSeconds(seconds) : DateTime.MinValue;
        }

        public void Enable()
        {
            disabled = false;
        }

        public void Restart(bool powerOff)
        {
            AddOp(1, 0);
            Enable();
            State = 0;
            PoweredOff = powerOff;
            if (!powerOff)
                AddOp(0, 0);
            SessionsEnded?.Invoke();
        }

        public void PowerOn()
        {
            if (PoweredOff)
                AddOp(0, 0);
            PoweredOff = false;
        }

        public User FindId(string id)
        {
            return Users.Values.FirstOrDefault(u => u.Id == id);
        }

        public User FindPin(int pin)
        {
            return pin >= 0 && pin <= ushort.MaxValue && Users.TryGetValue((ushort)pin, out User u) ? u : null;
        }

        // The lowest internal user number not in use; 0 when none is left.
        public ushort FreePin()
        {
            for (int pin = 1; pin < ushort.MaxValue; pin++)
                if (!Users.ContainsKey((ushort)pin))
                    return (ushort)pin;
            return 0;
        }

        // Stores a user; false when the terminal is full.
        public bool PutUser(User user)
        {
            if (user.Pin == 0 || (!Users.ContainsKey(user.Pin) && Users.Count >= UserCapacity))
                return false;
            if (user.Id == "")
                user.Id = user.Pin.ToString();
            bool added = !Users.ContainsKey(user.Pin);
            Users[user.Pin] = user;
            if (added)
                AddOp(30, user.Pin);
            return true;
        }

        public bool DeleteUser(int pin)
        {
            if (!Users.Remove((ushort)pin))
                return false;
            foreach (var store in new[] { Fingers, Faces })
                foreach (int key in store.Keys.Where(k => k >> 8 == pin).ToList())
                    store.Remove(key);
            foreach (string key in Records.Keys.Where(k => k.EndsWith(":" + pin)).ToList())
                Records.Remove(key);
            AddOp(9, (ushort)pin);
            return true;
        }

        // Stores a template; 0 done, 1 no space, 2 no such user.
        public int PutFinger(int pin, int finger, byte[] template, byte flag)
        {
            if (FindPin(pin) == null)
                return 2;
            int key = Key(pin, finger);
            if (!Fingers.ContainsKey(key) && Fingers.Count >= FingerCapacity)
                return 1;
            Fingers[key] = template;
            FingerFlags[key] = flag;
            AddOp(6, (ushort)pin);
            return 0;
        }

        public bool DeleteFinger(int pin, int finger)
        {
            if (!Fingers.Remove(Key(pin, finger)))
                return false;
            AddOp(10, (ushort)pin);
            return true;
        }

        // Clears one kind of data (the SDK's ClearData flags): 1 attendance log, 2 templates,
        // 4 operation log, 5 users with all their data; 0 everything but the operation log.
        public void Clear(int what)
        {
            if (what == 0 || what == 1)
                AttLogs.Clear();
            if (what == 0 || what == 2)
                Fingers.Clear();
            if (what == 4)
                OpLogs.Clear();
            if (what == 0 || what == 5)
            {
                Users.Clear();
                Fingers.Clear();
                Faces.Clear();
                Records.Clear();
            }
            if (what != 4)
                AddOp(what == 1 ? (byte)14 : (byte)13, 0);
        }

        public void AddOp(byte op, ushort user)
        {
            OpRecord r = new OpRecord { Op = op, Time = Now };
            r.Users[0] = user;
            OpLogs.Add(r);
        }

        // The 20 counters of command 50, by slot.
        public int[] Counters()
        {
            int[] c = new int[20];
            c[4] = Users.Count;
            c[6] = Fingers.Count;
            c[8] = AttLogs.Count;
            c[10] = OpLogs.Count;
            c[12] = Users.Values.Count(u => u.IsAdmin);
            c[13] = Users.Values.Count(u => u.HasPassword);
            c[14] = FingerCapacity;
            c[15] = UserCapacity;
            c[16] = LogCapacity;
            c[17] = FingerCapacity - c[6];
            c[18] = UserCapacity - c[4];
            c[19] = LogCapacity - c[8];
            return c;
        }

        // A person punches in at the terminal: an attendance record and the realtime events.
        // False when the user is unknown or disabled (privilege bit 0), the terminal is disabled or
        // the log is full.
        public bool Punch(string id, int status, int verify, int workCode)
        {
            lock (Sync)
                return Punched(id, status, verify, workCode);
        }

        private bool Punched(string id, int status, int verify, int workCode)
        {
            User u = FindId(id);
            if (u == null || (u.Privilege & 1) != 0 || !Enabled || PoweredOff || AttLogs.Count >= LogCapacity)
                return false;
            AttRecord r = new AttRecord { Pin = u.Pin, Id = u.Id, Time = Now, Status = (byte)status, Verify = (byte)verify, WorkCode = workCode };
            AttLogs.Add(r);
            TakePhoto(u.Id);
            Raise(2, new byte[0]);
            Raise(1, AttEvent(r));
            return true;
        }

        // A finger is verified: OnVerify with the user's number, or -1 when nobody matched.
        public bool Verify(string id)
        {
            lock (Sync)
            {
                User u = FindId(id);
                if (!Enabled || PoweredOff)
                    return false;
                if (u == null)
                    TakePhoto(null);
                Raise(128, BitConverter.GetBytes(u == null ? -1 : Number(u)));
                return u != null;
            }
        }

        // The person at the terminal places the finger for the enrolment under way: the user (made
        // when new) gets a template of that finger, with the realtime events (finger, feature
        // score, new user, enrolled finger). False when none is under way, disabled or full.
        public bool PlaceFinger()
        {
            lock (Sync)
            {
                if (Enrolling == null || !Enabled || PoweredOff)
                    return false;
                int number = Enrolling[0], finger = Enrolling[1];
                User u = PinWidth > 5 ? FindId(number.ToString()) : FindPin(number);
                bool added = u == null;
                // A new user's internal number is its ID where that is free (as the SDK guesses).
                if (added && !PutUser(u = new User { Pin = number > 0 && number <= ushort.MaxValue && FindPin(number) == null ? (ushort)number : FreePin(), Id = number.ToString() }))
                    return false;
                byte[] template;
                using (var sha = System.Security.Cryptography.SHA256.Create())
                    template = sha.ComputeHash(Encoding.ASCII.GetBytes(u.Id + "/" + finger));
                if (PutFinger(u.Pin, finger, template, 1) != 0)
                    return false;
                Enrolling = null;
                if (State == 2)
                    State = 0;
                Raise(2, new byte[0]);
                Raise(256, new byte[] { 100 });
                if (added)
                    Raise(4, BitConverter.GetBytes(Number(u)).Concat(new byte[12]).ToArray());
                Raise(8, EnrollEvent(u, finger, template.Length));
                return true;
            }
        }

        // The payload of enrolment event 8: the result (0) and the template's length as u16s, then
        // the user (TFT: the ID as text of PIN2Width bytes; else its number, u32, or u16 for 5-digit
        // IDs) and the finger.
        private byte[] EnrollEvent(User u, int finger, int length)
        {
            int size = IsTft ? PinWidth : PinWidth > 5 ? 4 : 2;
            byte[] p = new byte[5 + size];
            BitConverter.GetBytes((ushort)length).CopyTo(p, 2);
            (IsTft ? Encoding.ASCII.GetBytes(u.Id) : BitConverter.GetBytes(Number(u))).Take(size).ToArray().CopyTo(p, 4);
            p[4 + size] = (byte)finger;
            return p;
        }

        public void Raise(int flag, byte[] payload)
        {
            lock (Sync)
                EventRaised?.Invoke(flag, payload);
        }

        // The user's number as events carry it: the ID when it is a number, else the PIN.
        public int Number(User u)
        {
            return PinWidth > 5 && int.TryParse(u.Id, out int n) ? n : u.Pin;
        }

        // The payload of attendance event 1: TFT 36 bytes (ID text, verify@24, status@25, time
        // @26, work code@32); 9-digit IDs 16 bytes (u32 ID, verify@4, status@5, time@6, work
        // code@12); 5-digit IDs 14 bytes (u16 PIN, verify@2, status@3, time@4, work code@10).
        public byte[] AttEvent(AttRecord r)
        {
            int at = IsTft ? 24 : PinWidth > 5 ? 4 : 2;
            byte[] p = new byte[IsTft ? 36 : at + 12];
            if (IsTft)
                Encoding.ASCII.GetBytes(r.Id).Take(23).ToArray().CopyTo(p, 0);
            else if (at == 4)
                BitConverter.GetBytes(Number(FindPin(r.Pin) ?? new User { Pin = r.Pin, Id = r.Id })).CopyTo(p, 0);
            else
                BitConverter.GetBytes(r.Pin).CopyTo(p, 0);
            p[at] = r.Verify;
            p[at + 1] = r.Status;
            byte[] time = { (byte)(r.Time.Year - 2000), (byte)r.Time.Month, (byte)r.Time.Day, (byte)r.Time.Hour, (byte)r.Time.Minute, (byte)r.Time.Second };
            time.CopyTo(p, at + 2);
            BitConverter.GetBytes(r.WorkCode).CopyTo(p, IsTft ? 32 : at + 8);
            return p;
        }

        // The SDK's packed time: (((Y % 100) * 12 + M - 1) * 31 + D - 1) days, then the seconds.
        public static uint EncodeTime(DateTime t)
        {
            return (uint)((((t.Year % 100) * 12 + t.Month - 1) * 31 + t.Day - 1) * 86400 + t.Hour * 3600 + t.Minute * 60 + t.Second);
        }

        public static DateTime DecodeTime(uint t)
        {
            uint days = t / 86400;
            DateTime day = new DateTime(2000 + (int)(days / 372), (int)(days / 31 % 12) + 1, 1);
            return day.AddDays(days % 31).AddSeconds(t % 86400);
        }

        // A fixed-layout record of the SDK (Records.cs) as its bytes, and back.
        public static byte[] Bytes(object record)
        {
            byte[] b = new byte[Marshal.SizeOf(record)];
            IntPtr p = Marshal.AllocHGlobal(b.Length);
            try
            {
                Marshal.StructureToPtr(record, p, false);
                Marshal.Copy(p, b, 0, b.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return b;
        }

        public static byte[] Join(IEnumerable<byte[]> parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }
    }
}
