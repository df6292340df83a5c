/*
 * Tender-entry criteria made of a transaction condition and two conditions set by column name,
 * optionally followed by another criteria's conditions.
 */
using System.Collections.Generic;
using System.Linq;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Criteria
{
    /// <summary>
    /// Selects tender entries by transaction, card last four digits and payment record.
    /// </summary>
    public class TenderEntryCriteria : CriteriaBase
    {
        public CriteriaField CheckNumber { get; } = new CriteriaField(TenderEntryFieldNames.TransactionNumber);
        public string AccountLastFour { get; set; }
        public object SecureCardId { get; set; }
        public TenderEntryCriteria ConditionalJoin { get; set; }

        protected override IEnumerable<CriteriaField> Fields()
        {
            var fields = new[] { CheckNumber, Field("AccountNumberLastFour", AccountLastFour), Field("SecureCardId", SecureCardId) };
            // The joined fields come after this criteria's own, so placeholder indexes keep
            // counting. Because the join's own join is followed too, a chain of joins is
            // flattened.
            return ConditionalJoin == null ? fields : fields.Concat(ConditionalJoin.Fields());
        }
    }
}
