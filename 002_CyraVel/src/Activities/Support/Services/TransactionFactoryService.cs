using System;
using CyraVel.DataAccess.Common;

namespace CyraVel.Activities.Support.Services
{
    public enum TransactionServiceType
    {
        Offline
    }

    /// <summary>
    /// Answers for the store database the POS keeps its transactions in.
    /// </summary>
    public class TransactionFactoryService
    {
        public static TransactionFactoryService TransactionFactory(TransactionServiceType transactionServiceType)
        {
            return new TransactionFactoryService();
        }

        /// <summary>
        /// True when the store database cannot be reached.
        /// </summary>
        public bool IsRmsOffline()
        {
            try
            {
                using (var connection = Config.SqlConnection)
                {
                    connection.Open();
                }
                return false;
            }
            catch (Exception)
            {
                return true;
            }
        }
    }
}
