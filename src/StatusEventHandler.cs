/*
 * Delegate type taking a sender and ScanFailureEventArgs, the same signature as ErrorEventHandler.
 */
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

public delegate void StatusEventHandler(object sender, ScanFailureEventArgs e);
