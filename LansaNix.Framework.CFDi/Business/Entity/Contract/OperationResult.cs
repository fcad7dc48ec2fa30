/*
 * Empty base for all operation results. It holds no data, and its KnownType list names the
 * subtypes the data-contract serializer accepts in its place.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    [DataContract]
    [KnownType(typeof(CFDiResponse))]
    [KnownType(typeof(CFDiTimbradoResponse))]
    [KnownType(typeof(ErrorResponse))]
    [KnownType(typeof(ActivationResponse))]
    [KnownType(typeof(CFDiExtraResponse))]
    [KnownType(typeof(ConsultaReactivacionUUIDResponse))]
    public class OperationResult
    {
    }
}
