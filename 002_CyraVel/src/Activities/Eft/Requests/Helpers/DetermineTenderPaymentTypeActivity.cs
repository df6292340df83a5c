using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity determines the payment type for a tender.
    /// </summary>
    internal class DetermineTenderPaymentTypeActivity : IResultActivity<Data.Enums.PaymentType>
    {
        /// <summary>
        /// The tender code.
        /// </summary>
        public string TenderCode { get; set; }

        /// <summary>
        /// The context of the eft request.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// The rms tender to check
        /// </summary>
        public ITenderEntry RmsTender { get; set; }

        public RecallType RecallType { get; set; }

        /// <summary>
        /// Returns the enum's default payment type for every input. TenderCode, EftRequest,
        /// RmsTender and RecallType are not read.
        /// </summary>
        public Data.Enums.PaymentType Execute()
        {
            Data.Enums.PaymentType response = default(Data.Enums.PaymentType);

            return response;
        }
    }
}
