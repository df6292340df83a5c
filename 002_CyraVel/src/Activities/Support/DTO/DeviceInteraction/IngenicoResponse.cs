/*
 * Keeps the device's raw reply text; the card-read response class inherits this field.
 */
namespace CyraVel.Activities.Support.DTO.DeviceInteraction
{
    public class IngenicoResponse
    {
        private string _rawResponse;
        public string RawResponse
        {
            get { return _rawResponse; }
            set { _rawResponse = value; }
        }
    }
}
