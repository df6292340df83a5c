/*
 * Gives the tax amount of the order behind the request's payer reference, read from the variable
 * "posapp.order.payer.summary.tax". Payment types outside the lookup list, or a missing variable,
 * give 0.
 */
using System;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.VariableServices;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Helpers
{
    public class DetermineRequestTaxAmountActivity : IResultActivity<decimal>
    {
        public decimal Execute()
        {
            if (this.ShouldSkipTaxLookup())
                return default(decimal);
            var variableService = new ManageVariableService(this.EftRequest.LastRequest.PayerReference);
            var variable = new ManageVariableActivity(){ VariableName="posapp.order.payer.summary.tax"};
            variable.VariableService = variableService;
            variable.Execute();
            var data = variable.VariableData;
            if(data==null)
                return default(decimal);
            // decimal.Parse uses the current culture and throws on text that is not a number.
            return decimal.Parse(data);
        }

        private bool ShouldSkipTaxLookup()
        {
            // Sale, EbtSnap, DependentReturn, Debit and Void look the tax up; every other type,
            // such as IndependentReturn, skips it.
            switch (this.EftRequest.PaymentType)
            {
                case Data.Enums.PaymentType.Sale:
                case Data.Enums.PaymentType.EbtSnap:
                case Data.Enums.PaymentType.DependentReturn:
                case Data.Enums.PaymentType.Debit:
                case Data.Enums.PaymentType.Void:
                     return false;
                default :
                      return true;
            }
        }

        public EftRequest EftRequest { get; set; }
    }
}
