/*
 * Declares asynchronous key-value string storage, plus a synchronous call to remove everything.
 */
using System.Threading.Tasks;

namespace DalbeBex.Services
{
    public interface ISecurityService
    {
        Task Set(string pKey, string pValue);
        Task<string> Get(string pKey);
        void RemoveAll();
    }
}
