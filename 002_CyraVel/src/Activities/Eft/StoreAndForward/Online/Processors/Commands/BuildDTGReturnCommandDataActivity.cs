using Newtonsoft.Json;
using RetailHero.POS.Integration.Establishment.Activity;
using CyraVel.Activities.Eft.StoreAndForward.Processors;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Contracts;
using CyraVel.Activities.Support.DTO.DTG.Enums;
using CyraVel.Activities.Support.DTO.DTG.Requests;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink.Requests;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Extensions;
using CyraVel.Activities.Support.Helpers;
using CyraVel.Data.Constants;
using CyraVel.Data.Enums;
using CyraVel.Data.Helpers;
using CyraVel.Data.Offline.Entities;
using CyraVel.Data.Offline.Models;
using CyraVel.Data.Offline.Repositories;
using CyraVel.Data.RMS.Entities;
using System;
using System.Globalization;

namespace CyraVel.Activities.Eft.StoreAndForward.Online.Processors.Commands
{
    public class BuildDTGReturnCommandDataActivity : IResultActivity<string>
    {
        public StoreAndForwardEntity storeAndForwardEntity { get; set; }

        public string Execute()
        {
            Int64 reqRecieptNumber = 0;



            // The bill amount is parsed with the current culture, so the stored text must use the
            // register's decimal separator. Text that is not a number throws FormatException.
            decimal billAmount = decimal.Parse(storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.PriceCheckWithTaxWholeFormat, CultureInfo.CurrentCulture);

            // A request receipt number is drawn only for a positive amount. A zero amount leaves
            // it at 0, and the shared counter is not advanced.
            if (billAmount > 0)
            {
               


               reqRecieptNumber = Convert.ToInt64(BillPayTenderActivity.reqRecieptCounter.GetAndIncBy());
            }

            decimal gratuityAmount = 0;
            Int64 gReceiptNumber =0;
            if (CyraVelStoreOfflineRepository.ISGratuityEnable())
            {
               


                // Math.Abs lets a negative stored tip, for example "-2.50", still count as 2.50
                // when deciding whether to draw a tip receipt number.
                gratuityAmount = Math.Abs(decimal.Parse(storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.TipsWholeFormat.Trim(), CultureInfo.CurrentCulture));

                if (gratuityAmount > 0)
                {

                    

                    // The tip receipt counter advances only when gratuity is enabled and the tip
                    // is non-zero. Otherwise GReceiptNumber stays 0.
                    gReceiptNumber = Convert.ToInt64(GratuityTenderActivity.gTipsReceiptCounter.GetAndIncBy());
                }
            }



            DTGReturnTransaction dtgReturnTransaction = new DTGReturnTransaction
            {
                Amount = (storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.PriceCheckWithTaxWholeFormat).ToString(),
                Gratuity = (storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.TipsWholeFormat).ToString(),
                InvoiceNumber = storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.InvoiceNumber,
                LastFourDigit = storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.LastFour,
                ReqReceiptNumber = reqRecieptNumber,
                GReceiptNumber = gReceiptNumber
            };


            DTGPaymentData result = new DTGPaymentData
            {
                Request = new DTGPaymentRequest
                {
                    StoreNumber = CyraVelStoreOfflineRepository.ResolveCyraVelUser().StoreInfo.StoreNumber,
                    Payment = dtgReturnTransaction,
                    request_type = RequestType.PaymentReturn,
                    TenderType = (int)TenderType.CreditCard
                }
            };

            // The payload is serialized as a PaymentReturn request paid by credit card.
            string returnJsonResult = SerializationHelper.ToApiJSON<DTGPaymentData>(result);

            return returnJsonResult;
        }
    }
}
