using System.Collections.Generic;

namespace CyraVel.Activities.VariableServices
{
    /// <summary>
    /// The POS variables kept for one payer, by name; the POS sets them as the order is rung up.
    /// </summary>
    public class ManageVariableService
    {
        private static readonly Dictionary<string, Dictionary<string, string>> PayerVariables = new Dictionary<string, Dictionary<string, string>>();

        private readonly string _payerReference;

        public ManageVariableService(string payerReference)
        {
            _payerReference = payerReference ?? string.Empty;
        }

        /// <summary>
        /// The variable's value, or null when the payer has none of that name.
        /// </summary>
        public string this[string variableName]
        {
            get
            {
                Dictionary<string, string> variables;
                string value;
                return PayerVariables.TryGetValue(_payerReference, out variables) && variables.TryGetValue(variableName, out value) ? value : null;
            }
            set
            {
                if (!PayerVariables.ContainsKey(_payerReference))
                {
                    PayerVariables[_payerReference] = new Dictionary<string, string>();
                }
                PayerVariables[_payerReference][variableName] = value;
            }
        }
    }

    /// <summary>
    /// Reads one variable of a payer; VariableData is null when the payer has none of that name.
    /// </summary>
    public class ManageVariableActivity : Support.IVoidActivity
    {
        public string VariableName { get; set; }

        public ManageVariableService VariableService { get; set; }

        public string VariableData { get; private set; }

        public void Execute()
        {
            VariableData = VariableService[VariableName];
        }
    }
}
