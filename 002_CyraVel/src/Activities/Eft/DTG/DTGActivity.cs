using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.DTG.Responses;

namespace CyraVel.Activities.Eft.DTG
{
    public class DTGActivity : IDTGActivity, IResultActivity<CreditRawResponse>
    {
        /// <summary>
        /// Always returns null; the class mainly carries CommandBuilder for other DTG activities.
        /// </summary>
        public CreditRawResponse Execute()
        {           
            return null;
        }

        #region Properties

        private string _commandBuilder;
        public string CommandBuilder
        {
            get { return _commandBuilder; }
            set { _commandBuilder = value; }
        }
        #endregion
    }
}
