/// <summary>
/// One column of a PdfTable, all its rows; its width is its weight's share of the width the table
/// is drawn in.
/// </summary>
public sealed class PdfGridColumn : GridSelection
{
	/// <summary>
	/// The column's width weight.
	/// </summary>
	internal int Weight;

	/// <summary>
	/// The width in points on the current page; below 0 until worked out.
	/// </summary>
	private double width = -1.0;

	internal PdfGridColumn(PdfTable owner, int index)
	{
		this.owner = owner;
		startRow = 0;
		endRow = owner.RowCount - 1;
		startColumn = index;
		endColumn = index;
	}

	internal void SetWeight(int weight)
	{
		Weight = weight;
	}

	/// <summary>
	/// Sets the width; -1 makes the next page work it out again.
	/// </summary>
	internal void SetWidth(double value)
	{
		width = value;
	}

	/// <summary>
	/// The width in points: the weight's part of all the columns' weights, of the width of the
	/// area the table is being drawn in.
	/// </summary>
	internal double GetWidth()
	{
		if (width < 0.0)
		{
			int total = 0;
			foreach (PdfGridColumn column in owner.Columns)
			{
				total += column.Weight;
			}
			width = owner.RemainingArea.width * Weight / total;
		}
		return width;
	}
}
