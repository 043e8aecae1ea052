/*
 * Checks the rules that dealer codes, dealer vehicles, vehicles and row types derive from their
 * fields: sales and market codes by division and country, allocation codes, vehicle keys, a
 * checksum id, file states and equality by key.
 */
using Precision.Common;
using Precision.Common.Data;
using Precision.Data;

public class DealerAndVehicleRuleTests
{
    [Theory]
    [InlineData("L", "CANADA", "L12345", "ZALBERIX", "1007", "132", "CAN")]
    [InlineData("F", "MEXICO", "F12345", "LANROMEX", "1005", "475", "MEX")]
    [InlineData("F", "CHINA", "F12345", "LANROMEX", "1005", "655", "CHI")]
    [InlineData("F", "USA", "F12345", "LANROMEX", "1005", "244", "USA")]
    [InlineData("F", null, "F12345", "LANROMEX", "1005", "244", "USA")]
    public void DealerCode_DerivesItsSalesCodeDivisionBrandAndMarket(string division, string country, string salesCode, string divisionName, string brand, string market, string marketShort)
    {
        // The sales code joins the division and the code; a null country gives the same results as
        // USA, so it is expected to act as the default.
        var code = new DealerCode { DealerId = 3, Code = "12345", DivisionCode = division, Country = country };

        Assert.Equal((salesCode, divisionName, brand, market, marketShort), (code.SalesCode, code.Division, code.Brand, code.Market, code.MarketShort));
        // Through IDealerKey the same object exposes DealerId and Code as DealerID and DealerCode.
        Assert.Equal((3, "12345"), (((IDealerKey)code).DealerID, ((IDealerKey)code).DealerCode));
    }

    [Fact]
    public void DealerCode_IsEqualByItsCodeFields()
    {
        // DealerId differs in the equal pair and DivisionCode in the unequal one, so equality is
        // expected to ignore DealerId.
        var code = new DealerCode { DealerId = 1, Code = "12345", DivisionCode = "F", Country = "USA", RegionCode = "R1", ZoneCode = "Z" };

        Assert.Equal(code, new DealerCode { DealerId = 2, Code = "12345", DivisionCode = "F", Country = "USA", RegionCode = "R1", ZoneCode = "Z" });
        Assert.NotEqual(code, new DealerCode { DealerId = 1, Code = "12345", DivisionCode = "L", Country = "USA", RegionCode = "R1", ZoneCode = "Z" });
    }

    [Theory]
    [InlineData("F", "USA", "1005", "F12345", "USA", "WANAC-RGR-2025-XL")]
    [InlineData("L", "CANADA", "1007", "L12345", "CAN", "WANAC-RGR-2025-XL")]
    [InlineData("F", "MEXICO", "1005", "F12345", "MEX", "WANAB-RGR-2025-XL")]
    public void DealerVehicle_DerivesItsBrandSalesCodeAndCountryCatalogId(string brand, string country, string brandId, string salesCode, string shortCountry, string catalogId)
    {
        // Mexico is the only case here whose country catalog id differs from CatalogId; GetBrandId
        // is expected to agree with BrandId.
        var vehicle = new vwDealerVehicles { Brand = brand, DealerCode = "12345", Country = country, CatalogId = "WANAC-RGR-2025-XL" };

        Assert.Equal((brandId, brandId, salesCode, shortCountry, catalogId), (vehicle.BrandId, vehicle.GetBrandId(), vehicle.DealerSalesCode, vehicle.ShortCountry, vehicle.CatalogId_Country));
    }

    [Fact]
    public void GetAllocationCodes_GivesTheGasAndElectricCodesThatAreSet()
    {
        // Each wholesale code that is set gives one entry, and the electric one adds -E to the OTD
        // model line: RGR with E1 gives RGR-E.
        var both = new Vehicle { ModelLineId = "RGR", WholesaleGasCode = "G1", WholesaleElecCode = "E1" }.GetAllocationCodes();
        var electric = new vwDealerVehicles { ModelLineId = "LTG", WholesaleElecCode = "E2" }.GetAllocationCodes();

        Assert.Equal(new[] { ("RGR", "RGR", "G1"), ("RGR", "RGR-E", "E1") }, both.Select(x => (x.ModelLineId, x.OTDModelLineId, x.RegAllocVlCode)));
        Assert.Equal(("LTG", "LTG-E", "E2"), (electric.Single().ModelLineId, electric.Single().OTDModelLineId, electric.Single().RegAllocVlCode));
        // With neither code set the list is empty.
        Assert.Empty(new Vehicle { ModelLineId = "RGR" }.GetAllocationCodes());
    }

    [Fact]
    public void VehicleKeys_JoinNameYearBrandAndModelLine()
    {
        var raw = new RawVehicle { Name = "Ranger", Year = 2025, ModelLineId = "RGR" };
        // After SetVehicleKey the key reads Name|Year and ModelAndYear reads ModelLineId-Year.
        raw.SetVehicleKey();

        Assert.Equal(("Ranger|2025", "RGR-2025"), (raw.VehicleKey, raw.ModelAndYear));
        // Built from a Vehicle, ConfigKey keeps the literal {MarketShort} placeholder in front of
        // brand, model line and year.
        Assert.Equal("{MarketShort}-F-RGR-2025", new Vehicle { Brand = "F", ModelLineId = "RGR", Year = 2025 }.ConfigKey);
    }

    [Fact]
    public void TableSync_IdIsTheChecksumOfItsToken_ComputedOnce()
    {
        var sync = new TableSync { TableName = "AB" };
        var same = new TableSync { TableName = "Vehicle", DealerId = 12, VehicleName = "Ranger" };

        // ID stays 1106 after TableName changes, so it is computed on first read and then kept; a
        // TableSync with nothing set gives 0.
        Assert.Equal(1106, sync.ID);
        sync.TableName = "Other";
        Assert.Equal(1106, sync.ID);
        // Equality follows the key fields; only DealerId differs in the unequal pair.
        Assert.Equal(same, new TableSync { TableName = "Vehicle", DealerId = 12, VehicleName = "Ranger" });
        Assert.NotEqual(same, new TableSync { TableName = "Vehicle", DealerId = 13, VehicleName = "Ranger" });
        Assert.Equal(0, new TableSync().ID);
    }

    /// <summary>
    /// In these cases a file state counts as acceptable when it is Valid (lower case in the first
    /// row) or IGNORE, either side being acceptable makes IsOk true, and IsMissing holds only when
    /// both file names are null, empty or blank.
    /// </summary>
    [Theory]
    [InlineData("Unknown", "valid", null, "cur.xlsx", true, false)]
    [InlineData("Invalid", "Invalid", "pre.xlsx", "cur.xlsx", false, false)]
    [InlineData("IGNORE", "Unknown", "pre.xlsx", null, true, false)]
    [InlineData("Unknown", "Error", " ", "", false, true)]
    public void FastTurnStatus_IsOkWhenEitherFileIsAcceptable_AndMissingWithoutFileNames(string previous, string current, string previousFile, string currentFile, bool ok, bool missing)
    {
        var status = new FastTurnStatus { PreviousFileState = previous, CurrentFileState = current, PreviousFileName = previousFile, CurrentFileName = currentFile };

        Assert.Equal((ok, missing), (status.IsOk, status.IsMissing));
    }

    [Fact]
    public void Rows_AreEqualByTheirKeys()
    {
        // FastTurnDetail equality is by HashKey alone; two with no HashKey are unequal, and
        // comparing with a string or with null gives false.
        Assert.Equal(new FastTurnDetail { HashKey = "h1", DealerID = 1 }, new FastTurnDetail { HashKey = "h1", DealerID = 2 });
        Assert.NotEqual(new FastTurnDetail { HashKey = "h1" }, new FastTurnDetail { HashKey = "h2" });
        Assert.NotEqual(new FastTurnDetail(), new FastTurnDetail());
        Assert.False(new FastTurnDetail { HashKey = "h1" }.Equals("h1"));
        Assert.False(new FastTurnDetail { HashKey = "h1" }.Equals(null));
        // WersCode and ConcepCode are compared as separate fields, so A with BC differs from AB
        // with C even though the two join to the same text; Description is ignored.
        Assert.Equal(new WbdoTranslation { WersCode = "A", ConcepCode = "BC", Description = "Roof" }, new WbdoTranslation { WersCode = "A", ConcepCode = "BC" });
        Assert.NotEqual(new WbdoTranslation { WersCode = "A", ConcepCode = "BC" }, new WbdoTranslation { WersCode = "AB", ConcepCode = "C" });
        // FastTurnProgress compares by dealer code and vehicle name, and StaleInvoice by
        // CvosOrderRefId alone.
        Assert.Equal(new FastTurnProgress { DealerCode = "F1", VehicleName = "Edge", Compiled = true }, new FastTurnProgress { DealerCode = "F1", VehicleName = "Edge" });
        Assert.NotEqual(new FastTurnProgress { DealerCode = "F1", VehicleName = "Edge" }, new FastTurnProgress { DealerCode = "F1", VehicleName = "Ranger" });
        Assert.Equal(new StaleInvoice { CvosOrderRefId = "C1", AttemptCount = 1 }, new StaleInvoice { CvosOrderRefId = "C1", AttemptCount = 2 });
        Assert.NotEqual(new StaleInvoice { CvosOrderRefId = "C1" }, new StaleInvoice { CvosOrderRefId = "C2" });
        Assert.False(new StaleInvoice().Equals(null));
        // Two default vwAnalystOrder rows both stay in a set, so default instances do not count as
        // equal.
        Assert.Equal(2, new HashSet<vwAnalystOrder> { new(), new() }.Count);
    }
}
