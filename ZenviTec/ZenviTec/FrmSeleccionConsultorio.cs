/*
 * Lets the user pick one consultorio. Load reads the rows marked in use (USO_CONSULTORIO = 1)
 * through the CONX_CONSULTORIO connection and lists their descriptions in row order. Aceptar, or a
 * double click on the list, maps the selected index back to its row for the id. The caller reads
 * bandera and idConsultorio after the window closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// Elige uno de los consultorios en uso; bandera e idConsultorio quedan puestos solo al elegir.
    /// </summary>
    public partial class FrmSeleccionConsultorio : Form
    {
        /// <summary>
        /// Stays false when the window is left with Salir, Esc, or the close box.
        /// </summary>
        public bool bandera;
        public int idConsultorio;
        private DataTable consultorios;

        public FrmSeleccionConsultorio()
        {
            InitializeComponent();
        }

        private void FrmSeleccionConsultorio_Load(object sender, EventArgs e)
        {
            consultorios = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Consultorio, Desc_Consultorio FROM tblConsultorios WHERE USO_CONSULTORIO = 1 ORDER BY Id_Consultorio",
                CA_General.ConexionBD(Convert.ToString(CA_General.Id_Empresa), "CONX_CONSULTORIO"));
            // The items follow the row order, so SelectedIndex is also the row index in
            // consultorios.
            foreach (DataRow renglon in consultorios.Rows) lstConsultorios.Items.Add(renglon["Desc_Consultorio"].ToString());
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // With nothing selected, nothing happens and the window stays open. A double click on
            // an empty area of the list also ends here.
            if (lstConsultorios.SelectedIndex < 0) return;
            idConsultorio = Convert.ToInt32(consultorios.Rows[lstConsultorios.SelectedIndex]["Id_Consultorio"]);
            bandera = true;
            Close();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmSeleccionConsultorio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
