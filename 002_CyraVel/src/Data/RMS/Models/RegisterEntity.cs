using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the Register table. [No description found] </summary>
	public class RegisterEntity : CyraVel.DataAccess.EntityBase<RegisterEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public RegisterEntity()
		{
		}

		public RegisterEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			try
			{
				Id = Field<int>(record, RegisterFieldNames.Id);
				PrinterOneOptions = Field<int>(record, RegisterFieldNames.PrinterOneOptions);
				PrinterTwoOptions = Field<int>(record, RegisterFieldNames.PrinterTwoOptions);
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		
		/// <summary> Save this entity to the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillRecord(Dictionary<String, Object> record)
		{
			// Only the two printer option columns are written, so Id is never part of the record
			// built here.
			try
			{
				// The int getter is never null, so an absent value is saved as 0, not NULL.
				record[RegisterFieldNames.PrinterOneOptions] = PrinterOneOptions;

				record[RegisterFieldNames.PrinterTwoOptions] = PrinterTwoOptions;
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		#endregion Methods 
		#region Properties (9) 
		
	    /// <summary> A way to get and set the records unique id generically </summary>
        public override object RecordId 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
				// RecordId is the boxed int Id and is never null; an unsaved entity reports 0.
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
						// The stored object must be a boxed int, or the unboxing throws.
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
		
		
		/// <summary> Gets and sets the PrinterOneOptions property </summary>
		public int PrinterOneOptions 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("PrinterOneOptions"))
				{
					if(RecordData["PrinterOneOptions"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["PrinterOneOptions"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["PrinterOneOptions"] = value; }
		}
		
		
		/// <summary> Gets and sets the PrinterTwoOptions property </summary>
		public int PrinterTwoOptions 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("PrinterTwoOptions"))
				{
					if(RecordData["PrinterTwoOptions"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["PrinterTwoOptions"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["PrinterTwoOptions"] = value; }
		}
		#endregion Properties 
	}
}
