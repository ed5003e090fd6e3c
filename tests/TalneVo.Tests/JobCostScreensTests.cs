extern alias standin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using standin::TalneVo.StandIn;
using Xunit;
using static ScreenHost;

/// <summary>
/// The job-costing screens (projects, job numbers, tasks, short keys) driven through their own
/// controls against the terminal stand-in, with the main window's net SDK connected to it.
/// Message boxes are answered and recorded as "title: text"; StringTable texts show placeholders.
/// </summary>
public class JobCostScreensTests : ScreenTest
{
    private readonly string today = DateTime.Now.ToString("dd-MM-yyyy");

    private static string[] Rows(Form form, string list)
    {
        return Sdk.Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
    }

    private static string[] Texts(Form form, params string[] fields)
    {
        return fields.Select(f => Sdk.Get<Control>(form, f).Text).ToArray();
    }

    // The codes the terminal holds in a job-costing table, at each (offset, length).
    private string[] Held(int table, params int[] parts)
    {
        return T.JobCosting[table].Select(r => string.Join("/", Enumerable.Range(0, parts.Length / 2).Select(i => User.Text(r, parts[2 * i], parts[2 * i + 1])))).ToArray();
    }

    [Fact]
    public void SetsListsGetsDeletesAndClearsProjects()
    {
        OnScreen(() => new ProjectForm(), form =>
        {
            Do(form, "codeTextBox", "", "setButton");
            Do(form, "codeTextBox", "12", "nameTextBox", "Bridge", "startDateTextBox", "2024-01-31", "endDateTextBox", "2024-06-30", "setButton");
            Do(form, "codeTextBox", "7", "nameTextBox", "Tunnel", "startDateTextBox", "", "endDateTextBox", "", "setButton");
            Do(form, "readAllButton");
            Assert.Equal(new[] { "7|Tunnel|" + today + "|" + today, "12|Bridge|31-01-2024|30-06-2024" }, Rows(form, "projectListView"));
            Do(form, "codeTextBox", "12", "nameTextBox", "", "startDateTextBox", "", "getButton");
            Assert.Equal(new[] { "Bridge", "31-01-2024", "30-06-2024" }, Texts(form, "nameTextBox", "startDateTextBox", "endDateTextBox"));
            Do(form, "codeTextBox", "7", "deleteButton");
            Assert.Equal(new[] { "12" }, Held(Terminal.Projects, 2, 8));
            Do(form, "codeTextBox", "7", "getButton");
            Do(form, "clearAllButton");
            Assert.Empty(T.JobCosting[Terminal.Projects]);
            Assert.Empty(Rows(form, "projectListView"));
        });
        Assert.Equal(new[] { "Value required: Project Code cannot be null", "[189]: [1755]", "[189]: [1755]", "Success: Get Project Success!", "Success: Delete Project Success!", "Error: Get Project Failed", "[189]: [1756]" }, messages);
    }

    [Fact]
    public void SetsListsGetsDeletesAndClearsJobNumbers()
    {
        OnScreen(() => new JobNumberForm(), form =>
        {
            Do(form, "txtJobNumber", "1001", "txtDescription", "Welding", "txtUnits", "x", "btnSetJobNumber");
            Do(form, "txtUnits", "25", "txtStartDate", "2024-03-01", "txtEndDate", "2024-03-15", "btnSetJobNumber");
            Do(form, "txtJobNumber", "1002", "txtDescription", "Painting", "txtUnits", "4", "txtStartDate", "", "txtEndDate", "", "btnSetJobNumber");
            Do(form, "btnReadJobNumbers");
            Assert.Equal(new[] { "1001|Welding|25|01-03-2024|15-03-2024", "1002|Painting|4|" + today + "|" + today }, Rows(form, "listJobNumbers"));
            Do(form, "txtJobNumber", "1001", "txtDescription", "", "txtUnits", "", "btnGetJobNumber");
            Assert.Equal(new[] { "Welding", "25", "01-03-2024" }, Texts(form, "txtDescription", "txtUnits", "txtStartDate"));
            Do(form, "txtJobNumber", "1002", "btnDeleteJobNumber");
            Assert.Equal(new[] { "1001" }, Held(Terminal.JobNumbers, 2, 12));
            Do(form, "btnClearJobNumbers");
            Assert.Empty(T.JobCosting[Terminal.JobNumbers]);
        });
        Assert.Equal(new[] { "Value required: Units must be a integer number", "[189]: [2095]", "[189]: [2095]", "[189]: [2094]", "Success: Delete Job Number Success!", "[189]: [2097]" }, messages);
    }

    [Fact]
    public void KeepsAJobNumberNameWithAccentsWhole()
    {
        OnScreen(() => new JobNumberForm(), form =>
        {
            Do(form, "txtJobNumber", "1003", "txtDescription", "Schweißen", "txtUnits", "2", "btnSetJobNumber");
            Do(form, "btnReadJobNumbers");
            Assert.Equal(new[] { "1003|Schweißen|2|" + today + "|" + today }, Rows(form, "listJobNumbers"));
        });
    }

    [Fact]
    public void LinksJobNumbersToProjectsListsGetsDeletesAndClearsThem()
    {
        OnScreen(() => new JobNumberForm(), form =>
        {
            Do(form, "txtProject", "12", "txtRelationJobNumber", "1001", "btnSetRelation");
            Do(form, "txtRelationJobNumber", "1002", "btnSetRelation");
            Do(form, "btnReadRelations");
            Assert.Equal(new[] { "12|1001", "12|1002" }, Rows(form, "listRelations").OrderBy(r => r));
            Do(form, "txtRelationJobNumber", "1001", "btnGetRelation");
            Do(form, "btnDeleteRelation");
            Assert.Equal(new[] { "12/1002" }, Held(Terminal.ProjectJobNumbers, 2, 8, 10, 12));
            Do(form, "txtProject", "12", "txtRelationJobNumber", "1001", "btnGetRelation");
            Do(form, "txtProject", "", "btnGetRelation");
            Do(form, "btnClearRelations");
            Assert.Empty(T.JobCosting[Terminal.ProjectJobNumbers]);
            Assert.Empty(Rows(form, "listRelations"));
        });
        Assert.Equal(new[] { "Success: Set Job Number from Project Success!", "Success: Set Job Number from Project Success!", "[189]: [2099]", "Success: Delete Job Number from Project Success!", "[7]: [2100]", "Value required: Project cannot be null", "[189]: [2102]" }, messages);
    }

    [Fact]
    public void SetsListsGetsDeletesAndClearsTasks()
    {
        OnScreen(() => new TaskManagerForm(), form =>
        {
            Do(form, "tbTaskCode", "5", "tbTaskDesc", "Cutting", "cbTaskHour", "01", "cbTaskMinute", "75", "cbTaskSecond", "45", "btSetTask");
            Do(form, "cbTaskMinute", "30", "btSetTask");
            Do(form, "tbTaskCode", "12", "tbTaskDesc", "Sanding", "cbTaskHour", "00", "cbTaskMinute", "05", "cbTaskSecond", "00", "btSetTask");
            Do(form, "btGetAllTasks");
            Assert.Equal(new[] { "5|Cutting|01:30:45", "12|Sanding|00:05:00" }, Rows(form, "lvTasks"));
            Do(form, "tbTaskCode", "5", "tbTaskDesc", "", "btGetTask");
            Assert.Equal(new[] { "Cutting", "01", "30", "45" }, Texts(form, "tbTaskDesc", "cbTaskHour", "cbTaskMinute", "cbTaskSecond"));
            Do(form, "tbTaskCode", "12", "btDelTask");
            Assert.Equal(new[] { "5" }, Held(Terminal.Tasks, 2, 5));
            Do(form, "btClearAllTasks");
            Assert.Empty(T.JobCosting[Terminal.Tasks]);
        });
        Assert.Equal(new[] { "[7]: [1694]", "Success: Set Task Success!", "Success: Set Task Success!", "[189]: [1693]", "Success: Delete Task Success!", "[189]: [1695]" }, messages);
    }

    [Fact]
    public void KeepsATaskNameWithAccentsWhole()
    {
        OnScreen(() => new TaskManagerForm(), form =>
        {
            Do(form, "tbTaskCode", "7", "tbTaskDesc", "Glühen", "cbTaskHour", "00", "cbTaskMinute", "10", "cbTaskSecond", "00", "btSetTask");
            Do(form, "btGetAllTasks");
            Assert.Equal(new[] { "7|Glühen|00:10:00" }, Rows(form, "lvTasks"));
        });
    }

    [Fact]
    public void LinksTasksToJobNumbersListsGetsDeletesAndClearsThem()
    {
        OnScreen(() => new TaskManagerForm(), form =>
        {
            Do(form, "tbRelJobNumbCode", "1001", "tbRelTaskCode", "5", "tbRelTaskName", "Cutting", "tbRelTaskHour", "2", "cbRelTaskMinute", "15", "btSetRelation");
            Do(form, "tbRelTaskHour", "0002", "btSetRelation");
            Do(form, "tbRelTaskCode", "6", "tbRelTaskName", "Polishing", "tbRelTaskHour", "0010", "cbRelTaskMinute", "00", "btSetRelation");
            Do(form, "btGetAllRelations");
            Assert.Equal(new[] { "1001|5|Cutting|0002:15:00", "1001|6|Polishing|0010:00:00" }, Rows(form, "lvRelJobNumbTasks").OrderBy(r => r));
            Do(form, "tbRelTaskCode", "5", "tbRelTaskName", "", "tbRelTaskHour", "", "btGetRelation");
            Assert.Equal(new[] { "Cutting", "0002", "15" }, Texts(form, "tbRelTaskName", "tbRelTaskHour", "cbRelTaskMinute"));
            Do(form, "btDelRelation");
            Assert.Equal(new[] { "1001/6" }, Held(Terminal.JobNumberTasks, 2, 12, 14, 5));
            Do(form, "btClearAllRelations");
            Assert.Empty(T.JobCosting[Terminal.JobNumberTasks]);
            Assert.Empty(Rows(form, "lvRelJobNumbTasks"));
        });
        Assert.Equal(new[] { "Error: Set Task from Job Number Failed", "Success: Set Task from Job Number Success!", "Success: Set Task from Job Number Success!", "Success: Get Task from Job Number Success!", "Success: Delete Task from Job Number Success!", "[189]: [1701]" }, messages);
    }

    [Fact]
    public void SetsLoadsResetsDeletesAndClearsJobCostShortKeys()
    {
        OnScreen(() => new ShortcutForm(), form =>
        {
            Sdk.Get<ComboBox>(form, "numberComboBox").SelectedIndex = 10;
            Sdk.Get<ComboBox>(form, "nameComboBox").SelectedIndex = 1;
            Do(form, "functionTextBox", "Glühen", "setButton");
            Assert.Equal("10|[2272]|Glühen", Rows(form, "shortkeyListView")[10]);
            Do(form, "resetButton");
            Assert.Equal(new[] { "Start Job", "Pause Job", "Check-IN", "Start Last Job", "End Job", "Restart Job", "Check-OUT", "Reception Units", "", "SMS Key", "[2272]", "" }, Rows(form, "shortkeyListView").Take(12).Select(r => r.Split('|')[1]));
            Do(form, "deleteButton");
            Do(form, "deleteButton");
            Assert.All(T.JobCostKeys[10], b => Assert.Equal(0, b));
            Assert.Equal(6, Rows(form, "shortkeyListView").Count(r => r.EndsWith("||")));
            Do(form, "clearButton");
            Assert.All(T.JobCostKeys, k => Assert.All(k, b => Assert.Equal(0, b)));
        });
        Assert.Equal(new[] { "[189]: [2238]", "Success: Resetting ShortKey's successful!", "[189]: [188]", "[7]: [2239]", "[189]: [190]" }, messages);
    }

    [Fact]
    public void ReloadsTheShortKeysSortedByName()
    {
        OnScreen(() => new ShortcutForm(), form =>
        {
            Sdk.Get<ComboBox>(form, "numberComboBox").SelectedIndex = 10;
            Sdk.Get<ComboBox>(form, "nameComboBox").SelectedIndex = 1;
            Do(form, "functionTextBox", "Cut", "setButton");
            // A click on the name column's header, then a reload: each row keeps its own slot.
            ListView list = Sdk.Get<ListView>(form, "shortkeyListView");
            Sdk.Call(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Do(form, "loadButton");
            Assert.Equal(new[] { "10|[2272]|Cut" }, Rows(form, "shortkeyListView").Where(r => r != "" && !r.EndsWith("||")));
            Assert.Equal(Enumerable.Range(0, 15).Select(n => n.ToString()), Rows(form, "shortkeyListView").Select(r => r.Split('|')[0]).OrderBy(int.Parse));
        });
    }

    [Fact]
    public void TurnsTheStateOptionOnAndShowsOrHidesTheShortKeys()
    {
        T.Options["~ShowState"] = "0";
        OnScreen(() => new ShortcutForm(), form =>
        {
            Assert.Equal("1", T.Option("~ShowState"));
            Assert.Equal(new[] { "Show", "Hide defined Short Key's" }, Texts(form, "stateValueLabel", "showHideButton"));
            Do(form, "showHideButton");
            Assert.Equal("0", T.Option("AlwaysShowState"));
            Assert.Equal(new[] { "Hide", "Show defined Short Key's" }, Texts(form, "stateValueLabel", "showHideButton"));
            Do(form, "showHideButton");
            Assert.Equal("1", T.Option("AlwaysShowState"));
            T.Options.Remove("AlwaysShowState");
            Do(form, "showHideButton");
        });
        Assert.Equal(2, messages.Count(m => m.StartsWith("Success: Set")));
        Assert.StartsWith("Alert: To Enable Show/Hide", messages[0]);
        Assert.Equal("Error: Error in function GetSysOption using the key 'AlwaysShowState'. The value is NULL.", messages.Last());
    }
}
