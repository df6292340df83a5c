/*
 * Maps DTGCardBrand values to lowercase brand names and back, through one shared instance created
 * on first access. The constructor fills the brand-to-name map, copies it inverted into a
 * case-insensitive name-to-brand map, and then adds two-letter codes to the reverse map only. As a
 * result, GetCardBrand accepts both forms, while GetBinValue returns only the full name.
 */
namespace CyraVel.Activities.Support.Enums
{
    using System;
    using System.Collections.Generic;

    public class DTGCardBrandLabel
    {
        #region Fields
        /// <summary>
        /// Case-insensitive, so GetCardBrand("MC") and GetCardBrand("Mastercard") both return
        /// Mastercard.
        /// </summary>
        private readonly Dictionary<string, DTGCardBrand> cardLabelToCardBrandMap = new Dictionary<string, DTGCardBrand>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<DTGCardBrand, string> cardBrandToCardBinMap = new Dictionary<DTGCardBrand, string>();
        #endregion Fields

        #region Constructor

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// A label not in the map throws KeyNotFoundException, and null throws
        /// ArgumentNullException.
        /// </summary>
        public DTGCardBrand GetCardBrand(string label)
        {
            return this.cardLabelToCardBrandMap[label];
        }

        /// <summary>
        /// Returns the full name; for example, AmericanExpress gives "amex". A brand not added in
        /// the constructor throws KeyNotFoundException.
        /// </summary>
        public string GetBinValue(DTGCardBrand cardBrand)
        {
            return this.cardBrandToCardBinMap[cardBrand];
        }

        #endregion Public Methods

        #region Private Methods
        #endregion Private Methods

        #region SingletonDesign
        private DTGCardBrandLabel()
        {
            this.cardBrandToCardBinMap.Add(DTGCardBrand.Visa, "visa");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.Mastercard, "mastercard");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.AmericanExpress, "amex");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.DinersClub, "diners");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.Discover, "discover");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.JapanCreditBureau, "jcb");
            this.cardBrandToCardBinMap.Add(DTGCardBrand.ChinaUnionPay, "unionpay");

            foreach (var item in this.cardBrandToCardBinMap)
            {
                this.cardLabelToCardBrandMap.Add(item.Value, item.Key);
            }

            // Also map help codes
            this.cardLabelToCardBrandMap.Add("vs", DTGCardBrand.Visa);
            // A code equal to a full name, ignoring case, would make Add throw. JapanCreditBureau
            // gets no short code and resolves only from "jcb".
            this.cardLabelToCardBrandMap.Add("mc", DTGCardBrand.Mastercard);
            this.cardLabelToCardBrandMap.Add("ax", DTGCardBrand.AmericanExpress);
            this.cardLabelToCardBrandMap.Add("cb", DTGCardBrand.DinersClub);
            this.cardLabelToCardBrandMap.Add("ds", DTGCardBrand.Discover);
            this.cardLabelToCardBrandMap.Add("up", DTGCardBrand.ChinaUnionPay);
        }

        private static DTGCardBrandLabel instance = null;

        public static DTGCardBrandLabel Instance
        {
            get
            {
                return instance ?? (instance = new DTGCardBrandLabel());
            }
        }
        #endregion
    }
}
