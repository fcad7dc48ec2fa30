namespace LansaNix.Framework.CFDi.Business.Entity.Contract
{
    /// <summary>
    /// Impuestos trasladados del estándar CFDI; el nombre del miembro se escribe en el XML.
    /// </summary>
    public enum TipoImpTranslados
    {
        IVA,
        IEPS
    }

    /// <summary>
    /// Impuestos retenidos del estándar CFDI.
    /// </summary>
    public enum TipoImpRetenidos
    {
        ISR,
        IVA
    }

    /// <summary>
    /// Acción del servicio que se manda llamar: una por cada tipo de solicitud.
    /// </summary>
    public enum Operacion
    {
        CFDi,
        Activation,
        CFDiTimbrado,
        CFDiExtra,
        CFDiCancelacion,
        CFDiV2,
        CFDiV3,
        CFDiV4,
        ConsultaReactivacionUUID,
        CFDiCancelacionNuevoEsquema
    }
}
