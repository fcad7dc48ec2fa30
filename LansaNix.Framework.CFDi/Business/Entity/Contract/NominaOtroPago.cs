using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// One other-payment line. SubsidioAlEmpleo and CompensacionSaldosAFavor become child elements
    /// only when non-null, because XmlSerializer skips null references. Leave them null for payment
    /// types that do not use them.
    /// </summary>
    public class NominaOtroPago
    {
        /// <summary>
        /// Obtiene o establece los datos correspondientes al subsidio al empleo
        /// </summary>
        public NominaOtroPagoSubsidioAlEmpleo SubsidioAlEmpleo { get; set; }

        /// <summary>
        /// Obtiene o establece los datos correspondientes a la compensación por saldos a favor
        /// </summary>
        public NominaOtroPagoCompensacionSaldosAFavor CompensacionSaldosAFavor { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de otro pago
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String TipoOtroPago { get; set; }

        /// <summary>
        /// Obtiene o establece la clave correspondiente del concepto
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String Clave { get; set; }

        /// <summary>
        /// Obtiene o establece la descripción del concepto
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public String Concepto { get; set; }

        /// <summary>
        /// Obtiene o establece el Importe del concepto
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal Importe { get; set; }
    }

    /// <summary>
    /// SubsidioCausado has no Specified flag, so it is always written, even as zero.
    /// </summary>
    public class NominaOtroPagoSubsidioAlEmpleo
    {
        /// <summary>
        /// Obtiene o establece la cantidad que corresponde al subsidio al empleo causado
        /// </summary>
        [XmlAttribute]
        public Decimal SubsidioCausado { get; set; }
    }

    /// <summary>
    /// When this object is present, all three attributes are always written, zeros included.
    /// </summary>
    public class NominaOtroPagoCompensacionSaldosAFavor
    {
        /// <summary>
        /// Obtiene o establece el saldo a favor al iniciar el cálculo anual
        /// </summary>
        [XmlAttribute]
        public Decimal SaldoAFavor { get; set; }
        
        /// <summary>
        /// Obtiene o establece el año al que pertenece el saldo a favor
        /// </summary>
        [XmlAttribute]
        public Int16 Año { get; set; }

        /// <summary>
        /// Obtiene o establece el remanente del saldo
        /// </summary>
        [XmlAttribute]
        public Decimal RemanenteSalFav { get; set; }
    }
}
