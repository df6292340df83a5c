using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums;
using Newtonsoft.Json;
using CyraVel.Data;
using CyraVel.Data.Constants;
using CyraVel.Data.ExceptionLogs.Repositories;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Entities;
using CyraVel.Support.Logging;

namespace CyraVel.Activities.Eft.DTG
{
    public class DTGInteractionActivity : IResultActivity<CreditRawResponse>
    {
        public string HostPayCommand { get; set; }

        /// <summary>
        /// Posts the prepared command as JSON to the payment service. The result of the post is
        /// discarded, and an empty CreditRawResponse is always returned, even on failure.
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
                activity.Execute();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so callers cannot tell a failed post
                // from a successful one.
                Data.Logging.LogExceptionDetails.Execute(ex, nameof(DTGInteractionActivity));
            }
            return new CreditRawResponse();
        }

        protected bool IsProductionAccount() => true;

    }
}
