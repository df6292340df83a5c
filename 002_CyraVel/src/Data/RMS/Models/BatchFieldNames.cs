/*
 * Batch field names as constants; each value spells its member name exactly.
 */
namespace CyraVel.Data.RMS.Models
{
    public class BatchFieldNames
    {
        public const string BatchNumber = "BatchNumber";
        public const string Sales = "Sales";
        public const string SalesPlusTax = "SalesPlusTax";
	public const string TotalTendered = "TotalTendered";
    }
}
