using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using com.yes.nordalia.iclock.sdk.util;

internal enum ArchiveFormat
{
	/// <summary>
	/// The only member is set to 3, so the default value 0 matches no member.
	/// </summary>
	SGA = 3
}
