/*
 * Binds a single Required policy number.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class StatusPolizaDto 
    {
        [Required]
        public string Poliza { get; set; }

    }
}
