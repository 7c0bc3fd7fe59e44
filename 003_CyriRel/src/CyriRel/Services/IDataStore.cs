/*
 * Generic asynchronous data-store contract keyed by Guid. Add, update and delete each report a
 * bool, and a listing can request a refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CyriRel.Services
{
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(Guid id);
        Task<T> GetItemAsync(Guid id);
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
