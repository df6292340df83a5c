using CyraVel.Activities.Support;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity that checks a given value.
    /// </summary>
    internal class ValueCheckActivity : IResultActivity<bool>
    {
        /// <summary>
        /// The value to check.
        /// </summary>
        private string value;

        /// <summary>
        /// The value is checked when Execute runs.
        /// </summary>
        public ValueCheckActivity(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// True when a value was given: not null, empty or only white space.
        /// </summary>
        public bool Execute()
        {
            return !string.IsNullOrWhiteSpace(value);
        }
    }
}
