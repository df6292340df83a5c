using System;
using System.Collections.Generic;
using System.Linq;
using CyraVel.Data.RMS.Models;
using CyraVel.Data.RMS.Repositories;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// The plug-in's records in the store database, read through their repositories.
    /// </summary>
    public class CoreDataModel
    {
        private readonly Dictionary<Type, Func<IEnumerable<object>>> _records = new Dictionary<Type, Func<IEnumerable<object>>>
        {
            { typeof(CyraVelEntity), () => new CyraVelRepository().All() },
            { typeof(ManagedPayerDataEntity), () => new ManagedPayerDataRepository().All() }
        };

        /// <summary>
        /// The stored records of the type that match the predicate.
        /// </summary>
        public List<T> Filter<T>(Func<T, bool> predicate)
        {
            return _records[typeof(T)]().Cast<T>().Where(predicate).ToList();
        }
    }
}
