using Serilog;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Precision
{
	public static class VehicleNameFormatter
	{
		/***** START VEHICLE NAME STANDARDIZATION *****/

		/// <summary>
		/// <para>
		/// Dictionary Key will be the <see cref="Vehicle.VehicleName"/> that we get from websites after being cleaned up by <see cref="TrimVehicleName"/>.
		/// </para>
		/// <para>
		/// Dictionary Value should contain array with 2 values:
		/// <para/>
		/// <list type="bullet">
		/// <item>
		/// <description>0: Standard vehicle name that's supposed to be consistent throughout the system.</description>
		/// </item>
		/// <item>
		/// <description>
		/// 1: Name preferred in customer email Excels when different than what's listed in the 0 elem.
		/// Leave elem 1 as null when 0 elem works for customer emails fine.
		/// </description>
		/// </item>
		/// </list>
		/// </para>
		/// </summary>
		private static Dictionary<string, string[]> VehicleNames = new();

		/// <summary>
		/// Null is treated as an empty table, so every later lookup falls through to the uppercase
		/// fallback.
		/// </summary>
		public static void SetStandardFormats(Dictionary<string, string[]> vehicleNames)
		{
			if (vehicleNames == null)
			{
				vehicleNames = new();
			}

			// Locks the old dictionary instance, which is then replaced, so two calls can hold
			// different locks; readers never lock and just see either the old or the new table.
			lock (VehicleNames)
			{
				var comparer = StringComparer.OrdinalIgnoreCase;
				// Copying with a case-insensitive comparer lets website names match regardless of
				// casing; duplicate keys differing only by case throw ArgumentException.
				VehicleNames = new Dictionary<string, string[]>(vehicleNames, comparer);
			}
		}

		public static string Standardize(string NameFromWebsite)
		{
			GetStandardNames(NameFromWebsite, out string[] standardNames);
			return standardNames[0];
		}

		public static bool GetStandardNames(string NameFromWebsite, out string[] standardNames)
		{
			// Parenthesised text is removed before trimming; the pattern is greedy, so "X (a) Y
			// (b)" loses everything from the first "(" to the last ")".
			var key = Regex.Replace(NameFromWebsite, @"\(.*\)", "").TrimVehicleName();

			if (VehicleNames.TryGetValue(key, out standardNames))
			{
				return true;
			}

			Log.Warning("'{vehicleName}' doesn't exist in Precision_App_Config.dbo.Vehicle_Name", key);
			// The fallback mimics a table entry: the uppercased key as the standard name and the
			// raw key as the customer name, so callers can always index 0 and 1.
			standardNames = new[] { key.ToUpper(), key };
			return false;
		}

		public static string ForCustomers(string NameFromWebsite)
		{
			GetStandardNames(NameFromWebsite, out string[] names);
			// Element 1 is null when the standard name also suits customers.
			return names[1] ?? names[0];
		}

		private static string TrimVehicleName(this string vehicleName)
		{
			try
			{
				// Drops a trailing word "NA" or "sd" in any case, e.g. "Edge SD" becomes "Edge"
				// while "Kona" stays; the trailing space is removed by the final Trim.
				if (vehicleName.EndsWith(" NA", StringComparison.OrdinalIgnoreCase)
					|| vehicleName.EndsWith(" sd", StringComparison.OrdinalIgnoreCase))
				{
					vehicleName = vehicleName.Substring(0, vehicleName.Length - 2);
				}
			}
			catch (Exception)
			{
				// do nothing
			}

			return vehicleName.Trim();
		}

		/***** END VEHICLE NAME STANDARDIZATION *****/
	}
}
