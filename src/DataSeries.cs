/*
 * Represents one row of a PdfTable as a grid selection spanning all its columns, with indexed cell
 * access and a cached largest cell width.
 */
using System;

public sealed class DataSeries : GridSelection
{
    internal double maxValue;
    internal int index;

    /// <summary>
    /// Selects only row index, from column 0 through the table's last column at construction time.
    /// </summary>
    internal DataSeries(PdfTable owner, int index)
    {
        this.owner = owner;
        this.index = index;
        startRow = index;
        endRow = index;
        startColumn = 0;
        endColumn = this.owner.ColumnCount - 1;
    }

    public int GetIndex()
    {
        return index;
    }

    /// <summary>
    /// Throws when the owner has no cell at this row and column.
    /// </summary>
    public Cell this[int column]
    {
        get
        {
            Cell cell = owner.GetCell(index, column);
            if (cell == null)
            {
                throw new Exception(StringTable.GetString217() + column + StringTable.GetString216());
            }
            return cell;
        }
    }

    public double GetMaxValue()
    {
        // Starting at 0 means an empty row, or one where every width is zero or negative, yields
        // 0.
        double max = 0d;
        foreach (Cell cell in Cells)
        {
            double value = cell.Width();
            if (value > max)
            {
                max = value;
            }
        }
        maxValue = max;
        return maxValue;
    }

    /// <summary>
    /// Only positive values are accepted; zero or negative throws.
    /// </summary>
    public void SetMaxValue(double value)
    {
        if (value <= 0d)
        {
            throw new Exception(StringTable.GetString218());
        }
        maxValue = value;
    }
}
