using System.Globalization;
using CyraVel.Activities.DataInteraction;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// Gives each gift card request its own order id at the gift card service.
    /// </summary>
    public static class OrderNumberGenerator
    {
        /// <summary>
        /// The next order id the store database keeps, which is then moved on by one.
        /// </summary>
        public static string GetNewOrderNumber()
        {
            var cyraVelConfigurationRepository = new CyraVelConfigurationRepository();
            var orderId = new FenrodexNextOrderIdQueryActivity { CyraVelRepository = new CyraVelRepository(), CyraVelConfigurationRepository = cyraVelConfigurationRepository }.Execute();
            new FenrodexNextOrderIdUpdateActivity { NextOrderId = orderId + 1, CyraVelConfigurationRepository = cyraVelConfigurationRepository }.Execute();
            return orderId.ToString(CultureInfo.InvariantCulture);
        }
    }
}
