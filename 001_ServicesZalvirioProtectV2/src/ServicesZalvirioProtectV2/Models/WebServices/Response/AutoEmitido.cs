/*
 * Holds one AutoEmitido XML document as nested sections, with one property per child element, each
 * deserialized into its own type. A section missing from the XML leaves its property null, so
 * callers must check before reading into it.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "AutoEmitido")]
    public class AutoEmitido
    {
        [XmlElement(ElementName = "Contratante")]
        public Contratante Contratante { get; set; }
        [XmlElement(ElementName = "Propietario")]
        public Propietario Propietario { get; set; }
        [XmlElement(ElementName = "Conductor")]
        public Conductor Conductor { get; set; }
        [XmlElement(ElementName = "Vehiculo")]
        public Vehiculo Vehiculo { get; set; }
        [XmlElement(ElementName = "TarjetaPago")]
        public TarjetaPago TarjetaPago { get; set; }
        [XmlElement(ElementName = "DomicilioEntrega")]
        public DomicilioEntrega DomicilioEntrega { get; set; }
        [XmlElement(ElementName = "AutoEmitidoIdentificacion")]
        public AutoEmitidoIdentificacion AutoEmitidoIdentificacion { get; set; }
        [XmlElement(ElementName = "AutoEmitidoEstatus")]
        public AutoEmitidoEstatus AutoEmitidoEstatus { get; set; }
        /// <summary>
        /// The child element is named Agencia and is read as AgenciaRoot; the name given here, not
        /// AgenciaRoot's root attribute, decides the match.
        /// </summary>
        [XmlElement(ElementName = "Agencia")]
        public AgenciaRoot Agencia { get; set; }
    }
}
