/*
 * Carries a concepto's ComplementoConcepto content as raw XML elements, captured by XmlAnyElement
 * with no typed schema.
 */
using System.Xml;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class ComprobanteConceptoComplementoConcepto
    {
        [XmlAnyElement()]
        public System.Xml.XmlElement[] Any { get; set; }
    }
}
