/*
 * Extension methods over Translator data and order replacement groups. EncodePowertrain adds a
 * grouping from the translator's powertrain lookups to the encoded engine/transmission pair.
 * UndoWbdoReplacement hands each property group to PerformReplacements. PerformReplacements reads
 * the named order property by reflection and, if its value equals a replacement's new code, writes
 * back the original code and appends that replacement's option ID to Options.
 */
using Serilog;
using System;
using System.Linq;
using System.Reflection;

namespace Precision.Common.Data
{
	public static class Extensions
	{
		/// <summary>
		/// Example: engine "99A", transmission "44B" and a matching lookup with grouping "G1" give
		/// "A/B|G1"; with no match, or null lookups, the result is "A/B".
		/// </summary>
		public static string EncodePowertrain(this Translator translator, string bodyCode, string PepCode, string EngineCode, string TransmissionCode)
		{
			var encodedPowertrain = Translator.EncodePowertrain(EngineCode, TransmissionCode);

			var ptLookup = translator.powertrain_lookups?.FirstOrDefault(x => x.BodyCode.Equals(bodyCode) && x.PepCode.Equals(PepCode));
			if (ptLookup != null) encodedPowertrain += "|" + ptLookup.PTGrouping;

			return encodedPowertrain;
		}

		/// <summary>
		/// Don't use this until it can be converted to CvosPlus
		/// </summary>
		[Obsolete("Not sure how this is used. Options must be changed to either OptionIds and OptionCodes.")]
		public static void PerformReplacements(this WbdoReplacement[] wbdoReplacements, IOrder o)
		{
			using (Serilog.Context.LogContext.PushProperty("CvosId", o.CvosOrderRefId))
			{

				// First() throws on an empty array, and only the first element's name is used, so
				// every element of a group must share one PropertyName, as Translator's grouping
				// provides.
				var propertyName = wbdoReplacements.First().PropertyName;
				var prop = o.GetType().GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

				if (prop == null)
				{
					Log.Error("Can't PerformReplacements! IOrder doesn't contain a Property named: {p}", propertyName);
					return;
				}

				var value = prop.GetValue(o)?.ToString();
				if (string.IsNullOrEmpty(value))
				{
					return;
				}

				var replacement = wbdoReplacements.FirstOrDefault(x => x.NewCode == value);

				if (replacement is null)
				{
					return;
				}

				prop.SetValue(o, replacement.OriginalCode);

				// Trim(',') drops the stray comma when Options was empty, so "" plus option "X"
				// gives "X", not ",X".
				o.Options = (o.Options + "," + replacement.OptionID).Trim(',');

				Log.Information("Replaced {p}: '{a}' with '{b}' and added option: '{c}'", propertyName, value, replacement.OriginalCode, replacement.OptionID);
			}
		}

		public static void UndoWbdoReplacement(this Translator translator, IOrder xl)
		{
			if (translator.wbdoReplacements == null) return;

			foreach (var replacements in translator.wbdoReplacements.Values)
			{
				replacements.PerformReplacements(xl);
			}
		}
	}
}
