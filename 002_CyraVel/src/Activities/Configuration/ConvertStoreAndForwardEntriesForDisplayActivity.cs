using System;
using System.Collections.Generic;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Configuration;

namespace CyraVel.Activities.Configuration {
	/// <summary>
	/// This activity converts an xml string of transactions from the store and forward database into an array of 
	/// objects that can be displayed by the configuration software.
	/// </summary>
	public class ConvertStoreAndForwardEntriesForDisplayActivity : IResultActivity<StoreAndForwardDisplayEntry[]> {
		/// <summary>
		/// Returns null, not an empty array, when there are no entries.
		/// </summary>
		public StoreAndForwardDisplayEntry[] Execute() {
			// The entries are only converted when there are any
			if(hasStoreAndForwardEntries()) {
				return getStoreAndForwardEntriesForDisplay();
			}
			else {
				return null;
			}
		}
		
		bool hasStoreAndForwardEntries() {
			string storeAndForwardEntries;
			
			// The entries are fetched again when converting, so the data may change between this
			// check and the conversion.
			storeAndForwardEntries = RmsEodServices.GetStoreAndForwardEntries();
			
			return storeAndForwardEntries.Split(new string[]{StoreAndForwardDisplayEntry.EntryConstants.EntrySeparator}, StringSplitOptions.RemoveEmptyEntries).Length > 0;
		}
		
		StoreAndForwardDisplayEntry[] getStoreAndForwardEntriesForDisplay() {
			string storeAndForwardData, checkingStatus;
			string[] storeAndForwardEntries, transactionForDisplay;
			List<string> storeAndForwardTransactions;
			List<StoreAndForwardDisplayEntry> storeAndForwardEntriesToDisplay;
			
			// Load store and forward entries
			storeAndForwardData = RmsEodServices.GetStoreAndForwardEntries();
			storeAndForwardEntries = storeAndForwardData.Split(new string[]{StoreAndForwardDisplayEntry.EntryConstants.EntrySeparator}, StringSplitOptions.RemoveEmptyEntries);
			
			// Get the status
			try {
				// Fewer than two entries means no metadata plus transaction, which is treated as
				// corrupt data.
				if(storeAndForwardEntries.Length < 2) {
					throw new Exception();
				}
				// The checking status is the second metadata field of the whole data string.
				checkingStatus = storeAndForwardData.Split(new string[]{StoreAndForwardDisplayEntry.EntryConstants.MetadataSeparator}, StringSplitOptions.RemoveEmptyEntries)[1];
			}
			catch(Exception) {
				throw new Exception(string.Format("Store and forward data is corrupt:{0}{0}{1}", 
					Environment.NewLine, 
					storeAndForwardData));
			}
			// An empty status is treated as an error, so all entries are shown.
			if(checkingStatus == string.Empty) {
				checkingStatus = "ERROR";
			}
			verifyCheckingStatus(checkingStatus, storeAndForwardData);
			
			// The first entry is the metadata, we no longer need it
			// Unchecked transactions follow the "-1" entry and are only shown when checking passed or failed
			storeAndForwardTransactions = new List<string>();
			// Starts at 1 to skip the metadata entry.
			for(int i = 1; i < storeAndForwardEntries.Length; i++) {
				// Unless checking ended in PASSED or an error, the list stops at the first entry
				// whose database field is "-1".
				if(checkingStatus != "PASSED" && checkingStatus != "Error" && checkingStatus != "ERROR"
					&& storeAndForwardEntries[i].Split(new string[]{StoreAndForwardDisplayEntry.EntryConstants.DatabaseSeparator}, StringSplitOptions.RemoveEmptyEntries)[0] == "-1") {
					break;
				}
				storeAndForwardTransactions.Add(storeAndForwardEntries[i]);
			}
			
			// Convert the entries
			storeAndForwardEntriesToDisplay = new List<StoreAndForwardDisplayEntry>();
			foreach(string transaction in storeAndForwardTransactions) {
				// Get the entry to display, empty segments are shown as "NONE"
				transactionForDisplay = transaction.Split(new string[]{StoreAndForwardDisplayEntry.EntryConstants.DatabaseSeparator}, StringSplitOptions.None);
				// Index 0 is kept as it is; only the displayed fields are replaced with NONE.
				for (int i = 1; i < transactionForDisplay.Length; ++i) {
					if (transactionForDisplay[i] == string.Empty) {
						transactionForDisplay[i] = "NONE";
					}
				}
				
				// Get the transaction status
				StoreAndForwardDisplayEntry.StoreAndForwardTransactionStatus transactionStatus = StoreAndForwardDisplayEntry.StoreAndForwardTransactionStatus.Undefined;
				// Fields 1 to 8 must exist; an entry with fewer segments throws an
				// IndexOutOfRangeException.
				switch(transactionForDisplay[1]) {
				case "LAST TRX.":
					transactionStatus = StoreAndForwardDisplayEntry.StoreAndForwardTransactionStatus.LastTransaction;
					break;
				case "CURRENT TRX.":
					transactionStatus = StoreAndForwardDisplayEntry.StoreAndForwardTransactionStatus.CurrentTransaction;
					break;
				}
				
				// Get the transaction response
				StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse transactionResponse = StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Undefined;
				switch(transactionForDisplay[2]) {
				case "Success":
					transactionResponse = StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Success;
					break;
				case "Error":
					transactionResponse = StoreAndForwardDisplayEntry.StoreAndForwardTransactionResponse.Failed;
					break;
				}
				
				// Get the transaction type
				StoreAndForwardDisplayEntry.StoreAndForwardTransactionType transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Undefined;
				switch(transactionForDisplay[5]) {
				case "PAYMENT":
					transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Payment;
					break;
				case "SALE":
					transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Sale;
					break;
				case "RESET":
					transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Reset;
					break;
				case "PRINT":
					transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Print;
					break;
				case "GENERAL":
					transactionType = StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.General;
					break;
				}
				
				// Get the transaction amount
				string transactionAmount;
				if(transactionType == StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Payment 
					|| transactionType == StoreAndForwardDisplayEntry.StoreAndForwardTransactionType.Sale) {
					// Only payments and sales carry an amount; other types show zero.
					transactionAmount = transactionForDisplay[6];
				}
				else {
					transactionAmount = "$0.00";
				}
				
				// The tender id is empty when the entry names none
				Guid tenderId;
				Guid.TryParse(transactionForDisplay[7], out tenderId);
				
				// Add the entry to the list
				storeAndForwardEntriesToDisplay.Add(new StoreAndForwardDisplayEntry() {
					TenderId = tenderId,
					Type = transactionForDisplay[5],
					Status = transactionForDisplay[2],
					AccountLastFour = transactionForDisplay[8],
					TransactionStatus = transactionStatus,
					TransactionResponse = transactionResponse,
					TransactionId = transactionForDisplay[3],
					OrderIdOrNone = transactionForDisplay[4],
					TransactionType = transactionType,
					Amount = transactionAmount
				});
			}
			return storeAndForwardEntriesToDisplay.ToArray();
		}
		
		void verifyCheckingStatus(string checkingStatus, string storeAndForwardData) {
			// The entries can not be shown while they are being checked
			if(checkingStatus == "BUSY") {
				throw new Exception(string.Format("Store and forward entries are being checked:{0}{0}{1}", 
					Environment.NewLine, 
					storeAndForwardData));
			}
		}
	}
}
