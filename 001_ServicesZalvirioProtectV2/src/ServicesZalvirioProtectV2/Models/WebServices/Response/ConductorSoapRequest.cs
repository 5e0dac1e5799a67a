/*
 * Maps three person records of a SOAP payload onto classes that XmlSerializer fills element by
 * element, matching each exact, case-sensitive element name. Contratante and Propietario share one
 * identical layout. Conductor repeats that layout but reads two code elements as int and keeps its
 * postal code in a public backing field that starts as an empty string. An absent string element
 * stays null, an absent int stays 0, and elements with no matching member are skipped. XmlRoot
 * applies only when a class is itself the document root; inside another class, that member's own
 * element name decides.
 */
using System.Xml.Serialization;

namespace ServicesZalvirioProtectV2.Models.WebServices.Response
{
    /// <summary>
    /// Every ...Cve element of this record is a string, so a value such as "09" keeps its leading
    /// zero, unlike the two int codes in Conductor.
    /// </summary>
    [XmlRoot(ElementName="Contratante")]
public class Contratante {
	/// <summary>
	/// Personalidad is an int: an absent element reads as 0, while an empty or non-numeric element
	/// makes deserialization throw.
	/// </summary>
	[XmlElement(ElementName="Personalidad")]
	public int Personalidad { get; set; }
	[XmlElement(ElementName="PrimerNombre")]
	public string PrimerNombre { get; set; }
	[XmlElement(ElementName="SegundoNombre")]
	public string SegundoNombre { get; set; }
	[XmlElement(ElementName="PrimerApellido")]
	public string PrimerApellido { get; set; }
	[XmlElement(ElementName="SegundoApellido")]
	public string SegundoApellido { get; set; }
	[XmlElement(ElementName="Genero")]
	public string Genero { get; set; }
	[XmlElement(ElementName="EstadoCivil")]
	public string EstadoCivil { get; set; }
	[XmlElement(ElementName="CURP")]
	public string CURP { get; set; }
	[XmlElement(ElementName="Ocupacion")]
	public string Ocupacion { get; set; }
	/// <summary>
	/// These four members are typed object, so XmlSerializer returns their content as raw XML nodes
	/// rather than a string, and callers must inspect it before use. An absent element leaves null.
	/// </summary>
	[XmlElement(ElementName="RazonSocial")]
	public object RazonSocial { get; set; }
	[XmlElement(ElementName="NombreComercial")]
	public object NombreComercial { get; set; }
	[XmlElement(ElementName="RegimenSimplificado")]
	public object RegimenSimplificado { get; set; }
	[XmlElement(ElementName="TipoSociedad")]
	public object TipoSociedad { get; set; }
	[XmlElement(ElementName="RFC")]
	public string RFC { get; set; }
	[XmlElement(ElementName="PoliticamenteExpuesto")]
	public string PoliticamenteExpuesto { get; set; }
	/// <summary>
	/// The date stays a plain string, so no date parsing or format check happens on read.
	/// </summary>
	[XmlElement(ElementName="FechaNacimientoConstitucion")]
	public string FechaNacimientoConstitucion { get; set; }
	/// <summary>
	/// This element name is matched letter for letter against the incoming XML. Editing it to
	/// resemble the next element's name would stop this value from being read.
	/// </summary>
	[XmlElement(ElementName="PaisNacimeintoConstitucion")]
	public string PaisNacimeintoConstitucion { get; set; }
	[XmlElement(ElementName="PaisNacimientoConstitucionCve")]
	public string PaisNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucion")]
	public string EstadoNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucionCve")]
	public string EstadoNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucion")]
	public string MunicipioNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucionCve")]
	public string MunicipioNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="DomicilioCalle")]
	public string DomicilioCalle { get; set; }
	[XmlElement(ElementName="DomicilioNumeroExt")]
	public string DomicilioNumeroExt { get; set; }
	[XmlElement(ElementName="DomicilioNumeroInt")]
	public string DomicilioNumeroInt { get; set; }
	[XmlElement(ElementName="DomicilioColonia")]
	public string DomicilioColonia { get; set; }
	[XmlElement(ElementName="DomicilioCodigoPostal")]
	public string DomicilioCodigoPostal { get; set; }
	[XmlElement(ElementName="DomicilioPais")]
	public string DomicilioPais { get; set; }
	[XmlElement(ElementName="DomicilioPaisCve")]
	public string DomicilioPaisCve { get; set; }
	[XmlElement(ElementName="DomicilioEstado")]
	public string DomicilioEstado { get; set; }
	[XmlElement(ElementName="DomicilioEstadoCve")]
	public string DomicilioEstadoCve { get; set; }
	[XmlElement(ElementName="DomicilioMunicipio")]
	public string DomicilioMunicipio { get; set; }
	[XmlElement(ElementName="DomicilioMunicipioCve")]
	public string DomicilioMunicipioCve { get; set; }
	/// <summary>
	/// Each phone is split into Lada, number and extension elements, all strings, and nothing here
	/// joins them into one number.
	/// </summary>
	[XmlElement(ElementName="Telefono1Lada")]
	public string Telefono1Lada { get; set; }
	[XmlElement(ElementName="Telefono1Numero")]
	public string Telefono1Numero { get; set; }
	[XmlElement(ElementName="Telefono1Extension")]
	public string Telefono1Extension { get; set; }
	/// <summary>
	/// Only phones 1 and 3 have an Extension element, so an incoming Telefono2Extension matches no
	/// member and is skipped on read.
	/// </summary>
	[XmlElement(ElementName="Telefono2Lada")]
	public string Telefono2Lada { get; set; }
	[XmlElement(ElementName="Telefono2Numero")]
	public string Telefono2Numero { get; set; }
	[XmlElement(ElementName="Telefono3Lada")]
	public string Telefono3Lada { get; set; }
	[XmlElement(ElementName="Telefono3Numero")]
	public string Telefono3Numero { get; set; }
	[XmlElement(ElementName="Telefono3Extension")]
	public string Telefono3Extension { get; set; }
	[XmlElement(ElementName="Email")]
	public string Email { get; set; }
}

/// <summary>
/// This record has the same elements and types as Contratante, member for member. A change to one
/// layout needs the same change in the other, or the two payloads stop reading alike.
/// </summary>
[XmlRoot(ElementName="Propietario")]
public class Propietario {
	[XmlElement(ElementName="Personalidad")]
	public int Personalidad { get; set; }
	[XmlElement(ElementName="PrimerNombre")]
	public string PrimerNombre { get; set; }
	[XmlElement(ElementName="SegundoNombre")]
	public string SegundoNombre { get; set; }
	[XmlElement(ElementName="PrimerApellido")]
	public string PrimerApellido { get; set; }
	[XmlElement(ElementName="SegundoApellido")]
	public string SegundoApellido { get; set; }
	[XmlElement(ElementName="Genero")]
	public string Genero { get; set; }
	[XmlElement(ElementName="EstadoCivil")]
	public string EstadoCivil { get; set; }
	[XmlElement(ElementName="CURP")]
	public string CURP { get; set; }
	[XmlElement(ElementName="Ocupacion")]
	public string Ocupacion { get; set; }
	[XmlElement(ElementName="RazonSocial")]
	public object RazonSocial { get; set; }
	[XmlElement(ElementName="NombreComercial")]
	public object NombreComercial { get; set; }
	[XmlElement(ElementName="RegimenSimplificado")]
	public object RegimenSimplificado { get; set; }
	[XmlElement(ElementName="TipoSociedad")]
	public object TipoSociedad { get; set; }
	[XmlElement(ElementName="RFC")]
	public string RFC { get; set; }
	[XmlElement(ElementName="PoliticamenteExpuesto")]
	public string PoliticamenteExpuesto { get; set; }
	[XmlElement(ElementName="FechaNacimientoConstitucion")]
	public string FechaNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="PaisNacimeintoConstitucion")]
	public string PaisNacimeintoConstitucion { get; set; }
	[XmlElement(ElementName="PaisNacimientoConstitucionCve")]
	public string PaisNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucion")]
	public string EstadoNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucionCve")]
	public string EstadoNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucion")]
	public string MunicipioNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucionCve")]
	public string MunicipioNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="DomicilioCalle")]
	public string DomicilioCalle { get; set; }
	[XmlElement(ElementName="DomicilioNumeroExt")]
	public string DomicilioNumeroExt { get; set; }
	[XmlElement(ElementName="DomicilioNumeroInt")]
	public string DomicilioNumeroInt { get; set; }
	[XmlElement(ElementName="DomicilioColonia")]
	public string DomicilioColonia { get; set; }
	[XmlElement(ElementName="DomicilioCodigoPostal")]
	public string DomicilioCodigoPostal { get; set; }
	[XmlElement(ElementName="DomicilioPais")]
	public string DomicilioPais { get; set; }
	[XmlElement(ElementName="DomicilioPaisCve")]
	public string DomicilioPaisCve { get; set; }
	[XmlElement(ElementName="DomicilioEstado")]
	public string DomicilioEstado { get; set; }
	[XmlElement(ElementName="DomicilioEstadoCve")]
	public string DomicilioEstadoCve { get; set; }
	[XmlElement(ElementName="DomicilioMunicipio")]
	public string DomicilioMunicipio { get; set; }
	[XmlElement(ElementName="DomicilioMunicipioCve")]
	public string DomicilioMunicipioCve { get; set; }
	[XmlElement(ElementName="Telefono1Lada")]
	public string Telefono1Lada { get; set; }
	[XmlElement(ElementName="Telefono1Numero")]
	public string Telefono1Numero { get; set; }
	[XmlElement(ElementName="Telefono1Extension")]
	public string Telefono1Extension { get; set; }
	[XmlElement(ElementName="Telefono2Lada")]
	public string Telefono2Lada { get; set; }
	[XmlElement(ElementName="Telefono2Numero")]
	public string Telefono2Numero { get; set; }
	[XmlElement(ElementName="Telefono3Lada")]
	public string Telefono3Lada { get; set; }
	[XmlElement(ElementName="Telefono3Numero")]
	public string Telefono3Numero { get; set; }
	[XmlElement(ElementName="Telefono3Extension")]
	public string Telefono3Extension { get; set; }
	[XmlElement(ElementName="Email")]
	public string Email { get; set; }
}

/// <summary>
/// This record differs from the other two in three places: PaisNacimientoConstitucionCve and
/// DomicilioMunicipioCve are int, and DomicilioCodigoPostal is stored through a public field.
/// </summary>
[XmlRoot(ElementName="Conductor")]
public class Conductor {
	[XmlElement(ElementName="Personalidad")]
	public int Personalidad { get; set; }
	[XmlElement(ElementName="PrimerNombre")]
	public string PrimerNombre { get; set; }
	[XmlElement(ElementName="SegundoNombre")]
	public string SegundoNombre { get; set; }
	[XmlElement(ElementName="PrimerApellido")]
	public string PrimerApellido { get; set; }
	[XmlElement(ElementName="SegundoApellido")]
	public string SegundoApellido { get; set; }
	[XmlElement(ElementName="Genero")]
	public string Genero { get; set; }
	[XmlElement(ElementName="EstadoCivil")]
	public string EstadoCivil { get; set; }
	[XmlElement(ElementName="CURP")]
	public string CURP { get; set; }
	[XmlElement(ElementName="Ocupacion")]
	public string Ocupacion { get; set; }
	[XmlElement(ElementName="RazonSocial")]
	public object RazonSocial { get; set; }
	[XmlElement(ElementName="NombreComercial")]
	public object NombreComercial { get; set; }
	[XmlElement(ElementName="RegimenSimplificado")]
	public object RegimenSimplificado { get; set; }
	[XmlElement(ElementName="TipoSociedad")]
	public object TipoSociedad { get; set; }
	[XmlElement(ElementName="RFC")]
	public string RFC { get; set; }
	[XmlElement(ElementName="PoliticamenteExpuesto")]
	public string PoliticamenteExpuesto { get; set; }
	[XmlElement(ElementName="FechaNacimientoConstitucion")]
	public string FechaNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="PaisNacimeintoConstitucion")]
	public string PaisNacimeintoConstitucion { get; set; }
	/// <summary>
	/// This code is read as an int, so a value sent as "052" comes back as 52 and is written out
	/// again as "52". An empty element makes deserialization throw.
	/// </summary>
	[XmlElement(ElementName="PaisNacimientoConstitucionCve")]
	public int PaisNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucion")]
	public string EstadoNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="EstadoNacimientoConstitucionCve")]
	public string EstadoNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucion")]
	public string MunicipioNacimientoConstitucion { get; set; }
	[XmlElement(ElementName="MunicipioNacimientoConstitucionCve")]
	public string MunicipioNacimientoConstitucionCve { get; set; }
	[XmlElement(ElementName="DomicilioCalle")]
	public string DomicilioCalle { get; set; }
	[XmlElement(ElementName="DomicilioNumeroExt")]
	public string DomicilioNumeroExt { get; set; }
	[XmlElement(ElementName="DomicilioNumeroInt")]
	public string DomicilioNumeroInt { get; set; }
	[XmlElement(ElementName="DomicilioColonia")]
	public string DomicilioColonia { get; set; }
	/// <summary>
	/// This field is the backing store for DomicilioCodigoPostal and starts as "", so the property
	/// returns an empty string rather than null when the element is absent. Because it is a public
	/// field without XmlIgnore, XmlSerializer also reads and writes it as its own element named
	/// domiciliocodigopostal.
	/// </summary>
	public string domiciliocodigopostal = "";
	/// <summary>
	/// The postal code is kept as given, leading zeros included ("01234").
	/// </summary>
	[XmlElement(ElementName = "DomicilioCodigoPostal")]
    public string DomicilioCodigoPostal { 
		// Returns the stored text unchanged, with no trimming or padding.
		get {
			return domiciliocodigopostal;
		}
		// An assigned null replaces the initial empty string, so the "" default holds only until
		// the first write.
		set {
			domiciliocodigopostal = value;

		}
	}
	[XmlElement(ElementName="DomicilioPais")]
	public string DomicilioPais { get; set; }
	[XmlElement(ElementName="DomicilioPaisCve")]
	public string DomicilioPaisCve { get; set; }
	[XmlElement(ElementName="DomicilioEstado")]
	public string DomicilioEstado { get; set; }
	[XmlElement(ElementName="DomicilioEstadoCve")]
	public string DomicilioEstadoCve { get; set; }
	[XmlElement(ElementName="DomicilioMunicipio")]
	public string DomicilioMunicipio { get; set; }
	/// <summary>
	/// This code is an int like PaisNacimientoConstitucionCve: an absent element gives 0, and
	/// leading zeros are lost, so "004" becomes 4.
	/// </summary>
	[XmlElement(ElementName="DomicilioMunicipioCve")]
	public int DomicilioMunicipioCve { get; set; }
	[XmlElement(ElementName="Telefono1Lada")]
	public string Telefono1Lada { get; set; }
	[XmlElement(ElementName="Telefono1Numero")]
	public string Telefono1Numero { get; set; }
	[XmlElement(ElementName="Telefono1Extension")]
	public string Telefono1Extension { get; set; }
	[XmlElement(ElementName="Telefono2Lada")]
	public string Telefono2Lada { get; set; }
	[XmlElement(ElementName="Telefono2Numero")]
	public string Telefono2Numero { get; set; }
	[XmlElement(ElementName="Telefono3Lada")]
	public string Telefono3Lada { get; set; }
	[XmlElement(ElementName="Telefono3Numero")]
	public string Telefono3Numero { get; set; }
	[XmlElement(ElementName="Telefono3Extension")]
	public string Telefono3Extension { get; set; }
	[XmlElement(ElementName="Email")]
	public string Email { get; set; }
}
}
