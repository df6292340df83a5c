using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using System.Linq;
using CyraVel.Activities.Support.Enums;
using CyraVel.Configuration;
using CyraVel.Data.Enums;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    /// <summary>
    /// Determines if the EdgeLink For Vantiv processor will be process as a credit or
    ///  debit card.
    /// </summary>
    public class DetermineCreditDebitActivity : IResultActivity<EECCreditDebit>
    {
        /// <summary>
        /// Credit or debit when the settings configure a tender that takes debit cards, credit
        /// only otherwise.
        /// </summary>
        public EECCreditDebit Execute()
        {
            return CreditOrDebit();
        }

        protected EECCreditDebit CreditOrDebit() => CyraVelConfiguration.CreditTenders.Any(tender => tender.Type == TenderType.Credit || tender.Type == TenderType.Debit)
            ? EECCreditDebit.Debit : EECCreditDebit.CreditOnly;

        /// <summary>
        /// The number of the PIN pad's serial port, as in COM3; 0 when none is set.
        /// </summary>
        protected int GetPortNumber()
        {
            int portNumber;
            var portName = CyraVelConfiguration.PhysicalDeviceSerialPortName ?? string.Empty;
            return int.TryParse(new string(portName.Where(char.IsDigit).ToArray()), out portNumber) ? portNumber : 0;
        }
    }
}
