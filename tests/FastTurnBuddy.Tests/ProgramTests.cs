/*
 * Checks stage selection on two rows that fall on opposite sides of each flag, and that a stage
 * name outside the known set returns the very array passed in.
 */
using FastTurnBuddy;
using Precision.Common.Data;

public class ProgramTests
{
    [Fact]
    public void SelectStage_KeepsTheRowsOfThatStage()
    {
        var rows = new[]
        {
            new FastTurnProgress { DealerCode = "F1", VehicleName = "Ranger", PreDownloaded = true, Compiled = true },
            new FastTurnProgress { DealerCode = "F2", VehicleName = "Edge", Imported = true },
        };

        // F1 sets only PreDownloaded, yet it drops out of NotDownloaded, which keeps rows where
        // Downloaded is false; Downloaded must therefore read true for F1.
        Assert.Equal(new[] { "F2" }, Program.SelectStage(rows, "NotDownloaded").Select(x => x.DealerCode));
        Assert.Equal(new[] { "F2" }, Program.SelectStage(rows, "NotCompiled").Select(x => x.DealerCode));
        Assert.Equal(new[] { "F1" }, Program.SelectStage(rows, "Compiled").Select(x => x.DealerCode));
        Assert.Equal(new[] { "F1" }, Program.SelectStage(rows, "NotImpPosh").Select(x => x.DealerCode));
        Assert.Equal(new[] { "F2" }, Program.SelectStage(rows, "ImpPosh").Select(x => x.DealerCode));
        Assert.Same(rows, Program.SelectStage(rows, "All"));
    }
}
