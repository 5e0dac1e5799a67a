/*
 * Holds a login reply: a success flag, the policy and its integer state, plus the agency's name
 * and image.
 */
namespace Models.ResponseModel
{
    public class LoginResponse
    {
        public bool res { get; set; }
        public string poliza { get; set; }
        public int estadopoliza { get; set; }
        public string nombreagencia { get; set; }
        public string imagenagencia { get; set; }
    }
}
