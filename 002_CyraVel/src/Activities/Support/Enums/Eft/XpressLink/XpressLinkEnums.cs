/*
 * Codes for XpressLink: response codes, AVS and card-code results, card kinds and transaction
 * types. The AVS and card-code members carry a one-letter System.ComponentModel Description, which
 * reflection reads to go between a letter and its member. Unknown is -1 in XPressLinkResponseCode,
 * so its default value is Approval, not Unknown.
 */
using System.ComponentModel;

namespace CyraVel.Activities.Support.Enums.Eft.XpressLink
{
    public enum XPressLinkResponseCode
    {
        Unknown = -1,
        Approval = 0,
        Decline = 1,
        VoiceAuth = 2,
        PartialApproval = 7,
        ExpireWithoutApproval = 101,
        IncorrectModeProd = 806,
        IncorrectModeTest = 807,
        IncorrectModeDev = 808,
        IncorrectFormat = 811,
        AccountInProcess = 818,
        AccountLocked = 819,
        XWebDown = 820,
        ParamError = 821,
        InvalidField = 823,
        IncorrectMarketType = 824,
        TSysError = 900,
        GlobalTSysError = 901,
    }

    public enum XpressLinkAVSResponseCode
    {
        [Description("Y")]
        MatchAddressZip = 0,
        [Description("A")]
        MatchStreeAddressOnly = 1,
        /// <summary>
        /// "W" is the 9-digit match and "Z" the 5-digit match.
        /// </summary>
        [Description("W")]
        Match9DigitZipOnly = 2,
        [Description("Z")]
        Match5DigitZipOnly = 3,
        [Description("M")]
        NoMatchAddressZip = 4,
        [Description("U")]
        AVSNotAvailable = 5,
        [Description("R")]
        Retry = 6,
        [Description("E")]
        Error = 7,
        [Description("S")]
        ServiceNotSupported = 8,
    }

    public enum XpressLinkCardResponseCode
    {
        /// <summary>
        /// The same letter means different things across the two lettered enums: "M" is Match here
        /// but NoMatchAddressZip in XpressLinkAVSResponseCode, and "U" is Unavailable here but
        /// AVSNotAvailable there, so a letter must be looked up in the enum it belongs to.
        /// </summary>
        [Description("M")]
        Match = 0,
        [Description("N")]
        NoMatch = 1,
        [Description("P")]
        NotProcessed = 2,
        [Description("U")]
        Unavailable = 3,
    }

    public enum XpressLinkCardType
    {
        Unknown = 0,
        Credit = 1,
        Debit = 2,
    }

    public enum XpressLinkTransactionType
    {
        Unknown = 0,
        CreditSaleTransaction = 1,
        CreditReturnTransaction = 2,
        CreditAuthTransaction = 3,
        CreditCaptureTransaction = 4,
        CreditVoidTransaction = 5,
        CreditUpdateTransaction = 6,
        DebitSaleTransaction = 7,
        DebitReturnTransaction = 8,
        DebitVoidTransaction = 9,
        EBTSaleTransaction = 10,
        EBTReturnTransaction = 11,
        VoidReturnTransaction = 12,
        BatchRequestTransaction = 13,
    }
}
