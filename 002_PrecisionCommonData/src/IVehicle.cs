namespace Precision.Common.Data
{
    /// <summary>
    /// A catalog vehicle with its model line, brand and wholesale allocation codes.
    /// </summary>
    public interface IVehicle
    {
        string CatalogId { get; }

        string ModelLineId { get; }

        string Name { get; }

        string Brand { get; }

        string WholesaleGasCode { get; }

        string WholesaleElecCode { get; }
    }
}
