using System;
using System.Windows.Forms;
using PS_VariablesGlobales;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// Datos del complemento INE: proceso, comité, ámbito, entidad e id de contabilidad.
    /// </summary>
    public partial class frmINE : Form
    {
        public frmINE()
        {
            InitializeComponent();
        }

        private void frmINE_Load(object sender, EventArgs e)
        {
            // Only the comité and ámbito lists start with an empty item, so those two may be left
            // blank; proceso has none.
            cmbProceso.Items.AddRange(new object[] { "Ordinario", "Precampaña", "Campaña" });
            cmbComite.Items.AddRange(new object[] { "", "Ejecutivo Nacional", "Ejecutivo Estatal", "Directivo Estatal" });
            cmbAmbito.Items.AddRange(new object[] { "", "Local", "Federal" });
            cmbProceso.Text = Globales.TipoProceso;
            cmbComite.Text = Globales.TipoComite;
            cmbAmbito.Text = Globales.Ambito;
            txtEntidad.Text = Globales.ClaveEntidad;
            txtContabilidad.Text = Globales.ClaveContabilidad;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            int id;
            // int.TryParse accepts surrounding spaces, so " 12 " passes and is stored as "12";
            // "12a" is rejected. The parsed id is discarded.
            if (cmbProceso.Text.Length == 0 || (txtContabilidad.Text.Length > 0 && !int.TryParse(txtContabilidad.Text, out id)))
            {
                MessageBox.Show("Elija el tipo de proceso; el id de contabilidad es un número.", "INE", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Globales.TipoProceso = cmbProceso.Text;
            Globales.TipoComite = cmbComite.Text;
            Globales.Ambito = cmbAmbito.Text;
            Globales.ClaveEntidad = txtEntidad.Text.Trim().ToUpper();
            Globales.ClaveContabilidad = txtContabilidad.Text.Trim();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // Closing here writes nothing, so Globales keeps its earlier values.
            Close();
        }
    }
}
