using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using CyraVel.DataAccess;

using RmsEntities = CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Models
{
	/// <summary> An object representation of the CustomButtons table. Keeps track of the Buttons [No description found] </summary>
	public class CustomButtonsEntity : CyraVel.DataAccess.EntityBase<CustomButtonsEntity>
	{
		#region Methods (7) 

		// Public Methods (5) 
		
		public CustomButtonsEntity()
		{
		}

		public CustomButtonsEntity(IDataRecord record) : base(record)
		{
		}

		/// <summary> Fill this entity from the db record </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillFromRecord(IDataRecord record)
		{
			try
			{
				Id = Field<int>(record, CustomButtonsFieldNames.Id);
				Number = Field<int>(record, CustomButtonsFieldNames.Number);
				Caption = Field<string>(record, CustomButtonsFieldNames.Caption);
				Command = Field<string>(record, CustomButtonsFieldNames.Command);
				Description = Field<string>(record, CustomButtonsFieldNames.Description);
				Picture = Field<byte[]>(record, CustomButtonsFieldNames.Picture);
				Style = Field<int>(record, CustomButtonsFieldNames.Style);
			}catch(Exception e){
				// Exceptions are only printed to the console and never rethrown.
				Console.WriteLine(e.ToString());
			}

		}
		
		/// <summary> Save this entity to the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void FillRecord(Dictionary<String, Object> record)
		{
			// Number and Id are not written here; only the display columns and Style go into the
			// record.
			try
			{
				if(Caption == null)record["Caption"] = null;
				else record["Caption"] = Caption;

				if(Command == null)record[CustomButtonsFieldNames.Command] = null;
				else record[CustomButtonsFieldNames.Command] = Command;

				if(Description == null)record["Description"] = null;
				else record["Description"] = Description;

				if(Picture == null)record["Picture"] = null;
				else record["Picture"] = Picture;

				// Style is an int and is never null, so this branch always stores the boxed int.
				if(Style == null)record["Style"] = null;
				else record["Style"] = Style;
			}catch(Exception e){
				Console.WriteLine(e.ToString());
			}

		}
		
		/// <summary> Custom entity save method allows for fields not in the dictionary to be saved </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Save()
		{
			// The connection is disposed when the block ends, so SaveStyle must run inside it.
			using(SqlConnection connection = CreateConnection())
			{
				//execute the save procedure if it defined
				if(ProcedureNames.ContainsKey(DataAccessMethod.Save))
				{
					// When a save procedure is registered, the method returns here, so SaveStyle
					// is skipped on this path.
					ExecuteSave(connection);
					return;
				}
				
				// An entity that has not been stored yet has Id 0 and is inserted.
				if(Id==0)
				{
					PerformInsert(connection);
				}
				else
				{
					PerformUpdate(connection);
				}
				
				// Style is written in its own UPDATE after the insert or update, keyed on Id, so
				// it depends on Id already matching a stored row.
				SaveStyle(connection);
			}
		}
		
		/// <summary> Save the Style to the db </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveStyle(SqlConnection connection)
		{
			using(SqlCommand cmd = new SqlCommand() { Connection = connection })
			{
				// With no row whose Id matches, this UPDATE changes nothing and raises no error.
				string query =
					"UPDATE CustomButtons SET " +
					"Style = " + 
					"@Style" + 
					" WHERE Id = @Id";
				cmd.CommandText = query;
				
				//Set parameter values
				cmd.Parameters.Add(CreateParameter("Style", SqlDbType.Int, Style));
				cmd.Parameters.Add(CreateParameter("Id", SqlDbType.Int, Id));
				
				
				cmd.ExecuteNonQuery();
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
		
		
		/// <summary> Gets and sets the Number property </summary>
		public int Number 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Number"))
				{
					if(RecordData["Number"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["Number"];
					}
				}
				else
				{
					// A missing Number and a NULL Number both read as 0.
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Number"] = value; }
		}
		
		
		/// <summary> Gets and sets the Caption property </summary>
		public string Caption 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Caption"))
				{
					if(RecordData["Caption"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Caption"];
					}
				}
				else
				{
					return default(string);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Caption"] = value; }
		}
		
		
		/// <summary> Gets and sets the Command property </summary>
		public string Command 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Command"))
				{
					if(RecordData["Command"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Command"];
					}
				}
				else
				{
					return default(string);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Command"] = value; }
		}
		
		
		/// <summary> Gets and sets the Description property </summary>
		public string Description 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Description"))
				{
					if(RecordData["Description"] == DBNull.Value)
					{
						return default(string);
					}
					else
					{
						return (string)RecordData["Description"];
					}
				}
				else
				{
					return default(string);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Description"] = value; }
		}
		
		
		/// <summary> Gets and sets the Picture property </summary>
		public byte[] Picture 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Picture"))
				{
					if(RecordData["Picture"] == DBNull.Value)
					{
						return default(byte[]);
					}
					else
					{
						// The array in RecordData is returned as is, so changes the caller makes
						// to it show up in the entity.
						return (byte[])RecordData["Picture"];
					}
				}
				else
				{
					return default(byte[]);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Picture"] = value; }
		}
		
		
		/// <summary> Gets and sets the Style property </summary>
		public int Style 
		{ 
			[MethodImpl(MethodImplOptions.NoInlining)]
            get { 
				if(RecordData.ContainsKey("Style"))
				{
					if(RecordData["Style"] == DBNull.Value)
					{
						return default(int);
					}
					else
					{
						return (int)RecordData["Style"];
					}
				}
				else
				{
					return 0;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
            set { RecordData["Style"] = value; }
		}
		#endregion Properties 
	}
}
