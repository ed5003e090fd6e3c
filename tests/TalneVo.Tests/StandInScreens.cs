extern alias standin;
using System;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;

/// <summary>
/// Base of the screen tests that open a screen connected to an in-process TFT terminal stand-in
/// (net SDK unless told "C++"); the message boxes and previews it shows are answered and recorded
/// as "title: text".
/// </summary>
public abstract class StandInScreens : IDisposable
{
    protected readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();
    private readonly TerminalServer server = new TerminalServer(new Terminal(Model.Tft, 0));

    protected StandInScreens()
    {
        server.Start(0, 0);
    }

    public void Dispose()
    {
        server.Dispose();
    }

    protected Terminal T => server.Terminal;

    protected void OnScreen(Func<Form> open, Action<Form> steps, string kind = "C#")
    {
        ScreenHost.Run(server.Port, open, steps, shown =>
        {
            if (shown.DialogResult != DialogResult.None)
                return;
            messages.Add(shown.Text + ": " + string.Join(" ", shown.Controls.Cast<Control>().Where(c => c is Label || c is TextBox).Select(c => c.Text)));
            shown.DialogResult = DialogResult.OK;
        }, kind);
    }
}
