/*
 * Tests vehicle-name standardisation. A name is cleaned by dropping any parenthesised part and a
 * trailing suffix, then looked up, ignoring case, in the configured table of standard and
 * customer-facing names. When the lookup fails, names derived from the cleaned name are returned
 * instead. The last test loads that table from the AppConfig database and adds a new name to it.
 */
using Microsoft.EntityFrameworkCore;
using Precision;
using Precision.Common.Data;

/// <summary>
/// The formatter's names are static, so every test that sets them runs in this one class.
/// </summary>
public class VehicleNameFormatterTests
{
    [Theory]
    [InlineData("Edge", "EDGE", "Edge SUV", true)]
    [InlineData("edge (2024) SD", "EDGE", "Edge SUV", true)]
    [InlineData("EDGE NA", "EDGE", "Edge SUV", true)]
    [InlineData("Ranger ", "RANGER", "RANGER", true)]
    [InlineData("Bronco Sport (Big Bend) sd", "BRONCO SPORT", "Bronco Sport", false)]
    public void Standardize_DropsParenthesesAndTrailingSuffix_LooksUpIgnoringCase_OrFallsBack(string name, string standard, string forCustomers, bool known)
    {
        // Each row reloads the table because another test may have replaced it. Each entry maps a
        // report name to its standard and customer names; Ranger's null customer name falls back
        // to the standard name.
        VehicleNameFormatter.SetStandardFormats(new Dictionary<string, string[]> { ["Edge"] = new[] { "EDGE", "Edge SUV" }, ["Ranger"] = new[] { "RANGER", null } });

        // "Ranger " with a trailing space, and the SD and NA suffixes on the Edge rows, still
        // resolve; the unknown name yields its cleaned form upper-cased as the standard name and
        // unchanged for customers.
        Assert.Equal(known, VehicleNameFormatter.GetStandardNames(name, out _));
        Assert.Equal(standard, VehicleNameFormatter.Standardize(name));
        Assert.Equal(forCustomers, VehicleNameFormatter.ForCustomers(name));
    }

    [Fact]
    public void SetStandardFormats_WithNull_LeavesOnlyTheFallback()
    {
        VehicleNameFormatter.SetStandardFormats(null);

        // With no table every lookup fails, but the out names still hold the fallback pair:
        // upper-cased, then as given.
        Assert.False(VehicleNameFormatter.GetStandardNames("Edge", out var names));
        Assert.Equal(new[] { "EDGE", "Edge" }, names);
    }

    [Fact]
    public async Task CreateVehicleName_AddsAnUnknownName_AndReloadsTheFormatter()
    {
        using var connection = Db.Open();
        var options = Db.Options<AppConfigContext>(connection);
        using (var db = new AppConfigContext(options))
        {
            db.Database.EnsureCreated();
            db.Add(new VehicleName { ReportVehicleName = "Edge", StandardVehicleName = "EDGE", ClientVehicleName = "Edge SUV" });
            db.SaveChanges();
            // Loads the stored rows into the static formatter, so the standard name EDGE then maps
            // to its client name.
            await db.ConfigureStandardVehicleNames();
        }
        Assert.Equal("Edge SUV", VehicleNameFormatter.ForCustomers("EDGE"));

        // CreateVehicleName works from the options rather than an open context. An existing name
        // ("Edge") is not added twice, and the new one is stored with an upper-cased standard name
        // and an unchanged client name.
        await options.CreateVehicleName("Maverick");
        await options.CreateVehicleName("Edge");

        using (var db = new AppConfigContext(options))
        {
            Assert.Equal(new[] { "Edge", "Maverick" }, db.Set<VehicleName>().AsQueryable().Select(x => x.ReportVehicleName).OrderBy(x => x));
            var added = db.Set<VehicleName>().Find("Maverick");
            Assert.Equal(("MAVERICK", "Maverick"), (added.StandardVehicleName, added.ClientVehicleName));
        }
        // The formatter is reloaded after the insert, so the new name resolves at once, regardless
        // of case.
        Assert.True(VehicleNameFormatter.GetStandardNames("maverick", out var names));
        Assert.Equal(new[] { "MAVERICK", "Maverick" }, names);
    }
}
