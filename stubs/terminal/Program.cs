/*
 * Stand-in for a fingerprint time-attendance terminal: the console program. It plays one
 * terminal (Terminal.cs, Server.cs, Commands*.cs) on 127.0.0.1 until it is stopped, and reads
 * commands on its standard input to act as a person at the terminal would.
 *
 *   mono TerminalStandIn.exe [--port 4370] [--model tft|bw] [--commkey 0] [--search-port 65535]
 *                            [--usb COM3] [--platform ZEM600_TFT_NF]
 *
 * --usb records the port as the terminal's USB port (UsbPort.cs) until quit. --platform sets the
 * terminal's platform (option ~Platform); one with "_NF" has the data tables (new firmware).
 *
 * Console commands: punch ID [STATUS [VERIFY [WORKCODE]]], verify ID, finger (for the online
 * enrolment under way), event FLAG [HEX], alarm [KIND], power on, status, help, quit.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Linq;
    using System.Threading;

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 4370, commKey = 0, searchPort = 65535;
            Model model = Model.Tft;
            string usbPort = null, usbBefore = null, platform = null;
            var options = new System.Collections.Generic.List<string>();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : "";
                    switch (args[i])
                    {
                        case "--port": port = int.Parse(value); i++; break;
                        case "--commkey": commKey = int.Parse(value); i++; break;
                        case "--search-port": searchPort = int.Parse(value); i++; break;
                        case "--usb": usbPort = value != "" ? value : throw new FormatException(args[i]); i++; break;
                        case "--platform": platform = value != "" ? value : throw new FormatException(args[i]); i++; break;
                        case "--option": options.Add(value.Contains("=") ? value : throw new FormatException(value)); i++; break;
                        case "--model": model = value == "bw" ? Model.BlackWhite : value == "tft" ? Model.Tft : throw new FormatException(value); i++; break;
                        default: throw new FormatException(args[i]);
                    }
                }
            }
            catch (FormatException)
            {
                Console.Error.WriteLine("usage: TerminalStandIn.exe [--port N] [--model tft|bw] [--commkey N] [--search-port N] [--usb COMn] [--platform NAME] [--option KEY=VALUE]...");
                return 2;
            }
            Terminal terminal = new Terminal(model, commKey);
            if (platform != null)
                terminal.Options["~Platform"] = platform;
            foreach (string option in options)
                terminal.Options[option.Substring(0, option.IndexOf('='))] = option.Substring(option.IndexOf('=') + 1);
            using (TerminalServer server = new TerminalServer(terminal))
            {
                try
                {
                    server.Start(port, searchPort);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    Console.Error.WriteLine("cannot listen on 127.0.0.1:{0}: {1}", port, e.Message);
                    return 1;
                }
                Console.WriteLine("terminal stand-in ({0}) on 127.0.0.1:{1}, UDP and TCP; type help", model == Model.Tft ? "TFT" : "black-and-white", server.Port);
                if (usbPort != null)
                    usbBefore = UsbPort.Record(usbPort);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "quit")
                    {
                        if (usbPort != null)
                            UsbPort.Clear(usbBefore);
                        return 0;
                    }
                    lock (terminal.Sync)
                        Console.WriteLine(Run(terminal, line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
                }
                // Without a console (started in the background) it runs until it is stopped.
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        // Runs one console command and returns what to print.
        public static string Run(Terminal t, string[] w)
        {
            int Arg(int i) => w.Length > i ? int.Parse(w[i]) : 0;
            try
            {
                switch (w.Length == 0 ? "" : w[0])
                {
                    case "punch":
                        return t.Punch(w[1], Arg(2), w.Length > 3 ? Arg(3) : 1, Arg(4)) ? "punched" : "refused: unknown user, disabled or full";
                    case "verify":
                        return t.Verify(w[1]) ? "verified" : "not verified";
                    case "finger":
                        return t.PlaceFinger() ? "enrolled" : "refused: no enrolment under way, disabled or full";
                    case "event":
                        byte[] payload = Enumerable.Range(0, w.Length > 2 ? w[2].Length / 2 : 0).Select(i => Convert.ToByte(w[2].Substring(2 * i, 2), 16)).ToArray();
                        t.Raise(Arg(1), payload);
                        return "raised";
                    case "alarm":
                        // An alarm goes off (kind 1 unless given) and raises the alarm event.
                        t.Alarm = w.Length > 1 ? Arg(1) : 1;
                        t.Raise(512, new byte[] { (byte)t.Alarm, 0, 0, 0 });
                        return "alarm";
                    case "power":
                        t.PowerOn();
                        return "powered on";
                    case "status":
                        int[] c = t.Counters();
                        return string.Format("users {0} (admins {1}), fingerprints {2}, faces {3}, attendance records {4}, operation records {5}, clock {6:yyyy-MM-dd HH:mm:ss}, {7}",
                            c[4], c[12], c[6], t.Faces.Count, c[8], c[10], t.Now, t.PoweredOff ? "off" : t.Enabled ? "enabled" : "disabled");
                    case "":
                        return "";
                    default:
                        return "commands: punch ID [STATUS [VERIFY [WORKCODE]]], verify ID, finger, event FLAG [HEX], alarm [KIND], power on, status, quit";
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                return "bad arguments: " + string.Join(" ", w);
            }
        }
    }
}
