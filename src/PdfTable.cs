/*
 * Lays out a grid of text cells as PDF content, one page-sized segment at a time. Cells live in
 * Cells2 under "row,column" keys, with one DataSeries per row and one PdfGridColumn per column. A
 * second PdfTable in Parent holds the header row and receives the same borders and column widths.
 * Paginate reserves the top of the given box for the header row, then BuildSegment fits as many
 * rows as the remaining height allows, sets each cell's bounds, and RenderContent writes
 * backgrounds, text and borders for those rows. StartRow carries the position between calls, so
 * repeated Paginate calls walk down the table until HasOverflow turns true.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
/// <summary>
/// Also a GridSelection whose owner is itself and whose range spans every cell, as set in the
/// constructor.
/// </summary>
public sealed class PdfTable : GridSelection
{
	/// <summary>
	/// Column and row counts are fixed by the constructor, which creates cells, rows and columns
	/// for exactly these sizes.
	/// </summary>
	internal int ColumnCount;

	internal int RowCount;

	/// <summary>
	/// Maps "row,column" strings to Cell objects, for example "2,0" for row 2, column 0; GetCell
	/// reads it.
	/// </summary>
	internal Hashtable Cells2;

	/// <summary>
	/// The box the current segment is drawn in; Paginate fills it from the caller's box, and
	/// BuildSegment shrinks its height to the rows that fit.
	/// </summary>
	internal PdfBox RemainingArea;

	/// <summary>
	/// Header table whose first row is drawn above this table's rows; SetBorder and SetColumnWidths
	/// pass their values on to it.
	/// </summary>
	internal PdfTable Parent;

	internal PdfDocument Document;

	/// <summary>
	/// Index of the first row not yet placed; BuildSegment advances it after each segment, so the
	/// next call continues where the last one stopped.
	/// </summary>
	internal int StartRow;

	/// <summary>
	/// Set by BuildSegment for RenderContent to read, and reset to 0 before BuildSegment returns.
	/// </summary>
	internal int RowsOnPage;

	internal bool isRootGrid;

	internal ArrayList RowList;

	internal ArrayList ColumnList;

	/// <summary>
	/// Built once from RowList and ColumnList on first access; nothing in this class clears them
	/// afterwards.
	/// </summary>
	private DataSeries[] rowCache;

	private PdfGridColumn[] columnCache;

	/// <summary>
	/// Read by RenderContent; the constructor's width of 0 means no borders are drawn until
	/// SetBorder runs.
	/// </summary>
	private double borderWidth;

	private Color borderColor;

	private GridBorderStyle borderStyle;

	/// <summary>
	/// When true, Paginate reserves the top of the box for Parent's first row and draws it; the
	/// constructor sets it true.
	/// </summary>
	public bool IsRootGrid
	{
		get
		{
			return this.isRootGrid;
		}
		set
		{
			this.isRootGrid = value;
		}
	}

	/// <summary>
	/// The row of the header table (Parent), drawn above the data on every page.
	/// </summary>
	public DataSeries FirstRow
	{
		get
		{
			return this.Parent.Rows[0];
		}
	}

	public DataSeries[] Rows
	{
		get
		{
			if (this.rowCache == null)
			{
				this.rowCache = (this.RowList.ToArray(typeof(DataSeries)) as DataSeries[]);
			}
			return this.rowCache;
		}
	}

	public PdfGridColumn[] Columns
	{
		get
		{
			if (this.columnCache == null)
			{
				this.columnCache = (this.ColumnList.ToArray(typeof(PdfGridColumn)) as PdfGridColumn[]);
			}
			return this.columnCache;
		}
	}

	/// <summary>
	/// Sets color a, width b and style c here and on Parent; a width of 0 or less throws before
	/// anything changes.
	/// </summary>
	public void SetBorder(Color a, double b, GridBorderStyle c)
	{
		if (b <= 0.0)
		{
			throw new Exception(StringTable.GetString2659());
		}
		this.borderColor = a;
		this.borderStyle = c;
		this.borderWidth = b;
		if (this.Parent != null)
		{
			this.Parent.borderColor = a;
			this.Parent.borderStyle = c;
			this.Parent.borderWidth = b;
		}
	}

	/// <summary>
	/// Fewer widths than columns is allowed, and the remaining columns keep their width. Entries
	/// are checked one at a time, so a non-positive entry throws after earlier columns have already
	/// changed. The widths are copied to Parent, so the header columns stand over the data columns.
	/// </summary>
	public void SetColumnWidths(int[] a)
	{
		if (a.Length > this.ColumnCount)
		{
			throw new Exception(StringTable.GetString2661() + this.ColumnCount + StringTable.GetString2662());
		}
		for (int i = 0; i < a.Length; i++)
		{
			if (a[i] <= 0)
			{
				throw new Exception(StringTable.GetString2660());
			}
			this.Columns[i].SetWeight(a[i]);
		}
		if (this.Parent != null)
		{
			this.Parent.SetColumnWidths(a);
		}
	}

	/// <summary>
	/// Looks up row a, column b; any pair outside the table has no key and throws.
	/// </summary>
	public Cell GetCell(int a, int b)
	{
		object obj = this.Cells2[string.Concat(new object[]
		{
			a,
			",",
			b
		})];
		if (obj == null)
		{
			throw new Exception(string.Concat(new object[]
			{
				"Cell [",
				a,
				",",
				b,
				"] does not exist in the Table."
			}));
		}
		return obj as Cell;
	}

	public GridSelection CreateElement(int a, int b, int c, int d)
	{
		return new GridSelection(this, a, b, c, d);
	}

	/// <summary>
	/// Builds Rows × Columns cells with the given defaults, one DataSeries per row and one
	/// PdfGridColumn per column, and selects the whole grid.
	/// </summary>
	internal PdfTable(PdfDocument PdfDocument, ContentAlignment DefaultContentAlignment, Font Font, Color DefaultForegroundColor, int Rows, int Columns, double CellPadding)
	{
		this.isRootGrid = true;
		this.Cells2 = new Hashtable();
		this.RowList = new ArrayList();
		this.owner = this;
		this.Document = PdfDocument;
		this.borderWidth = 0.0;
		this.ColumnList = new ArrayList();
		this.RowCount = Rows;
		this.startRow = 0;
		this.startColumn = 0;
		this.endColumn = Columns - 1;
		this.endRow = Rows - 1;
		this.ColumnCount = Columns;
		for (int i = 0; i < this.ColumnCount; i++)
		{
			for (int j = 0; j < this.RowCount; j++)
			{
				this.Cells2[j + "," + i] = new Cell(this, j, i, DefaultContentAlignment, DefaultForegroundColor, Font, CellPadding);
			}
		}
		for (int j = 0; j < this.RowCount; j++)
		{
			this.RowList.Add(new DataSeries(this, j));
		}
		for (int i = 0; i < this.ColumnCount; i++)
		{
			PdfGridColumn column = new PdfGridColumn(this, i);
			// Integer division, so the weights may not add up to 100: with 3 columns each gets 33,
			// 99 in all.
			column.Weight = 100 / this.ColumnCount;
			this.ColumnList.Add(column);
		}
	}

	/// <summary>
	/// Changes only this table's rows; Parent's header row keeps its height.
	/// </summary>
	public void SetAllRowHeights(double a)
	{
		if (a <= 0.0)
		{
			throw new Exception(StringTable.GetString2663());
		}
		foreach (DataSeries row in this.Rows)
		{
			row.SetMaxValue(a);
		}
	}

	/// <summary>
	/// Copies source rows d through e (inclusive) of a into this table starting at row b, with
	/// columns shifted by c, then writes the source column names into Parent's header row.
	/// </summary>
	public void FillFromTable(DataTable a, int b, int c, int d, int e)
	{
		for (int j = d; j < a.Rows.Count && j <= e; j++)
		{
			// Stops once the target row passes the last table row; for example, b = 1 and d = 2
			// put source row 2 into table row 1.
			if (j + b - d >= this.RowCount)
			{
				break;
			}
			int k = 0;
			while (k < a.Columns.Count && k + c < this.ColumnCount)
			{
				// A negative c skips the source columns whose target would fall left of column 0:
				// with c = -1, source column 0 is dropped and column 1 lands in column 0.
				if (k + c >= 0)
				{
					int num = k + c;
					// The target column must also be below the table's column count.
					if (num < this.ColumnCount)
					{
						this.GetCell(j + b - d, k + c).SetContent(a.Rows[j][k]);
					}
				}
				k++;
			}
		}
		// Column names go into the header table's row.
		for (int i = 0; i < a.Columns.Count && i + c < this.ColumnCount; i++)
		{
			if (i + c >= 0)
			{
				int num = i + c;
				if (num < a.Columns.Count)
				{
					this.FirstRow[i + c].SetContent(a.Columns[i].ColumnName);
				}
			}
		}
	}

	public void FillFromTable(DataTable a, int b, int c)
	{
		// 999999 as the last source row takes every row of a up to that index.
		this.FillFromTable(a, b, c, 0, 999999);
	}

	public void FillFromTable(DataTable a)
	{
		this.FillFromTable(a, 0, 0, 0, 999999);
	}

	/// <summary>
	/// True once StartRow + RowsOnPage passes the last row index; because BuildSegment resets
	/// RowsOnPage to 0, this means every row has been placed.
	/// </summary>
	public bool HasOverflow
	{
		get
		{
			return this.StartRow + this.RowsOnPage > this.RowCount - 1;
		}
	}

	/// <summary>
	/// Fills box a with the next segment and returns it; call it again with a new box while
	/// HasOverflow is false.
	/// </summary>
	public PdfCell Paginate(PdfBox a)
	{
		this.RemainingArea = a.Clone();
		PdfCell result;
		if (this.isRootGrid)
		{
			// The header gets a strip as tall as its row at the top of the box, and the body
			// starts below it with that much less height; a 500-high box and a 20-high header
			// leave 480 for body rows.
			this.Parent.RemainingArea = a.Clone();
			this.Parent.RemainingArea.height = this.FirstRow.GetMaxValue();
			this.RemainingArea.originY += this.FirstRow.GetMaxValue();
			this.RemainingArea.height -= this.FirstRow.GetMaxValue();
			result = this.BuildSegment();
			// The body segment is built first, then the header segment's content is appended to
			// it.
			result.Content += this.Parent.BuildSegment().Content;
			// Reset so the header row is built again on the next page.
			this.Parent.StartRow = 0;
		}
		else
		{
			result = this.BuildSegment();
		}
		foreach (PdfGridColumn column in this.Columns)
		{
			column.SetWidth(-1.0);
		}
		foreach (PdfGridColumn column in this.Parent.Columns)
		{
			column.SetWidth(-1.0);
		}
		return result;
	}

	/// <summary>
	/// Fits rows from StartRow into RemainingArea, sets their cell bounds, renders them, then
	/// advances StartRow.
	/// </summary>
	internal PdfCell BuildSegment()
	{
		int num = this.StartRow;
		double num2 = this.Rows[num].GetMaxValue();
		double num3 = 0.0;
		// Adds row heights until the sum exceeds the area: with heights 20, 20, 20 and a height of
		// 50, rows 0 and 1 fit (40), and the third would make 60, so RowsOnPage becomes 2.
		while (num2 <= this.RemainingArea.height && num < this.RowCount)
		{
			num++;
			num3 = num2;
			if (num < this.RowCount)
			{
				num2 += this.Rows[num].GetMaxValue();
			}
		}
		this.RowsOnPage = num - this.StartRow;
		// The height shrinks to the rows placed (40 in the example above), so a Bounds outline
		// covers only those rows.
		this.RemainingArea.height = num3;
		// If even the first row is too tall, RowsOnPage is 0 and the range is empty.
		PdfCell result = new PdfCell(this.StartRow, this.StartRow + this.RowsOnPage - 1, this.ColumnCount);
		double originY = this.RemainingArea.originY;
		for (int i = this.StartRow; i < this.StartRow + this.RowsOnPage; i++)
		{
			double originX = this.RemainingArea.originX;
			for (int j = 0; j < this.ColumnCount; j++)
			{
				Cell cell = this.GetCell(i, j);
				double num4 = cell.RowHeight;
				cell.bounds = new PdfBox(this.Document, originX, originY, num4, cell.Width());
				originX += num4;
			}
			originY += this.Rows[i].GetMaxValue();
		}
		// Only unmerged cells record their bounds, under their "row,column" key.
		for (int j = this.StartRow; j < this.StartRow + this.RowsOnPage; j++)
		{
			for (int i = 0; i < this.ColumnCount; i++)
			{
				Cell cell = this.GetCell(j, i);
				if (!cell.isMerged)
				{
					result.CellAreas.Add(cell.row + "," + cell.column, cell.GetBounds());
				}
			}
		}
		// Must run before StartRow advances, since RenderContent reads StartRow and RowsOnPage.
		result.Content = this.RenderContent();
		result.ComputeArea();
		this.StartRow = num;
		this.RowsOnPage = 0;
		return result;
	}

	/// <summary>
	/// Writes the placed rows' PDF content in three passes: backgrounds, then text, then borders.
	/// </summary>
	internal string RenderContent()
	{
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = this.StartRow; i < this.StartRow + this.RowsOnPage; i++)
		{
			for (int j = 0; j < this.ColumnCount; j++)
			{
				Cell cell = this.GetCell(i, j);
				if (!cell.isMerged && !cell.isVisible)
				{
					stringBuilder.Append(cell.GetBounds().InsetHorizontally(1.0).CreateElement(cell.backColor, cell.backColor).FillAndOutline());
				}
			}
		}
		stringBuilder.Append(StringTable.GetString2665());
		// Track the last font and color written, so operators are emitted only when a cell
		// differs; the fill color starts as black.
		Font font = null;
		Color color = Color.Black;
		stringBuilder.Append(ColorFormatter.FillColorOperator(Color.Black));
		for (int i = this.StartRow; i < this.StartRow + this.RowsOnPage; i++)
		{
			for (int j = 0; j < this.ColumnCount; j++)
			{
				Cell cell = this.GetCell(i, j);
				if (!cell.isMerged)
				{
					TextBlock textBlock = new TextBlock(cell.font, cell.foreColor, cell.GetBounds().InsetHorizontally(cell.cellPadding * 2.0), cell.alignment, cell.Text);
					if (cell.font != font)
					{
						string fontCommand = ColorFormatter.FontOperator(cell.font);
						// A font is registered with the document the first time any cell uses it.
						if (!this.Document.FontNames().Contains(FontKey.Of(cell.font)))
						{
							this.Document.RegisterFont(cell.font);
						}
						stringBuilder.Append(fontCommand);
						font = cell.font;
					}
					if (cell.foreColor != color)
					{
						stringBuilder.Append(ColorFormatter.FillColorOperator(cell.foreColor));
						color = cell.foreColor;
					}
					stringBuilder.Append(textBlock.BuildContent());
				}
			}
		}
		stringBuilder.Append(StringTable.GetString2664());
		// Borders are drawn only after SetBorder has set a positive width.
		if (this.borderWidth > 0.0)
		{
			// A stroke style built from a throwaway box sets the border color and width for the
			// paths that follow.
			stringBuilder.Append(new PdfBoxElement(this.Document, new PdfBox(this.Document, 0.0, 0.0, 1.0, 1.0), this.borderColor, this.borderWidth).StrokeStyle());
			GridBorderStyle style = this.borderStyle;
			// Styles that include bounds outline the whole segment area.
			if (style == GridBorderStyle.Bounds || style == GridBorderStyle.RowsAndBounds || style == GridBorderStyle.ColumnsAndBounds || style == GridBorderStyle.CompleteGrid)
			{
				stringBuilder.Append(this.RemainingArea.CreateElement(this.borderColor, this.borderWidth).Outline());
			}
			for (int i = this.StartRow; i < this.StartRow + this.RowsOnPage; i++)
			{
				for (int j = 0; j < this.ColumnCount; j++)
				{
					Cell cell = this.GetCell(i, j);
					if (!cell.isMerged)
					{
						// Row paths are skipped for the segment's first row, and column paths are
						// skipped for column 0.
						if (i != this.StartRow && (style == GridBorderStyle.CompleteGrid || style == GridBorderStyle.Rows || style == GridBorderStyle.RowsAndBounds || style == GridBorderStyle.RowsAndColumns))
						{
							stringBuilder.Append(cell.GetBounds().BuildCenteredPath(this.borderColor, this.borderWidth).BuildContent());
						}
						if (j != 0 && (style == GridBorderStyle.CompleteGrid || style == GridBorderStyle.Columns || style == GridBorderStyle.ColumnsAndBounds || style == GridBorderStyle.RowsAndColumns))
						{
							stringBuilder.Append(cell.GetBounds().BuildTopPath(this.borderColor, this.borderWidth).BuildContent());
						}
					}
				}
			}
		}
		return stringBuilder.ToString();
	}

	// The names the screens use.
	public void ImportDataTable(DataTable a) { this.FillFromTable(a); }
	public void gzm(DataTable a) { this.FillFromTable(a); }
	/// <summary>
	/// Setting false stops Paginate from drawing the header row.
	/// </summary>
	public void SetHeadersVisible(bool a) { this.IsRootGrid = a; }
	public void gzm(bool a) { this.IsRootGrid = a; }
	public DataSeries HeadersRow() { return this.FirstRow; }
	public DataSeries gzn() { return this.FirstRow; }
	public void SetBorders(Color a, double b, GridBorderStyle c) { this.SetBorder(a, b, c); }
	public void gzm(Color a, double b, GridBorderStyle c) { this.SetBorder(a, b, c); }
	public void SetColumnsWidth(int[] a) { this.SetColumnWidths(a); }
	public void gzm(int[] a) { this.SetColumnWidths(a); }
	public PdfGridColumn[] gzp() { return this.Columns; }
	/// <summary>
	/// Returns HasOverflow, which is true once all rows have been placed.
	/// </summary>
	public bool AllTablePagesCreated() { return this.HasOverflow; }
	public bool gzr() { return this.HasOverflow; }
	public PdfCell CreateTablePage(PdfBox a) { return this.Paginate(a); }
	public PdfCell gzm(PdfBox a) { return this.Paginate(a); }
}
