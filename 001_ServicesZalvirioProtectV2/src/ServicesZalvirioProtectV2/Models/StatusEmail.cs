/*
 * Binds a single Required email address.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class StatusEmail
    {
        [Required]
        public string Email { get; set; }
    }
}
