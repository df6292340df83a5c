using System.Windows;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Factories;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Device.Printer;
using CyraVel.Activities.Support.Enums.Views;
using CyraVel.Activities.Eft.Fenrodex.Processors.Helpers;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Device.Application;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Tells the cashier the outcome of a gift card operation, using the original request for
    /// context alongside the result.
    /// </summary>
    public class NotifyCashierOfGiftCardResultActivity : IVoidActivity
    {
        public EftRequest EftRequest { get; set; }
        public FenrodexResult FenrodexResult { get; set; }

        public void Execute() { }

        bool? ShowMessage(string title, string message) => null;

        /// <summary>
        /// This overload lets the caller choose the buttons. The nullable result allows for a
        /// dialog closed without a choice.
        /// </summary>
        bool? ShowMessage(string title, string message, MessageViewButtons buttons) => null;
    }
}
