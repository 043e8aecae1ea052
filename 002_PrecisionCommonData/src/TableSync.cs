/*
 * Row of Table_Sync naming a table, with optional dealer and vehicle, and its last update time.
 * Its ID key is not generated by the database but derived from those three values on first read,
 * and equality and hashing both use that ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Table_Sync")]
    public class TableSync
    {
        private int id;

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("ID")]
        public int ID {
            get {
                // Computes once and caches; set TableName, DealerId and VehicleName before the
                // first read, since later changes leave the cached ID as is.
                if (id == 0 && !String.IsNullOrEmpty(TableName))
                    id = CalculateSQLCheckSum();
                return id;
            }
            set => id = value;
        }

        [Required]
        [StringLength(50)]
        public string TableName { get; set; }

        [Column(TypeName = "datetime")] public DateTime LastUpdatedDate { get; set; }

        [Column("DealerID")]
        public int? DealerId { get; set; }

        [StringLength(50)]
        public string VehicleName { get; set; }

        public override bool Equals(object obj)
        {
            return this.GetHashCode() == obj.GetHashCode();
        }

        public override int GetHashCode()
        {
            return ID;
        }

        public override string ToString()
        {
            return $"{TableName} {DealerId} {VehicleName}";
        }

        private int CalculateSQLCheckSum()
        {
            string token = $"{TableName}{DealerId}{VehicleName}";

            unchecked {
                uint ccitt_crc = 0;
                foreach (char c in token)
                {
                    // Rotates the 32-bit value left by 4 bits, then XORs in the character code:
                    // token "AB" gives 65, then 65 shifted is 1040, and 1040 ^ 66 = 1106.
                    ccitt_crc = (ccitt_crc << 4 | ccitt_crc >> 28) ^ (uint) c;
                }

                return (int) ccitt_crc;
            }
        }
    }
}
