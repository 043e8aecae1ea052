/*
 * Result row of per-dealer run details. ResultCode here is a raw short, not the ResultCodes enum
 * used by GetCurrentJobs_Result.
 */
namespace Precision.Common.Data
{
   public class GetRunHistoryDetails_Results
   {
      public int RunKey { get; set; }

      public string DealerName { get; set; }

      public string DealerCode { get; set; }

      public short ResultCode { get; set; }

      public string ResultText { get; set; }

      public string Result { get; set; }

      public string Details { get; set; }
   }
}
