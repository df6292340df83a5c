using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Data;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Store configuration entity; fill methods leave fields as they are.
    /// </summary>
    public class ConfigurationEntity : EntityBase<ConfigurationEntity>
    {
        protected override void FillFromRecord(IDataRecord record)
        {
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
        }

        public override object RecordId { get; set; }
        public override string IdFieldName { get; }

        public int Id { get; set; }
        public int StoreId { get; set; }
        public string StoreName { get; set; }
        public int OptionsTwo { get; set; }
    }
}
