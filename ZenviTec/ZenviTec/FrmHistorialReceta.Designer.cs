namespace ZenviTec
{
    partial class FrmHistorialReceta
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
            this.dgvRecetas = new System.Windows.Forms.DataGridView();
            this.btnReimprimir = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecetas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRecetas
            // 
            this.dgvRecetas.Location = new System.Drawing.Point(12, 12);
            this.dgvRecetas.Name = "dgvRecetas";
            this.dgvRecetas.Size = new System.Drawing.Size(736, 350);
            this.dgvRecetas.TabIndex = 0;
            this.dgvRecetas.AllowUserToAddRows = false;
            this.dgvRecetas.ReadOnly = true;
            this.dgvRecetas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // btnReimprimir
            // 
            this.btnReimprimir.Location = new System.Drawing.Point(538, 372);
            this.btnReimprimir.Name = "btnReimprimir";
            this.btnReimprimir.Size = new System.Drawing.Size(100, 30);
            this.btnReimprimir.TabIndex = 1;
            this.btnReimprimir.Text = "Reimprimir";
            this.btnReimprimir.Click += new System.EventHandler(this.btnReimprimir_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(648, 372);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmHistorialReceta
            // 
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.dgvRecetas);
            this.Controls.Add(this.btnReimprimir);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmHistorialReceta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECETAS";
            this.Load += new System.EventHandler(this.FrmHistorialReceta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmHistorialReceta_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecetas)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvRecetas;
        private System.Windows.Forms.Button btnReimprimir;
        private System.Windows.Forms.Button btnSalir;
    }
}
