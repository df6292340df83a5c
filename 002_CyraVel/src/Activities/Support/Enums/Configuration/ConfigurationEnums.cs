/*
 * Setting values for gift card kinds, payment device family and store-and-forward handling; zero
 * is each default, so unset fields read as PreValued, Unknown or Ask.
 */
namespace CyraVel.Activities.Support.Enums.Configuration
{
    public enum GiftCardType
    {
        PreValued = 0,
        OpenValued = 1,
        Reload = 2,
        Activation = 3,
        Custom = 4,
        Redemption = 5,
        Voucher = 6,
    }

    public enum PhysicalDeviceType
    {
        Unknown = 0,
        Ingenico = 1,
        Datacap = 2,
        HostPay = 3,
    }

    public enum StoreAndForwardBehavior
    {
        Ask = 0,
        Store = 1,
        Reject = 2,
        AlwaysForward = 3,
    }
}
