/*
 * Runs card sales at a register with a PIN pad. TenderWithCardOnThePad starts an in-process PIN
 * pad service on a free loopback port, holding the given card line. It points the store's "rcm"
 * service at it, sets the device type to Ingenico, swipes at the terminal path and tenders. The
 * pad exists only after that helper runs, so Dispose checks it for null. The on-screen signature
 * test draws a stroke from the view's Shown event by calling its private mouse handlers, then
 * clicks Accept so that ShowDialog returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Views;
using CyraVel.Configuration;
using CyraVel.Data.RMS.Repositories;
using PosHost;
using RcmService;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// Card sales at a register with a PIN pad, through the start, with the PIN pad service
    /// stand-in serving in process on a free port.
    /// </summary>
    [Collection("Settings files")]
    public class PinPadTests : SampleStore, IDisposable
    {
        /// <summary>
        /// Stays null in tests that never call TenderWithCardOnThePad.
        /// </summary>
        private PinPad pad;

        private EftHandlerResult TenderWithCardOnThePad(string card)
        {
            pad = new PinPad(FreePort(), card);
            pad.Start();
            Store.SetService("rcm", pad.Address);
            CyraVelConfiguration.PhysicalDeviceType = PhysicalDeviceType.Ingenico;
            sale.SwipeCard(CyraVelConfiguration.EdgeLinkPcPath);
            return plugIn.TenderTransaction(sale.Transaction);
        }

        /// <summary>
        /// Runs instead of the base Dispose. It stops the pad if one was started, then calls
        /// SampleStore's cleanup.
        /// </summary>
        void IDisposable.Dispose()
        {
            pad?.Dispose();
            Dispose();
        }

        [Fact]
        public void CardSale_TakesTheCardAndTheSignatureFromThePad()
        {
            // The card number ends in 0004. That appears as the row's AccountLastFour and as the
            // suffix of the signature file name.
            var payment = TenderWithCardOnThePad("5500000000000004 0129 JOHN SMITH");

            Assert.Equal(EftResultStatus.OK, payment.Status);
            Assert.Equal("0004", new CyraVelRepository().All().Single().AccountLastFour);
            sale.Record();
            Assert.True(plugIn.PrintReceipt(sale.Transaction));
            var signatureFile = Directory.GetFiles(Path.Combine(folder, "Signatures")).Single();
            Assert.EndsWith("_0004.bmp", signatureFile);
            Assert.Equal("Signature: " + signatureFile, new TransactionEntryRepository().ByTransactionNumber(1001).Comment);
        }

        [Fact]
        public void CardSale_WhoseCardReadThePadCancelsStops()
        {
            // With no card line, the pad cancels the card read and the tender stops without
            // recording anything.
            var payment = TenderWithCardOnThePad(null);

            Assert.Equal(EftResultStatus.Stop, payment.Status);
            Assert.Empty(new CyraVelRepository().All());
        }

        [Fact]
        public void OnScreenSignature_HandsBackTheStrokesDrawn()
        {
            using (var view = new MobileSignatureView())
            {
                view.Shown += (sender, e) =>
                {
                    Draw(view, "MobileSignatureView_MouseDown", new Point(100, 100));
                    // Moves from x = 100 to 195 in steps of 5, with y = 100 + x / 10 in integer
                    // math, so y climbs from 110 to 119 between the down at (100, 100) and the up
                    // at (200, 120).
                    for (var x = 100; x < 200; x += 5)
                    {
                        Draw(view, "MobileSignatureView_MouseMove", new Point(x, 100 + x / 10));
                    }
                    Draw(view, "MobileSignatureView_MouseUp", new Point(200, 120));
                    // Accept is looked up among the buttons of the view's first child control, and
                    // clicking it closes the dialog with OK.
                    view.Controls[0].Controls.OfType<Button>().Single(button => button.Text == "Accept").PerformClick();
                };

                Assert.Equal(DialogResult.OK, view.ShowDialog());
                // Signature holds encoded image bytes that Bitmap can read back from a stream.
                using (var signature = new Bitmap(new MemoryStream(view.Signature)))
                {
                    Assert.True(signature.Width > 100);
                }
            }
        }

        /// <summary>
        /// The handlers are private instance methods taking a sender and MouseEventArgs. Each is
        /// called with the left button and one click at the given point.
        /// </summary>
        private static void Draw(MobileSignatureView view, string handler, Point location)
        {
            typeof(MobileSignatureView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { view, new MouseEventArgs(MouseButtons.Left, 1, location.X, location.Y, 0) });
        }
    }
}
