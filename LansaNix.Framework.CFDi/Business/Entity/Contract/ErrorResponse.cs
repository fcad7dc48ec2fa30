/*
 * The failure result of a service operation: an OperationResult subtype that carries an error
 * identifier and a message in the service's data-contract namespace.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Order 0 and 1 place ErrorID before Mensaje in the data-contract output.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class ErrorResponse : OperationResult
    {
        /// <summary>
        /// Identificador del error
        /// </summary>
        [DataMember(Order = 0)]
        [XmlAttribute]
        public String ErrorID { get; set; }

        /// <summary>
        /// Mensaje descrito del error
        /// </summary>
        [DataMember(Order = 1)]
        [XmlElement]
        public String Mensaje { get; set; }
    }
}
