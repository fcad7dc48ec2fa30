namespace ZenviTec
{
    partial class FrmMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMenu));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuArchivo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArchivoSalir = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuArchivoAgregarEmp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsultorio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsultorioAbrirConsulta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsultorioAbrirHistorial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsultorioRecetas = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportes = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCatalogo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCatalogoConsultorios = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCatalogoConceptos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCatalogoMedicos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCatalogoServiciosMedicos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHerramienta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHerramientaBorrarExpediente = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHerramientaMenus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHerramientaConfigurarReceta = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAyuda = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAyudaManualDeUsuario = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.NombreEmpresa = new System.Windows.Forms.ToolStripStatusLabel();
            this.NombreUsuario = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackColor = System.Drawing.Color.AliceBlue;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArchivo,
            this.mnuConsultorio,
            this.mnuReportes,
            this.mnuCatalogo,
            this.mnuHerramienta,
            this.mnuAyuda});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(994, 55);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuArchivo
            // 
            this.mnuArchivo.AutoSize = false;
            this.mnuArchivo.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuArchivo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuArchivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuArchivoSalir,
            this.mnuArchivoAgregarEmp});
            this.mnuArchivo.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuArchivo.Name = "mnuArchivo";
            this.mnuArchivo.Size = new System.Drawing.Size(120, 61);
            this.mnuArchivo.Text = "   &Archivo";
            this.mnuArchivo.Click += new System.EventHandler(this.mnuArchivo_Click);
            // 
            // mnuArchivoSalir
            // 
            this.mnuArchivoSalir.AutoSize = false;
            this.mnuArchivoSalir.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuArchivoSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuArchivoSalir.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuArchivoSalir.Name = "mnuArchivoSalir";
            this.mnuArchivoSalir.Size = new System.Drawing.Size(235, 60);
            this.mnuArchivoSalir.Text = "&Salir";
            this.mnuArchivoSalir.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // mnuArchivoAgregarEmp
            // 
            this.mnuArchivoAgregarEmp.AutoSize = false;
            this.mnuArchivoAgregarEmp.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuArchivoAgregarEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuArchivoAgregarEmp.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuArchivoAgregarEmp.Name = "mnuArchivoAgregarEmp";
            this.mnuArchivoAgregarEmp.Size = new System.Drawing.Size(235, 60);
            this.mnuArchivoAgregarEmp.Text = "Agregar &Empresa";
            this.mnuArchivoAgregarEmp.Click += new System.EventHandler(this.mnuArchivoAgregarEmp_Click);
            // 
            // mnuConsultorio
            // 
            this.mnuConsultorio.AutoSize = false;
            this.mnuConsultorio.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuConsultorio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuConsultorio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConsultorioAbrirConsulta,
            this.mnuConsultorioAbrirHistorial,
            this.mnuConsultorioRecetas});
            this.mnuConsultorio.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuConsultorio.Name = "mnuConsultorio";
            this.mnuConsultorio.Size = new System.Drawing.Size(120, 61);
            this.mnuConsultorio.Text = "   &Consultorio";
            this.mnuConsultorio.Click += new System.EventHandler(this.mnuConsultorio_Click);
            // 
            // mnuConsultorioAbrirConsulta
            // 
            this.mnuConsultorioAbrirConsulta.AutoSize = false;
            this.mnuConsultorioAbrirConsulta.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuConsultorioAbrirConsulta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuConsultorioAbrirConsulta.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuConsultorioAbrirConsulta.Name = "mnuConsultorioAbrirConsulta";
            this.mnuConsultorioAbrirConsulta.Padding = new System.Windows.Forms.Padding(0, 11, 0, 1);
            this.mnuConsultorioAbrirConsulta.Size = new System.Drawing.Size(243, 60);
            this.mnuConsultorioAbrirConsulta.Text = "&Abrir Consulta";
            this.mnuConsultorioAbrirConsulta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuConsultorioAbrirConsulta.Click += new System.EventHandler(this.abrirConsultaToolStripMenuItem_Click);
            // 
            // mnuConsultorioAbrirHistorial
            // 
            this.mnuConsultorioAbrirHistorial.AutoSize = false;
            this.mnuConsultorioAbrirHistorial.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuConsultorioAbrirHistorial.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuConsultorioAbrirHistorial.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuConsultorioAbrirHistorial.Name = "mnuConsultorioAbrirHistorial";
            this.mnuConsultorioAbrirHistorial.Size = new System.Drawing.Size(243, 60);
            this.mnuConsultorioAbrirHistorial.Text = "Abrir &Expediente";
            this.mnuConsultorioAbrirHistorial.Click += new System.EventHandler(this.abrirHistorialToolStripMenuItem_Click);
            // 
            // mnuConsultorioRecetas
            // 
            this.mnuConsultorioRecetas.AutoSize = false;
            this.mnuConsultorioRecetas.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuConsultorioRecetas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuConsultorioRecetas.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuConsultorioRecetas.Name = "mnuConsultorioRecetas";
            this.mnuConsultorioRecetas.Size = new System.Drawing.Size(243, 60);
            this.mnuConsultorioRecetas.Text = "&Consultar Recetas";
            this.mnuConsultorioRecetas.Click += new System.EventHandler(this.recetasToolStripMenuItem_Click);
            // 
            // mnuReportes
            // 
            this.mnuReportes.AutoSize = false;
            this.mnuReportes.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuReportes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuReportes.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuReportes.Name = "mnuReportes";
            this.mnuReportes.Size = new System.Drawing.Size(214, 61);
            this.mnuReportes.Text = "      &Reportes de Consultorio";
            this.mnuReportes.Click += new System.EventHandler(this.consultasToolStripMenuItem_Click);
            // 
            // mnuCatalogo
            // 
            this.mnuCatalogo.AutoSize = false;
            this.mnuCatalogo.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuCatalogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuCatalogo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCatalogoConsultorios,
            this.mnuCatalogoConceptos,
            this.mnuCatalogoMedicos,
            this.mnuCatalogoServiciosMedicos});
            this.mnuCatalogo.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCatalogo.Name = "mnuCatalogo";
            this.mnuCatalogo.Size = new System.Drawing.Size(120, 61);
            this.mnuCatalogo.Text = "   &Ca&tálogos";
            this.mnuCatalogo.Click += new System.EventHandler(this.catálogoToolStripMenuItem_Click);
            // 
            // mnuCatalogoConsultorios
            // 
            this.mnuCatalogoConsultorios.AutoSize = false;
            this.mnuCatalogoConsultorios.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuCatalogoConsultorios.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuCatalogoConsultorios.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCatalogoConsultorios.Name = "mnuCatalogoConsultorios";
            this.mnuCatalogoConsultorios.Size = new System.Drawing.Size(243, 60);
            this.mnuCatalogoConsultorios.Text = "&Consultorios";
            this.mnuCatalogoConsultorios.Click += new System.EventHandler(this.consultoriosToolStripMenuItem_Click);
            // 
            // mnuCatalogoConceptos
            // 
            this.mnuCatalogoConceptos.AutoSize = false;
            this.mnuCatalogoConceptos.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuCatalogoConceptos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuCatalogoConceptos.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCatalogoConceptos.Name = "mnuCatalogoConceptos";
            this.mnuCatalogoConceptos.Size = new System.Drawing.Size(243, 60);
            this.mnuCatalogoConceptos.Text = "Conce&ptos";
            this.mnuCatalogoConceptos.Click += new System.EventHandler(this.conceptosToolStripMenuItem_Click);
            // 
            // mnuCatalogoMedicos
            // 
            this.mnuCatalogoMedicos.AutoSize = false;
            this.mnuCatalogoMedicos.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuCatalogoMedicos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuCatalogoMedicos.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCatalogoMedicos.Name = "mnuCatalogoMedicos";
            this.mnuCatalogoMedicos.Size = new System.Drawing.Size(243, 60);
            this.mnuCatalogoMedicos.Text = "&Médicos";
            this.mnuCatalogoMedicos.Click += new System.EventHandler(this.médicosToolStripMenuItem_Click);
            // 
            // mnuCatalogoServiciosMedicos
            // 
            this.mnuCatalogoServiciosMedicos.AutoSize = false;
            this.mnuCatalogoServiciosMedicos.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuCatalogoServiciosMedicos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuCatalogoServiciosMedicos.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuCatalogoServiciosMedicos.Name = "mnuCatalogoServiciosMedicos";
            this.mnuCatalogoServiciosMedicos.Size = new System.Drawing.Size(243, 60);
            this.mnuCatalogoServiciosMedicos.Text = "&Servicios Médicos";
            this.mnuCatalogoServiciosMedicos.Click += new System.EventHandler(this.serviciosMédicosToolStripMenuItem_Click);
            // 
            // mnuHerramienta
            // 
            this.mnuHerramienta.AutoSize = false;
            this.mnuHerramienta.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuHerramienta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuHerramienta.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHerramientaBorrarExpediente,
            this.mnuHerramientaMenus,
            this.mnuHerramientaConfigurarReceta});
            this.mnuHerramienta.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuHerramienta.Name = "mnuHerramienta";
            this.mnuHerramienta.Size = new System.Drawing.Size(150, 60);
            this.mnuHerramienta.Text = "    &Herramientas";
            this.mnuHerramienta.Click += new System.EventHandler(this.herramientaToolStripMenuItem_Click);
            // 
            // mnuHerramientaBorrarExpediente
            // 
            this.mnuHerramientaBorrarExpediente.AutoSize = false;
            this.mnuHerramientaBorrarExpediente.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuHerramientaBorrarExpediente.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuHerramientaBorrarExpediente.Name = "mnuHerramientaBorrarExpediente";
            this.mnuHerramientaBorrarExpediente.Size = new System.Drawing.Size(228, 60);
            this.mnuHerramientaBorrarExpediente.Text = "&Borrar Expediente";
            this.mnuHerramientaBorrarExpediente.Click += new System.EventHandler(this.borrarHToolStripMenuItem_Click);
            // 
            // mnuHerramientaMenus
            // 
            this.mnuHerramientaMenus.AutoSize = false;
            this.mnuHerramientaMenus.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuHerramientaMenus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuHerramientaMenus.Name = "mnuHerramientaMenus";
            this.mnuHerramientaMenus.Size = new System.Drawing.Size(228, 60);
            this.mnuHerramientaMenus.Text = "&Menús";
            this.mnuHerramientaMenus.Click += new System.EventHandler(this.menúsToolStripMenuItem_Click);
            // 
            // mnuHerramientaConfigurarReceta
            // 
            this.mnuHerramientaConfigurarReceta.AutoSize = false;
            this.mnuHerramientaConfigurarReceta.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuHerramientaConfigurarReceta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuHerramientaConfigurarReceta.Name = "mnuHerramientaConfigurarReceta";
            this.mnuHerramientaConfigurarReceta.Size = new System.Drawing.Size(228, 60);
            this.mnuHerramientaConfigurarReceta.Text = "&Configurar Receta";
            this.mnuHerramientaConfigurarReceta.Click += new System.EventHandler(this.mnuHerramientaConfigurarReceta_Click);
            // 
            // mnuAyuda
            // 
            this.mnuAyuda.AutoSize = false;
            this.mnuAyuda.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuAyuda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuAyuda.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAyudaManualDeUsuario});
            this.mnuAyuda.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuAyuda.Name = "mnuAyuda";
            this.mnuAyuda.Size = new System.Drawing.Size(94, 61);
            this.mnuAyuda.Text = "   &?";
            this.mnuAyuda.Click += new System.EventHandler(this.mnuAyuda_Click);
            // 
            // mnuAyudaManualDeUsuario
            // 
            this.mnuAyudaManualDeUsuario.AutoSize = false;
            this.mnuAyudaManualDeUsuario.BackColor = System.Drawing.Color.AliceBlue;
            this.mnuAyudaManualDeUsuario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mnuAyudaManualDeUsuario.Name = "mnuAyudaManualDeUsuario";
            this.mnuAyudaManualDeUsuario.Size = new System.Drawing.Size(235, 60);
            this.mnuAyudaManualDeUsuario.Text = "&Manual de Usuario";
            this.mnuAyudaManualDeUsuario.Click += new System.EventHandler(this.manualDeUsuarioToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
            this.NombreEmpresa,
            this.NombreUsuario});
            this.statusStrip1.Location = new System.Drawing.Point(0, 650);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(994, 24);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // NombreEmpresa
            // 
            this.NombreEmpresa.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.NombreEmpresa.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.NombreEmpresa.Name = "NombreEmpresa";
            this.NombreEmpresa.Size = new System.Drawing.Size(122, 19);
            this.NombreEmpresa.Text = "toolStripStatusLabel1";
            // 
            // NombreUsuario
            // 
            this.NombreUsuario.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.NombreUsuario.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.NombreUsuario.Name = "NombreUsuario";
            this.NombreUsuario.Size = new System.Drawing.Size(122, 19);
            this.NombreUsuario.Text = "toolStripStatusLabel2";
            // 
            // FrmMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::ZenviTec.Properties.Resources.Fondo_Principal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(994, 674);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "FrmMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONSULTORIO ANEXO v. 9.9.6.1";
            this.Load += new System.EventHandler(this.FrmMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMenu_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuArchivo;
        private System.Windows.Forms.ToolStripMenuItem mnuArchivoSalir;
        private System.Windows.Forms.ToolStripMenuItem mnuConsultorio;
        private System.Windows.Forms.ToolStripMenuItem mnuReportes;
        private System.Windows.Forms.ToolStripMenuItem mnuCatalogo;
        private System.Windows.Forms.ToolStripMenuItem mnuHerramienta;
        private System.Windows.Forms.ToolStripMenuItem mnuConsultorioAbrirConsulta;
        private System.Windows.Forms.ToolStripMenuItem mnuConsultorioAbrirHistorial;
        private System.Windows.Forms.ToolStripMenuItem mnuConsultorioRecetas;
        private System.Windows.Forms.ToolStripMenuItem mnuCatalogoConsultorios;
        private System.Windows.Forms.ToolStripMenuItem mnuCatalogoConceptos;
        private System.Windows.Forms.ToolStripMenuItem mnuCatalogoMedicos;
        private System.Windows.Forms.ToolStripMenuItem mnuCatalogoServiciosMedicos;
        private System.Windows.Forms.ToolStripMenuItem mnuHerramientaBorrarExpediente;
        private System.Windows.Forms.ToolStripMenuItem mnuHerramientaMenus;
        private System.Windows.Forms.ToolStripMenuItem mnuAyuda;
        private System.Windows.Forms.ToolStripMenuItem mnuAyudaManualDeUsuario;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel NombreEmpresa;
        private System.Windows.Forms.ToolStripStatusLabel NombreUsuario;
        private System.Windows.Forms.ToolStripMenuItem mnuHerramientaConfigurarReceta;
        private System.Windows.Forms.ToolStripMenuItem mnuArchivoAgregarEmp;

    }
}
