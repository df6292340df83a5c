using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.DataInteraction;
using CyraVel.Configuration;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Data.RMS.Models;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The merchant this register's lane takes payments for, with the customers' saved cards that
    /// a payment may be made with.
    /// </summary>
    public class MerchantLane
    {
        public static MerchantLane Instance { get; } = new MerchantLane();

        public Merchant Merchant { get; set; } = new Merchant();

        /// <summary>
        /// Makes the merchant of a payment of the amount for the customer: each of the customer's
        /// cards on file is a relation for any amount, under the merchant profile of the settings;
        /// a customer's card is found by itself where the settings enable cards on file.
        /// </summary>
        public void Load(int customerId, decimal transactionAmount)
        {
            var cards = new CurrentManagedPayerDataActivity(customerId).Execute();
            var names = new MerchantNamesInfo { terminalMerchantName = CyraVelConfiguration.MerchantProfileName, receiptMerchantName = CyraVelConfiguration.MerchantProfileName };
            Merchant = new Merchant
            {
                AutomaticallyDetectCustomerMerchantPayment = CyraVelConfiguration.ManagedPayerDataEnabled,
                ManagedPayerDataRelation = cards.Select(card => new ManagedPayerDataRelation { customerID = customerId, minAmount = 0, maxAmount = decimal.MaxValue }).ToArray(),
                PaymentDetails = new PaymentDetails { TransactionAmount = transactionAmount }
            };
            for (var index = 0; index < cards.Count; index++)
            {
                Merchant.ManagedPayers.Add(index, cards[index]);
                Merchant.MerchantNames.Add(index, names);
            }
        }
    }

    /// <summary>
    /// A merchant's saved cards: each relation says which customer's payments, within which
    /// amounts, go to the saved card and merchant names at the same position.
    /// </summary>
    public class Merchant
    {
        public bool? AutomaticallyDetectCustomerMerchantPayment { get; set; }

        public ManagedPayerDataRelation[] ManagedPayerDataRelation { get; set; } = new ManagedPayerDataRelation[0];

        public SortedList<int, ManagedPayerDataEntity> ManagedPayers { get; set; } = new SortedList<int, ManagedPayerDataEntity>();

        public SortedList<int, MerchantNamesInfo> MerchantNames { get; set; } = new SortedList<int, MerchantNamesInfo>();

        public PaymentDetails PaymentDetails { get; set; } = new PaymentDetails();

        /// <summary>
        /// The saved card the current payment is made with.
        /// </summary>
        public ManagedPayerDataEntity ManagedPayerData { get; set; }

        public MerchantNamesInfo MerchantName { get; set; } = new MerchantNamesInfo();

        public int MaxMerchantRelationAttempts { get; set; } = 1;
    }

    public class ManagedPayerDataRelation
    {
        public int customerID { get; set; }
        public decimal minAmount { get; set; }
        public decimal maxAmount { get; set; }
    }

    public class PaymentDetails
    {
        public decimal TransactionAmount { get; set; }
    }
}
