/*
 * Holds a reframing key and short code for a vehicle, region, body, pep and build. It has no Table
 * attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data;

public class ReframingCode
{
    public int? ReframingKey { get; set; }
    public string ShortCode { get; set; }
    public string VehicleName { get; set; }
    public string RegionCode { get; set; }
    public string Body { get; set; }
    public string Pep { get; set; }
    public string Build { get; set; }
}
