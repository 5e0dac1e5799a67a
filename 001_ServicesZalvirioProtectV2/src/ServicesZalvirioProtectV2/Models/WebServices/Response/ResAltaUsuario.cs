/*
 * Reads a USUARIO_ALTA reply into a result flag and error text, taken from the RES and ERR
 * elements.
 */
using System.Xml.Serialization;
using System.Xml;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRoot(ElementName = "USUARIO_ALTA")]
    public class ResAltaUsuario
    {
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public string Error { get; set; }
    }


}
