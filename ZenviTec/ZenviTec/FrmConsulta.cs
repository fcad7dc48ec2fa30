using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZenviTec
{
    /// <summary>
    /// La consulta del paciente elegido: edad, antecedentes y conceptos de esta consulta, síntomas,
    /// diagnóstico, notas, la receta con medicamentos de la existencia y los no manejados. Al
    /// guardar muestra la receta y el recibo.
    /// </summary>
    public partial class FrmConsulta : Form
    {
        private DataTable antecedentes, conceptos, medicamentos;
        private readonly string horaInicio = DateTime.Now.ToString("HH:mm");

        public FrmConsulta()
        {
            InitializeComponent();
            dgvReceta.Columns.Add("Cantidad", "Cantidad");
            dgvReceta.Columns.Add("Medicina", "Medicina");
            dgvReceta.Columns.Add("Indicaciones", "Indicaciones");
            dgvReceta.Columns.Add("Precio", "Precio");
            dgvReceta.Columns.Add("Codigo", "Código");
        }

        /// <summary>
        /// Un txtBox{n} con su lbl{n} por concepto vigente del tipo (1 antecedentes, 2 signos), como
        /// los toman MuestraAntecedentes y MuestraAntecedentesConcepto; devuelve los conceptos.
        /// </summary>
        internal static DataTable Cajas(GroupBox caja, int tipo)
        {
            DataTable lista = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Concepto, Desc_Concepto FROM tblConceptosCA WHERE Tipo_Concepto = ? AND Vigente = 1 ORDER BY Id_Concepto", CA_General.ConexionCA, tipo);
            for (int i = 0; i < lista.Rows.Count; i++)
            {
                int x = 10 + (i % 2) * 235, y = 20 + (i / 2) * 26;
                caja.Controls.Add(new Label { Name = "lbl" + i, Text = lista.Rows[i]["Desc_Concepto"].ToString(), Location = new System.Drawing.Point(x, y + 3), Size = new System.Drawing.Size(110, 20) });
                caja.Controls.Add(new TextBox { Name = "txtBox" + i, Location = new System.Drawing.Point(x + 115, y), Size = new System.Drawing.Size(110, 20) });
            }
            return lista;
        }

        private void FrmConsulta_Load(object sender, EventArgs e)
        {
            lblPaciente.Text = "Paciente: " + CA_General.Num_Paciente + ", " + CA_General.Nombre;
            CA_Consultas.ConsultaEdad(lblEdad, CA_General.ConexionCA);
            antecedentes = Cajas(grbAntecedentes, 1);
            conceptos = Cajas(grbConceptos, 2);
            CA_DespliegaDatos.MuestraAntecedentes(CA_General.ConexionCA, antecedentes.Rows.Count, new string[antecedentes.Rows.Count], grbAntecedentes);
            medicamentos = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable(
                "SELECT a.COD1_ART, a.DES1_ART, COALESCE(x.EXI_ALM, 0.00) AS EXI_ALM FROM tblCatArticulos a LEFT JOIN tblExistencias x ON x.COD1_ART = a.COD1_ART ORDER BY a.DES1_ART", CA_General.ConexionPV);
            CA_DespliegaDatos.DespliegaMedicamentos(medicamentos, lstMedicinas);
        }

        private void txtMedicina_TextChanged(object sender, EventArgs e)
        {
            if (txtMedicina.Text.Length > 0)
                CA_DespliegaDatos.Filtro(lstMedicinas, txtMedicina, medicamentos, "DES1_ART LIKE '%", "DES1_ART", "", "", 1);
            else
                CA_DespliegaDatos.DespliegaMedicamentos(medicamentos, lstMedicinas);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            CA_DespliegaDatos.DespliegaMedicinasEnDGV(dgvReceta, txtMedicina, lstMedicinas, 0, CA_General.ConexionPV);
        }

        private static string[,] Valores(GroupBox caja, DataTable lista)
        {
            var valores = new string[lista.Rows.Count, 2];
            for (int i = 0; i < lista.Rows.Count; i++)
            {
                valores[i, 0] = lista.Rows[i]["Id_Concepto"].ToString();
                valores[i, 1] = caja.Controls["txtBox" + i].Text;
            }
            return valores;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> renglones = dgvReceta.Rows.Cast<DataGridViewRow>().ToList();
            var receta = new string[renglones.Count, 4];
            for (int i = 0; i < renglones.Count; i++)
            {
                receta[i, 0] = Convert.ToString(renglones[i].Cells["Codigo"].Value);
                receta[i, 1] = Convert.ToString(renglones[i].Cells["Medicina"].Value);
                receta[i, 2] = Convert.ToString(renglones[i].Cells["Indicaciones"].Value);
                receta[i, 3] = Convert.ToString(renglones[i].Cells["Cantidad"].Value);
                if (!decimal.TryParse(receta[i, 3], out decimal cantidad))
                {
                    MessageBox.Show("La cantidad de " + receta[i, 1] + " debe ser un número.");
                    return;
                }
            }
            string precio = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatoParaComboBox("Precio", "tblServiciosMedicos", "Id_Servicio", CA_General.Tipo_Consulta.ToString(), CA_General.ConexionCA);
            decimal importe = precio.Length > 0 ? Convert.ToDecimal(precio) : 0;
            string folioReceta, folioRecibo;
            CA_Guardar.GuardaConsulta(CA_General.Num_Paciente, CA_General.Id_Consultorios, CA_General.Id_Medico, CA_General.Tipo_Consulta, rtbSintomas.Text, rtbDiagnostico.Text,
                rtbNotas.Text, horaInicio, Valores(grbAntecedentes, antecedentes), Valores(grbConceptos, conceptos), receta,
                txtNoManejados.Lines.Where(l => l.Trim().Length > 0).Select(l => l.Trim()).ToArray(), importe, CA_General.ConexionCA, out folioReceta, out folioRecibo);
            FrmReportes.folio = folioReceta;
            FrmReportes.folioRecibo = folioRecibo;
            FrmReportes.Id_Medico = CA_General.Id_Medico;
            FrmReportes.Num_Paciente = CA_General.Num_Paciente;
            FrmReportes.fecha = DateTime.Today.ToString("yyyy-MM-dd");
            FrmReportes.puntodevenda = 0;
            FrmReportes.folioPedido = "";
            FrmReportes.CostoDelServicio = importe.ToString("0.00");
            FrmReportes.caso = 0;
            new FrmReportes().ShowDialog();
            FrmReportes.caso = 1;
            new FrmReportes().ShowDialog();
            Close();
        }

        private void btnSalir_Click(object sender, EventArgs e) => Close();

        private void FrmConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
    }
}
