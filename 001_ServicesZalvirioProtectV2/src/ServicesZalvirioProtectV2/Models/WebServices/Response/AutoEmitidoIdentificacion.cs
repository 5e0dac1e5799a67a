/*
 * Deserializes the AutoEmitidoIdentificacion element. PolizaEstado is the only numeric field. All
 * money, rate and date fields are read as plain text, so their format can never make
 * deserialization fail, and callers must parse them, choosing the culture themselves.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "AutoEmitidoIdentificacion")]
    public class AutoEmitidoIdentificacion
    {
        
        [XmlElement(ElementName = "Poliza")]
        public string Poliza { get; set; }
        [XmlElement(ElementName = "PolizaURL")]
        public string PolizaURL { get; set; }
        /// <summary>
        /// Typed int, so an empty or non-numeric PolizaEstado element makes deserialization throw,
        /// and a missing one leaves 0.
        /// </summary>
        [XmlElement(ElementName = "PolizaEstado")]
        public int PolizaEstado { get; set; }
        [XmlElement(ElementName = "CondicionesGeneralesURL")]
        public string CondicionesGeneralesURL { get; set; }
        [XmlElement(ElementName = "Orden")]
        public string Orden { get; set; }
        [XmlElement(ElementName = "Agente_CIA")]
        public string AgenteCIA { get; set; }
        [XmlElement(ElementName = "Compania")]
        public string Compania { get; set; }
        [XmlElement(ElementName = "CIA")]
        public string CIA { get; set; }
        /// <summary>
        /// The element name is matched exactly as written, UsiarioID; changing it here would stop
        /// the value from being read.
        /// </summary>
        [XmlElement(ElementName = "UsiarioID")]
        public string UsiarioID { get; set; }
        [XmlElement(ElementName = "FechaOperacion")]
        public string FechaOperacion { get; set; }
        [XmlElement(ElementName = "Ramo")]
        public string Ramo { get; set; }
        [XmlElement(ElementName = "Conducto")]
        public string Conducto { get; set; }
        [XmlElement(ElementName = "Ejecutivo")]
        public string Ejecutivo { get; set; }
        [XmlElement(ElementName = "Token")]
        public string Token { get; set; }
        /// <summary>
        /// PrimaNeta through Prima1erRecibo stay strings, so a value like 1,234.50 arrives
        /// untouched, and a blank one is an empty string rather than an error.
        /// </summary>
        [XmlElement(ElementName = "PrimaNeta")]
        public string PrimaNeta { get; set; }
        [XmlElement(ElementName = "Gastos")]
        public string Gastos { get; set; }
        [XmlElement(ElementName = "Recargos")]
        public string Recargos { get; set; }
        [XmlElement(ElementName = "IVA")]
        public string IVA { get; set; }
        [XmlElement(ElementName = "PrimaTotal")]
        public string PrimaTotal { get; set; }
        [XmlElement(ElementName = "TasaComision")]
        public string TasaComision { get; set; }
        [XmlElement(ElementName = "Comision")]
        public string Comision { get; set; }
        [XmlElement(ElementName = "FormaPago")]
        public string FormaPago { get; set; }
        [XmlElement(ElementName = "Prima1erRecibo")]
        public string Prima1erRecibo { get; set; }
        [XmlElement(ElementName = "ClaveInternaAuto")]
        public string ClaveInternaAuto { get; set; }
        [XmlElement(ElementName = "Paquete")]
        public string Paquete { get; set; }
    }
}
