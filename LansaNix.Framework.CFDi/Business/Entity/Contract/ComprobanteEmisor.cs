using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Issuer of the receipt. DomicilioFiscal and ExpedidoEn are left out when null. RegimenFiscal
    /// is written as repeated elements with no wrapper, and a null array writes none. rfc and
    /// nombre keep their lowercase form, because XmlAttribute without a name uses the property
    /// name.
    /// </summary>
    public class ComprobanteEmisor
    {
        public t_UbicacionFiscal DomicilioFiscal { get; set; }
        public t_Ubicacion ExpedidoEn { get; set; }
        [XmlElement("RegimenFiscal")]
        public ComprobanteEmisorRegimenFiscal[] RegimenFiscal { get; set; }
        [XmlAttribute]
        public string rfc { get; set; }
        [XmlAttribute]
        public string nombre { get; set; }      
    }

    /// <summary>
    /// Fiscal address of the issuer. It has the same attributes as t_Ubicacion but is a separate
    /// type, so a change to one is not picked up by the other. Any attribute left null is omitted.
    /// </summary>
    public class t_UbicacionFiscal
    {
        [XmlAttribute]
        public string calle { get; set; }
        [XmlAttribute]
        public string noExterior { get; set; }
        [XmlAttribute]
        public string noInterior { get; set; }
        [XmlAttribute]
        public string colonia { get; set; }
        [XmlAttribute]
        public string localidad { get; set; }
        [XmlAttribute]
        public string referencia { get; set; }
        [XmlAttribute]
        public string municipio { get; set; }
        [XmlAttribute]
        public string estado { get; set; }
        [XmlAttribute]
        public string pais { get; set; }
        [XmlAttribute]
        public string codigoPostal { get; set; }
    }

    /// <summary>
    /// Define domicilio de un comprobante fiscal
    /// </summary>
    public class t_Ubicacion
    {
        /// <summary>
        /// Contiene el nombre de la calle del domicilio
        /// </summary>
        [XmlAttribute]
        public string calle { get; set; }
        /// <summary>
        /// Especifica el numero exterior del domicilio
        /// </summary>
        [XmlAttribute]
        public string noExterior { get; set; }
        /// <summary>
        /// Especifica el numero interior del domicilio
        /// </summary>
        [XmlAttribute]
        public string noInterior { get; set; }
        /// <summary>
        /// Especifica la colonia en la que se encuentra el domicilio fiscal
        /// </summary>
        [XmlAttribute]
        public string colonia { get; set; }
        /// <summary>
        /// Especifica la localidad en la que se encuentra el domicilio fiscal
        /// </summary>
        [XmlAttribute]
        public string localidad { get; set; }
        /// <summary>
        /// Especifica cierta referencia que ayude a localizar el domicilio fiscal
        /// </summary>
        [XmlAttribute]
        public string referencia { get; set; }
        /// <summary>
        /// Especifica el municipio en el que de localiza el domicilio
        /// </summary>
        [XmlAttribute]
        public string municipio { get; set; }
        /// <summary>
        /// Especifica el estado en el que de localiza el domicilio
        /// </summary>
        [XmlAttribute]
        public string estado { get; set; }
        /// <summary>
        /// Especifica el país en el que de localiza el domicilio
        /// </summary>
        [XmlAttribute]
        public string pais { get; set; }
        /// <summary>
        /// Especifica el código postal del domicilio
        /// </summary>
        [XmlAttribute]
        public string codigoPostal { get; set; }
       
    }

    /// <summary>
    /// One tax regime of the issuer; Regimen becomes an attribute of each RegimenFiscal element.
    /// </summary>
    public class ComprobanteEmisorRegimenFiscal
    {
        [XmlAttribute]
        public string Regimen { get; set; }
    }
}
