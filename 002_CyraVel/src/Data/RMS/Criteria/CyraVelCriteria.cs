/*
 * Each property is a condition that a caller fills in by setting its Equals. Fields hands all five
 * to CriteriaBase, which drops those still null and joins the rest by each one's Conditional.
 */
using System.Collections.Generic;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Criteria
{
    /// <summary>
    /// Selects payment records; the check number is the POS transaction number.
    /// </summary>
    public class CyraVelCriteria : CriteriaBase
    {
        public CriteriaField CheckNumber { get; } = new CriteriaField(CyraVelFieldNames.TransactionNumber);
        /// <summary>
        /// This matches the same column as CheckNumber, so setting both adds two conditions on it;
        /// their placeholders stay distinct through the index.
        /// </summary>
        public CriteriaField DaxTransactionNumber { get; } = new CriteriaField(CyraVelFieldNames.TransactionNumber);
        public CriteriaField RequestType { get; } = new CriteriaField(CyraVelFieldNames.RequestType);
        public CriteriaField ReportAmount { get; } = new CriteriaField(CyraVelFieldNames.AuthorizedAmount);
        public CriteriaField RequestProcessorType { get; } = new CriteriaField(CyraVelFieldNames.PaymentProcessorType);

        protected override IEnumerable<CriteriaField> Fields()
        {
            return new[] { CheckNumber, DaxTransactionNumber, RequestType, ReportAmount, RequestProcessorType };
        }
    }
}
