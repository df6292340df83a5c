using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;
using System;
using System.Linq;

namespace CyraVel.Activities.DataInteraction
{
    /// <summary>
    /// Records the card of an approved payment on file for the request's customer, where the
    /// settings save cards on file, and only once per card; the result names the card on file.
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
                    new BuildManagedPayerDataActivity { CustomerId = _eftRequest.CustomerId, EdgeLinkResult = _edgeLinkResult }.Execute();

                var activity = ApplicationController.GetInstance().GetActivityFactory()
                    .BuildSaveManagedPayerDataActivity();
                activity.ManagedPayerData = managedPayerData;
                activity.Execute();
                _edgeLinkResult.SelectedManagedPayerDataId = managedPayerData.Id;
            }
        }

        private bool ShouldSaveManagedPayerData()
        {
            return _eftRequest.CustomerId > 0 && CyraVelConfiguration.ManagedPayerDataEnabled && CyraVelConfiguration.AutomaticallySaveManagedPayerData;
        }

        /// <summary>
        /// A card the customer has on file already, by its last four and expiration, is not saved
        /// again; the payment is linked to it.
        /// </summary>
        private bool NotExistingManagedPayerData()
        {
            var managedPayerDataEntity = ApplicationController.GetInstance().GetCoreDataModel().Filter<ManagedPayerDataEntity>(m =>
                m.CustomerId == _eftRequest.CustomerId && m.AccountLastFour == _edgeLinkResult.AccountNumber.Substring(_edgeLinkResult.AccountNumber.Length - 4) && m.AccountExpiration == _edgeLinkResult.Expiration).FirstOrDefault();

            if (managedPayerDataEntity != null)
            {
                _edgeLinkResult.SelectedManagedPayerDataId = managedPayerDataEntity.Id;
            }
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
