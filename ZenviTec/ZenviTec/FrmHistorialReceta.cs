/*
 * Lists every consultation with a non-empty prescription folio. Rows are ordered by newest date
 * first, then by highest Id_Consulta within a date. Reprinting hands the selected row to
 * FrmReportes through static fields, which are all set before the report form is created.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Las recetas de las consultas, y su reimpresión por FrmReportes (caso 0).
    /// </summary>
    public partial class FrmHistorialReceta : Form
    {
        public FrmHistorialReceta()
        {
            InitializeComponent();
        }

        private void FrmHistorialReceta_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            CA_General.ConexionPV.Open();
            // Only the database name is used from the point-of-sale connection. It prefixes
            // tblCatClientes in the join.
            string pv = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();
            // The LEFT JOINs keep a prescription whose patient or doctor has no catalogue row. In
            // that case Paciente or Medico is null.
            dgvRecetas.DataSource = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT h.Folio_Receta, DATE_FORMAT(h.Fch_Consulta, '%Y-%m-%d') AS Fecha, c.NOM_CLI AS Paciente, p.Nombre AS Medico, h.Num_Paciente, h.Medico_Consulta, h.Id_Consulta " +
                "FROM tblHistorial h LEFT JOIN " + pv + ".tblCatClientes c ON c.COD_CLI = h.Num_Paciente LEFT JOIN tblPersonas p ON p.Id_Persona = h.Medico_Consulta " +
                "WHERE h.Folio_Receta <> '' ORDER BY h.Fch_Consulta DESC, h.Id_Consulta DESC", CA_General.ConexionCA);
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            if (dgvRecetas.CurrentRow == null) return;
            // The grid is bound to a DataTable, so each row's bound item is a DataRowView that can
            // be read by column name.
            DataRowView receta = (DataRowView)dgvRecetas.CurrentRow.DataBoundItem;
            FrmReportes.caso = 0;
            FrmReportes.folio = receta["Folio_Receta"].ToString();
            FrmReportes.Id_Medico = receta["Medico_Consulta"].ToString();
            FrmReportes.Num_Paciente = receta["Num_Paciente"].ToString();
            FrmReportes.fecha = receta["Fecha"].ToString();
            // These two fields do not come from the row. They are set anyway so values left in
            // these static fields by an earlier caller don't carry over.
            FrmReportes.puntodevenda = 0;
            FrmReportes.folioPedido = "";
            CA_Guardar.numeroConsulta = receta["Id_Consulta"].ToString();
            new FrmReportes().ShowDialog();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmHistorialReceta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
