/*
 * Binds a single Required email address for a recovery request.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class RecoveryDto
    {
        [Required]
        public string Email { get; set; }
    }
}
