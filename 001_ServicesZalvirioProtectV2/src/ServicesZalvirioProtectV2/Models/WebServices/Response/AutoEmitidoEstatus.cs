/*
 * Deserializes the AutoEmitidoEstatus element into a flat set of text fields, grouped by prefix
 * into steps that each have an Aplica flag followed by result fields. No value is converted to
 * bool or number, so callers compare the raw text the service sent. Elements absent from the XML
 * leave their property null.
 */
using System;
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "AutoEmitidoEstatus")]
    public class AutoEmitidoEstatus
    {
        /// <summary>
        /// Each Aplica field and its companion fields are independent strings; nothing here checks
        /// that a result is present only when its Aplica flag is set.
        /// </summary>
        [XmlElement(ElementName = "PolizaEmitidaAplica")]
        public string PolizaEmitidaAplica { get; set; }
        [XmlElement(ElementName = "PolizaEmitidaCompania")]
        public string PolizaEmitidaCompania { get; set; }
        [XmlElement(ElementName = "PolizaEmitidaApro")]
        public string PolizaEmitidaApro { get; set; }
        [XmlElement(ElementName = "OrdenEmitidaAplica")]
        public string OrdenEmitidaAplica { get; set; }
        [XmlElement(ElementName = "OrdenEmitidaCompania")]
        public string OrdenEmitidaCompania { get; set; }
        [XmlElement(ElementName = "OrdenEmitidaApro")]
        public string OrdenEmitidaApro { get; set; }
        [XmlElement(ElementName = "GeneradoPDFAplica")]
        public string GeneradoPDFAplica { get; set; }
        [XmlElement(ElementName = "GeneradoPDF")]
        public string GeneradoPDF { get; set; }
        [XmlElement(ElementName = "GeneradoOrdenDeCobroTarjetaAplica")]
        public string GeneradoOrdenDeCobroTarjetaAplica { get; set; }
        [XmlElement(ElementName = "GeneradoOrdenDeCobroTarjeta")]
        public string GeneradoOrdenDeCobroTarjeta { get; set; }
        /// <summary>
        /// Typed Object, so XmlSerializer yields the element's XML nodes rather than a string; the
        /// same holds for every Email field below.
        /// </summary>
        [XmlElement(ElementName = "GeneradoOrdenDeCobroTarjetaMensaje")]
        public Object GeneradoOrdenDeCobroTarjetaMensaje { get; set; }
        /// <summary>
        /// Each recipient group repeats the same four fields: Aplica, status, Email and PDF. A new
        /// group must reuse the exact element names the service sends, since matching is by name.
        /// </summary>
        [XmlElement(ElementName = "EnviadoContratanteAplica")]
        public string EnviadoContratanteAplica { get; set; }
        [XmlElement(ElementName = "EnviadoContratante")]
        public string EnviadoContratante { get; set; }
        [XmlElement(ElementName = "EnviadoContratanteEmail")]
        public Object EnviadoContratanteEmail { get; set; }
        [XmlElement(ElementName = "EnviadoContratantePDF")]
        public string EnviadoContratantePDF { get; set; }
        [XmlElement(ElementName = "EnviadoControlAplica")]
        public string EnviadoControlAplica { get; set; }
        [XmlElement(ElementName = "EnviadoControl")]
        public string EnviadoControl { get; set; }
        [XmlElement(ElementName = "EnviadoControlEmail")]
        public Object EnviadoControlEmail { get; set; }
        [XmlElement(ElementName = "EnviadoControlPDF")]
        public string EnviadoControlPDF { get; set; }
        [XmlElement(ElementName = "EnviadoSupervisorAplica")]
        public string EnviadoSupervisorAplica { get; set; }
        [XmlElement(ElementName = "EnviadoSupervisor")]
        public string EnviadoSupervisor { get; set; }
        [XmlElement(ElementName = "EnviadoSupervisorEmail")]
        public Object EnviadoSupervisorEmail { get; set; }
        [XmlElement(ElementName = "EnviadoSupervisorPDF")]
        public string EnviadoSupervisorPDF { get; set; }
        [XmlElement(ElementName = "EnviadoEjecutivoAplica")]
        public string EnviadoEjecutivoAplica { get; set; }
        [XmlElement(ElementName = "EnviadoEjecutivo")]
        public string EnviadoEjecutivo { get; set; }
        [XmlElement(ElementName = "EnviadoEjecutivoEmail")]
        public Object EnviadoEjecutivoEmail { get; set; }
        [XmlElement(ElementName = "EnviadoEjecutivoPDF")]
        public string EnviadoEjecutivoPDF { get; set; }
    }
}
