/*
 * Declares the repository contracts for the store tables, each extending IRepositoryBase with its
 * own entity type and adding the lookups and updates that table needs. Several contracts share
 * model types: the TransactionData an item repository reads is the type the transaction entry
 * repository's tip update takes, and tip payments are selected through TipsPaymentsCriteria.
 */
using System;
using System.Collections.Generic;
using CyraVel.Activities.Support.Services;
using CyraVel.Data.DTO;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Criteria;
using CyraVel.Data.RMS.Models;
using CyraVel.DataAccess;
using CyraVel.Services;
using RetailHero.POS.Core.Shared.Contracts.Models;

namespace CyraVel.Data.RMS.Repositories
{
    public interface IBatchRepository : IRepositoryBase<BatchEntity>
    {
    }

    public interface IConfigurationRepository : IRepositoryBase<ConfigurationEntity>
    {
        ConfigurationEntity Get();
    }

    public interface ICustomButtonsRepository : IRepositoryBase<CustomButtonsEntity>
    {
        CustomButtonsEntity ByCommand(string buttonCommand);
        /// <summary>
        /// The criteria object carries only Caption, Command and Description; ByCommand and
        /// UpdateCustomButtonCaption also take a command string.
        /// </summary>
        void CreateNewCustomButton(CustomButtonsByPassCriteria customButton);
        void UpdateCustomButtonCaption(string command, string caption, DateTime modificationDateTime);
    }

    public interface ICyraVelConfigurationRepository : IRepositoryBase<CyraVelConfigurationEntity>
    {
        CyraVelConfigurationEntity ByType(CyraVelConfigurationType cyraVelConfigurationType);
        long GetNextOrderId();
        void UpdateNextOrderId(long nextOrderId);
    }

    public interface ICyraVelRepository : IRepositoryBase<CyraVelEntity>
    {
        int MaxOrderId();
        string ServiceCall();
        /// <summary>
        /// In CyraVelRepository, ServiceCall(name) gives the address that CreateRestClient hands to
        /// a new RestClient for the named endpoint.
        /// </summary>
        string ServiceCall(string name);
        string GetOrderIdPrefix();
        CyraVelEntity ByOrderId(int orderId);
        CyraVelEntity ByRmsTenderEntryIdAndRequestType(Guid rmsTenderEntryId, RequestType requestType, string lastFour);
        CyraVelEntity ByRmsTenderEntryId(Guid rmsTenderEntryId);
        CyraVelEntity ByOrderIdWithUnassignedTransaction(int orderId);
        CyraVelEntity Get(CyraVelCriteria criteria);
        IEnumerable<CyraVelEntity> All(CyraVelCriteria criteria);
        RestClient CreateRestClient(string endpoint);
        /// <summary>
        /// In CyraVelRepository, this posts to the token endpoint through a client for the
        /// TrackSoftwareActivity endpoint. It logs any exception and returns null instead of
        /// throwing, so callers must check for null.
        /// </summary>
        string GetToken();
        /// <summary>
        /// In CyraVelRepository, this returns default(T) without calling when canInvoke is false.
        /// An answer whose Exception is set is rethrown as InvalidOperationException, so it takes
        /// the same path as a call that throws: it is logged as "header (context): message", passed
        /// to failed if one is given, and default(T) is returned. A clean answer still gives
        /// default(T) unless verifyCommunication(input) is true; for example, with T = string any
        /// failure yields null.
        /// </summary>
        T InvokeService<T>(string context, string header, Func<object, GenericExceptionDTO<T>> call, RegisterCall input, Func<RegisterCall, bool> canInvoke, Func<RegisterCall, bool> verifyCommunication, Action<Exception> failed);
        void UpdateTipsPaymentFromTender(ITransaction transaction);
    }

    public interface IDailySalesRepository : IRepositoryBase<DailySalesEntity>
    {
        void UpdateDailySalesForTip(DailySalesTipAdjustment dailySalesTipAdjustment);
    }

    public interface IItemRepository : IRepositoryBase<ItemEntity>
    {
        ItemEntity ByLookupCode(string lookupcode);
        ItemEntity ActiveByLookupCode(string lookupCode);
        bool LookupCodeAlreadyExists(int excludeId, string lookupCode);
        /// <summary>
        /// The item type is a plain int; ItemType.Electronic, with value 1, is the one defined
        /// member.
        /// </summary>
        bool ActiveByLookupCodeAndTypeExists(string lookupCode, int itemType);
        void CreateTipItem(string label);
        /// <summary>
        /// Returns a TransactionData holding the transaction's id, store, register, nullable
        /// business date, batch and cashier. This is the same type UpdateTransactionEntryTip in
        /// ITransactionEntryRepository takes alongside a tip amount and reference.
        /// </summary>
        TransactionData ReadTransactionDataByTransactionIdAtStation(int transactionId);
        int? ReadOriginalHeaderIdForTenderTotals(int transactionId);
        int? ReadOriginalHeaderIdForTender(int transactionId);
    }

    public interface IManagedPayerDataRepository : IRepositoryBase<ManagedPayerDataEntity>
    {
        IEnumerable<ManagedPayerDataEntity> ByCustomerId(int customerId);
        bool SecondaryDataExists(ManagedPayerDataEntity managedPayerDataEntity);
    }

    public interface IRegisterRepository : IRepositoryBase<RegisterEntity>
    {
    }

    public interface ITenderEntryRepository : IRepositoryBase<TenderEntryEntity>
    {
        TenderEntryEntity ByAccountHolder(string accountHolder);
        IEnumerable<TenderEntryEntity> ByTransactionNumberAndDescription(int transactionNumber, string description);
        TenderEntryEntity ByTransactionNumberAndAccountHolder(int transactionNumber, string accountHolder);
        TenderEntryEntity ByTransactionNumberAndAccountLastFour(int transactionNumber, string accountLastFour);
        TenderEntryEntity Get(TenderEntryCriteria criteria);
        IEnumerable<TenderEntryEntity> GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeCredit(string paymentMethodType, MagneticTransInformationTracks tracks, AccountType accountType);
        IEnumerable<TenderEntryEntity> GetTenderEntriesByPaymentMethodTypeMagneticTransInfoTracksAccountTypeDebit(string paymentMethodType, MagneticTransInformationTracks tracks, AccountType accountType);
    }

    public interface ITenderRepository : IRepositoryBase<TenderEntity>
    {
        TenderEntity ByCode(string code);
        TenderEntity ByDescription(string description);
        bool CodeAlreadyExists(int excludeId, string code);
        bool DescriptionAlreadyExists(int excludeId, string description);
        bool DisplayOrderAlreadyExists(int excludeId, int displayOrder);
        void CreateSpotForUpdatedDisplayOrder(int displayOrder);
        IEnumerable<TenderEntity> GetCardEntities();
    }

    public interface ITenderTotalsRepository : IRepositoryBase<TenderTotalsEntity>
    {
        TenderTotalsEntity ByBatchNumberAndTenderId(int batchNumber, int tenderId);
    }

    public interface ITipsPaymentsRepository : IRepositoryBase<TipsPaymentsEntity>
    {
        TipsPaymentsEntity ByRmsTenderEntryId(Guid rmsTenderEntryGuid);
        TipsPaymentsEntity ByTransactionNumberAndRmsTenderGuid(double transactionNumber, string rmsTenderGuid);
        IEnumerable<TipsPaymentsEntity> ByTransactionNumber(double transactionNumber);
        /// <summary>
        /// TipsPaymentsCriteria matches its TenderEntryId against the TransactionEntryId field and
        /// appends the fields of any criteria chained through ConditionalJoin.
        /// </summary>
        TipsPaymentsEntity Get(TipsPaymentsCriteria criteria);
    }

    public interface ITransactionEntryRepository : IRepositoryBase<TransactionEntryEntity>
    {
        TransactionEntryEntity ByTransactionNumber(int transactionNumber);
        TransactionEntryEntity UpdateTransactionEntryTip(TransactionData transactionData, decimal tipAmount, string reference);
        int? ReadOriginalHeaderIdForTender();
        TenderTotalsEntity ReadOriginalTenderTotals(int headerId);
        int? WriteTenderCardTotals(TenderTotalsEntity tenderTotals);
        TenderEntryEntity ReadTenderEntryByOriginalHeaderId(int headerId);
    }

    public interface ITransactionRepository : IRepositoryBase<TransactionEntity>
    {
        bool RefundExists(int transactionNumber);
    }
}
