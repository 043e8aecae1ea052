namespace Precision.Common.Data
{
    /// <summary>
    /// The WBDO order members that SetVehicleKeys fills from a dealer's vehicle.
    /// </summary>
    public interface IWbdoOrder
    {
        string CvosOrderRefId { get; }

        int DealerID { get; set; }

        string DealerCode { get; set; }

        string VehicleKey { get; set; }

        string VehicleName { get; set; }

        string Brand { get; set; }

        string ModelLineId { get; set; }

        string VehicleCatalogId { get; set; }

        short ModelYear { get; }
    }
}
