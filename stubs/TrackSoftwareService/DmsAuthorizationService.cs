// Stand-in for the called members of the TrackSoftwareService library's merchant authorization
// client. It asks the CyraVel payment service (the 'payment' row of the plug-in's CyraVelServices
// table) whether an XpressLink merchant's credentials are authorized; a service that can't be
// reached authorizes none.
using System;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Services;
using NWT.SharedLibrary.Logging;

namespace TrackSoftwareService
{
    /// <summary>
    /// An XpressLink merchant's credentials.
    /// </summary>
    public class AuthorizeMerchant
    {
        public AuthorizeMerchant()
        {
        }

        public AuthorizeMerchant(string webId, string terminalId, string authKey)
        {
            WebId = webId;
            TerminalId = terminalId;
            AuthKey = authKey;
        }

        public string WebId { get; set; }
        public string TerminalId { get; set; }
        public string AuthKey { get; set; }
    }

    public class AuthorizeResponse
    {
        public bool Success { get; set; }
    }

    public class DmsAuthorizationService
    {
        public const string AuthorizeMerchantPath = "CyraVel/PaymentService.svc/json/AuthorizeMerchant";

        /// <summary>
        /// Whether the service authorizes the merchant's credentials.
        /// </summary>
        public AuthorizeResponse VerifyMerchant_PostAsyncEx(AuthorizeMerchant merchant)
        {
            try
            {
                return new CyraVelRepository().CreateRestClient("payment").Post<AuthorizeResponse>(AuthorizeMerchantPath, null, merchant);
            }
            catch (Exception ex)
            {
                Logger.AddError(Constants.ExceptionLogHeader + " (" + AuthorizeMerchantPath + "): " + ex.Message);
                return new AuthorizeResponse();
            }
        }

        /// <summary>
        /// Whether the service authorizes the first merchant's saved credentials.
        /// </summary>
        public bool IsMerchantAuthorized_noMessage()
        {
            return VerifyMerchant_PostAsyncEx(new AuthorizeMerchant(CyraVelConfiguration.XpressLinkWebID, CyraVelConfiguration.XpressLinkTerminalID, CyraVelConfiguration.XpressLinkAuthKey)).Success;
        }
    }
}
