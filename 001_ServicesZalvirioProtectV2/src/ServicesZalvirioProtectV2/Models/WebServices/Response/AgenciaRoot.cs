/*
 * Maps an Agencia XML element onto properties through XmlSerializer, matching each child element
 * by its exact, case-sensitive name. An element absent from the XML leaves its property at the
 * default: null for strings and objects, 0 for Id and Estado. Inside AutoEmitido this class is
 * read through that parent's Agencia element, so its own root name applies only when it is
 * deserialized on its own.
 */
using System;
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRootAttribute(ElementName = "Agencia")]
    public class AgenciaRoot
    {
        [XmlElement(ElementName = "id")]
        public int Id { get; set; }
        /// <summary>
        /// Agencia is used as both the root element name and this child element name; the child
        /// carries the text.
        /// </summary>
        [XmlElement(ElementName = "Agencia")]
        public string Agencia { get; set; }
        /// <summary>
        /// Estado and Id are int, so an empty element throws during deserialization. CodigoPostal
        /// is text, so its leading zeros are kept.
        /// </summary>
        [XmlElement(ElementName = "CodigoPostal")]
        public string CodigoPostal { get; set; }
        [XmlElement(ElementName = "Estado")]
        public int Estado { get; set; }
        [XmlElement(ElementName = "Estado_Nombre")]
        public string EstadoNombre { get; set; }
        [XmlElement(ElementName = "Ciudad")]
        public string Ciudad { get; set; }
        [XmlElement(ElementName = "CalleNo")]
        public string CalleNo { get; set; }
        /// <summary>
        /// The Object-typed properties from here on have no type hint, so XmlSerializer gives back
        /// the element's XML nodes rather than a string, and callers must pull the text out
        /// themselves.
        /// </summary>
        [XmlElement(ElementName = "Agencia_GeoLocalizacion")]
        public Object AgenciaGeoLocalizacion { get; set; }
        [XmlElement(ElementName = "Agencia_URL")]
        public Object AgenciaURL { get; set; }
        [XmlElement(ElementName = "Agencia_Imagen")]
        public string AgenciaImagen { get; set; }
        [XmlElement(ElementName = "Distribuidor")]
        public Object Distribuidor { get; set; }
        [XmlElement(ElementName = "Distribuidor_Email")]
        public Object DistribuidorEmail { get; set; }
        [XmlElement(ElementName = "FNI_NombreCompleto")]
        public Object FNINombreCompleto { get; set; }
        [XmlElement(ElementName = "FNI_Telefono")]
        public Object FNITelefono { get; set; }
        [XmlElement(ElementName = "FNI_Celular")]
        public Object FNICelular { get; set; }
        [XmlElement(ElementName = "FNI_Email")]
        public Object FNIEmail { get; set; }
        [XmlElement(ElementName = "PV_NombreCompleto")]
        public Object PVNombreCompleto { get; set; }
        [XmlElement(ElementName = "PV_Telefono1")]
        public Object PVTelefono1 { get; set; }
        [XmlElement(ElementName = "PV_Celular1")]
        public Object PVCelular1 { get; set; }
        [XmlElement(ElementName = "PV_Email1")]
        public Object PVEmail1 { get; set; }
    }
}
