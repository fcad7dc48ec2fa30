/*
 * Lists the patients that have a record, by name. For the chosen patient it lists their
 * consultations, newest first. Opening a row shows it in FrmHistorial as a modal dialog. Choosing
 * a patient also stores its number in CA_General.Num_Paciente, which is shared across the program.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// El expediente de un paciente: sus consultas; cada una se abre en FrmHistorial.
    /// </summary>
    public partial class FrmHistorialConsulta : Form
    {
        public FrmHistorialConsulta()
        {
            InitializeComponent();
        }

        private void FrmHistorialConsulta_Load(object sender, EventArgs e)
        {
            // The point-of-sale connection is opened only to read its database name. That name is
            // joined into the query text so the join can reach tblCatClientes in that other
            // database.
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            CA_General.ConexionPV.Open();
            string pv = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();
            PS_ControlesNET.ControlesNetGeneral.LlenaCombo(cmbPaciente, PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT e.Num_Paciente, c.NOM_CLI FROM tblExpedientes e INNER JOIN " + pv + ".tblCatClientes c ON c.COD_CLI = e.Num_Paciente ORDER BY c.NOM_CLI", CA_General.ConexionCA), "NOM_CLI", "Num_Paciente");
        }

        private void cmbPaciente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the events raised while no value is selected.
            if (cmbPaciente.SelectedValue == null) return;
            CA_General.Num_Paciente = cmbPaciente.SelectedValue.ToString();
            DataTable consultas = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Id_Consulta, DATE_FORMAT(Fch_Consulta, '%Y-%m-%d') AS Fecha, Hora_Inicio, Folio_Receta, Diagnostico FROM tblHistorial WHERE Num_Paciente = ? " +
                "ORDER BY Fch_Consulta DESC", CA_General.ConexionCA, CA_General.Num_Paciente);
            dgvConsultas.DataSource = consultas;
        }

        private void Abre()
        {
            if (dgvConsultas.CurrentRow == null) return;
            // FrmHistorial's Load reads this static folio, so it must be set before the dialog is
            // created. A DBNull Folio_Receta becomes an empty string.
            FrmHistorial.folio = dgvConsultas.CurrentRow.Cells["Folio_Receta"].Value.ToString();
            new FrmHistorial(Convert.ToInt32(dgvConsultas.CurrentRow.Cells["Id_Consulta"].Value), CA_Consultas.BuscaFechaParaHistorial(dgvConsultas)).ShowDialog();
        }

        /// <summary>
        /// Double-clicking a cell and the Ver button both open the current row.
        /// </summary>
        private void dgvConsultas_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Abre();

        private void btnVer_Click(object sender, EventArgs e) => Abre();

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmHistorialConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
