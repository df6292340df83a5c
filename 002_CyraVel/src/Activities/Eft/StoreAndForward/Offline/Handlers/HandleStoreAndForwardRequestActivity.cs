using CyraVel.Activities.Eft.StoreAndForward.Helpers;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Repositories;

namespace CyraVel.Activities.Eft.StoreAndForward.Offline.Handlers
{
    /// <summary>
    /// Marks a queued offline request as settled and reports whether the merchant is online.
    /// </summary>
    public class HandleStoreAndForwardRequestActivity : IEftResultActivity
    {
        public EftResult Execute()
        {
            var lPreAuthorizationRepo = new StoreAndForwardRepository();
            var lStoreAndForwardEntry = lPreAuthorizationRepo.GetStoreAndForwardEntryForPaymentType(EftRequest.PaymentType,
                                                                                                  EftRequest.TerminalTransactionsId);
            // A completed entry has nothing left to collect.
            lStoreAndForwardEntry.AmountOutstanding = 0;
            lStoreAndForwardEntry.FinanceStatus = (long) EftResponseCodeType.SUCCESSFUL;
            // Stores the capture time as a Unix timestamp taken from local time, with the zero
            // outstanding amount.
            lPreAuthorizationRepo.UpdateCaptureDateInStoreAndForwardTable(EftRequest.PaymentType, EftRequest.TerminalTransactionsId, UnixDateTime.DateTimeToUnixTimeStamp(System.DateTime.Now), lStoreAndForwardEntry.AmountOutstanding);
            // IsOnline takes the validation result's flag when present; otherwise the merchant's
            // flag, mapped to 1 or 0.
            return new EftResult {ProcessResult = 1, IsOnline = EftRequest.StoreAndForwardValidationResult != null ? EftRequest.StoreAndForwardValidationResult.IsMerchantOnline : lPreAuthorizationRepo.GetMerchant().IsOnline?1:0};
        }

        public EftRequest EftRequest { get; set; }
    }
}
