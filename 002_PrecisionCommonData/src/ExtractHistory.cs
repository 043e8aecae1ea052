/*
 * Records a processed file: its name, run key, last-modified time, report date, result code and
 * text, and hash. ReportDate maps to a date column, so its time part is dropped when saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Extract_History")]
    public class ExtractHistory
    {
        [StringLength(500)] public string FileName { get; set; }

        public int RunKey { get; set; }

        [Column(TypeName = "datetime")] public DateTime FileModifiedDate { get; set; }

        [Column(TypeName = "date")] public DateTime? ReportDate { get; set; }

        public ResultCodes ResultCode { get; set; }

        public string ResultText { get; set; }

        public string FileHash { get; set; }
    }
}
