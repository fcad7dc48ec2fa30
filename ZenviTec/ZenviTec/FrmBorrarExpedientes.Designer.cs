namespace ZenviTec
{
    partial class FrmBorrarExpedientes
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
            this.lblExpedientes = new System.Windows.Forms.Label();
            this.dgvExpedientes = new System.Windows.Forms.DataGridView();
            this.btnAgregar = new System.Windows.Forms.Button();
            this.lblBorrar = new System.Windows.Forms.Label();
            this.dgvBorrar = new System.Windows.Forms.DataGridView();
            this.ckbRecetas = new System.Windows.Forms.CheckBox();
            this.btnBorrar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExpedientes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBorrar)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExpedientes
            // 
            this.lblExpedientes.Location = new System.Drawing.Point(12, 10);
            this.lblExpedientes.Name = "lblExpedientes";
            this.lblExpedientes.AutoSize = true;
            this.lblExpedientes.TabIndex = 0;
            this.lblExpedientes.Text = "Expedientes:";
            // 
            // dgvExpedientes
            // 
            this.dgvExpedientes.Location = new System.Drawing.Point(12, 30);
            this.dgvExpedientes.Name = "dgvExpedientes";
            this.dgvExpedientes.Size = new System.Drawing.Size(736, 200);
            this.dgvExpedientes.TabIndex = 1;
            this.dgvExpedientes.AllowUserToAddRows = false;
            this.dgvExpedientes.ReadOnly = true;
            this.dgvExpedientes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnAgregar
            // 
            this.btnAgregar.Location = new System.Drawing.Point(12, 238);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new System.Drawing.Size(160, 30);
            this.btnAgregar.TabIndex = 2;
            this.btnAgregar.Text = "Agregar al borrado";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // lblBorrar
            // 
            this.lblBorrar.Location = new System.Drawing.Point(12, 278);
            this.lblBorrar.Name = "lblBorrar";
            this.lblBorrar.AutoSize = true;
            this.lblBorrar.TabIndex = 3;
            this.lblBorrar.Text = "Expedientes a borrar:";
            // 
            // dgvBorrar
            // 
            this.dgvBorrar.Location = new System.Drawing.Point(12, 298);
            this.dgvBorrar.Name = "dgvBorrar";
            this.dgvBorrar.Size = new System.Drawing.Size(736, 160);
            this.dgvBorrar.TabIndex = 4;
            this.dgvBorrar.AllowUserToAddRows = true;
            this.dgvBorrar.ReadOnly = true;
            // 
            // ckbRecetas
            // 
            this.ckbRecetas.Location = new System.Drawing.Point(12, 472);
            this.ckbRecetas.Name = "ckbRecetas";
            this.ckbRecetas.AutoSize = true;
            this.ckbRecetas.TabIndex = 5;
            this.ckbRecetas.Text = "Borrar también sus recetas";
            // 
            // btnBorrar
            // 
            this.btnBorrar.Location = new System.Drawing.Point(538, 466);
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Size = new System.Drawing.Size(100, 30);
            this.btnBorrar.TabIndex = 6;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(648, 466);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 7;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmBorrarExpedientes
            // 
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.lblExpedientes);
            this.Controls.Add(this.dgvExpedientes);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.lblBorrar);
            this.Controls.Add(this.dgvBorrar);
            this.Controls.Add(this.ckbRecetas);
            this.Controls.Add(this.btnBorrar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmBorrarExpedientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BORRAR EXPEDIENTES";
            this.Load += new System.EventHandler(this.FrmBorrarExpedientes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBorrarExpedientes_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExpedientes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBorrar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblExpedientes;
        private System.Windows.Forms.DataGridView dgvExpedientes;
        private System.Windows.Forms.Button btnAgregar;
        private System.Windows.Forms.Label lblBorrar;
        private System.Windows.Forms.DataGridView dgvBorrar;
        private System.Windows.Forms.CheckBox ckbRecetas;
        private System.Windows.Forms.Button btnBorrar;
        private System.Windows.Forms.Button btnSalir;
    }
}
