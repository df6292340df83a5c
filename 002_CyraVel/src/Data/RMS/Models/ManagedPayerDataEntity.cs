/*
 * Maps one ManagedPayerData row onto an entity whose values all live in the RecordData dictionary.
 * FillFromRecord reads each column and stores it through the property setters, and the getters
 * read the same dictionary back. FillRecord copies the writable properties into the outgoing
 * dictionary for a save. AccountType has no setter: FillFromRecord derives it from FirstDigit
 * through PayerDataAccountTypeLabel and writes it straight into RecordData. A missing key or a
 * DBNull value reads as the type's default, so an entity built with the parameterless constructor
 * reports Id 0, null strings and default enum values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using CyraVel.Data.Enums;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the ManagedPayerData table. [No description found] </summary>
	public class ManagedPayerDataEntity : CyraVel.DataAccess.EntityBase<ManagedPayerDataEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public ManagedPayerDataEntity()
		{
		}

		public ManagedPayerDataEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			// A single try block covers every read. If any Field call throws, the exception is
			// only printed, and every assignment after it is skipped. Those properties keep their
			// earlier values, or their defaults on a fresh entity.
			try
			{
				Id = Field<int>(record, ManagedPayerDataFieldNames.Id);
				CustomerId = Field<int>(record, ManagedPayerDataFieldNames.CustomerId);
				PayerData = Field<string>(record, ManagedPayerDataFieldNames.PayerData);
				// The LastFour and Expiration columns are stored in RecordData under the property
				// names AccountLastFour and AccountExpiration, because the values go through the
				// setters and not under the column names.
				AccountLastFour = Field<string>(record, ManagedPayerDataFieldNames.LastFour);
				AccountExpiration = Field<string>(record, ManagedPayerDataFieldNames.Expiration);
				CardHolderName = Field<string>(record, ManagedPayerDataFieldNames.CardHolderName);
				FirstDigits = Field<string>(record, ManagedPayerDataFieldNames.FirstDigits);
				FirstDigit = Field<string>(record, ManagedPayerDataFieldNames.FirstDigit);
				PaymentProcessorType = Field<PaymentProcessorType>(record, ManagedPayerDataFieldNames.PaymentProcessorType);
				SecondaryId = Field<string>(record, ManagedPayerDataFieldNames.SecondaryId);
				SecondaryIdType = Field<int>(record, ManagedPayerDataFieldNames.SecondaryIdType);
				// AccountType is written only when FirstDigit is neither null nor empty. For a row
				// whose FirstDigit is NULL or "", no AccountType entry is written here.
				if(!string.IsNullOrEmpty(FirstDigit))
				{
					// This writes RecordData directly because AccountType has no setter. The
					// getter later unboxes whatever GetTypeFromFirstDigit returned as
					// PayerDataAccountType.
					RecordData["AccountType"] = PayerDataAccountTypeLabel.Instance.GetTypeFromFirstDigit(FirstDigit);
				}
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		
		/// <summary> Save this entity to the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillRecord(Dictionary<String, Object> record)
		{
			// Every column but the Id is written; AccountType is read from FirstDigit.
			try
			{
				// These values go in unchanged, so a null PayerData, FirstDigit or SecondaryId
				// becomes a null dictionary entry, not DBNull.Value.
				record[ManagedPayerDataFieldNames.CustomerId] = CustomerId;
				record[ManagedPayerDataFieldNames.PayerData] = PayerData;
				record[ManagedPayerDataFieldNames.FirstDigit] = FirstDigit;
				// The enum is stored as its int value, so the dictionary holds a number, not a
				// PaymentProcessorType.
				record[ManagedPayerDataFieldNames.PaymentProcessorType] = (int)PaymentProcessorType;
				record[ManagedPayerDataFieldNames.SecondaryId] = SecondaryId;
				record[ManagedPayerDataFieldNames.SecondaryIdType] = SecondaryIdType;

				// Both branches store the same value. The entry goes under the LastFour column
				// name, although the property keeps its value in RecordData under AccountLastFour.
				if(AccountLastFour == null)record[ManagedPayerDataFieldNames.LastFour] = null;
				else record[ManagedPayerDataFieldNames.LastFour] = AccountLastFour;

				if(AccountExpiration == null)record[ManagedPayerDataFieldNames.Expiration] = null;
				else record[ManagedPayerDataFieldNames.Expiration] = AccountExpiration;

				// CardHolderName and FirstDigits use literal keys, not ManagedPayerDataFieldNames
				// constants.
				if(CardHolderName == null)record["CardHolderName"] = null;
				else record["CardHolderName"] = CardHolderName;

				if(FirstDigits == null)record["FirstDigits"] = null;
				else record["FirstDigits"] = FirstDigits;
			}catch(Exception e){
				// A failure part-way through leaves the dictionary with only the entries written
				// before it. The exception is printed and not rethrown, so the caller never sees
				// it.
				Console.WriteLine(e.ToString());
			}

		}
		#endregion Methods 
		#region Properties (13) 
		
	    /// <summary> A way to get and set the records unique id generically </summary>
        public override object RecordId 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				return Id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
				// This is an unboxing cast, so the value must be a boxed int. A long or a string
				// throws InvalidCastException instead of being converted.
				Id = (int)value;
            }
        }
		
		/// <summary> A way to get the id field name generically </summary>
		public override string IdFieldName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Id";
			}
		}

		
		/// <summary> Gets and sets the Id property </summary>
		public int Id 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				// A missing key and a DBNull entry both give 0, so an Id of 0 cannot tell a new
				// entity from a row whose Id is NULL.
				if(RecordData.ContainsKey("Id"))
				{
					if(RecordData["Id"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["Id"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Id"] = value; }
		}
		
		
		/// <summary> Gets and sets the CustomerId property </summary>
		public int CustomerId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("CustomerId"))
				{
					if(RecordData["CustomerId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["CustomerId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["CustomerId"] = value; }
		}
		
		
		/// <summary> Gets and sets the PayerData property </summary>
		public string PayerData 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("PayerData"))
				{
					if(RecordData["PayerData"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["PayerData"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["PayerData"] = value; }
		}
		
		
		/// <summary> Gets and sets the AccountLastFour property </summary>
		public string AccountLastFour 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("AccountLastFour"))
				{
					if(RecordData["AccountLastFour"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["AccountLastFour"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["AccountLastFour"] = value; }
		}
		
		
		/// <summary> Gets and sets the AccountExpiration property </summary>
		public string AccountExpiration 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("AccountExpiration"))
				{
					if(RecordData["AccountExpiration"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["AccountExpiration"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["AccountExpiration"] = value; }
		}
		
		
		/// <summary> Gets and sets the CardHolderName property </summary>
		public string CardHolderName 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("CardHolderName"))
				{
					if(RecordData["CardHolderName"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["CardHolderName"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["CardHolderName"] = value; }
		}
		
		
		/// <summary> Gets and sets the FirstDigits property </summary>
		public string FirstDigits 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("FirstDigits"))
				{
					if(RecordData["FirstDigits"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["FirstDigits"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["FirstDigits"] = value; }
		}
		
		
		/// <summary> Gets and sets the FirstDigit property </summary>
		public string FirstDigit 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("FirstDigit"))
				{
					if(RecordData["FirstDigit"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["FirstDigit"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["FirstDigit"] = value; }
		}
		
		
		/// <summary> Gets and sets the PaymentProcessorType property </summary>
		public PaymentProcessorType PaymentProcessorType 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("PaymentProcessorType"))
				{
					if(RecordData["PaymentProcessorType"] == DBNull.Value)
					{
						return default(PaymentProcessorType);
					}
					else
					{
						// Unboxing to the enum accepts a boxed PaymentProcessorType or a boxed
						// value of its underlying type. The setter, which FillFromRecord also
						// uses, stores the enum itself.
						return (PaymentProcessorType)RecordData["PaymentProcessorType"];
					}
				}
				else
				{
					return default(PaymentProcessorType);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["PaymentProcessorType"] = value; }
		}
		
		
		/// <summary> Gets the AccountType property </summary>
		public PayerDataAccountType AccountType 
		{ 
			// This is read-only. Within this class only FillFromRecord adds an AccountType entry,
			// so on an entity built in code it stays default(PayerDataAccountType), and assigning
			// FirstDigit later does not change it.
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("AccountType"))
				{
					if(RecordData["AccountType"] == DBNull.Value)
					{
						return default(PayerDataAccountType);
					}
					else
					{
						return (PayerDataAccountType)RecordData["AccountType"];
					}
				}
				else
				{
					return default(PayerDataAccountType);
				}
			}
		}

		/// <summary> Gets and sets the SecondaryId property </summary>
		public string SecondaryId
		{
			// The as-cast turns DBNull.Value, or any other non-string entry, into null instead of
			// throwing. It takes the place of the two-step check the other getters use.
			get { return RecordData.ContainsKey("SecondaryId") ? RecordData["SecondaryId"] as string : null; }
			set { RecordData["SecondaryId"] = value; }
		}

		/// <summary> Gets and sets the SecondaryIdType property </summary>
		public int SecondaryIdType
		{
			// There is no DBNull branch, and the cast succeeds only for a boxed int. Values
			// assigned through the setter are always ints, but a DBNull.Value placed in RecordData
			// any other way would throw here.
			get { return RecordData.ContainsKey("SecondaryIdType") ? (int)RecordData["SecondaryIdType"] : 0; }
			set { RecordData["SecondaryIdType"] = value; }
		}
		#endregion Properties 
	}
}
