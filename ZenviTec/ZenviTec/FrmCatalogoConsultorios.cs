/*
 * Maintains the clinic-room catalogue on the CA connection: loading fills the grid from
 * tblConsultorios and resets the form for a new record. Clicking a row switches to edit mode, and
 * saving or deleting reloads the grid and resets the form again. The static caso and the private
 * usoGuardado flag carry state from the row click to the save. A room newly marked as in use is
 * saved that way only if the activation serial and serie pass CA_General.validaSeriales.
 */
using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de consultorios. La licencia es por consultorio: marcarlo "en uso" pide su serie y
    /// su serial de activación, y solo pasa si CA_General.validaSeriales los acepta.
    /// </summary>
    public partial class FrmCatalogoConsultorios : Form
    {
        /// <summary>0 alta, 1 edición del renglón elegido.</summary>
        public static int caso;
        /// <summary>
        /// True when the row loaded for editing was already in use, so a save that keeps it in use
        /// skips serial validation; Nuevo resets it to false, so every new record that is marked in
        /// use goes through validation.
        /// </summary>
        private bool usoGuardado;

        public FrmCatalogoConsultorios()
        {
            InitializeComponent();
        }

        private void FrmCatalogoConsultorios_Load(object sender, EventArgs e)
        {
            // Connections are opened for the current company before any query, because Llena and
            // Nuevo both use CA_General.ConexionCA.
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            Llena();
            Nuevo();
        }

        private void Llena()
        {
            dgvCatalogo.DataSource = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Id_Consultorio AS Identificador, Desc_Consultorio AS Descripcion, Direccion, IF(USO_CONSULTORIO = 1, 'SI', 'NO') AS Uso, " +
                "IF(Pedido = 1, 'SI', 'NO') AS Pedido, Prefijo_Folio AS Prefijo, Folio_Consultorio AS FolioConsultorio, Folio_Recibos AS FolioRecibos " +
                "FROM tblConsultorios ORDER BY Id_Consultorio", CA_General.ConexionCA);
        }

        private void Nuevo()
        {
            CA_Borrar.LimpiaTxtDeForm(this);
            ckbUso.Checked = ckbPedido.Checked = usoGuardado = false;
            // Proposes the next identifier as the highest existing one plus one, for example 7
            // becomes 8, or 1 on an empty table; it is only shown here and is sent on save.
            txtId.Text = Convert.ToString(PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(Id_Consultorio), 0) + 1 FROM tblConsultorios", CA_General.ConexionCA));
            caso = 0;
        }

        private void dgvCatalogo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and must not switch the form to edit mode.
            if (e.RowIndex < 0) return;
            caso = 1;
            CA_DespliegaDatos.DespliegaDatosConsultorio(txtId, txtDescripcion, ckbUso, txtPrefijo, txtFolioConsultorio, txtFolioRecibos, txtDireccion, ckbPedido, dgvCatalogo);
            // Captured after the row is displayed, so it reflects the stored use flag and not a
            // later user change.
            usoGuardado = ckbUso.Checked;
        }

        private void btnNuevo_Click(object sender, EventArgs e) => Nuevo();

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture la descripción del consultorio.");
                return;
            }
            // Ponerlo en uso pasa por el servicio de licencias; si no lo acepta, se guarda sin uso.
            if (ckbUso.Checked && !usoGuardado && !new CA_General().validaSeriales(txtSerialActivacion.Text.Trim(), txtSerie.Text.Trim(), txtId.Text))
                ckbUso.Checked = false;
            // TryParse leaves 0 when the text is empty or not a number, so "abc" is saved as folio
            // 0 instead of raising an error.
            int folioConsultorio, folioRecibos;
            int.TryParse(txtFolioConsultorio.Text, out folioConsultorio);
            int.TryParse(txtFolioRecibos.Text, out folioRecibos);
            // caso selects insert (0) or update (1); the identifier box is converted directly and
            // must hold an integer.
            CA_Guardar.GuardaConsultorio(caso, Convert.ToInt32(txtId.Text), txtDescripcion.Text.Trim(), ckbUso.Checked, ckbPedido.Checked, txtPrefijo.Text.Trim(),
                folioConsultorio, folioRecibos, txtDireccion.Text.Trim(), CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Deletion applies only to a row chosen from the grid, never to an unsaved new record.
            if (caso != 1) return;
            if (MessageBox.Show("¿Está seguro de eliminar " + txtDescripcion.Text + " de la base de datos?", "Eliminar", MessageBoxButtons.YesNo) == DialogResult.Yes)
                CA_Borrar.EliminaConsultorio(txtId.Text, txtDescripcion.Text, CA_General.ConexionCA);
            // The grid is reloaded and the form reset even when the user answers No, which
            // discards any unsaved edits.
            Llena();
            Nuevo();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmCatalogoConsultorios_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F2) Nuevo();
        }
    }
}
