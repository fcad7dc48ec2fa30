using System;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Nodo CuentaPredial de un concepto: el número de la cuenta predial del inmueble.
    /// </summary>
    public class ComprobanteConceptoCuentaPredial
    {
        [XmlAttribute]
        public String numero { get; set; }
    }
}
