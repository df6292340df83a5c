namespace CyraVel.Activities.Hooks.Helpers
{
    using CyraVel.Activities.Support;
    using CyraVel.Activities.Support.DTO.Eft;
    using CyraVel.Activities.Support.Interfaces;
    using System.Collections.Generic;
    using CyraVel.Activities.Sales.Extensions;
    using CyraVel.Activities.Support.DataAccess;
    using System;
    using CyraVel.Activities.Support.Helpers;

    using System.Linq;
    using CyraVel.Activities.Support.DTO;
    using CyraVel.Activities.Support.Exceptions;
    using CyraVel.Data.RMS.Models;
    using CyraVel.POSLog.RetailHero.POS.Core.Shared.Models;
    using CyraVel.Activities.Support.Process;
    using RetailHero.Infrastructure.Configuration;


    using RetailHero.POS.Core.Shared.Contracts.Configuration;
    using RetailHero.POS.Core.Shared.Contracts.Models;
    using RetailHero.POS.Core.Shared.Serialization;
    using Microsoft.PointOfService;
    using NLog;

    using MICROS.DataAccess.LowLevel.Services;
    using CyraVel.Helpers;

    using System.Data;


    using System.Windows;
    using System.Windows.Forms;
    using CyraVel.Activities.Support.Services;
    using CyraVel.Activities.Support.Interfaces.POSLog;

    using MICROS.SIM;
    using CyraVel.Hardware.Interfaces;

    public class DependentReturnVerificationActivity : IResultActivity<bool>
    {
        public LinkedList<EftRequest> EftRequests;
        ITransaction _Transaction;


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Execute()
        {
            // Returns false only when the requested EFT amounts add up exactly to the negated sum
            // of the "CC" tender amounts. Requests of 10 and 15 against CC tenders of -10 and -15
            // give 25 on both sides and return false.
            if (EftRequests.Sum(EftRequest => EftRequest.TenderedAmount) ==
                Transaction.TenderEntryCollection.Select(ITenderEntry => ITenderEntry).Where(ITenderEntry => ITenderEntry.Type == System.ComponentModel.TypeDescriptor.GetConverter(typeof(TenderType)).ConvertFromString("CC"))
                    .Sum(ITenderEntry => decimal.Negate(ITenderEntry.Amount)))
            {
                return false;
            }

            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WriteToLog(string Message)
        {
        }

        #region "Configuration Properties"

        public ITransaction Transaction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Transaction; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Transaction = value; }
        }

        #endregion "Configuration Properties"
    }
}
