using System;
using CyraVel.Activities.Support.Services;
using CyraVel.Services;
using NWT.SharedLibrary.Logging;
using ServiceConstants = CyraVel.Services.Constants;

namespace CyraVel.Data.RMS.Repositories
{
    public partial class CyraVelRepository
    {
        /// <summary>
        /// A client of the service that the endpoint names, at its address in CyraVelServices.
        /// </summary>
        public RestClient CreateRestClient(string endpoint)
        {
            return new RestClient(ServiceCall(endpoint));
        }

        /// <summary>
        /// A token from the payment service for the calls that need one; null when it can't be
        /// had.
        /// </summary>
        public string GetToken()
        {
            try
            {
                return CreateRestClient(Endpoint.TrackSoftwareActivity).Post<TokenDTO>(Endpoint.Token, null, new { }).Token;
            }
            catch (Exception ex)
            {
                Logger.AddError(ServiceConstants.ExceptionLogHeader + " (" + Endpoint.Token + "): " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Makes the call when canInvoke allows it and gives its result, if the communication is
        /// then verified. An answer with an exception, or a call that throws, is logged under the
        /// header and the context and handed to failed; the result is then the default.
        /// </summary>
        public T InvokeService<T>(string context, string header, Func<object, GenericExceptionDTO<T>> call, RegisterCall input, Func<RegisterCall, bool> canInvoke, Func<RegisterCall, bool> verifyCommunication, Action<Exception> failed)
        {
            if (!canInvoke(input))
            {
                return default(T);
            }

            try
            {
                var answer = call(input);
                if (answer.Exception != null)
                {
                    throw new InvalidOperationException(answer.Exception);
                }
                return verifyCommunication(input) ? answer.Result : default(T);
            }
            catch (Exception ex)
            {
                Logger.AddError(header + " (" + context + "): " + ex.Message);
                failed?.Invoke(ex);
                return default(T);
            }
        }
    }
}
