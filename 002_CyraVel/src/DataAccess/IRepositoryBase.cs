/*
 * Declares what a repository offers for one EntityBase entity type: a count, fetching one or all,
 * existence checks, batch save and delete, and in-place updates by predicate. It can also run work
 * on a SqlConnection, and PrimaryTable names its table.
 */
using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace CyraVel.DataAccess
{
    public interface IRepositoryBase<TModel> where TModel : EntityBase<TModel>
    {
        int Count();
        TModel Get(TModel toGet);

        IEnumerable<TModel> All();
        bool Exists(TModel exists);
        void SaveMany(IEnumerable<TModel> allToSave);
        void DeleteMany(IEnumerable<TModel> allToDelete);
        void UpdateEntity(System.Func<TModel, bool> predicate, System.Action<TModel> update);
        void ConnectAndRun(System.Action<SqlConnection> action);
        TModel ConnectAndRun(System.Func<SqlConnection, TModel> func);

        DatabaseTable PrimaryTable { get; }
    }
}
