/*
 * Delegate type for handlers receiving a sender and KeysRequiredEventArgs.
 */
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

public delegate void WarningEventHandler(object sender, KeysRequiredEventArgs e);
