/*
 * Maps one payment record between a database row and typed properties, and saves it.
 * FillFromRecord copies each column of a read row into the properties and mirrors Id into
 * RecordId. FillRecord goes the other way: it writes every column except Id into a name-to-value
 * dictionary, with the two enums stored as integers. Save opens its own connection. It hands a
 * stored row to PerformUpdate, or builds an insert from that same dictionary plus the configured
 * terminal id and keeps the id the insert returns. AdjustTenderTotalsForTip adds the payment's tip
 * to a tender totals object.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using CyraVel.Data.Enums;
using Dapper;
using CyraVel.DataAccess;
using CyraVel.Data.Properties;
using CyraVel.Data.Services;


namespace CyraVel.Data.RMS.Models
{
    public class CyraVelEntity : EntityBase<CyraVelEntity>
    {
        #region record persistence

        public CyraVelEntity()
        {
        }

        public CyraVelEntity(IDataRecord record) : base(record)
        {
        }

        protected override void FillFromRecord(IDataRecord record)
        {
            // Every property, including the nullable Expiration and ManagedPayerDataId, is
            // replaced from the row; RecordId is set last from Id so it matches the row just read.
            Id = Field<int>(record, CyraVelFieldNames.Id);
            OrderId = Field<int>(record, CyraVelFieldNames.OrderId);
            ParentId = Field<int>(record, CyraVelFieldNames.ParentId);
            AccountLastFour = Field<string>(record, CyraVelFieldNames.AccountLastFour);
            Expiration = Field<DateTime?>(record, CyraVelFieldNames.Expiration);
            RmsTenderEntryId = Field<Guid>(record, CyraVelFieldNames.RmsTenderEntryId);
            RequestedAmount = Field<decimal>(record, CyraVelFieldNames.RequestedAmount);
            AuthorizedAmount = Field<decimal>(record, CyraVelFieldNames.AuthorizedAmount);
            ApprovalCode = Field<string>(record, CyraVelFieldNames.ApprovalCode);
            ReferenceId = Field<string>(record, CyraVelFieldNames.ReferenceId);
            RequestType = Field<RequestType>(record, CyraVelFieldNames.RequestType);
            ManualReviewRequired = Field<bool>(record, CyraVelFieldNames.ManualReviewRequired);
            Signature = Field<byte[]>(record, CyraVelFieldNames.Signature);
            PayerData = Field<string>(record, CyraVelFieldNames.PayerData);
            RecordTime = Field<DateTime>(record, CyraVelFieldNames.RecordTime);
            CashierId = Field<int>(record, CyraVelFieldNames.CashierId);
            Bin = Field<string>(record, CyraVelFieldNames.Bin);
            TransactionNumber = Field<int>(record, CyraVelFieldNames.TransactionNumber);
            PaymentProcessorType = Field<PaymentProcessorType>(record, CyraVelFieldNames.PaymentProcessorType);
            Tip = Field<decimal>(record, CyraVelFieldNames.Tip);
            Service = Field<string>(record, CyraVelFieldNames.Service);
            InvoiceNumber = Field<string>(record, CyraVelFieldNames.InvoiceNumber);
            // GiftOrderId is read as a 64-bit value, unlike the other integer ids here.
            GiftOrderId = Field<long>(record, CyraVelFieldNames.GiftOrderId);
            ManagedPayerDataId = Field<int?>(record, CyraVelFieldNames.ManagedPayerDataId);
            RecordId = Id;
        }

        protected override void FillRecord(Dictionary<string, object> record)
        {
            // Id is left out because it is the key: it is named by IdFieldName and carried in
            // RecordId, and Save inserts without it and reads the new value back.
            record[CyraVelFieldNames.OrderId] = OrderId;
            record[CyraVelFieldNames.ParentId] = ParentId;
            record[CyraVelFieldNames.AccountLastFour] = AccountLastFour;
            record[CyraVelFieldNames.Expiration] = Expiration;
            record[CyraVelFieldNames.RmsTenderEntryId] = RmsTenderEntryId;
            record[CyraVelFieldNames.RequestedAmount] = RequestedAmount;
            record[CyraVelFieldNames.AuthorizedAmount] = AuthorizedAmount;
            record[CyraVelFieldNames.ApprovalCode] = ApprovalCode;
            record[CyraVelFieldNames.ReferenceId] = ReferenceId;
            // RequestType and PaymentProcessorType are written as their underlying int values, the
            // form FillFromRecord turns back into the enum types.
            record[CyraVelFieldNames.RequestType] = (int)RequestType;
            record[CyraVelFieldNames.ManualReviewRequired] = ManualReviewRequired;
            record[CyraVelFieldNames.Signature] = Signature;
            record[CyraVelFieldNames.PayerData] = PayerData;
            record[CyraVelFieldNames.RecordTime] = RecordTime;
            record[CyraVelFieldNames.CashierId] = CashierId;
            record[CyraVelFieldNames.Bin] = Bin;
            record[CyraVelFieldNames.TransactionNumber] = TransactionNumber;
            record[CyraVelFieldNames.PaymentProcessorType] = (int)PaymentProcessorType;
            record[CyraVelFieldNames.Tip] = Tip;
            record[CyraVelFieldNames.Service] = Service;
            record[CyraVelFieldNames.InvoiceNumber] = InvoiceNumber;
            record[CyraVelFieldNames.GiftOrderId] = GiftOrderId;
            record[CyraVelFieldNames.ManagedPayerDataId] = ManagedPayerDataId;
        }
        #endregion

        #region persistence methods

        /// <summary>
        /// FillFromRecord and Save keep this equal to Id, but setting Id directly does not update
        /// it until Save runs.
        /// </summary>
        public override object RecordId { get; set; }
        

        public override string IdFieldName
        {
            get { return CyraVelFieldNames.Id; }
        }

        #endregion
        public int Id { get; set; }
        public int OrderId { get; set; }
        public Int64 GiftOrderId { get; set; }
        public int ParentId { get; set; }
        public string AccountLastFour { get; set; }
        public DateTime? Expiration { get; set; }
        public System.Guid RmsTenderEntryId { get; set; }
        public decimal AuthorizedAmount { get; set; }
        public decimal RequestedAmount { get; set; }
        public string ApprovalCode { get; set; }
        public string ReferenceId { get; set; }
        public Data.Enums.RequestType RequestType { get; set; }
        public bool ManualReviewRequired { get; set; }
        public byte[] Signature { get; set; }
        public string PayerData { get; set; }
        public DateTime RecordTime { get; set; }
        public int CashierId { get; set; }
        public string Bin { get; set; }
        public int TransactionNumber { get; set; }
        public Data.Enums.PaymentProcessorType PaymentProcessorType { get; set; }
        public decimal Tip { get; set; }
        public string Service { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// The card on file the payment was made with, if any.
        /// </summary>
        public int? ManagedPayerDataId { get; set; }

        /// <summary>
        /// A new record (Id 0) is inserted, stamped with this terminal's TerminalID, and takes the
        /// new row's Id; a stored one is updated.
        /// </summary>
        public override void Save()
        {
            using (var connection = CreateConnection())
            {
                // RecordId is taken from Id before either branch, so an update targets the current
                // Id even if RecordId held another value.
                RecordId = Id;
                // Any nonzero Id, negative ones included, takes the update path; only 0 counts as
                // a new record.
                if (Id != 0)
                {
                    PerformUpdate(connection);
                    return;
                }

                // The insert parameters come from the same dictionary FillRecord fills, so every
                // mapped column except Id becomes exactly one parameter.
                var record = new Dictionary<string, object>();
                FillRecord(record);
                using (var command = new SqlCommand(Resources.InsertCyraVelRecordSqlCommand, connection))
                {
                    foreach (var column in record)
                    {
                        // Each parameter is named "@" plus the column name, so the insert SQL
                        // resource must use those exact names. Nulls, such as an empty Expiration
                        // or ManagedPayerDataId, are sent as DBNull.Value because ADO.NET treats a
                        // plain null parameter value as not supplied.
                        command.Parameters.AddWithValue("@" + column.Key, column.Value ?? DBNull.Value);
                    }

                    // TerminalID is read from the current configuration on every insert and is the
                    // only parameter not built from FillRecord; the cast to object lets a null
                    // fall back to DBNull.Value.
                    command.Parameters.AddWithValue("@TerminalId", (object)ConfigurationDataService.Default.GetCyraVelConfiguration().TerminalID ?? DBNull.Value);
                    // The command's scalar result is taken as the new row's Id, and RecordId is
                    // updated to match so a later Save updates this row.
                    Id = Convert.ToInt32(command.ExecuteScalar());
                    RecordId = Id;
                }
            }
        }

        /// <summary>
        /// The tender's totals with this payment's tip added to the shift.
        /// </summary>
        public TenderTotalsEntity AdjustTenderTotalsForTip(TenderTotalsEntity tenderTotals)
        {
            // The passed object is changed in place and the same instance is returned; a Shift of
            // 120.00 with a Tip of 4.50 becomes 124.50. A null argument throws
            // NullReferenceException.
            tenderTotals.Shift += Tip;
            return tenderTotals;
        }

       
    }
}
