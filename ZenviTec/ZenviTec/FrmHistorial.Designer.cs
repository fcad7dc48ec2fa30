namespace ZenviTec
{
    partial class FrmHistorial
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
            this.lblServicio = new System.Windows.Forms.Label();
            this.lblDoctor = new System.Windows.Forms.Label();
            this.txtDoctor = new System.Windows.Forms.TextBox();
            this.lblSintomas = new System.Windows.Forms.Label();
            this.rtbSintomas = new System.Windows.Forms.RichTextBox();
            this.lblDiagnostico = new System.Windows.Forms.Label();
            this.rtbDiagnostico = new System.Windows.Forms.RichTextBox();
            this.lblNotas = new System.Windows.Forms.Label();
            this.rtbNotas = new System.Windows.Forms.RichTextBox();
            this.grbConceptos = new System.Windows.Forms.GroupBox();
            this.dgvReceta = new System.Windows.Forms.DataGridView();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceta)).BeginInit();
            this.SuspendLayout();
            // 
            // lblServicio
            // 
            this.lblServicio.Location = new System.Drawing.Point(12, 12);
            this.lblServicio.Name = "lblServicio";
            this.lblServicio.AutoSize = true;
            this.lblServicio.TabIndex = 0;
            // 
            // lblDoctor
            // 
            this.lblDoctor.Location = new System.Drawing.Point(12, 40);
            this.lblDoctor.Name = "lblDoctor";
            this.lblDoctor.AutoSize = true;
            this.lblDoctor.TabIndex = 1;
            this.lblDoctor.Text = "Médico:";
            // 
            // txtDoctor
            // 
            this.txtDoctor.Location = new System.Drawing.Point(80, 37);
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.Size = new System.Drawing.Size(420, 20);
            this.txtDoctor.TabIndex = 2;
            this.txtDoctor.ReadOnly = true;
            // 
            // lblSintomas
            // 
            this.lblSintomas.Location = new System.Drawing.Point(12, 70);
            this.lblSintomas.Name = "lblSintomas";
            this.lblSintomas.AutoSize = true;
            this.lblSintomas.TabIndex = 3;
            this.lblSintomas.Text = "Síntomas:";
            // 
            // rtbSintomas
            // 
            this.rtbSintomas.Location = new System.Drawing.Point(12, 88);
            this.rtbSintomas.Name = "rtbSintomas";
            this.rtbSintomas.Size = new System.Drawing.Size(360, 80);
            this.rtbSintomas.TabIndex = 4;
            // 
            // lblDiagnostico
            // 
            this.lblDiagnostico.Location = new System.Drawing.Point(388, 70);
            this.lblDiagnostico.Name = "lblDiagnostico";
            this.lblDiagnostico.AutoSize = true;
            this.lblDiagnostico.TabIndex = 5;
            this.lblDiagnostico.Text = "Diagnóstico:";
            // 
            // rtbDiagnostico
            // 
            this.rtbDiagnostico.Location = new System.Drawing.Point(388, 88);
            this.rtbDiagnostico.Name = "rtbDiagnostico";
            this.rtbDiagnostico.Size = new System.Drawing.Size(360, 80);
            this.rtbDiagnostico.TabIndex = 6;
            // 
            // lblNotas
            // 
            this.lblNotas.Location = new System.Drawing.Point(12, 176);
            this.lblNotas.Name = "lblNotas";
            this.lblNotas.AutoSize = true;
            this.lblNotas.TabIndex = 7;
            this.lblNotas.Text = "Notas:";
            // 
            // rtbNotas
            // 
            this.rtbNotas.Location = new System.Drawing.Point(12, 194);
            this.rtbNotas.Name = "rtbNotas";
            this.rtbNotas.Size = new System.Drawing.Size(736, 60);
            this.rtbNotas.TabIndex = 8;
            // 
            // grbConceptos
            // 
            this.grbConceptos.Location = new System.Drawing.Point(12, 262);
            this.grbConceptos.Name = "grbConceptos";
            this.grbConceptos.Size = new System.Drawing.Size(736, 110);
            this.grbConceptos.TabIndex = 9;
            this.grbConceptos.Text = "Antecedentes y signos";
            // 
            // dgvReceta
            // 
            this.dgvReceta.Location = new System.Drawing.Point(12, 380);
            this.dgvReceta.Name = "dgvReceta";
            this.dgvReceta.Size = new System.Drawing.Size(736, 130);
            this.dgvReceta.TabIndex = 10;
            this.dgvReceta.AllowUserToAddRows = false;
            this.dgvReceta.ReadOnly = true;
            this.dgvReceta.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(648, 518);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 11;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmHistorial
            // 
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.lblServicio);
            this.Controls.Add(this.lblDoctor);
            this.Controls.Add(this.txtDoctor);
            this.Controls.Add(this.lblSintomas);
            this.Controls.Add(this.rtbSintomas);
            this.Controls.Add(this.lblDiagnostico);
            this.Controls.Add(this.rtbDiagnostico);
            this.Controls.Add(this.lblNotas);
            this.Controls.Add(this.rtbNotas);
            this.Controls.Add(this.grbConceptos);
            this.Controls.Add(this.dgvReceta);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmHistorial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HISTORIAL DE LA CONSULTA";
            this.Load += new System.EventHandler(this.FrmHistorial_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHistorial_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblServicio;
        private System.Windows.Forms.Label lblDoctor;
        private System.Windows.Forms.TextBox txtDoctor;
        private System.Windows.Forms.Label lblSintomas;
        private System.Windows.Forms.RichTextBox rtbSintomas;
        private System.Windows.Forms.Label lblDiagnostico;
        private System.Windows.Forms.RichTextBox rtbDiagnostico;
        private System.Windows.Forms.Label lblNotas;
        private System.Windows.Forms.RichTextBox rtbNotas;
        private System.Windows.Forms.GroupBox grbConceptos;
        private System.Windows.Forms.DataGridView dgvReceta;
        private System.Windows.Forms.Button btnSalir;
    }
}
