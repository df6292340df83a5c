/*
 * Carries a card balance and a flag, true by default, saying whether it was retrieved.
 */
namespace CyraVel.Activities.Views.Models
{
    public class RetrieveCardBalanceResponse
    {
        public decimal Balance { get; set; }
        public bool AbleToRetrieveBalance { get; set; } = true;

        public RetrieveCardBalanceResponse()
        {
        }
    }
}
