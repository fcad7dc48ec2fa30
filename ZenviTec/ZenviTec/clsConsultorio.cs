namespace ZenviTec
{
    /// <summary>
    /// Los consultorios de la empresa; la ventana principal solo lo crea.
    /// </summary>
    public class clsConsultorio
    {
    }
}
