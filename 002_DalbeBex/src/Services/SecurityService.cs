using System.Threading.Tasks;
using Xamarin.Essentials;

namespace DalbeBex.Services
{
    /// <summary>
    /// Keeps the session values in the device's secure storage.
    /// </summary>
    public class SecurityService : ISecurityService
    {
        public Task Set(string pKey, string pValue)
        {
            return SecureStorage.SetAsync(pKey, pValue);
        }

        public Task<string> Get(string pKey)
        {
            return SecureStorage.GetAsync(pKey);
        }

        public void RemoveAll()
        {
            SecureStorage.RemoveAll();
        }
    }
}
