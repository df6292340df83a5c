using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using CyraVel.DataAccess;

namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// One row per schema version of the payment database.
    /// </summary>
    public class CyraVelVersionEntity : EntityBase<CyraVelVersionEntity>
    {
        #region record persistence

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
            get { return ""; }
        }

        #endregion

        public int Id { get; set; }
        /// <summary>
        /// A plain int, so versions compare numerically when deciding an upgrade.
        /// </summary>
        public int DatabaseVersion { get; set; }
        public DateTime UpgradedOn { get; set; }
      
    }
}
