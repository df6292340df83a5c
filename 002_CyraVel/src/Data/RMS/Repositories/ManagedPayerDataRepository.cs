/*
 * Reads and builds ManagedPayerData rows, which pair a customer id with a secondary id of a given
 * type. ByCustomerId returns the rows of one customer, SecondaryDataExists tells whether a
 * customer already has a given secondary id and type, and CreateNew supplies a row with no
 * customer, type None for both ids and the input form shown.
 */
using CyraVel.Data.RMS.Models;
using CyraVel.Data.Enums;
using CyraVel.DataAccess;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace CyraVel.Data.RMS.Repositories
{
    public class ManagedPayerDataRepository : RepositoryBase<ManagedPayerDataEntity>, IManagedPayerDataRepository
    {
        public ManagedPayerDataRepository() : base(DatabaseTable.ManagedPayerData)
        {
        }

        /// <summary>
        /// Returns all of the customer's rows, mapped to entities by Query&lt;T&gt;.
        /// </summary>
        public IEnumerable<ManagedPayerDataEntity> ByCustomerId(int customerId)
        {
            var parameters = new { customerId };
            string sql = null;

            sql = @"SELECT *
                    FROM ManagedPayerData
                    WHERE CustomerId = @CustomerId";

            return Repository.Query<ManagedPayerDataEntity>(sql, parameters);
        }

        /// <summary>
        /// True when a row has the same customer id, secondary id and secondary id type as the
        /// given entity, and false when none does; the entity's other fields play no part.
        /// </summary>
        public bool SecondaryDataExists(ManagedPayerDataEntity managedPayerDataEntity)
        {
            bool secondaryDataFound = false;

            var parameters = new
                {
                    customerId = managedPayerDataEntity.CustomerId,
                    secondaryId = managedPayerDataEntity.SecondaryId,
                    secondaryIdType = managedPayerDataEntity.SecondaryIdType,
                };


            string sql = @"SELECT *
                           FROM   ManagedPayerData
                           WHERE  CustomerId = @customerId
                             AND  SecondaryId = @secondaryId 
                             AND  SecondaryIdType = @secondaryIdType";

            // Only whether a row matched is tested; the row contents are not read.
            IEnumerable<dynamic> matchingRows =
                Repository.Query(sql, parameters);

            if (matchingRows.Any())
            {
                secondaryDataFound = true;
            }
            return secondaryDataFound;
        }

        protected override ManagedPayerDataEntity CreateNew()
        {
            ManagedPayerDataEntity newManagedPayerDataEntity = null;

            // Both checksum fields start at 0x80 rather than zero. Blank ids are allowed and the
            // input form is shown, while swipe, custom data, extra fields and duplicate validation
            // are all off.
            dynamic parameters = new
                {
                    customerId                  = (int?)null,
                    managedPayerType            = (int)Managed_Payer_Data.None,

                    managedPayerCheckSum        = (byte)(0X80),

                    secondaryId                 = (string) null,
                    secondaryIdType             = (int)Managed_Payer_Data.None,

                    secondaryCheckSum           = (byte)(0X80),

                    displayCustomer             = (string)null,
                    swipeRequired               = false,
                    customDataRequired          = false,

                    promptForAdditionalFields   = false,

                    allowBlankIdField           = true,
                    allowDuplicateValidation    = false,
                    hideDuplicateWarningPrompt  = false,
                    hideInvalidWarningPrompt    = false,

                    showInputForm               = true,
            };

            string sql = @"SELECT *
                          FROM ManagedPayerData WHERE 1 = 0";

            dynamic newData = Repository.QuerySingle(sql, parameters);

            // When QuerySingle yields null, the method returns null instead of an entity.
            if (newData != null)
                newManagedPayerDataEntity = new ManagedPayerDataEntity(newData);
            return newManagedPayerDataEntity;
        }
    }
}
