/*
 * Reads an AVISO_SINIESTRO reply into a result flag, error text and an integer folio, which stays
 * 0 when its element is absent.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRoot(ElementName = "AVISO_SINIESTRO")]
    public class ResAlertaSiniestro
    {
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public string Error { get; set; }
        [XmlElement(ElementName = "FOLIO")]
        public int Folio { get; set; }
    }
}
