namespace ZenviTec
{
    partial class FrmSeleccionConsultorio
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
            this.lstConsultorios = new System.Windows.Forms.ListBox();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();

            this.SuspendLayout();
            // 
            // lstConsultorios
            // 
            this.lstConsultorios.Location = new System.Drawing.Point(12, 12);
            this.lstConsultorios.Name = "lstConsultorios";
            this.lstConsultorios.Size = new System.Drawing.Size(396, 230);
            this.lstConsultorios.TabIndex = 0;
            this.lstConsultorios.DoubleClick += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(198, 252);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(100, 30);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(308, 252);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmSeleccionConsultorio
            // 
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.lstConsultorios);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmSeleccionConsultorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELECCIÓN DE CONSULTORIO";
            this.Load += new System.EventHandler(this.FrmSeleccionConsultorio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSeleccionConsultorio_KeyDown);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstConsultorios;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnSalir;
    }
}
