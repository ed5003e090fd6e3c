using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// This class is an implementation of the 'IComparer' interface.
/// </summary>
public class ListViewItemComparer : IComparer
{
    // The day-first forms the screens write their date cells in, such as "25-12-2023 08:05:09".
    private static readonly string[] DateFormats = { "d-M-yyyy H:m:s", "d-M-yyyy H:m", "d-M-yyyy" };

    private int columnToSort;

    private SortOrder orderOfSort;

    private CaseInsensitiveComparer objectCompare;

    private string[] columnTypes;

    /// <summary>
    /// Class constructor.  Initializes various elements
    /// </summary>
    public ListViewItemComparer()
    {
        // Defaults to column 1, so each item must have at least two subitems or the text
        // comparison throws.
        columnToSort = 1;
        orderOfSort = SortOrder.Ascending;
        objectCompare = new CaseInsensitiveComparer();
    }

    /// <summary>
    /// Takes one type per column, in column order: "int" or StringTable.GetString194() compares
    /// numbers, StringTable.GetString185() dates and times, and any other type ("text",
    /// StringTable.GetString184(), "1", "") text. Sorting starts on column 0, which every item
    /// has while a list is still being filled.
    /// </summary>
    public ListViewItemComparer(string[] columnTypes) : this()
    {
        columnToSort = 0;
        this.columnTypes = columnTypes;
    }

    /// <summary>
    /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
    /// </summary>
    /// <param name="x">First object to be compared</param>
    /// <param name="y">Second object to be compared</param>
    /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than	"y" and positive if 'x' is greater than 'y'</returns>
    public int Compare(Object x, Object y)
    {
        int k = 0;
        ListViewItem item1, item2;

        item1 = (ListViewItem)x;
        item2 = (ListViewItem)y;

        // Equal icons, or indexes 0 and 2, are treated as the
        // same group and ordered by column text instead.
        int group1 = item1.ImageIndex == 2 ? 0 : item1.ImageIndex;
        int group2 = item2.ImageIndex == 2 ? 0 : item2.ImageIndex;
        if (group1 == group2)
        {
            k = CompareCells(item1.SubItems[columnToSort].Text, item2.SubItems[columnToSort].Text);
        }
        else
        {
            // Different icon groups order by icon index, lower first, before the sort direction is
            // applied.
            if (group1 < group2)
            {
                 k = -1;
            }
            else
            {
                k = 1;
            }
        }
        // Direction flips the whole result, so icon grouping reverses too when descending.
        if (orderOfSort == SortOrder.Ascending)
        {
            return k;
        }
        else if (orderOfSort == SortOrder.Descending)
        {
            return (-k);
        }
        else
        {
            // SortOrder.None makes every pair equal.
            return 0;
        }
    }

    /// <summary>
    /// Compares two cells of the sort column as that column's type says. A pair that does not
    /// both read as that type, such as "---" in a number column, compares as text.
    /// </summary>
    private int CompareCells(string a, string b)
    {
        string type = columnTypes != null && columnToSort < columnTypes.Length ? columnTypes[columnToSort] : null;
        if (type == "int" || type == StringTable.GetString194())
        {
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out x) && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
        }
        else if (type == StringTable.GetString185())
        {
            DateTime x, y;
            if (TryParseDate(a, out x) && TryParseDate(b, out y))
                return x.CompareTo(y);
        }
        return objectCompare.Compare(a, b);
    }

    private static bool TryParseDate(string text, out DateTime value)
    {
        return DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value)
            || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
    }

    /// <summary>
    /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '1', or to '0' with column types).
    /// </summary>
    public int ColumnIndex
    {
        set
        {
            columnToSort = value;
        }
        get
        {
            return columnToSort;
        }
    }

    /// <summary>
    /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
    /// </summary>
    public SortOrder SortOrder
    {
        set
        {
            orderOfSort = value;
        }


        get
        {
            return orderOfSort;
        }
    }

    // The names the screens use for the sort column and the sort order.
    public int SortColumn { get { return ColumnIndex; } set { ColumnIndex = value; } }
    public int ColumnToSort { get { return ColumnIndex; } set { ColumnIndex = value; } }
    public void SetColumn(int column) { ColumnIndex = column; }
    public void SetSortColumn(int column) { ColumnIndex = column; }
    public int GetSortColumn() { return ColumnIndex; }
    public int GetColumn() { return ColumnIndex; }
    public int HeaderIndex() { return ColumnIndex; }
    public int dpm() { return ColumnIndex; }
    public void dpm(int column) { ColumnIndex = column; }
    public SortOrder Order { get { return SortOrder; } set { SortOrder = value; } }
    public SortOrder OrderOfSort { get { return SortOrder; } set { SortOrder = value; } }
    public void SetOrder(SortOrder order) { SortOrder = order; }
    public SortOrder GetOrder() { return SortOrder; }
    public SortOrder HeaderOrder() { return SortOrder; }
    public SortOrder dpn() { return SortOrder; }
    public void dpm(SortOrder order) { SortOrder = order; }
}

/// <summary>
/// The name the screens' list views use for the typed comparer.
/// </summary>
public sealed class ColumnSorter : ListViewItemComparer
{
    public ColumnSorter(string[] columnTypes) : base(columnTypes) { }
}
