using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration.Logging;
using Newtonsoft.Json;

namespace CyraVel.Activities.Eft.DTG
{
    public class DTGInteractionActivity : IResultActivity<CreditRawResponse>
    {
        public string HostPayCommand { get; set; }

        /// <summary>
        /// Posts the prepared command as JSON to the payment service and gives its answer. A post
        /// that fails is logged and answered with the gateway's code for a payment to retry.
        /// </summary>
        public CreditRawResponse Execute()
        {
            try
            {
                       PostOfflineCCActivity activity = new PostOfflineCCActivity();

                        activity.URL = @"CyraVel/PaymentService.svc/json/DoPayment";
                        activity.ContentType = MIME.JSON;

                // int.MaxValue as the timeout means the post is given no practical time limit.
                activity.RequestTimeout = int.MaxValue;
                activity.CommandData = HostPayCommand;
                return JsonConvert.DeserializeObject<CreditRawResponse>(activity.Execute());
            }
            catch (Exception ex)
            {
                ex.Log(nameof(DTGInteractionActivity));
                return new CreditRawResponse { ResponseCode = "3", ResponseDescription = ex.Message };
            }
        }

        protected bool IsProductionAccount() => true;

    }
}
