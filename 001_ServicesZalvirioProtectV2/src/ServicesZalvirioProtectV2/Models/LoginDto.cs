/*
 * Binds login credentials, and both the email and the password are Required for model validation.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class LoginDto
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
    }
}
