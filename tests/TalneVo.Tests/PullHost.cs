using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Runs the access-panel hub and its screens on an STA thread against the plcommpro stand-in (one
/// in-memory panel for the process); every 50 ms each modal box of that thread is handed to the
/// test's answer. Also finds, clicks and reads what the screens and the panel
/// hold.
/// </summary>
internal static class PullHost
{
    // The open windows of this thread (other tests run windows on their own threads).
    public static List<Form> Mine()
    {
        return Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList();
    }

    // Runs the steps with the hub open (connected when asked), then closes all.
    public static void Run(bool connect, Action<Form> steps, Action<Form> answer, Func<Form> open = null)
    {
        StaThread.Run(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => Mine().Where(f => f.Modal).ToList().ForEach(answer);
            timer.Start();
            try
            {
                var hub = (open ?? (() => new PullToolsForm()))();
                hub.Show();
                if (connect)
                    Click(hub, "connectButton");
                steps(hub);
            }
            finally
            {
                Mine().ForEach(f => f.Close());
                timer.Dispose();
            }
        });
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static void Click(Form form, string button)
    {
        Find<Button>(form, button).PerformClick();
    }

    public static T Screen<T>(Form hub, string button) where T : Form
    {
        Click(hub, button);
        return Mine().OfType<T>().Single();
    }

    // What the panel holds: the rows of a table that match the filter.
    public static int Rows(string table, string filter)
    {
        return MessageDialog.GetDeviceData(table, out DataTable rows, "*", filter, "");
    }

    public static void Pump(Func<bool> done, int milliseconds = 5000)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }
}
