using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Pide el nombre con el que se exporta la página; nombre queda null si se cancela.
    /// </summary>
    public partial class FrmCuadroNombre : Form
    {
        public static string nombre;

        public FrmCuadroNombre()
        {
            InitializeComponent();
            nombre = null;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtNombre.Text.Trim().Length == 0) return;
            nombre = txtNombre.Text.Trim();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            nombre = null;
            Close();
        }
    }
}
