/*
 * Maps a RECUPERAR_PASSWORD_EMAIL reply to a RES flag and ERR text; a missing ERR stays null.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "RECUPERAR_PASSWORD_EMAIL")]
    public class ResUsuarioRecovery
    {
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public string Error { get; set; }
    }
}
