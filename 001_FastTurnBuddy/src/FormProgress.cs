/*
 * Shows dealer progress records for one category in a read-only grid, with a delayed text filter,
 * a result count and dealer-name tooltips. SetGridData stores the full array and the category key,
 * then binds. Typing starts a 500 ms timer; its tick rebinds either the full array or the matching
 * subset. Every rebind raises DataSourceChanged, which refreshes the count, and is followed by
 * HideColumns, so per-category column visibility is applied again. SetGridData must run before the
 * first filter tick, because the tick dereferences the stored array.
 */
using Precision.Common.Data;

namespace FastTurnBuddy;

public partial class FormProgress : Form
{
    /// <summary>
    /// Each key holds one or more dealer codes separated by commas or spaces, and each value is the
    /// name shown as the tooltip for those codes.
    /// </summary>
    private readonly KeyValuePair<string, string>[] dealerCodesAndNames;
    /// <summary>
    /// Keeps the unfiltered array, so clearing the filter can restore every row and each filter
    /// runs against the full set rather than the last result.
    /// </summary>
    private FastTurnProgress[]? currentDetails;
    /// <summary>
    /// Selects the branch in HideColumns; null or an unrecognised key leaves every column visible
    /// and the title unchanged.
    /// </summary>
    private string? currentDataType;

    public FormProgress(KeyValuePair<string, string>[] codesAndNames)
    {
        InitializeComponent();

        lblResults.Text = string.Empty;
        lblFiltered.Visible = false;
        dealerCodesAndNames = codesAndNames;
    }

    public void SetGridData(string dataType, FastTurnProgress[] details)
    {
        currentDetails = details;
        currentDataType = dataType;

        dgvProgressDetail.DataSource = details;
        // Binding regenerates the columns, so hiding is applied straight after it, not only on
        // Shown.
        HideColumns();
    }

    private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
    {
        dgvProgressDetail.DataSource = null;
    }

    private void FormProgress_Shown(object sender, EventArgs e)
    {
        HideColumns();
        // Widths are set only here, once columns exist; filter rebinds call HideColumns but not
        // this method.
        SizeColumns();

        if (!string.IsNullOrWhiteSpace(tbFilter.Text))
        {
            timerFilter.Start();
        }
    }
    
    private void tbFilter_TextChanged(object sender, EventArgs e)
    {
        // Starting a timer that is already running leaves its pending tick in place, so keystrokes
        // typed in the meantime are handled by that single tick.
        timerFilter.Start();
    }

    private void timerFilter_Tick(object sender, EventArgs e)
    {
        // Stopping first makes each Start produce exactly one filter pass.
        timerFilter.Stop();

        // A filter of only whitespace counts as no filter and restores the full array.
        if (string.IsNullOrWhiteSpace(tbFilter.Text))
        {
            lblFiltered.Visible = false;
            dgvProgressDetail.DataSource = currentDetails;
        }
        else
        {
            lblFiltered.Visible = true;

            // A row matches if the text appears, ignoring case, in the vehicle name, dealer code,
            // DealerID digits or message; only Message is null-checked. For example, "12" matches
            // DealerID 312.
            FastTurnProgress[]? filtered = currentDetails!.Where(x => x.VehicleName.Contains(tbFilter.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                                                        x.DealerCode.Contains(tbFilter.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                                                        x.DealerID.ToString().Contains(tbFilter.Text, StringComparison.InvariantCultureIgnoreCase) ||
                                                                        x.Message != null && x.Message.Contains(tbFilter.Text, StringComparison.InvariantCultureIgnoreCase)).ToArray();

            dgvProgressDetail.DataSource = filtered;
        }

        HideColumns();
    }

    private void btnClearFilter_Click(object sender, EventArgs e)
    {
        // Setting Text raises TextChanged, which starts the timer, so the full list comes back on
        // the next tick rather than at once.
        tbFilter.Text = string.Empty;
    }

    /// <summary>
    /// Sets the window title for the category and hides the columns for stages that do not apply to
    /// it. NotCompiled and Compiled hide the same three columns, and NotImpPosh and ImpPosh hide
    /// the same three. Each column is checked before use, so missing columns are skipped.
    /// </summary>
    private void HideColumns()
    {
        switch (currentDataType)
        {
            case "NotDownloaded":

                Text = "FastTurnProgress Detail (NotDownloaded)";

                if (dgvProgressDetail.Columns.Contains("Compiled"))
                {
                    dgvProgressDetail.Columns["Compiled"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("Imported"))
                {
                    dgvProgressDetail.Columns["Imported"]!.Visible = false;
                }

                break;

            case "NotCompiled":

                Text = "FastTurnProgress Detail (!Compiled)";

                if (dgvProgressDetail.Columns.Contains("PreDownloaded"))
                {
                    dgvProgressDetail.Columns["PreDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("CurDownloaded"))
                {
                    dgvProgressDetail.Columns["CurDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("Imported"))
                {
                    dgvProgressDetail.Columns["Imported"]!.Visible = false;
                }

                break;

            case "Compiled":

                Text = "FastTurnProgress Detail (Compiled)";

                if (dgvProgressDetail.Columns.Contains("PreDownloaded"))
                {
                    dgvProgressDetail.Columns["PreDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("CurDownloaded"))
                {
                    dgvProgressDetail.Columns["CurDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("Imported"))
                {
                    dgvProgressDetail.Columns["Imported"]!.Visible = false;
                }

                break;

            case "NotImpPosh":
                Text = "FastTurnProgress Detail (!ImpPosh)";

                if (dgvProgressDetail.Columns.Contains("PreDownloaded"))
                {
                    dgvProgressDetail.Columns["PreDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("CurDownloaded"))
                {
                    dgvProgressDetail.Columns["CurDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("Compiled"))
                {
                    dgvProgressDetail.Columns["Compiled"]!.Visible = false;
                }

                break;

            case "ImpPosh":
                Text = "FastTurnProgress Detail (ImpPosh)";

                if (dgvProgressDetail.Columns.Contains("PreDownloaded"))
                {
                    dgvProgressDetail.Columns["PreDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("CurDownloaded"))
                {
                    dgvProgressDetail.Columns["CurDownloaded"]!.Visible = false;
                }

                if (dgvProgressDetail.Columns.Contains("Compiled"))
                {
                    dgvProgressDetail.Columns["Compiled"]!.Visible = false;
                }

                break;
        }
    }

    /// <summary>
    /// Fixes the widths of the listed columns when they exist; all other columns keep the grid's
    /// fill sizing.
    /// </summary>
    private void SizeColumns()
    {
        if (dgvProgressDetail.Columns.Contains("DealerID"))
        {
            dgvProgressDetail.Columns["DealerID"]!.Width = 60;
        }

        if (dgvProgressDetail.Columns.Contains("DealerCode"))
        {
            dgvProgressDetail.Columns["DealerCode"]!.Width = 75;
        }

        if (dgvProgressDetail.Columns.Contains("VehicleName"))
        {
            dgvProgressDetail.Columns["VehicleName"]!.Width = 125;
        }

        if (dgvProgressDetail.Columns.Contains("Downloaded"))
        {
            dgvProgressDetail.Columns["Downloaded"]!.Width = 75;
        }
        
        if (dgvProgressDetail.Columns.Contains("Compiled"))
        {
            dgvProgressDetail.Columns["Compiled"]!.Width = 75;
        }
    }

    private void dgvProgressDetail_DataSourceChanged(object sender, EventArgs e)
    {
        // The count is read from the grid rows after each rebind. For example, 1 gives "1 result"
        // and 0 or 2 gives "N results".
        int resultsCount = dgvProgressDetail.Rows.Count;

        if (resultsCount == 1)
        {
            lblResults.Text = $"{resultsCount} result";
        }
        else
        {
            lblResults.Text = $"{resultsCount} results";
        }
    }

    private void dgvProgressDetail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Only cells in the DealerCode column that have a value get a tooltip; all other cells are
        // left unchanged.
        if (e.ColumnIndex == dgvProgressDetail.Columns["DealerCode"].Index && e.Value != null)
        {
            DataGridViewCell cell = dgvProgressDetail.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // The code is taken from the cell's stored value rather than the formatted event
            // value, then checked for blank text below.
            string? cellValue = cell.Value?.ToString();

            if (!string.IsNullOrWhiteSpace(cellValue))
            {
                // The first pair whose code list holds the cell's code gives the name; a dealer
                // without codes never matches. With no match, the tooltip gets the default pair's
                // null value.
                string dealerName = dealerCodesAndNames.FirstOrDefault(x => x.Key?.Split(',', ' ').Contains(cellValue) == true).Value;
                // The tooltip is set again each time the cell is formatted, so it follows the row
                // currently shown after filtering.
                cell.ToolTipText = dealerName;
            }
        }
    }
}
