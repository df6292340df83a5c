/*
 * Decides which terminal type the EdgeLink processors treat the register as. Ingenico and MagTek,
 * both read from the shared TerminalTypeChecker, are reported as Mobile, and any other type passes
 * through unchanged.
 */
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Eft.EdgeLink.Processors.Actions
{
    public class DetermineTerminalTypeActivity : IResultActivity<TerminalType>
    {
        public TerminalType Execute()
        {
            return GetCurrentDeviceType();
        }

        protected TerminalType GetCurrentDeviceType()
        {
            if (TerminalTypeChecker.Instance.CurrentTerminalType == TerminalType.Ingenico ||
                TerminalTypeChecker.Instance.CurrentTerminalType == TerminalType.MagTek)
            {
                return TerminalType.Mobile;
            }
            else
            {
                return TerminalTypeChecker.Instance.CurrentTerminalType;
            }
        }
    }
}
