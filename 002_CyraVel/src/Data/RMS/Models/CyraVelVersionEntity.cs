/*
 * Maps a row holding a database version number and an upgrade time to properties and back.
 * FillFromRecord reads Id, DatabaseVersion and UpgradedOn and sets RecordId from Id. FillRecord
 * writes only the two data columns, because Id is the key named by IdFieldName.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using CyraVel.DataAccess;

namespace CyraVel.Data.RMS.Models
{
    public class CyraVelVersionEntity : EntityBase<CyraVelVersionEntity>
    {
        #region record persistence

        public CyraVelVersionEntity()
        {
        }

        public CyraVelVersionEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, CyraVelVersionFieldNames.Id);
            DatabaseVersion = Field<int>(record, CyraVelVersionFieldNames.DatabaseVersion);
            UpgradedOn = Field<DateTime>(record, CyraVelVersionFieldNames.UpgradedOn);
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            record[CyraVelVersionFieldNames.DatabaseVersion] = DatabaseVersion;
            record[CyraVelVersionFieldNames.UpgradedOn] = UpgradedOn;
        }
        #endregion

        #region persistence methods

        public override object RecordId { get; set; }

        public override string IdFieldName
        {
            get { return CyraVelVersionFieldNames.Id; }
        }

        #endregion

        /// <summary>
        /// Id and RecordId are separate properties, so changing Id after a load leaves RecordId at
        /// the loaded value.
        /// </summary>
        public int Id { get; set; }
        public int DatabaseVersion { get; set; }
        public DateTime UpgradedOn { get; set; }
      
    }
}
