namespace ZenviTec
{
    partial class FrmRegistroConsulta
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
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.lstPacientes = new System.Windows.Forms.ListBox();
            this.lblServicio = new System.Windows.Forms.Label();
            this.cmbServicio = new System.Windows.Forms.ComboBox();
            this.lblMedico = new System.Windows.Forms.Label();
            this.btnAceptar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();

            this.SuspendLayout();
            // 
            // lblBuscar
            // 
            this.lblBuscar.Location = new System.Drawing.Point(12, 15);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.TabIndex = 0;
            this.lblBuscar.Text = "Paciente:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Location = new System.Drawing.Point(100, 12);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(408, 20);
            this.txtBuscar.TabIndex = 1;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // lstPacientes
            // 
            this.lstPacientes.Location = new System.Drawing.Point(12, 40);
            this.lstPacientes.Name = "lstPacientes";
            this.lstPacientes.Size = new System.Drawing.Size(496, 300);
            this.lstPacientes.TabIndex = 2;
            this.lstPacientes.DoubleClick += new System.EventHandler(this.btnAceptar_Click);
            // 
            // lblServicio
            // 
            this.lblServicio.Location = new System.Drawing.Point(12, 353);
            this.lblServicio.Name = "lblServicio";
            this.lblServicio.AutoSize = true;
            this.lblServicio.TabIndex = 3;
            this.lblServicio.Text = "Servicio:";
            // 
            // cmbServicio
            // 
            this.cmbServicio.Location = new System.Drawing.Point(100, 350);
            this.cmbServicio.Name = "cmbServicio";
            this.cmbServicio.Size = new System.Drawing.Size(408, 21);
            this.cmbServicio.TabIndex = 4;
            this.cmbServicio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblMedico
            // 
            this.lblMedico.Location = new System.Drawing.Point(12, 380);
            this.lblMedico.Name = "lblMedico";
            this.lblMedico.AutoSize = true;
            this.lblMedico.TabIndex = 5;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(298, 410);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(100, 30);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "Consulta";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(408, 410);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 7;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmRegistroConsulta
            // 
            this.ClientSize = new System.Drawing.Size(520, 460);
            this.Controls.Add(this.lblBuscar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lstPacientes);
            this.Controls.Add(this.lblServicio);
            this.Controls.Add(this.cmbServicio);
            this.Controls.Add(this.lblMedico);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmRegistroConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REGISTRO DE CONSULTA";
            this.Load += new System.EventHandler(this.FrmRegistroConsulta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRegistroConsulta_KeyDown);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBuscar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.ListBox lstPacientes;
        private System.Windows.Forms.Label lblServicio;
        private System.Windows.Forms.ComboBox cmbServicio;
        private System.Windows.Forms.Label lblMedico;
        private System.Windows.Forms.Button btnAceptar;
        private System.Windows.Forms.Button btnSalir;
    }
}
