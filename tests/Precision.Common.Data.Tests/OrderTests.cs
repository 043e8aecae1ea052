/*
 * Exercises the order model types through their public behaviour. It covers creating a WbdoOrder
 * from a dealer vehicle and recomputing its keys when the model year changes, and equality by
 * order reference. It also covers AnalystOrder validation and new-ness, reading the messages JSON
 * while deserializing, the bulk-save exclusion lists, and parsing and rewriting vehicle catalog
 * ids. Every test builds its inputs afresh, so no state is shared between them.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Precision;
using Precision.Common.Data;

public class OrderTests
{
    /// <summary>
    /// Returns a new vehicle on each call, so both calls in the first test start from identical
    /// data; note that its catalog id begins with a different first segment than the one the order
    /// ends up holding.
    /// </summary>
    static vwDealerVehicles Vehicle() => new() { DealerID = 5, DealerCode = "12345", Name = "Ranger", Brand = "F", ModelLineId = "RGR", CatalogId = "WANAC-RGR-2025-XL-4x4" };

    [Fact]
    public void CreateNewOrder_SetsTheDealerAndVehicleKeys_AndSetVehicleKeysFollowsTheModelYear()
    {
        var order = WbdoOrder.CreateNewOrder("C9", Vehicle());
        // Captured before ModelYear is set, so this pair shows what CreateNewOrder builds while
        // ModelYear still holds its default of 0: the key "Ranger|0" and a year segment of "0".
        // The first catalog segment is rewritten as well.
        var first = (order.VehicleKey, order.VehicleCatalogId);
        order.ModelYear = 2026;
        // After ModelYear becomes 2026, SetVehicleKeys rebuilds both values, and the year segment
        // follows the order rather than the 2025 inside the vehicle's own catalog id.
        order.SetVehicleKeys(Vehicle());

        Assert.Equal(("C9", 5, "12345", "Ranger", "F", "RGR"), (order.CvosOrderRefId, order.DealerID, order.DealerCode, order.VehicleName, order.Brand, order.ModelLineId));
        Assert.Equal(("Ranger|0", "WANAB-RGR-0-XL-4x4"), first);
        Assert.Equal(("Ranger|2026", "WANAB-RGR-2026-XL-4x4"), (order.VehicleKey, order.VehicleCatalogId));
        // A null vehicle is accepted and leaves the dealer fields unset instead of throwing.
        Assert.Null(WbdoOrder.CreateNewOrder("C10", null).DealerCode);
    }

    [Fact]
    public void WbdoOrders_AreEqualByTheirReference()
    {
        // Equality and hash code follow the reference alone: the two C1 orders match despite their
        // different second argument, the C2 order does not, and comparing with null or with the
        // bare reference string returns false.
        var order = Db.Order("C1", 1);

        Assert.Equal(order, Db.Order("C1", 2));
        Assert.Equal(order.GetHashCode(), Db.Order("C1", 2).GetHashCode());
        Assert.NotEqual(order, Db.Order("C2", 1));
        Assert.False(order.Equals(null));
        Assert.False(order.Equals("C1"));
    }

    /// <summary>
    /// A baseline that passes validation, so each test breaks only the fields it checks; empty
    /// Engine, Paint, Trim and Wheelbase ids are accepted here.
    /// </summary>
    static AnalystOrder ValidAnalystOrder() => new()
    {
        DealerCode = "F1234", VehicleCatalogId = "WANAB-RGR-2025-XL", VehicleName = "Ranger", ModelLineId = "RGR", OrderNumber = "A1",
        Priority = "ASAP", BodyID = "B1", PepID = "P1", EngineID = "", PaintID = "", TrimID = "", WheelbaseID = "", CreatedBy = "analyst",
    };

    [Fact]
    public void AnalystOrder_IsNewUntilItHasAReference()
    {
        var order = new AnalystOrder();
        Assert.True(order.IsNew);
        // IsNew tracks CvosOrderRefId in both directions: clearing the reference back to null
        // makes the order new again.
        order.CvosOrderRefId = "C1";
        Assert.False(order.IsNew);
        order.CvosOrderRefId = null;
        Assert.True(order.IsNew);
    }

    [Fact]
    public void AnalystOrder_Validate_ListsEachFailure()
    {
        var order = ValidAnalystOrder();
        Assert.True(order.Validate(out var none));
        Assert.Empty(none);

        // A blank BodyID fails, and so does a null EngineID, although the baseline's empty
        // EngineID passed; a six-digit order number fails as well.
        order.BodyID = "";
        order.EngineID = null;
        order.OrderNumber = "123456";

        Assert.False(order.Validate(out ICollection<ValidationResult> results));
        // Member names are sorted before comparing, so the order in which failures are reported
        // does not matter.
        Assert.Equal(new[] { "BodyID", "EngineID", "OrderNumber" }, results.SelectMany(x => x.MemberNames).OrderBy(x => x));
        Assert.Contains(results, x => x.ErrorMessage == "No WbdoId for Body");
        Assert.Contains(results, x => x.ErrorMessage == "No WbdoId for Engine");
    }

    [Theory]
    [InlineData("{'message':[{'value':'Late','type':'W'},{'value':'Check paint'}]}", "Late\nCheck paint")]
    [InlineData("{}", null)]
    [InlineData("{'message':[]}", null)]
    [InlineData("'not an object'", null)]
    public void Messages_ReadTheMessageValues_OneALine(string messages, string expected)
    {
        // The messages value is wrapped in a minimal order document; single quotes are accepted by
        // Newtonsoft. Each message's value is joined one per line, while an empty object, an empty
        // array or a non-object value yields null instead of failing.
        var order = JsonConvert.DeserializeObject<WbdoOrder>($"{{'OrderNo':'A1','messages':{messages}}}");

        Assert.Equal("A1", order.OrderNumber);
        // The expected text uses "\n", so it is converted to the platform newline to match on any
        // operating system.
        Assert.Equal(expected?.Replace("\n", Environment.NewLine), order.Messages);
    }

    [Fact]
    public void BulkSaveExclusions_ListTheDetailAndPimProperties()
    {
        // The comparison is by sequence, so the order of ORDER_DETAILS matters; PIM_PLUS_DETAILS
        // must be exactly the details followed by the PIM properties.
        Assert.Equal(new[] { "DetailsDownloadedOn", "WbdoCreatedDate2", "RetailCustomerName", "OptionIDs" }, BulKSavePropertiesToExclude.ORDER_DETAILS);
        Assert.Equal(10, BulKSavePropertiesToExclude.PIM_PROPERTIES.Count);
        Assert.Equal(BulKSavePropertiesToExclude.ORDER_DETAILS.Concat(BulKSavePropertiesToExclude.PIM_PROPERTIES), BulKSavePropertiesToExclude.PIM_PLUS_DETAILS);
        // Each excluded name must be a real public property of WbdoOrder, so renaming a property
        // without updating these lists fails here.
        Assert.All(BulKSavePropertiesToExclude.PIM_PLUS_DETAILS, x => Assert.NotNull(typeof(WbdoOrder).GetProperty(x)));
    }

    [Fact]
    public void VehicleCatalogIdParser_ReadsAndRewritesTheParts()
    {
        // The id is dash-separated: a first segment, the line, the year, then the rest kept whole
        // even when it contains dashes.
        const string id = "WANAC-RGR-2025-Bronco-Sport";

        Assert.Equal(("WANAC", "RGR", (short)2025, "Bronco-Sport"), (VehicleCatalogIdParser.GetCountryCode(id), VehicleCatalogIdParser.GetVehicleLine(id), VehicleCatalogIdParser.GetModelYear(id), VehicleCatalogIdParser.GetVehicleName(id)));
        // GetVehicleKey joins the given name with the year read from the id.
        Assert.Equal("Bronco|2025", VehicleCatalogIdParser.GetVehicleKey("Bronco", id));
        // UpdateModelYear replaces the year and also rewrites the first segment to the value
        // asserted, as SetVehicleKeys does.
        Assert.Equal("WANAB-RGR-2026-Bronco-Sport", VehicleCatalogIdParser.UpdateModelYear(id, (short)2026));
        // An id without a numeric third segment throws FormatException rather than returning a
        // default year.
        Assert.Throws<FormatException>(() => VehicleCatalogIdParser.GetModelYear("WANAC-RGR-XL"));
    }
}
