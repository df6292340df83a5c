/*
 * Five lazily created singletons, each holding private dictionaries that translate Edge link text
 * codes into enum values, and for account types back again. Each dictionary is filled by its field
 * initializer when the first Instance access constructs the object, and is never changed after
 * that. Every lookup indexes a dictionary directly. A string that is not an exact, case-sensitive
 * key therefore throws KeyNotFoundException, and a null string throws ArgumentNullException. No
 * lookup falls back to a default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.Enums.Eft.EdgeLink
{
    /// <summary>
    /// Converts account type codes in both directions. Keys mix a text code ("CR") with numeric
    /// strings ("71525", "128"), but all of them are compared as plain text.
    /// </summary>
    public class EdgeLinkAccountTypeLabel
    {
        #region constructors
        private static EdgeLinkAccountTypeLabel _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeLinkAccountTypeLabel Instance
        {
            get
            {
                // The instance is created on the first read, and every later read returns that
                // same object, so its dictionaries are built only once.
                if (_instance == null)
                {
                    _instance = new EdgeLinkAccountTypeLabel();
                }
                return _instance;
            }
        }
        private EdgeLinkAccountTypeLabel()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves EdgeLinkAccountTypeLabel
        /// </summary>
        /// <param name="input">string containg card bin</param>
        /// <returns>EdgeLinkAccountType</returns>
        public EdgeLinkAccountType GetAccountType(string input)
        {
            // Matching uses the default ordinal string comparer, so "cr" or " CR" does not match
            // "CR" and throws rather than returning Credit.
            return _values[input];

        }

        /// <summary>
        /// retrieves card bin from the EdgeLinkAccountType
        /// </summary>
        /// <param name="edgeLinkAccountType">EdgeLinkAccountType</param>
        /// <returns>string</returns>
        public string GetBinValue(EdgeLinkAccountType edgeLinkAccountType)
        {
            // This is the inverse of GetAccountType. For example, EPGift gives "71525", and
            // passing "71525" back to GetAccountType returns EPGift. An enum value missing from
            // _reversevalues throws KeyNotFoundException.
            return _reversevalues[edgeLinkAccountType];

        }

        /// <summary>
        /// Dictionary declaration holding the values for matching EdgeLinkAccountType values to the Edge string values.
        /// </summary>
        private Dictionary<EdgeLinkAccountType, string> _reversevalues = new Dictionary<EdgeLinkAccountType, string>() 
        { 
            { EdgeLinkAccountType.Credit, "CR" }, 
            { EdgeLinkAccountType.EPGift, "71525" }, 
            { EdgeLinkAccountType.Gift, "128" } 
        };

        /// <summary>
        /// This table must mirror _reversevalues entry for entry. If an account type is added to
        /// only one of them, the round trip fails in one direction.
        /// </summary>
        private Dictionary<string, EdgeLinkAccountType> _values = new Dictionary<string, EdgeLinkAccountType>() 
        { 
            { "CR", EdgeLinkAccountType.Credit }, 
            { "71525",  EdgeLinkAccountType.EPGift},
            { "128",  EdgeLinkAccountType.Gift}
            
        };
    }
    /// <summary>
    /// Response codes are kept as fixed four-character strings and are not parsed as numbers.
    /// </summary>
    public class EdgeLinkResponseCodeValue
    {
        #region constructors
        private static EdgeLinkResponseCodeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeLinkResponseCodeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdgeLinkResponseCodeValue();
                }
                return _instance;
            }
        }
        private EdgeLinkResponseCodeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// Gets the corresponding edgelinkresponsecode enum from the Edge string value
        /// </summary>
        /// <param name="input">Edge response code value</param>
        /// <returns>EdgeLinkResponseCode enum</returns>
        public EdgeLinkResponseCode GetResponseCode(string input)
        {
            // The code must be exactly four characters: "0001" gives Approval, but "1" or
            // "00000001" throws KeyNotFoundException. Codes with no entry, such as "0003", also
            // throw instead of mapping to Unknown.
            return _values[input];
        }

        /// <summary>
        /// Dictionary declaration holding the values for matching EdgeLinkResponseCode to the Edge string values.
        /// </summary>
        private Dictionary<string, EdgeLinkResponseCode> _values = new Dictionary<string, EdgeLinkResponseCode>() 
        { 
            { "0001", EdgeLinkResponseCode.Approval }, 
            { "0002",  EdgeLinkResponseCode.Decline},
            { "0006",  EdgeLinkResponseCode.Void},
            { "0000",  EdgeLinkResponseCode.Unknown}
        };

    }
    /// <summary>
    /// Maps the single-character result flag. "0" is Success and "1" is XmlOrException.
    /// </summary>
    public class EdgeLinkResultLabelValue
    {
        #region constructors
        private static EdgeLinkResultLabelValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeLinkResultLabelValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdgeLinkResultLabelValue();
                }
                return _instance;
            }
        }
        private EdgeLinkResultLabelValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// Any other flag, including an empty string, throws KeyNotFoundException, so callers
        /// cannot treat unlisted flags as failures without catching the exception.
        /// </summary>
        public EdgeLinkResultLabel GetLabel(string input)
        {
            return _values[input];
        }
        /// <summary>
        /// Dictionary declaration holding the values for matching EdgeLinkResultLabel to the Edge string values.
        /// </summary>
        private Dictionary<string, EdgeLinkResultLabel> _values = new Dictionary<string, EdgeLinkResultLabel>() 
        { 
            { "0", EdgeLinkResultLabel.Success},
            { "1", EdgeLinkResultLabel.XmlOrException}
            
        };

    }
    /// <summary>
    /// Transaction types are held in two tables with the same six pairs, one for each direction.
    /// Only the text-to-enum direction is reached through a method here.
    /// </summary>
    public class EdgeLinkTransactionTypeValue
    {
        #region constructors
        private static EdgeLinkTransactionTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeLinkTransactionTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdgeLinkTransactionTypeValue();
                }
                return _instance;
            }
        }
        private EdgeLinkTransactionTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves edgelink transaction type
        /// </summary>
        /// <param name="input">edgelink string value of the transaction type</param>
        /// <returns>EdgeLinkTransactionType</returns>
        public EdgeLinkTransactionType GetTransactionType(string input)
        {
            // The input is matched as text, not parsed: "4" returns FUND, while "04" or "4 "
            // throws KeyNotFoundException.
            return _values[input];
        }

        /// <summary>
        /// Dictionary declaration of transaction type
        /// </summary>
        private Dictionary<EdgeLinkTransactionType, string> _reversevalues = new Dictionary<EdgeLinkTransactionType, string>() 
        { 
            { EdgeLinkTransactionType.PREPAID, "1"}, 
            { EdgeLinkTransactionType.BALANCE, "2" },
            { EdgeLinkTransactionType.ACTIVATION, "3" },
            { EdgeLinkTransactionType.FUND, "4" }, 
            { EdgeLinkTransactionType.REDEMPTION, "5" }, 
            { EdgeLinkTransactionType.Void, "6" }
        };

        /// <summary>
        /// Keys run from "1" to "6" with no gaps. Each key maps to the enum value that
        /// _reversevalues maps back to that same key.
        /// </summary>
        private Dictionary<string, EdgeLinkTransactionType> _values = new Dictionary<string, EdgeLinkTransactionType>() 
        { 
            { "1", EdgeLinkTransactionType.PREPAID}, 
            { "2", EdgeLinkTransactionType.BALANCE},
            { "3", EdgeLinkTransactionType.ACTIVATION},
            { "4", EdgeLinkTransactionType.FUND}, 
            { "5", EdgeLinkTransactionType.REDEMPTION}, 
            { "6", EdgeLinkTransactionType.Void} 
        };

    }
    /// <summary>
    /// Maps the full status words returned for a processed transaction onto
    /// EdgeLinkProcessedTransactionType.
    /// </summary>
    public class EdgeLinkProcessedTransactionTypeValue
    {
        #region constructors
        private static EdgeLinkProcessedTransactionTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeLinkProcessedTransactionTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdgeLinkProcessedTransactionTypeValue();
                }
                return _instance;
            }
        }
        private EdgeLinkProcessedTransactionTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves edgelink processed transaction type
        /// </summary>
        /// <param name="input">edgelink transaction status i.e. TRANSACTION_COMPLETED, TRANSACTION_VOIDED etc</param>
        /// <returns>EdgeLinkProcessedTransactionType</returns>
        public EdgeLinkProcessedTransactionType GetProcessedTransactionType(string input)
        {
            // The status must match one of the five listed upper-case strings exactly. For
            // example, "TRANSACTION_VOIDED" gives TransactionVoided, but "transaction_voided"
            // throws KeyNotFoundException.
            return _values[input];
        }

        /// <summary>
        /// Statuses with no entry, such as "TRANSACTION_UNKNOWN", throw KeyNotFoundException; they
        /// are not mapped to TransactionInvalid.
        /// </summary>
        private Dictionary<string, EdgeLinkProcessedTransactionType> _values = new Dictionary<string, EdgeLinkProcessedTransactionType>()
        {
            { "TRANSACTION_INVALID", EdgeLinkProcessedTransactionType.TransactionInvalid},
            { "TRANSACTION_COMPLETED", EdgeLinkProcessedTransactionType.TransactionCompleted},
            { "TRANSACTION_PENDING", EdgeLinkProcessedTransactionType.TransactionPending},
            { "TRANSACTION_VOIDED", EdgeLinkProcessedTransactionType.TransactionVoided},
            { "TRANSACTION_DENIED", EdgeLinkProcessedTransactionType.TransactionDenied}
        };

    }
}
