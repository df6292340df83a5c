/*
 * Represents one row of the store-and-forward list shown by the processing console. Amount,
 * expiration, status and card digits are held as ready-made display strings, and the entry is
 * identified by a Guid tender id. The three nested enums classify the entry. The console reads
 * TransactionResponse to decide which buttons to offer: Failed entries allow a retry, and
 * Undefined ones allow processing.
 */
using System;
using System.ComponentModel;
using CyraVel.Data.RMS.Models;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Support.DTO.Configuration
{
    public class StoreAndForwardDisplayEntry : INotifyPropertyChanged
    {
        private string type;
        private string amount;
        /// <summary>
        /// The tender id is typed as a Guid, unlike the other fields, which are display strings.
        /// </summary>
        private Guid tenderId;
        private string expiration;
        private string transactionId;
        private string status;
        private string accountLastFour;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPropertyChanged(string propertyName)
        {
           
        }

        public Guid TenderId { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return tenderId;
}
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { tenderId = value;
 }
        }
        public string Type { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return type;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { type = value;
 }
        }
        public string Amount { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return amount;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { amount = value;
 }
        }
        public string Expiration { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return expiration;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { expiration = value;
 }
        }
        public string TransactionId { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return transactionId;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { transactionId = value;
 }
        }
        public string Status { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return status;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { status = value;
 }
        }

        public string AccountLastFour { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return accountLastFour;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { accountLastFour = value;
 }
        }

        /// <summary>
        /// Auto-properties start at the enum's 0 member, so a new entry is Undefined in status,
        /// response and type until something sets them.
        /// </summary>
        public StoreAndForwardTransactionStatus TransactionStatus { get; set; }

        /// <summary>
        /// The console counts an Undefined response as still to be processed and a Failed one as
        /// retryable; Success counts toward neither.
        /// </summary>
        public StoreAndForwardTransactionResponse TransactionResponse { get; set; }

        public StoreAndForwardTransactionType TransactionType { get; set; }

        /// <summary>
        /// The order id of the entry, or NONE.
        /// </summary>
        public string OrderIdOrNone { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// How the store and forward data text is divided: into entries, the metadata entry into
        /// its fields, and each transaction entry into its fields.
        /// </summary>
        public static class EntryConstants
        {
            /// <summary>
            /// These are const, so their values are compiled into each caller that uses them, and
            /// changing one means rebuilding those callers.
            /// </summary>
            public const string EntrySeparator = "\n";
            public const string MetadataSeparator = "|";
            public const string DatabaseSeparator = ";";
        }

        /// <summary>
        /// Explicit numbers fix each member's stored integer value, so reordering the members does
        /// not change them.
        /// </summary>
        public enum StoreAndForwardTransactionStatus
        {
            Undefined = 0,
            LastTransaction = 1,
            CurrentTransaction = 2,
        }

        public enum StoreAndForwardTransactionResponse
        {
            Undefined = 0,
            Success = 1,
            Failed = 2,
        }

        public enum StoreAndForwardTransactionType
        {
            Undefined = 0,
            Payment = 1,
            Sale = 2,
            Reset = 3,
            Print = 4,
            General = 5,
        }
    }
}
