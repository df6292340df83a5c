/*
 * Enums for DTG, EEC, HostPay and Fenrodex values, tender handling, terminals and the line
 * display. Most start with NotDefined at 0, so an unset field reads as NotDefined; the exceptions
 * are EECResultCode and HostPaySecondaryResponseCode, whose NotDefined is -1, EECAction, whose
 * only member is 0, and LineDisplayAction, which has no zero member. Several enums share member
 * names under different numbers, so values must be converted by name, not by casting the int. A
 * public member's signature cannot use one of the internal enums here.
 */
namespace CyraVel.Activities.Support.Enums
{
    /// <summary>
    /// AmericanExpress through Visa (1 to 4) match EECCardBrand, but 5 is DinersClub here and
    /// Maestro there, and 6 is JapanCreditBureau here and Diners there, so a cast from EECCardBrand
    /// keeps the name only for the first four.
    /// </summary>
    public enum DTGCardBrand
    {
        NotDefined = 0,
        AmericanExpress = 1,
        Discover = 2,
        Mastercard = 3,
        Visa = 4,
        DinersClub = 5,
        JapanCreditBureau = 6,
        PayPal = 7,
        ChinaUnionPay = 8,
    }

    internal enum DTGCardType
    {
        NotDefined = 0,
        Credit = 1,
        DebitCredit = 2,
        DebitATM = 3,
        FlexibleSpendingAccount = 4,
        Chip = 5,
        Magnetic = 6,
        Prepaid = 7,
    }

    public enum DTGClientInteractionType
    {
        NotDefined = 0,
        Transaction = 1,
        Reporting = 2,
        InteractAway = 3,
        InteractConnected = 4,
        ReadOnly = 5,
    }

    internal enum DTGDuplicateMode
    {
        NotDefined = 0,
        On = 1,
        Off = 2,
        CheckByCard = 3,
        CheckLTOP = 4,
        NoCheck = 5,
    }

    /// <summary>
    /// Keyed is 1 and Swiped 2, as in HostPayEntryMode, but EECEntryType has Swiped at 1 and Keyed
    /// at 7, so a cast from EECEntryType.Swiped lands on Keyed.
    /// </summary>
    internal enum DTGEntryMethod
    {
        NotDefined = 0,
        Keyed = 1,
        Swiped = 2,
        Inserted = 3,
        Contactless = 4,
        Barcode = 5,
        Manual = 6,
    }

    internal enum DTGPointOfSaleType
    {
        NotDefined = 0,
        PersonalComputer = 1,
        Terminal = 2,
        ElectronicCardReader = 3,
        Standalone = 4,
        Store = 5,
        StoreManual = 6,
    }

    /// <summary>
    /// Approval is 1 here but 0 in EdgeLinkResponseCode and XPressLinkResponseCode, so an EdgeLink
    /// approval cast straight to this enum gives NotDefined.
    /// </summary>
    public enum DTGResponseCode
    {
        NotDefined = 0,
        Approval = 1,
        Decline = 2,
        Call = 3,
        PartialApproval = 4,
        AutoDecline = 5,
        InvalidExpirationDate = 6,
        PreverificationFailure = 7,
        ZeroDollarAuthorizationApproval = 8,
        InvalidUserCredentials = 9,
        UserLockedOut = 10,
        SecurityNotSet = 11,
        PasswordExpired = 12,
        TemporaryPasswordNeedsUpdated = 13,
        GatewayError = 14,
        ProcessorError = 15,
        AuthenticationError = 16,
        NeedsRetry = 17,
        Void = 18,
    }

    /// <summary>
    /// Values are not in track order: Both is 4 and Chip 5, then the combinations that include
    /// track 3 run from 6 to 9, with Track3 alone last.
    /// </summary>
    internal enum DTGTrackCapability
    {
        NotDefined = 0,
        None = 1,
        TrackOne = 2,
        TrackTwo = 3,
        Both = 4,
        Chip = 5,
        Track1And3 = 6,
        Track1and2and3 = 7,
        Track2And3 = 8,
        Track3 = 9,
    }

    /// <summary>
    /// Runs 1 to 13 without gaps; Void is 13 here but 9 in EdgeLinkTransactionType, so convert by
    /// name.
    /// </summary>
    internal enum DTGTransactionType
    {
        NotDefined = 0,
        CreditSale = 1,
        CreditReturn = 2,
        AliasLookup = 3,
        Activation = 4,
        Balance = 5,
        FundLoad = 6,
        PIN = 7,
        Prepaid = 8,
        Purchase = 9,
        PurchaseReturn = 10,
        Redemption = 11,
        Reversal = 12,
        Void = 13,
    }

    /// <summary>
    /// Members 1 to 15 share names with HostPayCardBrand in another order: Visa is 4 here and 1
    /// there, so casting EECCardBrand.Visa gives HostPayCardBrand.AmericanExpress. Unknown is 15,
    /// not 0.
    /// </summary>
    internal enum EECCardBrand
    {
        NotDefined = 0,
        AmericanExpress = 1,
        Discover = 2,
        Mastercard = 3,
        Visa = 4,
        Maestro = 5,
        Diners = 6,
        EnRoute = 7,
        JCB = 8,
        CarteBlanche = 9,
        MBNA = 10,
        Switch = 11,
        Solo = 12,
        SearsCA = 13,
        Electron = 14,
        Unknown = 15,
        EBTElectronicPayment = 16,
        EBTElectronicWic = 17,
        GateGourmetGiftCard = 18,
        GiftCards = 19,
        POSWright = 20,
        PrizeCardPrizeGame = 21,
        PropCards = 22,
        RedNovaDebit = 23,
        RedTransits = 24,
        RedoTopupWebcash = 25,
        RedotCardsPropertyIndependent = 26,
    }

    /// <summary>
    /// Debit is 1 and Credit 2, while AccountType in CyraVel.Data.Enums has Credit 0 and Debit 1,
    /// so casting AccountType.Credit gives NotDefined here even though Debit happens to land on
    /// Debit.
    /// </summary>
    public enum EECCreditDebit
    {
        NotDefined = 0,
        Debit = 1,
        Credit = 2,
        CreditOnly = 3,
    }

    public enum EECEBTType
    {
        NotDefined = 0,
        CashBenefit = 1,
        FoodStamp = 2,
        EBTDebitOrCredit = 3,
        EBTVoucher = 4,
        Voucher = 5,
    }

    public enum EECEntryType
    {
        NotDefined = 0,
        Swiped = 1,
        Chip = 2,
        ChipDecline = 3,
        ChipError = 4,
        FallbackKeyed = 5,
        FallbackSwiped = 6,
        Keyed = 7,
        WaveAndPay = 8,
    }

    /// <summary>
    /// NotDefined is -1 and Success is 0, so a default or unset value reads as Success. No member
    /// has 13, 16, 17, 18 or 21 to 99; casting one gives an unnamed value that Enum.IsDefined
    /// rejects.
    /// </summary>
    public enum EECResultCode
    {
        NotDefined = -1,
        Success = 0,
        NotSupportedByDevice = 1,
        CommError = 2,
        Canceled = 3,
        Fail = 4,
        NoDeviceConfigured = 5,
        DeviceNotConfigured = 6,
        DeviceInitError = 7,
        InvalidCardType = 8,
        InvalidCcNumber = 9,
        InvalidAmount = 10,
        InvalidTrack2 = 11,
        Declined = 12,
        CardNotSupported = 14,
        ChipReadError = 15,
        CardBlocked = 19,
        ContactlessFallback = 20,
        MissingRequiredField = 100,
        ImproperDataFormat = 101,
        OfflineApproved = 102,
    }

    /// <summary>
    /// Payment kinds and PinPad prompts share one numbering, 1 to 39 with no gaps.
    /// </summary>
    internal enum EECTransactionType
    {
        NotDefined = 0,
        CreditSale = 1,
        CreditReturn = 2,
        CreditOnlineCapture = 3,
        CreditOfflineCapture = 4,
        CreditAuthorization = 5,
        CreditUpdate = 6,
        CreditVoid = 7,
        DebitSale = 8,
        DebitReturn = 9,
        PinPadPromptCardSwipe = 10,
        PinPadPromptSecureCardSwipe = 11,
        PinPadPromptDebitCredit = 12,
        PinPadPromptYesNo = 13,
        PinPadPromptSignature = 14,
        PinPadDisplayText = 15,
        PinPadPromptTip = 16,
        PinPadPromptManualCardData = 17,
        PinPadPromptDebitPin = 18,
        PinPadReset = 19,
        EbtSale = 20,
        EbtReturn = 21,
        AliasCreate = 22,
        AliasUpdate = 23,
        AliasDelete = 24,
        PinPadGetUserPort = 25,
        PinPadDisplayScrollingText = 26,
        PinPadGetConfiguredDevice = 27,
        PinPadGetDeviceName = 28,
        AliasLookup = 29,
        Check = 30,
        Credit = 31,
        IssueRewards = 32,
        Refund = 33,
        Reward = 34,
        RewardManualSwipe = 35,
        RewardRedeem = 36,
        Sale = 37,
        SaleWithManualSwipe = 38,
        Void = 39,
    }

    public enum EdgeIndustryType
    {
        NotDefined = 0,
        Retail = 1,
        Restaurant = 2,
        Moto = 3,
        ECommerce = 4,
        Auto = 5,
        Fuel = 6,
        Hotel = 7,
        POS = 8,
    }

    public enum HostPayAVSCode
    {
        NotDefined = 0,
        NoMatch = 1,
        AddressMatchPostalMatch = 2,
        AddressMatchFiveDigitPostalMatch = 3,
        AddressMatchPostalNoMatch = 4,
        AddressNoMatchPostalMatch = 5,
        AddressNoMatchFiveDigitPostalMatch = 6,
        InformationNotAvailable = 7,
        NoResponse = 8,
        NotSupportedForTransaction = 9,
        NotSupportedByIssuer = 10,
        NotSupportedForCardBrand = 11,
        IncorrectFormat = 12,
    }

    public enum HostPayCardBrand
    {
        NotDefined = 0,
        Visa = 1,
        Mastercard = 2,
        Maestro = 3,
        AmericanExpress = 4,
        Discover = 5,
        Diners = 6,
        EnRoute = 7,
        JCB = 8,
        CarteBlanche = 9,
        MBNA = 10,
        Switch = 11,
        Solo = 12,
        SearsCA = 13,
        Electron = 14,
        Unknown = 15,
    }

    public enum HostPayChargeType
    {
        NotDefined = 0,
        Sale = 1,
        Authorization = 2,
        Capture = 3,
        Adjustment = 4,
        Credit = 5,
        ForceSale = 6,
        Void = 7,
        VoidCredit = 8,
        DeleteCustomer = 9,
        Signature = 10,
        QueryPayment = 11,
        QueryCredit = 12,
    }

    public enum HostPayClientInteractionType
    {
        NotDefined = 0,
        Transaction = 1,
        PaymentPage = 2,
        API = 3,
    }

    /// <summary>
    /// No member has 6; NoResponseFromSystem is 7, so casting 6 yields an unnamed value.
    /// </summary>
    public enum HostPayCreditCardVerificationCode
    {
        NotDefined = 0,
        Match = 1,
        NoMatch = 2,
        NotProcessed = 3,
        ShouldHaveBeenPresent = 4,
        NotSupportedByIssuer = 5,
        NoResponseFromSystem = 7,
    }

    /// <summary>
    /// Check is 1 and NoCheck 2, while DTGDuplicateMode has NoCheck at 5, so duplicate settings
    /// convert by name.
    /// </summary>
    public enum HostPayDuplicateCheckType
    {
        NotDefined = 0,
        Check = 1,
        NoCheck = 2,
    }

    public enum HostPayEntryMode
    {
        NotDefined = 0,
        Keyed = 1,
        Swiped = 2,
        Automatic = 3,
        HID = 4,
        EMV = 5,
    }

    /// <summary>
    /// Members 17 to 29 are lower-case snake_case, so their ToString text is exactly that spelling,
    /// for example "bill_first_name_visible"; Enum.Parse is case-sensitive by default, so
    /// "Bill_First_Name_Visible" fails.
    /// </summary>
    public enum HostPayPayloadParameterType
    {
        NotDefined = 0,
        AccountToken = 1,
        ChargeTotal = 2,
        ChargeType = 3,
        DuplicateCheck = 4,
        EntryMode = 5,
        Industry = 6,
        ManagePayerData = 7,
        OrderId = 8,
        PayerIdentifier = 9,
        ReferenceId = 10,
        Span = 11,
        TransactionType = 12,
        PromptSignature = 13,
        TaxAmount = 14,
        BillPostalCode = 15,
        PurchaseOrderNumber = 16,
        customer_information_visible = 17,
        bill_customer_title_visible = 18,
        bill_first_name_visible = 19,
        bill_middle_name_visible = 20,
        bill_last_name_visible = 21,
        bill_company_visible = 22,
        bill_address_one_visible = 23,
        bill_address_two_visible = 24,
        bill_city_visible = 25,
        bill_state_or_province_visible = 26,
        bill_country_code_visible = 27,
        bill_postal_code_visible = 28,
        background_color = 29,
        /// <summary>
        /// The labels of an authorization through the HostPay web API.
        /// </summary>
        RequestType = 30,
        AuthorizationAmount = 31,
        RealTimeTransaction = 32,
        TerminalID = 33,
        TerminalType = 34,
        EBTOperationType = 35,
        EBTOperation = 36,
        RequestReceiptFormat = 37,
        OperatorID = 38,
        CustomerVerificationMethod = 39,
        CustomerVerificationValue = 40,
        CardDataSource = 41,
        PurchaseID = 42,
    }

    /// <summary>
    /// Values run 0 to 64 without gaps. From 49 to 62 the receipt fields pair up: each value sits
    /// at an odd number and its label at the next even one, for example ReceiptCardNumber 53 and
    /// ReceiptCardNumberLabel 54.
    /// </summary>
    public enum HostPayQueryPaymentParameter
    {
        NotDefined = 0,
        ResponseCode = 1,
        ResponseCodeText = 2,
        RetryRecommended = 3,
        Resubmittable = 4,
        SecondaryResponseCode = 5,
        OrderId = 6,
        ReferenceId = 7,
        OriginalReferenceId = 8,
        CaptureReferenceId = 9,
        BankApprovalCode = 10,
        BankTransactionId = 11,
        BatchId = 12,
        AVSCode = 13,
        CreditCardVerificationResponse = 14,
        State = 15,
        TransactionStatus = 16,
        CapturedAmount = 17,
        AuthorizedAmount = 18,
        RequestedAmount = 19,
        OriginalAuthorizedAmount = 20,
        CreditedAmount = 21,
        Amount = 22,
        PONumber = 23,
        ExpirationMonth = 24,
        ExpirationYear = 25,
        Span = 26,
        Bin = 27,
        InitialAction = 28,
        PayerIdentifier = 29,
        Industry = 30,
        PurchaseOrderNumber = 31,
        TransactionConditionCode = 32,
        InvoiceNumber = 33,
        OriginalResponseCode = 34,
        OriginalResponseCodeText = 35,
        OriginalSecondaryResponseCode = 36,
        EMVData = 37,
        CardBrand = 38,
        PaymentType = 39,
        ReturnReasonCode = 40,
        ReturnReasonText = 41,
        AccountType = 42,
        AccountClass = 43,
        PurchaseAmount = 44,
        RefundedAmount = 45,
        ReturnId = 46,
        BankAccount = 47,
        CustomerReceipt = 48,
        ReceiptApprovalCode = 49,
        ReceiptApprovalCodeLabel = 50,
        ReceiptBatchNumber = 51,
        ReceiptBatchNumberLabel = 52,
        ReceiptCardNumber = 53,
        ReceiptCardNumberLabel = 54,
        ReceiptCardType = 55,
        ReceiptCardTypeLabel = 56,
        ReceiptEntryMethod = 57,
        ReceiptEntryMethodLabel = 58,
        ReceiptTransactionId = 59,
        ReceiptTransactionIdLabel = 60,
        ReceiptTransactionType = 61,
        ReceiptTransactionTypeLabel = 62,
        BillingAddressOne = 63,
        BillingZipCode = 64,
    }

    /// <summary>
    /// The Credit states run from 7 to 11 and the others from 1 to 6, so every Credit member is 7
    /// or above.
    /// </summary>
    public enum HostPayQueryPaymentState
    {
        NotDefined = 0,
        Reset = 1,
        Approved = 2,
        Deposited = 3,
        Closed = 4,
        Declined = 5,
        Void = 6,
        CreditReset = 7,
        CreditRefunded = 8,
        CreditClosed = 9,
        CreditDeclined = 10,
        CreditVoid = 11,
    }

    /// <summary>
    /// No members sit between 7 and 99, so a cast from any of those gives an unnamed value.
    /// </summary>
    public enum HostPayResponseCode
    {
        NotDefined = 0,
        SuccessfulTransaction = 1,
        MissingRequiredRequestField = 2,
        InvalidRequestField = 3,
        IllegalTransactionRequest = 4,
        TransactionServerError = 5,
        TransactionNotPossible = 6,
        CreditCardDeclined = 100,
        AcquirerGatewayError = 101,
        PaymentEngineError = 102,
    }

    /// <summary>
    /// NotDefined is -1 and None is 0, so a default value reads as None rather than NotDefined. The
    /// numbering has gaps, such as 1, 25 to 29 and 31 to 59.
    /// </summary>
    public enum HostPaySecondaryResponseCode
    {
        NotDefined = -1,
        None = 0,
        Duplicate = 2,
        NoDuplicate = 3,
        TestTransaction = 4,
        MustSettle = 5,
        InvalidSequenceNumber = 6,
        MerchantToCallIssuer = 7,
        MerchantToHoldCardAndCallIssuer = 8,
        InactiveCard = 9,
        InsufficientFunds = 10,
        MaxReloadAmountExceeded = 11,
        MaxAmountExceeded = 12,
        MaxReloadsExceeded = 13,
        CardAlreadyIssued = 14,
        CardInUse = 15,
        PINLocked = 16,
        CardNotFound = 17,
        CardExpired = 18,
        InvalidPIN = 19,
        CommunicationWithDecryptionProvider = 20,
        EncryptionTransactionReplayed = 21,
        NoPreviousAuthorization = 22,
        PreValuedAmountMismatch = 23,
        OutstandingAuthorization = 24,
        AccountConfigurationProblem = 30,
        AmountExceedsLimit = 60,
        InvalidState = 61,
        InvalidAmount = 64,
        TransactionCountExceedsLimits = 65,
        InvalidTransaction = 68,
        IssuerUnavailable = 71,
        SystemProblem = 72,
        ParallelPaymentFailure = 80,
        ParallelPaymentFailure2 = 81,
        ParallelPaymentFailure3 = 82,
    }

    public enum HostPayTransactionType
    {
        NotDefined = 0,
        CreditCard = 1,
        DebitCard = 2,
        Interac = 3,
    }

    /// <summary>
    /// An enum with this name but different numbering exists in the Eft.Fenrodex namespace (Approved
    /// is 1 here, 0 there), so convert by name.
    /// </summary>
    public enum FenrodexResponseStatus
    {
        NotDefined = 0,
        Approved = 1,
        Declined = 2,
        Unprocessed = 3,
        NoResponse = 4,
    }

    /// <summary>
    /// No member is 0, so default(LineDisplayAction) has no name and its ToString gives "0".
    /// </summary>
    public enum LineDisplayAction
    {
        AddItem = 1,
        DeleteItem = 2,
        ChangeItem = 3,
    }

    public enum MIME
    {
        NotDefined = 0,
        ApplicationXml = 1,
        ApplicationFormUrlEncoded = 2,
        JSON = 3,
    }

    /// <summary>
    /// Same names at the same numbers as FenrodexResponseStatus in this namespace, so an int cast
    /// between those two keeps the name.
    /// </summary>
    internal enum PaygatewayResponseStatus
    {
        NotDefined = 0,
        Approved = 1,
        Declined = 2,
        Unprocessed = 3,
        NoResponse = 4,
    }

    internal enum ReceiptDataToIgnore
    {
        NotDefined = 0,
        TotalAmount = 1,
        SalesTax = 2,
        DateTime = 3,
        OrderId = 4,
    }

    public enum ResponseLocale
    {
        NotDefined = 0,
        EnglishUnitedStates = 1,
    }

    /// <summary>
    /// None is 1, separate from NotDefined at 0, so an unset value and an explicit none are
    /// different values.
    /// </summary>
    public enum TenderInputType
    {
        NotDefined = 0,
        None = 1,
        Device = 2,
        DeviceManualEntry = 3,
        POSManualEntry = 4,
        POSManualEntryPhoneOrder = 5,
        Manual = 6,
        SwipedTrack = 7,
    }

    public enum TenderPaymentType
    {
        NotDefined = 0,
        Sale = 1,
        Void = 2,
        Return = 3,
        Balance = 4,
        Issue = 5,
        Reload = 6,
    }

    public enum TenderRequestType
    {
        NotDefined = 0,
        CreditDebit = 1,
        PrePaid = 2,
        QueryStatus = 3,
    }

    public enum TenderResponseStatus
    {
        NotDefined = 0,
        Success = 1,
        Pending = 2,
        Failure = 3,
    }

    /// <summary>
    /// Ingenico is 8 and HostPay 7 here, but 1 and 3 in PhysicalDeviceType, so device families map
    /// by name. Ingenico models also have members of their own at 2 to 4 beside the general
    /// Ingenico.
    /// </summary>
    public enum TerminalType
    {
        NotDefined = 0,
        None = 1,
        Ingenico_IPP320 = 2,
        Ingenico_ISC250 = 3,
        Ingenico_ICMP = 4,
        MagtekDynaPro = 5,
        Attendant = 6,
        HostPay = 7,
        Ingenico = 8,
        MagTek = 9,
        Mobile = 10,
        POSPADUsingIngenicoSpire = 11,
        Pos = 12,
    }

    /// <summary>
    /// What an EdgeLink request asks for.
    /// </summary>
    public enum EECAction
    {
        /// <summary>
        /// The only member is 0, so every default EECAction value is AdjustSale.
        /// </summary>
        AdjustSale = 0,
    }
}
