/*
 * Gives RegisterEntity its table and the blank entity it starts from, with the previous and
 * current batch numbers and the current batch status all zero.
 */
using System.Data.SqlClient;
using CyraVel.DataAccess;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Data.RMS.Repositories
{
    public class RegisterRepository : RepositoryBase<RegisterEntity>, IRegisterRepository
    {
        public RegisterRepository() : base(DatabaseTable.Register)
        {
        }

		protected override RegisterEntity CreateNew()
		{
            dynamic parameters = new
            {
                    previousBatchNumber             = default(int),
                    currentBatchNumber              = default(int),
                    currentBatchStatus              = default(int),
			};

			var sql = 
			@"SELECT *																																																	
			FROM Register																												
			WHERE 1 = 0";

			// The WHERE 1 = 0 query can match no row; only the parameter values are passed to
			// QuerySingle with it.
			dynamic newData = Repository.QuerySingle(sql, parameters);

			return new RegisterEntity(newData);
		}
    }
}
