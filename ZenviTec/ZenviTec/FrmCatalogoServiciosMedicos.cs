/*
 * Maintains the catalogue of medical services in tblServiciosMedicos on the CA connection,
 * following the same cycle as the other catalogues: load the grid, propose a new identifier, edit
 * on row click, and save or delete followed by a reload and reset. Each service has a price and
 * two flags, one for registering a consultation and one for charging at the point of sale. The
 * second flag is stored only for a nonzero price.
 */
using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Catálogo de servicios médicos con su precio; "cobra en punto de venta" solo con precio.
    /// </summary>
    public partial class FrmCatalogoServiciosMedicos : Form
    {
        /// <summary>0 alta, 1 edición del renglón elegido.</summary>
        public static int caso;

        public FrmCatalogoServiciosMedicos()
        {
            InitializeComponent();
        }

        private void FrmCatalogoServiciosMedicos_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            Llena();
            Nuevo();
        }

        private void Llena()
        {
            dgvCatalogo.DataSource = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Id_Servicio AS Id, Desc_Servicio AS Servicio, IF(RegistraConsulta = 1, 'SI', 'NO') AS RegistraConsulta, Precio, " +
                "IF(CobraPV = 1, 'SI', 'NO') AS CobraPV FROM tblServiciosMedicos ORDER BY Id_Servicio", CA_General.ConexionCA);
        }

        private void Nuevo()
        {
            CA_Borrar.LimpiaTxtDeForm(this);
            ckbRegistraConsulta.Checked = ckbCobraPV.Checked = false;
            // Defaults the price to 0 so the decimal check in save passes when the user leaves it
            // alone.
            txtPrecio.Text = "0";
            // Next identifier is the highest Id_Servicio plus one, or 1 when the table is empty.
            txtId.Text = Convert.ToString(PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COALESCE(MAX(Id_Servicio), 0) + 1 FROM tblServiciosMedicos", CA_General.ConexionCA));
            caso = 0;
        }

        private void dgvCatalogo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;
            caso = 1;
            CA_DespliegaDatos.DespliegaDatosServiciosMedicos(txtId, txtDescripcion, txtPrecio, ckbCobraPV, ckbRegistraConsulta, dgvCatalogo);
        }

        private void btnNuevo_Click(object sender, EventArgs e) => Nuevo();

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            decimal precio;
            // A blank name or a price that does not parse as a decimal, such as "12,5x", stops the
            // save with a message.
            if (txtDescripcion.Text.Trim().Length == 0 || !decimal.TryParse(txtPrecio.Text, out precio))
            {
                MessageBox.Show("Capture el servicio y su precio.");
                return;
            }
            // The charge-at-point-of-sale flag is stored only when the price is nonzero: checked
            // with price 0 saves false, checked with 150 saves true.
            CA_Guardar.GuardaServicioMedico(caso, Convert.ToInt32(txtId.Text), txtDescripcion.Text.Trim(), ckbRegistraConsulta.Checked, precio, ckbCobraPV.Checked && precio != 0, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (caso != 1) return;
            // Deletes the displayed service at once, with no confirmation prompt; caso must be 1
            // from a row click.
            CA_Borrar.EliminaServicioMedicos(txtId.Text, txtDescripcion.Text, CA_General.ConexionCA);
            Llena();
            Nuevo();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmCatalogoServiciosMedicos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            if (e.KeyCode == Keys.F2) Nuevo();
        }
    }
}
