using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using Dapper;
using CyraVel.DataAccess;


namespace CyraVel.Data.RMS.Models
{
    public class TenderEntity : EntityBase<TenderEntity>
    {
        #region record persistence

        /// <summary>
        /// Fills this tender's typed fields from a database row.
        /// </summary>
        protected override void FillFromRecord(IDataRecord record)
        {
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
        }
        #endregion

        #region persistence methods

        public override object RecordId { get; set; }

        public override string IdFieldName
        {
            // Tender rows are keyed by the Id column; renaming the key property means changing
            // this string too.
            get { return "Id"; }
        }
        #endregion

        public int Id { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Holds a TenderType value, which says what extra details this tender collects.
        /// </summary>
        public Data.Enums.TenderType AdditionalDetailType { get; set; }
        public int DisplayOrder { get; set; }
        public bool AllowMultipleEntries { get; set; }
        public bool DoNotPopCashDrawer { get; set; }
        public bool PreventOverTendering { get; set; }
    }
}
