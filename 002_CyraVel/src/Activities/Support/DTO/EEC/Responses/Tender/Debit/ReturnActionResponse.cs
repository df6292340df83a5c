namespace CyraVel.Activities.Support.DTO.EEC.Responses.Tender.Debit
{
    /// <summary>
    /// Response from a Debit Return.
    /// </summary>
    public class ReturnActionResponse : SaleActionResponse
    {

    }
}
