using System;
using System.Runtime.Serialization;

namespace LansaNix.Framework.CFDi.Common.Entity.Contract.CFDi
{
    /// <summary>
    /// Reconciliation record of a stamped receipt. It has only DataMember attributes, so
    /// XmlSerializer would write every property as an element. Unset strings are null and an unset
    /// FechaTimbrado reads as DateTime.MinValue. TipoComprobante and EstatusFactura are plain ints
    /// whose meaning is not defined here.
    /// </summary>
    [DataContract]
    public class ComprobanteConciliacion
    {
        /// <summary>
        /// Identificador interno de el comprobante
        /// </summary>
        [DataMember]
        public string FolioInterno { get; set; }
        /// <summary>
        /// Identificador serie del comprobante
        /// </summary>
        [DataMember]
        public string SerieFisal { get; set; }
        /// <summary>
        /// Identificador folio fiscal del comprobante
        /// </summary>
        [DataMember]
        public string FolioFiscal { get; set; }
        /// <summary>
        /// Identificador del sello digital del comprobante
        /// </summary>
        [DataMember]
        public string SelloDigital { get; set; }
        /// <summary>
        /// Cadena original del comprobante
        /// </summary>
        [DataMember]
        public string CadenaOriginal { get; set; }
        /// <summary>
        /// Tipo de comprobante
        /// </summary>
        [DataMember]
        public int TipoComprobante { get; set; }
        /// <summary>
        /// Estatus del comprobante
        /// </summary>
        [DataMember]
        public int EstatusFactura { get; set; }
        /// <summary>
        /// Certificado del comprobante
        /// </summary>
        [DataMember]
        public string CertificadoComprobante { get; set; }
        /// <summary>
        /// UUID del PAC del comprobante
        /// </summary>
        [DataMember]
        public string UUID { get; set; }
        /// <summary>
        /// Fecha de timbrado del PAC del comprobante
        /// </summary>
        [DataMember]
        public DateTime FechaTimbrado { get; set; }
        /// <summary>
        /// Sello digital por el SAT del comprobante ya timbrado
        /// </summary>
        [DataMember]
        public string SelloDigitalSat { get; set; }
        /// <summary>
        /// Certificado del SAT del comprobante
        /// </summary>
        [DataMember]
        public string CertificadoSat { get; set;
        }
    }
}
