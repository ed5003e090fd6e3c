using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using nr = ICSharpCode.SharpZipLib.Core.ScanEventArgs;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Same signature as ProgressEventHandler, so one method can handle both.
/// </summary>
public delegate void CompletedEventHandler(object sender, nr e);
