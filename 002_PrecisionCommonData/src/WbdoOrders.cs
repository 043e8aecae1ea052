using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Precision.Common.Data.JSONConverters;
using Newtonsoft.Json;

namespace Precision.Common.Data
{
    public class WbdoOrder : IWbdoOrder, IOrder
    {
        /// <summary>
        /// Builds an order keyed on the given reference id; with a null vehicle only the id is set
        /// and the dealer and vehicle keys stay empty.
        /// </summary>
        public static WbdoOrder CreateNewOrder(string cvosOrderRefId, IDealerVehicle vehicle)
        {
            // Add new Order
            var order = new WbdoOrder
            {
                CvosOrderRefId = cvosOrderRefId
            };
            // Runs while ModelYear is still 0, so the VehicleKey and VehicleCatalogId built here
            // carry year 0 until SetVehicleKeys is called again after the year is set.
            order.SetVehicleKeys(vehicle);
            return order;
        }

        public int DealerID { get; set; }
        // for joining to Dealer Table we will use DealerCode instead of the ID.

        [Required, StringLength(10)]
        public string DealerCode { get; set; }

        [StringLength(50)]
        public string VehicleKey { get; set; }

        [StringLength(50)]
        public string VehicleCatalogId { get; set; }

        [Required, StringLength(50)]
        public string OrderStatus { get; set; }

        // for joining to VehicleModelLines Table.
        [Required, StringLength(10)]
        public string ModelLineId { get; set; }

        // key to anything based off converted wbdo json rows
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None), Required, StringLength(10)]
        public string CvosOrderRefId { get; set; }

        // The combined orders use ORD || HST, Only dealer created orders would be ORD
        [Required, StringLength(10)]
        public string OrderSource { get; set; }

        /// <summary>
        /// JSON names differ from the property names, so renaming a property does not change the
        /// wire format, but changing the JsonProperty attribute does.
        /// </summary>
        [Required, StringLength(10), JsonProperty("OrderNo")]
        public string OrderNumber { get; set; }

        [Required, StringLength(10), JsonProperty("typeCode")]
        public string OrderType { get; set; }

        public string OrderTypeName { get; set; }

        [Required, StringLength(10)]
        public string Priority { get; set; }

        [Required, StringLength(10)]
        public string BodyID { get; set; }

        [StringLength(10), JsonProperty("codeId")]
        public string PepID { get; set; }

        [StringLength(10)]
        public string PaintID { get; set; }

        [StringLength(10)]
        public string TrimID { get; set; }

        [StringLength(10)]
        public string EngineID { get; set; }

        [StringLength(10)]
        public string TransmissionID { get; set; }

        [StringLength(10), JsonProperty("wheelBaseId")]
        public string WheelbaseID { get; set; }

        // to be removed once we drop from DB single data
        [NotMapped, Obsolete("Use MarketOfferingId instead")]
        public string CatalogCode { get; set; }

        /// <summary>
        /// JSON fields like this one are filled by deserialisation, while the JsonIgnore
        /// descriptions beside them are filled elsewhere.
        /// </summary>
        [JsonProperty("mofferId")]
        public string MarketOfferingId { get; set; }

        public string OptionIDs { get; set; }

        [JsonIgnore]
        public string MarketOffering { get; set; }

        [StringLength(150), JsonProperty("BodySaleCode")]
        public string Body { get; set; }

        [StringLength(150), Column("Pep"), JsonProperty("code")]
        public string Pep { get; set; }

        [StringLength(150), JsonIgnore]
        public string Paint { get; set; }

        [StringLength(150), JsonIgnore]
        public string Trim { get; set; }

        [StringLength(150)]
        public string Powertrain { get; set; }

        [StringLength(150), JsonIgnore]
        public string Engine { get; set; }

        [StringLength(150), JsonIgnore]
        public string Transmission { get; set; }

        [StringLength(150), JsonIgnore]
        public string Wheelbase { get; set; }

        /// <summary>
        /// For vehicle name
        /// </summary>
        public string VehicleName { get; set; }

        /// <summary>
        /// For make/brand/divisioncode type stuff
        /// </summary>
        public string Brand { get; set; }

        /// <summary>
        /// Maps to the Options column; IOrder.Options reads and writes this same value.
        /// </summary>
        [JsonIgnore, Column("Options")]
        public string OptionCodes { get; set; }

        [JsonIgnore, Column("HiddenOptions")]
        public string HiddenOptions { get; set; }

        public string RetailCustomerName { get; set; }

        public short ModelYear { get; set; }

        [JsonProperty("svsamindicator")]
        public string PreviewStatus { get; set; }

        public DateTime? BuildWeek { get; set; }

        public DateTime? BuildDate { get; set; }
        public string Vin { get; set; }
        public DateTime LastSeenInWbdo { get; set; }

        public DateTime? DetailsDownloadedOn { get; set; }

        public DateTime SummaryDownloadedOn { get; set; }

        /// <summary>
        /// The JSON createdTimestamp is stored in the WbdoCreatedDate1 column.
        /// </summary>
        [JsonProperty("createdTimestamp"), Column("WbdoCreatedDate1")]
        public DateTime? WbdoCreatedTs { get; set; }

        public DateTime? WbdoCreatedDate2 { get; set; }

        [JsonProperty("UpdatedTimestamp")]
        public DateTime? UpdatedTs { get; set; }

        [JsonProperty("messages"), JsonConverter(typeof(OrderMessagesJsonConverter))]
        public string Messages { get; set; }

        /// <summary>
        /// New orders start as amendable unless the loaded data says otherwise.
        /// </summary>
        public bool IsAmendable { get; set; } = true;

        string IOrder.Options { get => this.OptionCodes; set => this.OptionCodes = value; }

        public override string ToString()
        {
            return $"{this.DealerID}:{this.DealerCode} {this.VehicleCatalogId} {this.CvosOrderRefId}";
        }

        /// <summary>
        /// Hash and equality both use only CvosOrderRefId, so two orders with the same reference id
        /// count as one in sets and dictionaries; a null id hashes as 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.CvosOrderRefId?.GetHashCode() ?? 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (object.ReferenceEquals(this, obj))
                return true;

            // Any IWbdoOrder with the same reference id is equal, even if it is a different class.
            if (!(obj is IWbdoOrder other))
                return false;

            return other.CvosOrderRefId == this.CvosOrderRefId;
        }
    }

    public static class WbdoOrderExtensions
    {
        /// <summary>
        /// The original iteration of CalcParams V3  endpoint requires we pass in the dealer's catalogID.
        /// This function will set the VehicleKey and VehicleCatalogId values based off the provided vehicle's catalogID.
        /// </summary>
        /// <remarks>
        ///     VehicleKey is used for relations to:
        ///         A) WbdoVehicle
        ///         B) Dealer's priorities for WBDO result.
        ///     VehicleCatalogId is used for the new CalcParamsV4 endpoint to reduce payload size.
        /// </remarks>
        public static void SetVehicleKeys(this IWbdoOrder order, IDealerVehicle vehicle)
        {
            // A null vehicle leaves the order unchanged.
            if (vehicle == null)
            {
                return;
            }

            order.DealerID = vehicle.DealerID;
            order.DealerCode = vehicle.DealerCode;
            // Example: Name "Ranger" and ModelYear 2022 give "Ranger|2022". Set ModelYear before
            // this call.
            order.VehicleKey = $"{vehicle.Name}|{order.ModelYear}";
            order.VehicleName = vehicle.Name;
            order.Brand = vehicle.Brand;
            order.ModelLineId = vehicle.ModelLineId;

            // Drops the first three dash-separated parts of the dealer's catalog id, which are
            // rebuilt below from the model line and year. Example: "A-B-C-X-Y" keeps "X-Y". With
            // three parts or fewer the result is empty and the id ends in "-". A null CatalogId
            // throws.
            var catalogExtras = string.Join('-', vehicle.CatalogId.Split('-').Skip(3));
            order.VehicleCatalogId = $"WANAB-{vehicle.ModelLineId}-{order.ModelYear}-{catalogExtras}";
        }
    }
}
