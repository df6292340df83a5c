using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the TipsPayments table. Keeps track of each Tip and its associated CyraVel payment information [No description found] </summary>
	public class TipsPaymentsEntity : CyraVel.DataAccess.EntityBase<TipsPaymentsEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public TipsPaymentsEntity()
		{
		}

		public TipsPaymentsEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			try
			{
				Id = Field<int>(record, TipsPaymentsFieldNames.Id);
				TransactionEntryId = Field<int>(record, TipsPaymentsFieldNames.TransactionEntryId);
				TransactionNumber = Field<int>(record, TipsPaymentsFieldNames.TransactionNumber);
				RmsTenderEntryId = Field<Guid>(record, TipsPaymentsFieldNames.RmsTenderEntryId);
				TipAmount = Field<decimal>(record, TipsPaymentsFieldNames.TipAmount);
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		
		/// <summary> Save this entity to the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillRecord(Dictionary<String, Object> record)
		{
			try
			{
				// The ids are never null, so each unset value is saved as 0.
				record["TransactionEntryId"] = TransactionEntryId;

				record["TransactionNumber"] = TransactionNumber;

				// An unset RmsTenderEntryId is saved as Guid.Empty, not NULL.
				record["RmsTenderEntryId"] = RmsTenderEntryId;

				record["TipAmount"] = TipAmount;
			}catch(Exception e){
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
		
		
		/// <summary> Gets and sets the TransactionEntryId property </summary>
		public int TransactionEntryId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("TransactionEntryId"))
				{
					if(RecordData["TransactionEntryId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["TransactionEntryId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["TransactionEntryId"] = value; }
		}
		
		
		/// <summary> Gets and sets the TransactionNumber property </summary>
		public int TransactionNumber 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("TransactionNumber"))
				{
					if(RecordData["TransactionNumber"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["TransactionNumber"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["TransactionNumber"] = value; }
		}
		
		
		/// <summary> Gets and sets the RmsTenderEntryId property </summary>
		public Guid RmsTenderEntryId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("RmsTenderEntryId"))
				{
					if(RecordData["RmsTenderEntryId"] == DBNull.Value)
					{
						return default(Guid);
					}
					else
					{
						// The stored object must be a boxed Guid, or the unboxing throws.
						return (Guid)RecordData["RmsTenderEntryId"];
					}
				}
				else
				{
					return default(Guid);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["RmsTenderEntryId"] = value; }
		}
		
		
		/// <summary> Gets and sets the TipAmount property, the tip recorded for the payment </summary>
		public decimal TipAmount 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("TipAmount") && RecordData["TipAmount"] != DBNull.Value)
				{
					return (decimal)RecordData["TipAmount"];
				}
				return default(decimal);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["TipAmount"] = value; }
		}
		#endregion Properties 
	}
}
