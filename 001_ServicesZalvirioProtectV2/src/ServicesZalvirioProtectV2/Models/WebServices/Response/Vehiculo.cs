/*
 * Maps a Vehiculo element into strings for the vehicle details, with Modelo read as an int that is
 * 0 when absent.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    [XmlRoot(ElementName="Vehiculo")]
public class Vehiculo {
	[XmlElement(ElementName="ClaveAuto")]
	public string ClaveAuto { get; set; }
	[XmlElement(ElementName="Marca")]
	public string Marca { get; set; }
	[XmlElement(ElementName="Modelo")]
	public int Modelo { get; set; }
	[XmlElement(ElementName="Descripcion")]
	public string Descripcion { get; set; }
	[XmlElement(ElementName="NoSerie")]
	public string NoSerie { get; set; }
	[XmlElement(ElementName="NoMotor")]
	public string NoMotor { get; set; }
	/// <summary>
	/// Placas and REPUVE are typed object, so their content comes back as raw XML nodes, not text.
	/// </summary>
	[XmlElement(ElementName="Placas")]
	public object Placas { get; set; }
	[XmlElement(ElementName="REPUVE")]
	public object REPUVE { get; set; }
	[XmlElement(ElementName="Color")]
	public string Color { get; set; }
	[XmlElement(ElementName="Ubicacion")]
	public string Ubicacion { get; set; }
	/// <summary>
	/// Uso starts as "0" and keeps that value when the element is absent, while an empty Uso
	/// element overwrites it with an empty string.
	/// </summary>
	[XmlElement(ElementName="Uso")]
	public string Uso { get; set; } = "0";
}
}
