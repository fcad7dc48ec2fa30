using System;
using System.Data.Common;

namespace ZenviTec
{
    /// <summary>
    /// Vista previa de los reportes de consultorio, con lo que ofrece FrmReportes (zoom, páginas,
    /// impresión, exportar una página, Esc): corre CA_DespliegaDatos.Reportes con lo que se eligió
    /// en la pantalla de reportes.
    /// </summary>
    public class FrmReportes2 : FrmReportes
    {
        private readonly Action<AxVIEWPR32Lib.AxViewPro> reporte;

        public FrmReportes2(int opcionReportes, int ordenamiento, string delFecha, string alFecha, string ultimaFecha, bool conHistorial,
            string deEdad, string aEdad, string medico, string paciente, string tipoServicio, string medicamento, int tipoReporte,
            bool[] consultorios, string idMedico, string idPaciente, int idTipoServicio, string idMedicamento, DbConnection conexion,
            int[] idConsultorios, int numConsultorios)
        {
            Text = "REPORTES DE CONSULTORIO";
            reporte = ax => CA_DespliegaDatos.Reportes(ax, opcionReportes, ordenamiento, delFecha, alFecha, ultimaFecha, conHistorial, deEdad, aEdad,
                medico, paciente, tipoServicio, medicamento, tipoReporte, consultorios, idMedico, idPaciente, idTipoServicio, idMedicamento, conexion, idConsultorios);
        }

        /// <summary>
        /// FrmReportes' own Load draws a prescription or a receipt by caso; with no caso it only
        /// sets the zoom and the connections, and then the report is drawn here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            int anterior = caso;
            caso = -1;
            // FrmReportes' Load points the connections at the login company; the report runs on
            // the company chosen in the reports screen.
            DbConnection ca = CA_General.ConexionCA, pv = CA_General.ConexionPV;
            base.OnLoad(e);
            CA_General.ConexionCA = ca;
            CA_General.ConexionPV = pv;
            caso = anterior;
            reporte(axViewPro1);
            numerodepagina();
        }
    }
}
