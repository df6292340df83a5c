/*
 * Register field names; members spell out the printer number, values use a digit.
 */
namespace CyraVel.Data.RMS.Models
{
    public class RegisterFieldNames
    {
        public const string Id = "ID";
        public const string PrinterOneOptions = "Printer1Options";
        public const string PrinterTwoOptions = "Printer2Options";
    }
}
