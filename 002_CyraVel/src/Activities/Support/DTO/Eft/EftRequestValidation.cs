/*
 * Holds the inputs for checking an EFT request: connection state, tender entry, credit-code tender
 * and transaction.
 */
namespace CyraVel.Activities.Support.DTO.Eft
{
    using global::RetailHero.POS.Core.Shared.Contracts.Models;
    using global::CyraVel.Activities.Support.DTO.Configuration;

    public class EftRequestValidation
    {
        /// <summary>
        /// Defaults to true, so the connection counts as online unless set false.
        /// </summary>
        public bool ConnectionIsOnline { get; set; } = true;
        public ITenderEntry Tender { get; set; }
        public Tender CreditCodeTender { get; set; }
        public ITransaction Transaction { get; set; }
    }
}
