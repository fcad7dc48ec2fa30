/*
 * Registers a consultation for a patient, a service and the doctor in session. On load it points
 * the connections at the company, closes the window unless the session user passes the
 * active-doctor check, and then fills the patient list from the point-of-sale clients and the
 * service combo. Typing in the search box narrows the patient list. Aceptar stores the service id
 * in CA_General.Tipo_Consulta, then hands the selected list text to CA_Consultas to split it and
 * to check the record.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Registra la consulta en el consultorio elegido: el paciente (clientes del punto de venta),
    /// el médico (el usuario en sesión, que debe ser un médico activo) y el servicio.
    /// </summary>
    public partial class FrmRegistroConsulta : Form
    {
        /// <summary>
        /// Kept after loading so that the filter and an emptied search box can rebuild the list
        /// without querying again.
        /// </summary>
        private DataTable pacientes;

        public FrmRegistroConsulta()
        {
            InitializeComponent();
        }

        private void FrmRegistroConsulta_Load(object sender, EventArgs e)
        {
            // Runs before any query below reads CA_General.ConexionCA or ConexionPV.
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            if (!CA_General.ValidaMedicoActivo(CA_General.Id_Usuario))
            {
                // Close is queued with BeginInvoke, so it runs after the Load handler has returned
                // rather than inside it.
                BeginInvoke(new Action(Close));
                return;
            }
            lblMedico.Text = "Médico: " + PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatoParaComboBox("Nombre", "tblPersonas", "Id_Persona", CA_General.Id_Medico, CA_General.ConexionCA);
            // The explicit IS NULL test keeps clients with no group, because in SQL `GPO_CLI <>
            // 'PUBLIC'` alone is not true for NULL and would drop them.
            pacientes = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT COD_CLI, NOM_CLI FROM tblCatClientes WHERE GPO_CLI IS NULL OR GPO_CLI <> 'PUBLIC' ORDER BY NOM_CLI", CA_General.ConexionPV);
            CA_DespliegaDatos.DespliegaLista(pacientes, lstPacientes);
            PS_ControlesNET.ControlesNetGeneral.LlenaCombo(cmbServicio, PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Id_Servicio, Desc_Servicio FROM tblServiciosMedicos ORDER BY Desc_Servicio", CA_General.ConexionCA), "Desc_Servicio", "Id_Servicio");
        }

        private void txtBuscar_TextChanged(object sender, EventArgs e)
        {
            // When the box is emptied, the full list is shown again from the same table.
            if (txtBuscar.Text.Length > 0)
                CA_DespliegaDatos.FiltroPaciente(lstPacientes, txtBuscar, pacientes, "NOM_CLI LIKE '%", "COD_CLI", "NOM_CLI", "", 1);
            else
                CA_DespliegaDatos.DespliegaLista(pacientes, lstPacientes);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (lstPacientes.SelectedItem == null || cmbServicio.SelectedValue == null)
            {
                MessageBox.Show("Seleccione un Paciente de la Lista y el servicio.");
                return;
            }
            // Set before the selected text is parsed and the record is checked.
            CA_General.Tipo_Consulta = Convert.ToInt32(cmbServicio.SelectedValue);
            // Passes the displayed item text as it is, so SacaCodigoYNombre must find both code
            // and name in that text.
            CA_Consultas.SacaCodigoYNombre(lstPacientes.SelectedItem.ToString());
            CA_Consultas.VerificaExpediente(CA_General.ConexionCA);
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmRegistroConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
