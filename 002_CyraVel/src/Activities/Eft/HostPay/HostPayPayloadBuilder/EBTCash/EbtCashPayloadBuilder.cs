/*
 * Supplies the EBT cash parameters that the base builder places ahead of its common authorization
 * parameters. Four are fixed: the operation type, the operation, the receipt format and the
 * operator. After them come optional postal-code verification, the tax amount, a card data source
 * chosen by input type, and a purchase id. Each optional parameter is added only when its input
 * passes the check guarding it, so the number of parameters varies from request to request, from 4
 * up to 9.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;

namespace CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.EBTCash
{
    class EbtCashPayloadBuilder : HostPayPayloadBuilder
    {
        private decimal _taxAmount;
        private string _postalCode;
        private Support.Enums.TenderInputType _inputType;
        private string _purchaseOrderNumber;

        protected override HostPayPayloadParameter[] BuildChildParameters()
        {
            var ebtOperationTypeParam     = new HostPayPayloadParameter("EBTOperationType", "CASH");
            var ebtOperationParam         = new HostPayPayloadParameter("EBTOperation", "CASH PURCHASE");
            var requestReceiptFormatParam = new HostPayPayloadParameter("RequestReceiptFormat", "TEXT");
            var operatorIDParam           = new HostPayPayloadParameter("OperatorID", "LANE1");

            var parameters = new List<HostPayPayloadParameter> { ebtOperationTypeParam, ebtOperationParam, requestReceiptFormatParam, operatorIDParam };

            // The verification method and its value go in as a pair. A null or empty postal code
            // adds neither.
            if (_postalCode != null && _postalCode != string.Empty)
            {
                var customerVerificationMethodParam = new HostPayPayloadParameter("CustomerVerificationMethod", "Postal Code");
                var customerVerificationValueParam  = new HostPayPayloadParameter("CustomerVerificationValue", _postalCode);
                parameters.Add(customerVerificationMethodParam);
                parameters.Add(customerVerificationValueParam);
            }

            // Zero is treated as no tax, so a tax of 0.00 is never sent. A tax of 1.25 is written
            // as "1.25" whatever the machine's decimal separator.
            if (_taxAmount != default(decimal))
            {
                var taxAmountParam = new HostPayPayloadParameter("TaxAmount", Convert.ToString(_taxAmount, System.Globalization.CultureInfo.InvariantCulture));
                parameters.Add(taxAmountParam);
            }

            // Swiped track input gives Track1. Manual input whose PlugInAccountNumber has fewer
            // than 17 characters (for example 16) also gives Track1, and manual input with 17 or
            // more gives Track1/Track2. Any other input type sends no CardDataSource. For manual
            // input, EftRequest and its PlugInAccountNumber must be set, or reading Length throws.
            if (_inputType == Support.Enums.TenderInputType.SwipedTrack || (_inputType == Support.Enums.TenderInputType.Manual && EftRequest.PlugInAccountNumber.Length < 17))
            {
                parameters.Add(new HostPayPayloadParameter("CardDataSource", "Track1"));
            }
            else if (_inputType == Support.Enums.TenderInputType.Manual)
            {
                parameters.Add(new HostPayPayloadParameter("CardDataSource", "Track1/Track2"));
            }

            // A purchase order number longer than 17 characters is left out entirely, not
            // shortened.
            if (_purchaseOrderNumber != null && _purchaseOrderNumber != string.Empty && _purchaseOrderNumber.Length <= 17)
            {
                parameters.Add(new HostPayPayloadParameter("PurchaseID", _purchaseOrderNumber));
            }

            return parameters.ToArray();
        }

        public string PostalCode
        {
            get
            {
                return _postalCode;
            }

            set
            {
                _postalCode = value;
            }
        }

        public decimal TaxAmount
        {
            get
            {
                return _taxAmount;
            }

            set
            {
                _taxAmount = value; 
            }
        }

        public Support.Enums.TenderInputType InputType
        {
            get
            {
                return _inputType;
            }

            set
            {
                _inputType = value; 
            }
        }

        public string PurchaseOrderNumber
        {
            get
            {
                return _purchaseOrderNumber;
            }

            set
            {
                _purchaseOrderNumber = value; 
            }
        }
    }
}
