using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Tax summary. Both totals have no Specified flag, so they are always written, even as zero.
    /// They are not computed from the lists here, so the caller must keep them in step. Each list
    /// is written inside a wrapper element named after the property, holding Transladado or
    /// Retencion items.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ImpuestoTranslado))]
    [KnownType(typeof(ImpuestoRetencion))]
    public sealed class Impuestos
    {
        /// <summary>
        /// Monto total de los impuestos retenidos
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = false)]
        public Decimal TotalImpuestosRetenidos { get; set; }

        /// <summary>
        /// Monto total de los impuestos pagados por traslado
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = false)]
        public Decimal TotalImpuestosTransladados { get; set; }

        /// <summary>
        /// Desglose del detalle de impuestos trasladados
        /// </summary>
        [XmlArrayItem(ElementName = "Transladado", Type = typeof(ImpuestoTranslado))]
        [DataMember(IsRequired = false)]
        public List<ImpuestoTranslado> Transladados { get; set; }

        /// <summary>
        /// Desglose del detalle de impuestos retenidos
        /// </summary>
        [XmlArrayItem(ElementName = "Retencion", Type = typeof(ImpuestoRetencion))]
        [DataMember(IsRequired = false)]
        public List<ImpuestoRetencion> Retenciones { get; set; }
    }

    /// <summary>
    /// One transferred tax. Over WCF the first four members are required and deserialization fails
    /// if one is missing. TipoFactor is optional, and its XML attribute is left out when null.
    /// </summary>
    [DataContract]
    [KnownType(typeof(TipoImpTranslados))]
    public class ImpuestoTranslado
    {
        /// <summary>
        /// Nombre del impuesto
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public String Nombre { get; set; }

        /// <summary>
        /// Tasa del impuesto
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public Decimal Tasa { get; set; }

        /// <summary>
        /// Monto del impuesto trasladado del concepto
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public Decimal Importe { get; set; }

        /// <summary>
        /// Enumerador de la tabla de impuestos trasladados
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public TipoImpTranslados TipoImpuesto { get; set; }

        [XmlAttribute]
        [DataMember(IsRequired = false)]
        public String TipoFactor { get; set; }
    }

    /// <summary>
    /// One retained tax; unlike ImpuestoTranslado it carries no rate.
    /// </summary>
    [DataContract]
    [KnownType(typeof(TipoImpRetenidos))]
    public class ImpuestoRetencion
    {
        /// <summary>
        /// Nombre del impuesto
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public String Nombre { get; set; }

        /// <summary>
        /// Monto del impuesto retenido del concepto
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public Decimal Importe { get; set; }

        /// <summary>
        /// Enumerador de la tabla de impuestos retenidos
        /// </summary>
        [XmlAttribute]
        [DataMember(IsRequired = true)]
        public TipoImpRetenidos TipoImpuesto { get; set; }
    }
}
