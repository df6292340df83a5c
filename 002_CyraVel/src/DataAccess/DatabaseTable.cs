namespace CyraVel.DataAccess
{
    /// <summary>
    /// Names the tables a repository can target; None is the default value when no table is set.
    /// </summary>
    public enum DatabaseTable
    {
        None,
        Item,
        Batch,
        Tender,
        Register,
        DailySales,
        CyraVel,
        TenderEntry,
        Transaction,
        TenderTotals,
        TipsPayments,
        Configuration,
        CustomButtons,
        ManagedPayerData,
        TransactionEntry,
        CyraVelVersion,
        CyraVelConfiguration
    }
}
