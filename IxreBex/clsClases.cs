using System.Collections.Generic;

namespace IxreBex
{
    /// <summary>
    /// La solicitud que recibe Despliega; los nombres de las propiedades son las llaves del JSON.
    /// </summary>
    public class clsBusca
    {
        public string cnx { get; set; }
        public string COD_MESA { get; set; }
        public int NUM_COM { get; set; }
        public int NUM_REN { get; set; }
        public string COD1_ART { get; set; }
    }

    /// <summary>
    /// Un ingrediente del platillo con sus propios modificadores.
    /// </summary>
    public class clsDespliegaIng
    {
        public decimal CANT_ING { get; set; }
        public string DES_ART { get; set; }
        public List<clsDespliegaIng> lista { get; set; } = new List<clsDespliegaIng>();
    }

    /// <summary>
    /// La raíz del árbol: el platillo del renglón, sus notas y sus ingredientes.
    /// </summary>
    public class clsDespliega
    {
        public string NOTAS { get; set; }
        public decimal CANT_ING { get; set; }
        public string DES_ART { get; set; }
        public int NUM_COM { get; set; }
        public List<clsDespliegaIng> lista { get; set; } = new List<clsDespliegaIng>();
    }
}
