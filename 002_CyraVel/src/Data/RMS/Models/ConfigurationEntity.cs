/*
 * Holds the store id, store name and OptionsTwo value of one configuration row, read from a data
 * record in FillFromRecord and written to a field dictionary in FillRecord, keyed by the Id
 * column.
 */
using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Store configuration entity, filled from and saved to its row.
    /// </summary>
    public class ConfigurationEntity : EntityBase<ConfigurationEntity>
    {
        public ConfigurationEntity()
        {
        }

        public ConfigurationEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, ConfigurationFieldNames.Id);
            StoreId = Field<int>(record, ConfigurationFieldNames.StoreId);
            StoreName = Field<string>(record, ConfigurationFieldNames.StoreName);
            OptionsTwo = Field<int>(record, ConfigurationFieldNames.OptionsTwo);
            // RecordId takes the Id value after the other fields are read, and IdFieldName names
            // that same column.
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // Id is read but never written here; only store id, store name and OptionsTwo go into
            // the dictionary.
            record[ConfigurationFieldNames.StoreId] = StoreId;
            record[ConfigurationFieldNames.StoreName] = StoreName;
            record[ConfigurationFieldNames.OptionsTwo] = OptionsTwo;
        }

        public override object RecordId { get; set; }
        public override string IdFieldName => ConfigurationFieldNames.Id;

        public int Id { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public int OptionsTwo { get; set; }
    }
}
