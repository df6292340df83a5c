/*
 * Checks the parsers and code maps that turn payment processor replies, codes and requests into
 * typed values or post strings, with no store, settings or services involved. Each test builds its
 * input in place: an EdgeLink reply assembled field by field, DTG codes and an XML gateway reply,
 * and a gift card request whose whole post string is compared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.DTG.Responses;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.Enums;
using CyraVel.Activities.Support.Enums.Eft.EdgeLink;
using Xunit;

namespace CyraVel.Tests
{
    public class SupportRulesTests
    {
        [Fact]
        public void EdgeLinkResult_ReadsTheExtendedEntryDataOfAnApprovedReply()
        {
            var fields = new Dictionary<EECResult, string>
            {
                { EECResult.AccountNumberIndex, "************1111" }, { EECResult.ExpirationDateIndex, "0927" },
                { EECResult.ApprovalCodeIndex, "AB1234" }, { EECResult.AccountTypeIndex, "8" },
                { EECResult.ApproveAmountIndex, "12.50" }, { EECResult.EntryTypeIndex, "2" },
                { EECResult.ResultIndex, "0" }, { EECResult.OfflineFlagIndex, "N" }
            };
            // Holds one value per EECResult index from 0 to 34; indexes not set above are empty
            // strings.
            var values = Enumerable.Range(0, 35).Select(i => fields.TryGetValue((EECResult)i, out var v) ? v : "").ToArray();
            // The header gives each value's length as four digits in index order. For example,
            // "AB1234" gives "0006" and an empty value gives "0000", so 35 values make 140
            // characters, which are then padded with spaces to 668.
            var header = string.Concat(values.Select(v => v.Length.ToString("D4")));
            // The reply is a leading 3, the command and a label, then the padded header, the
            // values back to back, and finally the account id and balance, all joined by tildes.
            var reply = "3~SALE~result~" + header.PadRight(668) + string.Concat(values) + "~ACCOUNT-ID~75.00";

            var result = EdgeLinkResult.Create(reply, new CommandBuilderResult { Command = "SALE" });

            Assert.Equal("************1111", result.AccountNumber);
            // "0927" is read as month 9 and year 27.
            Assert.Equal(9, result.ExpirationMonth);
            Assert.Equal(27, result.ExpirationYear);
            Assert.Equal("AB1234", result.ApprovalCode);
            Assert.Equal(EdgeLinkAccountType.Visa, result.AccountType);
            Assert.Equal(12.50m, result.ApprovedAmount);
            Assert.Equal(EECEntryType.Chip, result.EntryType);
            Assert.Equal(75.00m, result.Balance);
            Assert.Equal("ACCOUNT-ID", result.XCAccountId);

            var culture = CultureInfo.CurrentCulture;
            // de-DE writes decimals with a comma, so a balance still reading 75.00 shows the parse
            // does not follow the current culture. The previous culture is restored in finally.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(75.00m, EdgeLinkResult.Create(reply, new CommandBuilderResult { Command = "SALE" }).Balance);
                // The same reply with a leading "902" in place of "3" keeps the account and amount
                // but yields a zero balance.
                var offline = EdgeLinkResult.Create("902" + reply.Substring(1), new CommandBuilderResult { Command = "SALE" });
                Assert.Equal("************1111", offline.AccountNumber);
                Assert.Equal(12.50m, offline.ApprovedAmount);
                Assert.Equal(0.00m, offline.Balance);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            // A short reply of code 1 and a text maps to Decline, with the text as its
            // description.
            var declined = EdgeLinkResult.Create("1~Declined by issuer", new CommandBuilderResult { Command = "SALE" });
            Assert.Equal(EdgeLinkResponseCode.Decline, declined.Status);
            Assert.Equal("Declined by issuer", declined.ResponseDescription);
        }

        [Fact]
        public void EdgeLinkCodeMaps_TranslateTheProcessorsTexts()
        {
            Assert.Equal(EdgeLinkResponseCode.Approval, EdgeLinkResponseCodeValue.Instance.GetResponseCode("0001"));
            Assert.Equal(EdgeLinkResponseCode.Void, EdgeLinkResponseCodeValue.Instance.GetResponseCode("0006"));
            // The map knows "0001" but not "1", which throws KeyNotFoundException.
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
            // Brands missing from the map fall back to Unknown rather than throwing.
            Assert.Equal(EECCardBrand.Unknown, EECCardBrandValue.Instance.GetCardBrand("ZZ"));
            Assert.Equal("13", EECTransactionTypeValue.Instance.GetValue(EECTransactionType.Refund));
        }

        [Fact]
        public void DtgCodeMaps_ParseNumbersAndNameTracks()
        {
            // Unlike the EdgeLink map, the padded "00000001" resolves here, as does "3"; "4" has
            // no entry and throws.
            Assert.Equal(DTGResponseCode.Approval, DTGResponseCodeValue.Instance.GetResponseCode("00000001"));
            Assert.Equal(DTGResponseCode.NeedsRetry, DTGResponseCodeValue.Instance.GetResponseCode("3"));
            Assert.Throws<KeyNotFoundException>(() => DTGResponseCodeValue.Instance.GetResponseCode("4"));
            Assert.Equal("48", DTGTrackCapabilityValue.Instance.GetProcessableTracks(DTGTrackCapability.Both));

            // CardType "J" maps to Chip, the lower-case brand "mc" to Mastercard, ExpDate "0927"
            // to the first day of that month, and EntryMethod "S" to Swiped.
            var reply = CreditRawResponse.Deserialize("<GatewayResponse><ResponseCode>00000001</ResponseCode><TransactionID>T9</TransactionID>"
                + "<Amount>12.50</Amount><CardType>J</CardType><CardBrand>mc</CardBrand><ExpDate>0927</ExpDate><EntryMethod>S</EntryMethod></GatewayResponse>");
            var typed = new CreditResponse(reply);
            Assert.Equal("T9", typed.TransactionId);
            Assert.Equal(12.50m, typed.Amount);
            Assert.Equal(DTGCardType.Chip, typed.CardType);
            Assert.Equal(DTGCardBrand.Mastercard, typed.CardBrand);
            Assert.Equal(new DateTime(2027, 9, 1), typed.Expiration);
            Assert.Equal(DTGEntryMethod.Swiped, typed.EntryMethod);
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

            // Each field is written as its name, the value's length and a colon, then the value;
            // for example, ChargeTotal with "25.00" gives "ChargeTotal5:25.00". Empty fields are
            // left out except Track1 and Track2, which appear with length 0, and the string ends
            // with fixed "AA" and VersionNumber parts.
            Assert.Equal("ChargeTotal5:25.00ChargeType6:REDEEMOrderId4:1001Pan16:6011000000000004Track10:Track20:AAVersionNumber13:API v.2.5.1.1",
                request.getPostString());
        }
    }
}
