using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using nr = ICSharpCode.SharpZipLib.Core.ScanEventArgs;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Same signature as CompletedEventHandler, so one method can handle both.
/// </summary>
public delegate void ProgressEventHandler(object sender, nr e);
