/*
 * Entity for one email row in Email_Sending, holding dealer, week, sender, recipients, subject,
 * body, attachments and a preview flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
   [Table("Email_Sending")]
   public class EmailSending
   {
      [Key]
      public int Id { get; set; }

      [StringLength(150)]
      public string DealerName { get; set; }

      public byte? Week { get; set; }

      public string SenderName { get; set; }

      [Column("Recipients")]
      public string RecipientAddresses { get; set; }

      public string Subject { get; set; }

      public string Body { get; set; }

      public string Attachments { get; set; }

      public bool IsPreview { get; set; }

      /// <summary>
      /// The ResultCodes enum is stored in the Status column, just as RecipientAddresses maps to
      /// Recipients.
      /// </summary>
      [Column("Status")]
      public ResultCodes ResultCode { get; set; }
   }
}
