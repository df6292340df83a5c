using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Configuration;
using CyraVel.Configuration;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The kind of payment terminal at this register, from the physical device type in the
    /// settings; a device the plug-in does not drive itself is None.
    /// </summary>
    public class TerminalTypeChecker
    {
        public static TerminalTypeChecker Instance { get; } = new TerminalTypeChecker();

        public TerminalType CurrentTerminalType
        {
            get
            {
                switch (CyraVelConfiguration.PhysicalDeviceType)
                {
                    case PhysicalDeviceType.Ingenico:
                        return TerminalType.Ingenico;
                    case PhysicalDeviceType.HostPay:
                        return TerminalType.HostPay;
                    default:
                        return TerminalType.None;
                }
            }
        }
    }
}
