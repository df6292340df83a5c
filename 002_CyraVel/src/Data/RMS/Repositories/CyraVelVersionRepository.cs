/*
 * Builds the blank entity for the CyraVelVersion table, whose starting version, data dictionary
 * version, release date and build are all null. Before that it reads the table's column list from
 * the SQL Server catalog and, when exactly three columns are found, sets the data dictionary
 * version on the existing rows. An error in that step is caught, and the blank entity is still
 * built afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;
using NWT.SharedLibrary.Logging;

namespace CyraVel.Data.RMS.Repositories
{
    /// <summary>
    /// Repository for the single-purpose CyraVelVersion table.
    /// </summary>
    public class CyraVelVersionRepository : RepositoryBase<CyraVelVersionEntity>
    {
        public CyraVelVersionRepository() : base(DatabaseTable.CyraVelVersion)
        {
        }

		protected override CyraVelVersionEntity CreateNew()
		{
            dynamic parameters = new
            {
                version             = default(string),
                dataDictVersion     = default(string),
                releaseDate         = default(string),
                build               = default(string)
            };

            using (var connection = Repository.OpenConnection())
            {

                // Lists the CyraVelVersion column names in column order from the SQL Server
                // system catalogs.
                var sqlColumns =  
                @"SELECT c.name
                FROM syscolumns AS c INNER JOIN systypes AS t ON c.xtype = t.xtype 
                WHERE  c.id =  object_id('CyraVelVersion')
                AND    t.name <> 'sysname'
                ORDER BY isnull(colorder, 0)
                ";

                try
                {
                    var columnNames = Repository.Query(sqlColumns);

                    // With three columns, First looks for DataDictVersion: when it is absent,
                    // First throws and the catch handles it; when it is present, the UPDATE sets
                    // DataDictVersion to '1.0.1' on every row, since WHERE (1=1) holds for all of
                    // them.
                    if (columnNames.Count() == 3)
                    {
                        // This old pos.data routes have a version of cyravel that doesn't have the data dictionary field.
                        var columnList = columnNames as IList<dynamic>;
                        var dataDictVersionColumn = columnList.First(x => x.name == "DataDictVersion");
                        if (dataDictVersionColumn != null)
                        {
                            ((IList<dynamic>) Repository.Query(@"UPDATE CyraVelVersion SET DataDictVersion = '1.0.1' WHERE (1=1)")).Add(dataDictVersionColumn);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error goes to both logs, and the method then carries on to build the
                    // entity.
                    LogUtility.LogError(ex);
                    Logger.AddError("CyraVelVersionRepository::CreateNew CyraVelVersion INSERT1" + ex.ToString());
                }


                var sql =
                @"SELECT *																																																	
                FROM CyraVelVersion																												
                WHERE 1 = 0";

                dynamic newData = Repository.QuerySingle(sql, parameters);

                return new CyraVelVersionEntity(newData);
            }
		}
    }
}
