using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using FirstFloor.ModernUI.Windows.Controls;
using RetailHero.POS.Core.Shared.Contracts.Models;
using RetailHero.POS.Core.Shared.Enumerations;
using CyraVel.Activities.DataInteraction;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Eft.Helpers;
using CyraVel.Activities.Eft.Helpers.Connectivity;
using CyraVel.Activities.Eft.EdgeLink.Processors.Actions;
using CyraVel.Activities.Eft.EdgeLink.Processors.Commands;
using CyraVel.Activities.Eft.Requests;
using CyraVel.Activities.Eft.Service;
using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Handlers;
using CyraVel.Activities.Hooks;
using CyraVel.Activities.Hooks.Helpers;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.Enums.Eft;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.DTO.Eft.StoreAndForward;
using CyraVel.Activities.Support.Models;
using CyraVel.Activities.Views;
using CyraVel.Activities.Views.Models;
using CyraVel.Configuration;
using CyraVel.Configuration.Management.Views;
using CyraVel.Configuration.Management.Views.Helpers;
using CyraVel.Data.RMS.Repositories;
using CyraVel.DataAccess.Common;
using LORDENIX.Payments.Configuration;
using LORDENIX.Payments.DatabaseSetup;
using ActivitiesResources = CyraVel.Activities.Properties.Resources;
using ManagementResources = CyraVel.Configuration.Management.Properties.Resources;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The plug-in's start, which the POS loads: Start reads the settings and opens the store
    /// database, and the POS calls one method per hook point and custom button command.
    /// </summary>
    public class ApplicationController
    {
        /// <summary>
        /// The command of a custom button that opens the store-and-forward processing console.
        /// </summary>
        public const string StoreAndForwardProcessingCommand = "EXEC CYRAVEL \"STOREANDFORWARD\"";

        private static ApplicationController _instance;

        private readonly ActivityFactory _activityFactory = new ActivityFactory();
        private readonly CoreDataModel _coreDataModel = new CoreDataModel();

        public static ApplicationController GetInstance()
        {
            return _instance ?? (_instance = new ApplicationController());
        }

        public ActivityFactory GetActivityFactory()
        {
            return _activityFactory;
        }

        public CoreDataModel GetCoreDataModel()
        {
            return _coreDataModel;
        }

        /// <summary>
        /// Loads the plug-in's settings and opens the store database, whose settings the database
        /// setup form asks for when none are saved; the repositories then work on that database.
        /// </summary>
        public void Start()
        {
            RMSDatabase.DatabaseSettingsNeeded -= DatabaseSetupHandler.DatabaseSettingsNeeded;
            RMSDatabase.DatabaseSettingsNeeded += DatabaseSetupHandler.DatabaseSettingsNeeded;
            CyraVelConfiguration.LoadConfiguration();

            var store = RMSDatabase.Store;
            store.Open();
            Config.ConnectionString = ((SqlConnection)store).ConnectionString;
        }

        /// <summary>
        /// Transaction start hook.
        /// </summary>
        public bool TransactionStarted(ITransaction transaction)
        {
            return new HookInitializationActivity(new InitializeTransactionActivity { Transaction = transaction }).Execute();
        }

        /// <summary>
        /// Receipt hook. The transaction's card sales, now recorded by the POS, are taken for tips.
        /// </summary>
        public bool PrintReceipt(ITransaction transaction)
        {
            _activityFactory.BuildUpdateTipsPaymentActivity(transaction).Execute();
            return new HookInitializationActivity(_activityFactory.BuildPrintReceiptActivity(transaction)).Execute();
        }

        /// <summary>
        /// Customer display hook, for a scanned item.
        /// </summary>
        public bool ItemScanned(string description, decimal amount)
        {
            new QueueScannedItemActivity
            {
                TransactionEntryDisplayItem = new TransactionEntryDisplay { Description = description },
                CurrentEntryAmount = amount
            }.Execute();

            return new HookInitializationActivity(new RefreshDisplayActivity()).Execute();
        }

        /// <summary>
        /// Tender check: the transaction's tenders without the blocked ones.
        /// </summary>
        public LinkedList<ITenderEntry> FilterBlockedTenders(ITransaction transaction)
        {
            return new FilterBlockedTendersActivity { Transaction = transaction, TenderEntryCollection = transaction.TenderEntryCollection }.Execute();
        }

        /// <summary>
        /// Tender check: whether the transaction's bank is a connected store account.
        /// </summary>
        public bool IsStoreAccount(ITransaction transaction)
        {
            return new DetermineStoreAccountActivity { Transaction = transaction }.Execute();
        }

        /// <summary>
        /// Tender check for a store account tender: the customer signs on the PIN pad; the signature
        /// is recorded and left with the tender's receipt line for the receipt hook.
        /// </summary>
        public EftHandlerResult StoreAccountSignature(ITransaction transaction)
        {
            var activity = new HandleStoreAccountActivity
            {
                Transaction = transaction,
                TenderEntry = transaction.TenderEntryCollection.FirstOrDefault(tenderEntry => CyraVelConfiguration.StoreAccountTenders.Any(tender => tender.Name == tenderEntry.Name))
            };
            activity.Execute();
            return activity.EftHandlerResult;
        }

        /// <summary>
        /// Tender check for a recalled work order or layaway, where the settings ask for its
        /// signature: the customer's store account is saved and the customer signs on the PIN pad.
        /// False stops the tender.
        /// </summary>
        public bool WorkOrderLayawaySignature(ITransaction transaction)
        {
            if (!(transaction.RecallType == RecallType.WorkOrder && CyraVelConfiguration.CaptureSignatureWorkOrder
                || transaction.RecallType == RecallType.Layaway && CyraVelConfiguration.CaptureSignatureLayaway))
            {
                return true;
            }

            return new HandleWorkOrderLayawayActivity { Transaction = transaction, TenderEntry = transaction.TenderEntryCollection.FirstOrDefault() }.Execute();
        }

        /// <summary>
        /// Tender check for a dependent return: true when the card requests do not add up to the
        /// returned card tenders.
        /// </summary>
        public bool DependentReturnMismatch(ITransaction transaction, LinkedList<EftRequest> eftRequests)
        {
            return new DependentReturnVerificationActivity { Transaction = transaction, EftRequests = eftRequests }.Execute();
        }

        /// <summary>
        /// Tender check: whether the store database is offline.
        /// </summary>
        public bool IsRmsOffline()
        {
            return new DetermineRmsOfflineActivity().Execute();
        }

        /// <summary>
        /// Tender point: the transaction's card tenders become payment requests on their configured
        /// tenders, and its gift card items gift card requests, and they run through their
        /// processors; the outcome is also left for the receipt hook.
        /// </summary>
        public EftHandlerResult TenderTransaction(ITransaction transaction)
        {
            var connectionIsOnline = CheckConnectivity();
            var cardTenderEntries = new LinkedList<ITenderEntry>(transaction.TenderEntryCollection.Where(tenderEntry => tenderEntry.Type == TenderType.CC));
            var eftRequests = new LinkedList<EftRequest>();
            foreach (var tenderEntry in cardTenderEntries)
            {
                var conversion = new EftRequestConversionActivity
                {
                    Transaction = transaction,
                    TenderEntry = tenderEntry,
                    TenderEntryCollection = new LinkedList<ITenderEntry>(new[] { tenderEntry }),
                    ConnectionIsOnline = connectionIsOnline,
                    Tenders = new LinkedList<Tender>(CyraVelConfiguration.Tenders.Where(tender => tender.Name == tenderEntry.Name))
                };
                foreach (var eftRequest in conversion.Execute())
                {
                    eftRequests.AddLast(eftRequest);
                }
            }

            // The sale's gift card items are issued, activated or reloaded after its payments.
            foreach (var giftRequest in new Eft.Requests.Helpers.DetermineGiftActionActivity { Transaction = transaction }.Execute() ?? new LinkedList<EftRequest>())
            {
                eftRequests.AddLast(giftRequest);
            }

            return new EftTransactionHandlerActivity
            {
                Transaction = transaction,
                TenderEntryCollection = cardTenderEntries,
                EftRequests = eftRequests,
                ConnectionIsOnline = connectionIsOnline
            }.Execute();
        }

        /// <summary>
        /// Whether the payment service answers at its address; the outcome is kept for the hooks.
        /// </summary>
        private bool CheckConnectivity()
        {
            var connectivityCheck = new ConnectivityCheckActivity(false) { URL = new CyraVelRepository().ServiceCall() };
            var connectionIsOnline = connectivityCheck.Execute();
            new UpdateConnectivityStatusActivity { ConnectionIsOnline = connectionIsOnline }.Execute();
            return connectionIsOnline;
        }

        /// <summary>
        /// Custom button command: the store-and-forward queue is sent on to the payment service,
        /// and the failed entries are mailed.
        /// </summary>
        public StoreAndForwardStatistics ProcessStoreAndForwardEntries()
        {
            return new ProcessStoreAndForwardEntriesActivity().Execute();
        }

        /// <summary>
        /// The store-and-forward queue as the settings show it; null while it is empty.
        /// </summary>
        public StoreAndForwardDisplayEntry[] StoreAndForwardEntries()
        {
            return new ConvertStoreAndForwardEntriesForDisplayActivity().Execute();
        }

        /// <summary>
        /// Reports this register to the CyraVel service.
        /// </summary>
        public void TrackSoftware()
        {
            new TrackSoftwareActivity { RegisterNumber = CyraVelConfiguration.StationNumber }.Execute();
        }

        /// <summary>
        /// Custom button command: the settings window, opened once the configuration password is
        /// entered where one is set.
        /// </summary>
        public void ShowConfiguration()
        {
            if (CyraVelConfiguration.PasswordIsValid())
            {
                var passwordEntry = new PasswordEntry();
                if (passwordEntry.ShowDialog() != true || !CyraVelConfiguration.CheckOverridePassword(passwordEntry.Password))
                {
                    return;
                }
            }

            new ConfigurationView().ShowDialog();
        }

        /// <summary>
        /// Tender check after a stopped tender: a cancelled return's card refunds are reversed, and
        /// the transaction's tenders are cleared.
        /// </summary>
        public void ClearCancelledTenders(ITransaction transaction, EftHandlerResult eftHandlerResult)
        {
            new ClearCancelledTendersActivity { Transaction = transaction, EftHandlerResult = eftHandlerResult }.Execute();
        }

        /// <summary>
        /// Tender check when the POS takes the card tenders back: the approved payments are
        /// reversed, and the ones reversed are given back to be removed from the sale.
        /// </summary>
        public LinkedList<EftResult> RollbackSuccessfulTenders(IEnumerable<EftResult> eftResults)
        {
            return new RollbackSuccessfulTendersActivity { EftResults = eftResults }.Execute();
        }

        /// <summary>
        /// The customer's cards on file.
        /// </summary>
        public List<ManagedPayerDataEntity> CardsOnFile(int customerId)
        {
            return new CurrentManagedPayerDataActivity(customerId).Execute();
        }

        /// <summary>
        /// Removes the card on file that the transaction was paid with: the payments that name it
        /// are unlinked, and the card is removed.
        /// </summary>
        public bool RemoveCardOnFile(ITransaction transaction)
        {
            var managedPayerDataId = transaction.GetCyraVelTransaction().ManagedPayerDataId ?? 0;
            new UpdateCyraVelDataActivity(managedPayerDataId).Execute();
            return new RemoveManagedPayerDataActivity(managedPayerDataId).Execute();
        }

        /// <summary>
        /// Tips screen: adjusts the tip of a card sale found by its transaction number and the
        /// card's last four digits. EdgeLink is asked for the sale's new amount (its amount and the
        /// tip) first; only when it approves do the payment, its tender entry, its tips payment and
        /// the store's totals take the tip.
        /// </summary>
        public EftResult AdjustTip(int transactionNumber, string accountLastFour, decimal tipAmount)
        {
            var sale = _activityFactory.BuildTipTransactionQueryActivity(transactionNumber, accountLastFour).Execute();
            if (sale == null)
            {
                return new EftResult { Status = EftResultStatus.Stop, ResponseText = "No card sale " + transactionNumber + " on the card ending in " + accountLastFour };
            }

            var request = new EftRequest { InvoiceNumber = transactionNumber.ToString(), TenderedAmount = sale.AuthorizedAmount + tipAmount, TipAmount = tipAmount, OriginalTransactionNo = sale.ReferenceId };
            var adjusted = new EdgeLinkActivity { CommandBuilder = new AdjustSaleCommandBuilderActivity { EftRequest = request } }.Execute();
            if (adjusted.AuthorisationStatus == EftResultStatus.OK)
            {
                sale.Tip = tipAmount;
                sale.Save();
                _activityFactory.BuildTipAdjustmentActivity(transactionNumber, accountLastFour, tipAmount).Execute();
            }

            return new EftResult { Status = adjusted.AuthorisationStatus, ResponseText = adjusted.ResponseDisplay, ApprovalCode = adjusted.ApprovalCode, ApprovedAmount = adjusted.ApprovedAmount, TipAmount = tipAmount, ReferenceId = sale.ReferenceId };
        }

        /// <summary>
        /// Custom button command: the command of the button the POS ran (EXEC CYRAVEL "command", as
        /// CreateCustomButtonActivity saved it) opens its screen: the card-on-file picker for the
        /// transaction's customer, the tips screen, the gift card console, or the store-and-forward
        /// processing console.
        /// False for a command that names none of the plug-in's screens.
        /// </summary>
        public bool CustomButtonCommand(string command, ITransaction transaction)
        {
            if (string.Equals(command, ManagementResources.ManagedPayerDataCustomButtonCommandValue, StringComparison.OrdinalIgnoreCase))
            {
                SelectCardOnFile(transaction);
                return true;
            }
            if (string.Equals(command, StoreAndForwardProcessingCommand, StringComparison.OrdinalIgnoreCase))
            {
                ShowStoreAndForwardProcessingConsole();
                return true;
            }
            if (string.Equals(command, ManagementResources.TipsCustomButtonCommandValue, StringComparison.OrdinalIgnoreCase))
            {
                ShowTips();
                return true;
            }
            if (string.Equals(command, ManagementResources.GiftCardButtonCommandValue, StringComparison.OrdinalIgnoreCase))
            {
                ShowGiftCardConsole(transaction);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The picker of the transaction customer's cards on file, where a card is chosen or
        /// removed; without a customer the cashier is asked to assign one.
        /// </summary>
        private static void SelectCardOnFile(ITransaction transaction)
        {
            if ((transaction.CustomerId ?? 0) <= 0)
            {
                ModernDialog.ShowMessage(ActivitiesResources.AssignCustomerToTransactionMessageText, ActivitiesResources.CustomerNotSetCaptionText, MessageBoxButton.OK);
                return;
            }
            new ManagedPayerDataSelectActivity(transaction.CustomerId.Value, true).Execute();
        }

        /// <summary>
        /// The tips screen, where the tip of an earlier card sale is adjusted.
        /// </summary>
        private static void ShowTips()
        {
            new TipsView(new TipsViewModel()).ShowDialog();
        }

        /// <summary>
        /// The processing console with the store-and-forward queue, which it replays at once where
        /// the settings say so; with nothing queued the cashier is told so.
        /// </summary>
        private void ShowStoreAndForwardProcessingConsole()
        {
            if (StoreAndForwardEntries() == null)
            {
                ModernDialog.ShowMessage(ActivitiesResources.StoreAndForwardNoEntriesToProcessMessageText, ActivitiesResources.StoreAndForwardCaptionText, MessageBoxButton.OK);
                return;
            }
            new StoreAndForwardProcessingConsole(new StoreAndForwardProcessingViewModel { AutoProcess = CyraVelConfiguration.AutoProcessStoreAndForward }).ShowDialog();
        }

        /// <summary>
        /// The gift card console for the transaction: a card's balance, a cash-out, a reload or a new
        /// card; where gift cards are not enabled the cashier is told so.
        /// </summary>
        private static void ShowGiftCardConsole(ITransaction transaction)
        {
            if (!CyraVelConfiguration.GiftCardsEnabled)
            {
                ModernDialog.ShowMessage(ActivitiesResources.GiftCardsDisabledMessageText, ActivitiesResources.GiftCardsNotAllowedCaptionText, MessageBoxButton.OK);
                return;
            }
            new GiftCardConsole(new GiftCardConsoleViewModel { Transaction = transaction }).ShowDialog();
        }

        /// <summary>
        /// Tender check before a void: false while the voided transaction's payments still wait
        /// in the store-and-forward queue.
        /// </summary>
        public bool IsOnlineForVoid(ITransaction transaction)
        {
            var activity = new HandleStoreAndForwardEntriesActivity { Transaction = transaction };
            activity.Execute();
            return activity.OnlineForRmsTransaction;
        }
    }
}
