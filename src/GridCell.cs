/*
 * Holds one grid cell's content, format and style, and works out its laid-out size from its owning
 * Grid. Text formats content with formatString. BuildLayout wraps that text into a PdfTextBlock as
 * wide as the columns the cell spans, and Width turns the wrapped line count into a size cached in
 * cachedWidth. The span setters mark the neighbouring cells they cover as merged through the
 * owner's GetCell, and GetBounds joins this cell's box with the last covered cell's box. None of
 * the setters clears the cached width.
 */
using System;
using System.Drawing;

public sealed class GridCell
{
	internal string formatString;

	internal double cellPadding;

	internal int row;

	internal int column;

	internal object content;

	internal int rowSpan;

	internal int columnSpan;

	internal Grid owner;

	internal Color foreColor;

	internal bool isVisible;

	internal PdfBox bounds;

	/// <summary>
	/// Holds the result of the last GetBounds call and is rewritten on each call.
	/// </summary>
	private PdfBox combinedBounds;

	internal Color backColor;

	internal ContentAlignment alignment;

	internal Font font;

	internal bool isMerged;

	/// <summary>
	/// Zero means not measured yet. Width fills it on its first call for a cell that is not merged.
	/// </summary>
	private double cachedWidth;

	internal PdfTextBlock textLayout;

	internal PdfDocument Sheet
	{ 
		 get
		{
			return owner.Document;
		}
	}

	internal double ColumnWidth
	{ 
		 get
		{
			return owner.Rows[row].GetMaxValue();
		}
	}

	internal string Text
	{ 
		 get
		{
			string result;
			// Null content gives an empty string, so formatString is never applied to null.
			if (content == null)
			{
				result = "";
			}
			else
			{
				string format = formatString;
				object arg = content;
				result = string.Format(format, arg);
			}
			return result;
		}
	}

	internal double RowHeight
	{ 
		 get
		{
			return owner.Columns[column].GetWidth();
		}
	}

	public object Content => content;

	public int RowSpan
	{ 
		 get
		{
			return rowSpan;
		}
	}

	public void SetRowSpan(int value)
	{
		if (value <= 0)
		{
			throw new Exception(StringTable.StringAt2368());
		}
		rowSpan = value;
		// Marks as merged each cell in rows row to row+columnSpan-1 and columns column+1 to
		// column+rowSpan-1; the cell itself stays unmerged. From (0,0) with columnSpan 1 and value
		// 3, cells (0,1) and (0,2) are marked.
		for (int r = row; r < row + columnSpan; r++)
		{
			for (int c = column + 1; c < column + rowSpan; c++)
			{
				owner.GetCell(r, c).isMerged = true;
			}
		}
	}

	public int ColumnSpan
	{ 
		 get
		{
			return columnSpan;
		}
	}

	public void SetColumnSpan(int value)
	{
		if (value <= 0)
		{
			throw new Exception(StringTable.StringAt2369());
		}
		columnSpan = value;
		// Marks rows row+1 to row+columnSpan-1 across columns column to column+rowSpan-1. From
		// (0,0) with rowSpan 1 and value 2, only cell (1,0) is marked.
		for (int r = row + 1; r < row + columnSpan; r++)
		{
			for (int c = column; c < column + rowSpan; c++)
			{
				owner.GetCell(r, c).isMerged = true;
			}
		}
	}

	internal PdfBox GetBounds()
	{
		Grid grid = owner;
		// The last covered cell is at row+columnSpan-1, column+rowSpan-1. For a cell at (2,1) with
		// columnSpan 2 and rowSpan 3, that is (3,3).
		GridCell last = grid.GetCell(row + columnSpan - 1, column + rowSpan - 1);
		combinedBounds = bounds.Union(last.bounds);
		return combinedBounds;
	}

	internal GridCell(Grid owner, int row, int column, ContentAlignment ContentAlignment, Color ForegroundColor, Font Font, double CellPadding)
	{
		rowSpan = 1;
		columnSpan = 1;
		this.row = row;
		formatString = StringTable.StringAt2370();
		isVisible = true;
		font = Font;
		this.owner = owner;
		this.column = column;
		alignment = ContentAlignment;
		foreColor = ForegroundColor;
		cellPadding = CellPadding;
	}

	internal double Width()
	{
		// A zero cache counts as unmeasured, so a width that measures zero is recomputed on every
		// call.
		if (cachedWidth != 0.0)
		{
			return cachedWidth;
		}
		// Merged cells report zero without building a layout or writing the cache.
		if (isMerged)
		{
			return 0.0;
		}
		int num = BuildLayout();
		float num2 = num;
		float size = font.Size;
		float num3 = num2 * size;
		// Line count times font size, plus padding on both sides. Three lines at size 10 with
		// padding 2 give 3*10+4 = 34.
		cachedWidth = num3 + cellPadding * 2.0;
		return cachedWidth;
	}

	internal int BuildLayout()
	{
		double f = RowHeight;
		// Adds the RowHeight of each further cell the span covers in the same row, so the text
		// wraps across the whole merged width.
		if (rowSpan > 1)
		{
			int num = column + 1;
			int num2 = column + rowSpan - 1;
			int num3 = num;
			while (num3 <= num2)
			{
				f += owner.GetCell(row, num3).RowHeight;
				num3++;
			}
		}
		// The height of 1000 only bounds the box, because just the line count is used. The padding
		// is doubled before the inset.
		PdfRectangle rect = new PdfRectangle(Sheet, 0.0, 0.0, f, 1000.0);
		string text = ColorFormatter.EscapeString(Text);
		textLayout = new PdfTextBlock(font, foreColor, rect.Inset(cellPadding * 2.0), alignment, text);
		// Keeps the layout in textLayout and returns the number of wrapped lines.
		return textLayout.WrapLines().Count;
	}

	public void SetFont(Font value)
	{
		font = value;
	}

	public void SetBackColor(Color value)
	{
		backColor = value;
		// Setting a background clears isVisible, and MarkVisible sets it again.
		isVisible = false;
	}

	public void SetForeColor(Color value)
	{
		foreColor = value;
	}

	public void SetAlignment(ContentAlignment value)
	{
		alignment = value;
	}

	public void SetColors(Color foreground, Color background)
	{
		SetForeColor(foreground);
		SetBackColor(background);
	}

	public void MarkVisible()
	{
		isVisible = true;
	}

	public void SetCellPadding(double value)
	{
		// Zero padding is allowed; only negative padding throws.
		if (value < 0.0)
		{
			throw new Exception(StringTable.StringAt2371());
		}
		cellPadding = value;
	}

	public void SetContent(object value)
	{
		content = value;
	}

	public void SetFormatString(string value)
	{
		formatString = value;
	}
}
