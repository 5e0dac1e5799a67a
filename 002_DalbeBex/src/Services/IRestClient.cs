/*
 * Declares generic GET and POST calls that return a typed result, with an optional
 * authentication-token flag.
 */
using System.Threading.Tasks;

namespace DalbeBex.Services
{
    public interface IRestClient
    {
        Task<T> GetAsync<T>(string url, bool useAuthToken = false, string token = "");

        Task<T> PostAsync<T>(string url, object payload, bool useAuthToken = false, string token = "");

    }
}
