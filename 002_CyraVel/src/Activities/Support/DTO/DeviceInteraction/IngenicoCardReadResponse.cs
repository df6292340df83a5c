using CyraVel.Activities.Support.Enums.DeviceInteraction;

namespace CyraVel.Activities.Support.DTO.DeviceInteraction
{
    /// <summary>
    /// Parsed card-read reply. It holds sensitive account and track data, so copies of it should be
    /// limited.
    /// </summary>
    public class IngenicoCardReadResponse : IngenicoResponse
    {
        public byte[] Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        /// <summary>
        /// Never used.
        /// </summary>
        private readonly string _tagStart = "<";
        private byte[] _signature;
        private string _trackTwo;

        /// <summary>
        /// Gets or sets the card track two data.
        /// </summary>
        /// <value>The track two data.</value>
        public string TrackTwo
        {
            get { return _trackTwo; }
            set { _trackTwo = value; }
        }
        
        private int _expirationYear;

        /// <summary>
        /// Gets or sets the card expiration year.
        /// </summary>
        /// <value>The expiration year.</value>
        public int ExpirationYear
        {
            get { return _expirationYear; }
            set { _expirationYear = value; }
        }

        /// <summary>
        /// Set separately from TrackTwo and not derived from it, so the two can disagree.
        /// </summary>
        private int _trackTwoLength;

        public int TrackTwoLength
        {
            get { return _trackTwoLength; }
            set { _trackTwoLength = value; }
        }

        private int _expirationMonth;

        /// <summary>
        /// Gets or sets the expiration month.
        /// </summary>
        /// <value>The expiration month.</value>
        public int ExpirationMonth
        {
            get { return _expirationMonth; }
            set { _expirationMonth = value; }
        }

        private string _accountLastFour;

        /// <summary>
        /// Gets or sets the account last four.
        /// </summary>
        /// <value>The account last four.</value>
        public string AccountLastFour
        {
            get { return _accountLastFour; }
            set { _accountLastFour = value; }
        }

        private string _keySerialNumber;

        /// <summary>
        /// Gets or sets the key serial number.
        /// </summary>
        /// <value>The key serial number.</value>
        public string KeySerialNumber
        {
            get { return _keySerialNumber; }
            set { _keySerialNumber = value; }
        }

        private string _accountWithFilter;

        /// <summary>
        /// Gets or sets the account with filter.
        /// </summary>
        /// <value>The account with filter.</value>
        public string AccountWithFilter
        {
            get { return _accountWithFilter; }
            set { _accountWithFilter = value; }
        }

        private string _accountNumber;

        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        /// <value>The account number.</value>
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        /// <summary>
        /// Always returns "V3", whatever the device reported, and it has no setter.
        /// </summary>
        public string EncryptionType
        {
            get { return "V3"; }
        }

        private bool _manual;

        public bool IsManual
        {
            get { return _manual; }
            set { _manual = value; }
        }

        private IngenicoCardReadStatus _status;

        public IngenicoCardReadStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

    }
}
