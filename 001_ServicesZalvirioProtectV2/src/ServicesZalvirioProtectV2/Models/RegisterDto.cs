/*
 * Binds registration input: email, password, policy number and RFC, each Required, so null or
 * empty values fail validation.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class RegisterDto
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string Poliza { get; set; }
        [Required]
        public string RFC { get; set; }
    }
}
