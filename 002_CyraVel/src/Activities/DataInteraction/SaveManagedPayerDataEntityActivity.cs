using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using System;
using System.Linq;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Records managed-payer card data for an EFT request, only in managed-payer store-and-forward
    /// mode and only once per card, transaction type and sequence number.
    /// </summary>
    public class SaveManagedPayerDataEntityActivity : IVoidActivity
    {
        private EftRequest _eftRequest;
        private EdgeLinkResult _edgeLinkResult;

        public void Execute()
        {
            if (ShouldSaveManagedPayerData() &&
                NotExistingManagedPayerData())
            {
                var managedPayerData =
                    new ManagedPayerDataEntity(
                        _eftRequest.TransactionType,
                        _eftRequest.TenderCode,
                        _eftRequest.TenderedAmount,
                        _eftRequest.TenderedAmount - _edgeLinkResult.Balance,
                        0,
                        _edgeLinkResult.SequenceNo);
                var conversionEngine = ConversionEngine.GetInstance();
                // Result, card data and merchant data are copied in that order, so a later source
                // overwrites same-named properties from an earlier one.
                conversionEngine.CopyProperties(_edgeLinkResult,managedPayerData);
                conversionEngine.CopyProperties(_edgeLinkResult.CardData,managedPayerData);
                conversionEngine.CopyProperties(_edgeLinkResult.MerchantData,managedPayerData);

                var activity = ApplicationController.GetInstance().GetActivityFactory()
                    .BuildSaveManagedPayerDataActivity();
                activity.ManagedPayerData = managedPayerData;
                activity.Execute();
            }
        }

        private bool ShouldSaveManagedPayerData()
        {
            return CurrentPOSConfiguration.CyraVelUser.CreditStoreAndForward == StoreAndForwardMode.ManagedPayer;
        }

        private bool NotExistingManagedPayerData()
        {
            // The duplicate check compares the request's sequence number, while the new entity is
            // built from the result's sequence number.
            var managedPayerDataEntity = ApplicationController.GetInstance().GetCoreDataModel().Filter<ManagedPayerDataEntity>(m =>
                m.MaskedPan.Equals(_edgeLinkResult.CardData.MaskedPan) && m.TransactionType.Equals((int)_eftRequest.TransactionType) && m.SequenceNo == _eftRequest.SequenceNo).FirstOrDefault();

            return managedPayerDataEntity == null;
        }

        public EftRequest EftRequest
        {
            get
            {
                return _eftRequest;
            }

            set
            {
                _eftRequest = value;
            }
        }

        public EdgeLinkResult EdgeLinkResult
        {
            get
            {
                return _edgeLinkResult;
            }

            set
            {
                _edgeLinkResult = value;
            }
        }
    }
}
