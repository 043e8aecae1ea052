using System;
using System.Linq;

namespace Precision.Common.Data
{
    public static class Extensions_IVehicle
    {
        /// <summary>
        /// Generates the vehicle's Allocation model line codes.  
        /// 
        /// If provided by the vehicle, then an additional instance with -E is included.
        /// </summary>
        /// <returns>An array containing the vehicle's Allocation model line codes.</returns>
        public static WholesaleAllocationCode[] GetAllocationCodes(this IVehicle vehicle)
        {
            // Builds the gas code and an "-E" electric code, and drops any whose allocation code
            // is empty, so the result can have zero, one or two entries.
            return new[] {
                new WholesaleAllocationCode(vehicle.ModelLineId, vehicle.WholesaleGasCode),
                new WholesaleAllocationCode($"{vehicle.ModelLineId}-E",  vehicle.WholesaleElecCode),
            }.Where(x => !string.IsNullOrEmpty(x.RegAllocVlCode)).ToArray();
        }

        public struct WholesaleAllocationCode
        {
            public string ModelLineId;
            public string OTDModelLineId;
            public string RegAllocVlCode;

            public WholesaleAllocationCode(string otdModelLineID, string regAllocVlCode)
            {
                this.OTDModelLineId = otdModelLineID;
                this.RegAllocVlCode = regAllocVlCode;

                // Removes the electric "-E" part. Example: "ABC-E" becomes "ABC", a gas "ABC"
                // stays "ABC", and a null id throws.
                this.ModelLineId = otdModelLineID.EndsWith("-E") ? string.Join("-", otdModelLineID.Split('-').SkipLast(1)) : otdModelLineID;
            }
        }
    }
}
