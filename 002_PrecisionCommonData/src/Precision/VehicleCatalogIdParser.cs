/*
 * Reads hyphen-separated catalog IDs by position: part 0 is the country code, part 1 the vehicle
 * line, part 2 the model year, and all later parts are rejoined as the vehicle name so hyphens
 * inside it survive.
 */
using System.Linq;

namespace Precision
{
	public static class VehicleCatalogIdParser
	{
		public static string GetCountryCode(string vehicleCatalogId)
		{
			return vehicleCatalogId.Split('-')[0];
		}

		public static string GetVehicleLine(string vehicleCatalogId)
		{
			return vehicleCatalogId.Split('-')[1];
		}

		public static short GetModelYear(string vehicleCatalogId)
		{
			return short.Parse(vehicleCatalogId.Split('-')[2]);
		}

		public static string GetVehicleName(string vehicleCatalogId)
		{
			return string.Join("-", vehicleCatalogId.Split('-').Skip(3));
		}

		public static string GetVehicleKey(string vehicleName, string vehicleCatalogId)
		{
			return $"{vehicleName}|{GetModelYear(vehicleCatalogId)}";
		}

		public static string UpdateModelYear(string vehicleCatalogId, string newModelYear)
		{
			// The output always starts with "WANAB", whatever the input's country code, so
			// "X-L-2020-A-B" with year "2021" becomes "WANAB-L-2021-A-B".
			return "WANAB-" + GetVehicleLine(vehicleCatalogId) + "-" + newModelYear + "-" + GetVehicleName(vehicleCatalogId);
		}

		public static string UpdateModelYear(string vehicleCatalogId, short newModelYear)
		{
			return UpdateModelYear(vehicleCatalogId, newModelYear.ToString());
		}
	}
}
