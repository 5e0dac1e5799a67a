/*
 * Reads a STATUS_POLIZA reply: a RES flag, an ERR text and a POLIZAS wrapper whose repeated POLIZA
 * elements are added to the list in document order. POLIZA adds one derived property,
 * MostrarUrlPago, computed from two of its text fields.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "STATUS_POLIZA")]
    public class ResStatusPoliza
    {
        /// <summary>
        /// Parsed as xsd:boolean, so only true, false, 1 or 0 are accepted; text such as True makes
        /// deserialization throw.
        /// </summary>
        [XmlElement(ElementName = "RES")]
        public bool RES { get; set; }
        [XmlElement(ElementName = "ERR")]
        public string Error { get; set; }
        [XmlElement(ElementName = "POLIZAS")]
        public POLIZAS POLIZAS { get; set; }
    }

    [XmlRootAttribute(ElementName = "POLIZAS")]
    public class POLIZAS {
        [XmlElement(ElementName = "POLIZA")]
        public List<POLIZA> POLIZA { get; set; }
    }

    [XmlRootAttribute(ElementName = "POLIZA")]
    public class POLIZA
    {
        [XmlElement(ElementName = "NUMERO_POLIZA")]
        public string NUMERO_POLIZA { get; set; }
        [XmlElement(ElementName = "COMPANIA")]
        public string COMPANIA { get; set; }
        [XmlElement(ElementName = "ESTADO_POLIZA")]
        public string ESTADO_POLIZA { get; set; }
        [XmlElement(ElementName = "VIGENCIA_INI")]
        public string VIGENCIA_INI { get; set; }
        [XmlElement(ElementName = "VIGENCIA_FIN")]
        public string VIGENCIA_FIN { get; set; }
        [XmlElement(ElementName = "PAGO_PENDIENTE")]
        public string PAGO_PENDIENTE { get; set; }
        [XmlElement(ElementName = "FECHA_PROX_PAGO")]
        public string FECHA_PROX_PAGO { get; set; }
        [XmlElement(ElementName = "FINANCIADA")]
        public string FINANCIADA { get; set; }

        /// <summary>
        /// True only when FINANCIADA is exactly "0" and PAGO_PENDIENTE is exactly "1". For example,
        /// "0" and "1" give true, while "1" and "1" give false. A null FINANCIADA throws, and
        /// PAGO_PENDIENTE is read only after FINANCIADA matches. Because the property is get-only,
        /// XmlSerializer skips it.
        /// </summary>
        public bool MostrarUrlPago {
            get {
                if (FINANCIADA.Equals("0") && PAGO_PENDIENTE.Equals("1")) {
                    return true;
                } else
                {
                    return false;
                }
            }
        }


    }
}
