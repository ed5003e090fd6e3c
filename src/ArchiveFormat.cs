/*
 * Archive format selector whose single member, SGA, is set explicitly to 3.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

internal enum ArchiveFormat
{
	SGA = 3
}
