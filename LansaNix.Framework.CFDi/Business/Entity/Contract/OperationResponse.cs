/*
 * Envelope for every service reply: a single required Result, typed as OperationResult so that
 * success types and ErrorResponse travel through the same field.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// These entries let the data-contract serializer read back whichever concrete OperationResult
    /// subtype is placed in Result.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    [KnownType(typeof(ErrorResponse))]
    [KnownType(typeof(CFDiResponse))]
    [KnownType(typeof(CFDiTimbradoResponse))]
    [KnownType(typeof(ActivationResponse))]
    [KnownType(typeof(CFDiExtraResponse))]
    [KnownType(typeof(CFDiCancelacionResponse))]
    [KnownType(typeof(ConsultaReactivacionUUIDResponse))]
    public sealed class OperationResponse
    {
        /// <summary>
        /// Resultado de la operacion
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        [XmlElement]
        public OperationResult Result { get; set; }
    }
}
