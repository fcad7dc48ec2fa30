namespace ZenviTec
{
    partial class FrmCatalogoServiciosMedicos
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
            this.lbltxtDescripcion = new System.Windows.Forms.Label();
            this.txtDescripcion = new System.Windows.Forms.TextBox();
            this.lbltxtPrecio = new System.Windows.Forms.Label();
            this.txtPrecio = new System.Windows.Forms.TextBox();
            this.ckbRegistraConsulta = new System.Windows.Forms.CheckBox();
            this.ckbCobraPV = new System.Windows.Forms.CheckBox();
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
            this.lbltxtDescripcion.AutoSize = true;
            this.lbltxtDescripcion.Location = new System.Drawing.Point(432, 15);
            this.lbltxtDescripcion.Name = "lbltxtDescripcion";
            this.lbltxtDescripcion.Text = "Servicio:";
            this.txtDescripcion.Location = new System.Drawing.Point(572, 12);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(260, 20);
            this.txtDescripcion.TabIndex = 1;
            this.lbltxtPrecio.AutoSize = true;
            this.lbltxtPrecio.Location = new System.Drawing.Point(12, 43);
            this.lbltxtPrecio.Name = "lbltxtPrecio";
            this.lbltxtPrecio.Text = "Precio:";
            this.txtPrecio.Location = new System.Drawing.Point(152, 40);
            this.txtPrecio.Name = "txtPrecio";
            this.txtPrecio.Size = new System.Drawing.Size(260, 20);
            this.txtPrecio.TabIndex = 2;
            this.ckbRegistraConsulta.AutoSize = true;
            this.ckbRegistraConsulta.Location = new System.Drawing.Point(572, 40);
            this.ckbRegistraConsulta.Name = "ckbRegistraConsulta";
            this.ckbRegistraConsulta.TabIndex = 3;
            this.ckbRegistraConsulta.Text = "Registra consulta";
            this.ckbCobraPV.AutoSize = true;
            this.ckbCobraPV.Location = new System.Drawing.Point(152, 68);
            this.ckbCobraPV.Name = "ckbCobraPV";
            this.ckbCobraPV.TabIndex = 4;
            this.ckbCobraPV.Text = "Cobra en punto de venta";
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
            // FrmCatalogoServiciosMedicos
            // 
            this.ClientSize = new System.Drawing.Size(860, 416);
            this.Controls.Add(this.lbltxtId);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lbltxtDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lbltxtPrecio);
            this.Controls.Add(this.txtPrecio);
            this.Controls.Add(this.ckbRegistraConsulta);
            this.Controls.Add(this.ckbCobraPV);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.dgvCatalogo);
            this.KeyPreview = true;
            this.Name = "FrmCatalogoServiciosMedicos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE SERVICIOS MÉDICOS";
            this.Load += new System.EventHandler(this.FrmCatalogoServiciosMedicos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCatalogoServiciosMedicos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbltxtId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lbltxtDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lbltxtPrecio;
        private System.Windows.Forms.TextBox txtPrecio;
        private System.Windows.Forms.CheckBox ckbRegistraConsulta;
        private System.Windows.Forms.CheckBox ckbCobraPV;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.DataGridView dgvCatalogo;
    }
}
