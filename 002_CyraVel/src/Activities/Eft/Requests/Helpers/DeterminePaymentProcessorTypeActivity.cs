using CyraVel.Activities.Eft.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using System;
using CyraVel.Configuration;
using CyraVel.Data;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Eft.Requests.Helpers
{
    /// <summary>
    /// Activity is used to handle gift cards and payment methods on the bottom of a transaction when multiple payment methods are used.
    /// </summary>
    public class DeterminePaymentProcessorTypeActivity : IResultActivity<Data.Enums.PaymentProcessorType>
    {
        /// <summary>
        /// Current eft request for the transaction.
        /// </summary>
        public EftRequest EftRequest { get; set; }

        /// <summary>
        /// Activity returns the payment processor type to be used with the transaction.
        /// </summary>
        /// <returns></returns>
        public Data.Enums.PaymentProcessorType Execute()
        {
            // Gift cards go to the gift card processor; EBT to HostPay where the settings name it
            // as the terminal; every other payment to the processor the settings name, or to none
            // when they name no known one.
            if (new PaymentTypeIsGiftActivity { PaymentType = EftRequest.PaymentType }.Execute())
            {
                return Data.Enums.PaymentProcessorType.Fenrodex;
            }

            Data.Enums.PaymentProcessorType response;
            switch (EftRequest.PaymentType)
            {
                case Data.Enums.PaymentType.EbtSnap:
                case Data.Enums.PaymentType.EbtCash:
                    if (TerminalTypeChecker.Instance.CurrentTerminalType == Support.Enums.TerminalType.HostPay)
                    {
                        response = Data.Enums.PaymentProcessorType.HostPay;
                        break;
                    }
                    goto default;
                default:
                    if (!Enum.TryParse(CyraVelConfiguration.PaymentProcessor, out response))
                    {
                        response = Data.Enums.PaymentProcessorType.Unknown;
                    }
                    break;
            }

            return response;
        }
    }
}
