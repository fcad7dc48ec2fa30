using System;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Lo que se imprime en la receta: las 22 opciones de tblconfiguracionimpresion.
    /// </summary>
    public partial class FrmConfiguracion : Form
    {
        public FrmConfiguracion()
        {
            InitializeComponent();
        }

        private CheckBox[] Opciones => new[] { ckbEncabezado, ckbPieDePagina, ckbDireccion, ckbTelefono, ckbFecha, ckbNombreMedico, ckbCedula, ckbFolio,
            ckbNombrePaciente, ckbGrupo, ckbLineaSuperior, ckbespecialidad, ckbinstitucion, ckblogoFacultad, ckbFirmaMedico, ckbLineaInferior, ckblogo,
            ckbcomentarios, ckbsignosVitales, ckbcodigoProductos, ckbprecioReceta, ckbing_act };

        private void FrmConfiguracion_Load(object sender, EventArgs e)
        {
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            CheckBox[] o = Opciones;
            CA_DespliegaDatos.DespliegaConfiguracionReceta(o[0], o[1], o[2], o[3], o[4], o[5], o[6], o[7], o[8], o[9], o[10], o[11], o[12], o[13], o[14], o[15],
                o[16], o[17], o[18], o[19], o[20], o[21], CA_General.ConexionCA);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            CA_Guardar.GuardaConfiguracionReceta(Array.ConvertAll(Opciones, c => c.Checked), CA_General.ConexionCA);
            MessageBox.Show("Se guardó la configuración de la receta.");
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmConfiguracion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
