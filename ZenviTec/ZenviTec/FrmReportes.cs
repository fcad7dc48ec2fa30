/*
 * Shows a print preview in an ActiveX ViewPro control and lets the user page through it, zoom,
 * print, export a page and close. The caller must set the static fields (caso, folio, Id_Medico,
 * Num_Paciente and the rest) before showing the form, because the Load handler reads them to
 * decide which report to build. When caso is 0 the form calls CA_DespliegaDatos.ReporteReceta,
 * when it is 1 it calls CA_DespliegaDatos.Recibo, and any other value leaves the control empty.
 * After the report is built the view jumps to the last page. NumeroPaginas then tracks the current
 * page so the page buttons can move one step at a time and refresh the "Página: n/total" label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTec
{
    public class FrmReportes : Form
    {
        public DataTable Tabla, DatosEmpresa, DatosMedico, DatosReceta, DatosConsulta, DatosConcepto, DatosPaciente;
        /// <summary>
        /// These are static, so their values carry over from one form instance to the next until
        /// the caller overwrites them.
        /// </summary>
        public static int caso, puntodevenda;
        public int contador;
        public static string folio, folioRecibo, Id_Medico, Num_Paciente, CostoDelServicio, fecha, folioPedido;
        /// <summary>
        /// This is a 1-based copy of the page shown in axViewPro1, updated by every navigation
        /// handler together with CurrentPage.
        /// </summary>
        public int NumeroPaginas;
        public int Id_Empresa;

        protected AxVIEWPR32Lib.AxViewPro axViewPro1;
        private Button btnImprimir;
        private Button btnPáginaInicial;
        private Button btnPaginaAnterior;
        private Button btnPáginaSiguiente;
        private Button btnPaginaFinal;
        private Button btnSalir;
        private ComboBox cmbZoom;
        private Label lblNumeroPagina;
        private Button btnGuardar;
        private Button btnAyuda;
        private IContainer components = null;

        public FrmReportes()
        {
            InitializeComponent();
            // This lets the form's KeyDown handler see Escape and F1 even when a button or the
            // combo box has focus.
            KeyPreview = true;
            NumeroPaginas = 1;
            // The order of these items must match the index cases in cmbZoom_SelectedIndexChanged;
            // for example, index 3 is "80%", which sets Zoom to 80.
            cmbZoom.Items.Add("30%");
            cmbZoom.Items.Add("50%");
            cmbZoom.Items.Add("70%");
            cmbZoom.Items.Add("80%");
            cmbZoom.Items.Add("90%");
            cmbZoom.Items.Add("100%");
            cmbZoom.Items.Add("130%");
            cmbZoom.Items.Add("150%");
            cmbZoom.Items.Add("200%");
        }

        private void button1_Click_1(object sender, EventArgs e)
        {


        }


        

        private void FrmReportes_Load(object sender, EventArgs e)
        {
            // On a DropDownList combo this selects the matching item, which raises
            // SelectedIndexChanged and applies a zoom of 80 before the report is drawn.
            cmbZoom.Text = "80%";
            // This must run before the query below, which reads CA_General.ConexionCA.
            CA_General.Conexiones(Convert.ToString(CA_General.Id_Empresa));
            Tabla = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("select * from tblpersonas", CA_General.ConexionCA);
            

            switch (caso)
            {
                case 0:
                    CA_DespliegaDatos.ReporteReceta(axViewPro1, folio, Id_Medico, Num_Paciente, puntodevenda, fecha, folioPedido);
                    // Once the report is built, the preview jumps to the last page and the counter
                    // and label are synchronised.
                    numerodepagina();
                    break;
                case 1:
                    CA_DespliegaDatos.Recibo(axViewPro1, folio, folioRecibo, Id_Medico, Num_Paciente, CostoDelServicio);
                    numerodepagina();
                    break;
            }
        }


        private void btnImprimir_Click(object sender, EventArgs e)
        {
            axViewPro1.Action = VIEWPR32Lib.enumAction.ChoosePrinterAndPrint;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            CerrarVentana();
        }
        private void CerrarVentana()
        {
            // Answering No leaves the form open, and this applies to both the Exit button and
            // Escape.
            if (MessageBox.Show("¿Desea salir?", "Presioné ESC", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        private void cmbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The zoom is chosen by position rather than by text, so adding or reordering items in
            // the constructor requires changing these cases too.
            switch (cmbZoom.SelectedIndex)
            {
                case 0:
                    axViewPro1.Zoom = 30;
                    break;
                case 1:
                    axViewPro1.Zoom = 50;
                    break;
                case 2:
                    axViewPro1.Zoom = 70;
                    break;
                case 3:
                    axViewPro1.Zoom = 80;
                    break;
                case 4:
                    axViewPro1.Zoom = 90;
                    break;
                case 5:
                    axViewPro1.Zoom = 100;
                    break;
                case 6:
                    axViewPro1.Zoom = 130;
                    break;
                case 7:
                    axViewPro1.Zoom = 150;
                    break;
                case 8:
                    axViewPro1.Zoom = 200;
                    break;
            }
        }

        private void btnPaginaFinal_Click(object sender, EventArgs e)
        {
            // The last-page button reuses the same routine that runs after loading.
            numerodepagina();
        }

        private void btnPáginaSiguiente_Click(object sender, EventArgs e)
        {
            // The page only advances while a later page exists; with 3 pages and the view on page
            // 3, nothing moves, but the label is still redrawn as 3/3.
            if (axViewPro1.TotalPages > NumeroPaginas)
            {
                NumeroPaginas++;
                axViewPro1.CurrentPage = Convert.ToInt16(NumeroPaginas);
                axViewPro1.Preview();
            }

            lblNumeroPagina.Text = "Página: " + NumeroPaginas + "/" + axViewPro1.TotalPages;
        }

        private void btnPaginaAnterior_Click(object sender, EventArgs e)
        {
            // Page 1 is the lower bound, and the inner check also requires the counter to be no
            // greater than the total before it steps back.
            if (NumeroPaginas > 1)
            {
                if (axViewPro1.TotalPages >= NumeroPaginas)
                {
                    NumeroPaginas--;
                    axViewPro1.CurrentPage = Convert.ToInt16(NumeroPaginas);
                    axViewPro1.Preview();
                }
            }
            lblNumeroPagina.Text = "Página: " + NumeroPaginas + "/" + axViewPro1.TotalPages;
        }

        private void btnPáginaInicial_Click(object sender, EventArgs e)
        {
            NumeroPaginas = 1;
            axViewPro1.CurrentPage = 1;
            axViewPro1.Preview();
            lblNumeroPagina.Text = "Página: 1/" + axViewPro1.TotalPages;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A null name skips the export entirely.
            string nombre = CA_DespliegaDatos.CuadroDeNombre();
            if (nombre != null)
            {
                // Only the page currently shown is written, as an .emf file in the TEMP folder
                // under the startup path.
                axViewPro1.ExportPage(Application.StartupPath + "\\TEMP\\" + nombre + ".emf", axViewPro1.CurrentPage);
                MessageBox.Show("Se grabó la página: " + axViewPro1.CurrentPage + Environment.NewLine + "En " + Application.StartupPath + "\\TEMP\\" + nombre + ".emf", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected void numerodepagina()
        {
            // The counter, the control's page and the label all take the total page count, so
            // "Next" is blocked until the user moves back.
            NumeroPaginas = axViewPro1.TotalPages;
            axViewPro1.CurrentPage = axViewPro1.TotalPages;
            axViewPro1.Preview();
            lblNumeroPagina.Text = "Página: " + axViewPro1.TotalPages + "/" + axViewPro1.TotalPages;
        }

        private void FrmReportes_KeyDown(object sender, KeyEventArgs e)
        {
            // The two key checks are independent, so Escape asks for confirmation and F1 opens the
            // manual.
            if (e.KeyCode == Keys.Escape)
            {
                CerrarVentana();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath + "\\Ayuda\\CA_ManualUsuario.chm");
            }
        }

        /// <summary>
        /// Wired to the help button (btnAyuda). It opens the same manual as F1.
        /// </summary>
        private void btnAyuda_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Application.StartupPath + "\\Ayuda\\CA_ManualUsuario.chm");
        }

        private void axViewPro1_NewParagraphLine(object sender, AxVIEWPR32Lib._DViewProEvents_NewParagraphLineEvent e)
        {

        }

        private void btnImprimir_MouseHover(object sender, EventArgs e)
        {
            // Each hover creates a new ToolTip and attaches the button's caption to it.
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnImprimir, "Imprimir");
        }

        private void btnPáginaInicial_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnPáginaInicial, "Página inicial");
        }

        private void btnPaginaAnterior_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnPaginaAnterior, "Página anterior");
        }

        private void btnPáginaSiguiente_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnPáginaSiguiente, "Página siguiente");
        }

        private void btnPaginaFinal_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnPaginaFinal, "Página final");
        }

        private void btnGuardar_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnGuardar, "Grabar reporte");
        }

        private void btnSalir_MouseHover(object sender, EventArgs e)
        {
            ToolTip Tips = new ToolTip();
            Tips.SetToolTip(this.btnSalir, "Salir ESC");
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the base class handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the layout; the ViewPro control's initial state comes from the form's
        /// resources, between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmReportes));
            this.axViewPro1 = new AxVIEWPR32Lib.AxViewPro();
            this.btnSalir = new Button();
            this.cmbZoom = new ComboBox();
            this.lblNumeroPagina = new Label();
            this.btnAyuda = new Button();
            this.btnGuardar = new Button();
            this.btnPaginaFinal = new Button();
            this.btnPáginaSiguiente = new Button();
            this.btnPaginaAnterior = new Button();
            this.btnPáginaInicial = new Button();
            this.btnImprimir = new Button();
            ((ISupportInitialize)this.axViewPro1).BeginInit();
            this.SuspendLayout();
            // 
            // axViewPro1
            // 
            this.axViewPro1.Enabled = true;
            this.axViewPro1.Location = new Point(12, 85);
            this.axViewPro1.Name = "axViewPro1";
            this.axViewPro1.OcxState = (AxHost.State)resources.GetObject("axViewPro1.OcxState");
            this.axViewPro1.Size = new Size(1111, 689);
            this.axViewPro1.TabIndex = 1;
            this.axViewPro1.NewParagraphLine += new AxVIEWPR32Lib._DViewProEvents_NewParagraphLineEventHandler(this.axViewPro1_NewParagraphLine);
            // 
            // btnSalir
            // 
            this.btnSalir.FlatStyle = FlatStyle.Flat;
            this.btnSalir.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnSalir.Image = Properties.Resources.Salir64;
            this.btnSalir.ImageAlign = ContentAlignment.TopCenter;
            this.btnSalir.Location = new Point(790, 1);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(100, 84);
            this.btnSalir.TabIndex = 9;
            this.btnSalir.TextAlign = ContentAlignment.BottomCenter;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            this.btnSalir.MouseHover += new EventHandler(this.btnSalir_MouseHover);
            // 
            // cmbZoom
            // 
            this.cmbZoom.BackColor = Color.AliceBlue;
            this.cmbZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbZoom.FlatStyle = FlatStyle.Flat;
            this.cmbZoom.FormattingEnabled = true;
            this.cmbZoom.Location = new Point(648, 34);
            this.cmbZoom.Name = "cmbZoom";
            this.cmbZoom.Size = new Size(136, 32);
            this.cmbZoom.TabIndex = 8;
            this.cmbZoom.SelectedIndexChanged += new EventHandler(this.cmbZoom_SelectedIndexChanged);
            // 
            // lblNumeroPagina
            // 
            this.lblNumeroPagina.AutoSize = true;
            this.lblNumeroPagina.Location = new Point(786, 655);
            this.lblNumeroPagina.Name = "lblNumeroPagina";
            this.lblNumeroPagina.Size = new Size(61, 24);
            this.lblNumeroPagina.TabIndex = 10;
            this.lblNumeroPagina.Text = "label1";
            // 
            // btnAyuda
            // 
            this.btnAyuda.FlatStyle = FlatStyle.Flat;
            this.btnAyuda.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnAyuda.Image = Properties.Resources.Ayuda32;
            this.btnAyuda.ImageAlign = ContentAlignment.TopCenter;
            this.btnAyuda.Location = new Point(12, 642);
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.Size = new Size(53, 47);
            this.btnAyuda.TabIndex = 11;
            this.btnAyuda.TextAlign = ContentAlignment.BottomCenter;
            this.btnAyuda.UseVisualStyleBackColor = true;
            this.btnAyuda.Click += new EventHandler(this.btnAyuda_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.FlatStyle = FlatStyle.Flat;
            this.btnGuardar.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnGuardar.Image = Properties.Resources.Guardar641;
            this.btnGuardar.ImageAlign = ContentAlignment.TopCenter;
            this.btnGuardar.Location = new Point(542, 1);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 84);
            this.btnGuardar.TabIndex = 7;
            this.btnGuardar.TextAlign = ContentAlignment.BottomCenter;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            this.btnGuardar.MouseHover += new EventHandler(this.btnGuardar_MouseHover);
            // 
            // btnPaginaFinal
            // 
            this.btnPaginaFinal.FlatStyle = FlatStyle.Flat;
            this.btnPaginaFinal.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnPaginaFinal.Image = Properties.Resources.Fin64;
            this.btnPaginaFinal.Location = new Point(436, 1);
            this.btnPaginaFinal.Name = "btnPaginaFinal";
            this.btnPaginaFinal.Size = new Size(100, 84);
            this.btnPaginaFinal.TabIndex = 6;
            this.btnPaginaFinal.UseVisualStyleBackColor = true;
            this.btnPaginaFinal.Click += new EventHandler(this.btnPaginaFinal_Click);
            this.btnPaginaFinal.MouseHover += new EventHandler(this.btnPaginaFinal_MouseHover);
            // 
            // btnPáginaSiguiente
            // 
            this.btnPáginaSiguiente.FlatStyle = FlatStyle.Flat;
            this.btnPáginaSiguiente.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnPáginaSiguiente.Image = Properties.Resources.Derecha641;
            this.btnPáginaSiguiente.Location = new Point(330, 1);
            this.btnPáginaSiguiente.Name = "btnPáginaSiguiente";
            this.btnPáginaSiguiente.Size = new Size(100, 84);
            this.btnPáginaSiguiente.TabIndex = 5;
            this.btnPáginaSiguiente.UseVisualStyleBackColor = true;
            this.btnPáginaSiguiente.Click += new EventHandler(this.btnPáginaSiguiente_Click);
            this.btnPáginaSiguiente.MouseHover += new EventHandler(this.btnPáginaSiguiente_MouseHover);
            // 
            // btnPaginaAnterior
            // 
            this.btnPaginaAnterior.FlatStyle = FlatStyle.Flat;
            this.btnPaginaAnterior.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnPaginaAnterior.Image = Properties.Resources.Izquierda64;
            this.btnPaginaAnterior.Location = new Point(224, 1);
            this.btnPaginaAnterior.Name = "btnPaginaAnterior";
            this.btnPaginaAnterior.Size = new Size(100, 84);
            this.btnPaginaAnterior.TabIndex = 4;
            this.btnPaginaAnterior.UseVisualStyleBackColor = true;
            this.btnPaginaAnterior.Click += new EventHandler(this.btnPaginaAnterior_Click);
            this.btnPaginaAnterior.MouseHover += new EventHandler(this.btnPaginaAnterior_MouseHover);
            // 
            // btnPáginaInicial
            // 
            this.btnPáginaInicial.FlatStyle = FlatStyle.Flat;
            this.btnPáginaInicial.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnPáginaInicial.Image = Properties.Resources.Inicio64;
            this.btnPáginaInicial.Location = new Point(118, 1);
            this.btnPáginaInicial.Name = "btnPáginaInicial";
            this.btnPáginaInicial.Size = new Size(100, 84);
            this.btnPáginaInicial.TabIndex = 3;
            this.btnPáginaInicial.UseVisualStyleBackColor = true;
            this.btnPáginaInicial.Click += new EventHandler(this.btnPáginaInicial_Click);
            this.btnPáginaInicial.MouseHover += new EventHandler(this.btnPáginaInicial_MouseHover);
            // 
            // btnImprimir
            // 
            this.btnImprimir.FlatStyle = FlatStyle.Flat;
            this.btnImprimir.ForeColor = Color.FromArgb(0, 102, 156);
            this.btnImprimir.Image = Properties.Resources.Imprimir64;
            this.btnImprimir.Location = new Point(12, 1);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(100, 84);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.btnImprimir.MouseHover += new EventHandler(this.btnImprimir_MouseHover);
            // 
            // FrmReportes
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(913, 673);
            this.Controls.Add(this.btnAyuda);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.lblNumeroPagina);
            this.Controls.Add(this.cmbZoom);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnPaginaFinal);
            this.Controls.Add(this.btnPáginaSiguiente);
            this.Controls.Add(this.btnPaginaAnterior);
            this.Controls.Add(this.btnPáginaInicial);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.axViewPro1);
            this.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new Size(931, 720);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(931, 720);
            this.Name = "FrmReportes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CONSULTORIO ANEXO - VISTA PREVIA";
            this.Load += new EventHandler(this.FrmReportes_Load);
            this.KeyDown += new KeyEventHandler(this.FrmReportes_KeyDown);
            ((ISupportInitialize)this.axViewPro1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
