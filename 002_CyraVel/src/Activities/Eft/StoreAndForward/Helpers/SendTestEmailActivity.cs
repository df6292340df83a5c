/*
 * Sends a test email through the base class to the semicolon-separated recipients, with a subject
 * naming the date, station and location. Nothing is recorded after a successful send, and a
 * failure is shown under the test email caption.
 */
using CyraVel.Configuration;
using System;
using System.Net.Mail;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public class SendTestEmailActivity : SendStoreAndForwardEmailBaseActivity
    {
        /// <summary>
        /// No step follows a successful test send, so success leaves no trace beyond the delivered
        /// email.
        /// </summary>
        protected override void PostSuccessfulEmail()
        {

        }

        protected override MailMessage BuildEmailMessage()
        {
            var message = new MailMessage { From = new MailAddress(EmailFrom) };

            var recipients = EmailTo.Split(';');
            foreach (string recipient in recipients)
            {
                message.To.Add(recipient);
            }

            message.Subject = BuildSubject();
            message.Body = BuildBodyText();

            return message;
        }

        protected override string GetExceptionDisplayMessage(string exceptionMessage)
        {
            return string.Format("There was a problem sending test email. Details: {0}",
                exceptionMessage);
        }

        private string BuildSubject()
        {
            // {1} is the local date as yyyyMMdd, {2} is the station number and {0} is the location
            // code.
            return string.Format("S&F - Test Email. Date {1}. Station {2}. Location {0}. This is an automated email.", 
                CyraVelConfiguration.LocationCode,
                DateTime.Now.ToString("yyyyMMdd"),
                CyraVelConfiguration.StationNumber);
        }

        private string BuildBodyText()
        {
            return string.Format("Testing Email from Station {0}", CyraVelConfiguration.StationNumber);
        }

        protected override string ExceptionDisplayCaption
        {
            get
            {
                return "Store & Forward Test Email";
            }
        }
    }
}
