using System.Linq;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support.Extensions
{
    /// <summary>
    /// What a payment tells of the card to keep on file.
    /// </summary>
    public static class PayerDataExtensions
    {
        /// <summary>
        /// Whether the card's chip gave its application identifier.
        /// </summary>
        public static bool HasCardAid(this EdgeLinkResult result)
        {
            return !string.IsNullOrWhiteSpace(result.ApplicationIdentifier);
        }

        public static bool HasNameOnCard(this EdgeLinkResult result)
        {
            return !string.IsNullOrWhiteSpace(result.CardHolderName);
        }

        /// <summary>
        /// The value's digits only, as exactly the given number of them: the last ones, or padded
        /// with zeros in front.
        /// </summary>
        public static string Fixed(this string value, int length)
        {
            var digits = new string(value.Where(char.IsDigit).ToArray());
            return digits.Length > length ? digits.Substring(digits.Length - length) : digits.PadLeft(length, '0');
        }

        /// <summary>
        /// The transaction's payment record, the first recorded for it; a new, empty one when there
        /// is none.
        /// </summary>
        public static CyraVelEntity GetCyraVelTransaction(this ITransaction transaction)
        {
            return new CyraVelRepository().Get(new CyraVelCriteria { CheckNumber = { Equals = transaction.TransactionNumber } }) ?? new CyraVelEntity();
        }
    }
}
