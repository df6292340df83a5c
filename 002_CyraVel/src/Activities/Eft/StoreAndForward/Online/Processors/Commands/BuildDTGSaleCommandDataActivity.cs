/*
 * Builds the JSON that sends a stored offline credit sale to the payment service. Its steps match
 * the return builder: a positive amount takes a bill receipt number from the shared counter, and a
 * positive tip, when tips are enabled, takes a tip receipt number. Unlike the return builder, it
 * sends the parsed amounts, not the stored text.
 */
using RetailHero.POS.Integration.Establishment.Activity;
using CyraVel.Activities.Eft.StoreAndForward.Processors;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Contracts;
using CyraVel.Configuration;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;
using System;
using System.Globalization;

namespace CyraVel.Activities.Eft.StoreAndForward.Online.Processors.Commands
{
    public class BuildDTGSaleCommandDataActivity : IResultActivity<string>
    {
        public StoreAndForwardEntity storeAndForwardEntity { get; set; }

        public string Execute()
        {

          Int64 reqReceiptNumber = 0;



            // Text that cannot be parsed in the current culture throws. A zero or negative amount
            // gets no bill receipt number.
            decimal billAmount =Decimal.Parse(storeAndForwardEntity.TenderedAmount, CultureInfo.CurrentCulture);

            if (billAmount > 0)
            {
                



               reqReceiptNumber = Convert.ToInt64(BillPayTenderActivity.reqRecieptCounter.GetAndIncBy());
            }
            decimal gratuityAmount = 0;

            Int64 gReceiptNumber=0;

            if (CyraVelConfiguration.TipsEnabled)
            {
               


                // No Math.Abs here, so a negative tip stays negative and does not take a tip
                // receipt number.
                gratuityAmount = Decimal.Parse(storeAndForwardEntity.TipAmount.Trim(), CultureInfo.CurrentCulture);



                if (gratuityAmount > 0)
                {

                    




                    gReceiptNumber = Convert.ToInt64(GratuityTenderActivity.gTipsReceiptCounter.GetAndIncBy());
                }
            }

         


            // The parsed decimals are written back to text with the current culture, so "12.50" is
            // sent as "12.50". When tips are disabled, Gratuity is "0" whatever the stored tip is.
            DTGSaleTransaction dtgSaleTransaction = new DTGSaleTransaction
            {

                Amount = billAmount.ToString(),
                Gratuity = gratuityAmount.ToString(),
                ReqReceiptNumber = reqReceiptNumber,
                GReceiptNumber = gReceiptNumber,
                InvoiceNumber = storeAndForwardEntity.InvoiceNumber

            };


            DTGPaymentData result = new DTGPaymentData
            {
                Request = new DTGPaymentRequest
                {
                    StoreNumber = storeAndForwardEntity.StoreId,
                    Payment = dtgSaleTransaction,
                    request_type = RequestType.Sale,
                    TenderType = (int)TenderType.Credit
                }
            };

            return SerializationHelper.ToApiJSON<DTGPaymentData>(result);
        }
    }
}
