namespace ZenviTec
{
    partial class FrmConfiguracion
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ckbEncabezado = new System.Windows.Forms.CheckBox();
            this.ckbPieDePagina = new System.Windows.Forms.CheckBox();
            this.ckbDireccion = new System.Windows.Forms.CheckBox();
            this.ckbTelefono = new System.Windows.Forms.CheckBox();
            this.ckbFecha = new System.Windows.Forms.CheckBox();
            this.ckbNombreMedico = new System.Windows.Forms.CheckBox();
            this.ckbCedula = new System.Windows.Forms.CheckBox();
            this.ckbFolio = new System.Windows.Forms.CheckBox();
            this.ckbNombrePaciente = new System.Windows.Forms.CheckBox();
            this.ckbGrupo = new System.Windows.Forms.CheckBox();
            this.ckbLineaSuperior = new System.Windows.Forms.CheckBox();
            this.ckbespecialidad = new System.Windows.Forms.CheckBox();
            this.ckbinstitucion = new System.Windows.Forms.CheckBox();
            this.ckblogoFacultad = new System.Windows.Forms.CheckBox();
            this.ckbFirmaMedico = new System.Windows.Forms.CheckBox();
            this.ckbLineaInferior = new System.Windows.Forms.CheckBox();
            this.ckblogo = new System.Windows.Forms.CheckBox();
            this.ckbcomentarios = new System.Windows.Forms.CheckBox();
            this.ckbsignosVitales = new System.Windows.Forms.CheckBox();
            this.ckbcodigoProductos = new System.Windows.Forms.CheckBox();
            this.ckbprecioReceta = new System.Windows.Forms.CheckBox();
            this.ckbing_act = new System.Windows.Forms.CheckBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();

            this.SuspendLayout();
            // 
            // ckbEncabezado
            // 
            this.ckbEncabezado.Location = new System.Drawing.Point(12, 12);
            this.ckbEncabezado.Name = "ckbEncabezado";
            this.ckbEncabezado.AutoSize = true;
            this.ckbEncabezado.TabIndex = 0;
            this.ckbEncabezado.Text = "Encabezado";
            // 
            // ckbPieDePagina
            // 
            this.ckbPieDePagina.Location = new System.Drawing.Point(232, 12);
            this.ckbPieDePagina.Name = "ckbPieDePagina";
            this.ckbPieDePagina.AutoSize = true;
            this.ckbPieDePagina.TabIndex = 1;
            this.ckbPieDePagina.Text = "Pie de página";
            // 
            // ckbDireccion
            // 
            this.ckbDireccion.Location = new System.Drawing.Point(12, 38);
            this.ckbDireccion.Name = "ckbDireccion";
            this.ckbDireccion.AutoSize = true;
            this.ckbDireccion.TabIndex = 2;
            this.ckbDireccion.Text = "Dirección";
            // 
            // ckbTelefono
            // 
            this.ckbTelefono.Location = new System.Drawing.Point(232, 38);
            this.ckbTelefono.Name = "ckbTelefono";
            this.ckbTelefono.AutoSize = true;
            this.ckbTelefono.TabIndex = 3;
            this.ckbTelefono.Text = "Teléfono";
            // 
            // ckbFecha
            // 
            this.ckbFecha.Location = new System.Drawing.Point(12, 64);
            this.ckbFecha.Name = "ckbFecha";
            this.ckbFecha.AutoSize = true;
            this.ckbFecha.TabIndex = 4;
            this.ckbFecha.Text = "Fecha";
            // 
            // ckbNombreMedico
            // 
            this.ckbNombreMedico.Location = new System.Drawing.Point(232, 64);
            this.ckbNombreMedico.Name = "ckbNombreMedico";
            this.ckbNombreMedico.AutoSize = true;
            this.ckbNombreMedico.TabIndex = 5;
            this.ckbNombreMedico.Text = "Nombre del médico";
            // 
            // ckbCedula
            // 
            this.ckbCedula.Location = new System.Drawing.Point(12, 90);
            this.ckbCedula.Name = "ckbCedula";
            this.ckbCedula.AutoSize = true;
            this.ckbCedula.TabIndex = 6;
            this.ckbCedula.Text = "Cédula";
            // 
            // ckbFolio
            // 
            this.ckbFolio.Location = new System.Drawing.Point(232, 90);
            this.ckbFolio.Name = "ckbFolio";
            this.ckbFolio.AutoSize = true;
            this.ckbFolio.TabIndex = 7;
            this.ckbFolio.Text = "Folio";
            // 
            // ckbNombrePaciente
            // 
            this.ckbNombrePaciente.Location = new System.Drawing.Point(12, 116);
            this.ckbNombrePaciente.Name = "ckbNombrePaciente";
            this.ckbNombrePaciente.AutoSize = true;
            this.ckbNombrePaciente.TabIndex = 8;
            this.ckbNombrePaciente.Text = "Nombre del paciente";
            // 
            // ckbGrupo
            // 
            this.ckbGrupo.Location = new System.Drawing.Point(232, 116);
            this.ckbGrupo.Name = "ckbGrupo";
            this.ckbGrupo.AutoSize = true;
            this.ckbGrupo.TabIndex = 9;
            this.ckbGrupo.Text = "Grupo";
            // 
            // ckbLineaSuperior
            // 
            this.ckbLineaSuperior.Location = new System.Drawing.Point(12, 142);
            this.ckbLineaSuperior.Name = "ckbLineaSuperior";
            this.ckbLineaSuperior.AutoSize = true;
            this.ckbLineaSuperior.TabIndex = 10;
            this.ckbLineaSuperior.Text = "Línea superior";
            // 
            // ckbespecialidad
            // 
            this.ckbespecialidad.Location = new System.Drawing.Point(232, 142);
            this.ckbespecialidad.Name = "ckbespecialidad";
            this.ckbespecialidad.AutoSize = true;
            this.ckbespecialidad.TabIndex = 11;
            this.ckbespecialidad.Text = "Especialidad";
            // 
            // ckbinstitucion
            // 
            this.ckbinstitucion.Location = new System.Drawing.Point(12, 168);
            this.ckbinstitucion.Name = "ckbinstitucion";
            this.ckbinstitucion.AutoSize = true;
            this.ckbinstitucion.TabIndex = 12;
            this.ckbinstitucion.Text = "Institución";
            // 
            // ckblogoFacultad
            // 
            this.ckblogoFacultad.Location = new System.Drawing.Point(232, 168);
            this.ckblogoFacultad.Name = "ckblogoFacultad";
            this.ckblogoFacultad.AutoSize = true;
            this.ckblogoFacultad.TabIndex = 13;
            this.ckblogoFacultad.Text = "Logo de facultad";
            // 
            // ckbFirmaMedico
            // 
            this.ckbFirmaMedico.Location = new System.Drawing.Point(12, 194);
            this.ckbFirmaMedico.Name = "ckbFirmaMedico";
            this.ckbFirmaMedico.AutoSize = true;
            this.ckbFirmaMedico.TabIndex = 14;
            this.ckbFirmaMedico.Text = "Firma del médico";
            // 
            // ckbLineaInferior
            // 
            this.ckbLineaInferior.Location = new System.Drawing.Point(232, 194);
            this.ckbLineaInferior.Name = "ckbLineaInferior";
            this.ckbLineaInferior.AutoSize = true;
            this.ckbLineaInferior.TabIndex = 15;
            this.ckbLineaInferior.Text = "Línea inferior";
            // 
            // ckblogo
            // 
            this.ckblogo.Location = new System.Drawing.Point(12, 220);
            this.ckblogo.Name = "ckblogo";
            this.ckblogo.AutoSize = true;
            this.ckblogo.TabIndex = 16;
            this.ckblogo.Text = "Logotipo";
            // 
            // ckbcomentarios
            // 
            this.ckbcomentarios.Location = new System.Drawing.Point(232, 220);
            this.ckbcomentarios.Name = "ckbcomentarios";
            this.ckbcomentarios.AutoSize = true;
            this.ckbcomentarios.TabIndex = 17;
            this.ckbcomentarios.Text = "Comentarios";
            // 
            // ckbsignosVitales
            // 
            this.ckbsignosVitales.Location = new System.Drawing.Point(12, 246);
            this.ckbsignosVitales.Name = "ckbsignosVitales";
            this.ckbsignosVitales.AutoSize = true;
            this.ckbsignosVitales.TabIndex = 18;
            this.ckbsignosVitales.Text = "Signos vitales";
            // 
            // ckbcodigoProductos
            // 
            this.ckbcodigoProductos.Location = new System.Drawing.Point(232, 246);
            this.ckbcodigoProductos.Name = "ckbcodigoProductos";
            this.ckbcodigoProductos.AutoSize = true;
            this.ckbcodigoProductos.TabIndex = 19;
            this.ckbcodigoProductos.Text = "Código de productos";
            // 
            // ckbprecioReceta
            // 
            this.ckbprecioReceta.Location = new System.Drawing.Point(12, 272);
            this.ckbprecioReceta.Name = "ckbprecioReceta";
            this.ckbprecioReceta.AutoSize = true;
            this.ckbprecioReceta.TabIndex = 20;
            this.ckbprecioReceta.Text = "Precio en receta";
            // 
            // ckbing_act
            // 
            this.ckbing_act.Location = new System.Drawing.Point(232, 272);
            this.ckbing_act.Name = "ckbing_act";
            this.ckbing_act.AutoSize = true;
            this.ckbing_act.TabIndex = 21;
            this.ckbing_act.Text = "Ingrediente activo";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(12, 308);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.TabIndex = 22;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(122, 308);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 23;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmConfiguracion
            // 
            this.ClientSize = new System.Drawing.Size(460, 353);
            this.Controls.Add(this.ckbEncabezado);
            this.Controls.Add(this.ckbPieDePagina);
            this.Controls.Add(this.ckbDireccion);
            this.Controls.Add(this.ckbTelefono);
            this.Controls.Add(this.ckbFecha);
            this.Controls.Add(this.ckbNombreMedico);
            this.Controls.Add(this.ckbCedula);
            this.Controls.Add(this.ckbFolio);
            this.Controls.Add(this.ckbNombrePaciente);
            this.Controls.Add(this.ckbGrupo);
            this.Controls.Add(this.ckbLineaSuperior);
            this.Controls.Add(this.ckbespecialidad);
            this.Controls.Add(this.ckbinstitucion);
            this.Controls.Add(this.ckblogoFacultad);
            this.Controls.Add(this.ckbFirmaMedico);
            this.Controls.Add(this.ckbLineaInferior);
            this.Controls.Add(this.ckblogo);
            this.Controls.Add(this.ckbcomentarios);
            this.Controls.Add(this.ckbsignosVitales);
            this.Controls.Add(this.ckbcodigoProductos);
            this.Controls.Add(this.ckbprecioReceta);
            this.Controls.Add(this.ckbing_act);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmConfiguracion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONFIGURAR RECETA";
            this.Load += new System.EventHandler(this.FrmConfiguracion_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConfiguracion_KeyDown);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox ckbEncabezado;
        private System.Windows.Forms.CheckBox ckbPieDePagina;
        private System.Windows.Forms.CheckBox ckbDireccion;
        private System.Windows.Forms.CheckBox ckbTelefono;
        private System.Windows.Forms.CheckBox ckbFecha;
        private System.Windows.Forms.CheckBox ckbNombreMedico;
        private System.Windows.Forms.CheckBox ckbCedula;
        private System.Windows.Forms.CheckBox ckbFolio;
        private System.Windows.Forms.CheckBox ckbNombrePaciente;
        private System.Windows.Forms.CheckBox ckbGrupo;
        private System.Windows.Forms.CheckBox ckbLineaSuperior;
        private System.Windows.Forms.CheckBox ckbespecialidad;
        private System.Windows.Forms.CheckBox ckbinstitucion;
        private System.Windows.Forms.CheckBox ckblogoFacultad;
        private System.Windows.Forms.CheckBox ckbFirmaMedico;
        private System.Windows.Forms.CheckBox ckbLineaInferior;
        private System.Windows.Forms.CheckBox ckblogo;
        private System.Windows.Forms.CheckBox ckbcomentarios;
        private System.Windows.Forms.CheckBox ckbsignosVitales;
        private System.Windows.Forms.CheckBox ckbcodigoProductos;
        private System.Windows.Forms.CheckBox ckbprecioReceta;
        private System.Windows.Forms.CheckBox ckbing_act;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSalir;
    }
}
