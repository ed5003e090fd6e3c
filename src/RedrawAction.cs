/*
 * Four redraw requests: show, hide, update, or begin an update.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

public enum RedrawAction
{
	Show,
	Hide,
	Update,
	BeginUpdate
}
