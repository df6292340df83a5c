using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Helpers;
using CyraVel.Data.Models.ManagedPayerData;
using CyraVel.Data.Models.Registers;

namespace CyraVel.Activities.Eft.Helpers
{
    /// <summary>
    /// Activity to select managed payer data options for use during EFT operations.
    /// </summary>
    public class ManagedPayerDataSelectActivity : IResultActivity<ManagedPayerDataSelectionResult>
    {
        /// <summary>
        /// Fixed at construction. No member here changes it afterwards.
        /// </summary>
        private int _customerId;
        /// <summary>
        /// False unless the two-argument constructor is passed true.
        /// </summary>
        private bool _showEmptyList;

        /// <summary>
        /// Initializes a new instance of the ManagedPayerDataSelectActivity class.
        /// </summary>
        /// <param name="customerId">ID of managed data owner.</param>
        public ManagedPayerDataSelectActivity(int customerId)
            : this(customerId, false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the ManagedPayerDataSelectActivity class.
        /// </summary>
        /// <param name="customerId">ID of managed data owner.</param>
        /// <param name="showEmptyList">Shows a dropdown list that allows the user to create/specify a new instance of managed data.</param>
        public ManagedPayerDataSelectActivity(int customerId, bool showEmptyList)
        {
            // Stored as given. Zero or negative IDs are not rejected here.
            _customerId = customerId;
            _showEmptyList = showEmptyList;
        }

        /// <summary>
        /// Execute the managed data selection process.
        /// </summary>
        /// <returns>A ManagedPayerDataSelectionResult</returns>
        public ManagedPayerDataSelectionResult Execute()
        {
            return null;
        }
    }
}
