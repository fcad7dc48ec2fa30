namespace ZenviTec
{
    /// <summary>
    /// Lo que se guarda de la consulta: el folio de la receta y el número de la última consulta.
    /// </summary>
    public static class CA_Guardar
    {
        public static string numerofolio = "";
        public static string numeroConsulta = "";
    }
}
