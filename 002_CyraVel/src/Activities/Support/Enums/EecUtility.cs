using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.Enums
{
    /// <summary>
    /// Two-way mapping between the credit/debit text "1"/"2" and EECCreditDebit. The same text is
    /// used when reading Edge responses and when writing ePayPC WS input.
    /// </summary>
    public class EECCreditDebitValue
    {
        #region constructors
        private static EECCreditDebitValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EECCreditDebitValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EECCreditDebitValue();
                }
                return _instance;
            }
        }

        private EECCreditDebitValue()
        {
            
        }
        #endregion constructors

        /// <summary>
        /// Gets the credit debit type from the label returned by Edge.
        /// </summary>
        /// <param name="label">Readable text from Edge indicating the transaction type (Ex: 1 = Credit, 2 = Debit)</param>
        /// <returns>Credit or Debit transaction type</returns>
        public EECCreditDebit GetCreditDebit(string label)
        {
            // Only "1" and "2" are accepted. Any other label throws KeyNotFoundException, and a
            // null label throws ArgumentNullException.
            return _values[label];
        }

        /// <summary>
        /// Gets the value by credit debit to be used as input in the ePayPC WS for the credit debit type.
        /// </summary>
        /// <param name="creditDebit">The credit or debit type passed in.</param>
        /// <returns>Returns the value to be passed into the ePayPC WS to indicate the credit debit type.</returns>
        public string GetValue(EECCreditDebit creditDebit)
        {
            return _reverseValues[creditDebit];
        }

        /// <summary>
        /// The dictionary holds the values for the matchings for the credit debit labels to Enums for the response from Edge
        /// </summary>
        private Dictionary<string, EECCreditDebit> _values = new Dictionary<string, EECCreditDebit>() 
        { 
            { "1", EECCreditDebit.Credit}, 
            { "2",EECCreditDebit.Debit }
        };

        /// <summary>
        /// The dictionary holds the values for the certain enum to the value that must be passed into the ePayPC WS
        /// </summary>
        private Dictionary<EECCreditDebit, string> _reverseValues = new Dictionary<EECCreditDebit, string>() 
        { 
            { EECCreditDebit.Credit, "1"}, 
            {EECCreditDebit.Debit, "2" }
        };
    }
    /// <summary>
    /// Two-way mapping between the one-letter EBT type code and EECEBTType.
    /// </summary>
    public class EECEBTTypeValue
    {
        #region constructors
        private static EECEBTTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EECEBTTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EECEBTTypeValue();
                }
                return _instance;
            }
        }

        private EECEBTTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// Gets the EBT type from the label returned by Edge.
        /// </summary>
        /// <param name="label">Readable text from Edge indicating the EBT type (Ex: C = Cash, E = Food Stamp)</param>
        /// <returns>EBT type</returns>
        public EECEBTType GetEBTType(string label)
        {
            return _values[label];
        }

        /// <summary>
        /// Gets the value by EBT type to be used as input in the ePayPC WS for the EBT type.
        /// </summary>
        /// <param name="ebtType">The EBT type passed in.</param>
        /// <returns>Returns the value to be passed into the ePayPC WS to indicate the EBT type.</returns>
        public string GetValue(EECEBTType ebtType)
        {
            return _reverseValues[ebtType];
        }

        /// <summary>
        /// Lookups are case sensitive, so "c" does not match Cash and throws.
        /// </summary>
        private Dictionary<string, EECEBTType> _values = new Dictionary<string, EECEBTType>() 
        { 
            { "C", EECEBTType.CashBenefit}, 
            { "E", EECEBTType.FoodStamp}, 
            { "L", EECEBTType.EBTDebitOrCredit}, 
            { "S", EECEBTType.EBTVoucher}, 
            { "V", EECEBTType.Voucher}
        };

        /// <summary>
        /// Must mirror _values entry for entry. A letter added to only one side makes GetValue and
        /// GetEBTType disagree.
        /// </summary>
        private Dictionary<EECEBTType, string> _reverseValues = new Dictionary<EECEBTType, string>() 
        { 
            { EECEBTType.CashBenefit, "C"}, 
            { EECEBTType.FoodStamp, "E"},
            { EECEBTType.EBTDebitOrCredit, "L"},
            { EECEBTType.EBTVoucher, "S"},
            {EECEBTType.Voucher, "V" }
        
        };
    }
    /// <summary>
    /// Maps the two-letter card brand code from Edge to EECCardBrand. Unknown codes fall back to
    /// Unknown.
    /// </summary>
    internal class EECCardBrandValue
    {
        #region constructors
        private static EECCardBrandValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EECCardBrandValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EECCardBrandValue();
                }
                return _instance;
            }
        }

        private EECCardBrandValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// Gets the Brand from the message from Edge.
        /// </summary>
        /// <param name="cardBrandCode">The value returned from Edge</param>
        /// <returns>The equivalent enum for the card brand</returns>
        public EECCardBrand GetCardBrand(string cardBrandCode)
        {
            // Unlike the other tables, this one never throws for an unrecognised code: every
            // unlisted string becomes Unknown. A null code still throws, because ContainsKey rejects
            // null.
            if (_values.ContainsKey(cardBrandCode))
                return _values[cardBrandCode];

            return EECCardBrand.Unknown;
        }

        private Dictionary<string, EECCardBrand> _values = new Dictionary<string, EECCardBrand>() 
        { 
            { "AX", EECCardBrand.AmericanExpress}, 
            { "CB", EECCardBrand.CarteBlanche}, 
            { "DC", EECCardBrand.Diners}, 
            { "DS", EECCardBrand.Discover}, 
            { "EP", EECCardBrand.EBTElectronicPayment}, 
            { "EW", EECCardBrand.EBTElectronicWic}, 
            { "GC", EECCardBrand.GiftCards}, 
            { "GS", EECCardBrand.GateGourmetGiftCard}, 
            { "JC", EECCardBrand.JCB}, 
            { "MC", EECCardBrand.Mastercard}, 
            { "PC", EECCardBrand.PropCards}, 
            { "PW", EECCardBrand.POSWright}, 
            { "PZ", EECCardBrand.PrizeCardPrizeGame}, 
            { "RD", EECCardBrand.RedNovaDebit}, 
            { "RR", EECCardBrand.RedoTopupWebcash}, 
            { "RT", EECCardBrand.RedTransits}, 
            { "RV", EECCardBrand.RedotCardsPropertyIndependent}, 
            { "VI", EECCardBrand.Visa} 
        };
    }
    /// <summary>
    /// Two-way mapping between the transaction type code text and EECTransactionType. The codes are
    /// two or three digits and are matched as text.
    /// </summary>
    internal class EECTransactionTypeValue
    {
        #region constructors
        private static EECTransactionTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EECTransactionTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EECTransactionTypeValue();
                }
                return _instance;
            }
        }

        private EECTransactionTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// Obtains the transaction type from the input text
        /// </summary>
        /// <param name="label">The label obtained from Edge</param>
        /// <returns>The enum value of the transaction type label</returns>
        public EECTransactionType GetTransactionType(string label)
        {
            // Matching is on exact text, so "1" does not find Sale; only the zero-padded "01"
            // does. Unknown codes throw KeyNotFoundException.
            return _values[label];
        }

        /// <summary>
        /// retrieves readable label based on transaction type enum
        /// </summary>
        /// <param name="type">EECTransactionType type</param>
        /// <returns>readable text based on transaction type label</returns>
        public string GetValue(EECTransactionType type)
        {
            return _valuesForwards[type];
        }

        /// <summary>
        /// Dictionary decalaration of back ward matchings of text to enum
        /// </summary>
        private Dictionary<string, EECTransactionType> _values = new Dictionary<string, EECTransactionType>() 
        { 
            { "01", EECTransactionType.Sale}, 
            { "02", EECTransactionType.SaleWithManualSwipe}, 
            { "03", EECTransactionType.Credit}, 
            { "04", EECTransactionType.Void}, 
            { "13", EECTransactionType.Refund}, 
            { "25", EECTransactionType.Check}, 
            { "301", EECTransactionType.Reward}, 
            { "302", EECTransactionType.RewardManualSwipe}, 
            { "303", EECTransactionType.IssueRewards}, 
            { "306", EECTransactionType.RewardRedeem} 
        };

        /// <summary>
        /// Dictionary decalaration of forward matchings of enum to text
        /// </summary>
        private Dictionary<EECTransactionType, string> _valuesForwards = new Dictionary<EECTransactionType, string>() 
        { 
            { EECTransactionType.Sale, "01" }, 
            { EECTransactionType.SaleWithManualSwipe, "02" }, 
            { EECTransactionType.Credit, "03" }, 
            { EECTransactionType.Void, "04" }, 
            { EECTransactionType.Refund, "13"},
            { EECTransactionType.Check, "25" } ,
            { EECTransactionType.Reward, "301" },
            { EECTransactionType.RewardManualSwipe, "302" },
            { EECTransactionType.IssueRewards, "303" },
            { EECTransactionType.RewardRedeem, "306" }

        };
    }
    /// <summary>
    /// Two-way mapping between the uppercase entry type label, such as "CHIP" or "FALLBACK_SWIPED",
    /// and EECEntryType.
    /// </summary>
    internal class EECEntryTypeValue
    {
        #region constructors
        private static EECEntryTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EECEntryTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EECEntryTypeValue();
                }
                return _instance;
            }
        }

        private EECEntryTypeValue()
        {

        }
        #endregion constructors
        /// <summary>
        /// retrieves equivalent enum based on input
        /// </summary>
        /// <param name="label">readable format for card entry type either chip,swipe etc</param>
        /// <returns>card entry value enum</returns>
        public EECEntryType GetEECEntryType(string label)
        {
            // Labels are case sensitive and must match exactly. "chip" or " CHIP" throws
            // KeyNotFoundException.
            return _valuesBackwards[label];
        }

        /// <summary>
        /// retrieves readable label based on eec entry type enum
        /// </summary>
        /// <param name="entryType">EECEntryType type</param>
        /// <returns>readable text based on eec entry type label</returns>
        public string GetReadableEntryType(EECEntryType entryType)
        {
            return _valuesForwards[entryType];
        }

        /// <summary>
        /// Dictionary decalaration of forward matchings of enum to text
        /// </summary>
        private Dictionary<EECEntryType, string> _valuesForwards = new Dictionary<EECEntryType, string>() 
        { 
            { EECEntryType.Keyed, "MANUAL" }, 
            { EECEntryType.Swiped, "SWIPED" }, 
            { EECEntryType.WaveAndPay, "WAVE" }, 
            { EECEntryType.Chip, "CHIP" }, 
            { EECEntryType.FallbackKeyed, "FALLBACK_MANUAL"},
            { EECEntryType.FallbackSwiped, "FALLBACK_SWIPED" },
            { EECEntryType.ChipError, "CHIP_ERR" },
            { EECEntryType.ChipDecline, "CHIP_DECLINE" }
        };

        /// <summary>
        /// Dictionary decalaration of back ward matchings of text to enum
        /// </summary>
        private Dictionary<string, EECEntryType> _valuesBackwards = new Dictionary<string, EECEntryType>() 
        { 
            { "MANUAL", EECEntryType.Keyed}, 
            { "SWIPED", EECEntryType.Swiped},
            { "WAVE", EECEntryType.WaveAndPay },
            {"CHIP", EECEntryType.Chip } ,
            { "FALLBACK_MANUAL", EECEntryType.FallbackKeyed},
            { "FALLBACK_SWIPED",EECEntryType.FallbackSwiped },
            { "CHIP_ERR", EECEntryType.ChipError },
            { "CHIP_DECLINE", EECEntryType.ChipDecline }
        };
    }
}
