// Stand-in for the POS's contract assembly: the transaction, tender, item and register contracts
// the plug-in reads, with plain in-memory implementations that the example host and the tests fill.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RetailHero.POS.Core.Shared.Enumerations;

namespace RetailHero.POS.Core.Shared.Contracts.Models
{
    public interface ITransaction
    {
        int TransactionNumber { get; }
        TransactionType TransactionType { get; }
        int StoreNumberAsInt { get; }
        bool IsReentry { get; }
        bool IsVoidTransaction { get; }
        bool IsRefundTransaction { get; }
        bool IsSalesTransaction { get; }
        bool IsAmountTendered { get; }
        long OriginalTransactionId { get; }
        decimal TransactionTotal { get; }
        decimal RewardAmount { get; }
        decimal CommittedTenderAmount { get; }
        int? CustomerId { get; }
        string CustomerName { get; }
        string CustomerAddress { get; }
        string CustomerPostalCode { get; }
        long? ParentOrderId { get; }
        string ParentReferenceId { get; }
        /// <summary>The plug-in's request type of the parent payment, as its number.</summary>
        int? ParentRequestType { get; }
        /// <summary>The recalled order the transaction completes (work order, layaway ...); None for a sale rung up anew.</summary>
        RecallType RecallType { get; }
        /// <summary>The customer's tag, which keys the customer's store account.</summary>
        string CustomerTag { get; }
        /// <summary>The customer's phone number, without the area code.</summary>
        string CustomerPhone { get; }
        IBank BankName { get; }
        IEnumerable<ITransactionItem> Lines { get; }
        IEnumerable<ITenderEntry> TenderLines { get; }
        ObservableCollection<ITenderEntry> TenderEntryCollection { get; }
        IDataProvider DataProvider { get; }
        bool IsTenderExchange();
        bool IsPaidIn();
        bool IsPaidOut();
    }

    public interface ITenderEntry
    {
        string Name { get; }
        TenderType Type { get; }
        decimal Amount { get; }
        /// <summary>Pending until the transaction the entry is on is committed.</summary>
        TenderState Status { get; }
        /// <summary>The card of a card tender as the POS keeps it, encrypted.</summary>
        string EncryptedCardData { get; }
    }

    public interface ITransactionItem
    {
        string ItemID { get; }
        double Quantity { get; }
    }

    public interface IBank
    {
        string Name { get; }
    }

    public interface IDataProvider
    {
        ITransactionQuery QueryTransactions();
    }

    public interface ITransactionQuery
    {
        IRegister CreateRegister();
    }

    public interface IRegister
    {
        IDictionary<string, IDevice> Devices { get; }
    }

    public interface IDevice
    {
        string Name { get; }
        DeviceAssignment AssignmentDetails { get; }
    }

    /// <summary>The name a register device is assigned to; empty when it is not assigned.</summary>
    public class DeviceAssignment
    {
        public DeviceAssignment(string value)
        {
            Value = value ?? "";
        }

        public string Value { get; }

        public bool IsEmpty => Value.Length == 0;

        public static implicit operator string(DeviceAssignment assignment) => assignment?.Value;
    }

    public class Transaction : ITransaction, IBank, IDataProvider, ITransactionQuery
    {
        public int TransactionNumber { get; set; }
        public TransactionType TransactionType { get; set; } = TransactionType.Sale;
        public int StoreNumberAsInt { get; set; }
        public bool IsReentry { get; set; }
        public bool IsVoidTransaction => TransactionType == TransactionType.Void;
        public bool IsRefundTransaction => TransactionType == TransactionType.Return;
        /// <summary>A sale with items rung up; an empty transaction is none.</summary>
        public bool IsSalesTransaction => TransactionType == TransactionType.Sale && Items.Count > 0;
        /// <summary>Tenders entered that cover the total.</summary>
        public bool IsAmountTendered => TenderEntryCollection.Count > 0 && TenderEntryCollection.Sum(t => t.Amount) >= TransactionTotal;
        public long OriginalTransactionId { get; set; }
        public decimal TransactionTotal { get; set; }
        public decimal RewardAmount { get; set; }
        public decimal CommittedTenderAmount { get; set; }
        public int? CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPostalCode { get; set; }
        public long? ParentOrderId { get; set; }
        public string ParentReferenceId { get; set; }
        public int? ParentRequestType { get; set; }
        public RecallType RecallType { get; set; }
        public string CustomerTag { get; set; }
        public string CustomerPhone { get; set; }
        /// <summary>The name of the bank (card group) the transaction's account belongs to.</summary>
        public string Name { get; set; }
        public IBank BankName => this;
        public List<TransactionItem> Items { get; } = new List<TransactionItem>();
        public IEnumerable<ITransactionItem> Lines => Items;
        public IEnumerable<ITenderEntry> TenderLines => TenderEntryCollection;
        public ObservableCollection<ITenderEntry> TenderEntryCollection { get; } = new ObservableCollection<ITenderEntry>();
        public Register Register { get; set; } = new Register();
        public IDataProvider DataProvider => this;
        public ITransactionQuery QueryTransactions() => this;
        public IRegister CreateRegister() => Register;
        public bool IsTenderExchange() => TransactionType == TransactionType.TenderExchange;
        public bool IsPaidIn() => TransactionType == TransactionType.PaidIn;
        public bool IsPaidOut() => TransactionType == TransactionType.PaidOut;
    }

    public class TenderEntry : ITenderEntry
    {
        public string Name { get; set; }
        public TenderType Type { get; set; }
        public decimal Amount { get; set; }
        public TenderState Status { get; set; } = TenderState.Pending;
        public string EncryptedCardData { get; set; }
    }

    public class TransactionItem : ITransactionItem
    {
        public string ItemID { get; set; }
        public double Quantity { get; set; }
    }

    public class Register : IRegister
    {
        public IDictionary<string, IDevice> Devices { get; } = new Dictionary<string, IDevice>();
    }

    public class Device : IDevice
    {
        public string Name { get; set; }
        public DeviceAssignment AssignmentDetails { get; set; } = new DeviceAssignment("");
    }
}

namespace RetailHero.POS.Core.Shared.Enumerations
{
    public enum TransactionType
    {
        Sale,
        Return,
        Void,
        TenderExchange,
        PaidIn,
        PaidOut
    }

    /// <summary>The kind of a tender entry; CC is a card tender.</summary>
    public enum TenderType
    {
        Cash,
        CC
    }

    public enum TenderState
    {
        Pending,
        Committed
    }

    public enum RecallType
    {
        None,
        Order,
        Quote,
        Layaway,
        WorkOrder,
        BackOrder
    }
}
