using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using CyraVel.Data.Enums;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the CyraVelConfiguration table. Table to store Secure+ Configuration values [No description found] </summary>
	public class CyraVelConfigurationEntity : CyraVel.DataAccess.EntityBase<CyraVelConfigurationEntity>
	{
		#region Methods (6) 

		// Public Methods (4) 
		
		public CyraVelConfigurationEntity()
		{
		}

		public CyraVelConfigurationEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			try
			{
				Id = Field<int>(record, CyraVelConfigurationFieldNames.Id);
				Name = Field<string>(record, CyraVelConfigurationFieldNames.Name);
				Type = Field<CyraVelConfigurationType>(record, CyraVelConfigurationFieldNames.Type);
				Value = Field<string>(record, CyraVelConfigurationFieldNames.Value);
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
				// Name and Value may be null and are stored as plain null; Type always has a
				// value.
				if(Name == null)record["Name"] = null;
				else record["Name"] = Name;

				// The enum is written as its int value, so an absent Type is stored as the member
				// with value 0.
				record[CyraVelConfigurationFieldNames.Type] = (int)Type;

				if(Value == null)record["Value"] = null;
				else record["Value"] = Value;
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		#endregion Methods 
		#region Properties (10) 
		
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
		
		
		/// <summary> Gets and sets the Name property </summary>
		public string Name 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Name"))
				{
					if(RecordData["Name"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Name"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Name"] = value; }
		}
		
		
		/// <summary> Gets and sets the Type property </summary>
		public CyraVelConfigurationType Type 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Type"))
				{
					if(RecordData["Type"] == DBNull.Value)
					{
						return default(CyraVelConfigurationType);
					}
					else
					{
						// The stored value must be a boxed CyraVelConfigurationType or a boxed
						// value of its underlying type, otherwise the cast throws.
						return (CyraVelConfigurationType)RecordData["Type"];
					}
				}
				else
				{
					// An absent Type and a NULL Type both give the member with value 0.
					return default(CyraVelConfigurationType);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Type"] = value; }
		}
		
		
		/// <summary> Gets and sets the Value property </summary>
		public string Value 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Value"))
				{
					if(RecordData["Value"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Value"];
					}
				}
				else
				{
					return null;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Value"] = value; }
		}
		#endregion Properties 
	}
}
