/*
 * Maintains the concept catalogue, with the form's mode kept in caso. Nuevo clears the fields,
 * proposes the next identifier and sets add mode, while a grid click loads a row and sets edit
 * mode. Save and delete act according to that mode, then reload the grid and return to add mode.
 */
using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de conceptos: antecedentes (tipo 1) y conceptos de consulta (tipo 2).
    /// </summary>
    public partial class FrmCatalogoConceptos : Form
    {
        /// <summary>0 alta, 1 edición del renglón elegido.</summary>
        public static int caso;

        public FrmCatalogoConceptos()
        {
            InitializeComponent();
            // Item order fixes the stored type: SelectedIndex 0 or 1 plus one gives Tipo_Concepto
            // 1 or 2, the values the grid query turns back into text.
            cmbTipo.Items.AddRange(new object[] { "Antecedente", "Consulta" });
        }

        private void FrmCatalogoConceptos_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            Llena();
            Nuevo();
        }

        private void Llena()
        {
            dgvCatalogo.DataSource = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Id_Concepto AS Id, Desc_Concepto AS Descripcion, IF(Tipo_Concepto = 1, 'Antecedente', 'Consulta') AS Tipo, " +
                "IF(Vigente = 1, 'Activo', 'Inactivo') AS Vigente, IF(Imprimir_Concepto = 1, 'Activo', 'Inactivo') AS Imprimir FROM tblConceptosCA ORDER BY Id_Concepto", CA_General.ConexionCA);
        }

        private void Nuevo()
        {
            CA_Borrar.LimpiaTxtDeForm(this);
            cmbTipo.SelectedIndex = 0;
            ckbVigente.Checked = true;
            ckbImprimir.Checked = false;
            // COALESCE makes the first identifier 1 on an empty table; with a highest Id of 7 the
            // proposed one is 8.
            txtId.Text = Convert.ToString(PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(Id_Concepto), 0) + 1 FROM tblConceptosCA", CA_General.ConexionCA));
            caso = 0;
        }

        private void dgvCatalogo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header report index -1 and are ignored.
            if (e.RowIndex < 0) return;
            caso = 1;
            CA_DespliegaDatos.DespliegaDatosConceptos(txtId, txtConcepto, cmbTipo, ckbVigente, ckbImprimir, dgvCatalogo, CA_General.ConexionCA);
        }

        private void btnNuevo_Click(object sender, EventArgs e) => Nuevo();

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A blank or all-space concept is refused before anything is written.
            if (txtConcepto.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el concepto.");
                return;
            }
            CA_Guardar.GuardaConcepto(caso, Convert.ToInt32(txtId.Text), txtConcepto.Text.Trim(), cmbTipo.SelectedIndex + 1, ckbVigente.Checked, ckbImprimir.Checked, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            // Deleting needs a row loaded from the grid; in add mode the proposed identifier is
            // not yet in any row.
            if (caso != 1) return;
            CA_Borrar.EliminaConceptos(txtId.Text, txtConcepto.Text, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// The form has KeyPreview set, so Esc and F2 reach this handler from any field.
        /// </summary>
        private void FrmCatalogoConceptos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F2) Nuevo();
        }
    }
}
