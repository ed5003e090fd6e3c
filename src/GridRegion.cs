/*
 * Same eight members in the same order as GridBorderStyle, so numeric values line up.
 */
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

public enum GridRegion
{
	None,
	Bounds,
	Rows,
	RowsAndBounds,
	Columns,
	ColumnsAndBounds,
	CompleteGrid,
	RowsAndColumns
}
