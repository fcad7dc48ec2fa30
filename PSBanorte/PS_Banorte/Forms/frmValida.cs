using System;
using System.Windows.Forms;

namespace PS_Banorte.Forms
{
    /// <summary>
    /// Captura la afiliación; bandera queda en true solo si se acepta con un valor.
    /// </summary>
    public partial class frmValida : Form
    {
        public bool bandera = false;
        public string idAfiliacion = "";

        public frmValida()
        {
            InitializeComponent();
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtAfiliacion.Text.Trim().Length == 0)
            {
                MessageBox.Show("Capture la afiliación.", "Banorte", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtAfiliacion.Focus();
                return;
            }
            idAfiliacion = txtAfiliacion.Text.Trim();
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
