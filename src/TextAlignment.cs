/*
 * Horizontal text alignment, with CENTER first so it is the default value 0.
 */
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public enum TextAlignment
{
	CENTER,
	LEFT,
	RIGHT
}
