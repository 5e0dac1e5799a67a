/*
 * Binds credentials plus a policy number, each Required, for a request about one policy.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class PolizaDto
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string Poliza { get; set; }

    }
}
