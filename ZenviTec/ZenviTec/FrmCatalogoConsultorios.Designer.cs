namespace ZenviTec
{
    partial class FrmCatalogoConsultorios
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
            this.lbltxtDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lbltxtPrefijo = new System.Windows.Forms.Label();
            this.txtPrefijo = new System.Windows.Forms.TextBox();
            this.lbltxtFolioConsultorio = new System.Windows.Forms.Label();
            this.txtFolioConsultorio = new System.Windows.Forms.TextBox();
            this.lbltxtFolioRecibos = new System.Windows.Forms.Label();
            this.txtFolioRecibos = new System.Windows.Forms.TextBox();
            this.ckbUso = new System.Windows.Forms.CheckBox();
            this.ckbPedido = new System.Windows.Forms.CheckBox();
            this.lbltxtSerie = new System.Windows.Forms.Label();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.lbltxtSerialActivacion = new System.Windows.Forms.Label();
            this.txtSerialActivacion = new System.Windows.Forms.TextBox();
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
            this.lbltxtDescripcion.Text = "Descripción:";
            this.txtDescripcion.Location = new System.Drawing.Point(572, 12);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new System.Drawing.Size(260, 20);
            this.txtDescripcion.TabIndex = 1;
            this.lbltxtDireccion.AutoSize = true;
            this.lbltxtDireccion.Location = new System.Drawing.Point(12, 43);
            this.lbltxtDireccion.Name = "lbltxtDireccion";
            this.lbltxtDireccion.Text = "Dirección:";
            this.txtDireccion.Location = new System.Drawing.Point(152, 40);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(260, 20);
            this.txtDireccion.TabIndex = 2;
            this.lbltxtPrefijo.AutoSize = true;
            this.lbltxtPrefijo.Location = new System.Drawing.Point(432, 43);
            this.lbltxtPrefijo.Name = "lbltxtPrefijo";
            this.lbltxtPrefijo.Text = "Prefijo de folio:";
            this.txtPrefijo.Location = new System.Drawing.Point(572, 40);
            this.txtPrefijo.Name = "txtPrefijo";
            this.txtPrefijo.Size = new System.Drawing.Size(260, 20);
            this.txtPrefijo.TabIndex = 3;
            this.lbltxtFolioConsultorio.AutoSize = true;
            this.lbltxtFolioConsultorio.Location = new System.Drawing.Point(12, 71);
            this.lbltxtFolioConsultorio.Name = "lbltxtFolioConsultorio";
            this.lbltxtFolioConsultorio.Text = "Folio de consultorio:";
            this.txtFolioConsultorio.Location = new System.Drawing.Point(152, 68);
            this.txtFolioConsultorio.Name = "txtFolioConsultorio";
            this.txtFolioConsultorio.Size = new System.Drawing.Size(260, 20);
            this.txtFolioConsultorio.TabIndex = 4;
            this.lbltxtFolioRecibos.AutoSize = true;
            this.lbltxtFolioRecibos.Location = new System.Drawing.Point(432, 71);
            this.lbltxtFolioRecibos.Name = "lbltxtFolioRecibos";
            this.lbltxtFolioRecibos.Text = "Folio de recibos:";
            this.txtFolioRecibos.Location = new System.Drawing.Point(572, 68);
            this.txtFolioRecibos.Name = "txtFolioRecibos";
            this.txtFolioRecibos.Size = new System.Drawing.Size(260, 20);
            this.txtFolioRecibos.TabIndex = 5;
            this.ckbUso.AutoSize = true;
            this.ckbUso.Location = new System.Drawing.Point(152, 96);
            this.ckbUso.Name = "ckbUso";
            this.ckbUso.TabIndex = 6;
            this.ckbUso.Text = "En uso";
            this.ckbPedido.AutoSize = true;
            this.ckbPedido.Location = new System.Drawing.Point(572, 96);
            this.ckbPedido.Name = "ckbPedido";
            this.ckbPedido.TabIndex = 7;
            this.ckbPedido.Text = "Pedido";
            this.lbltxtSerie.AutoSize = true;
            this.lbltxtSerie.Location = new System.Drawing.Point(12, 127);
            this.lbltxtSerie.Name = "lbltxtSerie";
            this.lbltxtSerie.Text = "Serie:";
            this.txtSerie.Location = new System.Drawing.Point(152, 124);
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.Size = new System.Drawing.Size(260, 20);
            this.txtSerie.TabIndex = 8;
            this.lbltxtSerialActivacion.AutoSize = true;
            this.lbltxtSerialActivacion.Location = new System.Drawing.Point(432, 127);
            this.lbltxtSerialActivacion.Name = "lbltxtSerialActivacion";
            this.lbltxtSerialActivacion.Text = "Serial de activación:";
            this.txtSerialActivacion.Location = new System.Drawing.Point(572, 124);
            this.txtSerialActivacion.Name = "txtSerialActivacion";
            this.txtSerialActivacion.Size = new System.Drawing.Size(260, 20);
            this.txtSerialActivacion.TabIndex = 9;
            this.btnNuevo.Location = new System.Drawing.Point(12, 160);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(100, 30);
            this.btnNuevo.TabIndex = 10;
            this.btnNuevo.Text = "Nuevo (F2)";
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            this.btnGuardar.Location = new System.Drawing.Point(122, 160);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.TabIndex = 11;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.btnEliminar.Location = new System.Drawing.Point(232, 160);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new System.Drawing.Size(100, 30);
            this.btnEliminar.TabIndex = 12;
            this.btnEliminar.Text = "Eliminar";
            this.btnEliminar.Click += new System.EventHandler(this.btnEliminar_Click);
            this.btnSalir.Location = new System.Drawing.Point(342, 160);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 13;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.dgvCatalogo.AllowUserToAddRows = false;
            this.dgvCatalogo.AllowUserToDeleteRows = false;
            this.dgvCatalogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCatalogo.Location = new System.Drawing.Point(12, 200);
            this.dgvCatalogo.Name = "dgvCatalogo";
            this.dgvCatalogo.ReadOnly = true;
            this.dgvCatalogo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCatalogo.Size = new System.Drawing.Size(836, 260);
            this.dgvCatalogo.TabIndex = 14;
            this.dgvCatalogo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCatalogo_CellClick);
            // 
            // FrmCatalogoConsultorios
            // 
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.lbltxtId);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lbltxtDescripcion);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lbltxtDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lbltxtPrefijo);
            this.Controls.Add(this.txtPrefijo);
            this.Controls.Add(this.lbltxtFolioConsultorio);
            this.Controls.Add(this.txtFolioConsultorio);
            this.Controls.Add(this.lbltxtFolioRecibos);
            this.Controls.Add(this.txtFolioRecibos);
            this.Controls.Add(this.ckbUso);
            this.Controls.Add(this.ckbPedido);
            this.Controls.Add(this.lbltxtSerie);
            this.Controls.Add(this.txtSerie);
            this.Controls.Add(this.lbltxtSerialActivacion);
            this.Controls.Add(this.txtSerialActivacion);
            this.Controls.Add(this.btnNuevo);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.dgvCatalogo);
            this.KeyPreview = true;
            this.Name = "FrmCatalogoConsultorios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE CONSULTORIOS";
            this.Load += new System.EventHandler(this.FrmCatalogoConsultorios_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCatalogoConsultorios_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCatalogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbltxtId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lbltxtDescripcion;
        private System.Windows.Forms.TextBox txtDescripcion;
        private System.Windows.Forms.Label lbltxtDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lbltxtPrefijo;
        private System.Windows.Forms.TextBox txtPrefijo;
        private System.Windows.Forms.Label lbltxtFolioConsultorio;
        private System.Windows.Forms.TextBox txtFolioConsultorio;
        private System.Windows.Forms.Label lbltxtFolioRecibos;
        private System.Windows.Forms.TextBox txtFolioRecibos;
        private System.Windows.Forms.CheckBox ckbUso;
        private System.Windows.Forms.CheckBox ckbPedido;
        private System.Windows.Forms.Label lbltxtSerie;
        private System.Windows.Forms.TextBox txtSerie;
        private System.Windows.Forms.Label lbltxtSerialActivacion;
        private System.Windows.Forms.TextBox txtSerialActivacion;
        private System.Windows.Forms.Button btnNuevo;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnEliminar;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.DataGridView dgvCatalogo;
    }
}
