/*
 * Stand-in for a fingerprint time-attendance terminal: the photos its camera saves and the short
 * messages. The option CapturePic says what the camera saves: 2 (capture and save) a pass photo
 * at each punch, named by the time and the user's ID (yyyyMMddHHmmss-ID), and a bad photo
 * (yyyyMMddHHmmss) for each finger nobody matched; 3 (save failures) only the bad ones; 0, 1 or
 * no option (no capture, capture without saving) nothing. Each photo is a 240x320 JPEG showing
 * its name. Messages are kept as the TSms or TSmsNew records the SDK sends, by ID; a user's link
 * to a message is the per-user record "73/ID:PIN", so it goes with the user.
 * Commands.Photos.cs and Commands.Messages.cs answer their commands.
 */
namespace TalneVo.StandIn
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    public sealed partial class Terminal
    {
        public readonly SortedDictionary<string, byte[]> Photos = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
        public readonly SortedDictionary<int, byte[]> Messages = new SortedDictionary<int, byte[]>();

        // The camera at a punch (the user's ID) or at a finger nobody matched (null).
        private void TakePhoto(string id)
        {
            string mode = Option("CapturePic");
            if (mode != "2" && (mode != "3" || id != null))
                return;
            string name = Now.ToString("yyyyMMddHHmmss") + (id == null ? "" : "-" + id);
            using (Bitmap image = new Bitmap(240, 320))
            using (Graphics g = Graphics.FromImage(image))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.LightSteelBlue);
                g.DrawString(name, SystemFonts.DefaultFont, Brushes.Black, 10, 150);
                image.Save(stream, ImageFormat.Jpeg);
                Photos[name] = stream.ToArray();
            }
        }
    }
}
