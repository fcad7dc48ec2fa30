using System;
using System.Windows.Forms;
using PS_ControlesNET;
using PS_FacturarServicios.Clases;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// Forma y método de pago del SAT y la referencia. bFormaPago queda en true solo con una
    /// captura válida: forma y método elegidos, y forma 99 (por definir) cuando el método es PPD.
    /// </summary>
    public partial class frmCapturaPago : Form
    {
        private readonly string codigoCliente;

        public frmCapturaPago(string codigoCliente)
        {
            this.codigoCliente = codigoCliente;
            InitializeComponent();
        }

        private void frmCapturaPago_Load(object sender, EventArgs e)
        {
            clsFunciones.bFormaPago = false;
            ControlesNetGeneral.LlenaCombo(cmbFormaPago, clsFunciones.Tabla("SELECT CLAVE, CONCAT(CLAVE, ' - ', DESCRIPCION) AS DESCRIPCION FROM tblFormasPagoSAT ORDER BY CLAVE"), "DESCRIPCION", "CLAVE");
            cmbMetodoPago.Items.AddRange(new object[] { "PUE", "PPD" });
            cmbMetodoPago.SelectedIndex = 0;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            string forma = Convert.ToString(cmbFormaPago.SelectedValue);
            string metodo = Convert.ToString(cmbMetodoPago.SelectedItem);
            if (forma.Length == 0 || metodo.Length == 0 || (metodo == "PPD" && forma != "99"))
            {
                MessageBox.Show("Elija la forma y el método de pago; con PPD la forma es 99 (Por definir).", "Forma de pago", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            clsFunciones.sFormaPago = forma;
            clsFunciones.sMetodoPago = metodo;
            clsFunciones.sReferencia = txtReferencia.Text.Trim();
            clsFunciones.sReferenciaCFDI = txtReferencia.Text.Trim();
            clsFunciones.bFormaPago = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            clsFunciones.bFormaPago = false;
            Close();
        }
    }
}
