/*
 * Reports an authentication attempt: a token, a success flag, a message meant for display and a
 * list of error strings.
 */
using System.Collections.Generic;

namespace ServicesZalvirioProtectV2.Models
{
    public class AuthenticationResult
    {

        public string Token { get; set; }
        public bool Success { get; set; }
        public string ReadableMessage { get; set; }
        public IEnumerable<string> Errors { get; set; }
    }
}
