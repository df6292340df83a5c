using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.Enums
{
    /// <summary>
    /// Two-way mapping between industry labels returned by Edge and EdgeIndustryType.
    /// </summary>
    public class EdgeIndustryLabel
    {
        #region constructors
        private static EdgeIndustryLabel _instance;

        /// <summary>
        /// singleton instance
        /// </summary>
        public static EdgeIndustryLabel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new EdgeIndustryLabel();
                }
                return _instance;
            }
        }
        private EdgeIndustryLabel()
        {

        }
        #endregion constructors

        /// <summary>
        /// Gets the type from the label returned from Edge.
        /// </summary>
        /// <param name="label">The label returned by Edge</param>
        /// <returns>The enumerator type</returns>
        public EdgeIndustryType GetType(string label)
        {
            // This GetType(string) overload hides nothing, because object.GetType() takes no
            // arguments. Calls with no argument still reach object.GetType().
            return _lookup[label];
        }

        /// <summary>
        /// Gets the label for the enum value.
        /// </summary>
        /// <param name="industryType">The enum value passed in</param>
        /// <returns>The label for the enum value</returns>
        public string GetLabel(EdgeIndustryType industryType)
        {
            return _reverseLookup[industryType];
        }

        /// <summary>
        /// Dictionary declaration holding the values for matching EdgeIndustryType values to the Edge string values.
        /// </summary>
        private Dictionary<EdgeIndustryType, string> _reverseLookup = new Dictionary<EdgeIndustryType, string>() 
        { 
            { EdgeIndustryType.Auto, "AUTO_RENTAL"}, 
            { EdgeIndustryType.Fuel, "DINING_CHARGEBACK"}, 
            { EdgeIndustryType.Hotel, "HOTEL_CHARGEBACK"}, 
            { EdgeIndustryType.Moto, "MAIL_TELEPHONE_ORDER"}, 
            { EdgeIndustryType.POS, "PARTIAL_AUTH_POS"}, 
            { EdgeIndustryType.Retail, "RETAIL"}
        };

        /// <summary>
        /// Must stay the exact inverse of _reverseLookup, label for label, so that GetLabel and
        /// GetType round-trip.
        /// </summary>
        private Dictionary<string, EdgeIndustryType> _lookup = new Dictionary<string, EdgeIndustryType>() 
        { 
            { "AUTO_RENTAL", EdgeIndustryType.Auto}, 
            { "DINING_CHARGEBACK", EdgeIndustryType.Fuel}, 
            { "HOTEL_CHARGEBACK", EdgeIndustryType.Hotel}, 
            { "MAIL_TELEPHONE_ORDER", EdgeIndustryType.Moto}, 
            { "PARTIAL_AUTH_POS",EdgeIndustryType.POS}, 
            { "RETAIL", EdgeIndustryType.Retail} 
        };
    }
}
