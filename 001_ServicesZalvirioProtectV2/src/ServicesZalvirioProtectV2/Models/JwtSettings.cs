/*
 * Holds the secret string of the JWT settings.
 */
namespace ServicesZalvirioProtectV2.Models
{
    public class JwtSettings
    {
        public string Secret { get; set; }
    }
}
