using System;
using System.IO;
using CyraVel.Configuration;
using CyraVel.DataAccess;
using CyraVel.DataAccess.Common;
using Xunit;

namespace CyraVel.Tests
{
    /// <summary>
    /// The store database tests share static state (the connection string and the plug-in's
    /// configuration), so they run on their own, after the other collections.
    /// </summary>
    [CollectionDefinition("Store database", DisableParallelization = true)]
    public class StoreDatabaseCollection
    {
    }

    /// <summary>
    /// Each test runs on a new stand-in store database made from the two table scripts.
    /// </summary>
    public abstract class FreshStoreDatabase : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "cyravel-" + Guid.NewGuid().ToString("N"));

        protected FreshStoreDatabase()
        {
            Directory.CreateDirectory(folder);
            Config.ConnectionString = $"Data Source={folder};Initial Catalog=Store.db";
            CyraVelConfiguration.XpressLinkTerminalID = "T1";
            // The table scripts, as the example host finds them beside itself.
            foreach (var script in new[] { "Store.sql", "CyraVel.sql" })
            {
                Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", script)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        protected static void Execute(string sql, object parameters = null)
        {
            using (var connection = Repository.OpenConnection())
            {
                Repository.Execute(connection, sql, parameters);
            }
        }
    }
}
