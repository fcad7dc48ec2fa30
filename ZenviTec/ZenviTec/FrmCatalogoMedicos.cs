/*
 * Maintains doctors, which span a person record, a point-of-sale user and medical data such as
 * licence number, commissions and folio. Lookup combos read from the point-of-sale connection
 * (ConexionPV), while the grid and saves use ConexionCA. Row clicks and leaving the identifier box
 * both fill the form from stored data. Saving validates the required fields and numbers, then
 * reloads the grid and resets the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PS_ComponentesNET;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de médicos: la persona, su usuario del punto de venta y sus datos de médico.
    /// </summary>
    public partial class FrmCatalogoMedicos : Form
    {
        /// <summary>0 alta, 1 edición; CA_Consultas.VerificaIdentificador también lo pone.</summary>
        public static int caso;
        public static string codUsu;

        public FrmCatalogoMedicos()
        {
            InitializeComponent();
            // When focus leaves the identifier box, the typed identifier and the doctor query go
            // to VerificaIdentificador with the form's fields and both connections; because that
            // call can also set caso, changing the identifier by hand can turn the next save from
            // insert into update.
            txtUsuario.Leave += (s, e) => CA_Consultas.VerificaIdentificador(txtNombre, txtDireccion, txtT_Casa, txtT_Movil, txtT_Trabajo, txtCurp,
                cmbCiudad, cmbEstado, cmbPais, txtImagen, ckbActivo, txtUsuario, txtCedula, txtPre_Folio, txtCom_Consulta, txtCom_Venta,
                CA_General.ConexionCA, CA_General.ConexionPV, CA_Consultas.BuscaDatosMedicos(), txtUsuario.Text);
        }

        private void FrmCatalogoMedicos_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            // Each combo shows the name column and keeps the code column as its value, which Clave
            // later reads.
            Combo(cmbUsuario, "SELECT COD_USU, NOM_USU FROM tblUsuarios ORDER BY NOM_USU", "NOM_USU", "COD_USU");
            Combo(cmbCiudad, "SELECT COD_CID, DES_CID FROM tblCiudad ORDER BY DES_CID", "DES_CID", "COD_CID");
            Combo(cmbEstado, "SELECT COD_EST, DES_EST FROM tblEstado ORDER BY DES_EST", "DES_EST", "COD_EST");
            Combo(cmbPais, "SELECT COD_PAIS, DES_PAIS FROM tblPais ORDER BY DES_PAIS", "DES_PAIS", "COD_PAIS");
            Llena();
            Nuevo();
        }

        private static void Combo(ComboBox combo, string sql, string mostrar, string valor)
        {
            PS_ControlesNET.ControlesNetGeneral.LlenaCombo(combo, ComponentesNetGeneral.ObtieneDatosParaDataTable(sql, CA_General.ConexionPV), mostrar, valor);
        }

        private void Llena()
        {
            dgvCatalogo.DataSource = ComponentesNetGeneral.ObtieneDatosParaDataTable(CA_Consultas.BuscaDatosMedicos(), CA_General.ConexionCA);
        }

        private void Nuevo()
        {
            CA_Borrar.LimpiaTxtDeForm(this);
            // New doctors start as active, unlike the other fields, which are cleared.
            ckbActivo.Checked = true;
            // With no selection, SelectedValue is null, so Clave returns an empty string and the
            // user requirement in save fails until a user is picked.
            foreach (ComboBox combo in new[] { cmbUsuario, cmbCiudad, cmbEstado, cmbPais }) combo.SelectedIndex = -1;
            // Zero defaults let the numeric checks in save pass when the user leaves these fields
            // untouched.
            txtCom_Consulta.Text = txtCom_Venta.Text = txtFolio.Text = "0";
            // The next identifier comes from tblPersonas, since a doctor is first a person; for
            // example, a highest Id_Persona of 41 gives 42.
            txtUsuario.Text = Convert.ToString(ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(Id_Persona), 0) + 1 FROM tblPersonas", CA_General.ConexionCA));
            caso = 0;
        }

        private void dgvCatalogo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            caso = 1;
            CA_DespliegaDatos.DespliegaDatosMedicos(txtUsuario, txtNombre, txtDireccion, txtT_Casa, txtT_Movil, txtT_Trabajo, txtCurp, cmbCiudad, cmbEstado, cmbPais,
                txtImagen, ckbActivo, cmbUsuario, txtCedula, txtPre_Folio, txtCom_Consulta, txtCom_Venta, txtEscuela, txtEspecialidad, txtInstutucion, txtFolio,
                dgvCatalogo, CA_General.ConexionPV);
        }

        private void btnNuevo_Click(object sender, EventArgs e) => Nuevo();

        /// <summary>
        /// Turns an unselected combo into an empty string, so optional city, state and country can
        /// be saved blank.
        /// </summary>
        private static string Clave(ComboBox combo) => combo.SelectedValue == null ? "" : combo.SelectedValue.ToString();

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal comConsulta, comVenta;
            int folio;
            // Rejects the save if the name is blank, no user is chosen, either commission is not a
            // decimal, or the folio is not an integer; the parsed values are passed on directly.
            if (txtNombre.Text.Trim().Length == 0 || Clave(cmbUsuario).Length == 0 || !decimal.TryParse(txtCom_Consulta.Text, out comConsulta)
                || !decimal.TryParse(txtCom_Venta.Text, out comVenta) || !int.TryParse(txtFolio.Text, out folio))
            {
                MessageBox.Show("Capture el nombre, el usuario, las comisiones y el folio del médico.");
                return;
            }
            // Backslashes in the image path and the school field become forward slashes, so
            // C:\img\a.png is stored as C:/img/a.png.
            CA_Guardar.GuardaMedico(caso, Convert.ToInt32(txtUsuario.Text), txtNombre.Text.Trim(), txtDireccion.Text.Trim(), txtT_Casa.Text.Trim(), txtT_Movil.Text.Trim(),
                txtT_Trabajo.Text.Trim(), txtCurp.Text.Trim(), Clave(cmbCiudad), Clave(cmbEstado), Clave(cmbPais), txtImagen.Text.Trim().Replace("\\", "/"), ckbActivo.Checked,
                Clave(cmbUsuario), txtCedula.Text.Trim(), txtPre_Folio.Text.Trim(), comConsulta, comVenta, txtEscuela.Text.Trim().Replace("\\", "/"),
                txtEspecialidad.Text.Trim(), txtInstutucion.Text.Trim(), folio, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (caso != 1) return;
            // Deletes the displayed doctor at once, with no confirmation prompt.
            CA_Borrar.EliminaMedicos(txtUsuario.Text, txtNombre.Text, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmCatalogoMedicos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F2) Nuevo();
        }
    }
}
