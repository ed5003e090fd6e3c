using System.Collections;

/// <summary>
/// The part of a PdfTable that one page shows, as PdfTable.Paginate cuts it: the operators that
/// draw its rows, and the area each of its cells takes on the page.
/// </summary>
public sealed class PdfCell
{
	internal int FirstRow;

	internal int LastRow;

	internal int ColumnCount;

	/// <summary>
	/// The content operators that draw the rows.
	/// </summary>
	internal string Content = "";

	/// <summary>
	/// Each cell's area (a PdfBox), under "row,column".
	/// </summary>
	internal Hashtable CellAreas = new Hashtable();

	/// <summary>
	/// The area from the first cell of the first row to the last cell of the last row.
	/// </summary>
	internal PdfBox Area;

	internal PdfCell(int firstRow, int lastRow, int columnCount)
	{
		FirstRow = firstRow;
		LastRow = lastRow;
		ColumnCount = columnCount;
	}

	/// <summary>
	/// Takes the area of the whole part from its corner cells, once their areas are in.
	/// </summary>
	internal void ComputeArea()
	{
		Area = ((PdfBox)CellAreas[FirstRow + ",0"]).Union((PdfBox)CellAreas[LastRow + "," + (ColumnCount - 1)]);
	}
}
