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
    public class BuildDTGSaleCommandDataActivity : IResultActivity<string>
    {
        public StoreAndForwardEntity storeAndForwardEntity { get; set; }

        public string Execute()
        {

          Int64 reqRecieptNumber = 0;



            // The amount must parse with the current culture, otherwise FormatException is thrown
            // before any counter is advanced.
            decimal billAmount =Decimal.Parse(storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.PriceCheckWithTaxWholeFormat, CultureInfo.CurrentCulture);

            // A receipt number is drawn from the shared counter only for a positive amount. Zero
            // or a negative amount sends 0.
            if (billAmount > 0)
            {
                



               reqRecieptNumber = Convert.ToInt64(BillPayTenderActivity.reqRecieptCounter.GetAndIncBy());
            }
            decimal gratuityAmount = 0;

            Int64 gReceiptNumber=0;

            if (CyraVelStoreOfflineRepository.ISGratuityEnable())
            {
               


                // Unlike the return path, the tip keeps its sign here, so a negative tip draws no
                // receipt number.
                gratuityAmount = Decimal.Parse(storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.TipsWholeFormat.Trim(), CultureInfo.CurrentCulture);



                if (gratuityAmount > 0)
                {

                    




                    gReceiptNumber = Convert.ToInt64(GratuityTenderActivity.gTipsReceiptCounter.GetAndIncBy());
                }
            }

         


            DTGSaleTransaction dtgSaleTransaction = new DTGSaleTransaction
            {

                Amount = billAmount.ToString(),
                Gratuity = gratuityAmount.ToString(),
                ReqReceiptNumber = reqRecieptNumber,
                GReceiptNumber = gReceiptNumber,
                InvoiceNumber = storeAndForwardEntity.RecordIdentifier.TransactionLookupCode.InvoiceNumber

            };


            DTGPaymentData result = new DTGPaymentData
            {
                Request = new DTGPaymentRequest
                {
                    StoreNumber = CyraVelStoreOfflineRepository.ResolveCyraVelUser().StoreInfo.StoreNumber,
                    Payment = dtgSaleTransaction,
                    request_type = RequestType.Payment,
                    TenderType = (int)TenderType.CreditCard
                }
            };

            string saleJsonResult = SerializationHelper.ToApiJSON<DTGPaymentData>(result);

            return saleJsonResult;
        }
    }
}
