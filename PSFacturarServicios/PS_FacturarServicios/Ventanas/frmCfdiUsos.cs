using System;
using System.Windows.Forms;
using PS_ControlesNET;
using PS_FacturarServicios.Clases;
using PS_VariablesGlobales;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// El uso del CFDI, del catálogo c_UsoCFDI del SAT.
    /// </summary>
    public partial class frmCfdiUsos : Form
    {
        public frmCfdiUsos()
        {
            InitializeComponent();
        }

        private void frmCfdiUsos_Load(object sender, EventArgs e)
        {
            // Cleared on open, so closing the window without Aceptar leaves it empty, and the
            // caller reads that as no use chosen.
            Globales.sUsosCfdi = "";
            ControlesNetGeneral.LlenaCombo(cmbUsos, clsFunciones.Tabla("SELECT CLAVE, CONCAT(CLAVE, ' - ', DESCRIPCION) AS DESCRIPCION FROM tblUsosCFDI ORDER BY CLAVE"), "DESCRIPCION", "CLAVE");
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // With nothing selected, Convert.ToString turns the null value into "", the same
            // result as Cancelar.
            Globales.sUsosCfdi = Convert.ToString(cmbUsos.SelectedValue);
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Globales.sUsosCfdi = "";
            Close();
        }
    }
}
