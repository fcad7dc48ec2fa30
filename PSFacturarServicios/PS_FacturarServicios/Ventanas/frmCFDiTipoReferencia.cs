using System;
using System.Windows.Forms;
using PS_FacturarServicios.Clases;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// La referencia del concepto: su tipo, su número y su valor.
    /// </summary>
    public partial class frmCFDiTipoReferencia : Form
    {
        public frmCFDiTipoReferencia()
        {
            InitializeComponent();
        }

        private void frmCFDiTipoReferencia_Load(object sender, EventArgs e)
        {
            txtNombre.Text = clsFunciones.sNombre;
            txtNumero.Text = clsFunciones.sNumeroReferencia;
            txtValor.Text = clsFunciones.sTipoReferencia;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            clsFunciones.sNombre = txtNombre.Text.Trim();
            clsFunciones.sNumeroReferencia = txtNumero.Text.Trim();
            clsFunciones.sTipoReferencia = txtValor.Text.Trim();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
