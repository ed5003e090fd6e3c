/*
 * Three-state switch of off, on or dynamic, with Off as default 0.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

public enum ToggleMode
{
	Off,
	On,
	Dynamic
}
