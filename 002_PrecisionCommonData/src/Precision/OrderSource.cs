/*
 * Exposes source codes as read-only string properties; Retails is rebuilt as a new array on every
 * read, so a caller changing it does not affect other callers.
 */
namespace Precision
{
	public static class OrderSource
	{
		public static string[] Retails => new [] 
		{
			RetailReservations,
			RetailOrders 
		};

		public static string RetailReservations => "86094";

		public static string RetailOrders => "16448";

		public static string Sims => "16000";

		public static string DealerAlteredRecommendation => "59480";

		public static string RapidReplenishment => "93515";

		public static string _16449_ => "16449";
		public static string _10111_ => "10111";
		public static string _10099_ => "10099";
		public static string _10109_ => "10109";
		public static string _17358_ => "17358";
		public static string _10102_ => "10102";
	}
}
