/*
 * Reports this register's number to the track-software endpoint. Execute builds a call with the
 * register number, a REST client and a token, and passes it to the repository's InvokeService.
 * InvokeService calls back into GetGenericClient with that call to post the number. Both gate
 * callbacks always return true, so they never stop the post.
 */
using System;
using CyraVel.Activities.Support;

using CyraVel.Services;
using CyraVel.Activities.Support.Services;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Eft.Service
{
    public class TrackSoftwareActivity : IVoidActivity
    {
        public string RegisterNumber { get; set; }
        public void Execute()
        {
            
            RegisterCall call = new RegisterCall();
            call.Number = RegisterNumber;
            call.RestClient = CyraVelRepository.CreateRestClient(Endpoint.TrackSoftwareActivity);

            call.Token = CyraVelRepository.GetToken();
            
            // The call object passed here is the same input that GetGenericClient receives and
            // casts back to RegisterCall.
            CyraVelRepository.InvokeService<Object>(call.Context,
                          Constants.ExceptionLogHeader,
                          GetGenericClient<GenericExceptionDTO<Object>>,
                          call, CanInvoke, VerifyCommunication, null);
      }

        private GenericExceptionDTO<Object> GetGenericClient<T>(object input)
        {
            RegisterCall call = (RegisterCall)input;
            // Posts an anonymous object, so the body's field is named RegisterNumber.
            return call.RestClient.Post<GenericExceptionDTO<Object>>(Endpoint.TrackSoftware, call.Token, new { RegisterNumber = call.Number });
        }

        private bool CanInvoke(RegisterCall call)
        {
            return true;
        }

        private bool VerifyCommunication(RegisterCall call)
        {
            return true;
        }

        /// <summary>
        /// The repository of the store database, whose CyraVelServices table has the service's
        /// address.
        /// </summary>
        private ICyraVelRepository CyraVelRepository { get; set; } = new CyraVelRepository();
    }
}
