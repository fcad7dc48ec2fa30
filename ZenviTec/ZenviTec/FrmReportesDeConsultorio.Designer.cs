namespace ZenviTec
{
    partial class FrmReportesDeConsultorio
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportesDeConsultorio));
            this.radRelacionDeConsultasMedicas = new System.Windows.Forms.RadioButton();
            this.radIngresosPorConsultas = new System.Windows.Forms.RadioButton();
            this.radRelacionDeRecetas = new System.Windows.Forms.RadioButton();
            this.radExpedientes = new System.Windows.Forms.RadioButton();
            this.radMedicamentosNoManejados = new System.Windows.Forms.RadioButton();
            this.chkConHistorial = new System.Windows.Forms.CheckBox();
            this.gpbConsultas = new System.Windows.Forms.GroupBox();
            this.btnMedicamento = new System.Windows.Forms.Button();
            this.txtMedicamento = new System.Windows.Forms.TextBox();
            this.lblMedicamento = new System.Windows.Forms.Label();
            this.btnTipoDeServicio = new System.Windows.Forms.Button();
            this.txtTipoDeServicio = new System.Windows.Forms.TextBox();
            this.lblTipoDeServicio = new System.Windows.Forms.Label();
            this.btnPaciente = new System.Windows.Forms.Button();
            this.txtPaciente = new System.Windows.Forms.TextBox();
            this.lblPaciente = new System.Windows.Forms.Label();
            this.btnMédico = new System.Windows.Forms.Button();
            this.txtMedico = new System.Windows.Forms.TextBox();
            this.lblMédico = new System.Windows.Forms.Label();
            this.gpbFechas = new System.Windows.Forms.GroupBox();
            this.dtpUltimaConsulta = new System.Windows.Forms.DateTimePicker();
            this.lblUltimaConsulta = new System.Windows.Forms.Label();
            this.dtpFin = new System.Windows.Forms.DateTimePicker();
            this.lblAl = new System.Windows.Forms.Label();
            this.dtpInicio = new System.Windows.Forms.DateTimePicker();
            this.lblDel = new System.Windows.Forms.Label();
            this.gpbEdades = new System.Windows.Forms.GroupBox();
            this.lblAños = new System.Windows.Forms.Label();
            this.txtA = new System.Windows.Forms.TextBox();
            this.lblA = new System.Windows.Forms.Label();
            this.txtDe = new System.Windows.Forms.TextBox();
            this.lblDe = new System.Windows.Forms.Label();
            this.gpbTipo = new System.Windows.Forms.GroupBox();
            this.radResumido = new System.Windows.Forms.RadioButton();
            this.radDetallado = new System.Windows.Forms.RadioButton();
            this.gpbOrdenamiento = new System.Windows.Forms.GroupBox();
            this.radFechaUltimaConsulta = new System.Windows.Forms.RadioButton();
            this.radFechaDeNa = new System.Windows.Forms.RadioButton();
            this.radFechaExpediente = new System.Windows.Forms.RadioButton();
            this.radCodigoDelPaciente = new System.Windows.Forms.RadioButton();
            this.radNombreDelPaciente = new System.Windows.Forms.RadioButton();
            this.gpbReportes = new System.Windows.Forms.GroupBox();
            this.trvConsultorios = new System.Windows.Forms.TreeView();
            this.lblConsultorios = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEmpresa = new System.Windows.Forms.ComboBox();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnAyuda = new System.Windows.Forms.Button();
            this.btnLimpiar = new System.Windows.Forms.Button();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.gpbConsultas.SuspendLayout();
            this.gpbFechas.SuspendLayout();
            this.gpbEdades.SuspendLayout();
            this.gpbTipo.SuspendLayout();
            this.gpbOrdenamiento.SuspendLayout();
            this.gpbReportes.SuspendLayout();
            this.SuspendLayout();
            // 
            // radRelacionDeConsultasMedicas
            // 
            this.radRelacionDeConsultasMedicas.AutoSize = true;
            this.radRelacionDeConsultasMedicas.BackColor = System.Drawing.Color.Transparent;
            this.radRelacionDeConsultasMedicas.Location = new System.Drawing.Point(19, 30);
            this.radRelacionDeConsultasMedicas.Name = "radRelacionDeConsultasMedicas";
            this.radRelacionDeConsultasMedicas.Size = new System.Drawing.Size(227, 23);
            this.radRelacionDeConsultasMedicas.TabIndex = 0;
            this.radRelacionDeConsultasMedicas.TabStop = true;
            this.radRelacionDeConsultasMedicas.Tag = "0";
            this.radRelacionDeConsultasMedicas.Text = "Relación de consultas médicas";
            this.radRelacionDeConsultasMedicas.UseVisualStyleBackColor = false;
            this.radRelacionDeConsultasMedicas.CheckedChanged += new System.EventHandler(this.radRelacionDeConsultasMedicas_CheckedChanged);
            // 
            // radIngresosPorConsultas
            // 
            this.radIngresosPorConsultas.AutoSize = true;
            this.radIngresosPorConsultas.BackColor = System.Drawing.Color.Transparent;
            this.radIngresosPorConsultas.Location = new System.Drawing.Point(19, 72);
            this.radIngresosPorConsultas.Name = "radIngresosPorConsultas";
            this.radIngresosPorConsultas.Size = new System.Drawing.Size(173, 23);
            this.radIngresosPorConsultas.TabIndex = 1;
            this.radIngresosPorConsultas.TabStop = true;
            this.radIngresosPorConsultas.Tag = "1";
            this.radIngresosPorConsultas.Text = "Ingresos por consultas";
            this.radIngresosPorConsultas.UseVisualStyleBackColor = false;
            this.radIngresosPorConsultas.CheckedChanged += new System.EventHandler(this.radIngresosPorConsultas_CheckedChanged);
            // 
            // radRelacionDeRecetas
            // 
            this.radRelacionDeRecetas.AutoSize = true;
            this.radRelacionDeRecetas.BackColor = System.Drawing.Color.Transparent;
            this.radRelacionDeRecetas.Location = new System.Drawing.Point(19, 114);
            this.radRelacionDeRecetas.Name = "radRelacionDeRecetas";
            this.radRelacionDeRecetas.Size = new System.Drawing.Size(155, 23);
            this.radRelacionDeRecetas.TabIndex = 2;
            this.radRelacionDeRecetas.TabStop = true;
            this.radRelacionDeRecetas.Tag = "2";
            this.radRelacionDeRecetas.Text = "Relación de recetas";
            this.radRelacionDeRecetas.UseVisualStyleBackColor = false;
            this.radRelacionDeRecetas.CheckedChanged += new System.EventHandler(this.radRelacionDeRecetas_CheckedChanged);
            // 
            // radExpedientes
            // 
            this.radExpedientes.AutoSize = true;
            this.radExpedientes.BackColor = System.Drawing.Color.Transparent;
            this.radExpedientes.Location = new System.Drawing.Point(19, 156);
            this.radExpedientes.Name = "radExpedientes";
            this.radExpedientes.Size = new System.Drawing.Size(106, 23);
            this.radExpedientes.TabIndex = 3;
            this.radExpedientes.TabStop = true;
            this.radExpedientes.Tag = "3";
            this.radExpedientes.Text = "Expedientes";
            this.radExpedientes.UseVisualStyleBackColor = false;
            this.radExpedientes.CheckedChanged += new System.EventHandler(this.radExpedientes_CheckedChanged);
            // 
            // radMedicamentosNoManejados
            // 
            this.radMedicamentosNoManejados.AutoSize = true;
            this.radMedicamentosNoManejados.BackColor = System.Drawing.Color.Transparent;
            this.radMedicamentosNoManejados.Location = new System.Drawing.Point(19, 198);
            this.radMedicamentosNoManejados.Name = "radMedicamentosNoManejados";
            this.radMedicamentosNoManejados.Size = new System.Drawing.Size(218, 23);
            this.radMedicamentosNoManejados.TabIndex = 5;
            this.radMedicamentosNoManejados.TabStop = true;
            this.radMedicamentosNoManejados.Tag = "4";
            this.radMedicamentosNoManejados.Text = "Medicamentos no manejados";
            this.radMedicamentosNoManejados.UseVisualStyleBackColor = false;
            this.radMedicamentosNoManejados.CheckedChanged += new System.EventHandler(this.radMedicamentosNoManejados_CheckedChanged);
            // 
            // chkConHistorial
            // 
            this.chkConHistorial.AutoSize = true;
            this.chkConHistorial.BackColor = System.Drawing.Color.Transparent;
            this.chkConHistorial.Location = new System.Drawing.Point(147, 156);
            this.chkConHistorial.Name = "chkConHistorial";
            this.chkConHistorial.Size = new System.Drawing.Size(112, 23);
            this.chkConHistorial.TabIndex = 4;
            this.chkConHistorial.Text = "Con Historial";
            this.chkConHistorial.UseVisualStyleBackColor = false;
            // 
            // gpbConsultas
            // 
            this.gpbConsultas.BackColor = System.Drawing.Color.Transparent;
            this.gpbConsultas.Controls.Add(this.btnMedicamento);
            this.gpbConsultas.Controls.Add(this.txtMedicamento);
            this.gpbConsultas.Controls.Add(this.lblMedicamento);
            this.gpbConsultas.Controls.Add(this.btnTipoDeServicio);
            this.gpbConsultas.Controls.Add(this.txtTipoDeServicio);
            this.gpbConsultas.Controls.Add(this.lblTipoDeServicio);
            this.gpbConsultas.Controls.Add(this.btnPaciente);
            this.gpbConsultas.Controls.Add(this.txtPaciente);
            this.gpbConsultas.Controls.Add(this.lblPaciente);
            this.gpbConsultas.Controls.Add(this.btnMédico);
            this.gpbConsultas.Controls.Add(this.txtMedico);
            this.gpbConsultas.Controls.Add(this.lblMédico);
            this.gpbConsultas.Location = new System.Drawing.Point(321, 12);
            this.gpbConsultas.Name = "gpbConsultas";
            this.gpbConsultas.Size = new System.Drawing.Size(469, 250);
            this.gpbConsultas.TabIndex = 1;
            this.gpbConsultas.TabStop = false;
            // 
            // btnMedicamento
            // 
            this.btnMedicamento.BackColor = System.Drawing.Color.AliceBlue;
            this.btnMedicamento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMedicamento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnMedicamento.Image = ((System.Drawing.Image)(resources.GetObject("btnMedicamento.Image")));
            this.btnMedicamento.Location = new System.Drawing.Point(370, 193);
            this.btnMedicamento.Name = "btnMedicamento";
            this.btnMedicamento.Size = new System.Drawing.Size(53, 41);
            this.btnMedicamento.TabIndex = 11;
            this.btnMedicamento.UseVisualStyleBackColor = false;
            this.btnMedicamento.Click += new System.EventHandler(this.btnMedicamento_Click);
            this.btnMedicamento.MouseHover += new System.EventHandler(this.btnMedicamento_MouseHover);
            // 
            // txtMedicamento
            // 
            this.txtMedicamento.Location = new System.Drawing.Point(159, 201);
            this.txtMedicamento.MaxLength = 60;
            this.txtMedicamento.Name = "txtMedicamento";
            this.txtMedicamento.Size = new System.Drawing.Size(205, 27);
            this.txtMedicamento.TabIndex = 10;
            // 
            // lblMedicamento
            // 
            this.lblMedicamento.AutoSize = true;
            this.lblMedicamento.BackColor = System.Drawing.Color.Transparent;
            this.lblMedicamento.Location = new System.Drawing.Point(46, 204);
            this.lblMedicamento.Name = "lblMedicamento";
            this.lblMedicamento.Size = new System.Drawing.Size(98, 19);
            this.lblMedicamento.TabIndex = 9;
            this.lblMedicamento.Text = "Medicamento";
            // 
            // btnTipoDeServicio
            // 
            this.btnTipoDeServicio.BackColor = System.Drawing.Color.AliceBlue;
            this.btnTipoDeServicio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTipoDeServicio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnTipoDeServicio.Image = ((System.Drawing.Image)(resources.GetObject("btnTipoDeServicio.Image")));
            this.btnTipoDeServicio.Location = new System.Drawing.Point(370, 138);
            this.btnTipoDeServicio.Name = "btnTipoDeServicio";
            this.btnTipoDeServicio.Size = new System.Drawing.Size(53, 41);
            this.btnTipoDeServicio.TabIndex = 8;
            this.btnTipoDeServicio.UseVisualStyleBackColor = false;
            this.btnTipoDeServicio.Click += new System.EventHandler(this.btnTipoDeServicio_Click);
            this.btnTipoDeServicio.MouseHover += new System.EventHandler(this.btnTipoDeServicio_MouseHover);
            // 
            // txtTipoDeServicio
            // 
            this.txtTipoDeServicio.Location = new System.Drawing.Point(159, 146);
            this.txtTipoDeServicio.MaxLength = 20;
            this.txtTipoDeServicio.Name = "txtTipoDeServicio";
            this.txtTipoDeServicio.Size = new System.Drawing.Size(205, 27);
            this.txtTipoDeServicio.TabIndex = 7;
            // 
            // lblTipoDeServicio
            // 
            this.lblTipoDeServicio.AutoSize = true;
            this.lblTipoDeServicio.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoDeServicio.Location = new System.Drawing.Point(33, 149);
            this.lblTipoDeServicio.Name = "lblTipoDeServicio";
            this.lblTipoDeServicio.Size = new System.Drawing.Size(111, 19);
            this.lblTipoDeServicio.TabIndex = 6;
            this.lblTipoDeServicio.Text = "Tipo de Servicio";
            // 
            // btnPaciente
            // 
            this.btnPaciente.BackColor = System.Drawing.Color.AliceBlue;
            this.btnPaciente.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPaciente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnPaciente.Image = global::ZenviTec.Properties.Resources.Buscar32x32;
            this.btnPaciente.Location = new System.Drawing.Point(370, 82);
            this.btnPaciente.Name = "btnPaciente";
            this.btnPaciente.Size = new System.Drawing.Size(53, 41);
            this.btnPaciente.TabIndex = 5;
            this.btnPaciente.UseVisualStyleBackColor = false;
            this.btnPaciente.Click += new System.EventHandler(this.btnPaciente_Click);
            this.btnPaciente.MouseHover += new System.EventHandler(this.btnPaciente_MouseHover);
            // 
            // txtPaciente
            // 
            this.txtPaciente.Location = new System.Drawing.Point(159, 90);
            this.txtPaciente.MaxLength = 70;
            this.txtPaciente.Name = "txtPaciente";
            this.txtPaciente.Size = new System.Drawing.Size(205, 27);
            this.txtPaciente.TabIndex = 4;
            // 
            // lblPaciente
            // 
            this.lblPaciente.AutoSize = true;
            this.lblPaciente.BackColor = System.Drawing.Color.Transparent;
            this.lblPaciente.Location = new System.Drawing.Point(68, 90);
            this.lblPaciente.Name = "lblPaciente";
            this.lblPaciente.Size = new System.Drawing.Size(65, 19);
            this.lblPaciente.TabIndex = 3;
            this.lblPaciente.Text = "Paciente";
            // 
            // btnMédico
            // 
            this.btnMédico.BackColor = System.Drawing.Color.AliceBlue;
            this.btnMédico.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMédico.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnMédico.Image = global::ZenviTec.Properties.Resources.Buscar32x32;
            this.btnMédico.Location = new System.Drawing.Point(370, 26);
            this.btnMédico.Name = "btnMédico";
            this.btnMédico.Size = new System.Drawing.Size(53, 41);
            this.btnMédico.TabIndex = 2;
            this.btnMédico.UseVisualStyleBackColor = false;
            this.btnMédico.Click += new System.EventHandler(this.btnMédico_Click);
            this.btnMédico.MouseHover += new System.EventHandler(this.btnMédico_MouseHover);
            // 
            // txtMedico
            // 
            this.txtMedico.Location = new System.Drawing.Point(159, 33);
            this.txtMedico.MaxLength = 50;
            this.txtMedico.Name = "txtMedico";
            this.txtMedico.Size = new System.Drawing.Size(205, 27);
            this.txtMedico.TabIndex = 1;
            // 
            // lblMédico
            // 
            this.lblMédico.AutoSize = true;
            this.lblMédico.BackColor = System.Drawing.Color.Transparent;
            this.lblMédico.Location = new System.Drawing.Point(75, 36);
            this.lblMédico.Name = "lblMédico";
            this.lblMédico.Size = new System.Drawing.Size(57, 19);
            this.lblMédico.TabIndex = 0;
            this.lblMédico.Text = "Médico";
            // 
            // gpbFechas
            // 
            this.gpbFechas.BackColor = System.Drawing.Color.Transparent;
            this.gpbFechas.Controls.Add(this.dtpUltimaConsulta);
            this.gpbFechas.Controls.Add(this.lblUltimaConsulta);
            this.gpbFechas.Controls.Add(this.dtpFin);
            this.gpbFechas.Controls.Add(this.lblAl);
            this.gpbFechas.Controls.Add(this.dtpInicio);
            this.gpbFechas.Controls.Add(this.lblDel);
            this.gpbFechas.Location = new System.Drawing.Point(38, 276);
            this.gpbFechas.Name = "gpbFechas";
            this.gpbFechas.Size = new System.Drawing.Size(384, 115);
            this.gpbFechas.TabIndex = 2;
            this.gpbFechas.TabStop = false;
            this.gpbFechas.Text = "Fechas";
            // 
            // dtpUltimaConsulta
            // 
            this.dtpUltimaConsulta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUltimaConsulta.Location = new System.Drawing.Point(213, 67);
            this.dtpUltimaConsulta.Name = "dtpUltimaConsulta";
            this.dtpUltimaConsulta.Size = new System.Drawing.Size(121, 27);
            this.dtpUltimaConsulta.TabIndex = 5;
            this.dtpUltimaConsulta.ValueChanged += new System.EventHandler(this.dtpUltimaConsulta_ValueChanged);
            // 
            // lblUltimaConsulta
            // 
            this.lblUltimaConsulta.AutoSize = true;
            this.lblUltimaConsulta.BackColor = System.Drawing.Color.Transparent;
            this.lblUltimaConsulta.Location = new System.Drawing.Point(90, 71);
            this.lblUltimaConsulta.Name = "lblUltimaConsulta";
            this.lblUltimaConsulta.Size = new System.Drawing.Size(111, 19);
            this.lblUltimaConsulta.TabIndex = 4;
            this.lblUltimaConsulta.Text = "última consulta";
            // 
            // dtpFin
            // 
            this.dtpFin.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFin.Location = new System.Drawing.Point(213, 23);
            this.dtpFin.Name = "dtpFin";
            this.dtpFin.Size = new System.Drawing.Size(121, 27);
            this.dtpFin.TabIndex = 3;
            this.dtpFin.ValueChanged += new System.EventHandler(this.dtpFin_ValueChanged);
            // 
            // lblAl
            // 
            this.lblAl.AutoSize = true;
            this.lblAl.BackColor = System.Drawing.Color.Transparent;
            this.lblAl.Location = new System.Drawing.Point(185, 23);
            this.lblAl.Name = "lblAl";
            this.lblAl.Size = new System.Drawing.Size(22, 19);
            this.lblAl.TabIndex = 2;
            this.lblAl.Text = "Al";
            // 
            // dtpInicio
            // 
            this.dtpInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInicio.Location = new System.Drawing.Point(56, 23);
            this.dtpInicio.Name = "dtpInicio";
            this.dtpInicio.Size = new System.Drawing.Size(124, 27);
            this.dtpInicio.TabIndex = 1;
            this.dtpInicio.ValueChanged += new System.EventHandler(this.dtpInicio_ValueChanged);
            // 
            // lblDel
            // 
            this.lblDel.AutoSize = true;
            this.lblDel.BackColor = System.Drawing.Color.Transparent;
            this.lblDel.Location = new System.Drawing.Point(18, 23);
            this.lblDel.Name = "lblDel";
            this.lblDel.Size = new System.Drawing.Size(31, 19);
            this.lblDel.TabIndex = 0;
            this.lblDel.Text = "Del";
            // 
            // gpbEdades
            // 
            this.gpbEdades.BackColor = System.Drawing.Color.Transparent;
            this.gpbEdades.Controls.Add(this.lblAños);
            this.gpbEdades.Controls.Add(this.txtA);
            this.gpbEdades.Controls.Add(this.lblA);
            this.gpbEdades.Controls.Add(this.txtDe);
            this.gpbEdades.Controls.Add(this.lblDe);
            this.gpbEdades.Location = new System.Drawing.Point(38, 391);
            this.gpbEdades.Name = "gpbEdades";
            this.gpbEdades.Size = new System.Drawing.Size(384, 60);
            this.gpbEdades.TabIndex = 5;
            this.gpbEdades.TabStop = false;
            this.gpbEdades.Text = "Edades";
            // 
            // lblAños
            // 
            this.lblAños.AutoSize = true;
            this.lblAños.BackColor = System.Drawing.Color.Transparent;
            this.lblAños.Location = new System.Drawing.Point(238, 28);
            this.lblAños.Name = "lblAños";
            this.lblAños.Size = new System.Drawing.Size(40, 19);
            this.lblAños.TabIndex = 4;
            this.lblAños.Text = "años";
            // 
            // txtA
            // 
            this.txtA.Location = new System.Drawing.Point(175, 25);
            this.txtA.MaxLength = 3;
            this.txtA.Name = "txtA";
            this.txtA.Size = new System.Drawing.Size(45, 27);
            this.txtA.TabIndex = 3;
            this.txtA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtA_KeyPress);
            // 
            // lblA
            // 
            this.lblA.AutoSize = true;
            this.lblA.BackColor = System.Drawing.Color.Transparent;
            this.lblA.Location = new System.Drawing.Point(137, 28);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(17, 19);
            this.lblA.TabIndex = 2;
            this.lblA.Text = "a";
            // 
            // txtDe
            // 
            this.txtDe.Location = new System.Drawing.Point(74, 25);
            this.txtDe.MaxLength = 3;
            this.txtDe.Name = "txtDe";
            this.txtDe.Size = new System.Drawing.Size(45, 27);
            this.txtDe.TabIndex = 1;
            this.txtDe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDe_KeyPress);
            // 
            // lblDe
            // 
            this.lblDe.AutoSize = true;
            this.lblDe.BackColor = System.Drawing.Color.Transparent;
            this.lblDe.Location = new System.Drawing.Point(26, 28);
            this.lblDe.Name = "lblDe";
            this.lblDe.Size = new System.Drawing.Size(27, 19);
            this.lblDe.TabIndex = 0;
            this.lblDe.Text = "De";
            // 
            // gpbTipo
            // 
            this.gpbTipo.BackColor = System.Drawing.Color.Transparent;
            this.gpbTipo.Controls.Add(this.radResumido);
            this.gpbTipo.Controls.Add(this.radDetallado);
            this.gpbTipo.Location = new System.Drawing.Point(445, 406);
            this.gpbTipo.Name = "gpbTipo";
            this.gpbTipo.Size = new System.Drawing.Size(345, 45);
            this.gpbTipo.TabIndex = 6;
            this.gpbTipo.TabStop = false;
            this.gpbTipo.Text = "Tipo";
            // 
            // radResumido
            // 
            this.radResumido.AutoSize = true;
            this.radResumido.BackColor = System.Drawing.Color.Transparent;
            this.radResumido.Location = new System.Drawing.Point(211, 15);
            this.radResumido.Name = "radResumido";
            this.radResumido.Size = new System.Drawing.Size(91, 23);
            this.radResumido.TabIndex = 1;
            this.radResumido.TabStop = true;
            this.radResumido.Tag = "1";
            this.radResumido.Text = "Resumido";
            this.radResumido.UseVisualStyleBackColor = false;
            this.radResumido.CheckedChanged += new System.EventHandler(this.radResumido_CheckedChanged);
            // 
            // radDetallado
            // 
            this.radDetallado.AutoSize = true;
            this.radDetallado.BackColor = System.Drawing.Color.Transparent;
            this.radDetallado.Location = new System.Drawing.Point(67, 15);
            this.radDetallado.Name = "radDetallado";
            this.radDetallado.Size = new System.Drawing.Size(90, 23);
            this.radDetallado.TabIndex = 0;
            this.radDetallado.TabStop = true;
            this.radDetallado.Tag = "0";
            this.radDetallado.Text = "Detallado";
            this.radDetallado.UseVisualStyleBackColor = false;
            this.radDetallado.CheckedChanged += new System.EventHandler(this.radDetallado_CheckedChanged);
            // 
            // gpbOrdenamiento
            // 
            this.gpbOrdenamiento.BackColor = System.Drawing.Color.Transparent;
            this.gpbOrdenamiento.Controls.Add(this.radFechaUltimaConsulta);
            this.gpbOrdenamiento.Controls.Add(this.radFechaDeNa);
            this.gpbOrdenamiento.Controls.Add(this.radFechaExpediente);
            this.gpbOrdenamiento.Controls.Add(this.radCodigoDelPaciente);
            this.gpbOrdenamiento.Controls.Add(this.radNombreDelPaciente);
            this.gpbOrdenamiento.Location = new System.Drawing.Point(38, 458);
            this.gpbOrdenamiento.Name = "gpbOrdenamiento";
            this.gpbOrdenamiento.Size = new System.Drawing.Size(752, 92);
            this.gpbOrdenamiento.TabIndex = 7;
            this.gpbOrdenamiento.TabStop = false;
            this.gpbOrdenamiento.Text = "Ordenamiento";
            // 
            // radFechaUltimaConsulta
            // 
            this.radFechaUltimaConsulta.AutoSize = true;
            this.radFechaUltimaConsulta.BackColor = System.Drawing.Color.Transparent;
            this.radFechaUltimaConsulta.Location = new System.Drawing.Point(513, 19);
            this.radFechaUltimaConsulta.Name = "radFechaUltimaConsulta";
            this.radFechaUltimaConsulta.Size = new System.Drawing.Size(189, 23);
            this.radFechaUltimaConsulta.TabIndex = 4;
            this.radFechaUltimaConsulta.TabStop = true;
            this.radFechaUltimaConsulta.Tag = "4";
            this.radFechaUltimaConsulta.Text = "Fecha de última consulta";
            this.radFechaUltimaConsulta.UseVisualStyleBackColor = false;
            this.radFechaUltimaConsulta.CheckedChanged += new System.EventHandler(this.radFechaUltimaConsulta_CheckedChanged);
            // 
            // radFechaDeNa
            // 
            this.radFechaDeNa.AutoSize = true;
            this.radFechaDeNa.BackColor = System.Drawing.Color.Transparent;
            this.radFechaDeNa.Location = new System.Drawing.Point(280, 59);
            this.radFechaDeNa.Name = "radFechaDeNa";
            this.radFechaDeNa.Size = new System.Drawing.Size(163, 23);
            this.radFechaDeNa.TabIndex = 3;
            this.radFechaDeNa.TabStop = true;
            this.radFechaDeNa.Tag = "3";
            this.radFechaDeNa.Text = "Fecha de Nacimiento";
            this.radFechaDeNa.UseVisualStyleBackColor = false;
            this.radFechaDeNa.CheckedChanged += new System.EventHandler(this.radFechaDeNa_CheckedChanged);
            // 
            // radFechaExpediente
            // 
            this.radFechaExpediente.AutoSize = true;
            this.radFechaExpediente.BackColor = System.Drawing.Color.Transparent;
            this.radFechaExpediente.Location = new System.Drawing.Point(280, 20);
            this.radFechaExpediente.Name = "radFechaExpediente";
            this.radFechaExpediente.Size = new System.Drawing.Size(141, 23);
            this.radFechaExpediente.TabIndex = 2;
            this.radFechaExpediente.TabStop = true;
            this.radFechaExpediente.Tag = "2";
            this.radFechaExpediente.Text = "Fecha expediente";
            this.radFechaExpediente.UseVisualStyleBackColor = false;
            this.radFechaExpediente.CheckedChanged += new System.EventHandler(this.radFechaExpediente_CheckedChanged);
            // 
            // radCodigoDelPaciente
            // 
            this.radCodigoDelPaciente.AutoSize = true;
            this.radCodigoDelPaciente.BackColor = System.Drawing.Color.Transparent;
            this.radCodigoDelPaciente.Location = new System.Drawing.Point(27, 59);
            this.radCodigoDelPaciente.Name = "radCodigoDelPaciente";
            this.radCodigoDelPaciente.Size = new System.Drawing.Size(156, 23);
            this.radCodigoDelPaciente.TabIndex = 1;
            this.radCodigoDelPaciente.TabStop = true;
            this.radCodigoDelPaciente.Tag = "1";
            this.radCodigoDelPaciente.Text = "Código del Paciente";
            this.radCodigoDelPaciente.UseVisualStyleBackColor = false;
            this.radCodigoDelPaciente.CheckedChanged += new System.EventHandler(this.radCodigoDelPaciente_CheckedChanged);
            // 
            // radNombreDelPaciente
            // 
            this.radNombreDelPaciente.AutoSize = true;
            this.radNombreDelPaciente.BackColor = System.Drawing.Color.Transparent;
            this.radNombreDelPaciente.Location = new System.Drawing.Point(27, 20);
            this.radNombreDelPaciente.Name = "radNombreDelPaciente";
            this.radNombreDelPaciente.Size = new System.Drawing.Size(162, 23);
            this.radNombreDelPaciente.TabIndex = 0;
            this.radNombreDelPaciente.TabStop = true;
            this.radNombreDelPaciente.Tag = "0";
            this.radNombreDelPaciente.Text = "Nombre del Paciente";
            this.radNombreDelPaciente.UseVisualStyleBackColor = false;
            this.radNombreDelPaciente.CheckedChanged += new System.EventHandler(this.radNombreDelPaciente_CheckedChanged);
            // 
            // gpbReportes
            // 
            this.gpbReportes.BackColor = System.Drawing.Color.Transparent;
            this.gpbReportes.Controls.Add(this.radRelacionDeConsultasMedicas);
            this.gpbReportes.Controls.Add(this.radIngresosPorConsultas);
            this.gpbReportes.Controls.Add(this.radRelacionDeRecetas);
            this.gpbReportes.Controls.Add(this.radExpedientes);
            this.gpbReportes.Controls.Add(this.radMedicamentosNoManejados);
            this.gpbReportes.Controls.Add(this.chkConHistorial);
            this.gpbReportes.Location = new System.Drawing.Point(38, 12);
            this.gpbReportes.Name = "gpbReportes";
            this.gpbReportes.Size = new System.Drawing.Size(277, 250);
            this.gpbReportes.TabIndex = 0;
            this.gpbReportes.TabStop = false;
            // 
            // trvConsultorios
            // 
            this.trvConsultorios.CheckBoxes = true;
            this.trvConsultorios.ItemHeight = 56;
            this.trvConsultorios.Location = new System.Drawing.Point(445, 290);
            this.trvConsultorios.Name = "trvConsultorios";
            this.trvConsultorios.Size = new System.Drawing.Size(345, 112);
            this.trvConsultorios.TabIndex = 4;
            // 
            // lblConsultorios
            // 
            this.lblConsultorios.AutoSize = true;
            this.lblConsultorios.BackColor = System.Drawing.Color.Transparent;
            this.lblConsultorios.Location = new System.Drawing.Point(441, 267);
            this.lblConsultorios.Name = "lblConsultorios";
            this.lblConsultorios.Size = new System.Drawing.Size(90, 19);
            this.lblConsultorios.TabIndex = 3;
            this.lblConsultorios.Text = "Consultorios";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 573);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 12;
            this.label1.Text = "Empresa";
            // 
            // cmbEmpresa
            // 
            this.cmbEmpresa.FormattingEnabled = true;
            this.cmbEmpresa.Location = new System.Drawing.Point(124, 570);
            this.cmbEmpresa.Name = "cmbEmpresa";
            this.cmbEmpresa.Size = new System.Drawing.Size(231, 27);
            this.cmbEmpresa.TabIndex = 13;
            // 
            // btnSalir
            // 
            this.btnSalir.BackColor = System.Drawing.Color.AliceBlue;
            this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnSalir.Image = global::ZenviTec.Properties.Resources.Salir32;
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalir.Location = new System.Drawing.Point(586, 556);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(100, 63);
            this.btnSalir.TabIndex = 10;
            this.btnSalir.Text = "ESC";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSalir.UseVisualStyleBackColor = false;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            this.btnSalir.MouseHover += new System.EventHandler(this.btnSalir_MouseHover);
            // 
            // btnAyuda
            // 
            this.btnAyuda.BackColor = System.Drawing.Color.AliceBlue;
            this.btnAyuda.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAyuda.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnAyuda.Image = global::ZenviTec.Properties.Resources.Ayuda32;
            this.btnAyuda.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAyuda.Location = new System.Drawing.Point(690, 556);
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.Size = new System.Drawing.Size(100, 63);
            this.btnAyuda.TabIndex = 11;
            this.btnAyuda.Text = "F1";
            this.btnAyuda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAyuda.UseVisualStyleBackColor = false;
            this.btnAyuda.Click += new System.EventHandler(this.btnAyuda_Click);
            this.btnAyuda.MouseHover += new System.EventHandler(this.btnAyuda_MouseHover);
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.BackColor = System.Drawing.Color.AliceBlue;
            this.btnLimpiar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLimpiar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnLimpiar.Image = global::ZenviTec.Properties.Resources.Nuevo32;
            this.btnLimpiar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnLimpiar.Location = new System.Drawing.Point(480, 556);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(100, 63);
            this.btnLimpiar.TabIndex = 9;
            this.btnLimpiar.Text = "F2";
            this.btnLimpiar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnLimpiar.UseVisualStyleBackColor = false;
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            this.btnLimpiar.MouseHover += new System.EventHandler(this.btnLimpiar_MouseHover);
            // 
            // btnProcesar
            // 
            this.btnProcesar.BackColor = System.Drawing.Color.AliceBlue;
            this.btnProcesar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcesar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(156)))));
            this.btnProcesar.Image = global::ZenviTec.Properties.Resources.Preview32;
            this.btnProcesar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnProcesar.Location = new System.Drawing.Point(374, 556);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(100, 63);
            this.btnProcesar.TabIndex = 8;
            this.btnProcesar.Text = "Consulta";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnProcesar.UseVisualStyleBackColor = false;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            this.btnProcesar.MouseHover += new System.EventHandler(this.btnProcesar_MouseHover);
            // 
            // FrmReportesDeConsultorio
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(834, 620);
            this.Controls.Add(this.cmbEmpresa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnAyuda);
            this.Controls.Add(this.btnLimpiar);
            this.Controls.Add(this.lblConsultorios);
            this.Controls.Add(this.trvConsultorios);
            this.Controls.Add(this.gpbReportes);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.gpbOrdenamiento);
            this.Controls.Add(this.gpbTipo);
            this.Controls.Add(this.gpbEdades);
            this.Controls.Add(this.gpbFechas);
            this.Controls.Add(this.gpbConsultas);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReportesDeConsultorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REPORTES DE CONSULTORIO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmReportesDeConsultorio_FormClosing);
            this.Load += new System.EventHandler(this.FrmReportesDeConsultorio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmReportesDeConsultorio_KeyDown);
            this.gpbConsultas.ResumeLayout(false);
            this.gpbConsultas.PerformLayout();
            this.gpbFechas.ResumeLayout(false);
            this.gpbFechas.PerformLayout();
            this.gpbEdades.ResumeLayout(false);
            this.gpbEdades.PerformLayout();
            this.gpbTipo.ResumeLayout(false);
            this.gpbTipo.PerformLayout();
            this.gpbOrdenamiento.ResumeLayout(false);
            this.gpbOrdenamiento.PerformLayout();
            this.gpbReportes.ResumeLayout(false);
            this.gpbReportes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radRelacionDeConsultasMedicas;
        private System.Windows.Forms.RadioButton radIngresosPorConsultas;
        private System.Windows.Forms.RadioButton radRelacionDeRecetas;
        private System.Windows.Forms.RadioButton radExpedientes;
        private System.Windows.Forms.RadioButton radMedicamentosNoManejados;
        private System.Windows.Forms.CheckBox chkConHistorial;
        private System.Windows.Forms.GroupBox gpbConsultas;
        private System.Windows.Forms.Label lblPaciente;
        private System.Windows.Forms.Button btnMédico;
        private System.Windows.Forms.TextBox txtMedico;
        private System.Windows.Forms.Label lblMédico;
        private System.Windows.Forms.Button btnMedicamento;
        private System.Windows.Forms.TextBox txtMedicamento;
        private System.Windows.Forms.Label lblMedicamento;
        private System.Windows.Forms.Button btnTipoDeServicio;
        private System.Windows.Forms.TextBox txtTipoDeServicio;
        private System.Windows.Forms.Label lblTipoDeServicio;
        private System.Windows.Forms.Button btnPaciente;
        private System.Windows.Forms.TextBox txtPaciente;
        private System.Windows.Forms.GroupBox gpbFechas;
        private System.Windows.Forms.Label lblDel;
        private System.Windows.Forms.DateTimePicker dtpInicio;
        private System.Windows.Forms.Label lblUltimaConsulta;
        private System.Windows.Forms.DateTimePicker dtpFin;
        private System.Windows.Forms.Label lblAl;
        private System.Windows.Forms.DateTimePicker dtpUltimaConsulta;
        private System.Windows.Forms.GroupBox gpbEdades;
        private System.Windows.Forms.Label lblDe;
        private System.Windows.Forms.TextBox txtDe;
        private System.Windows.Forms.Label lblAños;
        private System.Windows.Forms.TextBox txtA;
        private System.Windows.Forms.Label lblA;
        private System.Windows.Forms.GroupBox gpbTipo;
        private System.Windows.Forms.RadioButton radResumido;
        private System.Windows.Forms.RadioButton radDetallado;
        private System.Windows.Forms.GroupBox gpbOrdenamiento;
        private System.Windows.Forms.RadioButton radFechaUltimaConsulta;
        private System.Windows.Forms.RadioButton radFechaDeNa;
        private System.Windows.Forms.RadioButton radFechaExpediente;
        private System.Windows.Forms.RadioButton radCodigoDelPaciente;
        private System.Windows.Forms.RadioButton radNombreDelPaciente;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.GroupBox gpbReportes;
        private System.Windows.Forms.TreeView trvConsultorios;
        private System.Windows.Forms.Label lblConsultorios;
        private System.Windows.Forms.Button btnLimpiar;
        private System.Windows.Forms.Button btnAyuda;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbEmpresa;
    }
}
