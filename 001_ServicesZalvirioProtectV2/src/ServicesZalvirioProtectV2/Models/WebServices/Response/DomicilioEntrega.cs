/*
 * Maps the DomicilioEntrega element onto an address made of street, exterior and interior numbers,
 * colonia, postal code, and country, state and municipality. Each of the last three comes as a
 * name plus a Cve field. All are kept as text, so codes keep their leading zeros, and a missing
 * element such as the interior number is null rather than empty.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "DomicilioEntrega")]
    public class DomicilioEntrega
    {
        [XmlElement(ElementName = "DomicilioCalle")]
        public string DomicilioCalle { get; set; }
        [XmlElement(ElementName = "DomicilioNumeroExt")]
        public string DomicilioNumeroExt { get; set; }
        [XmlElement(ElementName = "DomicilioNumeroInt")]
        public string DomicilioNumeroInt { get; set; }
        [XmlElement(ElementName = "DomicilioColonia")]
        public string DomicilioColonia { get; set; }
        [XmlElement(ElementName = "DomicilioCodigoPostal")]
        public string DomicilioCodigoPostal { get; set; }
        [XmlElement(ElementName = "DomicilioPais")]
        public string DomicilioPais { get; set; }
        [XmlElement(ElementName = "DomicilioPaisCve")]
        public string DomicilioPaisCve { get; set; }
        [XmlElement(ElementName = "DomicilioEstado")]
        public string DomicilioEstado { get; set; }
        [XmlElement(ElementName = "DomicilioEstadoCve")]
        public string DomicilioEstadoCve { get; set; }
        [XmlElement(ElementName = "DomicilioMunicipio")]
        public string DomicilioMunicipio { get; set; }
        [XmlElement(ElementName = "DomicilioMunicipioCve")]
        public string DomicilioMunicipioCve { get; set; }
    }
}
