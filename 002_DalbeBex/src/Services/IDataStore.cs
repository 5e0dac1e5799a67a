/*
 * Declares a generic asynchronous contract for adding, updating, deleting and fetching items of
 * one type, looked up by string id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DalbeBex.Services
{
    public interface IDataStore<T>
    {
        Task<bool> AddItemAsync(T item);
        Task<bool> UpdateItemAsync(T item);
        Task<bool> DeleteItemAsync(string id);
        Task<T> GetItemAsync(string id);
        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
