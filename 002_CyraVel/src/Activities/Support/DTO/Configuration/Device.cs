namespace CyraVel.Activities.Support.DTO.Configuration
{
    using global::CyraVel.Activities.Support.Enums;

    /// <summary>
    /// A payment device's configuration; a device whose terminal type is not defined is the
    /// register's own terminal.
    /// </summary>
    public class Device
    {
        public TerminalType TerminalType { get; set; }
    }
}
