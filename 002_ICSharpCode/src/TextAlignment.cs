using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using com.yes.nordalia.iclock.sdk.util;

public enum TextAlignment
{
	/// <summary>
	/// CENTER is 0, so a default-initialised field means centred, not left.
	/// </summary>
	CENTER,
	LEFT,
	RIGHT
}
