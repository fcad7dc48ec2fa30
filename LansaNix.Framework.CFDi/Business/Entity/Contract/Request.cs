/*
 * Empty base for operation payloads. Its KnownType list names the subclasses the data-contract
 * serializer accepts wherever a Request is declared.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    [DataContract]
    [KnownType(typeof(CFDiRequest))]
    [KnownType(typeof(CFDiRequestV2))]
    [KnownType(typeof(CFDiTimbradoRequest))]
    [KnownType(typeof(ActivationRequest))]
    [KnownType(typeof(CFDiExtraRequest))]
    [KnownType(typeof(CFDiCancelacionNuevoEsquemaRequest))]
    public class Request
    {
    }

}
