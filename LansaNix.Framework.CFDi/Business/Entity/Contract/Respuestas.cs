using System.Runtime.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// The result kinds named in the KnownType lists of OperationResponse and OperationResult,
    /// derived the way ErrorResponse is. No line reads a member of them.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class CFDiResponse : OperationResult { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class CFDiTimbradoResponse : OperationResult { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class ActivationResponse : OperationResult { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class CFDiExtraResponse : OperationResult { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class CFDiCancelacionResponse : OperationResult { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public sealed class ConsultaReactivacionUUIDResponse : OperationResult { }
}
