/*
 * Sends one email using SMTP settings copied from the configuration, and leaves the message, the
 * step after sending and the error text to each subclass. Execute sends only when the server,
 * sender and recipients are all non-empty. It builds the client and the message, sends, and
 * disposes both, then calls PostSuccessfulEmail. Any exception in these steps, including one from
 * PostSuccessfulEmail, is shown to the cashier in a warning box with the subclass's caption and
 * text and is not rethrown.
 */
using CyraVel.Activities.Support;
using CyraVel.Configuration;
using System;
using System.Net;
using System.Net.Mail;
using System.Windows;

namespace CyraVel.Activities.Eft.StoreAndForward.Helpers
{
    public abstract class SendStoreAndForwardEmailBaseActivity : IVoidActivity
    {
        private string _emailTo;
        private string _smtpUser;
        private string _emailFrom;
        private string _smtpServer;
        private bool _smtpEnableSsl;
        private string _smtpPassword;

        /// <summary>
        /// The SMTP server, its account and the addresses come from the settings.
        /// </summary>
        protected SendStoreAndForwardEmailBaseActivity()
        {
            // The settings are read once, at construction, so a settings change does not reach an
            // existing instance. The public properties can override any value before Execute.
            _smtpServer = CyraVelConfiguration.SmtpServer;
            _smtpEnableSsl = CyraVelConfiguration.SmtpEnableSSL;
            _smtpUser = CyraVelConfiguration.SmtpUser;
            _smtpPassword = CyraVelConfiguration.SmtpPassword;
            _emailFrom = CyraVelConfiguration.EmailFrom;
            _emailTo = CyraVelConfiguration.EmailTo;
        }

        protected abstract void PostSuccessfulEmail();

        protected abstract MailMessage BuildEmailMessage();

        protected abstract string GetExceptionDisplayMessage(string exceptionMessage);

        protected abstract string ExceptionDisplayCaption { get; }

        public void Execute()
        {
            // Missing settings skip the email silently: no message box is shown and
            // PostSuccessfulEmail is not called.
            if (!CanSendEmail())
            {
                return;
            }

            try
            {
                using (var smtpClient = BuildSmtpClient())
                using (var message = BuildEmailMessage())
                {
                    smtpClient.Send(message);
                }

                // This runs only after Send returns; an exception thrown here is reported with the
                // same email error caption and text.
                PostSuccessfulEmail();
            }
            catch (Exception ex)
            {
                // Execute returns normally whether or not the email went out, so callers cannot
                // tell the two cases apart from its return.
                AlertCashier(ExceptionDisplayCaption, GetExceptionDisplayMessage(ex.Message));
            }
        }

        private bool CanSendEmail()
        {
            return !string.IsNullOrEmpty(SmtpServer)
                   && !string.IsNullOrEmpty(EmailFrom)
                   && !string.IsNullOrEmpty(EmailTo);
        }

        private SmtpClient BuildSmtpClient()
        {
            // Credentials are attached only when a user name is set; otherwise the client sends
            // without them. A server given as host:port is reached on that port.
            var server = SmtpServer.Split(':');
            // For example, "host:2525" gives server "host" on port 2525, and any segment after the
            // second is ignored.
            var smtpClient = new SmtpClient(server[0]) { EnableSsl = SmtpEnableSsl };
            if (server.Length > 1)
            {
                // A port that is not numeric throws FormatException, which the catch in Execute
                // shows to the cashier.
                smtpClient.Port = int.Parse(server[1]);
            }

            if (!string.IsNullOrEmpty(SmtpUser))
            {
                smtpClient.Credentials = new NetworkCredential(SmtpUser, SmtpPassword);
            }

            return smtpClient;
        }

        protected void AlertCashier(string caption, string message)
        {
            // The WPF message box is modal and blocks until the cashier dismisses it.
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public string EmailTo
        {
            get
            {
                return _emailTo;
            }

            set
            {
                _emailTo = value;
            }
        }

        public string SmtpUser
        {
            get
            {
                return _smtpUser;
            }

            set
            {
                _smtpUser = value;
            }
        }

        public string EmailFrom
        {
            get
            {
                return _emailFrom;
            }

            set
            {
                _emailFrom = value;
            }
        }

        public string SmtpServer
        {
            get
            {
                return _smtpServer;
            }

            set
            {
                _smtpServer = value;
            }
        }

        public bool SmtpEnableSsl
        {
            get
            {
                return _smtpEnableSsl;
            }

            set
            {
                _smtpEnableSsl = value;
            }
        }

        public string SmtpPassword
        {
            get
            {
                return _smtpPassword;
            }

            set
            {
                _smtpPassword = value;
            }
        }
    }
}
