/*
 * Builds the field list for selecting tip payments by one entry id, optionally followed by the
 * fields of a chained criteria object.
 */
using System.Collections.Generic;
using System.Linq;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Criteria
{
    /// <summary>
    /// Selects tip payments by the entry they belong to.
    /// </summary>
    public class TipsPaymentsCriteria : CriteriaBase
    {
        public object TenderEntryId { get; set; }
        public TipsPaymentsCriteria ConditionalJoin { get; set; }

        protected override IEnumerable<CriteriaField> Fields()
        {
            var fields = new[] { Field(TipsPaymentsFieldNames.TransactionEntryId, TenderEntryId) };
            // With no chained criteria the single field stands alone; otherwise the chain's fields
            // follow, recursing down each ConditionalJoin in turn.
            return ConditionalJoin == null ? fields : fields.Concat(ConditionalJoin.Fields());
        }
    }
}
