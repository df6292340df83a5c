// Part of the example POS host: the store the POS keeps, made in one folder: its SQL Server
// stand-in database from the two table scripts, the plug-in's settings, its devices, and its open
// batch.
using System;
using System.IO;
using System.Linq;
using CyraVel.Activities.Configuration;
using CyraVel.Activities.Support.DTO.Configuration;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Repositories;
using CyraVel.DataAccess;
using CyraVel.DataAccess.Common;
using LORDENIX.Payments.Configuration;
using Microsoft.PointOfService;

namespace PosHost
{
    public static class Store
    {
        public const string LineDisplayName = "Line Display";

        /// <summary>
        /// Makes the folder's store database when there is none, saves the database and plug-in
        /// settings and the addresses of the plug-in's services (from the folder's settings.txt),
        /// and installs the printer and line display.
        /// </summary>
        public static void Prepare(string folder)
        {
            Directory.CreateDirectory(folder);
            Config.ConnectionString = $"Data Source={folder};Initial Catalog=Store.db";
            var newStore = !File.Exists(Path.Combine(folder, "Store.db"));
            if (newStore)
            {
                using (var connection = Repository.OpenConnection())
                {
                    foreach (var script in new[] { "Store.sql", "CyraVel.sql" })
                    {
                        Repository.Execute(connection, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", script)), null);
                    }
                }
            }

            RMSDatabase.createDatabase(new DatabaseSettingsNeededEventArgs
            {
                TypeNeeded = RMSDatabase.RMSDatabaseType.Store,
                Server = folder,
                Database = "Store.db",
                User = "",
                Password = "",
                Entered = true
            });
            RMSDatabase.Reload();

            CyraVelConfiguration.SignatureFolder = Path.Combine(folder, "Signatures");
            CyraVelConfiguration.OfflineDatabasePath = Path.Combine(folder, "Offline.db");
            CyraVelConfiguration.EdgeLinkPcPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EdgeLinkPC.exe");
            CyraVelConfiguration.Tenders.Clear();
            foreach (var line in File.ReadAllLines(Path.Combine(folder, "settings.txt")).Where(line => line.Contains("=") && !line.StartsWith("#")))
            {
                var name = line.Substring(0, line.IndexOf('=')).Trim();
                var value = line.Substring(line.IndexOf('=') + 1).Trim();
                if (name == "Service")
                {
                    var service = value.Split(';').Select(part => part.Trim()).ToArray();
                    SetService(service[0], service[1]);
                    continue;
                }
                if (name == "Tender")
                {
                    var parts = value.Split(';').Select(part => part.Trim()).ToArray();
                    CyraVelConfiguration.Tenders.AddLast(new Tender { Name = parts[0], Block = bool.Parse(parts[1]), CardGroup = parts[2], Type = (TenderType)Enum.Parse(typeof(TenderType), parts[3]), PaymentType = parts.Length > 4 ? (PaymentType)Enum.Parse(typeof(PaymentType), parts[4]) : PaymentType.Unknown });
                    continue;
                }
                var property = typeof(CyraVelConfiguration).GetProperty(name);
                property.SetValue(null, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, value) : Convert.ChangeType(value, property.PropertyType));
            }
            CyraVelConfiguration.SaveConfiguration();
            if (newStore)
            {
                OpenBatch();
            }

            PosExplorer.OutputFolder = folder;
            PosExplorer.Devices.Clear();
            PosExplorer.Devices.Add(new DeviceInfo(DeviceType.PosPrinter, CyraVelConfiguration.OposPrinterName));
            PosExplorer.Devices.Add(new DeviceInfo(DeviceType.LineDisplay, LineDisplayName));
        }

        /// <summary>
        /// Names the address of one of the services the plug-in calls, in its CyraVelServices row.
        /// </summary>
        public static void SetService(string name, string address)
        {
            using (var connection = Repository.OpenConnection())
            {
                Repository.Execute(connection, "DELETE FROM CyraVelServices WHERE Name = @name", new { name });
                Repository.Execute(connection, "INSERT INTO CyraVelServices (Name, Value) VALUES (@name, @address)", new { name, address });
            }
        }

        /// <summary>
        /// The store's tenders (the configured ones) and its tip item, and the open batch 1 of
        /// register 1 with its totals per tender and today's sales of the cashier (0) and the
        /// register, all at nothing yet.
        /// </summary>
        private static void OpenBatch()
        {
            new CreateTipItemActivity { ItemRepository = new ItemRepository() }.Execute();
            using (var connection = Repository.OpenConnection())
            {
                foreach (var tender in CyraVelConfiguration.Tenders)
                {
                    Repository.Execute(connection, "INSERT INTO Tender (Description, AdditionalDetailType, Method) VALUES (@name, @type, 'LC')", new { name = tender.Name, type = (int)tender.Type });
                }
                Repository.Execute(connection, "INSERT INTO Batch (BatchNumber, RegisterID) VALUES (1, 1)", null);
                Repository.Execute(connection, "INSERT INTO TenderTotals (BatchNumber, TenderID) SELECT 1, TenderId FROM Tender", null);
                Repository.Execute(connection, "INSERT INTO DailySales (Date, Type, TypeID) VALUES (@today, 2, 0), (@today, 3, 1)", new { today = DateTime.Today });
            }
        }
    }
}
