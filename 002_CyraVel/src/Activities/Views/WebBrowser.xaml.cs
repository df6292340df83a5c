/*
 * Dialog that shows a hosted payment page and turns its outcome into a payment response. The
 * caller sets paymentTransactionURL and then shows the window, and on load the embedded browser
 * opens that URL. Each navigation reported with IsNavigationInitiator false goes to
 * HostPayRoutineProcessor, and any url and query it returns are sent through
 * HostPayResponse.ProcessApiUrl. The dialog then closes with true and a deserialized response on
 * an OK result, or with false otherwise. The caller reads the outcome through
 * GetHostPaymentResponse after ShowDialog returns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Newtonsoft.Json;
using NWT.CustomControls;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Views
{
    public partial class WebBrowser 
    {
        private HostPayPaymentResponse hostPaymentResponse;
        private string transactionUrl;
        private bool isTestMode;
        private string hostPayOrderId;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebBrowser()
        {
            this.InitializeComponent();
            // The payment page opens once the caller has named it.
            this.Loaded += (sender, e) => PaymentWebBrowser.Navigate(paymentTransactionURL);
        }

        #region Event Handlers

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, RoutedEventArgs e) {
            // Cancel closes the dialog with false; hostPaymentResponse keeps whatever it held,
            // which is null unless an OK result was received.
            DialogResult = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void PaymentWebBrowser_Navigated(object sender, NavigationEventArgs e)
        {
            try
            {
                var apiUrl = string.Empty;
                var query = string.Empty;
                // Navigations with IsNavigationInitiator true fall through and leave the window
                // open and unchanged.
                if (e.IsNavigationInitiator == false)
                {
                    var navigatedUrl = e.Uri.ToString();
                    var tokenRequest = HostPayRoutineProcessor.ProcessUrl(navigatedUrl);
                    // A null result and an empty NewValues both mean there is nothing to send, and
                    // the window closes with false.
                    if (tokenRequest != null && tokenRequest.NewValues.Count > 0)
                    {
                        apiUrl = (string)tokenRequest.NewValues["url"];
                        query = (string)tokenRequest.NewValues["query"];
                        StatusLabel.Content = "Token request Processing...";
                        // The dictionary receives a JSON-encoded copy of the query, while the
                        // unencoded query is what is passed to ProcessApiUrl.
                        tokenRequest.NewValues["query"] = JsonConvert.SerializeObject(query);
                        var apiResult = new HostPayResponse().ProcessApiUrl(apiUrl, query);
                        // Only the exact string "OK" under "Response" counts as success; any other
                        // value takes the failure path.
                        if (apiResult.NewValues["Response"].ToString() == "OK")
                        {
                            // The ResponseData entry is read as JSON for HostPayPaymentResponse;
                            // setting DialogResult then closes the dialog with true.
                            hostPaymentResponse = JsonConvert.DeserializeObject<HostPayPaymentResponse>(apiResult.NewValues["ResponseData"].ToString());
                            StatusLabel.Content = "Token request Processed completely.";
                            DialogResult = true;
                        }
                        else
                        {
                            // The response is cleared first, so a failed call never leaves an
                            // earlier response for GetHostPaymentResponse to return.
                            hostPaymentResponse = null;
                            DialogResult = false;
                            // Only a "Session" response state gets a message box, which shows the
                            // response data under the "Response Code" value; other failures close
                            // without a message.
                            if (apiResult.NewValues["ResponseState"].ToString() == "Session")
                            {
                                EnhancedMessageBox.Show(new System.Windows.Forms.Form { TopMost = true }, apiResult.NewValues["ResponseData"].ToString(), "Response Status : " + apiResult.NewValues["Response Code"], System.Windows.Forms.MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }
                    else
                    {
                        StatusLabel.Content = "No request to process, Closing this window.";
                        DialogResult = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the URL processing, the API call, the dictionary reads or the
                // deserialization ends up here: a message box appears, then the dialog closes with
                // false.
                EnhancedMessageBox.Show(ex, "Error in Host pay", "Please check logs for more details.");
                DialogResult = false;
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HostPayPaymentResponse GetHostPaymentResponse()
        {
            // This is null unless the last processed navigation returned OK.
            return hostPaymentResponse;
        }
        #endregion

        /// <summary>
        /// The transaction URL of the hosted payment page, which the window opens when it loads.
        /// </summary>
        public string paymentTransactionURL
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return transactionUrl;
}

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                transactionUrl = value;
            }
        }

        public bool IsTestMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isTestMode;
}

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                isTestMode = value;
            }
        }

        public string HostPayOrderId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return hostPayOrderId;
}

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                hostPayOrderId = value;
            }
        }
        
    }
}
