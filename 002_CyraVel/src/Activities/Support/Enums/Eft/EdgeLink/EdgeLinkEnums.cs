/*
 * Codes for EdgeLink exchanges: card account kinds, requested and processed transaction types,
 * response codes, labels for result fields, and the positions of fields in extended entry data.
 * The numbers are explicit, and several of these enums share member names under different values,
 * so converting from one to another has to go by name rather than by casting the int. Where zero
 * is a real outcome rather than Unknown or None, a default or never-set value quietly reads as
 * that outcome.
 */
namespace CyraVel.Activities.Support.Enums.Eft.EdgeLink
{
    public enum EdgeLinkAccountType
    {
        Unknown = 0,
        MasterCard = 1,
        Visa = 2,
        AmericanExpress = 3,
        DinersClub = 4,
        Discover = 5,
        JCB = 6,
        Credit = 7,
        EPGift = 8,
        Gift = 9,
    }

    /// <summary>
    /// Purchase through DebitReturn (1 to 4) match EdgeLinkTransactionType, but from Force on the
    /// numbers drift: Force is 5 here and 6 there, so casting Force across gives
    /// EdgeLinkTransactionType.DebitOrCreditPurchase.
    /// </summary>
    public enum EdgeLinkProcessedTransactionType
    {
        Unknown = 0,
        Purchase = 1,
        Return = 2,
        DebitPurchase = 3,
        DebitReturn = 4,
        Force = 5,
        PreAuthorization = 6,
        Adjustment = 7,
        Void = 8,
        Reversal = 9,
        EBTSale = 10,
        EBTCashBenefit = 11,
        EBTReturn = 12,
        Alias = 13,
        TransactionCompleted = 14,
        TransactionDenied = 15,
        TransactionInvalid = 16,
        TransactionPending = 17,
        TransactionVoided = 18,
    }

    public enum EdgeLinkResponseCode
    {
        /// <summary>
        /// Unknown is -1 and Approval is 0, so a default or never-set code reads as Approval.
        /// Enum.GetValues orders by unsigned value, so the negatives TransactionNotCompleted,
        /// ExternalCancel and Unknown come last; an int in a gap, such as 6, casts to an unnamed
        /// value.
        /// </summary>
        Unknown = -1,
        Approval = 0,
        Decline = 1,
        Call = 2,
        Success = 3,
        Inquiry = 4,
        AliasSuccess = 5,
        PartialApproval = 7,
        ReportComplete = 8,
        AutoDecline = 9,
        InvalidExpirationDate = 10,
        PreverificationFailure = 31,
        DuplicateField = 802,
        AuthenticationError = 805,
        RequiredFieldNotSent = 809,
        InconsistentConditionalField = 810,
        ImproperFieldData = 811,
        DuplicateTransaction = 813,
        InvalidReference = 814,
        TransactionAlreadyVoided = 815,
        TransactionAlreadyCaptured = 816,
        TemporaryServiceOutage = 820,
        ProcessingHostUnavailable = 821,
        InvalidAccountData = 823,
        InvalidCardType = 827,
        CardTypeNotSupported = 828,
        CardCodeRequired = 829,
        AddressRequired = 830,
        PostalCodeRequired = 831,
        ProcessorError = 901,
        TransactionNotCompleted = -500,
        ExternalCancel = -600,
        OfflineApproved = 902,
        OfflineDeclined = 903,
        Void = 904,
    }

    /// <summary>
    /// Values run without gaps from 0 to 34; None at 0 is the default, and the Receipt_ members sit
    /// together at 19 to 32.
    /// </summary>
    public enum EdgeLinkResultLabel
    {
        None = 0,
        Result = 1,
        Type = 2,
        ApprovalCode = 3,
        AvsResult = 4,
        Swiped = 5,
        Clerk = 6,
        XCAccountId = 7,
        XCTransactionId = 8,
        Account = 9,
        Expiration = 10,
        AccountType = 11,
        Amount = 12,
        ApprovedAmount = 13,
        Description = 14,
        Signature = 15,
        Name = 16,
        Balance = 17,
        CardHolderName = 18,
        Receipt_ApplicationIdentifier = 19,
        Receipt_ApplicationPreferredName = 20,
        Receipt_AuthorizationResponseCode = 21,
        Receipt_EntryLegend = 22,
        Receipt_EntryMethod = 23,
        Receipt_TerminalVerificationResults = 24,
        Receipt_ApplicationCryptogram = 25,
        Receipt_ApplicaitonTransactionCounter = 26,
        Receipt_TransactionStatusInformation = 27,
        Receipt_TransactionReferenceNumber = 28,
        Receipt_ValidationCode = 29,
        Receipt_MerchantId = 30,
        Receipt_TransactionId = 31,
        Receipt_TransactionDateTime = 32,
        Success = 33,
        XmlOrException = 34,
    }

    /// <summary>
    /// ACTIVATION through REDEMPTION (18 to 22) are upper case, so ToString and a case-sensitive
    /// Enum.Parse use those exact spellings, for example "BALANCE" rather than "Balance".
    /// </summary>
    public enum EdgeLinkTransactionType
    {
        Unknown = 0,
        Purchase = 1,
        Return = 2,
        DebitPurchase = 3,
        DebitReturn = 4,
        DebitOrCreditPurchase = 5,
        Force = 6,
        PreAuthorization = 7,
        Adjustment = 8,
        Void = 9,
        ArchiveVaultAdd = 10,
        ArchiveVaultUpdate = 11,
        ArchiveVaultDelete = 12,
        ArchiveVaultQuery = 13,
        EbtSale = 14,
        EbtCashBenefit = 15,
        EbtReturn = 16,
        EbtForce = 17,
        ACTIVATION = 18,
        BALANCE = 19,
        FUND = 20,
        PREPAID = 21,
        REDEMPTION = 22,
    }

    /// <summary>
    /// Positions of the fields in the EFT extended entry data of an EdgeLink reply; the header
    /// holds 35 lengths, and the positions past the last one here are not read.
    /// </summary>
    public enum EECResult
    {
        /// <summary>
        /// Consecutive from 0, so a member cast to int is the position itself: AccountNumberIndex
        /// reads position 0 and OfflineFlagIndex position 24.
        /// </summary>
        AccountNumberIndex = 0,
        ExpirationDateIndex = 1,
        ApprovalCodeIndex = 2,
        AccountTypeIndex = 3,
        EntryLegendIndex = 4,
        EntryMethodIndex = 5,
        CardHolderNameIndex = 6,
        TerminalVerificationResultsIndex = 7,
        ApplicationIdentifierIndex = 8,
        AvsOrCvvResultIndex = 9,
        AuthorizationResponseCodeIndex = 10,
        ApproveAmountIndex = 11,
        ApplicationPreferredNameIndex = 12,
        ApplicationCryptoProgramIndex = 13,
        ApplicatonTransactionCounterIndex = 14,
        TransactionStatusInformationIndex = 15,
        TransactionReferenceNumberIndex = 16,
        ValidationCodeIndex = 17,
        MerchantIdIndex = 18,
        TransactionIdIndex = 19,
        TransactionDateTimeIndex = 20,
        EntryTypeIndex = 21,
        XCTransactionIdIndex = 22,
        ResultIndex = 23,
        OfflineFlagIndex = 24,
    }
}
