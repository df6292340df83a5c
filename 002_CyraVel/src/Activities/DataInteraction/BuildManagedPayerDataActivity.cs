using System;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Data.Enums;
using CyraVel.Data.Logging;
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

            return PayerDataAccountType.None;
        }

        public ManagedPayerDataEntity Execute()
        {
            // UseCount starts at 1 and DateCreated uses local time.
            var data = new ManagedPayerDataEntity
            {
                CustomerId = CustomerId,
                DateCreated = DateTime.Now,
                UseCount = 1,
                AccountType = DetermineAccountType(),
            };

            // With no AID and no name on card, only customer id, date, use count and type are
            // filled.
            if (data.AccountType == PayerDataAccountType.None)
                return data;

            data.AccountNumberKey = EdgeLinkResult.AccountNumber;
            data.ExpirationDate = EdgeLinkResult.Expiration;
            data.CardHolderName = EdgeLinkResult.CardHolderName;

            switch (data.AccountType)
            {
                case PayerDataAccountType.Both:
                    data.AidKey = EdgeLinkResult.CardType;
                    // The name on card with stars stripped, passed through Fixed(8), becomes the
                    // phone key.
                    data.PhoneKey = ReplaceStarQuote(EdgeLinkResult.CardHolderName).Fixed(8);
                    break;
                case PayerDataAccountType.Aid:
                    data.AidKey = EdgeLinkResult.CardType;
                    break;
                case PayerDataAccountType.Phone:
                    data.PhoneKey = ReplaceStarQuote(EdgeLinkResult.CardHolderName).Fixed(8);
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
