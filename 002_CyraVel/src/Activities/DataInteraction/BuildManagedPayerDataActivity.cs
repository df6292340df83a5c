using System;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using System.Text;
using CyraVel.Activities.Support.Extensions;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Builds saved payer data for a customer from an EdgeLink result.
    /// </summary>
    public class BuildManagedPayerDataActivity
    {
        /// <summary>
        /// Both is checked first, since a card with AID and name would otherwise match Aid alone.
        /// </summary>
        private PayerDataAccountType DetermineAccountType()
        {
            var result = EdgeLinkResult;

            if(result.HasCardAid() && result.HasNameOnCard())
                return PayerDataAccountType.Both;

            if(result.HasCardAid())
                return PayerDataAccountType.Aid;

            if (result.HasNameOnCard())
                return PayerDataAccountType.Phone;

            return PayerDataAccountType.Unknown;
        }

        public ManagedPayerDataEntity Execute()
        {
            // The kind of key the card is found by is kept as the secondary id's type.
            var data = new ManagedPayerDataEntity
            {
                CustomerId = CustomerId,
                PaymentProcessorType = PaymentProcessorType.EdgeLinkPC,
                SecondaryIdType = (int)DetermineAccountType(),
            };

            // With no AID and no name on card, only customer id, processor and key type are
            // filled.
            if (data.SecondaryIdType == (int)PayerDataAccountType.Unknown)
                return data;

            // The processor's encrypted account number is what a later payment charges the card by.
            data.PayerData = EdgeLinkResult.XCAccountId;
            data.AccountLastFour = EdgeLinkResult.AccountNumber.Substring(EdgeLinkResult.AccountNumber.Length - 4);
            data.AccountExpiration = EdgeLinkResult.Expiration;
            data.CardHolderName = EdgeLinkResult.CardHolderName;

            switch ((PayerDataAccountType)data.SecondaryIdType)
            {
                case PayerDataAccountType.Both:
                case PayerDataAccountType.Aid:
                    data.SecondaryId = EdgeLinkResult.CardType;
                    break;
                case PayerDataAccountType.Phone:
                    // The name on card with stars stripped, passed through Fixed(8), becomes the
                    // phone key.
                    data.SecondaryId = ReplaceStarQuote(EdgeLinkResult.CardHolderName).Fixed(8);
                    break;
            }

            return data;
        }
        
        public int CustomerId { get; set; }
        public EdgeLinkResult EdgeLinkResult { get; set; }

        public IManagedPayerDataRepository ManagedPayerDataRepository { get; set; }


        /// <summary>
        /// Throws if input is null, since StringBuilder is built from it.
        /// </summary>
        private string ReplaceStarQuote(string input)
        {
            var sb = new StringBuilder(input);

            // Only replace * , we'll handle the remaining in the extension method, which removes all non numeric chars.
            sb.Replace("*", "");

            return sb.ToString();
        }
    }
}
