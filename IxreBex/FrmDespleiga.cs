using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace IxreBex
{
    /// <summary>
    /// Muestra el árbol de modificadores del renglón que trae json_: la raíz es el platillo con su
    /// cantidad y sus notas, y cada hijo un ingrediente con su cantidad.
    /// </summary>
    public partial class FrmDespleiga : Form
    {
        public string json_;

        public FrmDespleiga()
        {
            InitializeComponent();
        }

        private void FrmDespleiga_Load(object sender, EventArgs e)
        {
            JObject raiz = JObject.Parse(json_);
            TreeNode nodo = tvIngredientes.Nodes.Add(raiz["CANT_ING"] + " " + raiz["DES_ART"]);
            if (raiz["NOTAS"] != null && raiz["NOTAS"].ToString().Length > 0)
                nodo.Nodes.Add("Notas: " + raiz["NOTAS"]);
            AgregaNodos(nodo, (JArray)raiz["lista"]);
            tvIngredientes.ExpandAll();
        }

        private void AgregaNodos(TreeNode padre, JArray lista)
        {
            if (lista == null) return;
            foreach (JToken ingrediente in lista)
            {
                TreeNode nodo = padre.Nodes.Add(ingrediente["CANT_ING"] + " " + ingrediente["DES_ART"]);
                AgregaNodos(nodo, (JArray)ingrediente["lista"]);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
