namespace CyraVel.Configuration.Management.Views.Enums
{
    /// <summary>
    /// The kind of setting a settings tab reports as changed.
    /// </summary>
    public enum SettingChangedEventType
    {
        Unknown = 0,
        EbtEnabled = 1,
        GiftCardsEnabled = 2,
        Merchant = 3,
        OnScreenSigCapture = 4,
    }
}
