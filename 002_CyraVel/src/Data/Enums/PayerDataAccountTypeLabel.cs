/*
 * Gives display labels for payer account types through one shared instance. It also turns a card
 * number's first digit, given as text or as an integer, into an account type; the text overload
 * parses and then defers to the integer one.
 */
using System.Collections.Generic;

namespace CyraVel.Data.Enums
{
    public class PayerDataAccountTypeLabel
    {
        private Dictionary<PayerDataAccountType, string> labels;

        private static PayerDataAccountTypeLabel instance = new PayerDataAccountTypeLabel();

        /// <summary>
        /// Only the eight types listed in the constructor have labels; any other member throws
        /// KeyNotFoundException.
        /// </summary>
        public string GetLabel(PayerDataAccountType input)
        {
            return this.labels[input];
        }

        /// <summary>
        /// int.Parse throws FormatException for non-numeric text and ArgumentNullException for
        /// null; "42" parses to 42 and ends as Unknown.
        /// </summary>
        public PayerDataAccountType GetTypeFromFirstDigit(string firstDigitAsText)
        {
            return this.GetTypeFromFirstDigit(int.Parse(firstDigitAsText));
        }

        /// <summary>
        /// The card members' values equal their first digit (4 is Visa); any other digit gives
        /// Unknown.
        /// </summary>
        public PayerDataAccountType GetTypeFromFirstDigit(int firstDigit)
        {
            // The 0–9 bound is checked first, so a defined member whose value is not a single
            // digit is never returned.
            return firstDigit >= 0 && firstDigit <= 9 && System.Enum.IsDefined(typeof(PayerDataAccountType), firstDigit)
                ? (PayerDataAccountType)firstDigit
                : PayerDataAccountType.Unknown;
        }

        private PayerDataAccountTypeLabel()
        {
            this.labels = new Dictionary<PayerDataAccountType, string>()
            {
                { PayerDataAccountType.Undefined, "Undefined" },
                { PayerDataAccountType.FleetManaged, "Fleet Managed Card" },
                { PayerDataAccountType.Airline, "Airline" },
                { PayerDataAccountType.FundedWalletCard, "Funded Wallet Card" },
                { PayerDataAccountType.TieredCard, "Tiered Card" },
                { PayerDataAccountType.PetroleumFleetManagedCard, "Petroleum Fleet Managed Card" },
                { PayerDataAccountType.HealthCareCard, "Health Care Card" },
                { PayerDataAccountType.EFT, "EFT" }
            };
        }

        public static PayerDataAccountTypeLabel Instance
        {
            get { return instance; }
        }
    }
}
