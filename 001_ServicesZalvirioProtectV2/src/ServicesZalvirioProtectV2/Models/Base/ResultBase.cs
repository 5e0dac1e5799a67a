/*
 * A generic reply envelope that pairs a success flag, a message and a token with a typed result.
 */
namespace ServicesZalvirioProtectV2.Models.Base
{
    public class ResultBase<T>
    {
        public bool success { get; set; }
        public string message { get; set; }
        public T result { get; set; }
        public string token { get; set; }
    }
}
