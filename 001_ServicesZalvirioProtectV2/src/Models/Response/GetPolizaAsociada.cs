/*
 * Reads a GET_POLIZA_ASOCIADA XML reply into a result flag, an error element and a policy string.
 */
using System.Xml.Serialization;

namespace Models.Response
{
    [XmlRoot(ElementName="GET_POLIZA_ASOCIADA")]
    public class GetPolizaAsociada
    {
        [XmlElement(ElementName="RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName="ERR")]
        public object ERR { get; set; }
        [XmlElement(ElementName="POLIZA")]
        public string POLIZA { get; set; }
    }
}
