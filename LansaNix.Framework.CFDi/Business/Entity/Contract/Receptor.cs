/*
 * Receptor data for the service contract: name, RFC and email as XML attributes and the address as
 * an element, with two subclasses that add fields.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    [DataContract]
    public class Receptor
    {
        [XmlAttribute]
        [DataMember]
        public String RazonSocial { get; set; }

        [XmlAttribute]
        [DataMember]
        public String RFC { get; set; }

        [XmlAttribute]
        [DataMember]
        public String Email { get; set; }

        [XmlElement]
        [DataMember]
        public DomicilioFiscal Domicilio { get; set; }
    }

    /// <summary>
    /// Adds residence country, foreign tax key and UsoCFDi. None of these has XmlAttribute, so
    /// XmlSerializer writes them as child elements.
    /// </summary>
    public class ReceptorV3: Receptor
    {
        public String PaisResidencia { get; set; }
        public String ClaveTributariaExterior { get; set; }
        public String UsoCFDi { get; set; }
    }

    /// <summary>
    /// Like ReceptorV3, plus a customer code, a trade name, a UsoCFDi description, and the
    /// receptor's fiscal address and regime strings. These are also plain properties that
    /// XmlSerializer writes as child elements.
    /// </summary>
    public class ReceptorV4 : Receptor
    {
        public String CodigoCliente { get; set; }
        public String NombreComercial { get; set; }
        public String PaisResidencia { get; set; }
        public String ClaveTributariaExterior { get; set; }
        public String UsoCFDi { get; set; }
        public String UsoCFDiDescripcion { get; set; }
        public String DomicilioFiscalReceptor { get; set; }
        public String RegimenFiscalReceptor { get; set; }
    }
}
