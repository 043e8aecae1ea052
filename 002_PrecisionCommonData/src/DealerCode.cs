/*
 * One dealer code row in Dealer_Code, tying a DealerId to a code plus division, country, region
 * and zone. Equality and hashing use only the five code fields, so rows for different dealers with
 * identical fields compare equal. Computed properties derive a sales code, division label, brand
 * and market values from those fields, and the explicit IDealerKey members expose DealerId and
 * Code under the interface's names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    [Table("Dealer_Code")]
    public class DealerCode : IDealerKey
    {
        [Column("DealerID")]
        public int DealerId { get; set; }

        [Column("DealerCode")]
        [StringLength(10)]
        public string Code { get; set; }

        [Required]
        [StringLength(1)]
        public string DivisionCode { get; set; }

        [Required]
        [StringLength(10)]
        public string Country { get; set; }

        [Required]
        [StringLength(3)]
        public string RegionCode { get; set; }

        [Required]
        [StringLength(1)]
        public string ZoneCode { get; set; }

        [ForeignKey("DealerId")]
        [InverseProperty("DealerCode")]
        public virtual Dealer Dealer { get; set; }

        public override int GetHashCode()
        {
            // The five fields are joined before hashing, so Code "AB" with DivisionCode "C" hashes
            // like Code "A" with "BC"; Equals still tells them apart field by field.
            return (Code + DivisionCode + Country + RegionCode + ZoneCode).GetHashCode();
        }

        /// <summary>
        /// Equality compares the code fields that are hashed. A null argument is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is DealerCode other && (Code, DivisionCode, Country, RegionCode, ZoneCode) == (other.Code, other.DivisionCode, other.Country, other.RegionCode, other.ZoneCode);
        }

        /// <summary>
        /// Puts the division letter first, e.g. DivisionCode "L" and Code "123" give "L123".
        /// </summary>
        public string SalesCode => DivisionCode + Code;
        /// <summary>
        /// Only an exact, case-sensitive "L" picks the first label; any other value, null included,
        /// gets the second.
        /// </summary>
        public string Division => DivisionCode == "L" ? "ZALBERIX" : "LANROMEX";
        public string Brand => this.GetBrandId();

        public string Market {
            get {
                // Country is matched exactly and case-sensitively, so a lowercase or null country
                // falls to the default branch.
                switch (Country)
                {
                    case ("CANADA"):
                        return "132";
                    case ("MEXICO"):
                        return "475";
                    case ("CHINA"):
                        return "655";
                    // default to USA in case more are added.
                    case ("USA"):
                    default:
                        return "244";
                }
            }
        }

        public string MarketShort {
            get {
                switch (Country)
                {
                    case ("CANADA"):
                        return "CAN";
                    case ("MEXICO"):
                        return "MEX";
                    case ("CHINA"):
                        return "CHI";
                    // default to USA in case more are added.
                    case ("USA"):
                    default:
                        return "USA";
                }
            }
        }

        int IDealerKey.DealerID
        {
            get => DealerId;
        }

        string IDealerKey.DealerCode
        {
            get => Code;
        }
    }
}
