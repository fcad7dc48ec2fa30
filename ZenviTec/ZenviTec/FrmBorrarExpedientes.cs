/*
 * Lets the user queue patient records from a list into a second grid and delete the queued ones
 * after confirmation, optionally with their recipes. The list comes from the consultation database
 * joined with the point-of-sale client catalogue, and after each delete the queue is emptied and
 * the list reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Borra los expedientes elegidos, con su historial y, si se pide, sus recetas.
    /// </summary>
    public partial class FrmBorrarExpedientes : Form
    {
        public FrmBorrarExpedientes()
        {
            InitializeComponent();
            // These columns are added by hand because this grid is not data-bound; btnAgregar
            // fills them in this order, code then name.
            dgvBorrar.Columns.Add("Num_Paciente", "Paciente");
            dgvBorrar.Columns.Add("Nombre", "Nombre");
        }

        private void FrmBorrarExpedientes_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            Llena();
        }

        private void Llena()
        {
            // The point-of-sale connection is opened only to read its database name, which
            // prefixes the client table so that one query on the consultation connection can join
            // both databases.
            CA_General.ConexionPV.Open();
            string pv = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();
            dgvExpedientes.DataSource = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT e.Num_Paciente, c.NOM_CLI AS Nombre, e.Fch_Apertura FROM tblExpedientes e LEFT JOIN " + pv + ".tblCatClientes c ON c.COD_CLI = e.Num_Paciente ORDER BY c.NOM_CLI", CA_General.ConexionCA);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow renglon in dgvExpedientes.SelectedRows)
                dgvBorrar.Rows.Add(renglon.Cells[0].Value, renglon.Cells[1].Value);
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // This grid allows adding rows, so it always ends in one empty new row: fewer than two
            // rows means nothing is queued, and three queued records give Count 4 and a prompt for
            // 3.
            if (dgvBorrar.Rows.Count < 2) return;
            if (MessageBox.Show("¿Está seguro de borrar " + (dgvBorrar.Rows.Count - 1) + " expedientes?", "Borrar expedientes", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            CA_Borrar.BorrarExpedientes(ckbRecetas, dgvBorrar, CA_General.ConexionCA);
            dgvBorrar.Rows.Clear();
            Llena();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmBorrarExpedientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
