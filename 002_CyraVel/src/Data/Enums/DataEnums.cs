using System.ComponentModel;

namespace CyraVel.Data.Enums
{
    /// <summary>
    /// Numbering differs from EdgeLinkAccountType (Visa is 4 here, 2 there); convert by name.
    /// </summary>
    public enum PayerDataAccountType
    {
        Unknown = 0,
        AmericanExpress = 3,
        Visa = 4,
        Mastercard = 5,
        Discover = 6,
        JCB = 30,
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
        StoreAndForward = 3,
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
    }

    public enum RequestType
    {
        /// <summary>
        /// Undefined is one, so default(RequestType) is an unnamed zero.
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

    public enum CyraVelConfigurationType
    {
        Unknown = 0,
        BaseFenrodexOrderId = 1,
    }

    public enum StoreAndForwardStatus
    {
        Unknown = 0,
        Pending = 1,
        Processed = 2,
        Error = 3,
    }

    /// <summary>
    /// The Description text, not the name, is the display label; Credit shows as "Credit/Debit" and
    /// CreditOnly as "Credit". Values are not in declaration order.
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
}
