/*
 * Maps rule rows keyed by RuleID, RuleDesc and VehicleName together, each carrying criteria,
 * assignments and effective dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Precision.Common.Data
{
    public class vwRulesAggregatedAssignment
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int RuleID { get; set; }

        /// <summary>
        /// RuleDesc has no length limit, unlike the other key parts.
        /// </summary>
        [Key, Column(Order = 1)]
        public string RuleDesc { get; set; }

        [Key, Column(Order = 2), StringLength(50)]
        public string VehicleName { get; set; }

        public string CustomComment { get; set; }

        [StringLength(50)]
        public string RunCondition { get; set; }

        [StringLength(8000)]
        public string Criteria { get; set; }

        /// <summary>
        /// This and the other nullable flags allow a third state, null, besides true and false.
        /// </summary>
        public bool? IsNegativeRule { get; set; }

        [StringLength(50)]
        public string ApplyCriteriaTo { get; set; }

        public bool? AutoAddCriteria { get; set; }

        /// <summary>
        /// Criteria, AssignedGroups and AssignedDealers allow up to 8000 characters each.
        /// </summary>
        [StringLength(8000)]
        public string AssignedGroups { get; set; }

        [StringLength(8000)]
        public string AssignedDealers { get; set; }

        /// <summary>
        /// EffectDate and ExpDate are nullable smalldatetime values, so a rule can leave either
        /// bound empty.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? EffectDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime? ExpDate { get; set; }

        public bool? IsWarning { get; set; }

        [StringLength(50)]
        public string ApplyRunConditionTo { get; set; }

    }

}
