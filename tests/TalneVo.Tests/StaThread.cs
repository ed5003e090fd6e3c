using System;
using System.Runtime.ExceptionServices;
using System.Threading;

/// <summary>
/// Runs a test's steps on a thread of their own in a single-threaded apartment, as Windows Forms
/// wants, and throws again what they threw.
/// </summary>
internal static class StaThread
{
    public static void Run(Action steps)
    {
        ExceptionDispatchInfo error = null;
        var thread = new Thread(() =>
        {
            try
            {
                steps();
            }
            catch (Exception e)
            {
                error = ExceptionDispatchInfo.Capture(e);
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        error?.Throw();
    }
}
