/*
 * Maps a tender definition row to properties and back. FillFromRecord reads all nine columns,
 * turning AdditionalDetailType into the TenderType enum, and sets RecordId from Id. FillRecord
 * writes the eight non-key columns and stores that enum as its int value. IdFieldName supplies the
 * key column name from TenderFieldNames.Id, the same constant FillFromRecord reads the key
 * through.
 */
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

        public TenderEntity()
        {
        }

        public TenderEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, TenderFieldNames.Id);
            Description = Field<string>(record, TenderFieldNames.Description);
            Code = Field<string>(record, TenderFieldNames.Code);
            // The column is stored as an int and read back as TenderType, so its stored numbers
            // must stay in step with that enum's values.
            AdditionalDetailType = Field<TenderType>(record, TenderFieldNames.AdditionalDetailType);
            DisplayOrder = Field<int>(record, TenderFieldNames.DisplayOrder);
            AllowMultipleEntries = Field<bool>(record, TenderFieldNames.AllowMultipleEntries);
            DoNotPopCashDrawer = Field<bool>(record, TenderFieldNames.DoNotPopCashDrawer);
            PreventOverTendering = Field<bool>(record, TenderFieldNames.PreventOverTendering);
            Method = Field<string>(record, TenderFieldNames.Method);
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // Id is not written since it is the key; a new TenderEntity with Id 0 contributes only
            // these eight columns.
            record[TenderFieldNames.Description] = Description;
            record[TenderFieldNames.Code] = Code;
            record[TenderFieldNames.AdditionalDetailType] = (int)AdditionalDetailType;
            record[TenderFieldNames.DisplayOrder] = DisplayOrder;
            record[TenderFieldNames.AllowMultipleEntries] = AllowMultipleEntries;
            record[TenderFieldNames.DoNotPopCashDrawer] = DoNotPopCashDrawer;
            record[TenderFieldNames.PreventOverTendering] = PreventOverTendering;
            record[TenderFieldNames.Method] = Method;
        }
        #endregion

        #region persistence methods

        public override object RecordId { get; set; }

        public override string IdFieldName
        {
            // Tender rows are keyed by the TenderId column.
            get { return TenderFieldNames.Id; }
        }
        #endregion

        /// <summary>
        /// Id and RecordId are separate properties: changing Id after a load leaves RecordId at the
        /// loaded value until a row is read again.
        /// </summary>
        public int Id { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public Data.Enums.TenderType AdditionalDetailType { get; set; }
        public int DisplayOrder { get; set; }
        public bool AllowMultipleEntries { get; set; }
        public bool DoNotPopCashDrawer { get; set; }
        public bool PreventOverTendering { get; set; }
        /// <summary>
        /// The tender's payment method code; "LC" marks a tender that has no card.
        /// </summary>
        public string Method { get; set; }
    }
}
