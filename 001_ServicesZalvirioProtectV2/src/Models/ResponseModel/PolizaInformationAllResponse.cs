/*
 * Gathers into one object a policy's web-service result objects, AutoEmitido and ResStatusPoliza,
 * and flat display strings. The strings cover the holder, agency, insurer, the policy and
 * general-conditions links, the car, its serial, and the contact and phone numbers.
 */
using ServicesZalvirioProtectV2.Models.WebServices.Response;

namespace Models.ResponseModel
{
    public class PolizaInformationAllResponse
    {
        public AutoEmitido AutoEmitidoResponse { get; set; }
        public ResStatusPoliza StatusPoliza { get; set; }
        public string Poliza { get; set; }
        public string NombreCompleto { get; set; }
        public string Agencia { get; set; }
        public string Aseguradora { get; set; }
        public string UrlPoliza { get; set; }
        public string UrlCondicionesGenerales { get; set; }
        public string Automovil { get; set; }
        public string Serie { get; set; }
        public string Correo { get; set; }
        public string Telefono { get; set; }
        public string TelefonoAseguradora { get; set; }
        public string TelefonoCabina { get; set; }
    }
}
