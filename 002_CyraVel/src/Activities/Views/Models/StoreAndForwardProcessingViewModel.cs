using CyraVel.Activities.Support.DTO.Configuration;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace CyraVel.Activities.Views.Models
{
    /// <summary>
    /// Represents an object responsible for display information to users regarding the auto-submission of Store & Forward transactions.
    /// </summary>
    public class StoreAndForwardProcessingViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable so the button state can also be left unset.
        /// </summary>
        private bool? _finishedButtonEnabled;
        private bool? _processingButtonEnabled;
        private Visibility _retryButtonVisibility;
        private string _processingButtonText;
        private StoreAndForwardDisplayEntry[] _storeAndForwardEntries;
        private bool _canRetry;
        private bool _processing;
        private int _successCount;
        private int _failureCount;
        private bool _autoProcess;

        /// <summary>
        /// Gets or sets the value of the 'Finished button' indiciator.
        /// </summary>
        public bool? FinishedButtonEnabled
        {
            get { return this._finishedButtonEnabled; }
            set { this._finishedButtonEnabled = value; this.PropertyRaised("FinishedButtonEnabled"); }
        }

        /// <summary>
        /// Gets or sets the value of the 'Processing button' indiciator.
        /// </summary>
        public bool? ProcessingButtonEnabled
        {
            get { return this._processingButtonEnabled; }
            set { this._processingButtonEnabled = value; this.PropertyRaised("ProcessingButtonEnabled"); }
        }

        /// <summary>
        /// Gets or sets the value of the 'Retry button' visibility.
        /// </summary>
        public Visibility RetryButtonVisibility
        {
            get { return this._retryButtonVisibility; }
            set { this._retryButtonVisibility = value; this.PropertyRaised("RetryButtonVisibility"); }
        }

        /// <summary>
        /// Gets or sets the value of the 'Processing button' text.
        /// </summary>
        public string ProcessingButtonText
        {
            get { return this._processingButtonText; }
            set { this._processingButtonText = value; this.PropertyRaised("ProcessingButtonText"); }
        }

        /// <summary>
        /// Gets or sets the collection of Store and Forward transactions to be processed.
        /// </summary>
        public StoreAndForwardDisplayEntry[] StoreAndForwardEntries
        {
            get { return this._storeAndForwardEntries; }
            set { this._storeAndForwardEntries = value; this.PropertyRaised("StoreAndForwardEntries"); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether processing can be retried.
        /// </summary>
        public bool CanRetry
        {
            get { return this._canRetry; }
            set { this._canRetry = value; this.PropertyRaised("CanRetry"); }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the processing is still on going.
        /// </summary>
        public bool Processing
        {
            get { return this._processing; }
            set { this._processing = value; this.PropertyRaised("Processing"); }
        }
        
        /// <summary>
        /// Gets or sets the number of successfully processed transactions.
        /// </summary>
        public int SuccessfulCount
        {
            get { return this._successCount; }
            set { this._successCount = value; this.PropertyRaised("SuccessfulCount"); }
        }
        
        /// <summary>
        /// Gets or sets the number of failed processed transactions.
        /// </summary>
        public int FailureCount
        {
            get { return this._failureCount; }
            set { this._failureCount = value; this.PropertyRaised("FailureCount"); }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether the processing began automatically.
        /// </summary>
        public bool AutoProcess
        {
            get { return this._autoProcess; }
            set { this._autoProcess = value; this.PropertyRaised("AutoProcess"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #region Events.

        /// <summary>
        /// Updates the processing status of the entry belonging to the given tender.
        /// </summary>
        /// <param name="tenderId">The identifier of the tender.</param>
        /// <param name="successful">Whether the entry was processed successfully.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateEntryProcessingStatus(Guid tenderId, bool successful)
        {
            // Matches on the tender id of each entry; StoreAndForwardEntries must be set, or this
            // throws.
            StoreAndForwardDisplayEntry displayEntry = this.StoreAndForwardEntries.FirstOrDefault(entry => entry.TenderId == tenderId);
            // An unknown tender id is ignored without error; with duplicate ids only the first
            // entry is updated.
            if (displayEntry != null)
            {
                // The entry shows exactly one outcome once it has been sent, as the queue shows it.
                displayEntry.TransactionResponse = successful ? StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Success : StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Failed;
                displayEntry.Status = successful ? "Success" : "Error";
            }
        }
        #endregion
        
        /// <summary>
        /// Raises the PropertyChanged event for the given property.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PropertyRaised(string propertyName)
        {
            // Does nothing when no view has subscribed yet.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
      }
}
