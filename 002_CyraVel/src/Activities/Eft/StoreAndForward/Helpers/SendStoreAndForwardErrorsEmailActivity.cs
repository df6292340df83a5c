/*
 * Emails the store-and-forward statistics for duplicate and edited transactions to the configured
 * recipients. The body is the statistics serialized as indented JSON, and the subject carries the
 * date, station and location. Once the send succeeds, the base class calls PostSuccessfulEmail,
 * which passes each transaction to UpdateTransactionStatus with a status chosen by its resend and
 * edit results.
 */
using Newtonsoft.Json;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using System;
using System.Net.Mail;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public partial class SendStoreAndForwardErrorsEmailActivity : SendStoreAndForwardEmailBaseActivity
    {
        private StoreAndForwardStatistics _emailCashierStatistics;

        /// <summary>
        /// Sorts transactions into resent-or-approved, failed resend, and never resent, then
        /// records a status for each group. Approved wins here: a transaction with a failed resend
        /// but an approved edit is recorded as OK.
        /// </summary>
        protected override void PostSuccessfulEmail()
        {
            var successTransactions = _emailCashierStatistics.Transactions.FindAll(t =>
                t.PosTransactionResendSuccessful == true || t.EditedTransactionApproved == true);

            // The edit check is != true, so a failed resend with an edit that is null or not
            // approved lands here.
            var errorTransactions = _emailCashierStatistics.Transactions.FindAll(t =>
                t.PosTransactionResendSuccessful == false && t.EditedTransactionApproved != true);

            // A transaction with no resend result but an edit marked not approved matches none of
            // the three groups and is given no status.
            var notResentTransactions = _emailCashierStatistics.Transactions.FindAll(t =>
                !t.PosTransactionResendSuccessful.HasValue && !t.EditedTransactionApproved.HasValue);

            // Every transaction is recorded under the sale request type, whatever tender it came
            // from.
            var requestType = RequestType.Sale.ToString();
            foreach (var tr in successTransactions)
            {
                UpdateTransactionStatus(tr, EftResultStatus.OK, requestType);
            }

            foreach (var tr in errorTransactions)
            {
                UpdateTransactionStatus(tr, EftResultStatus.NotProcessed, requestType);
            }

            foreach (var tr in notResentTransactions)
            {
                UpdateTransactionStatus(tr, EftResultStatus.NotProcessed, requestType);
            }
        }

        protected override MailMessage BuildEmailMessage()
        {
            var message = new MailMessage { From = new MailAddress(EmailFrom) };

            // Each piece of the split is added as it stands. An empty piece, such as one after a
            // trailing semicolon, makes MailAddressCollection.Add throw, which Execute reports to
            // the cashier.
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
            return string.Format("There was a problem sending Store & Forward errors email. Details: {0}",
                exceptionMessage);
        }

        private string BuildSubject()
        {
            // The placeholders run out of order: {1} is the local date as yyyyMMdd, {2} is the
            // station and {0} is the location.
            return string.Format("S&F - Modified/Duplicate Transactions. Date {1}. Station {2}. Location {0}.",
                CyraVelConfiguration.LocationCode,
                DateTime.Now.ToString("yyyyMMdd"),
                CyraVelConfiguration.StationNumber);
        }

        private string BuildBodyText()
        {
            // The body is a fixed sentence, then a newline, then the whole statistics object as
            // indented JSON.
            return string.Format("Duplicate transactions and edited transactions that were going to be stored in store and forward.")
                + Environment.NewLine + JsonConvert.SerializeObject(_emailCashierStatistics, Formatting.Indented);
        }

        protected override string ExceptionDisplayCaption
        {
            get
            {
                return "Store & Forward Modified/Duplicate Transactions Email";
            }
        }
    }
}
