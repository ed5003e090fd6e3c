/*
 * Six anchor points, three along the top edge and three along the bottom.
 */
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public enum AnchorPosition
{
	TOPLEFT,
	TOPCENTER,
	TOPRIGHT,
	BOTTOMLEFT,
	BOTTOMCENTER,
	BOTTOMRIGHT
}
