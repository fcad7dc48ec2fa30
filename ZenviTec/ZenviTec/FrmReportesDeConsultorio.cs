/*
 * Collects the filters for a set of clinic reports and passes them to FrmReportes2. Load fills the
 * clinic tree and the company combo and records the company active on entry. The report, sort and
 * detail radio handlers store the user's choices in the public fields opcionReportes, ordenamiento
 * and tipoReporte, and the report handlers also enable only the inputs that report uses. Each
 * lookup button first switches CA_General's connections to the company picked in the combo, then
 * opens FrmBusqueda on the matching text box. btnProcesar reads each text box's Tag as the
 * selected id, and closing the form switches the connections back to the company recorded at load.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using PS_ControlesNET;
using PS_ComponentesNET;

namespace ZenviTec
{
    public partial class FrmReportesDeConsultorio : Form
    {
        /// <summary>
        /// Selected report, from 0 for consultation list through 4 for unmanaged medicines; set
        /// only by the report radio handlers, not read from the buttons' Tag values.
        /// </summary>
        public int opcionReportes = 0;
        /// <summary>
        /// Sort key passed to FrmReportes2, set by the sort radio handlers. These values don't
        /// match the buttons' designer Tags: Fecha expediente has Tag "2" but sets 1, and Código
        /// del Paciente has Tag "1" but sets 3.
        /// </summary>
        public int ordenamiento = 0;
        /// <summary>
        /// 0 for the detailed report and 1 for the summary, set by radDetallado and radResumido.
        /// </summary>
        public int tipoReporte = 0;
        /// <summary>
        /// Company id captured in Load so the form can restore CA_General's connections to it when
        /// it closes, after the lookups and the report have switched them to another company.
        /// </summary>
        public int idEmpresaAlEntrar = 0;
        public DataTable tablaConsultorios;
        DataTable tablaEmpresas;
        public System.Data.Common.DbConnection conexionConsultorio;
        public System.Data.Common.DbConnection conexionEmpresa;

        public FrmReportesDeConsultorio()
        {
            InitializeComponent();
            // Makes the form see keys before the focused control does, so Esc, F1 and F2 in
            // KeyDown work whichever field has focus.
            KeyPreview = true;
        }

        private void FrmReportesDeConsultorio_Load(object sender, EventArgs e)
        {
            
            tablaConsultorios = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Consultorio, Desc_Consultorio FROM tblconsultorios", CA_General.ConexionBD(CA_General.Id_Empresa.ToString(), "CONX_CONSULTORIO"));
            
            // The clinic tree has check boxes; btnProcesar later reads which of its top-level
            // nodes are checked.
            CA_General.LlenadoConsultorios(trvConsultorios);
            // Setting these raises their CheckedChanged handlers, which set tipoReporte and
            // ordenamiento to 0.
            radDetallado.Checked = true;
            radNombreDelPaciente.Checked = true;
            // Lists only companies whose CONX_CONSULTORIO value is non-empty and whose
            // MOTORDEDATOS isn't 2, ordered by number. The row order matters, because later code
            // turns the combo's SelectedIndex into a row of this table.
            tablaEmpresas = ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT NUM_EMP, NOM_EMP FROM tblEmpresas WHERE MOTORDEDATOS <> 2 AND LEN(CONX_CONSULTORIO) > 0  ORDER BY NUM_EMP", CA_General.ConexionDelfin());
            ControlesNetGeneral.LlenaCombo(cmbEmpresa, tablaEmpresas, "NOM_EMP", "NUM_EMP");
            // Needs at least one company row; an empty result makes Rows[0] throw before
            // idEmpresaAlEntrar is recorded.
            cmbEmpresa.Text = tablaEmpresas.Rows[0]["NOM_EMP"].ToString();
            idEmpresaAlEntrar = CA_General.Id_Empresa;
            
        }

        /// <summary>
        /// Esc asks before closing, F1 shows help, and F2 repeats the reset done by
        /// btnLimpiar_Click; the two copies must be kept in step.
        /// </summary>
        private void FrmReportesDeConsultorio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                CerrarVentana();
            
            if (e.KeyCode == Keys.F1)
            {
                VerAyuda();
            }
            if (e.KeyCode == Keys.F2)
            {
                radRelacionDeConsultasMedicas.Checked = true;
                radDetallado.Checked = true;
                txtMedicamento.Text = "";
                txtMedico.Text = "";
                txtPaciente.Text = "";
                txtTipoDeServicio.Text = "";
                // The Tags are cleared along with the text because btnProcesar takes the ids from
                // the Tags; clearing only the text would send the old ids with blank names.
                txtMedicamento.Tag = txtMedico.Tag = txtPaciente.Tag = txtTipoDeServicio.Tag = null;
                txtDe.Text = "";
                txtA.Text = "";
                dtpInicio.ResetText();
                dtpFin.ResetText();
                dtpUltimaConsulta.ResetText();
                chkConHistorial.Checked = false;
                CA_Borrar.BorraTreeView(trvConsultorios);
                CA_Borrar.LimpiaConsultorios(trvConsultorios);
            }
        }

        /// <summary>
        /// CheckedChanged fires both when this button becomes checked and when it becomes
        /// unchecked, and the body doesn't test Checked. The enable state that remains is therefore
        /// the one from whichever report handler runs last.
        /// </summary>
        private void radRelacionDeConsultasMedicas_CheckedChanged(object sender, EventArgs e)
        {
            txtTipoDeServicio.Enabled = true;
            txtPaciente.Enabled = true;
            txtMedicamento.Enabled = false;
            txtMedico.Enabled = true;
            btnPaciente.Enabled = true;
            btnMedicamento.Enabled = false;
            btnTipoDeServicio.Enabled = true;
            btnMédico.Enabled = true;
            chkConHistorial.Enabled = false;
            lblUltimaConsulta.Enabled = false;
            dtpUltimaConsulta.Enabled = false;
            gpbEdades.Enabled = false;
            gpbTipo.Enabled = false;
            gpbOrdenamiento.Enabled = false;
            lblConsultorios.Enabled = true;
            trvConsultorios.Visible = true;
            opcionReportes = 0;
        }

        /// <summary>
        /// This is the first report handler that enables the Tipo group, and it always switches
        /// back to the detailed mode.
        /// </summary>
        private void radIngresosPorConsultas_CheckedChanged(object sender, EventArgs e)
        {
            txtTipoDeServicio.Enabled = true;
            txtPaciente.Enabled = false;
            txtMedicamento.Enabled = false;
            txtMedico.Enabled = true;
            btnPaciente.Enabled = false;
            btnMedicamento.Enabled = false;
            btnTipoDeServicio.Enabled = true;
            btnMédico.Enabled = true;
            chkConHistorial.Enabled = false;
            lblUltimaConsulta.Enabled = false;
            dtpUltimaConsulta.Enabled = false;
            gpbEdades.Enabled = false;
            gpbTipo.Enabled = true;
            gpbOrdenamiento.Enabled = false;
            lblConsultorios.Enabled = true;
            trvConsultorios.Visible = true;
            radResumido.Enabled = true;
            radDetallado.Checked = true;
            opcionReportes = 1;
        }

        /// <summary>
        /// Besides changing enable states, this hides the clinic tree, so the report can't filter
        /// by clinic.
        /// </summary>
        private void radRelacionDeRecetas_CheckedChanged(object sender, EventArgs e)
        {
            txtPaciente.Enabled = false;
            txtMedicamento.Enabled = true;
            txtTipoDeServicio.Enabled = false;
            txtMedico.Enabled = true;
            btnPaciente.Enabled = false;
            btnMedicamento.Enabled = true;
            btnTipoDeServicio.Enabled = false;
            btnMédico.Enabled = true;
            chkConHistorial.Enabled = false;
            lblUltimaConsulta.Enabled = false;
            dtpUltimaConsulta.Enabled = false;
            gpbEdades.Enabled = false;
            gpbTipo.Enabled = false;
            gpbOrdenamiento.Enabled = false;
            lblConsultorios.Enabled = false;
            lblConsultorios.Enabled = false;
            trvConsultorios.Visible = false;
            lblMedicamento.Enabled = true;
            opcionReportes = 2;
        }

        /// <summary>
        /// Expedientes is the only report that enables the history check box, the last-consultation
        /// date, the age range and the sort group.
        /// </summary>
        private void radExpedientes_CheckedChanged(object sender, EventArgs e)
        {
            txtPaciente.Enabled = true;
            txtMedicamento.Enabled = false;
            txtTipoDeServicio.Enabled = false;
            txtMedico.Enabled = false;
            btnPaciente.Enabled = true;
            btnMedicamento.Enabled = false;
            btnTipoDeServicio.Enabled = false;
            btnMédico.Enabled = false;
            chkConHistorial.Enabled = true;
            lblUltimaConsulta.Enabled = true;
            dtpUltimaConsulta.Enabled = true;
            gpbEdades.Enabled = true;
            gpbTipo.Enabled = true;
            gpbOrdenamiento.Enabled = true;
            lblConsultorios.Enabled = false;
            trvConsultorios.Visible = false;
            radResumido.Enabled = true;
            opcionReportes = 3;
        }

        private void radMedicamentosNoManejados_CheckedChanged(object sender, EventArgs e)
        {
            txtPaciente.Enabled = false;
            txtMedicamento.Enabled = false;
            txtTipoDeServicio.Enabled = false;
            txtMedico.Enabled = true;
            btnPaciente.Enabled = false;
            btnMedicamento.Enabled = false;
            btnTipoDeServicio.Enabled = false;
            btnMédico.Enabled = true;
            chkConHistorial.Enabled = false;
            lblUltimaConsulta.Enabled = false;
            dtpUltimaConsulta.Enabled = false;
            gpbEdades.Enabled = false;
            gpbTipo.Enabled = false;
            gpbOrdenamiento.Enabled = false;
            lblConsultorios.Enabled = false;
            trvConsultorios.Visible = false;
            opcionReportes = 4;
        }

        /// <summary>
        /// Collects every filter as both displayed text and id, and opens FrmReportes2 modally. The
        /// dates are passed as the pickers' formatted Text rather than DateTime values.
        /// </summary>
        private void btnProcesar_Click(object sender, EventArgs e)
        {
            string idMedico, idPaciente, idMedicamento;
            int idTipoServicio;

            TreeNodeCollection nodes = trvConsultorios.Nodes;
 
            // Both arrays are sized to the top-level node count and filled by position, so index i
            // in each refers to the same clinic node; nodes.Count is passed along as their length.
            bool[] ConsultoriosMarcado = new bool [nodes.Count];
            int[] IdConsultorios = new int[nodes.Count];
            
            ConsultoriosMarcado = CA_General.ConsultoriosSeleccionados(nodes, ConsultoriosMarcado);
            IdConsultorios = CA_General.IdConsultoriosSeleccionados(nodes, IdConsultorios);

            if (txtMedico.Tag == null) idMedico = ""; else idMedico = txtMedico.Tag.ToString();
            if (txtPaciente.Tag == null) idPaciente = ""; else idPaciente = txtPaciente.Tag.ToString();
            // The service id is numeric, so a missing selection becomes 0; the other ids become
            // the empty string. A Tag that isn't a number makes Convert.ToInt32 throw.
            if (txtTipoDeServicio.Tag == null) idTipoServicio = 0; else idTipoServicio = Convert.ToInt32(txtTipoDeServicio.Tag);
            if (txtMedicamento.Tag == null) idMedicamento = ""; else idMedicamento = txtMedicamento.Tag.ToString();

            // Points CA_General at the company chosen in the combo before the report opens, so
            // ConexionPV below belongs to that company. A SelectedIndex of -1 would make the row
            // lookup throw.
            CA_General.Conexiones(tablaEmpresas.Rows[cmbEmpresa.SelectedIndex]["NUM_EMP"].ToString());


            FrmReportes2 VentanaReportes = new FrmReportes2(opcionReportes, ordenamiento, dtpInicio.Text, dtpFin.Text, dtpUltimaConsulta.Text, chkConHistorial.Checked, txtDe.Text, txtA.Text, txtMedico.Text, txtPaciente.Text, txtTipoDeServicio.Text, txtMedicamento.Text, tipoReporte, 
                ConsultoriosMarcado, idMedico, idPaciente, idTipoServicio, idMedicamento,CA_General.ConexionPV, IdConsultorios,nodes.Count);
            
            VentanaReportes.ShowDialog();

        }

        private void radNombreDelPaciente_CheckedChanged(object sender, EventArgs e)
        {
            ordenamiento = 0;
        }

        private void radFechaExpediente_CheckedChanged(object sender, EventArgs e)
        {
            ordenamiento = 1;
        }

        private void radFechaUltimaConsulta_CheckedChanged(object sender, EventArgs e)
        {
            ordenamiento = 2;
        }

        private void radCodigoDelPaciente_CheckedChanged(object sender, EventArgs e)
        {
            ordenamiento = 3;
        }

        private void radFechaDeNa_CheckedChanged(object sender, EventArgs e)
        {
            ordenamiento = 4;
        }

        private void radDetallado_CheckedChanged(object sender, EventArgs e)
        {
            tipoReporte = 0;
        }

        private void radResumido_CheckedChanged(object sender, EventArgs e)
        {
            tipoReporte = 1;
        }

        private void btnMédico_Click(object sender, EventArgs e)
        {
            CA_General.Conexiones(tablaEmpresas.Rows[cmbEmpresa.SelectedIndex]["NUM_EMP"].ToString());
            // The search dialog receives txtMedico itself plus the id and name column names, and
            // btnProcesar later reads the chosen id from that box's Tag.
            FrmBusqueda VentanaBusquedaCliente = new FrmBusqueda("SELECT Id_Persona, Nombre FROM tblpersonas", "Médicos", txtMedico, "Id_Persona", "Nombre", 0);
            
            VentanaBusquedaCliente.ShowDialog();
            VentanaBusquedaCliente.Dispose(); // now: Mono's finalizer would reach this owner form from its own thread
        }

        private void btnPaciente_Click(object sender, EventArgs e)
        {
            // Open DB
            CA_General.Conexiones(tablaEmpresas.Rows[cmbEmpresa.SelectedIndex]["NUM_EMP"].ToString());
            // Each connection is opened only to read its database name and is closed right away;
            // the names qualify the tables in the cross-database query below.
            CA_General.ConexionCA.Open();
            string nameDB_CA = CA_General.ConexionCA.Database;
            CA_General.ConexionCA.Close();
            // Open DB
            CA_General.ConexionPV.Open();
            string nameDB_PV = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();
           

            // The join keeps only clients whose COD_CLI appears as Num_Paciente in the clinic
            // expedientes table, and leaves out the client coded PUBLIC. A client with several
            // expedientes can show up once per expediente.
            FrmBusqueda VentanaBusquedaCliente = new FrmBusqueda("SELECT " + nameDB_PV + ".tblcatclientes.COD_CLI, " + nameDB_PV + ".tblcatclientes.NOM_CLI FROM " + nameDB_PV + ".tblcatclientes, " + nameDB_CA + ".tblexpedientes WHERE " + nameDB_PV + ".tblcatclientes.COD_CLI = " + nameDB_CA + ".tblexpedientes.Num_Paciente AND " + nameDB_PV + ".tblcatclientes.COD_CLI <> 'PUBLIC'", "Pacientes", txtPaciente, "COD_CLI", "NOM_CLI", 0);
           

            VentanaBusquedaCliente.ShowDialog();
            VentanaBusquedaCliente.Dispose(); // now: Mono's finalizer would reach this owner form from its own thread
        }

        private void btnTipoDeServicio_Click(object sender, EventArgs e)
        {
            // Open DB
            CA_General.Conexiones(tablaEmpresas.Rows[cmbEmpresa.SelectedIndex]["NUM_EMP"].ToString());
            CA_General.ConexionCA.Open();
            string nameDB_CA = CA_General.ConexionCA.Database;
            CA_General.ConexionCA.Close();
            // Open DB
            CA_General.ConexionPV.Open();
            string nameDB_PV = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();
            

            FrmBusqueda VentanaBusquedaCliente = new FrmBusqueda("SELECT Id_Servicio, Desc_Servicio FROM tblserviciosmedicos", "Servicios Médicos", txtTipoDeServicio, "Id_servicio", "Desc_Servicio", 0);
            
            VentanaBusquedaCliente.ShowDialog();
            VentanaBusquedaCliente.Dispose(); // now: Mono's finalizer would reach this owner form from its own thread
        }

        private void btnMedicamento_Click(object sender, EventArgs e)
        {
            CA_General.Conexiones(tablaEmpresas.Rows[cmbEmpresa.SelectedIndex]["NUM_EMP"].ToString());
            // Open DB
            CA_General.ConexionCA.Open();
            string nameDB_CA = CA_General.ConexionCA.Database;
            CA_General.ConexionCA.Close();
            // Open DB
            CA_General.ConexionPV.Open();
            string nameDB_PV = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();

            // Lists articles from the point-of-sale database, minus a fixed set of codes that are
            // excluded by name.
            FrmBusqueda VentanaBusquedaCliente = new FrmBusqueda("SELECT " + nameDB_PV + ".tblcatarticulos.COD1_ART,  " + nameDB_PV + ".tblcatarticulos.DES1_ART "
                 + "FROM  " + nameDB_PV + ".tblcatarticulos "
                 + "WHERE   " + nameDB_PV + ".tblcatarticulos.COD1_ART NOT IN ('VTADIA','DEPURADO','PSECOMISION','PS_CFDI33_GLOBAL_SAT','PS_PEDIDO_CARGO_SERV','PS_CFDI_PUBLICOG_SAT')" 
                , "Medicamentos", txtMedicamento, "COD1_ART", "DES1_ART", 1);
            
            VentanaBusquedaCliente.ShowDialog();
            VentanaBusquedaCliente.Dispose(); // now: Mono's finalizer would reach this owner form from its own thread
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            CerrarVentana();            
        }

        private void CerrarVentana()
        {
            // The connections are restored here and again in FormClosing, so answering Yes
            // switches them back twice; answering No leaves everything unchanged.
            DialogResult dlg = MessageBox.Show("¿Desea salir?", "Presioné ESC", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlg == DialogResult.Yes)
            {
                CA_General.Conexiones(Convert.ToString(idEmpresaAlEntrar));
                Close();
            }            
        }

        private void btnAyuda_Click(object sender, EventArgs e)
        {
            VerAyuda();
        }

        private void VerAyuda()
        {
            CA_General.VerAyuda();
        }

        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            radRelacionDeConsultasMedicas.Checked = true;
            radDetallado.Checked = true;
            txtMedicamento.Text = "";
            txtMedico.Text = "";
            txtPaciente.Text = "";
            txtTipoDeServicio.Text = "";
            txtMedicamento.Tag = txtMedico.Tag = txtPaciente.Tag = txtTipoDeServicio.Tag = null;
            txtDe.Text = "";
            txtA.Text = "";
            dtpInicio.ResetText();
            dtpFin.ResetText();
            dtpUltimaConsulta.ResetText();
            chkConHistorial.Checked = false;
            CA_Borrar.BorraTreeView(trvConsultorios);
            CA_Borrar.LimpiaConsultorios(trvConsultorios);
        }

        /// <summary>
        /// The designer limits both age boxes to 3 characters, and the shared filter screens each
        /// keystroke.
        /// </summary>
        private void txtDe_KeyPress(object sender, KeyPressEventArgs e)
        {
            CA_General.SoloNumerosSinPuntuacion(e);
        }

        private void txtA_KeyPress(object sender, KeyPressEventArgs e)
        {
            CA_General.SoloNumerosSinPuntuacion(e);
        }

        /// <summary>
        /// Keeps the start date no later than the end date. For example, moving the start to the
        /// 10th while the end is the 5th moves the end to the 10th. That assignment raises
        /// dtpFin_ValueChanged, whose test is then false, so the two handlers don't loop.
        /// </summary>
        private void dtpInicio_ValueChanged(object sender, EventArgs e)
        {
            if (dtpInicio.Value > dtpFin.Value)
            {
                dtpFin.Value = dtpInicio.Value;
            }
        }

        private void dtpFin_ValueChanged(object sender, EventArgs e)
        {
            if (dtpFin.Value < dtpInicio.Value)
            {
                dtpInicio.Value = dtpFin.Value;
            }
        }

        private void dtpUltimaConsulta_ValueChanged(object sender, EventArgs e)
        {
            // Any last-consultation date outside the range from start to end snaps to the end
            // date. For example, with a range of the 1st to the 31st, picking the 5th of the next
            // month gives the 31st. Changing the range afterward doesn't recheck this value.
            if (dtpInicio.Value > dtpUltimaConsulta.Value || dtpFin.Value < dtpUltimaConsulta.Value)
            {
                dtpUltimaConsulta.Value = dtpFin.Value;
            }
        }

        private void FrmReportesDeConsultorio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every way the form can close, including the title-bar button, so the
            // connections always return to the company active when the form opened.
            CA_General.Conexiones(Convert.ToString(idEmpresaAlEntrar));
        }

        private void btnProcesar_MouseHover(object sender, EventArgs e)
        {
            // The tooltip text is attached on hover, not at load, so each button shows its hint
            // only after the first hover.
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnProcesar, "Ver reporte");
        }

        private void btnLimpiar_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnLimpiar, "Limpiar F2");
        }

        private void btnSalir_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnSalir, "Salir ESC");
        }

        private void btnAyuda_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnAyuda, "Ayuda F1");
        }

        private void btnMédico_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnMédico, "Buscar Médico");
        }

        private void btnPaciente_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnPaciente, "Buscar Paciente");
        }

        private void btnTipoDeServicio_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnTipoDeServicio, "Buscar Tipo de Servicio");
        }

        private void btnMedicamento_MouseHover(object sender, EventArgs e)
        {
            ToolTip ToolTip1 = new ToolTip();
            ToolTip1.SetToolTip(this.btnMedicamento, "Buscar Medicamento");
        }
    }
}
