/*
 * Maps a USUARIO_LOGIN reply: the RES flag, an ERR element kept as XML nodes because it is typed
 * Object, and the policy and agency fields. ESTADO_POLIZA is an int, so an empty element throws.
 */
using System;
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "USUARIO_LOGIN")]
    public class ResUsuarioLogin
    {
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public Object ERR { get; set; }
        [XmlElement(ElementName = "POLIZA")]
        public string POLIZA { get; set; }
        [XmlElement(ElementName = "ESTADO_POLIZA")]
        public int ESTADOPOLIZA { get; set; }
        [XmlElement(ElementName = "NOMBRE_AGENCIA")]
        public string NOMBREAGENCIA { get; set; }
        [XmlElement(ElementName = "IMAGEN_AGENCIA")]
        public string IMAGENAGENCIA { get; set; }
    }
}
