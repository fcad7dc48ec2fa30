using System;
using System.Windows.Forms;
using PS_VariablesGlobales;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// El total rebasa el límite del SAT: pide la clave de confirmación que da el PAC.
    /// </summary>
    public partial class frmCfdiConfirma : Form
    {
        public frmCfdiConfirma()
        {
            InitializeComponent();
        }

        private void frmCfdiConfirma_Load(object sender, EventArgs e)
        {
            Globales.sConfirmaCfdi = "";
            txtConfirmacion.MaxLength = 5;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Globales.sConfirmaCfdi = txtConfirmacion.Text.Trim();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Globales.sConfirmaCfdi = "";
            Close();
        }
    }
}
