using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Customers;
using CyraVel.Activities.Hardware.PaymentCounter;
using CyraVel.Activities.Helpers.Converters;
using CyraVel.Activities.Models.Enums;
using CyraVel.Activities.Models.TransactionModels;
using CyraVel.Activities.Store;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Enums.CyraVelBusiness;
using CyraVel.Activities.Support.Interfaces;
using CyraVel.Activities.Support.Models;
using CyraVel.Activities.Support.Singleton;
using CyraVel.Activities.Support.Singleton.Constants;
using CyraVel.Activities.Support.Translations;
using CyraVel.Activities.Views;
using CyraVel.Data.Enums;
using CyraVel.Data.Extensions;
using CyraVel.Data.Models;
using CyraVel.Data.Models.Security;
using CyraVel.Messages.Controllers;
using CyraVel.Messages.Management.Bos.Request;
using CyraVel.Messages.Management.Sky.Response;
using CyraVel.Services.Invocation;
using CyraVel.Services.InvocationModels;
using CyraVel.Services.Security;
using CyraVel.UserManagement.Constants;
using CyraVel.UserManagement.Enums;
using CyraVel.UserManagement.Managers;
using CyraVel.UserManagement.Models;
using CyraVel.Utilities;
using System;
using System.Windows;
using static CyraVel.UserManagement.Enums.EmployeePermissionsType;

namespace CyraVel.Activities.Hooks.Helpers
{
    public partial class HandleStoreAndForwardEntriesActivity : IVoidActivity
    {
        public void Execute()
        {
            // Voids are compared by the enum's text name and are skipped, so no reachability check
            // runs for them.
            if (TransactionObj.TransactionType.ToString() != "Void" )
            {
                // The back-office check runs only when the transaction type matches the localized
                // void-item message and the host can be reached.
                if(Transaction.TransactionType == MessageRegister.Instance.GetMessage(MessageConstants.VOID_ITEM_STRING) && IsRmsReachable())
                {
                    OnlineForRmsTransaction = IsOnlineForRmsTransaction();
                }
            }
        }

        /// <summary>
        /// Stays true unless the check above runs and reports otherwise.
        /// </summary>
        public bool OnlineForRmsTransaction { get; set; } = true;
    }
}
