using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// El expediente de un paciente del punto de venta: sus datos y su fecha de nacimiento. Abierto
    /// desde el registro de una consulta (noexpediente 1), al guardar pasa a la consulta.
    /// </summary>
    public partial class FrmAltaPaciente : Form
    {
        public static int noexpediente;
        public static int caso;

        public FrmAltaPaciente()
        {
            InitializeComponent();
            TextBox txtBox0 = new TextBox { Name = "txtBox0", Visible = false };
            groupBox1.Controls.Add(txtBox0);
        }

        private void FrmAltaPaciente_Load(object sender, EventArgs e)
        {
            txtCodigo.Text = CA_General.Num_Paciente;
            CA_DespliegaDatos.DespliegaDatosPaciente(txtCodigo, txtNombre, txtDireccion, txtColonia, txtCodigoPostal, cmbCiudad, cmbEstado, cmbPais, txtTel1, txtTel2, txtTel3,
                txtRfc, txtCurp, txtMail, txtImagen, dtpFecha, true, txtNumExt, txtNumInt, CA_General.ConexionPV);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            CA_Guardar.GuardaExpediente(txtCodigo.Text, dtpFecha.Value, CA_General.ConexionCA);
            CA_Borrar.LimpiaGroupBoxYEnfoca(groupBox1);
            Close();
            if (noexpediente == 1)
            {
                noexpediente = 0;
                new FrmConsulta { WindowState = FormWindowState.Maximized }.ShowDialog();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmAltaPaciente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
