/*
 * Supplies the SNAP parameters that the base builder places ahead of its common ones. Three are
 * fixed: the operation type, the receipt format and the operator. A fourth, the operation, is
 * chosen by input type, and postal-code verification is added when a postal code is set. Unlike
 * the cash builder, it sends no tax, card data source or purchase id, so the parameter count is
 * either 4 or 6.
 */
using System.Collections.Generic;
using System.Linq;

using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Eft.HostPay.HostPayPayloadBuilder.EBTSnap
{
    class EbtSnapPayloadBuilder : HostPayPayloadBuilder
    {
        private TenderInputType _inputType;
        private string _postalCode;

        protected override HostPayPayloadParameter[] BuildChildParameters()
        {
            var ebtOperationTypeParam     = new HostPayPayloadParameter("EBTOperationType", "SNAP");
            var requestReceiptFormatParam = new HostPayPayloadParameter("RequestReceiptFormat", "TEXT");
            var operatorIDParam           = new HostPayPayloadParameter("OperatorID", "LANE1");

            HostPayPayloadParameter ebtOperationParam;
            // Manual entry selects SNAP_R&BWithCashBenefits. Every other input type selects
            // SNAP_R&B.
            if (_inputType == TenderInputType.Manual)
            {
                ebtOperationParam = new HostPayPayloadParameter("EBTOperation", "SNAP_R&BWithCashBenefits");
            }
            else
            {
                ebtOperationParam = new HostPayPayloadParameter("EBTOperation", "SNAP_R&B");
            }

            var parameters = new List<HostPayPayloadParameter> { ebtOperationTypeParam, requestReceiptFormatParam, operatorIDParam, ebtOperationParam };
            // The verification method and its value are added together, or not at all when the
            // postal code is null or empty.
            if (_postalCode != null && _postalCode != string.Empty)
            {
                var customerVerificationMethodParam = new HostPayPayloadParameter("CustomerVerificationMethod", "Postal Code");
                var customerVerificationValueParam  = new HostPayPayloadParameter("CustomerVerificationValue", _postalCode);
                parameters.Add(customerVerificationMethodParam);
                parameters.Add(customerVerificationValueParam);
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

        public TenderInputType InputType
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
    }
}
