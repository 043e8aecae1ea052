/*
 * Contract for one fast-turn detail row: a category and subcategory with sort bytes and
 * descriptions, the dealer it belongs to, a period, and sales and inventory figures at dealer,
 * market area and region level. It also carries a hash key, format level and custom sort and row
 * color values.
 */
using System;

namespace Precision.Common.Data {
	public interface IFastTurnDetail {
		Nullable<decimal> BSIndicator { get; set; }
		Nullable<decimal> BSPre { get; set; }
		string Category { get; set; }
		byte CategorySort { get; set; }
		string CategoryCode { get; set; }
		string CategoryDescription { get; set; }

		string SubCategoryCode { get; set; }
		string SubCategory { get; set; }
		byte SubCategorySort { get; set; }
		string SubCategoryDescription { get; set; }

		/// <summary>
		/// ExistsInPeriods is a byte, so it holds values from 0 to 255.
		/// </summary>
		byte ExistsInPeriods { get; set; }
		string CustomSort { get; set; }
		string DealerCode { get; set; }
		Int32 DealerID { get; set; }
		/// <summary>
		/// The dealer figures cover inventory average DOL, in transit and volume, and sales average
		/// DOL, DOL difference, mix and total. Market area and region repeat these and add
		/// inventory mix, inventory total and a _Heat value. Every figure is nullable, so null can
		/// stand apart from zero.
		/// </summary>
		Nullable<int> DealerInventoryAvgDOL { get; set; }
		Nullable<int> DealerInventoryInTransit { get; set; }
		Nullable<int> DealerInventoryVolume { get; set; }
		Nullable<int> DealerSalesAvgDOL { get; set; }
		Nullable<int> DealerSalesDOL_Diff { get; set; }
		Nullable<int> DealerSalesMix { get; set; }
		Nullable<int> DealerSalesTotal { get; set; }
		string Family { get; set; }
		string FamilyGroup { get; set; }
		string DataFormatLevel { get; set; }
		string HashKey { get; set; }
		Nullable<int> MarketArea_Heat { get; set; }
		Nullable<int> MarketAreaInventoryAvgDOL { get; set; }
		Nullable<int> MarketAreaInventoryInTransit { get; set; }
		Nullable<int> MarketAreaInventoryMix { get; set; }
		Nullable<int> MarketAreaInventoryTotal { get; set; }
		Nullable<int> MarketAreaInventoryVolume { get; set; }
		Nullable<int> MarketAreaSalesAvgDOL { get; set; }
		Nullable<int> MarketAreaSalesDOL_Diff { get; set; }
		Nullable<int> MarketAreaSalesMix { get; set; }
		Nullable<int> MarketAreaSalesTotal { get; set; }
		Nullable<Decimal> MasterDOL { get; set; }
		string Period { get; set; }
		Nullable<int> Region_Heat { get; set; }
		Nullable<int> RegionInventoryAvgDOL { get; set; }
		Nullable<int> RegionInventoryInTransit { get; set; }
		Nullable<int> RegionInventoryMix { get; set; }
		Nullable<int> RegionInventoryTotal { get; set; }
		Nullable<int> RegionInventoryVolume { get; set; }
		Nullable<int> RegionSalesAvgDOL { get; set; }
		Nullable<int> RegionSalesDOL_Diff { get; set; }
		Nullable<int> RegionSalesMix { get; set; }
		Nullable<int> RegionSalesTotal { get; set; }
		string CustomRowColor { get; set; }
		Nullable<decimal> TargetMix { get; set; }

		string Vehicle { get; set; }
		/// <summary>
		/// Every object already has Equals and GetHashCode, so these declarations ask nothing extra
		/// of an implementer; they only make the calls visible through the interface.
		/// </summary>
		bool Equals(object obj);
		int GetHashCode();
	}
}
