/*
 * Reads and maintains the Tender table: all tenders or only the card ones in display order,
 * lookups and duplicate checks on code, description and display order, and a renumbering that
 * frees a display order. The code and description queries share two private helpers that splice
 * the column name into the SQL and bind only the value.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Repositories
{
    public class TenderRepository : RepositoryBase<TenderEntity>, ITenderRepository
    {
        public TenderRepository() : base(DatabaseTable.Tender)
        {
        }

        /// <summary>
        /// Overrides the base listing to sort by DisplayOrder; the empty parameter object binds
        /// nothing.
        /// </summary>
        public override IEnumerable<TenderEntity> All()
        {
            var parameters = new { };

            string sql =
            @"SELECT *
            FROM Tender
            order by DisplayOrder";

            return Repository.Query(sql, parameters).Select(x => new TenderEntity(x));
        }

        /// <summary>
        /// The card tenders (credit/debit, credit only and debit), in display order.
        /// </summary>
        public IEnumerable<TenderEntity> GetCardEntities()
        {
            var parameters = new { credit = (int)TenderType.Credit, creditOnly = (int)TenderType.CreditOnly, debit = (int)TenderType.Debit };

            string sql =
            @"SELECT *
            FROM Tender
            WHERE AdditionalDetailType IN (@credit, @creditOnly, @debit)
            order by DisplayOrder";

            return Repository.Query(sql, parameters).Select(x => new TenderEntity(x));
        }

        /// <summary>
        /// First tender whose code equals the argument, or null; ByDescription does the same on
        /// Description.
        /// </summary>
        public TenderEntity ByCode(string code)
        {
            return WhereFieldEqualsValue("Code", code);
        }

        public TenderEntity ByDescription(string description)
        {
            return WhereFieldEqualsValue("Description", description);
        }

        /// <summary>
        /// True when a tender other than excludeId already has this code, so a tender being edited
        /// does not clash with its own value; passing an id no tender has checks every row.
        /// </summary>
        public bool CodeAlreadyExists(int excludeId, string code)
        {
            return FieldValueAlreadyExists(excludeId, "Code", code);
        }

        public bool DescriptionAlreadyExists(int excludeId, string description)
        {
            return FieldValueAlreadyExists(excludeId, "Description", description);
        }

        /// <summary>
        /// The same exclusion test on DisplayOrder, written with its own SQL.
        /// </summary>
        public bool DisplayOrderAlreadyExists(int excludeId, int displayOrder)
        {
            var parameters = new { excludeId, displayOrder };

            var sql = 
            @"SELECT *																																																	
            FROM Tender																												
            WHERE tenderId != @excludeId and
                  DisplayOrder = @displayOrder";

            return Repository.Query(sql, parameters).FirstOrDefault() != null;        
        }

        /// <summary>
        /// Renumbers every tender at or above displayOrder consecutively from displayOrder + 1, all
        /// on one connection, so no tender is left at displayOrder and any gaps above it close up.
        /// </summary>
        public void CreateSpotForUpdatedDisplayOrder(int displayOrder)
        {
           using(var connection = Repository.OpenConnection())
           {
               var parameters = new { displayOrder };

               var sqlSelectTendersToNudge =
               @"SELECT *
               FROM Tender
               WHERE DisplayOrder >= @displayOrder
               order by DisplayOrder";

               var sqlNudgeDisplayOrder =
               @"UPDATE Tender
               SET DisplayOrder = @newDisplayOrder
               WHERE TenderId = @tenderId";

               dynamic tendersToNudge = Repository.Query(connection, sqlSelectTendersToNudge, parameters);

               if(tendersToNudge != null)
               {
                   // Tenders are renumbered from displayOrder + 1 in display order; orders 3, 4
                   // and 7 become 4, 5 and 6 when displayOrder is 3.
                   int nudgeCount = 0;

                   // Rows arrive sorted by DisplayOrder, so each tender keeps its place relative
                   // to the others; without that order, tenders could swap positions.
                   foreach (var tender in tendersToNudge)
                   {
                       var nudgeParameters = 
                       new 
                       {
                           newDisplayOrder = displayOrder + 1 + nudgeCount, 
                           tenderId = (int)tender["tenderId"]
                       };

                       Repository.Execute(connection, sqlNudgeDisplayOrder, nudgeParameters);

                       nudgeCount ++;
                   }
               }
           }
        }

		protected override TenderEntity CreateNew()
		{
            // Starting values: null descriptions, code and class, with visible, display order and
            // the cash drawer trigger all 0.
            dynamic parameters = new
            {
                localDescription        = default(string),
                networkDescription      = default(string),
                code                    = default(string),
				visible                 = default(int),	// this should be INT, not bool.
                displayOrder            = default(int),
				triggersCashDrawer      = default(int),	// this should be INT, not bool.
                tenderClass             = default(string),
            };

			var sql = 
			@"SELECT *																																																	
			FROM Tender																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new TenderEntity(newData);
		}

        /// <summary>
        /// fieldName is concatenated into the SQL text and only value is a parameter, so callers
        /// pass a Tender column name, as ByCode and ByDescription do with "Code" and "Description".
        /// </summary>
        private TenderEntity WhereFieldEqualsValue(string fieldName, string value)
        {
            var parameters = new { value };

            var sql =
            @"SELECT *
            FROM Tender
            WHERE " + fieldName + @" = @value";

            dynamic data = Repository.Query(sql, parameters).FirstOrDefault();

            if (data != null)
                return new TenderEntity(data);
            else
                return null;
        }

        /// <summary>
        /// Splices the column name the same way as WhereFieldEqualsValue; true as soon as one row
        /// other than excludeId has the value.
        /// </summary>
        private bool FieldValueAlreadyExists(int excludeId, string fieldName, object value)
        {
            var parameters = new { excludeId, value };

            var sql =
            @"SELECT *
            FROM Tender
            WHERE tenderId != @excludeId and
                  " + fieldName + @" = @value";

            return Repository.Query(sql, parameters).FirstOrDefault() != null;
        }
    }
}
