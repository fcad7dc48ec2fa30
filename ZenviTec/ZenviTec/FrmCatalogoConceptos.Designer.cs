namespace ZenviTec
{
    partial class FrmCatalogoConceptos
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
            this.lbltxtId = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lbltxtConcepto = new System.Windows.Forms.Label();
            this.txtConcepto = new System.Windows.Forms.TextBox();
            this.lblcmbTipo = new System.Windows.Forms.Label();
            this.cmbTipo = new System.Windows.Forms.ComboBox();
            this.ckbVigente = new System.Windows.Forms.CheckBox();
            this.ckbImprimir = new System.Windows.Forms.CheckBox();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnEliminar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.dgvCatalogo = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogo)).BeginInit();
            this.SuspendLayout();
            this.lbltxtId.AutoSize = true;
            this.lbltxtId.Location = new System.Drawing.Point(12, 15);
            this.lbltxtId.Name = "lbltxtId";
            this.lbltxtId.Text = "Identificador:";
            this.txtId.Location = new System.Drawing.Point(152, 12);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(260, 20);
            this.txtId.TabIndex = 0;
            this.txtId.ReadOnly = true;
            this.lbltxtConcepto.AutoSize = true;
            this.lbltxtConcepto.Location = new System.Drawing.Point(432, 15);
            this.lbltxtConcepto.Name = "lbltxtConcepto";
            this.lbltxtConcepto.Text = "Concepto:";
            this.txtConcepto.Location = new System.Drawing.Point(572, 12);
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.Size = new System.Drawing.Size(260, 20);
            this.txtConcepto.TabIndex = 1;
            this.lblcmbTipo.AutoSize = true;
            this.lblcmbTipo.Location = new System.Drawing.Point(12, 43);
            this.lblcmbTipo.Name = "lblcmbTipo";
            this.lblcmbTipo.Text = "Tipo:";
            this.cmbTipo.Location = new System.Drawing.Point(152, 40);
            this.cmbTipo.Name = "cmbTipo";
            this.cmbTipo.Size = new System.Drawing.Size(260, 20);
            this.cmbTipo.TabIndex = 2;
            this.cmbTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ckbVigente.AutoSize = true;
            this.ckbVigente.Location = new System.Drawing.Point(572, 40);
            this.ckbVigente.Name = "ckbVigente";
            this.ckbVigente.TabIndex = 3;
            this.ckbVigente.Text = "Vigente";
            this.ckbImprimir.AutoSize = true;
            this.ckbImprimir.Location = new System.Drawing.Point(152, 68);
            this.ckbImprimir.Name = "ckbImprimir";
            this.ckbImprimir.TabIndex = 4;
            this.ckbImprimir.Text = "Imprimir";
            this.btnNuevo.Location = new System.Drawing.Point(12, 104);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(100, 30);
            this.btnNuevo.TabIndex = 5;
            this.btnNuevo.Text = "Nuevo (F2)";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            this.btnGuardar.Location = new System.Drawing.Point(122, 104);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.btnEliminar.Location = new System.Drawing.Point(232, 104);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(100, 30);
            this.btnEliminar.TabIndex = 7;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            this.btnSalir.Location = new System.Drawing.Point(342, 104);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 8;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.dgvCatalogo.AllowUserToAddRows = false;
            this.dgvCatalogo.AllowUserToDeleteRows = false;
            this.dgvCatalogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCatalogo.Location = new System.Drawing.Point(12, 144);
            this.dgvCatalogo.Name = "dgvCatalogo";
            this.dgvCatalogo.ReadOnly = true;
            this.dgvCatalogo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCatalogo.Size = new System.Drawing.Size(836, 260);
            this.dgvCatalogo.TabIndex = 9;
            this.dgvCatalogo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCatalogo_CellClick);
            // 
            // FrmCatalogoConceptos
            // 
            this.ClientSize = new System.Drawing.Size(860, 416);
            this.Controls.Add(this.lbltxtId);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lbltxtConcepto);
            this.Controls.Add(this.txtConcepto);
            this.Controls.Add(this.lblcmbTipo);
            this.Controls.Add(this.cmbTipo);
            this.Controls.Add(this.ckbVigente);
            this.Controls.Add(this.ckbImprimir);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.dgvCatalogo);
            this.KeyPreview = true;
            this.Name = "FrmCatalogoConceptos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE CONCEPTOS";
            this.Load += new System.EventHandler(this.FrmCatalogoConceptos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCatalogoConceptos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbltxtId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lbltxtConcepto;
        private System.Windows.Forms.TextBox txtConcepto;
        private System.Windows.Forms.Label lblcmbTipo;
        private System.Windows.Forms.ComboBox cmbTipo;
        private System.Windows.Forms.CheckBox ckbVigente;
        private System.Windows.Forms.CheckBox ckbImprimir;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.DataGridView dgvCatalogo;
    }
}
