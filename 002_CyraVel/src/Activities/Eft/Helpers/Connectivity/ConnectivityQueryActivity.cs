using CyraVel.Activities.Eft.EdgeLink;
using CyraVel.Activities.Eft.EdgeLink.Processors;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Activities.Eft.EdgeLink.Processors.Responses;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.Connectivity;
using CyraVel.Data.Constants;
using CyraVel.Data.ExceptionLogs.Repositories;
using CyraVel.Data.Extensions;
using CyraVel.Data.Offline.Entities;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Repositories;
using CyraVel.Support.Logging;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Helpers;
using CyraVel.Data.ExceptionLogs.Entities;
using CyraVel.Support.Extensions;

namespace CyraVel.Activities.Eft.Helpers.Connectivity
{
    /// <summary>
    /// Base connectivity query. It always reports no connection unless a subclass overrides
    /// CheckCanConnect. The secondMerchant flag is accepted but not used.
    /// </summary>
    public class ConnectivityQueryActivity : IConnectivityQueryActivity, IResultActivity<bool>
    {
        protected bool completed = false;
        protected object completedLock = new object();
        private int _pollCounter = 0;
        private int _pollMaxTime = 0;

        public ConnectivityQueryActivity(bool secondMerchant)
        {
        }

        public bool Execute() => CheckCanConnect();

        protected virtual bool CheckCanConnect() => false;

        protected bool IsProductionAccount() => true;

        /// <summary>
        /// QueryComplete reads and writes the field without taking completedLock.
        /// </summary>
        public bool QueryComplete
        {
            get
            {
                return completed;
            }
            set { completed = value; }
        }

        public int RetryCount { get; set; }
        public int RequestTimeout { get; set; }

        private string EdgeWebId { get; set; }
        private string EdgeTerminalId { get; set; }
        private string EdgeAuthKey { get; set; }

    }
}
