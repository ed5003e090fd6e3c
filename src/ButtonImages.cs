using System.Drawing;

/// <summary>
/// The images of the main window's connect buttons: connect, connected (network and serial),
/// the USB link, and cancel (USB and P4P while connected). Each is a blank placeholder.
/// </summary>
internal static class ButtonImages
{
    private static readonly Image blank = new Bitmap(16, 16);

    public static Image UsbConnection
    {
        get { return blank; }
    }

    public static Image CancelControl
    {
        get { return blank; }
    }

    public static Image GetConnectIcon()
    {
        return blank;
    }

    public static Image GetConnectedIcon()
    {
        return blank;
    }
}
