using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Agrega una empresa a tblEmpresas de Delfin.mdb: su nombre, sus dos cadenas de conexión y su
    /// motor de datos.
    /// </summary>
    public partial class FrmAgregarEmpresa : Form
    {
        public FrmAgregarEmpresa()
        {
            InitializeComponent();
        }

        private void FrmAgregarEmpresa_Load(object sender, EventArgs e)
        {
            // Los códigos de PS_BaseDatos.TipoDeBaseDeDatos.
            cmbMotor.Items.AddRange(new object[] { "1 - Access 97", "2 - Access 2000", "3 - SQL Server", "4 - MySQL" });
            // Default is index 3, "4 - MySQL"; items must stay in code order.
            cmbMotor.SelectedIndex = 3;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Only the name and main connection are required; the second connection may stay
            // empty.
            if (txtNombre.Text.Trim().Length == 0 || txtConexion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture el nombre y la conexión de la empresa.");
                return;
            }
            // Zero-based index plus one gives the engine code: index 3 stores 4.
            int numero = CA_Guardar.GuardaEmpresa(txtNombre.Text.Trim(), txtConexion.Text.Trim(), txtConexionConsultorio.Text.Trim(), cmbMotor.SelectedIndex + 1, CA_General.ConexionDelfin());
            MessageBox.Show("Se agregó la empresa " + numero + ".");
            Close();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmAgregarEmpresa_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
