/*
 * Shows one past consultation in detail. Load reads the tblHistorial row for idConsulta and passes
 * it to CA_DespliegaDatos to fill the service label, doctor and text boxes. It then fills the
 * concepts group for the stored date, and the prescription grid. The prescription lines are found
 * by the static folio, not by the row's own Folio_Receta, so a caller must set folio before the
 * form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Una consulta del expediente: servicio, médico, síntomas, diagnóstico, notas, sus conceptos y
    /// su receta.
    /// </summary>
    public partial class FrmHistorial : Form
    {
        /// <summary>El folio de la receta de la consulta que se muestra.</summary>
        public static string folio;
        private readonly int idConsulta;
        private readonly string fecha;

        /// <summary>
        /// Passes id 0 and an empty date. Static folio is still read as the caller left it.
        /// </summary>
        public FrmHistorial() : this(0, "") { }

        public FrmHistorial(int idConsulta, string fecha)
        {
            InitializeComponent();
            this.idConsulta = idConsulta;
            this.fecha = fecha;
        }

        private void FrmHistorial_Load(object sender, EventArgs e)
        {
            DataTable consulta = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Tipo_Consulta, Medico_Consulta, Sintomas, Diagnostico, Comentarios, Folio_Receta FROM tblHistorial WHERE Id_Consulta = ?", CA_General.ConexionCA, idConsulta);
            // With no matching row, Load stops here: no concepts and no prescription are loaded,
            // and the form stays blank.
            if (consulta.Rows.Count == 0) return;
            CA_DespliegaDatos.DatosHistoral(lblServicio, rtbSintomas, rtbDiagnostico, rtbNotas, txtDoctor, consulta, CA_General.ConexionCA);
            FrmConsulta.Cajas(grbConceptos, 2);
            // This count sizes the empty array passed next. A count of 0 gives an empty array.
            int conceptos = CA_Consultas.CantidadConcepto(fecha, CA_General.ConexionCA);
            CA_DespliegaDatos.MuestraAntecedentesConcepto(CA_General.ConexionCA, conceptos, new string[conceptos], grbConceptos, fecha, idConsulta);
            CA_DespliegaDatos.DatosRecetas(dgvReceta, PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT Cant_Art, Des_Art, Dosis_Art FROM tblHistorialRecetas WHERE Folio_Receta = ?", CA_General.ConexionCA, folio));
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmHistorial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
