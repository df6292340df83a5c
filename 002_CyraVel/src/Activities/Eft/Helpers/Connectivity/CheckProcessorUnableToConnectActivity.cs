using System;
using System.Linq;
using CyraVel.Activities.Eft.EdgeLink;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Activities.Eft.EdgeLink.Processors.Responses;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Connectivity;
using CyraVel.Data.Offline.Entities;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Support.Logging;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Helpers;
using CyraVel.Data.Constants;
using CyraVel.Data.ExceptionLogs.Entities;
using CyraVel.Data.ExceptionLogs.Repositories;
using CyraVel.Data.Extensions;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Support.Extensions;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    public class CheckProcessorUnableToConnectActivity : IResultActivity<bool>
    {
        public string PaymentProcessorResultDescription { get; set; }

        private string[] resultDescriptions;

        /// <summary>
        /// True when the processor's description contains any known unable-to-connect text. A null
        /// description gives false. If resultDescriptions is never assigned, Any throws
        /// ArgumentNullException.
        /// </summary>
        public bool Execute() => resultDescriptions.Any(description => PaymentProcessorResultDescription != null && PaymentProcessorResultDescription.Contains(description));
    }
}
