/*
 * Holds the fields of a gift card request and flattens them into one post string through
 * getPostString. That method writes each field as its wire name, the value's character length, a
 * colon and the value, with no separator between fields. The static string fields hold operation
 * names as plain strings. The static constructor sets the shared encoding and separator values
 * once, before the type is first used.
 */
using System;
using System.Security.Cryptography;
using System.Text;

using CyraVel.Data;

namespace CyraVel.Activities.Support.DTO.DirectFenrodex
{
    public class FenrodexGiftCardRequest
    {
        /// <summary>
        /// Every property here starts as null and must be set, at least to an empty string, before
        /// getPostString runs, because AppendField calls Equals and Length on each value.
        /// </summary>
        public string ChargeTotal { get; set; }
        public string ChargeType { get; set; }
        public string DeviceTerminalId { get; set; }
        public string MagneticSignature { get; set; }
        public string MagneticSignatureStatus { get; set; }
        public string MSRDeviceSerialNumber { get; set; }
        public string MSREncryptionType { get; set; }
        public string MSRKeySerialNumber { get; set; }
        public string OrderId { get; set; }
        public string Pan { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public string PreviousChargeType { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string Track1 { get; set; }
        public string Track2 { get; set; }
        public string TransactionId { get; set; }
        public string CartridgeType { get; set; }

        public static readonly System.String AUTH = "AUTH";

        public static readonly System.String CAPTURE = "CAPTURE";

        public static readonly System.String QUERY = "QUERY";

        public static readonly System.String RELOAD = "RELOAD";

        public static readonly System.String ISSUE = "ISSUE";

        public static readonly System.String ISSUE_VIRTUAL = "ISSUE_VIRTUAL";

        public static readonly System.String ACTIVATE = "ACTIVATE";

        public static readonly System.String MERCHANDISE_RETURN = "MERCHANDISE_RETURN";

        public static readonly System.String REDEEM = "REDEEM";

        public static readonly System.String TIP = "TIP";

        public static readonly System.String CASH_OUT = "CASH_OUT";

        public static readonly System.String CANCEL = "CANCEL";

        public static readonly System.String REVERSE = "REVERSE";

        public static readonly System.String BALANCE_INQUIRY = "BALANCE_INQUIRY";

        /// <summary>
        /// Runs once, before any static member of the type is first read, so the internal encoding
        /// and separators are set before anything can use them.
        /// </summary>
        static FenrodexGiftCardRequest()
        {
            DefaultEncoding = Encoding.Default;
            RecordSeparator = ":::";
            NameSeparator = "_";
            ValueSeparator = ":";
        }

        public static string VersionID { get { return "API v.2.5.1.1"; } }

        private static void AppendField(StringBuilder builder, string name, string value, bool force)
        {
            // An empty value is dropped unless force is true; a forced empty value still writes
            // its name with length 0. For example, name Track1 with an empty value gives Track10:,
            // and ChargeType set to AUTH gives ChargeType4:AUTH.
            if (force || !value.Equals(""))
            {
                builder.Append(name);
                // With no delimiter between fields, this length is what marks where the value
                // ends, even when the value itself contains colons.
                builder.Append(value.Length);
                builder.Append(":");
                builder.Append(value);
            }
        }

        public FenrodexGiftCardRequest()
        {
        }

        public string getPostString()
        {
            StringBuilder builder = new StringBuilder();

            // Most fields pass force as false, so an empty one is left out of the string entirely.
            bool force = false;
            AppendField(builder, "ChargeTotal", this.ChargeTotal, force);
            AppendField(builder, "ChargeType", this.ChargeType, force);
            AppendField(builder, "DeviceTerminalId", this.DeviceTerminalId, force);
            AppendField(builder, "MsrData", this.MagneticSignature, force);
            AppendField(builder, "MSRStatus", this.MagneticSignatureStatus, force);
            AppendField(builder, "MSRReaderSerial", this.MSRDeviceSerialNumber, force);
            AppendField(builder, "MSREncryptionType", this.MSREncryptionType, force);
            AppendField(builder, "MSRKeySerial", this.MSRKeySerialNumber, force);
            AppendField(builder, "OrderId", this.OrderId, force);
            AppendField(builder, "Pan", this.Pan, force);
            AppendField(builder, "Pin", this.PersonalIdentificationNumber, force);
            AppendField(builder, "PreviousChargeType", this.PreviousChargeType, force);
            AppendField(builder, "PurchaseOrderNumber", this.PurchaseOrderNumber, force);
            // Forcing only when empty means Track1 and Track2 always appear: a non-empty track is
            // written normally, and an empty one is written as Track10: or Track20:.
            AppendField(builder, "Track1", this.Track1, this.Track1.Equals(""));
            AppendField(builder, "Track2", this.Track2, this.Track2.Equals(""));
            AppendField(builder, "TransactionIdentifier", this.TransactionId, force);
            AppendField(builder, "CartridgeType", this.CartridgeType, force);
            // The version is a non-empty constant, so every post string ends with
            // AAVersionNumber13:API v.2.5.1.1.
            AppendField(builder, "AAVersionNumber", FenrodexGiftCardRequest.VersionID, force);
            return builder.ToString();
        }

        internal static Encoding DefaultEncoding;
        internal static readonly System.String RecordSeparator;

        internal static readonly System.String NameSeparator;

        internal static readonly System.String ValueSeparator;
    }
}
