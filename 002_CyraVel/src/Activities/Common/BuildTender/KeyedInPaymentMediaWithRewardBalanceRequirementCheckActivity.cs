using System.Collections.Generic;
using CyraVel.Activities.Common.PaymentSpecific;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Common.BuildTender
{
    /// <summary>
    /// Marks how the card of the request is entered: a keyed-in card is entered on the POS, any
    /// other card on the device.
    /// </summary>
    public class KeyedInPaymentMediaWithRewardBalanceRequirementCheckActivity : IAmountFinisherActivity
    {
        private readonly bool _isKeyedIn;
        private readonly EftRequest _eftRequest;

        public KeyedInPaymentMediaWithRewardBalanceRequirementCheckActivity(bool isKeyedIn, EftRequest eftRequest)
        {
            _isKeyedIn = isKeyedIn;
            _eftRequest = eftRequest;
        }

        public void ExecuteNonBlocking(decimal amount, Dictionary<RequestedAmountType, decimal?> requestedAmounts)
        {
            _eftRequest.TenderInputMode = _isKeyedIn ? TenderInputType.POSManualEntry : TenderInputType.Device;
        }
    }
}
