/*
 * Hands the transaction to the CyraVel payment repository, which updates the tips payment from its
 * tender; the activity keeps no state of its own.
 */
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.DataInteraction
{
    public class UpdateTipsPaymentActivity : IVoidActivity
    {
        public void Execute()
        {
            CyraVelPaymentRepository.UpdateTipsPaymentFromTender(Transaction);
        }

        public ITransaction Transaction { get; set; }
        public ICyraVelRepository CyraVelPaymentRepository { get; set; }
    }
}
