using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PSInterfacesBasculas {
public partial class frmInicio : System.Windows.Forms.Form {
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInicio));
		this.lblLansaNix = new System.Windows.Forms.Label();
		this.lblConsultorioAnexo = new System.Windows.Forms.Label();
		this.cmbEmpresas = new System.Windows.Forms.ComboBox();
		this.btnCancel = new System.Windows.Forms.Button();
		this.txtContrasena = new System.Windows.Forms.TextBox();
		this.lblContrasena = new System.Windows.Forms.Label();
		this.btnAceptar = new System.Windows.Forms.Button();
		this.txtUsuario = new System.Windows.Forms.TextBox();
		this.lblUsuario = new System.Windows.Forms.Label();
		this.SuspendLayout();
		//
		//lblLansaNix
		//
		this.lblLansaNix.AutoSize = true;
		this.lblLansaNix.BackColor = System.Drawing.Color.Transparent;
		this.lblLansaNix.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblLansaNix.ForeColor = System.Drawing.Color.AliceBlue;
		this.lblLansaNix.Location = new System.Drawing.Point(757, 257);
		this.lblLansaNix.Name = "lblLansaNix";
		this.lblLansaNix.Size = new System.Drawing.Size(174, 19);
		this.lblLansaNix.TabIndex = 7;
		this.lblLansaNix.Text = "www.proveedor.example";
		//
		//lblConsultorioAnexo
		//
		this.lblConsultorioAnexo.AutoSize = true;
		this.lblConsultorioAnexo.BackColor = System.Drawing.Color.Transparent;
		this.lblConsultorioAnexo.Font = new System.Drawing.Font("Calibri", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblConsultorioAnexo.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.lblConsultorioAnexo.Location = new System.Drawing.Point(12, 467);
		this.lblConsultorioAnexo.Name = "lblConsultorioAnexo";
		this.lblConsultorioAnexo.Size = new System.Drawing.Size(460, 39);
		this.lblConsultorioAnexo.TabIndex = 5;
		this.lblConsultorioAnexo.Text = "GENERAR TRAMA PARA BÁSCULA";
		//
		//cmbEmpresas
		//
		this.cmbEmpresas.BackColor = System.Drawing.Color.AliceBlue;
		this.cmbEmpresas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbEmpresas.DropDownWidth = 342;
		this.cmbEmpresas.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.cmbEmpresas.Font = new System.Drawing.Font("Calibri", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.cmbEmpresas.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.cmbEmpresas.FormattingEnabled = true;
		this.cmbEmpresas.Location = new System.Drawing.Point(29, 266);
		this.cmbEmpresas.Name = "cmbEmpresas";
		this.cmbEmpresas.Size = new System.Drawing.Size(497, 37);
		this.cmbEmpresas.TabIndex = 0;
		//
		//btnCancel
		//
		this.btnCancel.BackColor = System.Drawing.Color.AliceBlue;
		this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnCancel.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.btnCancel.Image = PSInterfacesBasculas.Properties.Resources.Salir32;
		this.btnCancel.Location = new System.Drawing.Point(0, 0);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(65, 65);
		this.btnCancel.TabIndex = 4;
		this.btnCancel.UseVisualStyleBackColor = false;
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		//
		//txtContrasena
		//
		this.txtContrasena.BackColor = System.Drawing.Color.AliceBlue;
		this.txtContrasena.Font = new System.Drawing.Font("Calibri", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txtContrasena.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.txtContrasena.Location = new System.Drawing.Point(254, 336);
		this.txtContrasena.Name = "txtContrasena";
		this.txtContrasena.PasswordChar = '*';
		this.txtContrasena.Size = new System.Drawing.Size(183, 40);
		this.txtContrasena.TabIndex = 2;
		this.txtContrasena.Enter += new System.EventHandler(this.txtContrasena_Enter);
		//
		//lblContrasena
		//
		this.lblContrasena.AutoSize = true;
		this.lblContrasena.BackColor = System.Drawing.Color.AliceBlue;
		this.lblContrasena.Font = new System.Drawing.Font("Calibri", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblContrasena.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.lblContrasena.Location = new System.Drawing.Point(258, 340);
		this.lblContrasena.Name = "lblContrasena";
		this.lblContrasena.Size = new System.Drawing.Size(159, 33);
		this.lblContrasena.TabIndex = 12;
		this.lblContrasena.Text = "[Contraseña]";
		this.lblContrasena.Click += new System.EventHandler(this.lblContrasena_Click);
		//
		//btnAceptar
		//
		this.btnAceptar.BackColor = System.Drawing.Color.AliceBlue;
		this.btnAceptar.BackgroundImage = PSInterfacesBasculas.Properties.Resources.Llave32x32;
		this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnAceptar.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnAceptar.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.btnAceptar.Location = new System.Drawing.Point(455, 336);
		this.btnAceptar.Name = "btnAceptar";
		this.btnAceptar.Size = new System.Drawing.Size(65, 65);
		this.btnAceptar.TabIndex = 3;
		this.btnAceptar.UseVisualStyleBackColor = false;
		this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
		//
		//txtUsuario
		//
		this.txtUsuario.BackColor = System.Drawing.Color.AliceBlue;
		this.txtUsuario.Font = new System.Drawing.Font("Calibri", 20f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.txtUsuario.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.txtUsuario.Location = new System.Drawing.Point(29, 336);
		this.txtUsuario.Name = "txtUsuario";
		this.txtUsuario.Size = new System.Drawing.Size(183, 40);
		this.txtUsuario.TabIndex = 1;
		this.txtUsuario.Enter += new System.EventHandler(this.txtUsuario_Enter);
		//
		//lblUsuario
		//
		this.lblUsuario.AutoSize = true;
		this.lblUsuario.BackColor = System.Drawing.Color.AliceBlue;
		this.lblUsuario.Font = new System.Drawing.Font("Calibri", 20f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.lblUsuario.ForeColor = System.Drawing.Color.FromArgb(0, 102, 156);
		this.lblUsuario.Location = new System.Drawing.Point(34, 340);
		this.lblUsuario.Name = "lblUsuario";
		this.lblUsuario.Size = new System.Drawing.Size(121, 33);
		this.lblUsuario.TabIndex = 8;
		this.lblUsuario.Text = "[Usuario]";
		this.lblUsuario.Click += new System.EventHandler(this.lblUsuario_Click);
		//
		//frmInicio
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.White;
		this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
		this.ClientSize = new System.Drawing.Size(957, 539);
		this.Controls.Add(this.lblUsuario);
		this.Controls.Add(this.lblContrasena);
		this.Controls.Add(this.lblLansaNix);
		this.Controls.Add(this.cmbEmpresas);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.txtContrasena);
		this.Controls.Add(this.btnAceptar);
		this.Controls.Add(this.txtUsuario);
		this.Controls.Add(this.lblConsultorioAnexo);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		this.Name = "frmInicio";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Load += new System.EventHandler(this.frmInicio_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInicio_KeyDown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.Label lblLansaNix;
	private System.Windows.Forms.Label lblConsultorioAnexo;
	internal System.Windows.Forms.ComboBox cmbEmpresas;
	internal System.Windows.Forms.Button btnCancel;
	internal System.Windows.Forms.TextBox txtContrasena;
	internal System.Windows.Forms.Label lblContrasena;
	internal System.Windows.Forms.Button btnAceptar;
	internal System.Windows.Forms.TextBox txtUsuario;
	private System.Windows.Forms.Label lblUsuario;
}
}
