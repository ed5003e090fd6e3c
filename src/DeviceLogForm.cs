/*
 * Shows events from a device, reached through one of two SDK objects that ConnectionForm holds, as
 * lines of text in a list box or in an appended log file. The constructor hooks one sink per event
 * on both SDK objects, asks the device for events and starts a thread. That thread's polling loop
 * runs only while boolIsUsingTimer is false and the connection is up. Each sink turns its event's
 * arguments into one or more lines for OutputMessage, which writes to the file when
 * MessageDialog.LogToFile is set and to the list otherwise. Closing the form removes the sinks
 * and, on the polling path, aborts the thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

public sealed partial class DeviceLogForm : Form
    {
        /// <summary>
        /// AppendLogItem wraps itself in this signature when it has to re-enter on the list box's
        /// owning thread through Invoke.
        /// </summary>
        public delegate void AppendLogHandler(string s);

        /// <summary>
        /// Designer container; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox GroupBox9;
        /// <summary>
        /// Gets every line while file logging is off. The two SDK paths in OutputMessage differ
        /// only in how they reach it.
        /// </summary>
        private System.Windows.Forms.ListBox LstMessages;
        private System.Windows.Forms.PictureBox pbFinger;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkKeepMsg;
        private System.Windows.Forms.Label lblTime;

        private int time;
        /// <summary>
        /// Job-costing state codes, kept as decimal text because OnJobCostingTransactionEx compares
        /// them with AttState.ToString() and also passes them to int.Parse on every event. They
        /// must stay plain integers with no padding or leading zeros: "010" would never match the
        /// string test, and a non-numeric value would make int.Parse throw inside the event sink.
        /// </summary>
        private string strStartJob;
        private string strEndJob;
        private string strReceptionUnits;
        private string strPauseJob;
        private string strRestartJob;
        private string strCheckIn;
        private string strCheckOut;

        /// <summary>
        /// Chooses between the timer path (true) and the polling path (false). The loop condition
        /// in MonitorRealTimeLog and the abort in FormClosing both read it. The constructor sets it
        /// to true before the thread starts, so with that value the thread returns at its first
        /// check.
        /// </summary>
        private bool boolIsUsingTimer;
        /// <summary>
        /// Worker thread started at the end of the constructor. A new Thread is a foreground thread
        /// by default, so while its loop runs it keeps the process alive until FormClosing aborts
        /// it.
        /// </summary>
        private Thread myMonitorThread;

        /// <summary>
        /// Standard designer pattern: the container is released only on an explicit dispose, not
        /// from the finalizer path, while base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of steps matters. The codes and the flag are set before anything reads them.
        /// InitializeComponent creates the controls that InitialEffects and every sink use. The
        /// sinks are hooked before the device is asked to send events, and the thread starts last,
        /// once boolIsUsingTimer already holds its value.
        /// </summary>
        public DeviceLogForm()
        {
            this.strStartJob = "10";
            this.strEndJob = "20";
            this.strReceptionUnits = "30";
            this.strPauseJob = "40";
            this.strRestartJob = "50";
            this.strCheckIn = "60";
            this.strCheckOut = "70";
            this.boolIsUsingTimer = true;
            InitializeComponent();
            InitialEffects();
            // The terminal sends the session every kind of event once asked to, through the SDK
            // that the kind picks, as MonitorRealTimeLog does.
            HookEvents(true);
            // The SDK kind string picks the COM object when it equals GetString0 and the C# object
            // otherwise. The same test recurs in MonitorRealTimeLog and OutputMessage, so all
            // three agree on which SDK is live only while that kind stays unchanged.
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
                ConnectionForm.GetSerialDevice().RegEvent(ConnectionForm.GetLastMachineNumber(), 65535);
            else
                ConnectionForm.GetNetDevice().RegEvent(ConnectionForm.GetLastMachineNumber(), 65535);
            // RunMonitor only forwards to MonitorRealTimeLog. This thread is started here and is
            // stopped explicitly only from FormClosing.
            myMonitorThread = new Thread(new ThreadStart(RunMonitor));
            myMonitorThread.Start();
        }

        /// <summary>
        /// The main window opens the monitor with its device type, which the monitor does not use.
        /// </summary>
        public DeviceLogForm(int TFT_Type) : this()
        {
        }

        /// <summary>
        /// Adds every sink below to the event of its name on the SDK object whose form it fits (the
        /// overloads with a sender on the C# SDK, the plain ones on the COM SDK), or takes them
        /// off again. The C# SDK's OnEnrollFingerEx has no sink of its form here.
        /// </summary>
        private void HookEvents(bool hook)
        {
            // Both objects are fetched and hooked whichever SDK kind is live, so a sink may be
            // called from either. Removal with -= works only if ConnectionForm returns the same
            // instances at close as it did at hook time. Each true call must be matched by exactly
            // one false call: hooking twice adds every sink twice, and each event would then print
            // twice.
            TalleVik.CZKEUEMNetClass net = ConnectionForm.GetNetDevice();
            zkeuemkeeper.CZKEUEMClass com = ConnectionForm.GetSerialDevice();
            // Each line picks += or -= for one event. The compiler chooses the overload of the
            // method group whose parameters fit that event's delegate type, so one method name
            // serves both SDKs.
            if (hook) { net.OnConnected += OnConnected; } else { net.OnConnected -= OnConnected; }
            if (hook) { net.OnVerify += OnVerify; } else { net.OnVerify -= OnVerify; }
            if (hook) { net.OnAttTransaction += OnAttTransaction; } else { net.OnAttTransaction -= OnAttTransaction; }
            if (hook) { net.OnAttTransactionEx += OnAttTransactionEx; } else { net.OnAttTransactionEx -= OnAttTransactionEx; }
            if (hook) { net.OnJobCostingTransactionEx += OnJobCostingTransactionEx; } else { net.OnJobCostingTransactionEx -= OnJobCostingTransactionEx; }
            if (hook) { net.OnFingerFeature += OnFingerFeature; } else { net.OnFingerFeature -= OnFingerFeature; }
            if (hook) { net.OnEnrollFinger += OnEnrollFinger; } else { net.OnEnrollFinger -= OnEnrollFinger; }
            if (hook) { net.OnKeyPress += OnKeyPress; } else { net.OnKeyPress -= OnKeyPress; }
            if (hook) { net.OnDeleteTemplate += OnDeleteTemplate; } else { net.OnDeleteTemplate -= OnDeleteTemplate; }
            if (hook) { net.OnNewUser += OnNewUser; } else { net.OnNewUser -= OnNewUser; }
            if (hook) { net.OnHIDNum += OnHIDNum; } else { net.OnHIDNum -= OnHIDNum; }
            if (hook) { net.OnAlarm += OnAlarm; } else { net.OnAlarm -= OnAlarm; }
            if (hook) { net.OnDoor += OnDoor; } else { net.OnDoor -= OnDoor; }
            if (hook) { net.OnEmptyCard += OnEmptyCard; } else { net.OnEmptyCard -= OnEmptyCard; }
            if (hook) { net.OnWriteCard += OnWriteCard; } else { net.OnWriteCard -= OnWriteCard; }
            if (hook) { com.OnConnected += OnConnected; } else { com.OnConnected -= OnConnected; }
            if (hook) { com.OnVerify += OnVerify; } else { com.OnVerify -= OnVerify; }
            if (hook) { com.OnAttTransaction += OnAttTransaction; } else { com.OnAttTransaction -= OnAttTransaction; }
            if (hook) { com.OnAttTransactionEx += OnAttTransactionEx; } else { com.OnAttTransactionEx -= OnAttTransactionEx; }
            if (hook) { com.OnJobCostingTransactionEx += OnJobCostingTransactionEx; } else { com.OnJobCostingTransactionEx -= OnJobCostingTransactionEx; }
            if (hook) { com.OnFingerFeature += OnFingerFeature; } else { com.OnFingerFeature -= OnFingerFeature; }
            if (hook) { com.OnEnrollFinger += OnEnrollFinger; } else { com.OnEnrollFinger -= OnEnrollFinger; }
            if (hook) { com.OnEnrollFingerEx += OnEnrollFingerEx; } else { com.OnEnrollFingerEx -= OnEnrollFingerEx; }
            if (hook) { com.OnKeyPress += OnKeyPress; } else { com.OnKeyPress -= OnKeyPress; }
            if (hook) { com.OnDeleteTemplate += OnDeleteTemplate; } else { com.OnDeleteTemplate -= OnDeleteTemplate; }
            if (hook) { com.OnNewUser += OnNewUser; } else { com.OnNewUser -= OnNewUser; }
            if (hook) { com.OnHIDNum += OnHIDNum; } else { com.OnHIDNum -= OnHIDNum; }
            if (hook) { com.OnAlarm += OnAlarm; } else { com.OnAlarm -= OnAlarm; }
            if (hook) { com.OnDoor += OnDoor; } else { com.OnDoor -= OnDoor; }
            if (hook) { com.OnEmptyCard += OnEmptyCard; } else { com.OnEmptyCard -= OnEmptyCard; }
            if (hook) { com.OnWriteCard += OnWriteCard; } else { com.OnWriteCard -= OnWriteCard; }
        }

        #region SDK Sample Codes

        /// <summary>
        /// Both OnConnected forms print the same single string-table line; the form taking a sender
        /// serves the C# SDK.
        /// </summary>
        private void OnConnected()
        {
            OutputMessage(StringTable.StringAt2531());
        }

        private void OnConnected(object sender)
        {
            OutputMessage(StringTable.StringAt2531());
        }

        /// <summary>
        /// A UserID of exactly -1 prints the header plus one more fixed line and returns. Any other
        /// value, including 0 or other negatives, prints the header and then the ID appended to its
        /// prefix.
        /// </summary>
        private void OnVerify(int UserID)
        {
            OutputMessage(StringTable.LookupString1026());
            if (UserID == -1)
            {
                OutputMessage(StringTable.LookupString1025());
                return;
            }
            OutputMessage(StringTable.LookupString1024() + UserID.ToString());
        }

        /// <summary>
        /// Gives the same output as the overload above; only UserID decides which lines print.
        /// </summary>
        private void OnVerify(object sender, int machineNumber, int UserID)
        {
            OutputMessage(StringTable.LookupString1026());
            if (UserID == -1)
            {
                OutputMessage(StringTable.LookupString1025());
                return;
            }
            OutputMessage(StringTable.LookupString1024() + UserID.ToString());
        }

        /// <summary>
        /// Formats an attendance event keyed by a string ID. The header, ID and enable lines always
        /// print. StatusCode, VerifyMode and EventCode print only when IsInValid is 0, and the time
        /// line always prints last. Any non-zero IsInValid counts as not enabled, not just 1.
        /// </summary>
        private void OnAttTransactionEx(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode)
        {
            OutputMessage("RTEvent OnAttTrasactionEx Has been Triggered, Verified OK");
            OutputMessage("...UserID: " + EnrollNumber);

            // The enable line is the only place a non-zero IsInValid shows up; the lines that
            // follow simply drop out.
            if (IsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage("...UserEnable: No");

            if (IsInValid == 0)
                OutputMessage("...StatusCode: " + AttState.ToString());

            string strTemp = VerifyMethod.ToString();

            // The method code is matched as exact text. 5 becomes "  5: FP/PW" with two leading
            // spaces, while 15 becomes "15: FACE" with none. Code 23 takes its label from the
            // string table. A code no branch names, such as 30 or -1, stays the bare number.
            if (strTemp == "0") { strTemp = "  " + strTemp + ": ANY (FACE/FP/RFID/PW)"; }
            else if (strTemp == "1") { strTemp = "  " + strTemp + ": FP"; }
            else if (strTemp == "2") { strTemp = "  " + strTemp + ": PIN"; }
            else if (strTemp == "3") { strTemp = "  " + strTemp + ": PW"; }
            else if (strTemp == "4") { strTemp = "  " + strTemp + ": RFID"; }
            else if (strTemp == "5") { strTemp = "  " + strTemp + ": FP/PW"; }
            else if (strTemp == "6") { strTemp = "  " + strTemp + ": FP/RF"; }
            else if (strTemp == "7") { strTemp = "  " + strTemp + ": PW/RF"; }
            else if (strTemp == "8") { strTemp = "  " + strTemp + ": PIN & FP"; }
            else if (strTemp == "9") { strTemp = "  " + strTemp + ": FP & PW"; }
            else if (strTemp == "10") { strTemp += ": FP & RFID"; }
            else if (strTemp == "11") { strTemp += ": PW & RFID"; }
            else if (strTemp == "12") { strTemp += ": FP & PW & RFID"; }
            else if (strTemp == "13") { strTemp += ": PIN & FP & PW"; }
            else if (strTemp == "14") { strTemp += ": FP & (RFID/PIN)"; }
            else if (strTemp == "15") { strTemp += ": FACE"; }
            else if (strTemp == "16") { strTemp += ": FACE & FP"; }
            else if (strTemp == "17") { strTemp += ": FACE & PW"; }
            else if (strTemp == "18") { strTemp += ": FACE & RFID"; }
            else if (strTemp == "19") { strTemp += ": FACE & FP & RFID"; }
            else if (strTemp == "20") { strTemp += ": FACE & FP & PW"; }
            else if (strTemp == "21") { strTemp += ": VEIN"; }
            else if (strTemp == "22") { strTemp += ": VEIN & PW"; }
            else if (strTemp == "23") { strTemp += StringTable.StringAt2532(); }
            else if (strTemp == "24") { strTemp += ": VEIN & RFID & PW"; }
            else if (strTemp == "25") { strTemp += ": PALM"; }
            else if (strTemp == "26") { strTemp += ": PALM & RF"; }
            else if (strTemp == "27") { strTemp += ": PALM & FACE"; }
            else if (strTemp == "28") { strTemp += ": PALM & FP"; }
            else if (strTemp == "29") { strTemp += ": PALM & FACE & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }
            else if (strTemp == "200") { strTemp += ": Others"; }

            // These checks repeat the IsInValid test, so for a disabled user the label built above
            // is computed but never printed, and neither is the event code.
            if (IsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);
            if (IsInValid == 0)
                OutputMessage("...EventCode: " + WorkCode.ToString());

            // Every time part except the year is zero-padded to two digits by D2. Day 5, Month 3,
            // Hour 9, Minute 7 and Second 2 print as "05-03-" followed by the unpadded year and "
            // 09:07:02". No range check is made, so a month of 13 prints as 13.
            string strMonth = Month.ToString("D2");
            string strDay = Day.ToString("D2");
            string strHour = Hour.ToString("D2");
            string strMinute = Minute.ToString("D2");
            string strSecond = Second.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + Year.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// C# SDK form of the same event. The enrollment number is unsigned and printed right after
        /// the colon with no space, and code 18 takes its label from the string table. The lines
        /// and their conditions otherwise match the string-ID form.
        /// </summary>
        private void OnAttTransactionEx(object sender, uint EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, int WorkCode)
        {
            OutputMessage("RTEvent OnAttTrasactionEx Has been Triggered, Verified OK");
            OutputMessage("...UserID:" + EnrollNumber);

            if (IsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage("...UserEnable: No");

            if (IsInValid == 0)
                OutputMessage("...StatusCode: " + AttState.ToString());

            string strTemp = VerifyMethod.ToString();

            // Same text mapping as the string-ID form: 0 to 9 get a two-space prefix, 10 to 29,
            // 101 and 200 have their label appended, and anything else stays bare.
            if (strTemp == "0") { strTemp = "  " + strTemp + ": ANY (FACE/FP/RFID/PW)"; }
            else if (strTemp == "1") { strTemp = "  " + strTemp + ": FP"; }
            else if (strTemp == "2") { strTemp = "  " + strTemp + ": PIN"; }
            else if (strTemp == "3") { strTemp = "  " + strTemp + ": PW"; }
            else if (strTemp == "4") { strTemp = "  " + strTemp + ": RFID"; }
            else if (strTemp == "5") { strTemp = "  " + strTemp + ": FP/PW"; }
            else if (strTemp == "6") { strTemp = "  " + strTemp + ": FP/RF"; }
            else if (strTemp == "7") { strTemp = "  " + strTemp + ": PW/RF"; }
            else if (strTemp == "8") { strTemp = "  " + strTemp + ": PIN & FP"; }
            else if (strTemp == "9") { strTemp = "  " + strTemp + ": FP & PW"; }
            else if (strTemp == "10") { strTemp += ": FP & RFID"; }
            else if (strTemp == "11") { strTemp += ": PW & RFID"; }
            else if (strTemp == "12") { strTemp += ": FP & PW & RFID"; }
            else if (strTemp == "13") { strTemp += ": PIN & FP & PW"; }
            else if (strTemp == "14") { strTemp += ": FP & (RFID/PIN)"; }
            else if (strTemp == "15") { strTemp += ": FACE"; }
            else if (strTemp == "16") { strTemp += ": FACE & FP"; }
            else if (strTemp == "17") { strTemp += ": FACE & PW"; }
            else if (strTemp == "18") { strTemp += StringTable.StringAt2533(); }
            else if (strTemp == "19") { strTemp += ": FACE & FP & RFID"; }
            else if (strTemp == "20") { strTemp += ": FACE & FP & PW"; }
            else if (strTemp == "21") { strTemp += ": VEIN"; }
            else if (strTemp == "22") { strTemp += ": VEIN & PW"; }
            else if (strTemp == "23") { strTemp += ": VEIN & RFID"; }
            else if (strTemp == "24") { strTemp += ": VEIN & RFID & PW"; }
            else if (strTemp == "25") { strTemp += ": PALM"; }
            else if (strTemp == "26") { strTemp += ": PALM & RF"; }
            else if (strTemp == "27") { strTemp += ": PALM & FACE"; }
            else if (strTemp == "28") { strTemp += ": PALM & FP"; }
            else if (strTemp == "29") { strTemp += ": PALM & FACE & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }
            else if (strTemp == "200") { strTemp += ": Others"; }

            if (IsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);
            if (IsInValid == 0)
                OutputMessage("...EventCode: " + WorkCode.ToString());

            string strMonth = Month.ToString("D2");
            string strDay = Day.ToString("D2");
            string strHour = Hour.ToString("D2");
            string strMinute = Minute.ToString("D2");
            string strSecond = Second.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + Year.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// Formats a job-costing event in which AttState carries the job-costing code, read against
        /// the code fields set in the constructor. Unlike the attendance sinks, the "not enabled"
        /// text here comes from the string table. Every detail line below depends on IsInValid
        /// being 0.
        /// </summary>
        private void OnJobCostingTransactionEx(string EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, string sProj, string sJob, int iTasks, int tUnits, int lUnits)
        {
            OutputMessage("RTEvent OnJobCostingTrasactionEx Has been Triggered, Verified OK");
            OutputMessage("...UserID:" + EnrollNumber);

            if (IsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage(StringTable.LookupString1031());

            string strTemp = VerifyMethod.ToString();

            // Same method-code mapping as the attendance Ex sinks, including the pad on 0 to 9.
            if (strTemp == "0") { strTemp = "  " + strTemp + ": ANY (FACE/FP/RFID/PW)"; }
            else if (strTemp == "1") { strTemp = "  " + strTemp + ": FP"; }
            else if (strTemp == "2") { strTemp = "  " + strTemp + ": PIN"; }
            else if (strTemp == "3") { strTemp = "  " + strTemp + ": PW"; }
            else if (strTemp == "4") { strTemp = "  " + strTemp + ": RFID"; }
            else if (strTemp == "5") { strTemp = "  " + strTemp + ": FP/PW"; }
            else if (strTemp == "6") { strTemp = "  " + strTemp + ": FP/RF"; }
            else if (strTemp == "7") { strTemp = "  " + strTemp + ": PW/RF"; }
            else if (strTemp == "8") { strTemp = "  " + strTemp + ": PIN & FP"; }
            else if (strTemp == "9") { strTemp = "  " + strTemp + ": FP & PW"; }
            else if (strTemp == "10") { strTemp += ": FP & RFID"; }
            else if (strTemp == "11") { strTemp += ": PW & RFID"; }
            else if (strTemp == "12") { strTemp += ": FP & PW & RFID"; }
            else if (strTemp == "13") { strTemp += ": PIN & FP & PW"; }
            else if (strTemp == "14") { strTemp += ": FP & (RFID/PIN)"; }
            else if (strTemp == "15") { strTemp += ": FACE"; }
            else if (strTemp == "16") { strTemp += ": FACE & FP"; }
            else if (strTemp == "17") { strTemp += ": FACE & PW"; }
            else if (strTemp == "18") { strTemp += ": FACE & RFID"; }
            else if (strTemp == "19") { strTemp += ": FACE & FP & RFID"; }
            else if (strTemp == "20") { strTemp += ": FACE & FP & PW"; }
            else if (strTemp == "21") { strTemp += ": VEIN"; }
            else if (strTemp == "22") { strTemp += ": VEIN & PW"; }
            else if (strTemp == "23") { strTemp += ": VEIN & RFID"; }
            else if (strTemp == "24") { strTemp += ": VEIN & RFID & PW"; }
            else if (strTemp == "25") { strTemp += ": PALM"; }
            else if (strTemp == "26") { strTemp += ": PALM & RF"; }
            else if (strTemp == "27") { strTemp += ": PALM & FACE"; }
            else if (strTemp == "28") { strTemp += ": PALM & FP"; }
            else if (strTemp == "29") { strTemp += ": PALM & FACE & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }
            else if (strTemp == "200") { strTemp += ": Others"; }

            if (IsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);

            // Branch order decides the label. Exact matches for the start and end codes come
            // first, then any code whose last digit is 1, 2 or 3, then exact matches for the other
            // five codes. So 10 gives "10 (Start Job)", 21 gives "21: End Job (Start Job Time)"
            // and 113 gives "113: End Job (Current Time)". 30 to 70 pass the digit tests because
            // they end in 0. Substring always has a character to take, since int.ToString returns
            // at least one digit.
            string workcodeTemp = AttState.ToString();
            if (workcodeTemp == strStartJob)
            {
                workcodeTemp = workcodeTemp + " (Start Job)";
            }
            else if (workcodeTemp == strEndJob)
            {
                workcodeTemp = workcodeTemp + " (End Job)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "1")
            {
                workcodeTemp = workcodeTemp + ": End Job (Start Job Time)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "2")
            {
                workcodeTemp = workcodeTemp + ": End Job (Maximum Time)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "3")
            {
                workcodeTemp = workcodeTemp + ": End Job (Current Time)";
            }
            else if (workcodeTemp == strReceptionUnits)
            {
                workcodeTemp = workcodeTemp + " (Reception Units)";
            }
            else if (workcodeTemp == strPauseJob)
            {
                workcodeTemp = workcodeTemp + " (Pause Job)";
            }
            else if (workcodeTemp == strRestartJob)
            {
                workcodeTemp = workcodeTemp + " (Restart Job)";
            }
            else if (workcodeTemp == strCheckIn)
            {
                workcodeTemp = workcodeTemp + " (Check-IN)";
            }
            else if (workcodeTemp == strCheckOut)
            {
                workcodeTemp = workcodeTemp + " (Check-OUT)";
            }
            // An unmatched code, such as 99, reaches this line as the bare number.
            if (IsInValid == 0)
                OutputMessage("...StatusCode: " + workcodeTemp);

            // Which detail lines print depends on AttState. Project and JobNumber are left out for
            // the check-in and check-out codes, and Task is also left out for 117. Units is left
            // out for start, pause, restart, check-in and check-out, and OtherUnits prints only
            // for the reception-units code. Code 10 gives Project, JobNumber and Task; 20 adds
            // Units; 30 gives all five; 60 gives none.
            if (IsInValid == 0)
            {
                if (AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Project: " + sProj);

                if (AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...JobNumber: " + sJob);

                // 117 is written as a literal rather than a code field and affects only the Task
                // line.
                if (AttState != 117 && AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Task: " + iTasks.ToString());

                if (AttState != int.Parse(strStartJob) && AttState != int.Parse(strPauseJob) && AttState != int.Parse(strRestartJob) && AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Units: " + tUnits.ToString());

                // lUnits is shown only for this one code, so for every other code its value never
                // reaches the log.
                if (AttState == int.Parse(strReceptionUnits))
                    OutputMessage("...OtherUnits: " + lUnits.ToString());
            }

            string strMonth = Month.ToString("D2");
            string strDay = Day.ToString("D2");
            string strHour = Hour.ToString("D2");
            string strMinute = Minute.ToString("D2");
            string strSecond = Second.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + Year.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// C# SDK form of the job-costing event. The number is unsigned and the "not enabled" text
        /// is a literal. The method mapping, label order and detail rules are the same as in the
        /// string-ID form.
        /// </summary>
        private void OnJobCostingTransactionEx(object sender, uint EnrollNumber, int IsInValid, int AttState, int VerifyMethod, int Year, int Month, int Day, int Hour, int Minute, int Second, string sProj, string sJob, int iTasks, int tUnits, int lUnits)
        {
            OutputMessage("RTEvent OnJobCostingTrasactionEx Has been Triggered, Verified OK");
            OutputMessage("...UserID:" + EnrollNumber);

            if (IsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage("...UserEnable: No");

            string strTemp = VerifyMethod.ToString();

            if (strTemp == "0") { strTemp = "  " + strTemp + ": ANY (FACE/FP/RFID/PW)"; }
            else if (strTemp == "1") { strTemp = "  " + strTemp + ": FP"; }
            else if (strTemp == "2") { strTemp = "  " + strTemp + ": PIN"; }
            else if (strTemp == "3") { strTemp = "  " + strTemp + ": PW"; }
            else if (strTemp == "4") { strTemp = "  " + strTemp + ": RFID"; }
            else if (strTemp == "5") { strTemp = "  " + strTemp + ": FP/PW"; }
            else if (strTemp == "6") { strTemp = "  " + strTemp + ": FP/RF"; }
            else if (strTemp == "7") { strTemp = "  " + strTemp + ": PW/RF"; }
            else if (strTemp == "8") { strTemp = "  " + strTemp + ": PIN & FP"; }
            else if (strTemp == "9") { strTemp = "  " + strTemp + ": FP & PW"; }
            else if (strTemp == "10") { strTemp += ": FP & RFID"; }
            else if (strTemp == "11") { strTemp += ": PW & RFID"; }
            else if (strTemp == "12") { strTemp += ": FP & PW & RFID"; }
            else if (strTemp == "13") { strTemp += ": PIN & FP & PW"; }
            else if (strTemp == "14") { strTemp += ": FP & (RFID/PIN)"; }
            else if (strTemp == "15") { strTemp += ": FACE"; }
            else if (strTemp == "16") { strTemp += ": FACE & FP"; }
            else if (strTemp == "17") { strTemp += ": FACE & PW"; }
            else if (strTemp == "18") { strTemp += ": FACE & RFID"; }
            else if (strTemp == "19") { strTemp += ": FACE & FP & RFID"; }
            else if (strTemp == "20") { strTemp += ": FACE & FP & PW"; }
            else if (strTemp == "21") { strTemp += ": VEIN"; }
            else if (strTemp == "22") { strTemp += ": VEIN & PW"; }
            else if (strTemp == "23") { strTemp += ": VEIN & RFID"; }
            else if (strTemp == "24") { strTemp += ": VEIN & RFID & PW"; }
            else if (strTemp == "25") { strTemp += ": PALM"; }
            else if (strTemp == "26") { strTemp += ": PALM & RF"; }
            else if (strTemp == "27") { strTemp += ": PALM & FACE"; }
            else if (strTemp == "28") { strTemp += ": PALM & FP"; }
            else if (strTemp == "29") { strTemp += ": PALM & FACE & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }
            else if (strTemp == "200") { strTemp += ": Others"; }

            if (IsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);

            // Same branch order as above: a code such as 21 still reads as an end-job code before
            // the exact tests for 30 to 70 are reached.
            string workcodeTemp = AttState.ToString();
            if (workcodeTemp == strStartJob)
            {
                workcodeTemp = workcodeTemp + " (Start Job)";
            }
            else if (workcodeTemp == strEndJob)
            {
                workcodeTemp = workcodeTemp + " (End Job)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "1")
            {
                workcodeTemp = workcodeTemp + ": End Job (Start Job Time)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "2")
            {
                workcodeTemp = workcodeTemp + ": End Job (Maximum Time)";
            }
            else if (workcodeTemp.Substring(workcodeTemp.Length - 1, 1) == "3")
            {
                workcodeTemp = workcodeTemp + ": End Job (Current Time)";
            }
            else if (workcodeTemp == strReceptionUnits)
            {
                workcodeTemp = workcodeTemp + " (Reception Units)";
            }
            else if (workcodeTemp == strPauseJob)
            {
                workcodeTemp = workcodeTemp + " (Pause Job)";
            }
            else if (workcodeTemp == strRestartJob)
            {
                workcodeTemp = workcodeTemp + " (Restart Job)";
            }
            else if (workcodeTemp == strCheckIn)
            {
                workcodeTemp = workcodeTemp + " (Check-IN)";
            }
            else if (workcodeTemp == strCheckOut)
            {
                workcodeTemp = workcodeTemp + " (Check-OUT)";
            }
            if (IsInValid == 0)
                OutputMessage("...StatusCode: " + workcodeTemp);

            // Same per-code detail rules as the string-ID form, with the same int.Parse calls on
            // the code fields at every event.
            if (IsInValid == 0)
            {
                if (AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Project: " + sProj);

                if (AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...JobNumber: " + sJob);

                if (AttState != 117 && AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Task: " + iTasks.ToString());

                if (AttState != int.Parse(strStartJob) && AttState != int.Parse(strPauseJob) && AttState != int.Parse(strRestartJob) && AttState != int.Parse(strCheckIn) && AttState != int.Parse(strCheckOut))
                    OutputMessage("...Units: " + tUnits.ToString());

                if (AttState == int.Parse(strReceptionUnits))
                    OutputMessage("...OtherUnits: " + lUnits.ToString());
            }

            string strMonth = Month.ToString("D2");
            string strDay = Day.ToString("D2");
            string strHour = Hour.ToString("D2");
            string strMinute = Minute.ToString("D2");
            string strSecond = Second.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + Year.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// Plainer attendance event with an integer ID and no work code. The enable, status and
        /// verify-mode lines follow the same IsInValid rule as the Ex sinks, and the time line
        /// always prints.
        /// </summary>
        private void OnAttTransaction(int idwEnrollNumber, int idwIsInValid, int idwAttState, int idwVerifyMethod, int idwYear, int idwMonth, int idwDay, int idwHour, int idwMinute, int idwSecond)
        {
            OutputMessage("RTEvent OnAttTrasaction Has been Triggered, Verified OK");
            OutputMessage("...UserID: " + idwEnrollNumber.ToString());

            if (idwIsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage("...UserEnable: No");

            if (idwIsInValid == 0)
                OutputMessage("...StatusCode: " + idwAttState.ToString());

            string strTemp = idwVerifyMethod.ToString();

            // This table differs from the Ex sinks. Here 0 reads FP and 1 reads PIN, labels are
            // appended with no leading spaces, and only 0 to 9 and 101 are named, so a code such
            // as 200 stays bare.
            if (strTemp == "0") { strTemp += ": FP"; }
            else if (strTemp == "1") { strTemp += ": PIN"; }
            else if (strTemp == "2") { strTemp += ": RF"; }
            else if (strTemp == "3") { strTemp += ": PIN & PW"; }
            else if (strTemp == "4") { strTemp += ": PIN & FP"; }
            else if (strTemp == "5") { strTemp += ": FP & (PIN & PW)"; }
            else if (strTemp == "6") { strTemp += ": FP & RF"; }
            else if (strTemp == "7") { strTemp += ": (PIN & PW) & RF"; }
            else if (strTemp == "8") { strTemp += ": FP & PW & RF"; }
            else if (strTemp == "9") { strTemp += ": (PIN & PW) & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }

            if (idwIsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);

            string strMonth = idwMonth.ToString("D2");
            string strDay = idwDay.ToString("D2");
            string strHour = idwHour.ToString("D2");
            string strMinute = idwMinute.ToString("D2");
            string strSecond = idwSecond.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + idwYear.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// C# SDK form of the plain attendance event, with an unsigned ID printed right after the
        /// colon; its table and conditions match the integer form.
        /// </summary>
        private void OnAttTransaction(object sender, uint idwEnrollNumber, int idwIsInValid, int idwAttState, int idwVerifyMethod, int idwYear, int idwMonth, int idwDay, int idwHour, int idwMinute, int idwSecond)
        {
            OutputMessage("RTEvent OnAttTrasaction Has been Triggered, Verified OK");
            OutputMessage("...UserID:" + idwEnrollNumber);

            if (idwIsInValid == 0)
                OutputMessage("...UserEnable: Yes");
            else
                OutputMessage("...UserEnable: No");

            if (idwIsInValid == 0)
                OutputMessage("...StatusCode: " + idwAttState.ToString());

            string strTemp = idwVerifyMethod.ToString();

            if (strTemp == "0") { strTemp += ": FP"; }
            else if (strTemp == "1") { strTemp += ": PIN"; }
            else if (strTemp == "2") { strTemp += ": RF"; }
            else if (strTemp == "3") { strTemp += ": PIN & PW"; }
            else if (strTemp == "4") { strTemp += ": PIN & FP"; }
            else if (strTemp == "5") { strTemp += ": FP & (PIN & PW)"; }
            else if (strTemp == "6") { strTemp += ": FP & RF"; }
            else if (strTemp == "7") { strTemp += ": (PIN & PW) & RF"; }
            else if (strTemp == "8") { strTemp += ": FP & PW & RF"; }
            else if (strTemp == "9") { strTemp += ": (PIN & PW) & FP"; }
            else if (strTemp == "101") { strTemp += ": Slave Device"; }

            if (idwIsInValid == 0)
                OutputMessage("...VerifyMode: " + strTemp);

            string strMonth = idwMonth.ToString("D2");
            string strDay = idwDay.ToString("D2");
            string strHour = idwHour.ToString("D2");
            string strMinute = idwMinute.ToString("D2");
            string strSecond = idwSecond.ToString("D2");
            OutputMessage("...Time: " + strDay + "-" + strMonth + "-" + idwYear.ToString() + " " + strHour + ":" + strMinute + ":" + strSecond);
        }

        /// <summary>
        /// A negative score prints one fixed line and returns. Zero and above print a prefix
        /// followed by the score.
        /// </summary>
        private void OnFingerFeature(int Score)
        {
            if (Score < 0)
            {
                OutputMessage(StringTable.StringAt2534());
                return;
            }
            OutputMessage(StringTable.StringAt2535() + Score.ToString());
        }

        /// <summary>
        /// Same rule, applied to e.score from the event object.
        /// </summary>
        private void OnFingerFeature(object sender, TalleVik._IZKEMEvents_OnFingerFeatureEvent e)
        {
            if (e.score < 0)
            {
                OutputMessage(StringTable.StringAt2534());
                return;
            }
            OutputMessage(StringTable.StringAt2535() + e.score.ToString());
        }

        /// <summary>
        /// Any non-zero ActionResult prints one fixed line and returns without showing the code. On
        /// 0, a header is followed by one line joining enroll number, finger index and template
        /// length, each after its own string-table prefix.
        /// </summary>
        private void OnEnrollFinger(int EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            if (ActionResult != 0)
            {
                OutputMessage(StringTable.StringAt2539());
                return;
            }
            OutputMessage(StringTable.StringAt2540());
            OutputMessage(StringTable.StringAt2536() + EnrollNumber + StringTable.StringAt2537() + FingerIndex.ToString() + StringTable.StringAt2538() + TemplateLength.ToString());
        }

        /// <summary>
        /// Differs from OnEnrollFinger by printing a non-zero ActionResult after its prefix, so the
        /// code itself is kept in the log; on 0 it uses its own header but the same detail line.
        /// </summary>
        private void OnEnrollFingerEx(string EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength)
        {
            if (ActionResult != 0)
            {
                OutputMessage(StringTable.StringAt2541() + ActionResult.ToString());
                return;
            }
            OutputMessage(StringTable.StringAt2542());
            OutputMessage(StringTable.StringAt2536() + EnrollNumber + StringTable.StringAt2537() + FingerIndex.ToString() + StringTable.StringAt2538() + TemplateLength.ToString());
        }

        /// <summary>
        /// C# SDK form printing the same lines as the integer form, with the unsigned number joined
        /// in place of the integer one.
        /// </summary>
        private void OnEnrollFinger(object sender, uint EnrollNumber, int FingerIndex, int ActionResult, int TemplateLength, byte[] Template)
        {
            if (ActionResult != 0)
            {
                OutputMessage(StringTable.StringAt2539());
                return;
            }
            OutputMessage(StringTable.StringAt2540());
            OutputMessage(StringTable.StringAt2536() + EnrollNumber + StringTable.StringAt2537() + FingerIndex.ToString() + StringTable.StringAt2538() + TemplateLength.ToString());
        }

        /// <summary>
        /// Prints the key value after a prefix. Both forms share the text, the C# one reading
        /// e.key.
        /// </summary>
        private void OnKeyPress(int Key)
        {
            OutputMessage(StringTable.StringAt2543() + Key.ToString());
        }

        private void OnKeyPress(object sender, TalleVik._IZKEMEvents_OnKeyPressEvent e)
        {
            OutputMessage(StringTable.StringAt2543() + e.key.ToString());
        }

        /// <summary>
        /// Two lines per deletion: a header, then the enroll number and finger index, each after
        /// its own prefix.
        /// </summary>
        private void OnDeleteTemplate(int EnrollNumber, int FingerIndex)
        {
            OutputMessage(StringTable.StringAt2546());
            OutputMessage(StringTable.StringAt2544() + EnrollNumber.ToString() + StringTable.StringAt2545() + FingerIndex.ToString());
        }

        private void OnDeleteTemplate(object sender, uint EnrollNumber, int FingerIndex)
        {
            OutputMessage(StringTable.StringAt2546());
            OutputMessage(StringTable.StringAt2544() + EnrollNumber.ToString() + StringTable.StringAt2545() + FingerIndex.ToString());
        }

        /// <summary>
        /// Prints a header and the new enroll number. The form taking a sender prints the same two
        /// lines from its unsigned number.
        /// </summary>
        private void OnNewUser(int EnrollNumber)
        {
            OutputMessage(StringTable.LookupString1012());
            OutputMessage(StringTable.LookupString1013() + EnrollNumber.ToString());
        }

        private void OnNewUser(object sender, uint EnrollNumber, byte[] field1, byte[] field2, byte[] field3)
        {
            OutputMessage(StringTable.LookupString1012());
            OutputMessage(StringTable.LookupString1013() + EnrollNumber.ToString());
        }

        /// <summary>
        /// Header, then the card number; the C# form reads it from e.cardNumber.
        /// </summary>
        private void OnHIDNum(int CardNumber)
        {
            OutputMessage(StringTable.LookupString1014());
            OutputMessage(StringTable.LookupString1015() + CardNumber.ToString());
        }

        private void OnHIDNum(object sender, TalleVik._IZKEMEvents_OnHIDNumEvent e)
        {
            OutputMessage(StringTable.LookupString1014());
            OutputMessage(StringTable.LookupString1015() + e.cardNumber.ToString());
        }

        /// <summary>
        /// Four lines: a header, then alarm type, enroll number and verified value, each printed as
        /// a raw integer after its prefix. The enroll-number prefix is the same string-table entry
        /// OnWriteCard uses.
        /// </summary>
        private void OnAlarm(int AlarmType, int EnrollNumber, int Verified)
        {
            OutputMessage(StringTable.StringAt2547());
            OutputMessage(StringTable.StringAt2548() + AlarmType.ToString());
            OutputMessage(StringTable.LookupString1022() + EnrollNumber.ToString());
            OutputMessage(StringTable.StringAt2549() + Verified.ToString());
        }

        private void OnAlarm(object sender, TalleVik._IZKEMEvents_OnAlarmEvent e)
        {
            OutputMessage(StringTable.StringAt2547());
            OutputMessage(StringTable.StringAt2548() + e.alarmType.ToString());
            OutputMessage(StringTable.LookupString1022() + e.enrollNumber.ToString());
            OutputMessage(StringTable.StringAt2549() + e.verified.ToString());
        }

        /// <summary>
        /// Header first, then the raw event type after its prefix; no value is translated.
        /// </summary>
        private void OnDoor(int EventType)
        {
            OutputMessage(StringTable.StringAt2551());
            OutputMessage(StringTable.StringAt2550() + EventType.ToString());
        }

        private void OnDoor(object sender, TalleVik._IZKEMEvents_OnDoorEvent e)
        {
            OutputMessage(StringTable.StringAt2551());
            OutputMessage(StringTable.StringAt2550() + e.eventType.ToString());
        }

        /// <summary>
        /// A header, then one of two lines, chosen by whether ActionResult is exactly 0.
        /// </summary>
        private void OnEmptyCard(int ActionResult)
        {
            OutputMessage(StringTable.LookupString1018());
            if (ActionResult == 0)
                OutputMessage(StringTable.LookupString1016());
            else
                OutputMessage(StringTable.LookupString1017());
        }

        private void OnEmptyCard(object sender, TalleVik._IZKEMEvents_OnEmptyCardEvent e)
        {
            OutputMessage(StringTable.LookupString1018());
            if (e.actionResult == 0)
                OutputMessage(StringTable.LookupString1016());
            else
                OutputMessage(StringTable.LookupString1017());
        }

        /// <summary>
        /// The header always prints. A non-zero ActionResult adds one line and stops. A result of 0
        /// adds a result line, the enroll number and the written length.
        /// </summary>
        private void OnWriteCard(int EnrollNumber, int ActionResult, int Length)
        {
            OutputMessage(StringTable.LookupString1020());
            if (ActionResult != 0)
            {
                OutputMessage(StringTable.LookupString1019());
                return;
            }
            OutputMessage(StringTable.LookupString1021());
            OutputMessage(StringTable.LookupString1022() + EnrollNumber.ToString());
            OutputMessage(StringTable.LookupString1023() + Length.ToString());
        }

        private void OnWriteCard(object sender, TalleVik._IZKEMEvents_OnWriteCardEvent e)
        {
            OutputMessage(StringTable.LookupString1020());
            if (e.actionResult != 0)
            {
                OutputMessage(StringTable.LookupString1019());
                return;
            }
            OutputMessage(StringTable.LookupString1021());
            OutputMessage(StringTable.LookupString1022() + e.enrollNumber.ToString());
            OutputMessage(StringTable.LookupString1023() + e.length.ToString());
        }

        #endregion

        /// <summary>
        /// Polls the device while the connection is up and the polling path is chosen. Both
        /// conditions are checked before each round, so a lost connection or a true
        /// boolIsUsingTimer ends the loop within one round. Each round calls ReadRTLog once and, if
        /// that returns true, calls GetRTLog until it returns false. The empty body means any
        /// effect comes from those calls themselves.
        /// </summary>
        private void MonitorRealTimeLog()
        {
            while (ConnectionForm.GetLastConnectStatus() && !boolIsUsingTimer)
            {
                // Same SDK test as in the constructor, but evaluated every round, so each round
                // uses whichever SDK kind is current at that moment.
                if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
                {
                    if (ConnectionForm.GetSerialDevice().ReadRTLog(ConnectionForm.GetLastMachineNumber()))
                    {
                        while (ConnectionForm.GetSerialDevice().GetRTLog(ConnectionForm.GetLastMachineNumber()))
                        {
                        }
                    }
                }
                else
                {
                    if (ConnectionForm.GetNetDevice().ReadRTLog(ConnectionForm.GetLastMachineNumber()))
                    {
                        while (ConnectionForm.GetNetDevice().GetRTLog(ConnectionForm.GetLastMachineNumber()))
                        {
                        }
                    }
                }
                // The 100 ms pause keeps the loop from spinning when the device has nothing to
                // read.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Entry point handed to the ThreadStart delegate in the constructor.
        /// </summary>
        private void RunMonitor()
        {
            MonitorRealTimeLog();
        }

        private void DeviceLogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sinks are removed first so that no event reaches OutputMessage while the form and
            // its list box are torn down. The SDK objects come from ConnectionForm, and if they
            // outlive this form they would otherwise keep calling into it.
            HookEvents(false);
            try
            {
                // The thread is aborted only on the polling path, because on the timer path its
                // loop never ran. Any exception from Abort is swallowed so closing the form always
                // goes ahead.
                if (!boolIsUsingTimer)
                {
                    myMonitorThread.Abort();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Can be called from any thread. If the list box belongs to another thread, the method
        /// re-enters itself through Invoke, which blocks until the UI thread has run it, and then
        /// returns so the item is not added twice. Inserting at Items.Count appends at the end, as
        /// Add does.
        /// </summary>
        public void AppendLogItem(string strMsg)
        {
            if (LstMessages.InvokeRequired)
            {
                this.Invoke(new AppendLogHandler(AppendLogItem), new object[] { strMsg });
                return;
            }
            LstMessages.Items.Insert(LstMessages.Items.Count, strMsg);
        }

        /// <summary>
        /// Appends one line to a file beside the executable. Path.GetDirectoryName returns the
        /// folder with no trailing separator, and the string-table name is joined to it as is. The
        /// file therefore lands inside that folder only if the table entry itself begins with a
        /// separator.
        /// </summary>
        private void LogFOpen(string strMsg)
        {
            // Any exception, such as a locked file or a read-only folder, is swallowed. The line
            // is then dropped and the caller carries on without knowing.
            try
            {
                if (!File.Exists(Path.GetDirectoryName(Application.ExecutablePath) + StringTable.StringAt2527()))
                    File.Create(Path.GetDirectoryName(Application.ExecutablePath) + StringTable.StringAt2527()).Dispose();
                // A new writer is opened in append mode and closed for every line, so nothing
                // stays open between calls.
                StreamWriter outWriter = new StreamWriter(Path.GetDirectoryName(Application.ExecutablePath) + StringTable.StringAt2527(), true);
                outWriter.WriteLine(strMsg);
                outWriter.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// With LogToFile set, the line goes only to the file and never to the list. Otherwise the
        /// COM path adds to the list box directly, while the other path goes through AppendLogItem,
        /// which hands the call to the UI thread when needed. The direct Add makes no such check,
        /// so it relies on its caller already being on the list's owning thread.
        /// </summary>
        private void OutputMessage(string strMsg)
        {
            if (MessageDialog.LogToFile)
            {
                LogFOpen(strMsg);
                return;
            }
            if (ConnectionForm.GetSdkKind() == StringTable.GetString0())
            {
                LstMessages.Items.Add(strMsg);
                return;
            }
            AppendLogItem(strMsg);
        }

        /// <summary>
        /// The flag is cleared first and set again only when the box is checked, so it always ends
        /// equal to chkKeepMsg.Checked. LogToFile is reached through the type name, so the choice
        /// holds for any code that reads it. On checking, two notices go straight to the list
        /// before later lines are diverted to the file; on unchecking, nothing is written.
        /// </summary>
        private void chkKeepMsg_CheckedChanged(object sender, EventArgs e)
        {
            MessageDialog.LogToFile = false;
            if (!chkKeepMsg.Checked)
                return;
            MessageDialog.LogToFile = true;
            LstMessages.Items.Add(StringTable.StringAt2552());
            LstMessages.Items.Add(StringTable.StringAt2553());
        }

        /// <summary>
        /// Close raises FormClosing, which unhooks the sinks and, on the polling path, aborts the
        /// thread.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Does nothing unless MessageDialog.imc is true. Otherwise each control is hidden first
        /// and then handed to its own FadeAnimator, along with a BoxStyle and the value 0.06. The
        /// group box gets the default style and the picture box the vertical one. With imc false,
        /// both controls keep the visibility the designer gave them.
        /// </summary>
        private void InitialEffects()
        {
            if (!MessageDialog.imc)
                return;

            FadeAnimator groupAnimator = new FadeAnimator();
            groupAnimator.kem(BoxStyle.CreateDefault());
            groupAnimator.kem(0.06f);
            GroupBox9.Visible = false;
            groupAnimator.kem(GroupBox9, false, null);

            FadeAnimator fingerAnimator = new FadeAnimator();
            fingerAnimator.kem(BoxStyle.CreateVertical());
            fingerAnimator.kem(0.06f);
            pbFinger.Visible = false;
            fingerAnimator.kem(pbFinger, false, null);
        }
    }
