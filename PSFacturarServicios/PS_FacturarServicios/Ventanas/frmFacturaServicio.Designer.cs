namespace PS_FacturarServicios.Ventanas
{
    partial class frmFacturaServicio
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacturaServicio));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFolio = new System.Windows.Forms.Label();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvArticulos = new System.Windows.Forms.DataGridView();
            this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.c5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblImpuesto2 = new System.Windows.Forms.Label();
            this.cmbImpuesto2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblImpuesto = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblIVA = new System.Windows.Forms.Label();
            this.lblISR = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.txtISR = new System.Windows.Forms.TextBox();
            this.txtIVA = new System.Windows.Forms.TextBox();
            this.cmbImpuesto = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtNotas = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCerrarRel = new System.Windows.Forms.Button();
            this.btnDocRelac = new System.Windows.Forms.Button();
            this.btnINE = new System.Windows.Forms.Button();
            this.btnLimpia = new System.Windows.Forms.Button();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnGuarda = new System.Windows.Forms.Button();
            this.btnArticulos = new System.Windows.Forms.Button();
            this.btnClientes = new System.Windows.Forms.Button();
            this.lblinstruccion = new System.Windows.Forms.Label();
            this.ckbINE = new System.Windows.Forms.CheckBox();
            this.gpbRelacionados = new System.Windows.Forms.GroupBox();
            this.lblTipRel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbTipRel = new System.Windows.Forms.ComboBox();
            this.dgvDocRel = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxUuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxTipoRel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArticulos)).BeginInit();
            this.panel2.SuspendLayout();
            this.gpbRelacionados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocRel)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblFolio);
            this.panel1.Controls.Add(this.lblNombre);
            this.panel1.Controls.Add(this.txtCliente);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 66);
            this.panel1.TabIndex = 0;
            // 
            // lblFolio
            // 
            this.lblFolio.BackColor = System.Drawing.Color.White;
            this.lblFolio.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFolio.Location = new System.Drawing.Point(78, 8);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(183, 27);
            this.lblFolio.TabIndex = 0;
            this.lblFolio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNombre
            // 
            this.lblNombre.BackColor = System.Drawing.Color.White;
            this.lblNombre.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblNombre.Location = new System.Drawing.Point(203, 35);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(292, 27);
            this.lblNombre.TabIndex = 3;
            this.lblNombre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(78, 35);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(119, 27);
            this.txtCliente.TabIndex = 2;
            this.txtCliente.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCliente_KeyDown);
            this.txtCliente.Leave += new System.EventHandler(this.txtCliente_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 19);
            this.label2.TabIndex = 3;
            this.label2.Text = "Cliente";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(267, 5);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(103, 27);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Folio";
            // 
            // dgvArticulos
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvArticulos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvArticulos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvArticulos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c1,
            this.c2,
            this.c3,
            this.c4,
            this.c5,
            this.c6,
            this.c7,
            this.c8,
            this.c9});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvArticulos.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvArticulos.Location = new System.Drawing.Point(12, 84);
            this.dgvArticulos.Name = "dgvArticulos";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvArticulos.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvArticulos.RowHeadersWidth = 15;
            this.dgvArticulos.Size = new System.Drawing.Size(929, 194);
            this.dgvArticulos.TabIndex = 2;
            this.dgvArticulos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvArticulos_CellBeginEdit);
            this.dgvArticulos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArticulos_CellEnter);
            this.dgvArticulos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArticulos_CellEndEdit);
            this.dgvArticulos.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArticulos_CellEnter);
            this.dgvArticulos.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvArticulos_CellLeave);
            this.dgvArticulos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvArticulos_EditingControlShowing);
            this.dgvArticulos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvArticulos_RowsRemoved);
            this.dgvArticulos.SelectionChanged += new System.EventHandler(this.dgvArticulos_SelectionChanged);
            this.dgvArticulos.Click += new System.EventHandler(this.dgvArticulos_Click);
            this.dgvArticulos.Enter += new System.EventHandler(this.dgvArticulos_Enter);
            this.dgvArticulos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvArticulos_KeyDown);
            // 
            // c1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.NullValue = "0.00";
            this.c1.DefaultCellStyle = dataGridViewCellStyle4;
            this.c1.HeaderText = "Cantidad";
            this.c1.Name = "c1";
            // 
            // c2
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.c2.DefaultCellStyle = dataGridViewCellStyle5;
            this.c2.HeaderText = "Código";
            this.c2.Name = "c2";
            // 
            // c3
            // 
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.c3.DefaultCellStyle = dataGridViewCellStyle6;
            this.c3.HeaderText = "Descripción";
            this.c3.MaxInputLength = 1000;
            this.c3.Name = "c3";
            this.c3.Width = 210;
            // 
            // c4
            // 
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.c4.DefaultCellStyle = dataGridViewCellStyle7;
            this.c4.HeaderText = "Unidad";
            this.c4.Name = "c4";
            this.c4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.c4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // c5
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.Format = "C4";
            dataGridViewCellStyle8.NullValue = "0.00";
            this.c5.DefaultCellStyle = dataGridViewCellStyle8;
            this.c5.HeaderText = "Precio";
            this.c5.Name = "c5";
            // 
            // c6
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.Format = "C4";
            dataGridViewCellStyle9.NullValue = "0.00";
            this.c6.DefaultCellStyle = dataGridViewCellStyle9;
            this.c6.HeaderText = "Importe";
            this.c6.Name = "c6";
            this.c6.ReadOnly = true;
            // 
            // c7
            // 
            this.c7.HeaderText = "Tipo Referencia";
            this.c7.MaxInputLength = 150;
            this.c7.Name = "c7";
            this.c7.ReadOnly = true;
            // 
            // c8
            // 
            this.c8.HeaderText = "Número Referencia";
            this.c8.Name = "c8";
            this.c8.ReadOnly = true;
            // 
            // c9
            // 
            this.c9.HeaderText = "valor referencia";
            this.c9.Name = "c9";
            this.c9.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblImpuesto2);
            this.panel2.Controls.Add(this.cmbImpuesto2);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblImpuesto);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblIVA);
            this.panel2.Controls.Add(this.lblISR);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.lblSubTotal);
            this.panel2.Controls.Add(this.txtISR);
            this.panel2.Controls.Add(this.txtIVA);
            this.panel2.Controls.Add(this.cmbImpuesto);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.panel2.Location = new System.Drawing.Point(599, 335);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(341, 180);
            this.panel2.TabIndex = 3;
            // 
            // lblImpuesto2
            // 
            this.lblImpuesto2.Location = new System.Drawing.Point(222, 64);
            this.lblImpuesto2.Name = "lblImpuesto2";
            this.lblImpuesto2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblImpuesto2.Size = new System.Drawing.Size(102, 13);
            this.lblImpuesto2.TabIndex = 12;
            this.lblImpuesto2.Text = "$ 0.00";
            this.lblImpuesto2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbImpuesto2
            // 
            this.cmbImpuesto2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpuesto2.FormattingEnabled = true;
            this.cmbImpuesto2.Location = new System.Drawing.Point(102, 63);
            this.cmbImpuesto2.Name = "cmbImpuesto2";
            this.cmbImpuesto2.Size = new System.Drawing.Size(104, 23);
            this.cmbImpuesto2.TabIndex = 1;
            this.cmbImpuesto2.SelectedIndexChanged += new System.EventHandler(this.cmbImpuesto2_SelectedIndexChanged);
            this.cmbImpuesto2.SelectedValueChanged += new System.EventHandler(this.cmbImpuesto2_SelectedValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(24, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 11;
            this.label11.Text = "Impuesto2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(165, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(18, 17);
            this.label9.TabIndex = 6;
            this.label9.Text = "%";
            // 
            // lblImpuesto
            // 
            this.lblImpuesto.Location = new System.Drawing.Point(222, 38);
            this.lblImpuesto.Name = "lblImpuesto";
            this.lblImpuesto.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblImpuesto.Size = new System.Drawing.Size(102, 13);
            this.lblImpuesto.TabIndex = 8;
            this.lblImpuesto.Text = "$ 0.00";
            this.lblImpuesto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(165, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(18, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "%";
            // 
            // lblIVA
            // 
            this.lblIVA.Location = new System.Drawing.Point(222, 90);
            this.lblIVA.Name = "lblIVA";
            this.lblIVA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIVA.Size = new System.Drawing.Size(102, 13);
            this.lblIVA.TabIndex = 7;
            this.lblIVA.Text = "$ 0.00";
            this.lblIVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblISR
            // 
            this.lblISR.Location = new System.Drawing.Point(222, 120);
            this.lblISR.Name = "lblISR";
            this.lblISR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblISR.Size = new System.Drawing.Size(102, 13);
            this.lblISR.TabIndex = 6;
            this.lblISR.Text = "$ 0.00";
            this.lblISR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(222, 150);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotal.Size = new System.Drawing.Size(102, 13);
            this.lblTotal.TabIndex = 5;
            this.lblTotal.Text = "$ 0.00";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Location = new System.Drawing.Point(222, 12);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubTotal.Size = new System.Drawing.Size(102, 13);
            this.lblSubTotal.TabIndex = 9;
            this.lblSubTotal.Text = "$ 0.00";
            this.lblSubTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtISR
            // 
            this.txtISR.Location = new System.Drawing.Point(102, 117);
            this.txtISR.Name = "txtISR";
            this.txtISR.Size = new System.Drawing.Size(57, 24);
            this.txtISR.TabIndex = 3;
            this.txtISR.Text = "0";
            this.txtISR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtISR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtISR_KeyDown);
            this.txtISR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtISR_KeyPress);
            this.txtISR.Leave += new System.EventHandler(this.txtISR_Leave);
            // 
            // txtIVA
            // 
            this.txtIVA.Location = new System.Drawing.Point(102, 87);
            this.txtIVA.Name = "txtIVA";
            this.txtIVA.Size = new System.Drawing.Size(57, 24);
            this.txtIVA.TabIndex = 2;
            this.txtIVA.Text = "0";
            this.txtIVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIVA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIVA_KeyDown);
            this.txtIVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIVA_KeyPress);
            this.txtIVA.Leave += new System.EventHandler(this.txtIVA_Leave);
            // 
            // cmbImpuesto
            // 
            this.cmbImpuesto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImpuesto.FormattingEnabled = true;
            this.cmbImpuesto.Location = new System.Drawing.Point(101, 35);
            this.cmbImpuesto.Name = "cmbImpuesto";
            this.cmbImpuesto.Size = new System.Drawing.Size(104, 23);
            this.cmbImpuesto.TabIndex = 0;
            this.cmbImpuesto.SelectedIndexChanged += new System.EventHandler(this.cmbImpuesto_SelectedIndexChanged);
            this.cmbImpuesto.SelectedValueChanged += new System.EventHandler(this.cmbImpuesto_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(49, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 17);
            this.label8.TabIndex = 4;
            this.label8.Text = "Total";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 17);
            this.label7.TabIndex = 3;
            this.label7.Text = "Retención ISR";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(4, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Retención IVA";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "Impuesto";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "Subtotal";
            // 
            // txtNotas
            // 
            this.txtNotas.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtNotas.Location = new System.Drawing.Point(192, 126);
            this.txtNotas.Multiline = true;
            this.txtNotas.Name = "txtNotas";
            this.txtNotas.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotas.Size = new System.Drawing.Size(315, 167);
            this.txtNotas.TabIndex = 4;
            this.txtNotas.Visible = false;
            this.txtNotas.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNotas_KeyDown);
            // 
            // btnCerrarRel
            // 
            this.btnCerrarRel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCerrarRel.Image = global::PS_FacturarServicios.Properties.Resources.Derecha64;
            this.btnCerrarRel.Location = new System.Drawing.Point(518, 0);
            this.btnCerrarRel.Name = "btnCerrarRel";
            this.btnCerrarRel.Size = new System.Drawing.Size(63, 56);
            this.btnCerrarRel.TabIndex = 13;
            this.btnCerrarRel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnCerrarRel, "REGRESAR A LA FACTURA");
            this.btnCerrarRel.UseVisualStyleBackColor = true;
            this.btnCerrarRel.Click += new System.EventHandler(this.btnCerrarRel_Click);
            // 
            // btnDocRelac
            // 
            this.btnDocRelac.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDocRelac.Image = global::PS_FacturarServicios.Properties.Resources.Pin64;
            this.btnDocRelac.Location = new System.Drawing.Point(946, 301);
            this.btnDocRelac.Name = "btnDocRelac";
            this.btnDocRelac.Size = new System.Drawing.Size(75, 67);
            this.btnDocRelac.TabIndex = 7;
            this.btnDocRelac.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnDocRelac, "AGREGAR DOCUMENTOS RELACIONADOS");
            this.btnDocRelac.UseVisualStyleBackColor = true;
            this.btnDocRelac.Click += new System.EventHandler(this.btnDocRelac_Click);
            // 
            // btnINE
            // 
            this.btnINE.Enabled = false;
            this.btnINE.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnINE.Image = global::PS_FacturarServicios.Properties.Resources.ine72;
            this.btnINE.Location = new System.Drawing.Point(947, 11);
            this.btnINE.Name = "btnINE";
            this.btnINE.Size = new System.Drawing.Size(74, 67);
            this.btnINE.TabIndex = 10;
            this.btnINE.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnINE, "COMPLEMENTO INE");
            this.btnINE.UseVisualStyleBackColor = true;
            this.btnINE.Click += new System.EventHandler(this.btnINE_Click);
            // 
            // btnLimpia
            // 
            this.btnLimpia.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLimpia.Image = global::PS_FacturarServicios.Properties.Resources.Nuevo64;
            this.btnLimpia.Location = new System.Drawing.Point(947, 82);
            this.btnLimpia.Name = "btnLimpia";
            this.btnLimpia.Size = new System.Drawing.Size(75, 67);
            this.btnLimpia.TabIndex = 4;
            this.btnLimpia.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnLimpia, "NUEVO [F2]");
            this.btnLimpia.UseVisualStyleBackColor = true;
            this.btnLimpia.Click += new System.EventHandler(this.btnLimpia_Click);
            // 
            // btnEsc
            // 
            this.btnEsc.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnEsc.Image = ((System.Drawing.Image)(resources.GetObject("btnEsc.Image")));
            this.btnEsc.Location = new System.Drawing.Point(946, 448);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(75, 67);
            this.btnEsc.TabIndex = 9;
            this.btnEsc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnEsc, "SALIR [ESC]");
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // btnGuarda
            // 
            this.btnGuarda.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGuarda.Image = global::PS_FacturarServicios.Properties.Resources.Guardar64;
            this.btnGuarda.Location = new System.Drawing.Point(947, 375);
            this.btnGuarda.Name = "btnGuarda";
            this.btnGuarda.Size = new System.Drawing.Size(75, 67);
            this.btnGuarda.TabIndex = 8;
            this.btnGuarda.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnGuarda, "GRABAR FACTURA [F10]");
            this.btnGuarda.UseVisualStyleBackColor = true;
            this.btnGuarda.Click += new System.EventHandler(this.btnGuarda_Click);
            // 
            // btnArticulos
            // 
            this.btnArticulos.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnArticulos.Image = global::PS_FacturarServicios.Properties.Resources.CodBarras64;
            this.btnArticulos.Location = new System.Drawing.Point(947, 228);
            this.btnArticulos.Name = "btnArticulos";
            this.btnArticulos.Size = new System.Drawing.Size(75, 67);
            this.btnArticulos.TabIndex = 6;
            this.btnArticulos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnArticulos, "BUSCAR ARTÍCULO [F7]");
            this.btnArticulos.UseVisualStyleBackColor = true;
            this.btnArticulos.Click += new System.EventHandler(this.btnArticulos_Click);
            // 
            // btnClientes
            // 
            this.btnClientes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClientes.Image = global::PS_FacturarServicios.Properties.Resources.BClientes64;
            this.btnClientes.Location = new System.Drawing.Point(947, 155);
            this.btnClientes.Name = "btnClientes";
            this.btnClientes.Size = new System.Drawing.Size(75, 67);
            this.btnClientes.TabIndex = 5;
            this.btnClientes.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnClientes, "BUSCAR CLIENTE [F6]");
            this.btnClientes.UseVisualStyleBackColor = true;
            this.btnClientes.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblinstruccion
            // 
            this.lblinstruccion.AutoSize = true;
            this.lblinstruccion.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblinstruccion.Location = new System.Drawing.Point(16, 301);
            this.lblinstruccion.Name = "lblinstruccion";
            this.lblinstruccion.Size = new System.Drawing.Size(469, 23);
            this.lblinstruccion.TabIndex = 7;
            this.lblinstruccion.Text = "* Presionar [Alt+D] para cerrar el cuadro de la descripción ";
            this.lblinstruccion.Visible = false;
            // 
            // ckbINE
            // 
            this.ckbINE.AutoSize = true;
            this.ckbINE.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Bold);
            this.ckbINE.Location = new System.Drawing.Point(768, 42);
            this.ckbINE.Name = "ckbINE";
            this.ckbINE.Size = new System.Drawing.Size(172, 27);
            this.ckbINE.TabIndex = 1;
            this.ckbINE.Text = "Complemento INE";
            this.ckbINE.UseVisualStyleBackColor = true;
            this.ckbINE.CheckedChanged += new System.EventHandler(this.ckbINE_CheckedChanged);
            // 
            // gpbRelacionados
            // 
            this.gpbRelacionados.Controls.Add(this.lblTipRel);
            this.gpbRelacionados.Controls.Add(this.label10);
            this.gpbRelacionados.Controls.Add(this.cmbTipRel);
            this.gpbRelacionados.Controls.Add(this.btnCerrarRel);
            this.gpbRelacionados.Controls.Add(this.dgvDocRel);
            this.gpbRelacionados.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.gpbRelacionados.Location = new System.Drawing.Point(12, 176);
            this.gpbRelacionados.Name = "gpbRelacionados";
            this.gpbRelacionados.Size = new System.Drawing.Size(581, 353);
            this.gpbRelacionados.TabIndex = 12;
            this.gpbRelacionados.TabStop = false;
            this.gpbRelacionados.Text = "Documentos relacionados";
            this.gpbRelacionados.Visible = false;
            // 
            // lblTipRel
            // 
            this.lblTipRel.Location = new System.Drawing.Point(457, 32);
            this.lblTipRel.Name = "lblTipRel";
            this.lblTipRel.Size = new System.Drawing.Size(43, 20);
            this.lblTipRel.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(131, 17);
            this.label10.TabIndex = 15;
            this.label10.Text = "Tipo de Relación";
            // 
            // cmbTipRel
            // 
            this.cmbTipRel.AutoCompleteCustomSource.AddRange(new string[] {
            "4",
            "6"});
            this.cmbTipRel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipRel.DropDownWidth = 500;
            this.cmbTipRel.FormattingEnabled = true;
            this.cmbTipRel.Location = new System.Drawing.Point(143, 32);
            this.cmbTipRel.MaxDropDownItems = 10;
            this.cmbTipRel.Name = "cmbTipRel";
            this.cmbTipRel.Size = new System.Drawing.Size(308, 24);
            this.cmbTipRel.TabIndex = 14;
            this.cmbTipRel.SelectedIndexChanged += new System.EventHandler(this.cmbTipRel_SelectedIndexChanged);
            // 
            // dgvDocRel
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDocRel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDocRel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDocRel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxUuid,
            this.dataGridViewTextBoxTipoRel});
            this.dgvDocRel.Location = new System.Drawing.Point(9, 62);
            this.dgvDocRel.Name = "dgvDocRel";
            this.dgvDocRel.RowHeadersWidth = 15;
            this.dgvDocRel.Size = new System.Drawing.Size(529, 277);
            this.dgvDocRel.TabIndex = 12;
            this.dgvDocRel.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocRel_CellEndEdit);
            // 
            // dataGridViewTextBoxUuid
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxUuid.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxUuid.HeaderText = "UUID";
            this.dataGridViewTextBoxUuid.MaxInputLength = 40;
            this.dataGridViewTextBoxUuid.Name = "dataGridViewTextBoxUuid";
            this.dataGridViewTextBoxUuid.Width = 500;
            // 
            // dataGridViewTextBoxTipoRel
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxTipoRel.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxTipoRel.HeaderText = "Tipo Relación";
            this.dataGridViewTextBoxTipoRel.Name = "dataGridViewTextBoxTipoRel";
            this.dataGridViewTextBoxTipoRel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxTipoRel.Visible = false;
            this.dataGridViewTextBoxTipoRel.Width = 80;
            // 
            // frmFacturaServicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 230, 245);
            this.ClientSize = new System.Drawing.Size(1029, 541);
            this.Controls.Add(this.gpbRelacionados);
            this.Controls.Add(this.btnDocRelac);
            this.Controls.Add(this.btnINE);
            this.Controls.Add(this.ckbINE);
            this.Controls.Add(this.btnLimpia);
            this.Controls.Add(this.btnEsc);
            this.Controls.Add(this.btnGuarda);
            this.Controls.Add(this.btnArticulos);
            this.Controls.Add(this.btnClientes);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dgvArticulos);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNotas);
            this.Controls.Add(this.lblinstruccion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmFacturaServicio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FACTURAR SERVICIOS";
            this.Load += new System.EventHandler(this.frmfacturaServicio_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmfacturaServicio_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvArticulos)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gpbRelacionados.ResumeLayout(false);
            this.gpbRelacionados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocRel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvArticulos;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblImpuesto;
        private System.Windows.Forms.Label lblIVA;
        private System.Windows.Forms.Label lblISR;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.TextBox txtISR;
        private System.Windows.Forms.TextBox txtIVA;
        private System.Windows.Forms.ComboBox cmbImpuesto;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClientes;
        private System.Windows.Forms.Button btnArticulos;
        private System.Windows.Forms.Button btnGuarda;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.TextBox txtNotas;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblinstruccion;
        private System.Windows.Forms.Button btnLimpia;
        private System.Windows.Forms.Label lblImpuesto2;
        private System.Windows.Forms.ComboBox cmbImpuesto2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckbINE;
        private System.Windows.Forms.Button btnINE;
        private System.Windows.Forms.Button btnDocRelac;
        private System.Windows.Forms.GroupBox gpbRelacionados;
        private System.Windows.Forms.DataGridView dgvDocRel;
        private System.Windows.Forms.Button btnCerrarRel;
        private System.Windows.Forms.DataGridViewTextBoxColumn c1;
        private System.Windows.Forms.DataGridViewTextBoxColumn c2;
        private System.Windows.Forms.DataGridViewTextBoxColumn c3;
        private System.Windows.Forms.DataGridViewComboBoxColumn c4;
        private System.Windows.Forms.DataGridViewTextBoxColumn c5;
        private System.Windows.Forms.DataGridViewTextBoxColumn c6;
        private System.Windows.Forms.DataGridViewTextBoxColumn c7;
        private System.Windows.Forms.DataGridViewTextBoxColumn c8;
        private System.Windows.Forms.DataGridViewTextBoxColumn c9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbTipRel;
        private System.Windows.Forms.Label lblTipRel;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxUuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxTipoRel;
    }
}
