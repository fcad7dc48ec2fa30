using System.Runtime.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// The request kinds named in the KnownType lists of OperationRequest and Request. No line
    /// reads a member of them, so they carry none.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiRequest : Request { }

    /// <summary>
    /// The namespace is part of each data contract name. Both ends must use the same one, or a
    /// request of this kind will not deserialize.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class ActivationRequest : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiTimbradoRequest : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiExtraRequest : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiCancelacionRequest : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiRequestV2 : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiRequestV3 : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiRequestV4 : Request { }

    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class ConsultaReactivacionUUIDRequest : Request { }

    /// <summary>
    /// Unlike the response types, these classes are not sealed, so another request type can derive
    /// from any of them.
    /// </summary>
    [DataContract(Namespace = @"http://services.lansanix.com.mx/cfdi/v1/")]
    public class CFDiCancelacionNuevoEsquemaRequest : Request { }
}
