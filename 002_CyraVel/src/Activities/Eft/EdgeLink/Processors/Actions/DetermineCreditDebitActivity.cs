using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Responses;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    /// <summary>
    /// Determines if the EdgeLink For Vantiv processor will be process as a credit or
    ///  debit card.
    /// </summary>
    public class DetermineCreditDebitActivity : IResultActivity<EECCreditDebit>
    {
        /// <summary>
        /// Always reports CreditOnly, whatever the card or port.
        /// </summary>
        public EECCreditDebit Execute()
        {
            return EECCreditDebit.CreditOnly;
        }

        protected EECCreditDebit CreditOrDebit() => EECCreditDebit.CreditOnly;

        protected int GetPortNumber()
        {
            return 0;
        }
    }
}
