/*
 * Maps each configuration type to a fixed display label and back, through one shared instance
 * built when the class is first used. The private constructor fills the forward table by hand and
 * derives the reverse table from it, so both hold the same pairs with key and value swapped.
 * GetLabel reads the forward table, and GetType reads the reverse one. Callers reach the tables
 * only through Instance.
 */
using System;
using System.Collections.Generic;

namespace CyraVel.Data.Enums
{
    public class CyraVelConfigurationTypeLabel
    {
        /// <summary>
        /// Forward table and the single source of every label; an enum member with no entry here
        /// has no label.
        /// </summary>
        private Dictionary<CyraVelConfigurationType, string> configurationTypeLabels;

        /// <summary>
        /// Label-to-type table built from configurationTypeLabels, so labels must be unique; keys
        /// use the default comparer, which is ordinal and case-sensitive.
        /// </summary>
        private Dictionary<string, CyraVelConfigurationType> reverseDictionary;

        /// <summary>
        /// Created by the static field initializer before first use, so any exception the
        /// constructor throws surfaces as a TypeInitializationException when the class is first
        /// touched.
        /// </summary>
        private static CyraVelConfigurationTypeLabel instance = new CyraVelConfigurationTypeLabel();

        /// <summary>
        /// Looks the type up in the forward table; a member not listed there, such as Undefined,
        /// throws KeyNotFoundException rather than returning a default.
        /// </summary>
        public string GetLabel(CyraVelConfigurationType type)
        {
            // ToString on the stored string returns that same string.
            return this.configurationTypeLabels[type].ToString();
        }

        /// <summary>
        /// Inverse of GetLabel: for each listed type t, GetType(GetLabel(t)) returns t. A label not
        /// in the table, including one that differs only in case, spacing or punctuation, gives
        /// Undefined; for example "Credit" gives Credit, while "credit" gives Undefined.
        /// </summary>
        public CyraVelConfigurationType GetType(string label)
        {
            // ContainsKey throws ArgumentNullException for a null label, so null never reaches the
            // Undefined fallback.
            if (this.reverseDictionary.ContainsKey(label))
            {
                return this.reverseDictionary[label];
            }
            // Returning Undefined lets callers test for an unknown label without catching an
            // exception, unlike GetLabel, which throws for an unknown type.
            return CyraVelConfigurationType.Undefined;
        }

        /// <summary>
        /// Private so the only instance is the one held by the static field.
        /// </summary>
        private CyraVelConfigurationTypeLabel()
        {
            // Every entry needs a distinct type and a distinct label: a repeated type makes the
            // collection initializer's Add throw, and a repeated label makes the reverse loop
            // below throw.
            this.configurationTypeLabels = new Dictionary<CyraVelConfigurationType, string>()
            {
                { CyraVelConfigurationType.POS, "POS" },
                { CyraVelConfigurationType.CheckGuarantee, "Check Guarantee" },
                { CyraVelConfigurationType.CheckGuaranteeWithZipCode, "Check Guarantee With Zip Code" },
                { CyraVelConfigurationType.Credit, "Credit" },
                { CyraVelConfigurationType.CreditWithCvvChantToken, "Credit With CVV Chant Token" },
                { CyraVelConfigurationType.CreditWithCvvChant, "Credit With CVV Chant" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumber, "Credit With EMV Chip Card Number" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberAndCardAcceptorData, "Credit With EMV Chip Card Number & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberAndExpiration, "Credit With EMV Chip Card Number & Expiration" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationName, "Credit With EMV Chip Card Number, Expiration & Name" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmount, "Credit With EMV Chip Card Number, Expiration & Total Amount" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountName, "Credit With EMV Chip Card Number, Expiration, Total Amount & Name" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddress, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name & Street Address" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Street Address & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCode, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Street Address & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Street Address, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndZipCode, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddress, "Credit With EMV Chip Card Number, Expiration, Total Amount & Street Address" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Street Address & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressZipCode, "Credit With EMV Chip Card Number, Expiration, Total Amount, Street Address & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Street Address, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountZipCode, "Credit With EMV Chip Card Number, Expiration, Total Amount & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Total Amount, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationStreetAddress, "Credit With EMV Chip Card Number, Expiration & Street Address" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationStreetAddressAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Street Address & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationStreetAddressAndZipCode, "Credit With EMV Chip Card Number, Expiration, Street Address & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationStreetAddressZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Street Address, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationZipCode, "Credit With EMV Chip Card Number, Expiration & Zip Code" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationZipCodeAndCardAcceptorData, "Credit With EMV Chip Card Number, Expiration, Zip Code & Card Acceptor Data" },
                { CyraVelConfigurationType.CreditWithStreetAddress, "Credit With Street Address" },
                { CyraVelConfigurationType.CreditWithStreetAddressAndZipCode, "Credit With Street Address & Zip Code" },
                { CyraVelConfigurationType.CreditWithZipCode, "Credit With Zip Code" },
                { CyraVelConfigurationType.FleetCard, "Fleet Card" },
                { CyraVelConfigurationType.PrivateLabel, "Private Label" },
                { CyraVelConfigurationType.Debit, "Debit" },
                { CyraVelConfigurationType.EncryptionOnly, "Encryption Only" },
                { CyraVelConfigurationType.ValueAdded, "Value Added" },
                { CyraVelConfigurationType.MobileProvision, "Mobile Provision" },
                { CyraVelConfigurationType.MobileProvisionWithPayment, "Mobile Provision With Payment" },
                { CyraVelConfigurationType.MobileProvisionWithScan, "Mobile Provision With Scan" },
                { CyraVelConfigurationType.MobilePayment, "Mobile Payment" },
                { CyraVelConfigurationType.Stc, "STC" },
                { CyraVelConfigurationType.UniversalPayment, "Universal Payment" },
                { CyraVelConfigurationType.UniversalPayemntWithCashAmount, "Universal Payment With Cash Amount" },
                { CyraVelConfigurationType.Barcode, "Barcode" },
                { CyraVelConfigurationType.MobileProvisionWithScanAndPayment, "Mobile Provision With Scan & Payment" },
                { CyraVelConfigurationType.CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCodeAndCardAcceptorTypeAndCvv2ChantTokenWithCvv, "Credit With EMV Chip Card Number, Expiration, Total Amount, Name, Street Address, Zip Code, Card Acceptor Type & CVV2 Chant Token With CVV" }
            };
            // Built only after the forward table is complete, so it holds exactly the same pairs.
            this.reverseDictionary = new Dictionary<string, CyraVelConfigurationType>();
            // Each pair is copied once; enumeration order does not matter because the result is
            // used only for key lookups.
            foreach (var element in this.configurationTypeLabels)
            {
                // Add throws ArgumentException on a duplicate label instead of overwriting it, so
                // a label can never resolve to just one of two types.
                this.reverseDictionary.Add(element.Value, element.Key);
            }
        }

        /// <summary>
        /// The shared instance; both tables are filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        public static CyraVelConfigurationTypeLabel Instance
        {
            get { return instance; }
        }
    }
}
