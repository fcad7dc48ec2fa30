namespace PS_ValidacionesCFDI
{
    /// <summary>
    /// Validaciones fiscales del CFDI antes de emitirlo.
    /// </summary>
    public class PSValidacionesCFDI
    {
        /// <summary>
        /// Valor máximo de un CFDI de ingreso sin clave de confirmación, del catálogo
        /// c_TipoDeComprobante del SAT; se guarda solo aquí.
        /// </summary>
        public const double LimiteIngreso = 2000000.00;

        /// <summary>
        /// Responde si el total cabe en el límite del SAT para un CFDI de ingreso y devuelve el
        /// límite. El plazo (1: una vez al mes) no cambia el límite de un ingreso.
        /// </summary>
        public bool ValidaTotalCFDI(byte plazo, double total, ref double limiteMonto)
        {
            limiteMonto = LimiteIngreso;
            return total <= limiteMonto;
        }
    }
}
