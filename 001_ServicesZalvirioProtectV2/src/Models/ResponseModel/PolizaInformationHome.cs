/*
 * Holds the same flat policy strings as PolizaInformationAllResponse, with the status and
 * AutoEmitido objects placed last.
 */
using ServicesZalvirioProtectV2.Models.WebServices.Response;

namespace Models.ResponseModel
{
    public class PolizaInformationHome
    {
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
        /// <summary>
        /// This name differs only in case from StatusPoliza in PolizaInformationAllResponse, so a
        /// case-sensitive name mapping between the two classes will not pair these members.
        /// </summary>
        public ResStatusPoliza statusPoliza { get; set; }
        public AutoEmitido AutoEmitidoResponse { get; set; }
    }
}
