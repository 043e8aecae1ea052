/*
 * Drives both forms in process: each test builds a form, fills it, shows it and pumps the message
 * loop with Application.DoEvents, then finds controls by name and reads them back. Parallelization
 * is off for the whole assembly, so these forms and the fixed settings file written by the data
 * tests are never used by two tests at once.
 */
using System.Diagnostics;
using FastTurnBuddy;
using Precision.Common.Data;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    /// <summary>
    /// Three rows with distinct dealer IDs, codes and names, so each filter text below matches a
    /// known subset; only Edge has a Message and only Ranger is Compiled.
    /// </summary>
    static readonly FastTurnProgress[] Rows =
    {
        new() { DealerID = 1, DealerCode = "F1234", VehicleName = "Ranger", Compiled = true },
        new() { DealerID = 22, DealerCode = "L5678", VehicleName = "Edge", Message = "Waiting" },
        new() { DealerID = 3, DealerCode = "F9999", VehicleName = "Bronco" },
    };

    /// <summary>
    /// The control tree is searched first; tool strip items are not controls, so on a miss the name
    /// is looked up among toolStrip1's items. A wrong name or type comes back as null and fails
    /// later at its first use.
    /// </summary>
    static T Find<T>(Form form, string name) where T : class =>
        (form.Controls.Find(name, true).FirstOrDefault() as T) ?? (((ToolStrip)form.Controls["toolStrip1"]).Items[name] as T)!;

    /// <summary>
    /// Show followed by one DoEvents lets the form create its handles, so the grid has its rows and
    /// columns before the test reads them.
    /// </summary>
    static FormProgress ShowProgress(string stage, params FastTurnProgress[] rows)
    {
        var form = new FormProgress(new[] { new KeyValuePair<string, string>("F1234,F1235", "Main Street Motors") });
        form.SetGridData(stage, rows);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Polls for up to five seconds, pumping messages between checks, and returns whether or not
    /// the condition held, leaving the assert that follows to fail. It serves changes that the
    /// forms apply only after the triggering call has returned.
    /// </summary>
    static void WaitFor(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (!done() && clock.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Each stage is expected to title the form and hide its own set of columns; the hidden names
    /// are sorted and comma-joined, so All expects an empty string.
    /// </summary>
    [Theory]
    [InlineData("NotDownloaded", "FastTurnProgress Detail (NotDownloaded)", "Compiled,Imported")]
    [InlineData("NotCompiled", "FastTurnProgress Detail (!Compiled)", "CurDownloaded,Imported,PreDownloaded")]
    [InlineData("Compiled", "FastTurnProgress Detail (Compiled)", "CurDownloaded,Imported,PreDownloaded")]
    [InlineData("NotImpPosh", "FastTurnProgress Detail (!ImpPosh)", "Compiled,CurDownloaded,PreDownloaded")]
    [InlineData("ImpPosh", "FastTurnProgress Detail (ImpPosh)", "Compiled,CurDownloaded,PreDownloaded")]
    [InlineData("All", "FastTurnProgress Detail", "")]
    public void FormProgress_TitlesTheStage_AndHidesItsColumns(string stage, string title, string hidden)
    {
        using var form = ShowProgress(stage, Rows);
        var grid = Find<DataGridView>(form, "dgvProgressDetail");

        Assert.Equal(title, form.Text);
        Assert.Equal(hidden, string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Where(x => !x.Visible).Select(x => x.Name).OrderBy(x => x)));
    }

    [Fact]
    public void FormProgress_Filter_NarrowsTheRows_AndBlankOrClearBringsThemBack()
    {
        using var form = ShowProgress("NotDownloaded", Rows);
        var grid = Find<DataGridView>(form, "dgvProgressDetail");
        var filter = Find<ToolStripTextBox>(form, "tbFilter");
        var filtered = Find<ToolStripLabel>(form, "lblFiltered");

        // Each pair is a filter text and the vehicle names expected to remain. The cases show that
        // matching ignores case and reaches the vehicle name, dealer code, dealer ID and message;
        // for example f keeps F1234 and F9999 but not L5678.
        foreach (var (text, expected) in new[] { ("anger", "Ranger"), ("l56", "Edge"), ("22", "Edge"), ("WAITING", "Edge"), ("f", "Ranger,Bronco") })
        {
            filter.Text = text;
            // Every case keeps fewer than three rows, so the wait ends once the count moves off
            // the full length.
            WaitFor(() => grid.Rows.Count != Rows.Length);
            Assert.Equal(expected, string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["VehicleName"].Value)));
            Assert.True(filtered.Visible);
            Assert.False(grid.Columns["Compiled"]!.Visible);
            // A single space counts as blank: the full list is expected back and the filtered
            // label hidden again.
            filter.Text = " ";
            WaitFor(() => grid.Rows.Count == Rows.Length);
            Assert.Equal(Rows.Length, grid.Rows.Count);
            Assert.False(filtered.Visible);
        }

        filter.Text = "Bronco";
        WaitFor(() => grid.Rows.Count == 1);
        // The clear button is expected to empty the text box as well as restore every row.
        Find<ToolStripButton>(form, "btnClearFilter").PerformClick();
        WaitFor(() => grid.Rows.Count == Rows.Length);

        Assert.Equal(string.Empty, filter.Text);
        Assert.Equal(Rows.Length, grid.Rows.Count);
    }

    [Fact]
    public void FormProgress_CountsTheRowsOfEachBinding()
    {
        using (var form = ShowProgress("All", Rows))
        {
            var results = Find<ToolStripLabel>(form, "lblResults");
            // The label uses the plural form for 3 and for 0 and the singular form "1 result"
            // after filtering.
            Assert.Equal("3 results", results.Text);

            Find<ToolStripTextBox>(form, "tbFilter").Text = "Edge";
            WaitFor(() => results.Text != "3 results");
            Assert.Equal("1 result", results.Text);
        }

        using (var empty = ShowProgress("All"))
        {
            Assert.Equal("0 results", Find<ToolStripLabel>(empty, "lblResults").Text);
        }
    }

    [Fact]
    public void FormProgress_DealerCodeTooltip_IsTheDealersName()
    {
        using var form = ShowProgress("All", Rows);
        var grid = Find<DataGridView>(form, "dgvProgressDetail");

        var cells = grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells["DealerCode"]).ToArray();
        // Reading FormattedValue runs the grid's cell formatting, which this test relies on to set
        // the tooltips; ToArray forces the lazy Select to run.
        _ = cells.Select(x => x.FormattedValue).ToArray();

        // F1234 is one of the codes in the dealer's comma-separated list, so its row shows the
        // dealer name; L5678 is in no list and gets no tooltip.
        Assert.Equal("Main Street Motors", cells[0].ToolTipText);
        Assert.Equal(string.Empty, cells[1].ToolTipText ?? string.Empty);
    }

    [Fact]
    public void FormFT_ShowsThePathInUse_AndHidesTheId()
    {
        using var form = new FormFT();
        var problems = new[] { new FastTurn_Comp_Problems { Id = 7, DealerCode = "F1234", VehicleName = "Ranger", Message = "Compile failed" } };
        var status = Find<ToolStripLabel>(form, "tsLblUsingPath");

        form.SetGridData(problems, "/data/orders");
        Assert.Equal("Using path: /data/orders", status.Text);
        form.SetGridData(problems, string.Empty);
        Assert.Equal(string.Empty, status.Text);

        form.Show();
        Application.DoEvents();
        var grid = Find<DataGridView>(form, "dgvFastTurns");
        Assert.Equal(1, grid.Rows.Count);
        Assert.False(grid.Columns["Id"]!.Visible);
        Assert.True(grid.Columns["Message"]!.Visible);
    }
}
