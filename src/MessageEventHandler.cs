/*
 * Delegate type for handlers receiving a sender object and a ProgressEventArgs instance.
 */
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

public delegate void MessageEventHandler(object sender, ProgressEventArgs e);
