/*
 * Stores settings in CyraVelConfiguration rows, one per configuration type, and keeps the next
 * gift order id as the text value of the BaseFenrodexOrderId row. GetNextOrderId and
 * UpdateNextOrderId both go through ByType, so they read and write the same row, and the update
 * builds a new row when none exists yet. CreateNew gives the starting values of a row of type
 * None.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.Enums;
using CyraVelData = CyraVel.Data;

namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// Repository for CyraVelConfiguration rows, each keyed by a configuration type.
    /// </summary>
    public class CyraVelConfigurationRepository : RepositoryBase<CyraVelConfigurationEntity>, ICyraVelConfigurationRepository
    {
        public CyraVelConfigurationRepository() : base(DatabaseTable.CyraVelConfiguration)
        {
        }

        /// <summary>
        /// Looks a row up by the numeric value of the enum; if several rows share a type the first
        /// one returned is used, and null comes back when there is none.
        /// </summary>
        public CyraVelConfigurationEntity ByType(CyraVelConfigurationType cyraVelConfigurationType)
        {
            var parameters = new { cyraVelConfigurationType = (int)cyraVelConfigurationType };

            var sql = 
            @"SELECT *
            FROM CyraVelConfiguration
            WHERE (CyraVelConfigurationType = @cyraVelConfigurationType)";

            dynamic cyraVelConfigurationData = Repository.Query(sql, parameters).FirstOrDefault();

            if (cyraVelConfigurationData != null)
                return new CyraVelConfigurationEntity(cyraVelConfigurationData);
            else
                return null;
        }

        /// <summary>
        /// The next gift order id, kept as the value of the BaseFenrodexOrderId row; 1 while there
        /// is no such row.
        /// </summary>
        public long GetNextOrderId()
        {
            var row = ByType(CyraVelConfigurationType.BaseFenrodexOrderId);
            // Parsed with the invariant culture to match how UpdateNextOrderId writes it; a stored
            // "42" gives 42, while text that is not a whole number, or that exceeds the long
            // range, makes long.Parse throw.
            return row == null ? 1 : long.Parse(row.Value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps the next gift order id in the BaseFenrodexOrderId row, which is made when missing.
        /// </summary>
        public void UpdateNextOrderId(long nextOrderId)
        {
            // With no existing row, a fresh entity is named after the enum member
            // ("BaseFenrodexOrderId") and given the same type, so a later ByType finds it once it
            // is saved.
            var row = ByType(CyraVelConfigurationType.BaseFenrodexOrderId)
                ?? new CyraVelConfigurationEntity { Name = CyraVelConfigurationType.BaseFenrodexOrderId.ToString(), Type = CyraVelConfigurationType.BaseFenrodexOrderId };
            row.Value = nextOrderId.ToString(CultureInfo.InvariantCulture);
            row.Save();
        }

		protected override CyraVelConfigurationEntity CreateNew()
		{
			// Starting values for a new row: type None, both postback message rates at 30,
			// verificonline and availableforreconciliation true, individual pickup transmission,
			// an empty subscription group and the default card processor.
			dynamic parameters = new 
			{
				cyravelconfigurationid 			  = Guid.NewGuid(),
				cyravelconfigurationtype 		  = (int)CyraVelConfigurationType.None,
				postbackoption 					      = 0,
				postbackmessagecountperminute 		  = 30,
				pickuptransmissionstatus 			  = 0,
				postbackmessagecountperbatchinterval  = 30,
				verificonline 						  = true,
				postbackcountperinterval 			  = 0,
                availableforreconciliation            = true,
                pickuptransmissionoption              = (int)PickupTransmissionOption.Individual,
                bypassemvwhenfallback                 = (int)ByPassEmvFallBack.BypassEmv,
                subscriptiongroup                     = string.Empty,
                ccprocessor                           = (int)CyraVelData.Enums.CCProcessor.Default,
                printaftervoiddialog                  = false,
			};

			var sql = 
			@"SELECT *																																																	
			FROM CyraVelConfiguration																												
			WHERE 1 = 0";

			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new CyraVelConfigurationEntity(newData);
		}
    }
}
