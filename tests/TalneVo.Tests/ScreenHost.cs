extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;

/// <summary>
/// Opens a screen on an STA thread with the main window's SDK of the given kind ("C#" the net
/// SDK, "C++" the COM SDK) connected to a terminal stand-in, runs the steps and closes it; every
/// 50 ms each modal box still open (message box, preview, save dialog) is handed to answer, also
/// one given a result that has not closed yet.
/// </summary>
internal static class ScreenHost
{
    public static void Run(int port, Func<Form> open, Action<Form> steps, Action<Form> answer, string kind = "C#")
    {
        StaThread.Run(() =>
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form shown in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Modal && f.Visible).ToList())
                        answer(shown);
                };
                timer.Start();
                ConnectionForm.SetSdkKind(kind);
                ConnectionForm.SetLastMachineNumber(1);
                bool com = kind == "C++";
                ConnectionForm.SetLastConnectStatus(com ? ConnectionForm.GetSerialDevice().Connect_Net("127.0.0.1", port) : ConnectionForm.GetNetDevice().Connect_Net("127.0.0.1", port));
                Form form = open();
                // Under Mono a window with a message loop of its own on another thread (the main
                // window's connect splash) takes the timer along; started again, it ticks here.
                timer.Stop();
                timer.Start();
                try
                {
                    form.Show();
                    steps(form);
                }
                finally
                {
                    if (!form.IsDisposed)
                        form.Close();
                    ConnectionForm.GetNetDevice().Disconnect();
                    ConnectionForm.GetSerialDevice().Disconnect();
                    ConnectionForm.SetLastConnectStatus(false);
                }
            }
        });
    }

    // An answer that records each box not yet answered as "title: the texts of its labels and text
    // boxes" and closes it with the result.
    public static Action<Form> Recording(List<string> messages, DialogResult result = DialogResult.OK)
    {
        return shown =>
        {
            if (shown.DialogResult != DialogResult.None)
                return;
            messages.Add(shown.Text + ": " + string.Join(" ", shown.Controls.Cast<Control>().Where(c => c is Label || c is TextBox).Select(c => c.Text)));
            shown.DialogResult = result;
        };
    }

    // Runs the steps as Run does, answering each box OK and recording it.
    public static void Record(int port, List<string> messages, Func<Form> open, Action<Form> steps, string kind = "C#")
    {
        Run(port, open, steps, Recording(messages), kind);
    }

    // Fills boxes (field, text, ...) and clicks the button named last.
    public static void Do(Form form, params string[] steps)
    {
        for (int i = 0; i + 1 < steps.Length; i += 2)
            Sdk.Get<Control>(form, steps[i]).Text = steps[i + 1];
        Sdk.Get<Button>(form, steps.Last()).PerformClick();
    }
}

/// <summary>
/// A test of screens against its own terminal stand-in: message boxes are answered and recorded
/// in messages as "title: text" (their labels).
/// </summary>
public abstract class ScreenTest : IDisposable
{
    protected readonly List<string> messages = new List<string>();
    protected readonly TerminalServer server = new TerminalServer(new Terminal(Model.Tft, 0));

    protected ScreenTest()
    {
        server.Start(0, 0);
    }

    public virtual void Dispose()
    {
        server.Dispose();
    }

    protected Terminal T => server.Terminal;

    protected void OnScreen(Func<Form> open, Action<Form> steps, string kind = "C#")
    {
        ScreenHost.Record(server.Port, messages, open, steps, kind);
    }
}
