using System;
using System.Collections.Generic;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;
using Xunit;

namespace CyraVel.Tests
{
    public class SupportRulesTests
    {
        [Fact]
        public void EdgeLinkCodeMaps_TranslateTheProcessorsTexts()
        {
            Assert.Equal(EdgeLinkResponseCode.Approval, EdgeLinkResponseCodeValue.Instance.GetResponseCode("0001"));
            Assert.Equal(EdgeLinkResponseCode.Void, EdgeLinkResponseCodeValue.Instance.GetResponseCode("0006"));
            Assert.Throws<KeyNotFoundException>(() => EdgeLinkResponseCodeValue.Instance.GetResponseCode("1"));
            Assert.Equal(EdgeLinkTransactionType.Void, EdgeLinkTransactionTypeValue.Instance.GetTransactionType("6"));
            Assert.Equal(EdgeLinkProcessedTransactionType.TransactionDenied,
                EdgeLinkProcessedTransactionTypeValue.Instance.GetProcessedTransactionType("TRANSACTION_DENIED"));
        }

        [Fact]
        public void EecCodeMaps_TranslateBothWaysAndFallBackForUnknownBrands()
        {
            Assert.Equal(EECEBTType.CashBenefit, EECEBTTypeValue.Instance.GetEBTType("C"));
            Assert.Equal("S", EECEBTTypeValue.Instance.GetValue(EECEBTType.EBTVoucher));
            Assert.Equal(EECCardBrand.Mastercard, EECCardBrandValue.Instance.GetCardBrand("MC"));
            Assert.Equal(EECCardBrand.Unknown, EECCardBrandValue.Instance.GetCardBrand("ZZ"));
            Assert.Equal("13", EECTransactionTypeValue.Instance.GetValue(EECTransactionType.Refund));
        }

        [Fact]
        public void DtgCodeMaps_ParseNumbersAndNameTracks()
        {
            Assert.Equal(DTGResponseCode.Approval, DTGResponseCodeValue.Instance.GetResponseCode("00000001"));
            Assert.Equal(DTGResponseCode.NeedsRetry, DTGResponseCodeValue.Instance.GetResponseCode("3"));
            Assert.Throws<KeyNotFoundException>(() => DTGResponseCodeValue.Instance.GetResponseCode("4"));
            Assert.Equal("48", DTGTrackCapabilityValue.Instance.GetProcessableTracks(DTGTrackCapability.Both));
        }

        [Fact]
        public void FenrodexPostString_PrefixesEachValueWithItsLength()
        {
            var request = new FenrodexGiftCardRequest
            {
                ChargeTotal = "25.00", ChargeType = FenrodexGiftCardRequest.REDEEM, DeviceTerminalId = "", MagneticSignature = "",
                MagneticSignatureStatus = "", MSRDeviceSerialNumber = "", MSREncryptionType = "", MSRKeySerialNumber = "",
                OrderId = "1001", Pan = "6011000000000004", PersonalIdentificationNumber = "", PreviousChargeType = "",
                PurchaseOrderNumber = "", Track1 = "", Track2 = "", TransactionId = "", CartridgeType = ""
            };

            Assert.Equal("ChargeTotal5:25.00ChargeType6:REDEEMOrderId4:1001Pan16:6011000000000004Track10:Track20:AAVersionNumber13:API v.2.5.1.1",
                request.getPostString());
        }
    }
}
