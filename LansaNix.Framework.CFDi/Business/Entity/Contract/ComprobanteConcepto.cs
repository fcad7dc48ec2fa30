/*
 * Maps one concepto line of a comprobante for XmlSerializer: six scalar values become XML
 * attributes, and a mixed list of typed child elements sits alongside them.
 */
using System;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    public class ComprobanteConcepto
    {
        #region Propiedades
        /// <summary>
        /// XmlSerializer picks each child's element name from the runtime type of the object in
        /// Items. Items may therefore hold only these four types, and any other type fails when
        /// serialized.
        /// </summary>
        [XmlElement("ComplementoConcepto", typeof(ComprobanteConceptoComplementoConcepto))]
        [XmlElement("CuentaPredial", typeof(ComprobanteConceptoCuentaPredial))]
        [XmlElement("InformacionAduanera", typeof(t_InformacionAduanera))]
        [XmlElement("Parte", typeof(ComprobanteConceptoParte))]
        public Object[] Items { get; set; }


        [XmlAttribute]
        public Decimal cantidad { get; set; }

        [XmlAttribute]
        public String unidad { get; set; }

        [XmlAttribute]
        public String noIdentificacion { get; set; }

        [XmlAttribute]
        public String descripcion { get; set; }

        [XmlAttribute]
        public Decimal valorUnitario { get; set; }

        [XmlAttribute]
        public Decimal importe { get; set; }
        #endregion
    }
}
