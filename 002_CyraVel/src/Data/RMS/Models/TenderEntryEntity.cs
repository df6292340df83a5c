/*
 * Maps a row that ties a TransactionNumber and a TenderId to an amount, an account holder and a
 * foreign amount. Description has no setter, so it is filled only by the record constructor; with
 * the parameterless constructor it stays null and FillRecord writes null for it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using Dapper;
using CyraVel.DataAccess;

namespace CyraVel.Data.RMS.Models
{
    public class TenderEntryEntity : EntityBase<TenderEntryEntity>
    {
        #region record persistence

        public TenderEntryEntity()
        {
        }

        public TenderEntryEntity(IDataRecord record) : base(record)
        {
            // This runs after the base constructor finishes, and because Description is get-only,
            // this is the only place it can be assigned.
            Description = Field<string>(record, TenderEntryFieldNames.Description);
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            Id = Field<int>(record, TenderEntryFieldNames.Id);
            TransactionNumber = Field<int>(record, TenderEntryFieldNames.TransactionNumber);
            TenderId = Field<int>(record, TenderEntryFieldNames.TenderId);
            Amount = Field<decimal>(record, TenderEntryFieldNames.Amount);
            AccountHolder = Field<string>(record, TenderEntryFieldNames.AccountHolder);
            AmountForeign = Field<decimal>(record, TenderEntryFieldNames.AmountForeign);
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            record[TenderEntryFieldNames.TransactionNumber] = TransactionNumber;
            record[TenderEntryFieldNames.TenderId] = TenderId;
            record[TenderEntryFieldNames.Description] = Description;
            record[TenderEntryFieldNames.Amount] = Amount;
            record[TenderEntryFieldNames.AccountHolder] = AccountHolder;
            record[TenderEntryFieldNames.AmountForeign] = AmountForeign;
        }
        #endregion

        #region persistence methods

        public override object RecordId { get; set; }

        public override string IdFieldName
        {
            // The key name is the literal "Id", while FillFromRecord reads the key through
            // TenderEntryFieldNames.Id, so a column rename has to be made in both places.
            get { return "Id"; }
        }
        #endregion

        public int Id { get; set; }
        public int TransactionNumber { get; set; }
        public int TenderId { get; set; }
        /// <summary>
        /// FillFromRecord never sets this, so reading a record some other way leaves Description as
        /// it was at construction.
        /// </summary>
        public string Description { get; }
        public decimal Amount { get; set; }
        public string AccountHolder { get; set; }
        public decimal AmountForeign { get; set; }
    }
}
