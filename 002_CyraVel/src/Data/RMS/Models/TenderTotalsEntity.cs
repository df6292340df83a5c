using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the TenderTotals table. Contains the total amounts for each tender type (cash, visa, etc) [No description found] </summary>
	public class TenderTotalsEntity : CyraVel.DataAccess.EntityBase<TenderTotalsEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public TenderTotalsEntity()
		{
		}

		public TenderTotalsEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			try
			{
				Id = Field<int>(record, TenderTotalsFieldNames.Id);
				BatchNumber = Field<int>(record, TenderTotalsFieldNames.BatchNumber);
				TenderId = Field<int>(record, TenderTotalsFieldNames.TenderId);
				Shift = Field<decimal>(record, TenderTotalsFieldNames.Shift);
				ShiftForeign = Field<decimal>(record, TenderTotalsFieldNames.ShiftForeign);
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
				// BatchNumber and TenderId default to 0 when unset, and that 0 is saved.
				record["BatchNumber"] = BatchNumber;

				record["TenderId"] = TenderId;

				// Shift is a decimal and never null, so this always stores the value, and an
				// absent amount is saved as 0.
				if(Shift == null)record["Shift"] = null;
				else record["Shift"] = Shift;

				if(ShiftForeign == null)record["ShiftForeign"] = null;
				else record["ShiftForeign"] = ShiftForeign;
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
		
		
		/// <summary> Gets and sets the BatchNumber property </summary>
		public int BatchNumber 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("BatchNumber"))
				{
					if(RecordData["BatchNumber"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["BatchNumber"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["BatchNumber"] = value; }
		}
		
		
		/// <summary> Gets and sets the TenderId property </summary>
		public int TenderId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("TenderId"))
				{
					if(RecordData["TenderId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["TenderId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["TenderId"] = value; }
		}
		
		
		/// <summary> Gets and sets the Shift property </summary>
		public decimal Shift 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Shift"))
				{
					if(RecordData["Shift"] == DBNull.Value)
					{
						return default(decimal);
					}
					else
					{
						// The stored object must be a boxed decimal; a double or an int throws on
						// unboxing.
						return (decimal)RecordData["Shift"];
					}
				}
				else
				{
					// An absent Shift and a NULL Shift both read as 0.00.
					return 0.00M;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Shift"] = value; }
		}
		
		
		/// <summary> Gets and sets the ShiftForeign property </summary>
		public decimal ShiftForeign 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("ShiftForeign"))
				{
					if(RecordData["ShiftForeign"] == DBNull.Value)
					{
						return default(decimal);
					}
					else
					{
						return (decimal)RecordData["ShiftForeign"];
					}
				}
				else
				{
					return 0.00M;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["ShiftForeign"] = value; }
		}
		#endregion Properties 
	}
}
