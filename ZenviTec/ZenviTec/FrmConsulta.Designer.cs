namespace ZenviTec
{
    partial class FrmConsulta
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
            this.lblPaciente = new System.Windows.Forms.Label();
            this.lblEdadTexto = new System.Windows.Forms.Label();
            this.lblEdad = new System.Windows.Forms.Label();
            this.grbAntecedentes = new System.Windows.Forms.GroupBox();
            this.grbConceptos = new System.Windows.Forms.GroupBox();
            this.lblSintomas = new System.Windows.Forms.Label();
            this.rtbSintomas = new System.Windows.Forms.RichTextBox();
            this.lblDiagnostico = new System.Windows.Forms.Label();
            this.rtbDiagnostico = new System.Windows.Forms.RichTextBox();
            this.lblNotas = new System.Windows.Forms.Label();
            this.rtbNotas = new System.Windows.Forms.RichTextBox();
            this.lblMedicina = new System.Windows.Forms.Label();
            this.txtMedicina = new System.Windows.Forms.TextBox();
            this.lstMedicinas = new System.Windows.Forms.ListBox();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.dgvReceta = new System.Windows.Forms.DataGridView();
            this.lblNoManejados = new System.Windows.Forms.Label();
            this.txtNoManejados = new System.Windows.Forms.TextBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceta)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPaciente
            // 
            this.lblPaciente.Location = new System.Drawing.Point(12, 12);
            this.lblPaciente.Name = "lblPaciente";
            this.lblPaciente.AutoSize = true;
            this.lblPaciente.TabIndex = 0;
            // 
            // lblEdadTexto
            // 
            this.lblEdadTexto.Location = new System.Drawing.Point(600, 12);
            this.lblEdadTexto.Name = "lblEdadTexto";
            this.lblEdadTexto.AutoSize = true;
            this.lblEdadTexto.TabIndex = 1;
            this.lblEdadTexto.Text = "Edad:";
            // 
            // lblEdad
            // 
            this.lblEdad.Location = new System.Drawing.Point(650, 12);
            this.lblEdad.Name = "lblEdad";
            this.lblEdad.AutoSize = true;
            this.lblEdad.TabIndex = 2;
            // 
            // grbAntecedentes
            // 
            this.grbAntecedentes.Location = new System.Drawing.Point(12, 40);
            this.grbAntecedentes.Name = "grbAntecedentes";
            this.grbAntecedentes.Size = new System.Drawing.Size(480, 130);
            this.grbAntecedentes.TabIndex = 3;
            this.grbAntecedentes.Text = "Antecedentes";
            // 
            // grbConceptos
            // 
            this.grbConceptos.Location = new System.Drawing.Point(508, 40);
            this.grbConceptos.Name = "grbConceptos";
            this.grbConceptos.Size = new System.Drawing.Size(480, 130);
            this.grbConceptos.TabIndex = 4;
            this.grbConceptos.Text = "Signos de la consulta";
            // 
            // lblSintomas
            // 
            this.lblSintomas.Location = new System.Drawing.Point(12, 178);
            this.lblSintomas.Name = "lblSintomas";
            this.lblSintomas.AutoSize = true;
            this.lblSintomas.TabIndex = 5;
            this.lblSintomas.Text = "Síntomas:";
            // 
            // rtbSintomas
            // 
            this.rtbSintomas.Location = new System.Drawing.Point(12, 196);
            this.rtbSintomas.Name = "rtbSintomas";
            this.rtbSintomas.Size = new System.Drawing.Size(310, 70);
            this.rtbSintomas.TabIndex = 6;
            // 
            // lblDiagnostico
            // 
            this.lblDiagnostico.Location = new System.Drawing.Point(340, 178);
            this.lblDiagnostico.Name = "lblDiagnostico";
            this.lblDiagnostico.AutoSize = true;
            this.lblDiagnostico.TabIndex = 7;
            this.lblDiagnostico.Text = "Diagnóstico:";
            // 
            // rtbDiagnostico
            // 
            this.rtbDiagnostico.Location = new System.Drawing.Point(340, 196);
            this.rtbDiagnostico.Name = "rtbDiagnostico";
            this.rtbDiagnostico.Size = new System.Drawing.Size(310, 70);
            this.rtbDiagnostico.TabIndex = 8;
            // 
            // lblNotas
            // 
            this.lblNotas.Location = new System.Drawing.Point(668, 178);
            this.lblNotas.Name = "lblNotas";
            this.lblNotas.AutoSize = true;
            this.lblNotas.TabIndex = 9;
            this.lblNotas.Text = "Notas:";
            // 
            // rtbNotas
            // 
            this.rtbNotas.Location = new System.Drawing.Point(668, 196);
            this.rtbNotas.Name = "rtbNotas";
            this.rtbNotas.Size = new System.Drawing.Size(320, 70);
            this.rtbNotas.TabIndex = 10;
            // 
            // lblMedicina
            // 
            this.lblMedicina.Location = new System.Drawing.Point(12, 278);
            this.lblMedicina.Name = "lblMedicina";
            this.lblMedicina.AutoSize = true;
            this.lblMedicina.TabIndex = 11;
            this.lblMedicina.Text = "Medicina:";
            // 
            // txtMedicina
            // 
            this.txtMedicina.Location = new System.Drawing.Point(90, 275);
            this.txtMedicina.Name = "txtMedicina";
            this.txtMedicina.Size = new System.Drawing.Size(300, 20);
            this.txtMedicina.TabIndex = 12;
            this.txtMedicina.TextChanged += new System.EventHandler(this.txtMedicina_TextChanged);
            // 
            // lstMedicinas
            // 
            this.lstMedicinas.Location = new System.Drawing.Point(12, 300);
            this.lstMedicinas.Name = "lstMedicinas";
            this.lstMedicinas.Size = new System.Drawing.Size(378, 160);
            this.lstMedicinas.TabIndex = 13;
            this.lstMedicinas.DoubleClick += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(12, 466);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(180, 30);
            this.btnAgregar.TabIndex = 14;
            this.btnAgregar.Text = "Agregar a la receta";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // dgvReceta
            // 
            this.dgvReceta.Location = new System.Drawing.Point(400, 275);
            this.dgvReceta.Name = "dgvReceta";
            this.dgvReceta.Size = new System.Drawing.Size(588, 221);
            this.dgvReceta.TabIndex = 15;
            this.dgvReceta.AllowUserToAddRows = false;
            // 
            // lblNoManejados
            // 
            this.lblNoManejados.Location = new System.Drawing.Point(12, 506);
            this.lblNoManejados.Name = "lblNoManejados";
            this.lblNoManejados.AutoSize = true;
            this.lblNoManejados.TabIndex = 16;
            this.lblNoManejados.Text = "Medicamentos no manejados (uno por renglón):";
            // 
            // txtNoManejados
            // 
            this.txtNoManejados.Location = new System.Drawing.Point(12, 524);
            this.txtNoManejados.Name = "txtNoManejados";
            this.txtNoManejados.Size = new System.Drawing.Size(976, 90);
            this.txtNoManejados.TabIndex = 17;
            this.txtNoManejados.Multiline = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(778, 630);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.TabIndex = 18;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(888, 630);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 19;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmConsulta
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.lblPaciente);
            this.Controls.Add(this.lblEdadTexto);
            this.Controls.Add(this.lblEdad);
            this.Controls.Add(this.grbAntecedentes);
            this.Controls.Add(this.grbConceptos);
            this.Controls.Add(this.lblSintomas);
            this.Controls.Add(this.rtbSintomas);
            this.Controls.Add(this.lblDiagnostico);
            this.Controls.Add(this.rtbDiagnostico);
            this.Controls.Add(this.lblNotas);
            this.Controls.Add(this.rtbNotas);
            this.Controls.Add(this.lblMedicina);
            this.Controls.Add(this.txtMedicina);
            this.Controls.Add(this.lstMedicinas);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgvReceta);
            this.Controls.Add(this.lblNoManejados);
            this.Controls.Add(this.txtNoManejados);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CONSULTA";
            this.Load += new System.EventHandler(this.FrmConsulta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConsulta_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPaciente;
        private System.Windows.Forms.Label lblEdadTexto;
        private System.Windows.Forms.Label lblEdad;
        private System.Windows.Forms.GroupBox grbAntecedentes;
        private System.Windows.Forms.GroupBox grbConceptos;
        private System.Windows.Forms.Label lblSintomas;
        private System.Windows.Forms.RichTextBox rtbSintomas;
        private System.Windows.Forms.Label lblDiagnostico;
        private System.Windows.Forms.RichTextBox rtbDiagnostico;
        private System.Windows.Forms.Label lblNotas;
        private System.Windows.Forms.RichTextBox rtbNotas;
        private System.Windows.Forms.Label lblMedicina;
        private System.Windows.Forms.TextBox txtMedicina;
        private System.Windows.Forms.ListBox lstMedicinas;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.DataGridView dgvReceta;
        private System.Windows.Forms.Label lblNoManejados;
        private System.Windows.Forms.TextBox txtNoManejados;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSalir;
    }
}
