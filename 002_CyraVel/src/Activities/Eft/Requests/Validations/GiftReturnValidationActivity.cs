using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Requests.Validations
{
    /// <summary>
    /// Handles GIFT_RETURN requests and currently accepts every one.
    /// </summary>
    public class GiftReturnValidationActivity : GiftValidationActivity
    {
        /// <summary>
        /// TransactionRepository is not read here.
        /// </summary>
        public override bool Execute()
        {
            return true;
        }

        public ITransactionRepository TransactionRepository { get; set; }
    }
}
