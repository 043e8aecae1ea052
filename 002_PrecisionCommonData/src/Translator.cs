/*
 * Translates option codes between WersCode and ConcepCode through a table keyed by the code passed
 * in with toConcep true. It also holds powertrain lookups, reframing codes and replacements
 * grouped by order property name. GetTranslations falls back to a replacement's original code when
 * a code has no WERS translation. The reframing methods move a two-character short code between an
 * options list and a reframing key. FilterOptionTranslations drops options hidden for a body:PEP
 * build. EncodePowertrain and Powertrain convert between engine/transmission codes and their
 * compact one-letter form.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Precision.Common.Data
{
	public class Translator
	{
		#region private fields
		private readonly Dictionary<string, WbdoTranslation> translations;

		public readonly FastTurn_PowertrainLookup[] powertrain_lookups;

		public readonly ReframingCode[] Reframings;

		/// <summary>
		/// The empty default keeps lookups working when the constructor gets null replacements.
		/// Otherwise the constructor groups them by PropertyName, so each array shares one
		/// property, as PerformReplacements needs.
		/// </summary>
		internal readonly Dictionary<string, WbdoReplacement[]> wbdoReplacements = new Dictionary<string, WbdoReplacement[]>();
		#endregion

		public Translator(Dictionary<string, WbdoTranslation> translations, FastTurn_PowertrainLookup[] powertrainLookups, WbdoReplacement[] replacements, ReframingCode[] reframings)
		{
			this.translations = translations;
			this.powertrain_lookups = powertrainLookups;
			this.Reframings = reframings;

			if(replacements != null)
			{
				wbdoReplacements = replacements.GroupBy(x => x.PropertyName).ToDictionary(x => x.Key, x => x.ToArray());
			}
		}

		public bool TryGetValue(string code, out WbdoTranslation translation)
		{
			return translations.TryGetValue(code, out translation);
		}

		/// <summary>
		/// toConcep true is a keyed lookup. The other direction scans all values and takes the
		/// first translation whose ConcepCode matches, returning its WersCode. Either way an
		/// unknown code gives null.
		/// </summary>
		public string TranslateCode(string code, bool toConcep)
		{
			WbdoTranslation translation = null;

			if (toConcep)
			{
				translations.TryGetValue(code, out translation);
			}
			else
			{
				translation = translations.Values.FirstOrDefault(x => x.ConcepCode == code);
			}

			if (translation == null)
			{
				return null;
			}

			if (!toConcep)
			{
				return translation.WersCode;
			}

			return translation.ConcepCode;
		}

		/// <summary>
		/// Example with toConcep false: codes ["X1"], no translation for "X1", and a replacement
		/// with NewCode "X1", OriginalCode "X0" and OptionID "O9". The result is [translation of
		/// "X0", "O9"]. Appended option IDs sit past codes.Length, so the loop never translates
		/// them.
		/// </summary>
		public string[] GetTranslations(string[] codes, bool toConcep, out string[] unknownCodes)
		{
			List<string> unknownCodesList = new List<string>();
			List<string> results = new List<string>(codes);

			for(int i = 0; i < codes.Length; i++)
			{
				// Null or empty entries stay as they are and are never reported as unknown.
				if (string.IsNullOrEmpty(results[i])) continue;

				string translated = TranslateCode(results[i], toConcep);

				if (!toConcep && translated == null)
				{
					// Check if WERS changed the code to another code for the same item e.g. 15RW --> 15SN
					WbdoReplacement replacement = wbdoReplacements.SelectMany(x => x.Value).FirstOrDefault(x => x.NewCode == results[i]);

					if (replacement != null)
					{
						translated = TranslateCode(replacement.OriginalCode, toConcep);
						if (!results.Contains(replacement.OptionID))
						{
							results.Add(replacement.OptionID);
						}
					}
				}

				results[i] = translated;
				if (translated == null)
				{
					unknownCodesList.Add(codes[i]);
				}
			}

			// Only unknown codes shorter than five characters are reported; longer ones still come
			// back as null in the results.
			unknownCodes = unknownCodesList.Where(x => !string.IsNullOrEmpty(x) && x.Length < 5).ToArray();

			return results.ToArray();
		}

		internal void UndoWbdoReplacement(IOrder xl)
		{
			if (wbdoReplacements == null) return;

			foreach(var replacements in wbdoReplacements.Values)
			{
				replacements.PerformReplacements(xl);
			}
		}

		public WbdoTranslation[] AllTranslations => translations.Values.ToArray();

		/// <summary>
		/// Removes the first two-character option, even when no reframing matches. The key is set
		/// only if a reframing has that region and short code. Example: ["ABC","XY","DE"] with a
		/// match gives ["ABC","DE"] and that match's key. With no two-character option, the key
		/// stays null and the list comes back unchanged.
		/// </summary>
		public string[] ExtractReframingKey(string regionCode, string[] options, out int? ReframingKey)
		{
			var opts = options.ToList();

			var shortCode = opts.FirstOrDefault(x => x.Length == 2);
			ReframingKey = null;

			if (shortCode != null)
			{
				var code = Reframings.Where(x => x.RegionCode == regionCode && x.ShortCode == shortCode).FirstOrDefault();
				if(code != null) ReframingKey = code.ReframingKey;

				opts.Remove(shortCode);
			}

			return opts.ToArray();
		}

		/// <summary>
		/// Example: Options "A,,B,A" with a key whose short code is "XY" gives "A,B,XY". Union also
		/// removes the empty entry and duplicates. A key with no matching reframing adds "??".
		/// </summary>
		public void AddReframingCodeToOptions(AnalystOrder order)
		{
			if (!order.ReframingKey.HasValue)
			{
				return;
			}

			var shortcode = Reframings
				.Where(x => x.ReframingKey == order.ReframingKey)
				.FirstOrDefault()?.ShortCode;

			if(shortcode == null)
			{
				shortcode = "??";
			}

			order.Options = string.Join(",", order.Options.Split(",", StringSplitOptions.RemoveEmptyEntries).Union(new[] { shortcode }));
		}

		/// <summary>
		/// A lazy iterator: lookups and warnings happen only while the result is enumerated. Known
		/// options give ConcepCode, or WersCode when ConcepCode is null; unknown options pass
		/// through unchanged. A translation whose builds lack the body:PEP pair is logged but still
		/// returned.
		/// </summary>
		public IEnumerable<string> FilterOptionTranslations(string Body, string Pep, string OptionCodes)
		{
			if (string.IsNullOrEmpty(OptionCodes)) yield break;

			string[] Options = OptionCodes.Split(",");

			var BodyPep = Body + ":" + Pep;

			foreach (var option in Options)
			{
				WbdoTranslation translation;

				if(translations.TryGetValue(option, out translation))
				{
					if (translation.GlobalHide == true) continue;

					var build = translation.Builds.FirstOrDefault(x => x.Build == BodyPep);

					if (build == null)
					{
						Serilog.Log.Warning("Translation '{code}' on {v} has invalid configuration. {bodypep} is missing from ImportBuild", translation.WersCode, translation.VehicleKey, BodyPep);
					}
					else if (build.Hide)
					{
						continue;
					}
					
					yield return translation.ConcepCode ?? translation.WersCode;
				}
				else
				{
					Serilog.Log.Warning("Order '{code}' on {v} has invalid configuration. '{code}' is missing from Translations", option, translations.Values.FirstOrDefault()?.VehicleKey, option);
					yield return option;
				}
			}
		}

		/// <summary>
		/// Keeps only the last character of each code. For example, engine "99A" and transmission
		/// "44B" give "A/B". A null or empty code gives an empty side, such as "/B".
		/// </summary>
		public static string EncodePowertrain(string EngineCode, string TransmissionCode)
		{
			var powertrain = "{0}/{1}";
			return string.Format(powertrain, EngineCode?.Substring(Math.Max(EngineCode.Length - 1, 0)), TransmissionCode?.Substring(Math.Max(TransmissionCode.Length - 1, 0)));
		}

		/// <summary>
		/// Example: body "B1" and powertrain "A/B" give "B1.A/B".
		/// </summary>
		public static string EncodeEntity(string body, string powertrain)
		{
			return body + "." + powertrain;
		}

		public bool DoesCodeExist(string code)
		{
			return translations.Values.Any(x => x.ConcepCode == code || x.WersCode == code);
		}

		/// <summary>
		/// Returns ConcepCodes for the given WERS codes whose translation lists builds, none of
		/// which equals build, ignoring case. Translations with no builds are never reported.
		/// </summary>
		public string[] GetInvalidBuilds(string[] wersCodes, string build)
		{
			var invalidOptions = translations.Values
				.Where(x => wersCodes.Contains(x.WersCode))
				.Where(x => x.Builds.Any() && !x.Builds.Any(k => build.Equals(k.Build, StringComparison.OrdinalIgnoreCase)))
				.Select(x => x.ConcepCode);

			return invalidOptions.ToArray();
		}

		public static Powertrain DecodePowertrain(string powertrain)
		{
			return new Powertrain(powertrain);
		}

		public class Powertrain
		{
			public readonly string Engine;
			public readonly string Transmission;

			/// <summary>
			/// Takes the text before any '|', splits it on '/', requires a one-character engine and
			/// at most one transmission character, and prefixes "99" and "44". Example: "A/B|G1"
			/// gives Engine "99A" and Transmission "44B", and "A/" gives Transmission "44". Blank
			/// input leaves both fields null. The text after '|' is added to error messages. The
			/// '/' check looks at the whole string, not only the part before '|'.
			/// </summary>
			internal Powertrain(string powertrain)
			{
				if(!string.IsNullOrWhiteSpace(powertrain))
				{
					var pts = powertrain.Split('|').First().Split('/');

					var index = powertrain.IndexOf('|');
					var bsErrorMessage = "Invalid Powertrain format.";
					var bsErrorFormat = "Expecting [Engine]/[Tran]";

					if (index > -1)
					{
						bsErrorFormat += powertrain.Substring(index);
					}

					if (!powertrain.Contains('/'))
					{
						throw new ApplicationException(bsErrorMessage + "\r\nMissing '/'\r\n" + bsErrorFormat);
					}

					if (string.IsNullOrWhiteSpace(pts[0])) 
					{
						throw new ApplicationException(bsErrorMessage + "\r\nMissing Engine \r\n" + bsErrorFormat);
					}

					if (pts[0].Length > 1) 
					{
						throw new ApplicationException(bsErrorMessage + "\r\nEngine is to long\r\n" + bsErrorFormat);
					}

					if (pts[1].Length > 1)
					{
						throw new ApplicationException(bsErrorMessage + "\r\nTrans is to long\r\n" + bsErrorFormat);
					}

					Engine = "99" + pts[0];
					Transmission = "44" + pts[1];
				}
			}
		}
	}
}
