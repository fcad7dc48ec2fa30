/*
 * Envelope for every request to the service: a required OperationHeader in first position,
 * followed by the operation's payload, which is typed as the Request base class.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// A concrete Request subclass placed in RequestData must be a known type for the data-contract
    /// serializer, and these attributes declare that set for this envelope.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    [KnownType(typeof(CFDiRequest))]
    [KnownType(typeof(ActivationRequest))]
    [KnownType(typeof(Request))]
    [KnownType(typeof(CFDiTimbradoRequest))]
    [KnownType(typeof(CFDiExtraRequest))]
    [KnownType(typeof(CFDiCancelacionRequest))]
    [KnownType(typeof(CFDiRequestV2))]
    [KnownType(typeof(CFDiRequestV3))]
    [KnownType(typeof(CFDiRequestV4))]
    [KnownType(typeof(ConsultaReactivacionUUIDRequest))]
    public sealed class OperationRequest
    {
        /// <summary>
        /// Encabezado de la operacion
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        [XmlElement]
        public OperationHeader DataOperation { get; set; }

        /// <summary>
        /// Informacion que se pasa como request a la operacion
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        [XmlElement]
        public Request RequestData { get; set; }
    }
}
