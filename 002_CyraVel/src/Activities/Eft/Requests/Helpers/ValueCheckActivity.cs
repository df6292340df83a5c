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
        /// The value is stored but does not affect the result.
        /// </summary>
        public ValueCheckActivity(string value)
        {
            this.value = value;
        }

        /// <summary>
        /// Always returns true, whatever value was passed in.
        /// </summary>
        public bool Execute()
        {
            return true;
        }
    }
}
