using System.Runtime.Serialization;

namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Domicilio del receptor en el contrato del servicio; ninguna línea lee sus miembros.
    /// </summary>
    [DataContract]
    public class DomicilioFiscal
    {
    }
}
