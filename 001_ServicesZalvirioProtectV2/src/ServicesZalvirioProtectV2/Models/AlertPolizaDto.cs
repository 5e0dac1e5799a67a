/*
 * Binds an emergency alert request, and every property carries Required for model validation.
 */
using System.ComponentModel.DataAnnotations;

namespace ServicesZalvirioProtectV2.Models
{
    public class AlertPolizaDto
    {
        [Required]
        public string Email { get; set; }
        [Required]
        public string Password { get; set; }
        [Required]
        public string Poliza { get; set; }
        /// <summary>
        /// The coordinates arrive as strings: Required rejects null, empty and whitespace-only
        /// text, but nothing here checks that they parse as numbers.
        /// </summary>
        [Required]
        public string Latitud { get; set; }
        [Required]
        public string Longitud { get; set; }
        [Required]
        public string Telefono { get; set; }
        [Required]
        public string TipoTelefono { get; set; }
        [Required]
        public string TelefonoToken { get; set; }
        [Required]
        public string TipoEmergencia { get; set; }
        [Required]
        public string IdCompania { get; set; }
        [Required]
        public string NombreCompleto { get; set; }
        [Required]
        public int IdAgencia { get; set; }
    }
}
