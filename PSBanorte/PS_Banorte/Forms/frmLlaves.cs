using System;
using System.Windows.Forms;

namespace PS_Banorte.Forms
{
    /// <summary>
    /// Captura los datos de conexión con la terminal; bandera queda en true solo si se aceptan
    /// todos con valor.
    /// </summary>
    public partial class frmLlaves : Form
    {
        public bool bandera = false;
        public string idUsuario = "";
        public string password = "";
        public string noTerminal = "";
        public string puerto = "";

        public frmLlaves()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            foreach (TextBox caja in new[] { txtUsuario, txtPassword, txtTerminal, txtPuerto })
            {
                if (caja.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Capture todos los datos de la terminal.", "Banorte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    caja.Focus();
                    return;
                }
            }
            idUsuario = txtUsuario.Text.Trim();
            password = txtPassword.Text;
            noTerminal = txtTerminal.Text.Trim();
            puerto = txtPuerto.Text.Trim();
            bandera = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            bandera = false;
            Close();
        }
    }
}
