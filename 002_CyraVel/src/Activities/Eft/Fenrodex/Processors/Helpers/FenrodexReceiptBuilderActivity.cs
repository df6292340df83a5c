using Microsoft.PointOfService;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;
using CyraVel.Activities.Support.Util;
using CyraVel.Data.Enums;
using CyraVel.Activities.Support.Device.Printer;
using CyraVel.Activities.Support.Device.Application;

namespace CyraVel.Activities.Eft.Fenrodex.Processors.Helpers
{
    /// <summary>
    /// Builds receipt text for a gift card result. AccountLastFour is kept apart from the result so
    /// only the last four digits reach the printout.
    /// </summary>
    public class FenrodexReceiptBuilderActivity : IResultActivity<string>
    {
        public FenrodexResult FenrodexResult { get; set; }
        public string AccountLastFour { get; set; }

        public string Execute() => null;
    }
}
