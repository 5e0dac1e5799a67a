/*
 * Carries the outcome of an alert call as a success flag, error text and an integer folio.
 */
namespace Models.ResponseModel
{
    public class AlertPolizaResponse
    {
        public bool res { get; set; }
        public string error { get; set; }
        public int folio { get; set; }

    }
}
