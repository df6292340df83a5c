namespace CyraVel.Configuration.Management.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    public class Resources
    {
        // Fields
        static ResourceManager resourceMan;
        static CultureInfo resourceCulture;

        // Constructors
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        { }

        // Properties
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return resourceMan ?? (resourceMan = new ResourceManager("CyraVel.Configuration.Management.Properties.Resources", typeof(Resources).Assembly)); }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return resourceCulture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { resourceCulture = value; }
        }

        public static string ActiveItemNotFoundMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ActiveItemNotFoundMessageText", resourceCulture); }
        }
        public static string ActiveItemNotFoundWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AdvancedUserWarningOneViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AdvancedUserWarningTwoViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AdvancedValueRangeViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AdvancedViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AllowIndependentReturnsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AlphanumericTipTextRegex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AuthKeyLabelViewTest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AutomaticallySaveCardOnFileViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string AutoSnFConfigurationLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string BlockOtherTendersViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CancelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CaptureSignatueLayawayViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CaptureSignatueWorkOrderViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CaptureSignatureStoreForwardText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CardOnFileViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeConfigurationDeviceViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeConfigurationPasswordCaptionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeConfigurationPasswordViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeDatabaseConnectionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeDatabaseConnectionWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ChangeSessionVariableViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CheckConnectionButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CodeLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CodeViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfigurationEdgeLinkTestFailText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfigurationEdgeLinkTestSuccessText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfigurationSavedSuccessInformationText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ConfigurationSavedSuccessInformationText", resourceCulture); }
        }
        public static string ConfigurationSaveFailWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ConfigurationSaveFailWarningText", resourceCulture); }
        }
        public static string ConfigurationURLTestFailText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfigurationURLTestSuccessText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfigureDeviceForGiftViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfirmPasswordLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ConfirmPasswordMatchWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ConfirmPasswordMatchWarning", resourceCulture); }
        }
        public static string CorrectNumberFormatViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CreateGiftViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CreateOfflineDatabaseFolderErrorReportingFunctionSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CreateTenderViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CreditCardInformationVariableDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CreditCardInformationVariableLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CustomItemType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DefaultDisplayTimeLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DefaultDisplayTimeText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DefaultOrderIdViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DeleteTenderActionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("DeleteTenderActionViewText", resourceCulture); }
        }
        public static string DescriptionLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DescriptionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DisableStoreAndForwardCheckBoxViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DisplayOrderLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DisplayOrderOutOfRangeWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DisplayTimeOutNotANumberText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DualMerchantProflileLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DualMerchantTenderDescriptionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string DualMerchantTenderLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPasswordConfigurationLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPcPasswordDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPCPasswordText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPcSecondViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPcUsernameDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPCUsernameText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkPcViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkTestText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EdgeLinkViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EllipsisViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EmailOfflineNotificationsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EmptyPasswordWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("EmptyPasswordWarning", resourceCulture); }
        }
        public static string EmpyMerchantProfileTenderWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnableCardOnFileViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnableDebitReturnViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnableDualMerchantViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnabledViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnableOnScreenSigCapViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EnterConfigurationPasswordLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EventLogSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string EventLogType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ExitViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string FindGiftItemCaptionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("FindGiftItemCaptionText", resourceCulture); }
        }
        public static string FindViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string FromLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardButtonCaptionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCardButtonCaptionValue", resourceCulture); }
        }
        public static string GiftCardButtonCommandValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCardButtonCommandValue", resourceCulture); }
        }
        public static string GiftCardButtonDescriptionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCardButtonDescriptionValue", resourceCulture); }
        }
        public static string GiftCardCashOutItemLookupCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardEnableViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardItemAlreadyInUseMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardItemCashoutDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardItemDefaultQuantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardRedeemPurchaseLableViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardReloadButtonEnabledLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardsEnabledViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCardUserInterfaceViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftCodeExistWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCodeExistWarningText", resourceCulture); }
        }
        public static string GiftCodeTooLongWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCodeTooLongWarningText", resourceCulture); }
        }
        public static string GiftCodeWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftCodeWarningText", resourceCulture); }
        }
        public static string GiftDescriptionTooLongWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftDescriptionWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftDescriptionWarningText", resourceCulture); }
        }
        public static string GiftItemCodeLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftItemDescriptionLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftItemTabText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftItemValueLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftRemoveWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftRemoveWarningText", resourceCulture); }
        }
        public static string GiftSaveButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GiftTypeWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftTypeWarningText", resourceCulture); }
        }
        public static string GiftValueWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("GiftValueWarningText", resourceCulture); }
        }
        public static string GiftViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string GoingOfflineViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string HelpTabItemContactInformation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("HelpTabItemContactInformation", resourceCulture); }
        }
        public static string HostPayTokenInvalidMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string HqItemAndTenderConfirmText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string HqWarningActionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string IngenicoInitializingDeviceMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string InvalidBinEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("InvalidBinEmptyWarningText", resourceCulture); }
        }
        public static string InvalidBinInvalidNumberWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("InvalidBinInvalidNumberWarningText", resourceCulture); }
        }
        public static string InvalidBinValueViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string InvalidMerchantTenderWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string InvalidSessionVariableValueWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("InvalidSessionVariableValueWarningText", resourceCulture); }
        }
        public static string InvalidURLMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string LargeSnFMinimumAmountInvalidWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("LargeSnFMinimumAmountInvalidWarningText", resourceCulture); }
        }
        public static string LimitAmountDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string LookupCodeLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string LookupCodeViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ManagedPayerDataCustomButtonCaptionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ManagedPayerDataCustomButtonCaptionValue", resourceCulture); }
        }
        public static string ManagedPayerDataCustomButtonCommandValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ManagedPayerDataCustomButtonCommandValue", resourceCulture); }
        }
        public static string ManagedPayerDataCustomButtonDescriptionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("ManagedPayerDataCustomButtonDescriptionValue", resourceCulture); }
        }
        public static string MerchantTokenInvalidFormatWarning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("MerchantTokenInvalidFormatWarning", resourceCulture); }
        }
        public static string MerchantTokenValueLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string MerchantTokenViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string MiscViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineDatabaseFolderCouldNotCreateWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineDatabaseFolderDoesNotExistInformationText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineDatabaseFolderInvalidFormatWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineDatabasePathDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineDatabasePathEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("OfflineDatabasePathEmptyWarningText", resourceCulture); }
        }
        public static string OfflineDatabasePathLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OfflineTenderCountFormattedText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("OfflineTenderCountFormattedText", resourceCulture); }
        }
        public static string OfflineTenderDisplayDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("OfflineTenderDisplayDefault", resourceCulture); }
        }
        public static string OkViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OposPrinerNameRequiredWarningMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OposPrinterNameLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OrderIdInvalidFormattedWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OrderIdInvalidFormatWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OrderIdMaximumAllowableValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string OverridePasswordNotSetWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PasswordEntryCaptionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PasswordLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceComboBoxDisplayKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceComboBoxValueKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceInformationGroupBoxLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceInformationNotRequiredViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceSerialPortNameLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceTabItemText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PhysicalDeviceTypeLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PrintDuplicateReceiptLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PrintSplitReceiptsLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string PromptManualEntryViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ReceiptSettingsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RemoveGiftViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("RemoveGiftViewText", resourceCulture); }
        }
        public static string RemoveTenderConfirmText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("RemoveTenderConfirmText", resourceCulture); }
        }
        public static string RemoveTenderViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ReprocessingViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RequestTimeoutDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RequestTimeoutLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RequestTimeoutNotANumberWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("RequestTimeoutNotANumberWarningText", resourceCulture); }
        }
        public static string RequestTimeoutOutOfRangeFormattedWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("RequestTimeoutOutOfRangeFormattedWarningText", resourceCulture); }
        }
        public static string RestrictSignaturesAmountLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RetryAuthorizationsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string RetryViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveConfigurationViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveGiftViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveItemViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveTenderActionTextView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("SaveTenderActionTextView", resourceCulture); }
        }
        public static string SaveTenderViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveVariablesTextView
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SaveViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CyraVelPlatformValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string CyraVelVersionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SerialPortNameEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ServerNameLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SessionVariableChangeWarningViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SetOposShareOptionViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SetOposShareOptionWarningMessageText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SettingsTabGroupBoxDualMerchantLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SettingsTabItemGiftOrderIdGroupBoxLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SettingsTabItemOptionsGroupBoxLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SettingsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ShowScannedItemLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureBitmapVariableDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureBitmapVariableLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureCaptureMinimumInvalidWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("SignatureCaptureMinimumInvalidWarningText", resourceCulture); }
        }
        public static string SignatureFolderCouldNotCreateWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureFolderDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureFolderEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureFolderInvalidFormatWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureFolderLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureInformationVariableDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignatureInformationVariableLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SignaturesViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SimpleResponsesViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SmtpSettingsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SnFActionEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("SnFActionEmptyWarningText", resourceCulture); }
        }
        public static string SnFRetryCountDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StartingOrderIdViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StatusWaitingLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardAutoProcessViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardBinValidationViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardComboBoxDisplayKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardComboBoxValueKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardEntityInitialVector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardEntityKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardNoDefaultActionSelectedWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardValidationViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardVariableDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardVariableLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string StoreAndForwardViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string SuccessfulSessionVariableSaveInformationText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("SuccessfulSessionVariableSaveInformationText", resourceCulture); }
        }
        public static string TenderCodeAlreadyExistsWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderCodeAlreadyExistsWarningText", resourceCulture); }
        }
        public static string TenderCodeEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderCodeEmptyWarningText", resourceCulture); }
        }
        public static string TenderCodeTooLongWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderCodeTooLongWarningText", resourceCulture); }
        }
        public static string TenderDescriptionAlreadyExistsWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderDescriptionAlreadyExistsWarningText", resourceCulture); }
        }
        public static string TenderDescriptionEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderDescriptionEmptyWarningText", resourceCulture); }
        }
        public static string TenderDescriptionTooLongWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderDescriptionTooLongWarningText", resourceCulture); }
        }
        public static string TendersViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TenderTypeNotSelectText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TenderTypeNotSelectText", resourceCulture); }
        }
        public static string TenderViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TerminalIdLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TestEmailViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TimesViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TipCodeEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TipLineEmptyWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TipLineInvalidInputWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TipLineInvalidInputWarningText", resourceCulture); }
        }
        public static string TipsAdjustWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TipsButtonDescriptionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TipsButtonDescriptionValue", resourceCulture); }
        }
        public static string TipsCustomButtonCommandValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("TipsCustomButtonCommandValue", resourceCulture); }
        }
        public static string TipsEnabledLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ToLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TransactionDetailsVariableDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TransactionDetailsVariableLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TransactionsOverViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string TypeViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string UniqueSessionVariableWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return ResourceManager.GetString("UniqueSessionVariableWarningText", resourceCulture); }
        }
        public static string UrlConnectionLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string UserLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string UsernameLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string UseSslTlsViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ValueLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ViewLogViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string WebIDConfigurationLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string WhenLosingConnectionLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string WorkOrderLayawayViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkAuthKeyText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkAuthKeyText2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkSelectTenderText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkTerminalIdText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkTerminalIdText2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkWebIDText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkWebIDText2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XpressLinkXWebVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string XWebIDLabelViewText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ZeroAmountDefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
        public static string ZReportWarningText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return default(string); }
        }
    }
}
