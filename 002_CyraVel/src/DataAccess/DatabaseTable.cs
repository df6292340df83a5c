/*
 * Defines a fixed set of named tables. Each pairs a Name with the SQL table name and with column
 * names collected by reflection from a FieldNames class of string constants. The constructor is
 * private, so the static fields are the only instances. ForEntity maps an entity type to its table
 * by matching the class name against Name plus "Entity" over the all array, so a new table must be
 * added both as a field and to that array. DatabaseField wraps a single column name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CyraVel.Data.RMS.Models;

namespace CyraVel.DataAccess
{
    /// <summary>
    /// Names the tables a repository can target, with their fields; None is the default value when
    /// no table is set.
    /// </summary>
    public sealed class DatabaseTable
    {
        /// <summary>
        /// A null fieldNames type gives an empty field list, so None has no table name and no
        /// columns.
        /// </summary>
        public static readonly DatabaseTable None = new DatabaseTable("None", "", null);
        public static readonly DatabaseTable Item = new DatabaseTable("Item", "Item", typeof(ItemFieldNames));
        public static readonly DatabaseTable Batch = new DatabaseTable("Batch", "Batch", typeof(BatchFieldNames));
        public static readonly DatabaseTable Tender = new DatabaseTable("Tender", "Tender", typeof(TenderFieldNames));
        public static readonly DatabaseTable Register = new DatabaseTable("Register", "Register", typeof(RegisterFieldNames));
        public static readonly DatabaseTable DailySales = new DatabaseTable("DailySales", "DailySales", typeof(DailySalesFieldNames));
        public static readonly DatabaseTable CyraVel = new DatabaseTable("CyraVel", "CyraVel", typeof(CyraVelFieldNames));
        public static readonly DatabaseTable TenderEntry = new DatabaseTable("TenderEntry", "TenderEntry", typeof(TenderEntryFieldNames));
        /// <summary>
        /// The table is named "Transactions", as the repository's SQL names it.
        /// </summary>
        public static readonly DatabaseTable Transaction = new DatabaseTable("Transaction", "Transactions", typeof(TransactionFieldNames));
        public static readonly DatabaseTable TenderTotals = new DatabaseTable("TenderTotals", "TenderTotals", typeof(TenderTotalsFieldNames));
        public static readonly DatabaseTable TipsPayments = new DatabaseTable("TipsPayments", "TipsPayments", typeof(TipsPaymentsFieldNames));
        public static readonly DatabaseTable Configuration = new DatabaseTable("Configuration", "Configuration", typeof(ConfigurationFieldNames));
        public static readonly DatabaseTable CustomButtons = new DatabaseTable("CustomButtons", "CustomButtons", typeof(CustomButtonsFieldNames));
        public static readonly DatabaseTable ManagedPayerData = new DatabaseTable("ManagedPayerData", "ManagedPayerData", typeof(ManagedPayerDataFieldNames));
        public static readonly DatabaseTable TransactionEntry = new DatabaseTable("TransactionEntry", "TransactionEntry", typeof(TransactionEntryFieldNames));
        public static readonly DatabaseTable CyraVelVersion = new DatabaseTable("CyraVelVersion", "CyraVelVersion", typeof(CyraVelVersionFieldNames));
        public static readonly DatabaseTable CyraVelConfiguration = new DatabaseTable("CyraVelConfiguration", "CyraVelConfiguration", typeof(CyraVelConfigurationFieldNames));

        /// <summary>
        /// Static initializers run in textual order, so this array must stay below the fields it
        /// lists; moved above them, it would hold nulls.
        /// </summary>
        private static readonly DatabaseTable[] all =
        {
            None, Item, Batch, Tender, Register, DailySales, CyraVel, TenderEntry, Transaction, TenderTotals,
            TipsPayments, Configuration, CustomButtons, ManagedPayerData, TransactionEntry, CyraVelVersion, CyraVelConfiguration
        };

        /// <summary>
        /// Name is what ForEntity matches and ToString returns, while tableName is the SQL name;
        /// the two differ only for None and Transaction. IsLiteral keeps const fields only, so
        /// static readonly fields are skipped, and a non-string constant would fail the string
        /// cast.
        /// </summary>
        private DatabaseTable(string name, string tableName, Type fieldNames)
        {
            Name = name;
            TableName = tableName;
            // The fields are the string constants of the table's FieldNames class.
            DatabaseFields = fieldNames == null
                ? new List<DatabaseField>()
                : fieldNames.GetFields(BindingFlags.Public | BindingFlags.Static)
                            .Where(field => field.IsLiteral)
                            .Select(field => new DatabaseField((string)field.GetRawConstantValue()))
                            .ToList();
        }

        public string Name { get; }
        public string TableName { get; }
        /// <summary>
        /// The list is built once, when the table is created, and stays mutable, so a caller that
        /// changes it changes it for every user of that table.
        /// </summary>
        public List<DatabaseField> DatabaseFields { get; }

        /// <summary>
        /// The table of an entity class, named as the class without "Entity" (CyraVelEntity gives
        /// CyraVel).
        /// </summary>
        public static DatabaseTable ForEntity(Type entityType)
        {
            // First throws InvalidOperationException when no table matches, for a class such as
            // ItemsEntity. CyraVelVersionEntity gives CyraVelVersion, and a class named NoneEntity
            // would get None.
            return all.First(table => table.Name + "Entity" == entityType.Name);
        }

        public override string ToString() => Name;
    }

    /// <summary>
    /// One column of a table.
    /// </summary>
    public sealed class DatabaseField
    {
        public DatabaseField(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }
}
