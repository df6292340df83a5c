using System;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support;
using CyraVel.Data.Enums;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Struec.StoreAccount
{
    /// <summary>
    /// A signature taken for a store account, a work order or a layaway: the image, the header
    /// that says what it was given for, and the POS transaction it belongs to.
    /// </summary>
    public class StoreAccountSignatureCommand
    {
        public StoreAccountSignatureCommand(byte[] signature, string header, ITransaction transaction)
        {
            Signature = signature;
            Header = header;
            Transaction = transaction;
        }

        public byte[] Signature { get; }
        public string Header { get; }
        public ITransaction Transaction { get; }
    }

    /// <summary>
    /// Records the command's signature where the plug-in keeps its records: a CyraVel row of the
    /// transaction, with the header as its service; no payment processor took part.
    /// </summary>
    public class StoreAccountSignatureActivity : IResultActivity<CyraVelEntity>
    {
        private readonly StoreAccountSignatureCommand _command;

        public StoreAccountSignatureActivity(StoreAccountSignatureCommand command)
        {
            _command = command;
        }

        public CyraVelEntity Execute()
        {
            var data = new CyraVelEntity
            {
                TransactionNumber = _command.Transaction.TransactionNumber,
                RequestType = RequestType.Undefined,
                PaymentProcessorType = PaymentProcessorType.Unknown,
                Signature = _command.Signature,
                Service = _command.Header,
                RecordTime = DateTime.Now
            };
            data.Save();
            return data;
        }
    }
}
