/*
 * Maps a TarjetaPago payment-card element, and every field, including number, bank, holder, expiry
 * parts and code, is a string kept exactly as sent.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{

    [XmlRoot(ElementName = "TarjetaPago")]
    public class TarjetaPago
    {
        [XmlElement(ElementName = "ConductoPago")]
        public string ConductoPago { get; set; }
        [XmlElement(ElementName = "TarjetaNumero")]
        public string TarjetaNumero { get; set; }
        [XmlElement(ElementName = "TarjetaBanco")]
        public string TarjetaBanco { get; set; }
        [XmlElement(ElementName = "TarjetaTitular")]
        public string TarjetaTitular { get; set; }
        [XmlElement(ElementName = "TarjetaTitularEmail")]
        public string TarjetaTitularEmail { get; set; }
        /// <summary>
        /// The expiry year and month stay strings, so a month such as "03" keeps its zero, and no
        /// range or date check happens on read.
        /// </summary>
        [XmlElement(ElementName = "TarjetaAnoVenc")]
        public string TarjetaAnoVenc { get; set; }
        [XmlElement(ElementName = "TarjetaMesVenc")]
        public string TarjetaMesVenc { get; set; }
        [XmlElement(ElementName = "TarjetaCodSeg")]
        public string TarjetaCodSeg { get; set; }
        [XmlElement(ElementName = "TarjetaCarrier")]
        public string TarjetaCarrier { get; set; }
    }
}
