using System;
using System.Collections;
using System.Windows.Forms;

/// <summary>
/// This class is an implementation of the 'IComparer' interface.
/// </summary>
public sealed class ListViewItemComparer : IComparer
{
    private int columnToSort;

    private SortOrder orderOfSort;

    private CaseInsensitiveComparer objectCompare;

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

        // Equal icons, or indexes summing to 2 (such as 0 and 2, or both 1), are treated as the
        // same group and ordered by column text instead.
        if (item1.ImageIndex == item2.ImageIndex || item1.ImageIndex + item2.ImageIndex == 2)
        {
            k = objectCompare.Compare(item1.SubItems[columnToSort].Text, item2.SubItems[columnToSort].Text);
        }
        else
        {
            // Different icon groups order by icon index, lower first, before the sort direction is
            // applied.
            if (item1.ImageIndex < item2.ImageIndex)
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
    /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '1').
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
}
