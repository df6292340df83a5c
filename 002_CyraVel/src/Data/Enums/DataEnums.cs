/*
 * Data-layer enums for card account kinds, magnetic tracks, processors, payment and request types,
 * configuration types, store-and-forward status and tender types. An unset field reads as the
 * member at 0, except in RequestType, which has no zero member, and PaymentProcessorType, whose
 * zero is Fenrodex. TenderType adds a Description attribute that gives each member a display text.
 */
using System.ComponentModel;

namespace CyraVel.Data.Enums
{
    /// <summary>
    /// Numbering differs from EdgeLinkAccountType (Visa is 4 here, 2 there); convert by name. The
    /// card members equal a card number's first digit; the other kinds start at 100.
    /// </summary>
    public enum PayerDataAccountType
    {
        Unknown = 0,
        AmericanExpress = 3,
        Visa = 4,
        Mastercard = 5,
        Discover = 6,
        /// <summary>
        /// JCB is 30, two digits, unlike the single-digit card members before it.
        /// </summary>
        JCB = 30,
        Undefined = 100,
        FleetManaged = 101,
        Airline = 102,
        FundedWalletCard = 103,
        TieredCard = 104,
        PetroleumFleetManagedCard = 105,
        HealthCareCard = 106,
        EFT = 107,
        Aid = 108,
        Phone = 109,
        Both = 110,
    }

    /// <summary>
    /// The magnetic tracks of a card that were read; a swiped card gives track 2.
    /// </summary>
    public enum MagneticTransInformationTracks
    {
        None = 0,
        /// <summary>
        /// Track2 equals its track number; 1 and 3 have no member, so casting them gives unnamed
        /// values.
        /// </summary>
        Track2 = 2,
    }

    /// <summary>
    /// The kind of account behind a card.
    /// </summary>
    public enum AccountType
    {
        /// <summary>
        /// Credit is 0, so an unset AccountType reads as Credit.
        /// </summary>
        Credit = 0,
        Debit = 1,
    }

    public enum PaymentProcessorType
    {
        /// <summary>
        /// Unknown is -1, so an unset processor field reads as Fenrodex, not Unknown.
        /// </summary>
        Unknown = -1,
        Fenrodex = 0,
        EdgeLinkPC = 1,
        XpressLinkCloud = 2,
        /// <summary>
        /// StoreAndForward also appears in PaymentType, at 18; the two are separate enums, so
        /// convert by name.
        /// </summary>
        StoreAndForward = 3,
        HostPay = 4,
    }

    public enum PaymentType
    {
        Unknown = 0,
        Sale = 1,
        IndependentReturn = 2,
        DependentReturn = 3,
        Void = 4,
        ManagedPayerData = 5,
        GiftRedeem = 6,
        GiftReturn = 7,
        GiftActivate = 8,
        GiftReload = 9,
        ReverseGift = 10,
        BalanceCheck = 11,
        GiftCashOut = 12,
        GiftIssue = 13,
        GiftVoid = 14,
        Debit = 15,
        EbtSnap = 16,
        EbtCash = 17,
        StoreAndForward = 18,
    }

    public enum RequestType
    {
        /// <summary>
        /// No member is 0, so default(RequestType) has no name and ToString gives "0"; Undefined is
        /// 1, so an unset value and Undefined differ.
        /// </summary>
        Undefined = 1,
        Sale = 2,
        Return = 3,
        VoidSale = 4,
        VoidReturn = 5,
        SaleAdjustment = 6,
        QuerySale = 7,
        QueryReturn = 8,
        DebitPurchase = 9,
        DebitRefund = 10,
        VoidDebitPurchase = 11,
        VoidDebitRefund = 12,
        QueryDebitPurchase = 13,
        QueryDebitRefund = 14,
        GiftActivation = 15,
        GiftIssue = 16,
        GiftMerchandiseReturn = 17,
        GiftRedeem = 18,
        GiftTip = 19,
        GiftReload = 20,
        GiftCashOut = 21,
        GiftBalanceInquiry = 22,
        GiftCancel = 23,
        GiftReverse = 24,
        PreAuth = 25,
        ForceSale = 26,
        RemovePayer = 27,
    }

    /// <summary>
    /// Undefined is what CyraVelConfigurationTypeLabel gives for an unknown label.
    /// </summary>
    public enum CyraVelConfigurationType
    {
        /// <summary>
        /// Unknown (0) is the default; Undefined (53) and None (54) are separate values, so a test
        /// for one of them does not catch the others.
        /// </summary>
        Unknown = 0,
        BaseFenrodexOrderId = 1,
        POS = 2,
        CheckGuarantee = 3,
        CheckGuaranteeWithZipCode = 4,
        Credit = 5,
        CreditWithCvvChantToken = 6,
        CreditWithCvvChant = 7,
        CreditWithEmvChipCardNumber = 8,
        CreditWithEmvChipCardNumberAndCardAcceptorData = 9,
        CreditWithEmvChipCardNumberAndExpiration = 10,
        CreditWithEmvChipCardNumberExpirationAndCardAcceptorData = 11,
        CreditWithEmvChipCardNumberExpirationName = 12,
        CreditWithEmvChipCardNumberExpirationTotalAmount = 13,
        CreditWithEmvChipCardNumberExpirationTotalAmountAndCardAcceptorData = 14,
        CreditWithEmvChipCardNumberExpirationTotalAmountName = 15,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndCardAcceptorData = 16,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddress = 17,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndCardAcceptorData = 18,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCode = 19,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCodeAndCardAcceptorData = 20,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndZipCode = 21,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndZipCodeAndCardAcceptorData = 22,
        CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddress = 23,
        CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressAndCardAcceptorData = 24,
        CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressZipCode = 25,
        CreditWithEmvChipCardNumberExpirationTotalAmountStreetAddressZipCodeAndCardAcceptorData = 26,
        CreditWithEmvChipCardNumberExpirationTotalAmountZipCode = 27,
        CreditWithEmvChipCardNumberExpirationTotalAmountZipCodeAndCardAcceptorData = 28,
        CreditWithEmvChipCardNumberExpirationStreetAddress = 29,
        CreditWithEmvChipCardNumberExpirationStreetAddressAndCardAcceptorData = 30,
        CreditWithEmvChipCardNumberExpirationStreetAddressAndZipCode = 31,
        CreditWithEmvChipCardNumberExpirationStreetAddressZipCodeAndCardAcceptorData = 32,
        CreditWithEmvChipCardNumberExpirationZipCode = 33,
        CreditWithEmvChipCardNumberExpirationZipCodeAndCardAcceptorData = 34,
        CreditWithStreetAddress = 35,
        CreditWithStreetAddressAndZipCode = 36,
        CreditWithZipCode = 37,
        FleetCard = 38,
        PrivateLabel = 39,
        Debit = 40,
        EncryptionOnly = 41,
        ValueAdded = 42,
        MobileProvision = 43,
        MobileProvisionWithPayment = 44,
        MobileProvisionWithScan = 45,
        MobilePayment = 46,
        Stc = 47,
        UniversalPayment = 48,
        UniversalPayemntWithCashAmount = 49,
        Barcode = 50,
        MobileProvisionWithScanAndPayment = 51,
        CreditWithEmvChipCardNumberExpirationTotalAmountNameAndStreetAddressAndZipCodeAndCardAcceptorTypeAndCvv2ChantTokenWithCvv = 52,
        Undefined = 53,
        None = 54,
    }

    public enum StoreAndForwardStatus
    {
        /// <summary>
        /// IStoreAndForwardRepository counts and lists records by these values through
        /// CountByStatus and ByStatus; Unknown is 0, the default.
        /// </summary>
        Unknown = 0,
        Pending = 1,
        Processed = 2,
        Error = 3,
    }

    /// <summary>
    /// Declared out of numeric order; Enum.GetValues sorts by unsigned value, so it lists Other (0)
    /// first up to CreditOnly (7) and Not_Configured (-1) last. Credit's Description is
    /// "Credit/Debit" and CreditOnly's is "Credit", so finding a member by the Description text
    /// "Credit" gives CreditOnly, while Enum.Parse on "Credit" gives Credit.
    /// </summary>
    public enum TenderType
    {
        [Description("Not_Configured")]
        Not_Configured = -1,
        [Description("Other")]
        Other = 0,
        [Description("Credit/Debit")]
        Credit = 1,
        [Description("GiftCard")]
        GiftCard = 2,
        [Description("FoodStamp")]
        FoodStamp = 6,
        [Description("CashBenefit")]
        CashBenefit = 3,
        [Description("Debit")]
        Debit = 5,
        [Description("StoreAccount")]
        StoreAccount = 4,
        [Description("Credit")]
        CreditOnly = 7,
    }

    /// <summary>
    /// This and the four enums below each have one member at 0, so every default value is that
    /// member and any other int casts to an unnamed value.
    /// </summary>
    public enum Managed_Payer_Data
    {
        None = 0,
    }

    public enum PickupTransmissionOption
    {
        Individual = 0,
    }

    public enum ByPassEmvFallBack
    {
        BypassEmv = 0,
    }

    public enum CCProcessor
    {
        Default = 0,
    }

    public enum ExceptionLevelType
    {
        Error = 0,
    }
}
