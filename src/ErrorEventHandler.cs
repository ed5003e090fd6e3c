/*
 * Delegate type for handlers receiving a sender object and a ScanFailureEventArgs instance.
 */
using System.Drawing.Design;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

public delegate void ErrorEventHandler(object sender, ScanFailureEventArgs e);
