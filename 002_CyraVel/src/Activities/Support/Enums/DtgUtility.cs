using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.Enums
{
    /// <summary>
    /// Singleton lookup from the single-letter card type code in a gateway response to DTGCardType.
    /// Only "P", "M" and "J" are known.
    /// </summary>
    internal class DTGCardTypeValue
    {
        #region constructors
        private static DTGCardTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGCardTypeValue Instance
        {
            get
            {
                // Lazy creation with no lock. Two threads arriving together can each build an
                // instance, but both hold the same fixed tables, so callers see the same results
                // either way.
                if (_instance == null)
                {
                    _instance = new DTGCardTypeValue();
                }
                return _instance;
            }
        }

        private DTGCardTypeValue()
        {
        }
        #endregion constructors

        /// <summary>
        /// Gets the value for the Card Type specified, used for matching with Edge response values that come back as readable fields.
        /// </summary>
        /// <param name="value">Edge readable Card Type value</param>
        /// <returns>DTG Card Type</returns>
        public DTGCardType GetCardType(string value)
        {
            // The indexer throws KeyNotFoundException for any code outside the table, for a
            // lowercase letter, and for an empty string. A null value throws
            // ArgumentNullException.
            return _values[value];
        }

        /// <summary>
        /// Declaration of intialized dicitonary for Card Type values
        /// </summary>
        private Dictionary<string, DTGCardType> _values = new Dictionary<string, DTGCardType>() 
        { 
            { "P", DTGCardType.Prepaid }, 
            { "M", DTGCardType.Magnetic }, 
            {"J", DTGCardType.Chip }
        };
    }

    /// <summary>
    /// Singleton lookup from the gateway's numeric response code text to DTGResponseCode.
    /// </summary>
    public class DTGResponseCodeValue
    {
        #region constructors
        private static DTGResponseCodeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGResponseCodeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGResponseCodeValue();
                }
                return _instance;
            }
        }

        private DTGResponseCodeValue()
        {
            
        }
        #endregion constructors

        /// <summary>
        /// Gets the corresponding DTGResponseCode enum from the Edge string value
        /// </summary>
        /// <param name="value">Edge response code value</param>
        /// <returns>DTGResponseCode enum</returns>
        public DTGResponseCode GetResponseCode(string value)
        {
            // The text is parsed as a number before the lookup, so padded forms such as "00000001"
            // and "1" both land on Approval. Convert.ToInt32 returns 0 for null, which maps to
            // NotDefined. Non-numeric text throws FormatException, and values past the int range throw
            // OverflowException.
            int code = Convert.ToInt32(value);
            // Codes with no entry, for example 4 or 5, throw KeyNotFoundException instead of
            // falling back to NotDefined.
            return _values[code];
        }

        /// <summary>
        /// Dictionary declaration holding the values for matching DTGResponseCode to the Edge string values.
        /// </summary>
        private Dictionary<int, DTGResponseCode> _values = new Dictionary<int, DTGResponseCode>() 
        { 
            { 00000001, DTGResponseCode.Approval}, 
            { 00000002, DTGResponseCode.Decline}, 
            { 00000003, DTGResponseCode.NeedsRetry}, 
            { 00000006, DTGResponseCode.Void},
            { 00000000, DTGResponseCode.NotDefined}
        };
    }

    /// <summary>
    /// Gives the secure card entry URL for each client interaction type, with one set for the test
    /// host and one for the production host.
    /// </summary>
    public class DTGClientInteractionTypeUrl
    {
        #region constructors
        private static DTGClientInteractionTypeUrl _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGClientInteractionTypeUrl Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGClientInteractionTypeUrl();
                }
                return _instance;
            }
        }

        private DTGClientInteractionTypeUrl()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves edgelink test url
        /// </summary>
        /// <param name="dtgClientInteractionType">
        /// task to be sent to edgelink securestorage
        /// </param>
        /// <returns>test url for token</returns>
        public string GetTestUrl(DTGClientInteractionType dtgClientInteractionType)
        {
            return _testValues[dtgClientInteractionType];
        }

        /// <summary>
        /// retrieves edgelink production url
        /// </summary>
        /// <param name="dtgClientInteractionType">
        /// task to be sent to edgelink securestorage
        /// </param>
        /// <returns>production url for token</returns>
        public string GetProductionUrl(DTGClientInteractionType dtgClientInteractionType)
        {
            return _productionValues[dtgClientInteractionType];
        }

        /// <summary>
        /// retrieves edgelink url
        /// </summary>
        /// <param name="dtgClientInteractionType">
        /// task to be sent to edgelink securestorage
        /// </param>
        /// <param name="isTestMode">
        /// ws endpoint to be used
        /// </param>
        /// <returns>production or test url for token</returns>
        public string GetUrl(DTGClientInteractionType dtgClientInteractionType, bool isTestMode)
        {
            // The isTestMode flag alone picks the host. The path segment (m, c or b) is the same
            // in both tables for each interaction type.
            return isTestMode ? GetTestUrl(dtgClientInteractionType) : GetProductionUrl(dtgClientInteractionType);
        }

        /// <summary>
        /// Dictionary declaration holding the values for matching DTGClientInteractionTypeUrl to the Edge string values.
        /// </summary>
        private Dictionary<DTGClientInteractionType, string> _testValues = new Dictionary<DTGClientInteractionType, string>() 
        { 
            { DTGClientInteractionType.ReadOnly, "https://sst.esec.dtglobal.net/25/m?ParamDef={%7b0}}"},
            { DTGClientInteractionType.InteractAway, "https://sst.esec.dtglobal.net/25/c?ParamDef={%7b0}}"},
            { DTGClientInteractionType.InteractConnected, "https://sst.esec.dtglobal.net/25/b?ParamDef={%7b0}}"}

        };

        /// <summary>
        /// Dictionary declaration holding the values for matching DTGClientInteractionTypeUrl to the Edge string values.
        /// </summary>
        private Dictionary<DTGClientInteractionType, string> _productionValues = new Dictionary<DTGClientInteractionType, string>() 
        { 
            { DTGClientInteractionType.ReadOnly, "https://ssl.sst.dtglobal.com/25/m?ParamDef={%7b0}}"},
            { DTGClientInteractionType.InteractAway, "https://ssl.sst.dtglobal.com/25/c?ParamDef={%7b0}}"},
            { DTGClientInteractionType.InteractConnected, "https://ssl.sst.dtglobal.com/25/b?ParamDef={%7b0}}"}

        };
    }
    /// <summary>
    /// Maps the duplicate-check option to the single-digit text that is substituted into the
    /// gateway URL when requesting a session token.
    /// </summary>
    internal class DTGDuplicateModeValue
    {
        #region constructors
        private static DTGDuplicateModeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGDuplicateModeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGDuplicateModeValue();
                }
                return _instance;
            }
        }

        private DTGDuplicateModeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves dtg duplicate mode
        /// </summary>
        /// <param name="duplicateMode">
        /// duplicate mode option used as input to edge url for retreival of sessiontoken
        /// </param>
        /// <returns>digit of mode to be sent into edge url as replacement key</returns>
        public string GetDuplicateMode(DTGDuplicateMode duplicateMode)
        {
            return _values[duplicateMode];
        }

        /// <summary>
        /// Dictionary declaration of duplicate type
        /// </summary>
        private Dictionary<DTGDuplicateMode, string> _values = new Dictionary<DTGDuplicateMode, string>() 
        { 
            { DTGDuplicateMode.NoCheck, "0"}, 
            { DTGDuplicateMode.CheckByCard, "1"}, 
            { DTGDuplicateMode.CheckLTOP, "2"}
        };
    }
    /// <summary>
    /// Maps a track capability to the decimal text the gateway expects. Single tracks use the bits
    /// 16, 32 and 64, and each combination is their sum.
    /// </summary>
    internal class DTGTrackCapabilityValue
    {
        #region constructors
        private static DTGTrackCapabilityValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGTrackCapabilityValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGTrackCapabilityValue();
                }
                return _instance;
            }
        }

        private DTGTrackCapabilityValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves dtg track capability value
        /// </summary>
        /// <param name="trackCapability">track capability supported by client i.e. ie. 128 -> 1,2 track</param>
        /// <returns>string</returns>
        public string GetProcessableTracks(DTGTrackCapability trackCapability)
        {
            return _values[trackCapability];
        }

        /// <summary>
        /// Dictionary declaration of track capability
        /// </summary>
        private Dictionary<DTGTrackCapability, string> _values = new Dictionary<DTGTrackCapability, string>() 
        { 
            { DTGTrackCapability.TrackOne, "16"}, 
            { DTGTrackCapability.TrackTwo, "32" },
            { DTGTrackCapability.Track3, "64" },
            { DTGTrackCapability.Both, "48" }, 
            { DTGTrackCapability.Track1And3, "80" }, 
            { DTGTrackCapability.Track2And3, "96" }, 
            { DTGTrackCapability.Track1and2and3, "112" }, 
        };
    }
    /// <summary>
    /// Maps transaction types to the gateway's numeric code text. The codes have gaps, so they
    /// cannot be computed from the enum order.
    /// </summary>
    internal class DTGTransactionTypeValue
    {
        #region constructors
        private static DTGTransactionTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGTransactionTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGTransactionTypeValue();
                }
                return _instance;
            }
        }

        private DTGTransactionTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves dtg transaction value
        /// </summary>
        /// <param name="transactionType">particular transaction option i.e. purchase, void etc</param>
        /// <returns>string</returns>
        public string GetTransactionMode(DTGTransactionType transactionType)
        {
            return _values[transactionType];
        }

        /// <summary>
        /// Dictionary declaration of transaction type
        /// </summary>
        private Dictionary<DTGTransactionType, string> _values = new Dictionary<DTGTransactionType, string>() 
        { 
            { DTGTransactionType.Purchase, "1"}, 
            { DTGTransactionType.Void, "2" },
            { DTGTransactionType.PurchaseReturn, "4" },
            { DTGTransactionType.Prepaid, "21" }, 
            { DTGTransactionType.Balance, "22" }, 
            { DTGTransactionType.Redemption, "27" }, 
            { DTGTransactionType.FundLoad, "28" }, 
            { DTGTransactionType.Activation, "32" }, 
            { DTGTransactionType.Reversal, "34" }, 
            { DTGTransactionType.PIN, "99" }, 
        };
    }

    /// <summary>
    /// Two-way mapping between the one-letter entry method code and DTGEntryMethod.
    /// </summary>
    internal class DTGEntryMethodValue
    {
        #region constructors
        private static DTGEntryMethodValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGEntryMethodValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGEntryMethodValue();
                }
                return _instance;
            }
        }

        private DTGEntryMethodValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// obtains dtgentrymethod type from string
        /// </summary>
        /// <param name="value">string representation of dtgentrymethod i.e. D0256S987654321056594455</param>
        /// <returns>dtgentrymethod</returns>
        public DTGEntryMethod GetEntryMethod(string value)
        {
            // The key is the single letter alone. A whole field such as the longer sample in the
            // summary above does not match and throws KeyNotFoundException unless the caller first
            // extracts the letter.
            return _values[value];
        }

        /// <summary>
        /// retrieves dtg entry method value
        /// </summary>
        /// <param name="entryMethod">particular entry method i.e. swiped, manual etc</param>
        /// <returns>string</returns>
        public string GetMethod(DTGEntryMethod entryMethod)
        {
            return _valuesReverse[entryMethod];
        }

        /// <summary>
        /// Dictionary declaration of entry method
        /// </summary>
        private Dictionary<string, DTGEntryMethod> _values = new Dictionary<string, DTGEntryMethod>() 
        { 
            { "S", DTGEntryMethod.Swiped}, 
            { "M", DTGEntryMethod.Manual },
            { "B", DTGEntryMethod.Barcode }
        };

        /// <summary>
        /// Dictionary declaration of entry method
        /// </summary>
        private Dictionary<DTGEntryMethod, string> _valuesReverse = new Dictionary<DTGEntryMethod, string>() 
        { 
            { DTGEntryMethod.Swiped, "S"}, 
            { DTGEntryMethod.Manual, "M"},
            { DTGEntryMethod.Barcode, "B"}

        };
    }
    /// <summary>
    /// Maps the point-of-sale type to the gateway's code text, which is 1, 2 or 4.
    /// </summary>
    internal class DTGPointOfSaleTypeValue
    {
        #region constructors
        private static DTGPointOfSaleTypeValue _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static DTGPointOfSaleTypeValue Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DTGPointOfSaleTypeValue();
                }
                return _instance;
            }
        }

        private DTGPointOfSaleTypeValue()
        {

        }
        #endregion constructors

        /// <summary>
        /// retrieves dtg point of sale value
        /// </summary>
        /// <param name="pointOfSaleType">pos type i.e. storemanual, standalone etc</param>
        /// <returns>string</returns>
        public string GetPointOfSaleType(DTGPointOfSaleType pointOfSaleType)
        {
            return _values[pointOfSaleType];
        }

        /// <summary>
        /// Dictionary declaration of point of sale type
        /// </summary>
        private Dictionary<DTGPointOfSaleType, string> _values = new Dictionary<DTGPointOfSaleType, string>() 
        { 
            { DTGPointOfSaleType.Standalone, "1"}, 
            { DTGPointOfSaleType.Store, "2" },
            { DTGPointOfSaleType.StoreManual, "4" }
        };
    }
}
