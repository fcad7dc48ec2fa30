using System;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Holds the deduction lines. Each array item is written as a repeated Deduccion element
    /// directly under this element, with no wrapper. The two totals are written only while their
    /// Specified flag is true, so a zero total and a missing total stay distinguishable.
    /// </summary>
    public class NominaDeducciones_v33
    {
        /// <summary>
        /// Parte indefinida de un comprobante fiscal dedicado a las deducciones
        /// </summary>
        /// <remarks>2011/09/17</remarks>
        [XmlElement("Deduccion")]
        public NominaDeduccionesDeduccion_v33[] Deduccion { get; set; }

        /// <summary>
        /// TotalOtrasDeducciones del documento de nómina 1.2
        /// </summary>
        /// <remarks>2011/09/17</remarks>
        [XmlAttribute]
        public Decimal TotalOtrasDeducciones { get; set; }

        /// <summary>
        /// Propiedad XmIgnore de TotalOtrasDeducciones
        /// </summary>
        /// <remarks>2011/09/17</remarks>
        [XmlIgnore]
        public Boolean TotalOtrasDeduccionesSpecified { get; set; }

        /// <summary>
        /// TotalImpuestosRetenidos del documento de nómina 1.2
        /// </summary>
        /// <remarks>2011/09/17</remarks>
        [XmlAttribute]
        public Decimal TotalImpuestosRetenidos { get; set; }

        /// <summary>
        /// Propiedad XmIgnore de TotalImpuestosRetenidos
        /// </summary>
        /// <remarks>2011/09/17</remarks>
        [XmlIgnore]
        public Boolean TotalImpuestosRetenidosSpecified { get; set; }
    }

    /// <summary>
    /// One deduction line; all four values are written as attributes of its Deduccion element.
    /// </summary>
    public class NominaDeduccionesDeduccion_v33
    {
        /// <summary>
        /// TipoDeduccion del documento de nómina
        /// </summary>
        /// <remarks>2012/12/29</remarks>
        [XmlAttribute]
        public String TipoDeduccion { get; set; }

        /// <summary>
        /// Clave del documento de nómina
        /// </summary>
        /// <remarks>2012/12/29</remarks>
        [XmlAttribute]
        public String Clave { get; set; }

        /// <summary>
        /// Descripción del concepto de las deducciones
        /// </summary>
        [XmlAttribute]
        public String Concepto { get; set; }

        /// <summary>
        /// Importe de las deducciones obtenido del recibo de nomina
        /// </summary>
        [XmlAttribute]
        public Decimal Importe { get; set; }
    }
}
