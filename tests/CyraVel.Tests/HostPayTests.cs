/*
 * Tenders EBT payments through the plug-in against an in-process HostPay gateway on a free
 * loopback port. The gateway keeps balances in a text file in the test folder, one line per
 * merchant token with two amounts. The tests show SNAP sales drawing down the first amount and EBT
 * cash sales the second, and they compare the file to see whether money moved. This class's
 * constructor runs after SampleStore's, so the store and plug-in are ready before the "hostpay"
 * service address is set. An approved payment must show up in the CyraVel repository and on the
 * receipt. A declined or refused one must leave the balances and the repository unchanged.
 */
using System;
using System.IO;
using System.Linq;
using CyraVel.Activities.Eft.HostPay;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;
using HostPayGateway;
using Newtonsoft.Json.Linq;
using PosHost;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// EBT payments tendered through the start, as the example host tenders them, with the HostPay
    /// gateway stand-in serving in process on a free port.
    /// </summary>
    [Collection("Settings files")]
    public class HostPayTests : SampleStore, IDisposable
    {
        private readonly string balances;
        private readonly Gateway gateway;

        public HostPayTests()
        {
            balances = Path.Combine(folder, "balances.txt");
            // Seeds the sample merchant token with 150.00 for SNAP and 60.00 for cash.
            File.WriteAllText(balances, "SAMPLE-MERCHANT-TOKEN 150.00 60.00" + Environment.NewLine);
            gateway = new Gateway(FreePort(), balances);
            gateway.Start();
            Store.SetService("hostpay", gateway.Address);
        }

        /// <summary>
        /// xUnit disposes through IDisposable, so this explicit implementation is the one that
        /// runs. It stops the gateway first. SampleStore.Dispose is not virtual, so the plain
        /// Dispose() call binds to the base public method rather than calling this one again.
        /// </summary>
        void IDisposable.Dispose()
        {
            gateway.Dispose();
            Dispose();
        }

        private EftHandlerResult Tender(Sale tenderedSale) => plugIn.TenderTransaction(tenderedSale.Transaction);

        private Sale Sample(string sampleSale) => Sale.Read(Path.Combine(sample, sampleSale));

        /// <summary>
        /// The gateway writes one line to this journal for each authorization attempt.
        /// </summary>
        private string[] Journal() => File.ReadAllLines(Path.Combine(folder, "authorizations.txt"));

        [Fact]
        public void EbtSnapSale_ApprovedByTheGatewayIsRecordedAndPrinted()
        {
            var snapSale = Sample("ebt-snap.txt");
            var payment = Tender(snapSale);

            Assert.Equal(EftResultStatus.OK, payment.Status);
            var result = payment.EftResult.Single();
            Assert.Equal(12.50m, result.ApprovedAmount);
            // 150.00 minus the 12.50 approved leaves 137.50. The gateway reports this and writes
            // it to the balances file.
            Assert.Equal(137.50m, result.RemainingBalance);
            // The approval code is six uppercase hex digits.
            Assert.Matches("^[0-9A-F]{6}$", result.ApprovalCode);
            Assert.Equal("SAMPLE-MERCHANT-TOKEN 137.50 60.00", File.ReadAllText(balances).Trim());
            var row = new CyraVelRepository().All().Single(entity => entity.TransactionNumber == 1003);
            Assert.Equal(result.ApprovalCode, row.ApprovalCode);
            Assert.Equal(12.50m, row.AuthorizedAmount);
            Assert.Equal(PaymentProcessorType.HostPay, row.PaymentProcessorType);

            snapSale.Record();
            Assert.True(plugIn.PrintReceipt(snapSale.Transaction));
            var printed = File.ReadAllText(Path.Combine(folder, "O.P.O.S. Printer.txt"));
            // The receipt names the processor and the EBT operation sent in the payload.
            Assert.Contains("HostPay EBT SNAP_R&B", printed);
            Assert.Contains("Approval Code: " + result.ApprovalCode, printed);
            Assert.Contains("Food Stamp Balance: 137.50", printed);
        }

        [Fact]
        public void EbtAmountOverTheBalance_IsDeclinedAfterFiveAttemptsAndNothingIsRecorded()
        {
            var payment = Tender(Sample("ebt-declined.txt"));

            Assert.Equal(EftResultStatus.Stop, payment.Status);
            Assert.StartsWith("DECLINED", payment.EftResult.Single().ResponseText);
            // 200.00 is over the 150.00 SNAP balance. Each of the five attempts is journalled and
            // declined, and none changes the balance.
            Assert.Equal(5, Journal().Length);
            Assert.All(Journal(), line => Assert.EndsWith("SNAP 200.00 DECLINED", line));
            Assert.Equal("SAMPLE-MERCHANT-TOKEN 150.00 60.00", File.ReadAllText(balances).Trim());
            Assert.Empty(new CyraVelRepository().All());
        }

        [Fact]
        public void EbtSnapAndCashPayloads_CarryTheirOwnOperation()
        {
            // Builds a 20.00 request with 1.25 tax for the given payment type. Reads the JSON
            // payload the factory's HostPay activity would send and returns one named parameter
            // from it.
            string Parameter(PaymentType paymentType, string label)
            {
                var request = new EftRequest { PaymentType = paymentType, TenderedAmount = 20.00m, TaxAmount = 1.25m, TransactionId = "T1", HostPayAccountToken = "TOKEN" };
                var payload = JObject.Parse(((HostPayActivity)HostPayActivityFactory.Create(request)).Payload);
                Assert.Equal("TOKEN", (string)payload["accountToken"]);
                return (string)payload["parameters"][label];
            }

            Assert.Equal("SNAP", Parameter(PaymentType.EbtSnap, "EBTOperationType"));
            Assert.Equal("SNAP_R&B", Parameter(PaymentType.EbtSnap, "EBTOperation"));
            Assert.Equal("CASH", Parameter(PaymentType.EbtCash, "EBTOperationType"));
            Assert.Equal("CASH PURCHASE", Parameter(PaymentType.EbtCash, "EBTOperation"));
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // German culture writes decimals with a comma. Amounts still coming out as "20.00" and
            // "1.25" shows the payload formats them without regard to the current culture.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("20.00", Parameter(PaymentType.EbtSnap, "AuthorizationAmount"));
                Assert.Equal("1.25", Parameter(PaymentType.EbtCash, "TaxAmount"));
            }
            finally
            {
                // Puts back the original culture even if an assertion fails, so later tests are
                // not run under de-DE.
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }

            Assert.Equal(EftResultStatus.OK, Tender(Sample("ebt-cash.txt")).Status);
            // The EBT cash sale takes the cash balance from 60.00 to 40.00 and leaves the SNAP
            // balance at 150.00.
            Assert.Equal("SAMPLE-MERCHANT-TOKEN 150.00 40.00", File.ReadAllText(balances).Trim());
        }

        [Fact]
        public void WrongAccountToken_IsRefused()
        {
            // The configuration is static and shared across tests, so the real token is saved here
            // and restored in finally.
            var token = CyraVelConfiguration.HostPayMerchantToken;
            CyraVelConfiguration.HostPayMerchantToken = "WRONG-TOKEN";
            try
            {
                var payment = Tender(Sample("ebt-snap.txt"));

                Assert.Equal(EftResultStatus.Stop, payment.Status);
                // The gateway refuses the unknown token outright, so no balance changes and
                // nothing is recorded.
                Assert.Equal("The account token is not known.", payment.EftResult.Single().ResponseText);
                Assert.Equal("SAMPLE-MERCHANT-TOKEN 150.00 60.00", File.ReadAllText(balances).Trim());
                Assert.Empty(new CyraVelRepository().All());
            }
            finally
            {
                CyraVelConfiguration.HostPayMerchantToken = token;
            }
        }
    }
}
