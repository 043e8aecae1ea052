/*
 * Result row pairing an application name and run key with a ResultCodes value.
 */
namespace Precision.Common.Data
{
   public class GetCurrentJobs_Result
   {
      public string AppName { get; set; }

      public int RunKey { get; set; }

      public ResultCodes ResultCode { get; set; }
   }
}
