namespace CyraVel.Configuration.Management.Views.Enums
{
    /// <summary>
    /// Another enum with this name but different members exists in the configuration enums
    /// namespace; the using directives decide which one a file sees.
    /// </summary>
    public enum SettingChangedEventType
    {
        Unknown = 0,
        EbtEnabled = 1,
        GiftCardsEnabled = 2,
    }
}
