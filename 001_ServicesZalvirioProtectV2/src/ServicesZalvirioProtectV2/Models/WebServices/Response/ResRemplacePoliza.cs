/*
 * Reads a SET_POLIZA_ASOCIADA reply into a result flag, error text and the policy string from the
 * POLIZA element.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRoot(ElementName = "SET_POLIZA_ASOCIADA")]
    public class ResRemplacePoliza
    {
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public string Error { get; set; }
        [XmlElement(ElementName = "POLIZA")]
        public string Poliza { get; set; }
    }
}
