using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Clase de NominaPercepcionesSeparacionIndemnizacion para para pago por separación, indemnizaciones y otros pagos
    /// </summary>
    [DataContract]
    public class NominaPercepcionesSeparacionIndemnizacion
    {
        /// <summary>
        /// Importe total de pago por separación de la indemnización
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal TotalPagado { get; set; }
        /// <summary>
        /// Número de años de servicio del trabajador
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Int32 NumAñosServicio { get; set; }
        /// <summary>
        /// Último sueldo del trabajador
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal UltimoSueldoMensOrd { get; set; }
        /// <summary>
        /// Monto ingreso acumulable de indemnización
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal IngresoAcumulable { get; set; }
        /// <summary>
        /// Monto ingreso no acumulable de indemnización
        /// </summary>
        [XmlAttribute]
        [DataMember]
        public Decimal IngresoNoAcumulable { get; set; }
    }
}
