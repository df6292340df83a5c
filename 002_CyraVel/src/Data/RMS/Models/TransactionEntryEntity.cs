/*
 * Maps one TransactionEntry row onto an entity whose properties all live in the RecordData
 * dictionary. FillFromRecord reads each column with Field<T> and stores it through the setters,
 * and the getters unbox it again. FillRecord copies every column except Id into the outgoing
 * dictionary for a save. Each getter returns the type's zero when its key is missing or holds
 * DBNull, so a newly built entity reads as Id 0 with zero prices and quantity and a null Comment.
 * The getters unbox to exactly int, decimal, short, float or string, so stored values must have
 * those exact types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the TransactionEntry table. Keeps track of "TransactionData" or rungs and tips [No description found] </summary>
	public class TransactionEntryEntity : CyraVel.DataAccess.EntityBase<TransactionEntryEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public TransactionEntryEntity()
		{
		}

		public TransactionEntryEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			// Any Field call that throws ends the whole block: the error is printed, not rethrown,
			// and the columns after it keep their previous or default values. For example, if the
			// Price read fails, PriceSource through Comment stay unset.
			try
			{
				Id = Field<int>(record, TransactionEntryFieldNames.Id);
				TransactionNumber = Field<int>(record, TransactionEntryFieldNames.TransactionNumber);
				StoreId = Field<int>(record, TransactionEntryFieldNames.StoreId);
				FullPrice = Field<decimal>(record, TransactionEntryFieldNames.FullPrice);
				ItemId = Field<int>(record, TransactionEntryFieldNames.ItemId);
				Price = Field<decimal>(record, TransactionEntryFieldNames.Price);
				// PriceSource is read as short and Quantity as float, and the setters box them as
				// those types. The getters depend on this, because unboxing a boxed int to short,
				// or a boxed double to float, throws InvalidCastException.
				PriceSource = Field<short>(record, TransactionEntryFieldNames.PriceSource);
				Quantity = Field<float>(record, TransactionEntryFieldNames.Quantity);
				SalesRepId = Field<int>(record, TransactionEntryFieldNames.SalesRepId);
				Comment = Field<string>(record, TransactionEntryFieldNames.Comment);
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
				// Id is left out. The eight value-type properties are copied without a check, so
				// an unset one is written as its zero and not left out.
				record["TransactionNumber"] = TransactionNumber;

				record["StoreId"] = StoreId;

				record["FullPrice"] = FullPrice;

				record["ItemId"] = ItemId;

				record["Price"] = Price;

				// PriceSource and Quantity go in boxed as short and float, not widened to int or
				// double.
				record["PriceSource"] = PriceSource;

				record["Quantity"] = Quantity;

				record["SalesRepId"] = SalesRepId;

				// Both branches store the same value, so a null Comment becomes a null entry, not
				// DBNull.Value.
				if(Comment == null)record["Comment"] = null;
				else record["Comment"] = Comment;
			}catch(Exception e){
				// On a failure the dictionary keeps only the entries written before the line that
				// threw, and the caller gets no exception.
				Console.WriteLine(e.ToString());
			}

		}
		#endregion Methods 
		#region Properties (17) 
		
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
				// This is an unboxing cast, so only a boxed int is accepted. A long or decimal id
				// throws instead of being converted.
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
				// A missing key and DBNull both give 0, so reading Id cannot tell an unsaved
				// entity from a NULL column.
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
		
		
		/// <summary> Gets and sets the StoreId property </summary>
		public int StoreId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("StoreId"))
				{
					if(RecordData["StoreId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["StoreId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["StoreId"] = value; }
		}
		
		
		/// <summary> Gets and sets the FullPrice property </summary>
		public decimal FullPrice 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("FullPrice"))
				{
					if(RecordData["FullPrice"] == DBNull.Value)
					{
						return default(decimal);
					}
					else
					{
						return (decimal)RecordData["FullPrice"];
					}
				}
				else
				{
					// 0.00M has scale 2, unlike default(decimal) on the DBNull branch. Both equal
					// zero, but a missing FullPrice formats as "0.00" and a NULL one as "0".
					return 0.00M;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["FullPrice"] = value; }
		}
		
		
		/// <summary> Gets and sets the ItemId property </summary>
		public int ItemId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("ItemId"))
				{
					if(RecordData["ItemId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["ItemId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["ItemId"] = value; }
		}
		
		
		/// <summary> Gets and sets the Price property </summary>
		public decimal Price 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Price"))
				{
					if(RecordData["Price"] == DBNull.Value)
					{
						return default(decimal);
					}
					else
					{
						return (decimal)RecordData["Price"];
					}
				}
				else
				{
					// The same scale difference applies here: a missing Price formats as "0.00",
					// while a DBNull one formats as "0".
					return 0.00M;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Price"] = value; }
		}
		
		
		/// <summary> Gets and sets the PriceSource property </summary>
		public short PriceSource 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("PriceSource"))
				{
					if(RecordData["PriceSource"] == DBNull.Value)
					{
						return default(short);
					}
					else
					{
						// This needs a boxed short. The setter provides one for any value assigned
						// through PriceSource, but a boxed int put into RecordData would throw
						// here.
						return (short)RecordData["PriceSource"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["PriceSource"] = value; }
		}
		
		
		/// <summary> Gets and sets the Quantity property </summary>
		public float Quantity 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Quantity"))
				{
					if(RecordData["Quantity"] == DBNull.Value)
					{
						return default(float);
					}
					else
					{
						// This needs a boxed float. A double stored in RecordData fails this unbox
						// even when its value would fit.
						return (float)RecordData["Quantity"];
					}
				}
				else
				{
					// The int literal 0 converts implicitly to 0f.
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Quantity"] = value; }
		}
		
		
		/// <summary> Gets and sets the SalesRepId property </summary>
		public int SalesRepId 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("SalesRepId"))
				{
					if(RecordData["SalesRepId"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["SalesRepId"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["SalesRepId"] = value; }
		}
		
		
		/// <summary> Gets and sets the Comment property </summary>
		public string Comment 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Comment"))
				{
					if(RecordData["Comment"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Comment"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Comment"] = value; }
		}
		#endregion Properties 
	}
}
