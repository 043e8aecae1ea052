/*
 * Shows problem fast-turn records in a read-only grid, with a toolbar label for the path the
 * caller passes in. SetGridData binds the array and sets that label. When the form is shown, the
 * Id column is hidden and two columns get fixed widths. Closing the form unbinds the grid.
 */
namespace FastTurnBuddy;

public partial class FormFT : Form
{
    public FormFT()
    {
        InitializeComponent();

        lblResults.Text = string.Empty;
        lblFiltered.Visible = false;
    }

    public void SetGridData(Precision.Common.Data.FastTurn_Comp_Problems[] fastTurns, string usingPath)
    {
        dgvFastTurns.DataSource = fastTurns;
        
        // Only the exact empty string clears the label; any other value, including whitespace, is
        // shown after the prefix.
        if (usingPath != string.Empty)
        {
            tsLblUsingPath.Text = "Using path: " + usingPath;
        }
        else tsLblUsingPath.Text = string.Empty;
    }

    private void FormFT_Shown(object sender, EventArgs e)
    {
        // This runs on Shown, after binding has created the columns; any column that is missing is
        // skipped.
        HideColumns();
        SizeColumns();

        if (!string.IsNullOrWhiteSpace(tbFilter.Text))
        {
            timerFilter.Start();
        }
    }

    private void FormFT_FormClosing(object sender, FormClosingEventArgs e)
    {
        dgvFastTurns.DataSource = null;
    }

    private void HideColumns()
    {
        if (dgvFastTurns.Columns.Contains("Id"))
        {
            dgvFastTurns.Columns["Id"]!.Visible = false;
        }
    }

    private void SizeColumns()
    {
        if (dgvFastTurns.Columns.Contains("DealerCode"))
        {
            dgvFastTurns.Columns["DealerCode"]!.Width = 75;
        }

        if (dgvFastTurns.Columns.Contains("VehicleName"))
        {
            dgvFastTurns.Columns["VehicleName"]!.Width = 125;
        }
    }
}
