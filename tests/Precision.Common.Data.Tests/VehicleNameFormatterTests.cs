using Precision;

public class VehicleNameFormatterTests
{
    [Fact]
    public void Standardize_DropsParenthesesAndTrailingSuffix_AndLooksUpIgnoringCase()
    {
        VehicleNameFormatter.SetStandardFormats(new Dictionary<string, string[]> { ["Edge"] = new[] { "EDGE", "Edge SUV" } });

        Assert.Equal("EDGE", VehicleNameFormatter.Standardize("edge (2024) SD"));
        Assert.Equal("Edge SUV", VehicleNameFormatter.ForCustomers("EDGE NA"));
    }
}
