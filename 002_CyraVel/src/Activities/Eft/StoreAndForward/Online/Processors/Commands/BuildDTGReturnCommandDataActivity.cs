/*
 * Builds the JSON that sends a stored offline credit return to the payment service. Receipt
 * numbers are taken from shared counters: one for the bill when the amount is positive, and one
 * for the tip when tips are enabled and the tip is non-zero. Each number taken advances its
 * counter, so every build uses up numbers even if the request is never sent.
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
    public class BuildDTGReturnCommandDataActivity : IResultActivity<string>
    {
        public StoreAndForwardEntity storeAndForwardEntity { get; set; }

        public string Execute()
        {
            Int64 reqReceiptNumber = 0;



            // Parsed with the current culture, so the stored text must match that culture's
            // format; text that cannot be parsed throws. A zero or negative amount leaves the
            // receipt number at 0.
            decimal billAmount = decimal.Parse(storeAndForwardEntity.TenderedAmount, CultureInfo.CurrentCulture);

            if (billAmount > 0)
            {
               


               reqReceiptNumber = Convert.ToInt64(BillPayTenderActivity.reqRecieptCounter.GetAndIncBy());
            }

            decimal gratuityAmount = 0;
            Int64 gReceiptNumber =0;
            if (CyraVelConfiguration.TipsEnabled)
            {
               


                // Applies only when tips are enabled, so TipAmount must then be non-null. Math.Abs
                // means a tip stored as "-2.00" counts as 2.00 and still receives a tip receipt
                // number.
                gratuityAmount = Math.Abs(decimal.Parse(storeAndForwardEntity.TipAmount.Trim(), CultureInfo.CurrentCulture));

                if (gratuityAmount > 0)
                {

                    

                    gReceiptNumber = Convert.ToInt64(GratuityTenderActivity.gTipsReceiptCounter.GetAndIncBy());
                }
            }



            // Amount and Gratuity are the stored strings unchanged, not the parsed values, and the
            // tip is sent even when tips are disabled.
            DTGReturnTransaction dtgReturnTransaction = new DTGReturnTransaction
            {
                Amount = (storeAndForwardEntity.TenderedAmount).ToString(),
                Gratuity = (storeAndForwardEntity.TipAmount).ToString(),
                InvoiceNumber = storeAndForwardEntity.InvoiceNumber,
                LastFourDigit = storeAndForwardEntity.AccountLastFour,
                ReqReceiptNumber = reqReceiptNumber,
                GReceiptNumber = gReceiptNumber
            };


            DTGPaymentData result = new DTGPaymentData
            {
                Request = new DTGPaymentRequest
                {
                    StoreNumber = storeAndForwardEntity.StoreId,
                    Payment = dtgReturnTransaction,
                    request_type = RequestType.Return,
                    TenderType = (int)TenderType.Credit
                }
            };

            return SerializationHelper.ToApiJSON<DTGPaymentData>(result);
        }
    }
}
