/*
 * Holds a registration outcome as a success flag and error text.
 */
namespace Models.ResponseModel
{
    public class RegisterRespose
    {
        public bool res { get; set; }
        public string error { get; set; }
    }
}
