namespace CyraVel.Activities.Support.Properties {
    #pragma warning disable 1591
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("CyraVel.Activities.Support.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AccountEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("AccountEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string AccountLastFourFormattedText {
            get {
                return ResourceManager.GetString("AccountLastFourFormattedText", resourceCulture);
            }
        }
        internal static string AccountTypeEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("AccountTypeEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string AddressRequiredEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("AddressRequiredEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string AdjustmentEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("AdjustmentEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string AdjustmentEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("AdjustmentEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string AliasSuccessEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("AliasSuccessEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string AliasTransactionType {
            get {
                return ResourceManager.GetString("AliasTransactionType", resourceCulture);
            }
        }
        internal static string AlwaysDeclineStoreForwardOption {
            get {
                return ResourceManager.GetString("AlwaysDeclineStoreForwardOption", resourceCulture);
            }
        }
        internal static string AlwaysStoreForwardOption {
            get {
                return ResourceManager.GetString("AlwaysStoreForwardOption", resourceCulture);
            }
        }
        internal static string AmericanExpressEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("AmericanExpressEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string AmountEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("AmountEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ApplicationCryptoProgramEdgeLinkResult {
            get {
                return ResourceManager.GetString("ApplicationCryptoProgramEdgeLinkResult", resourceCulture);
            }
        }
        internal static string ApplicationIdentifierEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ApplicationIdentifierEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ApplicationPrefNameEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ApplicationPrefNameEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ApplicationTransactionCounterEdgeLinkResult {
            get {
                return ResourceManager.GetString("ApplicationTransactionCounterEdgeLinkResult", resourceCulture);
            }
        }
        internal static string ApprovalCodeEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ApprovalCodeEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ApprovalEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("ApprovalEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string ApprovedAmountEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ApprovedAmountEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ArchiveVaultAddEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ArchiveVaultAddEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string ArchiveVaultDeleteEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ArchiveVaultDeleteEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string ArchiveVaultQueryEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ArchiveVaultQueryEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string ArchiveVaultUpdateEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ArchiveVaultUpdateEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string AuthenticationErrorEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("AuthenticationErrorEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string AuthResponseCodeEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("AuthResponseCodeEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string AutoDeclineEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("AutoDeclineEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string AvsResultEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("AvsResultEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string BalanceEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("BalanceEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string CallEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("CallEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string CardCodeRequiredEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("CardCodeRequiredEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string CardHolderNameEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("CardHolderNameEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string CardNameEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("CardNameEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string CardTypeNotSupportedEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("CardTypeNotSupportedEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string ClerkEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ClerkEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string DebitOrCreditPurchaseEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("DebitOrCreditPurchaseEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string DebitPurchaseEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("DebitPurchaseEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string DebitPurchaseEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("DebitPurchaseEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string DebitReturnEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("DebitReturnEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string DebitReturnEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("DebitReturnEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string DeclineEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("DeclineEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string DefaultMerchantTokenIdentifier {
            get {
                return ResourceManager.GetString("DefaultMerchantTokenIdentifier", resourceCulture);
            }
        }
        internal static string DescriptionEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("DescriptionEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string DinersClubEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("DinersClubEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string DiscoverEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("DiscoverEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string DuplicateFieldEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("DuplicateFieldEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string DuplicateTransactionEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("DuplicateTransactionEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string EbtCashBenefitEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("EbtCashBenefitEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string EbtForceEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("EbtForceEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string EbtReturnEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("EbtReturnEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string EbtSaleEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("EbtSaleEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string EdgeLinkAccountTypeBinAmericanExpress {
            get {
                return ResourceManager.GetString("EdgeLinkAccountTypeBinAmericanExpress", resourceCulture);
            }
        }
        internal static string EdgeLinkAccountTypeBinDiscover {
            get {
                return ResourceManager.GetString("EdgeLinkAccountTypeBinDiscover", resourceCulture);
            }
        }
        internal static string EdgeLinkAccountTypeBinJCB {
            get {
                return ResourceManager.GetString("EdgeLinkAccountTypeBinJCB", resourceCulture);
            }
        }
        internal static string EdgeLinkAccountTypeBinMastercard {
            get {
                return ResourceManager.GetString("EdgeLinkAccountTypeBinMastercard", resourceCulture);
            }
        }
        internal static string EdgeLinkAccountTypeBinVisa {
            get {
                return ResourceManager.GetString("EdgeLinkAccountTypeBinVisa", resourceCulture);
            }
        }
        internal static string EntryLegendEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("EntryLegendEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string EntryMethodEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("EntryMethodEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ExpirationBaseYear {
            get {
                return ResourceManager.GetString("ExpirationBaseYear", resourceCulture);
            }
        }
        internal static string ExpirationEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ExpirationEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ExternalCancelResponseCode {
            get {
                return ResourceManager.GetString("ExternalCancelResponseCode", resourceCulture);
            }
        }
        internal static string FailedSignatureStatusText {
            get {
                return ResourceManager.GetString("FailedSignatureStatusText", resourceCulture);
            }
        }
        internal static string ForceEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("ForceEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string ForceEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ForceEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string GiftCardItemDefaultQuantity {
            get {
                return ResourceManager.GetString("GiftCardItemDefaultQuantity", resourceCulture);
            }
        }
        internal static string GiftCardItemType {
            get {
                return ResourceManager.GetString("GiftCardItemType", resourceCulture);
            }
        }
        internal static string ImproperFieldDataEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("ImproperFieldDataEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string InconsistentConditionalFieldErrorEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InconsistentConditionalFieldErrorEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string IngenicoCardReadRequestClessEnabledText {
            get {
                return ResourceManager.GetString("IngenicoCardReadRequestClessEnabledText", resourceCulture);
            }
        }
        internal static string IngenicoCardReadRequestMsrEnabledText {
            get {
                return ResourceManager.GetString("IngenicoCardReadRequestMsrEnabledText", resourceCulture);
            }
        }
        internal static string IngenicoCardReadRequestScrEnabledText {
            get {
                return ResourceManager.GetString("IngenicoCardReadRequestScrEnabledText", resourceCulture);
            }
        }
        internal static string IngenicoDeviceTypeLabel {
            get {
                return ResourceManager.GetString("IngenicoDeviceTypeLabel", resourceCulture);
            }
        }
        internal static string IngenicoMsrEncryptionType {
            get {
                return ResourceManager.GetString("IngenicoMsrEncryptionType", resourceCulture);
            }
        }
        internal static string InquiryEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InquiryEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string InvalidAccountDataEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InvalidAccountDataEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string InvalidCardTypeEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InvalidCardTypeEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string InvalidExpirationDateEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InvalidExpirationDateEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string InvalidReferenceEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("InvalidReferenceEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string JcbEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("JcbEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string MasterCardEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("MasterCardEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string MerchantIdEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("MerchantIdEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string PartialApprovalEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("PartialApprovalEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string PostalCodeRequiredEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("PostalCodeRequiredEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string PreAuthorizationEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("PreAuthorizationEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string PreAuthorizationEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("PreAuthorizationEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string PreverificationFailureEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("PreverificationFailureEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string ProcessingHostUnavailableEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("ProcessingHostUnavailableEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string ProcessorErrorEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("ProcessorErrorEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string PromptStoreForwardOption {
            get {
                return ResourceManager.GetString("PromptStoreForwardOption", resourceCulture);
            }
        }
        internal static string PurchaseEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("PurchaseEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string PurchaseEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("PurchaseEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string ReportCompleteEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("ReportCompleteEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string RequiredFieldNotSentEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("RequiredFieldNotSentEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string ResultEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("ResultEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ReturnEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("ReturnEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string ReturnEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("ReturnEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string ReversalEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("ReversalEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string SignatureEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("SignatureEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string SuccessEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("SuccessEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string SwipedEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("SwipedEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string TerminalVerificationResultEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("TerminalVerificationResultEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string TransactionAlreadyCapturedEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("TransactionAlreadyCapturedEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string TransactionAlreadyVoidedEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("TransactionAlreadyVoidedEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string TransactionDateTimeEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("TransactionDateTimeEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string TransactionIdEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("TransactionIdEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string TransactionNotCompletedEdgeLinkResponseCode {
            get {
                return ResourceManager.GetString("TransactionNotCompletedEdgeLinkResponseCode", resourceCulture);
            }
        }
        internal static string TransactionReferenceNumberEdgeLinkResult {
            get {
                return ResourceManager.GetString("TransactionReferenceNumberEdgeLinkResult", resourceCulture);
            }
        }
        internal static string TransactionStatusInformationEdgeLinkResult {
            get {
                return ResourceManager.GetString("TransactionStatusInformationEdgeLinkResult", resourceCulture);
            }
        }
        internal static string TrueEdgeLinkResult {
            get {
                return ResourceManager.GetString("TrueEdgeLinkResult", resourceCulture);
            }
        }
        internal static string TypeEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("TypeEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string ValidationCodeEdgeLinkResult {
            get {
                return ResourceManager.GetString("ValidationCodeEdgeLinkResult", resourceCulture);
            }
        }
        internal static string VisaEdgeLinkAccountType {
            get {
                return ResourceManager.GetString("VisaEdgeLinkAccountType", resourceCulture);
            }
        }
        internal static string VoidEdgeLinkProcessedTransactionType {
            get {
                return ResourceManager.GetString("VoidEdgeLinkProcessedTransactionType", resourceCulture);
            }
        }
        internal static string VoidEdgeLinkTransactionType {
            get {
                return ResourceManager.GetString("VoidEdgeLinkTransactionType", resourceCulture);
            }
        }
        internal static string XCAccountIdEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("XCAccountIdEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string XCTransactionIdEdgeLinkResultValue {
            get {
                return ResourceManager.GetString("XCTransactionIdEdgeLinkResultValue", resourceCulture);
            }
        }
        internal static string XpressLinkCloudLibraryExecuteMethodName {
            get {
                return ResourceManager.GetString("XpressLinkCloudLibraryExecuteMethodName", resourceCulture);
            }
        }
        internal static string XpressLinkCloudLibraryGetValueByTagNameMethodName {
            get {
                return ResourceManager.GetString("XpressLinkCloudLibraryGetValueByTagNameMethodName", resourceCulture);
            }
        }
        internal static string XpressLinkCloudLibraryInstallationLocation {
            get {
                return ResourceManager.GetString("XpressLinkCloudLibraryInstallationLocation", resourceCulture);
            }
        }
        internal static string XpressLinkCloudLibraryIsAlreadyRunning {
            get {
                return ResourceManager.GetString("XpressLinkCloudLibraryIsAlreadyRunning", resourceCulture);
            }
        }
        internal static string XpressLinkCloudLibraryNamespace {
            get {
                return ResourceManager.GetString("XpressLinkCloudLibraryNamespace", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
