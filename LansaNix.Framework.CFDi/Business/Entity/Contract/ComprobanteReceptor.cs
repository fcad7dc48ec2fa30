/*
 * Maps the receptor of a comprobante: rfc and nombre become attributes, and the address becomes a
 * Domicilio child element.
 */
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class ComprobanteReceptor
    {
        public t_Ubicacion Domicilio { get; set; }
        [XmlAttribute]
        public string rfc { get; set; }
        [XmlAttribute]
        public string nombre { get; set; }
    }
}
