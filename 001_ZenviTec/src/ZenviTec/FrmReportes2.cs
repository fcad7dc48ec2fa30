using System;
using System.Data.Common;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Vista previa de los reportes de consultorio: corre CA_DespliegaDatos.Reportes con lo que
    /// se eligió en la pantalla de reportes.
    /// </summary>
    public partial class FrmReportes2 : Form
    {
        private readonly Action<AxVIEWPR32Lib.AxViewPro> reporte;

        public FrmReportes2(int opcionReportes, int ordenamiento, string delFecha, string alFecha, string ultimaFecha, bool conHistorial,
            string deEdad, string aEdad, string medico, string paciente, string tipoServicio, string medicamento, int tipoReporte,
            bool[] consultorios, string idMedico, string idPaciente, int idTipoServicio, string idMedicamento, DbConnection conexion,
            int[] idConsultorios, int numConsultorios)
        {
            InitializeComponent();
            KeyPreview = true;
            reporte = ax => CA_DespliegaDatos.Reportes(ax, opcionReportes, ordenamiento, delFecha, alFecha, ultimaFecha, conHistorial, deEdad, aEdad,
                medico, paciente, tipoServicio, medicamento, tipoReporte, consultorios, idMedico, idPaciente, idTipoServicio, idMedicamento, conexion, idConsultorios);
        }

        private void FrmReportes2_Load(object sender, EventArgs e)
        {
            reporte(axViewPro1);
        }

        private void FrmReportes2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
