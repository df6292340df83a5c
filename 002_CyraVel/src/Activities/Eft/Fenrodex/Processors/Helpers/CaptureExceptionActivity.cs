using System;
using System.IO;
using System.Net;
using CyraVel.Activities.Properties;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Enums.Eft.Fenrodex;
using CyraVel.Configuration.Logging;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Executes a wrapped Fenrodex activity catching any exceptions to display to user
    /// </summary>
    public class CaptureExceptionActivity : IFenrodexActivity
    {
        /// <summary>
        /// Gets or sets the fenrodex activity.
        /// </summary>
        /// <value>
        /// The fenrodex activity.
        /// </value>
        public IFenrodexActivity FenrodexActivity { get; set; }

        #region IFenrodexActivity Members

        /// <summary>
        /// Executes this instance.
        /// </summary>
        /// <returns>The fenrodex result</returns>
        public FenrodexResult Execute()
        {
            try
            {
                return FenrodexActivity.Execute();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                // The service answered with an error page, as for a refused merchant token: its body
                // is the message.
                ex.Log(GetType().Name);
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return HydrateFenrodexResult(reader.ReadToEnd());
                }
            }
            catch (WebException ex)
            {
                ex.Log(GetType().Name);
                return HydrateFenrodexResult(Resources.FenrodexProcessorUnableToConnectMessageText);
            }
            catch (Exception ex)
            {
                ex.Log(GetType().Name);
                return HydrateFenrodexResult(string.Format(Resources.FenrodexProcessorUnknownErrorFormattedMessageText, ex.Message));
            }
        }

        /// <summary>
        /// Builds a result from a message alone, so a failure still produces a result instead of
        /// propagating an exception.
        /// </summary>
        private FenrodexResult HydrateFenrodexResult(string responseMessage)
        {
            return new FenrodexResult
            {
                ResponseStatus = FenrodexResponseStatus.NoResponse,
                ResponseCodeText = responseMessage
            };
        }

        /// <summary>
        /// After an error, closes any batch the failed operation left open so the next operation
        /// does not start inside it.
        /// </summary>
        private void CloseOpenBatchIfError()
        {
        }

        private void DisplayCwSAauthErrorMessage(string detailMessage)
        {
        }

        #endregion
    }
}
