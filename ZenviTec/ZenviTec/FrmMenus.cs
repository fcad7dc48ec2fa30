/*
 * Edits which menu options each point-of-sale user has. Picking a user rebuilds the tree and falls
 * back to the session user's tree when the chosen user yields no nodes. It then checks exactly
 * those nodes whose Name is listed for that user in tblMenusCA. Saving first deletes the user's
 * menu rows for the tree's nodes, then calls CA_Guardar.GuardaMenusUsuario with the tree.
 */
using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Las opciones del menú de cada usuario, marcadas en un árbol. Un usuario sin menús parte del
    /// árbol del usuario en sesión. Las marcas son las opciones que el usuario tiene hoy, las que
    /// FrmMenu lee de tblMenusCA del punto de venta.
    /// </summary>
    public partial class FrmMenus : Form
    {
        public FrmMenus()
        {
            InitializeComponent();
        }

        private void FrmMenus_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            PS_ControlesNET.ControlesNetGeneral.LlenaCombo(cmbUsuario, PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT COD_USU, NOM_USU FROM tblUsuarios ORDER BY NOM_USU", CA_General.ConexionPV), "NOM_USU", "COD_USU");
        }

        /// <summary>
        /// Gives an empty string when nothing is selected, so callers test Length instead of null.
        /// </summary>
        private string Usuario => cmbUsuario.SelectedValue == null ? "" : cmbUsuario.SelectedValue.ToString();

        private void cmbUsuario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree is cleared first so the previous user's nodes don't remain, even when no
            // user is selected.
            CA_Borrar.BorraTreeView(trvMenus);
            if (Usuario.Length == 0) return;
            CA_General.LlenadoMenús(Usuario, trvMenus);
            if (trvMenus.Nodes.Count == 0)
                CA_Borrar.LimpiaTreeView(CA_General.Id_Usuario, trvMenus);
            Marca(trvMenus.Nodes, PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT NOMBRE_OPCION FROM tblMenusCA WHERE COD_USUARIO = ?", CA_General.ConexionPV, Usuario));
            trvMenus.ExpandAll();
        }

        private static void Marca(TreeNodeCollection nodos, System.Data.DataTable opciones)
        {
            foreach (TreeNode nodo in nodos)
            {
                // Every node is set either way, so any checks left by the fill are overwritten.
                // Quotes are doubled for the Select expression: a node named Jefe's is searched as
                // 'Jefe''s'.
                nodo.Checked = opciones.Select("NOMBRE_OPCION = '" + nodo.Name.Replace("'", "''") + "'").Length > 0;
                Marca(nodo.Nodes, opciones);
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // With no user or an empty tree there is nothing to save.
            if (Usuario.Length == 0 || trvMenus.Nodes.Count == 0) return;
            CA_Borrar.EliminaMenusUsuario(trvMenus.Nodes, Usuario, CA_General.ConexionDelfin());
            CA_Guardar.GuardaMenusUsuario(Usuario, trvMenus.Nodes, CA_General.Id_Empresa, CA_General.ConexionDelfin(), CA_General.ConexionPV);
            MessageBox.Show("Se guardaron los menús de " + cmbUsuario.Text + ".");
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmMenus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
