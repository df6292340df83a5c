/*
 * Tender totals field names as constants; ShiftForeign is a separate name from Shift.
 */
namespace CyraVel.Data.RMS.Models
{
    public class TenderTotalsFieldNames
    {
        public const string Id = "ID";
        public const string BatchNumber = "BatchNumber";
        public const string TenderId = "TenderID";
        public const string Shift = "Shift";
        public const string ShiftForeign = "ShiftForeign";
    }
}
