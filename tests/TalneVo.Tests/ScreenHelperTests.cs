using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class ScreenHelperTests
{
    private static void OnSta(Action action)
    {
        ExceptionDispatchInfo error = null;
        var thread = new Thread(() => { try { action(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (error != null) error.Throw();
    }

    private static string Token(int n)
    {
        return (string)Sdk.Call(typeof(ColumnSorter).Assembly.GetType("StringTable"), "GetString" + n);
    }

    private static string[] SortedColumn(ColumnSorter sorter, int column, SortOrder order, params string[][] rows)
    {
        ListViewItem[] items = rows.Select(row => new ListViewItem(row)).ToArray();
        sorter.SetSortColumn(column);
        sorter.SetOrder(order);
        Array.Sort(items, sorter);
        return items.Select(item => item.SubItems[column].Text).ToArray();
    }

    [Fact]
    public void ColumnSorterComparesEachColumnByItsTypeBothWays()
    {
        string[][] rows =
        {
            new[] { "10", "02-01-2024 10:00:00", "beta", "10" },
            new[] { "9", "31-12-2023 23:59:59", "Alpha", "9" },
            new[] { "100", "2024-01-01 08:00:00", "gamma", "100" },
        };
        // The tokens the screens pass: a number type, a date type, a text type, and "1" (text).
        var sorter = new ColumnSorter(new[] { Token(194), Token(185), Token(184), "1" });
        Assert.Equal(new[] { "9", "10", "100" }, SortedColumn(sorter, 0, SortOrder.Ascending, rows));
        Assert.Equal(new[] { "100", "10", "9" }, SortedColumn(sorter, 0, SortOrder.Descending, rows));
        Assert.Equal(new[] { "31-12-2023 23:59:59", "2024-01-01 08:00:00", "02-01-2024 10:00:00" }, SortedColumn(sorter, 1, SortOrder.Ascending, rows));
        Assert.Equal(new[] { "02-01-2024 10:00:00", "2024-01-01 08:00:00", "31-12-2023 23:59:59" }, SortedColumn(sorter, 1, SortOrder.Descending, rows));
        Assert.Equal(new[] { "Alpha", "beta", "gamma" }, SortedColumn(sorter, 2, SortOrder.Ascending, rows));
        Assert.Equal(new[] { "gamma", "beta", "Alpha" }, SortedColumn(sorter, 2, SortOrder.Descending, rows));
        Assert.Equal(new[] { "10", "100", "9" }, SortedColumn(sorter, 3, SortOrder.Ascending, rows));
        // The literal "int" is a number type too; a cell that is no number falls back to text.
        var literal = new ColumnSorter(new[] { "int" });
        Assert.Equal(new[] { "---", "2", "11" }, SortedColumn(literal, 0, SortOrder.Ascending, new[] { "11" }, new[] { "---" }, new[] { "2" }));
    }

    [Fact]
    public void ValueEditDialogHandsBackTheEditedValueOnlyOnOk()
    {
        OnSta(() =>
        {
            var accepted = new ValueEditDialog("TimeZone", "08001200");
            accepted.Show();
            Sdk.Get<TextBox>(accepted, "valueTextBox").Text = "09001300";
            Sdk.Get<Button>(accepted, "okButton").PerformClick();
            Assert.True(accepted.Accepted);
            Assert.Equal("09001300", accepted.Value);

            var cancelled = new ValueEditDialog("User", "7");
            cancelled.Show();
            Sdk.Get<TextBox>(cancelled, "valueTextBox").Text = "8";
            Sdk.Get<Button>(cancelled, "cancelButton").PerformClick();
            Assert.False(cancelled.Accepted);
            cancelled.Close();
        });
    }

    [Fact]
    public void FadeAnimatorShowsTheHiddenControlOnceItsFormIsUp()
    {
        OnSta(() =>
        {
            var form = new Form();
            var box = new GroupBox { Text = "box", Bounds = new System.Drawing.Rectangle(10, 10, 120, 80) };
            form.Controls.Add(box);
            box.Visible = false;
            var animator = new FadeAnimator();
            animator.SetStyle(BoxStyle.CreateSpaced());
            animator.SetStep(0.2f);
            animator.Animate(box, false, null);
            bool covered = false, shown = false;
            var poll = new System.Windows.Forms.Timer { Interval = 5 };
            DateTime deadline = DateTime.Now.AddSeconds(10);
            poll.Tick += (s, e) =>
            {
                covered |= form.Controls.Count == 2;
                shown = box.Visible && form.Controls.Count == 1;
                if (shown || DateTime.Now > deadline) form.Close();
            };
            form.Shown += (s, e) => poll.Start();
            Application.Run(form);
            poll.Dispose();
            Assert.True(covered, "no frame was drawn over the control");
            Assert.True(shown, "the control was not shown at the end");
        });
    }
}
