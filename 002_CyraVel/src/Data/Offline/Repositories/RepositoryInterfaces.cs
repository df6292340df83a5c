/*
 * Contracts for offline record storage: a generic interface for int-keyed records with get, list,
 * existence, count, insert, update and delete, and a store-and-forward extension adding lookups by
 * StoreAndForwardStatus, tender Guid and CyraVel entity id, plus bulk resets and clean-up. Only
 * signatures appear, so behaviour on a missing id rests with each implementation.
 */
using System;
using System.Collections.Generic;
using CyraVel.Data.Enums;
using CyraVel.Data.Offline.Models;

namespace CyraVel.Data.Offline.Repositories
{
    public interface BaseOfflineRepositoryInterface<T>
    {
        T Get(int id);
        List<T> All();
        bool Exists(int id);
        bool Any();
        int Count();
        T Insert(T entityRecord);
        void Update(T toUpdate);
        void Delete(int id);
    }

    public interface IStoreAndForwardRepository : BaseOfflineRepositoryInterface<StoreAndForwardEntity>
    {
        int CountUnProcessed();
        void ResetErrorsToPending();
        void ClearProcessedRecords();
        StoreAndForwardEntity FirstOrDefault();
        int CountByStatus(StoreAndForwardStatus status);
        StoreAndForwardEntity ByTenderId(Guid tenderId);
        bool ExistsForCyraVelEntityId(int cyraVelEntityId);
        StoreAndForwardEntity ByCyraVelEntityId(int cyraVelEntityId);
        IEnumerable<StoreAndForwardEntity> ByStatus(StoreAndForwardStatus status);
    }
}
