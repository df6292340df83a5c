/*
 * Custom button field names as string constants; member and value differ only for Command.
 */
namespace CyraVel.Data.RMS.Models
{
    public class CustomButtonsFieldNames
    {
        public const string Id = "ID";
        public const string Number = "Number";
        public const string Caption = "Caption";
        /// <summary>
        /// Command maps to "ButtonCommand", not "Command".
        /// </summary>
        public const string Command = "ButtonCommand";
        public const string Description = "Description";
        public const string Picture = "Picture";
        public const string Style = "Style";
    }
}
