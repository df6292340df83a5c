/*
 * Reads and writes rows of the CustomButtons table through the shared Repository helper: a lookup
 * by command, an insert and a caption update, and the blank entity the base class asks for. The
 * insert and the update take their SQL text from the project resources, bind their values from
 * anonymous objects, and each gets a connection from CreateConnection that is disposed when its
 * using block ends.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.Properties;

namespace CyraVel.Data.RMS.Repositories
{
	public class CustomButtonsRepository : RepositoryBase<CustomButtonsEntity>, ICustomButtonsRepository
	{
		public CustomButtonsRepository() : base(DatabaseTable.CustomButtons)
		{
		}

		/// <summary>
		/// Returns the first row whose command, lowered in SQL, equals the argument, or null when
		/// none does; the argument itself is not lowered, so a caller looking up a command passes
		/// it in lower case.
		/// </summary>
		public CustomButtonsEntity ByCommand(string buttonCommand)
		{
			var parameters = new { buttonCommand };

			var sql = 
			@"SELECT *
			FROM CustomButtons
			WHERE lower(ButtonCommand) = @buttonCommand";

			dynamic customButtonData = Repository.Query(sql, parameters).FirstOrDefault();

			if (customButtonData != null)
				return new CustomButtonsEntity(customButtonData);
			else
				return null;
		}

		/// <summary>
		/// Adds a button with the given caption, command and description.
		/// </summary>
		public void CreateNewCustomButton(CustomButtonsByPassCriteria customButton)
		{
			using (var connection = CreateConnection())
			{
				Repository.Execute(connection, Resources.InsertCustomButtonRecordSqlCommand, new { customButton.Caption, customButton.Command, customButton.Description });
			}
		}

		/// <summary>
		/// Gives the button with the command a new caption, stamped with the modification time.
		/// </summary>
		public void UpdateCustomButtonCaption(string command, string caption, DateTime modificationDateTime)
		{
			using (var connection = CreateConnection())
			{
				Repository.Execute(connection, Resources.UpdateCustomButtonCaptionFormattedSqlCommand, new { Command = command, Caption = caption, LastUpdated = modificationDateTime });
			}
		}

		/// <summary>
		/// Builds the starting entity: the WHERE 1 = 0 query can match no row and is passed to
		/// QuerySingle together with the default values, which are a fresh id, order and status 0,
		/// colours 0 and an empty command.
		/// </summary>
		protected override CustomButtonsEntity CreateNew()
		{
            dynamic parameters = new
            {
                customButtonsId         = Guid.NewGuid(),
                displayOrder            = 0,
                status                  = 0,
                buttonDescription       = "Custom Buttons",
                buttonCommand           = "",
                backColor               = 0,
                textColor               = 0,
            };

			var sql = 
			@"SELECT *																																																	
			FROM CustomButtons																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new CustomButtonsEntity(newData);
		}
	}
}
