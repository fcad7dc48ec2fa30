using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Clase de NominaPercepcionesJubilacionPensionRetiro para jubilaciones, pensiones o haberes de retiro, pago por separación, indemnizaciones y otros pagos
    /// </summary>
    public class NominaPercepcionesJubilacionPensionRetiro
    {
        /// <summary>
        /// Importe total de la parcialidad. Si es pago en una sola exhibición es el total de la jubilación, pensión o haber de retiro en una sola exhibición
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal TotalUnaExhibicion { get; set; }

        /// <summary>
        /// Propiedad XmlIgnore de TotalUnaExhibicion
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public Boolean TotalUnaExhibicionSpecified { get; set; }
        /// <summary>
        /// Importe total de la parcialidad de la jubilación, pensión o haber de retiro.
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal TotalParcialidad { get; set; }

        /// <summary>
        /// Propiedad XmlIgnore de TotalParcialidad
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public Boolean TotalParcialidadSpecified { get; set; }
        /// <summary>
        /// Importe diario de la jubilación, pensión o haber de retiro
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal MontoDiario { get; set; }

        /// <summary>
        /// Propiedad XmlIgnore de MontoDiario
        /// </summary>
        [XmlIgnore]
        [DataMember]
        public Boolean MontoDiarioSpecified { get; set; }
        /// <summary>
        /// Ingreso acumulable de la jubilación, pensión o haber de retiro
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal IngresoAcumulable { get; set; }
        /// <summary>
        /// Ingreso no acumulable de la jubilación, pensión o haber de retiro
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal IngresoNoAcumulable { get; set; }
    }
}
