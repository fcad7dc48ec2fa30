namespace ZenviTec
{
    partial class FrmAltaPaciente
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
            this.lbltxtCodigo = new System.Windows.Forms.Label();
            this.txtCodigo = new System.Windows.Forms.TextBox();
            this.lbltxtNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.lbltxtDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lbltxtColonia = new System.Windows.Forms.Label();
            this.txtColonia = new System.Windows.Forms.TextBox();
            this.lbltxtCodigoPostal = new System.Windows.Forms.Label();
            this.txtCodigoPostal = new System.Windows.Forms.TextBox();
            this.lblcmbCiudad = new System.Windows.Forms.Label();
            this.cmbCiudad = new System.Windows.Forms.ComboBox();
            this.lblcmbEstado = new System.Windows.Forms.Label();
            this.cmbEstado = new System.Windows.Forms.ComboBox();
            this.lblcmbPais = new System.Windows.Forms.Label();
            this.cmbPais = new System.Windows.Forms.ComboBox();
            this.lbltxtTel1 = new System.Windows.Forms.Label();
            this.txtTel1 = new System.Windows.Forms.TextBox();
            this.lbltxtTel2 = new System.Windows.Forms.Label();
            this.txtTel2 = new System.Windows.Forms.TextBox();
            this.lbltxtTel3 = new System.Windows.Forms.Label();
            this.txtTel3 = new System.Windows.Forms.TextBox();
            this.lbltxtRfc = new System.Windows.Forms.Label();
            this.txtRfc = new System.Windows.Forms.TextBox();
            this.lbltxtCurp = new System.Windows.Forms.Label();
            this.txtCurp = new System.Windows.Forms.TextBox();
            this.lbltxtMail = new System.Windows.Forms.Label();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.lbltxtImagen = new System.Windows.Forms.Label();
            this.txtImagen = new System.Windows.Forms.TextBox();
            this.lbltxtNumExt = new System.Windows.Forms.Label();
            this.txtNumExt = new System.Windows.Forms.TextBox();
            this.lbltxtNumInt = new System.Windows.Forms.Label();
            this.txtNumInt = new System.Windows.Forms.TextBox();
            this.lblFecha = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();

            this.SuspendLayout();
            // 
            // lbltxtCodigo
            // 
            this.lbltxtCodigo.Location = new System.Drawing.Point(12, 15);
            this.lbltxtCodigo.Name = "lbltxtCodigo";
            this.lbltxtCodigo.AutoSize = true;
            this.lbltxtCodigo.TabIndex = 0;
            this.lbltxtCodigo.Text = "Código:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new System.Drawing.Point(132, 12);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new System.Drawing.Size(250, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.ReadOnly = true;
            // 
            // lbltxtNombre
            // 
            this.lbltxtNombre.Location = new System.Drawing.Point(412, 15);
            this.lbltxtNombre.Name = "lbltxtNombre";
            this.lbltxtNombre.AutoSize = true;
            this.lbltxtNombre.TabIndex = 2;
            this.lbltxtNombre.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(532, 12);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(250, 20);
            this.txtNombre.TabIndex = 3;
            this.txtNombre.ReadOnly = true;
            // 
            // lbltxtDireccion
            // 
            this.lbltxtDireccion.Location = new System.Drawing.Point(12, 43);
            this.lbltxtDireccion.Name = "lbltxtDireccion";
            this.lbltxtDireccion.AutoSize = true;
            this.lbltxtDireccion.TabIndex = 4;
            this.lbltxtDireccion.Text = "Calle y número:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(132, 40);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(250, 20);
            this.txtDireccion.TabIndex = 5;
            this.txtDireccion.ReadOnly = true;
            // 
            // lbltxtColonia
            // 
            this.lbltxtColonia.Location = new System.Drawing.Point(412, 43);
            this.lbltxtColonia.Name = "lbltxtColonia";
            this.lbltxtColonia.AutoSize = true;
            this.lbltxtColonia.TabIndex = 6;
            this.lbltxtColonia.Text = "Colonia:";
            // 
            // txtColonia
            // 
            this.txtColonia.Location = new System.Drawing.Point(532, 40);
            this.txtColonia.Name = "txtColonia";
            this.txtColonia.Size = new System.Drawing.Size(250, 20);
            this.txtColonia.TabIndex = 7;
            this.txtColonia.ReadOnly = true;
            // 
            // lbltxtCodigoPostal
            // 
            this.lbltxtCodigoPostal.Location = new System.Drawing.Point(12, 71);
            this.lbltxtCodigoPostal.Name = "lbltxtCodigoPostal";
            this.lbltxtCodigoPostal.AutoSize = true;
            this.lbltxtCodigoPostal.TabIndex = 8;
            this.lbltxtCodigoPostal.Text = "Código postal:";
            // 
            // txtCodigoPostal
            // 
            this.txtCodigoPostal.Location = new System.Drawing.Point(132, 68);
            this.txtCodigoPostal.Name = "txtCodigoPostal";
            this.txtCodigoPostal.Size = new System.Drawing.Size(250, 20);
            this.txtCodigoPostal.TabIndex = 9;
            this.txtCodigoPostal.ReadOnly = true;
            // 
            // lblcmbCiudad
            // 
            this.lblcmbCiudad.Location = new System.Drawing.Point(412, 71);
            this.lblcmbCiudad.Name = "lblcmbCiudad";
            this.lblcmbCiudad.AutoSize = true;
            this.lblcmbCiudad.TabIndex = 10;
            this.lblcmbCiudad.Text = "Ciudad:";
            // 
            // cmbCiudad
            // 
            this.cmbCiudad.Location = new System.Drawing.Point(532, 68);
            this.cmbCiudad.Name = "cmbCiudad";
            this.cmbCiudad.Size = new System.Drawing.Size(250, 20);
            this.cmbCiudad.TabIndex = 11;
            this.cmbCiudad.Enabled = false;
            // 
            // lblcmbEstado
            // 
            this.lblcmbEstado.Location = new System.Drawing.Point(12, 99);
            this.lblcmbEstado.Name = "lblcmbEstado";
            this.lblcmbEstado.AutoSize = true;
            this.lblcmbEstado.TabIndex = 12;
            this.lblcmbEstado.Text = "Estado:";
            // 
            // cmbEstado
            // 
            this.cmbEstado.Location = new System.Drawing.Point(132, 96);
            this.cmbEstado.Name = "cmbEstado";
            this.cmbEstado.Size = new System.Drawing.Size(250, 20);
            this.cmbEstado.TabIndex = 13;
            this.cmbEstado.Enabled = false;
            // 
            // lblcmbPais
            // 
            this.lblcmbPais.Location = new System.Drawing.Point(412, 99);
            this.lblcmbPais.Name = "lblcmbPais";
            this.lblcmbPais.AutoSize = true;
            this.lblcmbPais.TabIndex = 14;
            this.lblcmbPais.Text = "País:";
            // 
            // cmbPais
            // 
            this.cmbPais.Location = new System.Drawing.Point(532, 96);
            this.cmbPais.Name = "cmbPais";
            this.cmbPais.Size = new System.Drawing.Size(250, 20);
            this.cmbPais.TabIndex = 15;
            this.cmbPais.Enabled = false;
            // 
            // lbltxtTel1
            // 
            this.lbltxtTel1.Location = new System.Drawing.Point(12, 127);
            this.lbltxtTel1.Name = "lbltxtTel1";
            this.lbltxtTel1.AutoSize = true;
            this.lbltxtTel1.TabIndex = 16;
            this.lbltxtTel1.Text = "Teléfono 1:";
            // 
            // txtTel1
            // 
            this.txtTel1.Location = new System.Drawing.Point(132, 124);
            this.txtTel1.Name = "txtTel1";
            this.txtTel1.Size = new System.Drawing.Size(250, 20);
            this.txtTel1.TabIndex = 17;
            this.txtTel1.ReadOnly = true;
            // 
            // lbltxtTel2
            // 
            this.lbltxtTel2.Location = new System.Drawing.Point(412, 127);
            this.lbltxtTel2.Name = "lbltxtTel2";
            this.lbltxtTel2.AutoSize = true;
            this.lbltxtTel2.TabIndex = 18;
            this.lbltxtTel2.Text = "Teléfono 2:";
            // 
            // txtTel2
            // 
            this.txtTel2.Location = new System.Drawing.Point(532, 124);
            this.txtTel2.Name = "txtTel2";
            this.txtTel2.Size = new System.Drawing.Size(250, 20);
            this.txtTel2.TabIndex = 19;
            this.txtTel2.ReadOnly = true;
            // 
            // lbltxtTel3
            // 
            this.lbltxtTel3.Location = new System.Drawing.Point(12, 155);
            this.lbltxtTel3.Name = "lbltxtTel3";
            this.lbltxtTel3.AutoSize = true;
            this.lbltxtTel3.TabIndex = 20;
            this.lbltxtTel3.Text = "Teléfono 3:";
            // 
            // txtTel3
            // 
            this.txtTel3.Location = new System.Drawing.Point(132, 152);
            this.txtTel3.Name = "txtTel3";
            this.txtTel3.Size = new System.Drawing.Size(250, 20);
            this.txtTel3.TabIndex = 21;
            this.txtTel3.ReadOnly = true;
            // 
            // lbltxtRfc
            // 
            this.lbltxtRfc.Location = new System.Drawing.Point(412, 155);
            this.lbltxtRfc.Name = "lbltxtRfc";
            this.lbltxtRfc.AutoSize = true;
            this.lbltxtRfc.TabIndex = 22;
            this.lbltxtRfc.Text = "RFC:";
            // 
            // txtRfc
            // 
            this.txtRfc.Location = new System.Drawing.Point(532, 152);
            this.txtRfc.Name = "txtRfc";
            this.txtRfc.Size = new System.Drawing.Size(250, 20);
            this.txtRfc.TabIndex = 23;
            this.txtRfc.ReadOnly = true;
            // 
            // lbltxtCurp
            // 
            this.lbltxtCurp.Location = new System.Drawing.Point(12, 183);
            this.lbltxtCurp.Name = "lbltxtCurp";
            this.lbltxtCurp.AutoSize = true;
            this.lbltxtCurp.TabIndex = 24;
            this.lbltxtCurp.Text = "CURP:";
            // 
            // txtCurp
            // 
            this.txtCurp.Location = new System.Drawing.Point(132, 180);
            this.txtCurp.Name = "txtCurp";
            this.txtCurp.Size = new System.Drawing.Size(250, 20);
            this.txtCurp.TabIndex = 25;
            this.txtCurp.ReadOnly = true;
            // 
            // lbltxtMail
            // 
            this.lbltxtMail.Location = new System.Drawing.Point(412, 183);
            this.lbltxtMail.Name = "lbltxtMail";
            this.lbltxtMail.AutoSize = true;
            this.lbltxtMail.TabIndex = 26;
            this.lbltxtMail.Text = "Correo:";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(532, 180);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(250, 20);
            this.txtMail.TabIndex = 27;
            this.txtMail.ReadOnly = true;
            // 
            // lbltxtImagen
            // 
            this.lbltxtImagen.Location = new System.Drawing.Point(12, 211);
            this.lbltxtImagen.Name = "lbltxtImagen";
            this.lbltxtImagen.AutoSize = true;
            this.lbltxtImagen.TabIndex = 28;
            this.lbltxtImagen.Text = "Imagen:";
            // 
            // txtImagen
            // 
            this.txtImagen.Location = new System.Drawing.Point(132, 208);
            this.txtImagen.Name = "txtImagen";
            this.txtImagen.Size = new System.Drawing.Size(250, 20);
            this.txtImagen.TabIndex = 29;
            this.txtImagen.ReadOnly = true;
            // 
            // lbltxtNumExt
            // 
            this.lbltxtNumExt.Location = new System.Drawing.Point(412, 211);
            this.lbltxtNumExt.Name = "lbltxtNumExt";
            this.lbltxtNumExt.AutoSize = true;
            this.lbltxtNumExt.TabIndex = 30;
            this.lbltxtNumExt.Text = "Núm. exterior:";
            // 
            // txtNumExt
            // 
            this.txtNumExt.Location = new System.Drawing.Point(532, 208);
            this.txtNumExt.Name = "txtNumExt";
            this.txtNumExt.Size = new System.Drawing.Size(250, 20);
            this.txtNumExt.TabIndex = 31;
            this.txtNumExt.ReadOnly = true;
            // 
            // lbltxtNumInt
            // 
            this.lbltxtNumInt.Location = new System.Drawing.Point(12, 239);
            this.lbltxtNumInt.Name = "lbltxtNumInt";
            this.lbltxtNumInt.AutoSize = true;
            this.lbltxtNumInt.TabIndex = 32;
            this.lbltxtNumInt.Text = "Núm. interior:";
            // 
            // txtNumInt
            // 
            this.txtNumInt.Location = new System.Drawing.Point(132, 236);
            this.txtNumInt.Name = "txtNumInt";
            this.txtNumInt.Size = new System.Drawing.Size(250, 20);
            this.txtNumInt.TabIndex = 33;
            this.txtNumInt.ReadOnly = true;
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new System.Drawing.Point(12, 267);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.AutoSize = true;
            this.lblFecha.TabIndex = 34;
            this.lblFecha.Text = "Fecha de nacimiento:";
            // 
            // dtpFecha
            // 
            this.dtpFecha.Location = new System.Drawing.Point(132, 264);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(250, 20);
            this.dtpFecha.TabIndex = 35;
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 294);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(770, 90);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.Text = "Antecedentes";
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(572, 394);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(100, 30);
            this.btnGuardar.TabIndex = 37;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(682, 394);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 30);
            this.btnSalir.TabIndex = 38;
            this.btnSalir.Text = "Salir (Esc)";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // FrmAltaPaciente
            // 
            this.ClientSize = new System.Drawing.Size(800, 439);
            this.Controls.Add(this.lbltxtCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lbltxtNombre);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.lbltxtDireccion);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lbltxtColonia);
            this.Controls.Add(this.txtColonia);
            this.Controls.Add(this.lbltxtCodigoPostal);
            this.Controls.Add(this.txtCodigoPostal);
            this.Controls.Add(this.lblcmbCiudad);
            this.Controls.Add(this.cmbCiudad);
            this.Controls.Add(this.lblcmbEstado);
            this.Controls.Add(this.cmbEstado);
            this.Controls.Add(this.lblcmbPais);
            this.Controls.Add(this.cmbPais);
            this.Controls.Add(this.lbltxtTel1);
            this.Controls.Add(this.txtTel1);
            this.Controls.Add(this.lbltxtTel2);
            this.Controls.Add(this.txtTel2);
            this.Controls.Add(this.lbltxtTel3);
            this.Controls.Add(this.txtTel3);
            this.Controls.Add(this.lbltxtRfc);
            this.Controls.Add(this.txtRfc);
            this.Controls.Add(this.lbltxtCurp);
            this.Controls.Add(this.txtCurp);
            this.Controls.Add(this.lbltxtMail);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.lbltxtImagen);
            this.Controls.Add(this.txtImagen);
            this.Controls.Add(this.lbltxtNumExt);
            this.Controls.Add(this.txtNumExt);
            this.Controls.Add(this.lbltxtNumInt);
            this.Controls.Add(this.txtNumInt);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnSalir);
            this.KeyPreview = true;
            this.Name = "FrmAltaPaciente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTA DE PACIENTE";
            this.Load += new System.EventHandler(this.FrmAltaPaciente_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAltaPaciente_KeyDown);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbltxtCodigo;
        private System.Windows.Forms.TextBox txtCodigo;
        private System.Windows.Forms.Label lbltxtNombre;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lbltxtDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lbltxtColonia;
        private System.Windows.Forms.TextBox txtColonia;
        private System.Windows.Forms.Label lbltxtCodigoPostal;
        private System.Windows.Forms.TextBox txtCodigoPostal;
        private System.Windows.Forms.Label lblcmbCiudad;
        private System.Windows.Forms.ComboBox cmbCiudad;
        private System.Windows.Forms.Label lblcmbEstado;
        private System.Windows.Forms.ComboBox cmbEstado;
        private System.Windows.Forms.Label lblcmbPais;
        private System.Windows.Forms.ComboBox cmbPais;
        private System.Windows.Forms.Label lbltxtTel1;
        private System.Windows.Forms.TextBox txtTel1;
        private System.Windows.Forms.Label lbltxtTel2;
        private System.Windows.Forms.TextBox txtTel2;
        private System.Windows.Forms.Label lbltxtTel3;
        private System.Windows.Forms.TextBox txtTel3;
        private System.Windows.Forms.Label lbltxtRfc;
        private System.Windows.Forms.TextBox txtRfc;
        private System.Windows.Forms.Label lbltxtCurp;
        private System.Windows.Forms.TextBox txtCurp;
        private System.Windows.Forms.Label lbltxtMail;
        private System.Windows.Forms.TextBox txtMail;
        private System.Windows.Forms.Label lbltxtImagen;
        private System.Windows.Forms.TextBox txtImagen;
        private System.Windows.Forms.Label lbltxtNumExt;
        private System.Windows.Forms.TextBox txtNumExt;
        private System.Windows.Forms.Label lbltxtNumInt;
        private System.Windows.Forms.TextBox txtNumInt;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSalir;
    }
}
