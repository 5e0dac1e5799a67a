using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DalbeBex.Services
{
    /// <summary>
    /// JSON over HTTP. A non-success status gives default, which every caller shows as its
    /// generic error.
    /// </summary>
    public class RestClient : IRestClient
    {
        private readonly HttpClient _client = new HttpClient();

        public Task<T> GetAsync<T>(string url, bool useAuthToken = false, string token = "")
        {
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, Resolve(url)), useAuthToken, token);
        }

        public Task<T> PostAsync<T>(string url, object payload, bool useAuthToken = false, string token = "")
        {
            var request = new HttpRequestMessage(HttpMethod.Post, Resolve(url))
            {
                Content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json")
            };
            return SendAsync<T>(request, useAuthToken, token);
        }

        private async Task<T> SendAsync<T>(HttpRequestMessage request, bool useAuthToken, string token)
        {
            if (useAuthToken)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }

            using (var response = await _client.SendAsync(request))
            {
                if (!response.IsSuccessStatusCode)
                {
                    return default(T);
                }

                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }

        /// <summary>
        /// The hosts in the app's URLs are one backend: when DALBEBEX_API_URL is set, the request
        /// goes to that base with the URL's path and query; unset, the URL is used as written.
        /// </summary>
        private static string Resolve(string url)
        {
            string baseUrl = Environment.GetEnvironmentVariable("DALBEBEX_API_URL");
            if (string.IsNullOrEmpty(baseUrl))
            {
                return url;
            }

            return baseUrl.TrimEnd('/') + new Uri(url).PathAndQuery;
        }
    }
}
