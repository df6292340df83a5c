// Stand-in for the POS's helper classes that the plug-in calls: the store's information lines
// and the JSON form the POS's web APIs take.
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace RetailHero.POS.Core.Shared.Support.InStore
{
    public static class StoreInformationHelper
    {
        /// <summary>The store's information lines (number, name, receipt header, the two address lines, phone number) as the host set them.</summary>
        public static List<string> StoreInformation { get; } = new List<string> { "", "", "", "", "", "" };

        public static List<string> GetStoreInformation()
        {
            return new List<string>(StoreInformation);
        }
    }
}

namespace RetailHero.POS.Integration.Establishment.Activity
{
    public static class SerializationHelper
    {
        public static string ToApiJSON<T>(T value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }
    }
}
