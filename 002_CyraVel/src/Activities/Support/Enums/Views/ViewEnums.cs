/*
 * Choices for message dialogs and for gift card actions and card selection. MessageViewButtons
 * names a set of buttons, but MessageResult has only None, OK and Cancel, so it has no member of
 * its own for Yes, Retry or Continue. Zero is each default: OK for the buttons, None for the
 * result, Message for the icon.
 */
namespace CyraVel.Activities.Support.Enums.Views
{
    public enum MessageViewButtons
    {
        OK = 0,
        None = 1,
        YesNo = 2,
        OkPrint = 3,
        OkCancel = 4,
        CreditDebit = 5,
        SwipeManual = 6,
        RetryCancelTransactionRollback = 7,
        ContinueCancelTransaction = 8,
        Acknowledge = 9,
        Cancel = 10,
        RetryCancelTransaction = 11,
        ContinueCancelWORollbackTransaction = 12,
    }

    public enum MessageResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
    }

    public enum MessageViewIcon
    {
        Message = 0,
        Error = 1,
        Information = 2,
        OK = 3,
        Warning = 4,
    }
}

namespace CyraVel.Activities.Support.Enums.Views.GiftCard
{
    public enum GiftCardActionType
    {
        Unknown = 0,
        CheckBalance = 1,
        CashOut = 2,
        IssueNew = 3,
        ReLoad = 4,
    }
}

namespace CyraVel.Activities.Support.Enums.Views.ManagedPayerData
{
    public enum ManagedPayerDataSelectionAction
    {
        Unknown = 0,
        UseExistingCard = 1,
        UseNewCard = 2,
        Cancel = 3,
        Delete = 4,
    }
}
