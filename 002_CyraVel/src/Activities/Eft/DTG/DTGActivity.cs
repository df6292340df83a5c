using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;

namespace CyraVel.Activities.Eft.DTG
{
    public class DTGActivity : IDTGActivity, IResultActivity<CreditRawResponse>
    {
        /// <summary>
        /// Builds the command and sends it to the payment service; gives the service's answer.
        /// </summary>
        public CreditRawResponse Execute()
        {           
            return new DTGInteractionActivity { HostPayCommand = CommandBuilder.Execute() }.Execute();
        }

        #region Properties

        private IResultActivity<string> _commandBuilder;
        public IResultActivity<string> CommandBuilder
        {
            get { return _commandBuilder; }
            set { _commandBuilder = value; }
        }
        #endregion
    }
}
