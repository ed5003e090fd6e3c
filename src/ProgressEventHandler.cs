/*
 * Delegate type taking a sender and a ScanEventArgs, the same shape as CompletedEventHandler.
 */
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

public delegate void ProgressEventHandler(object sender, ScanEventArgs e);
