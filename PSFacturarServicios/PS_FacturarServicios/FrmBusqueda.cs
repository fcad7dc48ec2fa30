/*
 * Lets the user pick an article or a client code from a grid and hands it back through
 * Globales.sCodigoSeleccionado. The constructor reads the target table from
 * Globales.bytTablaBusqueda. Load fills the grid with the caller's query through Conexiones,
 * dropping the public-sale group's articles when the parameters enable that, and the filter button
 * instead runs a LIKE query against the catalogue table. Enter or a double click in the grid
 * stores the first-column value of the current row, sets bElegido and closes the form. Any other
 * close leaves the shared code empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using PS_ControlesNET;
using PS_Conexiones;
using PS_VariablesGlobales;

namespace PS_FacturarServicios
{
    public class FrmBusqueda : Form
    {
        /// <summary>
        /// This is the caller's query for the initial list. On the exclusion path it must return
        /// the code in a column named COD, with the description second, because
        /// JuntaTablasArticulos reads them that way.
        /// </summary>
        string sentencia = "";
        /// <summary>
        /// 1 means articles and 2 means clients. Load and the filter act only on these two values.
        /// </summary>
        byte tablaBusqueda = 0;
        /// <summary>
        /// This is the unfiltered list from Load. Actualizar and an empty filter show it again.
        /// </summary>
        DataTable tablaDeDatos;
        /// <summary>
        /// This stays null unless Load took the exclusion path, and the filter uses that to decide
        /// whether to exclude the group.
        /// </summary>
        DataTable tablaGrupoVentaPublico;
        DataTable tablaCatalogo;
        /// <summary>
        /// The filter reads this: "COD" searches the code column, and anything else, including the
        /// initial "", searches the description or name column.
        /// </summary>
        internal string sCampo = "";
        /// <summary>
        /// Load sets sCodigoTA and sActivoTA to the raw TA_AGR and TA_ACT values of
        /// tblParametrosGenerales.
        /// </summary>
        internal string sCodigoTA = "";
        internal string sActivoTA = "";
        internal bool bElegido;
        DbConnection conexion;

        private IContainer components = null;
        private GroupBox gpbBusqueda;
        private TextBox txtFiltro;
        private Button btnSalir;
        private Button btnFiltrar;
        private Button btnActualizar;
        private DataGridView dgvBusqueda;
        private ToolTip toolTip1;

        #region INICIALIZACIÓN
        // --------------------------------------------
        public FrmBusqueda(string sentencia, DbConnection conexionBD)
        {
            InitializeComponent();
            conexion = conexionBD;
            // Clears any code left by an earlier search, so a cancelled search cannot return it.
            Globales.sCodigoSeleccionado = "";
            tablaBusqueda = Globales.bytTablaBusqueda;
            if (tablaBusqueda == 0)
            {
                tablaBusqueda = 1; // Articulo default
            }
            // KeyPreview lets the form's KeyDown see Escape even while the grid has focus.
            KeyPreview = true;
            this.sentencia = sentencia;
        }
        // --------------------------------------------
        #endregion

        #region LOAD
        // ------------------
        private void FrmBusqueda_Load(object sender, EventArgs e)
        {
            // bElegido marks a confirmed choice. FormClosed clears the code unless it is true.
            bElegido = false;

            // The buttons take the same colour as the form background set in InitializeComponent.
            btnActualizar.BackColor = System.Drawing.Color.FromArgb(210, 230, 245);
            btnFiltrar.BackColor = System.Drawing.Color.FromArgb(210, 230, 245);
            btnSalir.BackColor = System.Drawing.Color.FromArgb(210, 230, 245);

            switch (tablaBusqueda)
            {
                // LOAD A ARTICULOS
                case 1:
                    // Si el articulo de venta a publico esta activado en parámetros entonces se excluyen
                    // de la lista los artículos de su agrupación.
                    sActivoTA = Conexiones.DevuelveValorConSentencia(conexion, "SELECT TA_ACT FROM tblParametrosGenerales");
                    // "0", or "" when the parameters table has no row, loads the catalogue as is.
                    // Any other value takes the exclusion path.
                    if (sActivoTA == "0" || sActivoTA == "")
                    {
                        tablaDeDatos = Conexiones.DevuelveDataTable(conexion, sentencia);
                    }
                    else
                    {
                        tablaCatalogo = Conexiones.DevuelveDataTable(conexion, sentencia);
                        sCodigoTA = Conexiones.DevuelveValorConSentencia(conexion, "SELECT TA_AGR FROM tblParametrosGenerales");
                        // TA_AGR must convert to Int16. Convert.ToInt16 throws on an empty or
                        // non-numeric value, so an active flag with no group code fails at this
                        // line.
                        tablaGrupoVentaPublico = Conexiones.DevuelveDataTable(conexion, "SELECT COD1_ART AS COD FROM tblGpoArticulos WHERE COD_AGR=" + Convert.ToInt16(sCodigoTA));
                        tablaDeDatos = JuntaTablasArticulos(tablaCatalogo, tablaGrupoVentaPublico);
                    }
                    break;
                // LOAD A CLIENTES
                case 2:
                    tablaDeDatos = Conexiones.DevuelveDataTable(conexion, sentencia);
                    break;
            }
            ControlesNetGeneral.LlenaGrid(dgvBusqueda, tablaDeDatos);
        }
        // ------------------
        #endregion

        #region LOAD EXTERNO
        // ---------------------------------------------------
        private DataTable JuntaTablasArticulos(DataTable TablaCatalogo, DataTable TablaExcluidos) // TablaCatalogo ES TODO LO QUE CONTIENE EL CATALOGO
        {
            // Keeps the catalogue rows whose COD does not appear in the excluded table, comparing
            // the codes as strings in a nested scan. VTADIA on either side is never matched, so a
            // VTADIA catalogue row always stays. For example, catalogue A, B, VTADIA against
            // excluded B, VTADIA gives A, VTADIA.
            int FilaTablaPrincipal, FilaTablaExterna;
            DataRow FilaNueva;
            DataTable TablaResultado = new DataTable();





            // The result always has exactly COD and DESC, filled by position from the catalogue's
            // first two columns, whatever those columns are named.
            TablaResultado.Columns.Add("COD");
            TablaResultado.Columns.Add("DESC");

            FilaTablaPrincipal = TablaCatalogo.Rows.Count;
            FilaTablaExterna = TablaExcluidos.Rows.Count;

            bool Igual;

            for (int i = 0; i < FilaTablaPrincipal; i++)
            {
                Igual = false;
                for (int j = 0; j < FilaTablaExterna; j++)
                {
                    if (TablaCatalogo.Rows[i]["COD"].ToString() != "VTADIA" && TablaExcluidos.Rows[j]["COD"].ToString() != "VTADIA")
                    {
                        if (TablaCatalogo.Rows[i]["COD"].ToString() == TablaExcluidos.Rows[j]["COD"].ToString())
                        {
                            Igual = true;
                            // Pushes j past the bound to end the inner loop at the first match.
                            j = FilaTablaExterna + 1; // para salirse del ciclo
                        }
                    }
                }
                if (Igual == false)
                {
                    FilaNueva = TablaResultado.NewRow();
                    FilaNueva["COD"] = TablaCatalogo.Rows[i][0].ToString();
                    FilaNueva["DESC"] = TablaCatalogo.Rows[i][1].ToString();
                    TablaResultado.Rows.Add(FilaNueva);
                }
            }



            return TablaResultado;
        }
        // -------------------------------------------------
        #endregion

        #region FILTRA
        // -----------------
        private void btnFiltrar_Click(object sender, EventArgs e)
        {
            // Si el filtro esta vacio no realiza el filtro
            if (txtFiltro.Text != "")
            {
                string CampoTabla = "";
                string sSentenciaFiltro = "";
                string FormatoFiltro = "";
                // Single quotes are doubled before the text goes into the quoted LIKE literal, so
                // ab'c becomes '%ab''c%'.
                string sFiltro = txtFiltro.Text.Replace("'", "''");
                // Provider code 2 uses * as the wildcard, and every other code uses %.
                if (Globales.bytManejadorBD == 2)
                {
                    FormatoFiltro = "'*" + sFiltro + "*'";
                }
                else
                {
                    FormatoFiltro = "'%" + sFiltro + "%'";
                }
                switch (tablaBusqueda)
                {
                    // FILTRA ARTICULOS
                    case 1:
                        // Results are ordered by the column that was searched.
                        if (sCampo == "COD")
                        {
                            CampoTabla = "COD1_ART";
                        }
                        else
                        {
                            CampoTabla = "DES1_ART";
                        }
                        // The COD and DESC aliases match the columns JuntaTablasArticulos reads.
                        sSentenciaFiltro = "SELECT COD1_ART AS `COD`, DES1_ART AS `DESC` FROM tblCatArticulos WHERE " + CampoTabla + " LIKE " + FormatoFiltro + " ORDER BY " + CampoTabla;
                        break;
                    // FILTRA CLIENTES
                    case 2:
                        if (sCampo == "COD")
                        {
                            CampoTabla = "COD_CLI";
                        }
                        else
                        {
                            CampoTabla = "NOM_CLI";
                        }
                        sSentenciaFiltro = "SELECT COD_CLI AS `COD`, NOM_CLI AS Nombre FROM tblCatClientes WHERE " + CampoTabla + " LIKE " + FormatoFiltro + " ORDER BY " + CampoTabla;
                        break;
                }
                DataTable tablaFiltrada = Conexiones.DevuelveDataTable(conexion, sSentenciaFiltro);
                // The public-sale group's articles stay out of the filtered list as they do at open.
                if (tablaGrupoVentaPublico != null)
                    tablaFiltrada = JuntaTablasArticulos(tablaFiltrada, tablaGrupoVentaPublico);
                ControlesNetGeneral.LlenaGrid(dgvBusqueda, tablaFiltrada);
            }
            else
            {
                // An empty filter restores the full list from Load without a query.
                ControlesNetGeneral.LlenaGrid(dgvBusqueda, tablaDeDatos);
            }
        }
        // -----------------
        #endregion
        #region ACTUALIZA
        // -----------------
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            // Shows the cached list again without querying the database.
            ControlesNetGeneral.LlenaGrid(dgvBusqueda, tablaDeDatos);
        }
        // -----------------
        #endregion

        #region SALIR
        // -----------------
        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }
        // -----------------
        #endregion

        #region CIERRA FORMA
        // -----------------
        private void FrmBusqueda_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close without a confirmed choice, including the Salir button and the window's
            // close box, clears the chosen code.
            if (bElegido == false)
            {
                Globales.sCodigoSeleccionado = "";
            }
        }
        // -----------------
        #endregion

        #region PRESIONAR TECLAS
        // -----------------------------
        private void FrmBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clears the code before Close. FormClosed would clear it as well, since bElegido
                // is still false.
                Globales.sCodigoSeleccionado = "";
                Close();
            }
        }
        // -------------------------
        #endregion

        #region TECLAS DEL GRID DE BUSQUEDA
        private void dgvBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // When there is no current cell, for example in an empty grid, Enter is ignored.
                if (dgvBusqueda.CurrentCell == null)
                {
                    return;
                }
                int iColumna;
                iColumna = dgvBusqueda.CurrentCellAddress.X;
                sCampo = dgvBusqueda.Columns[iColumna].Name.ToString();
                // The code always comes from column 0 of the current row, whichever column is
                // current. The current column only sets sCampo.
                Globales.sCodigoSeleccionado = dgvBusqueda[0, (dgvBusqueda.CurrentCell.RowIndex)].Value.ToString();
                bElegido = true;
                Close();
            }
        }
        # endregion

        #region DOBLE CLICK AL GRID
        /// <summary>
        /// Makes the same selection as Enter in the grid.
        /// </summary>
        private void dgvBusqueda_DoubleClick(object sender, EventArgs e)
        {
            if (dgvBusqueda.CurrentCell == null)
            {
                return;
            }
            int iColumna;
            iColumna = dgvBusqueda.CurrentCellAddress.X;
            sCampo = dgvBusqueda.Columns[iColumna].Name.ToString();
            Globales.sCodigoSeleccionado = dgvBusqueda[0, (dgvBusqueda.CurrentCell.RowIndex)].Value.ToString();
            bElegido = true;
            Close();
        }
        # endregion

        #region DISEÑO
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only, selects full rows and lets the user neither add nor delete rows.
        /// The &amp; in the button texts makes Alt+F and Alt+R their access keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBusqueda));
            this.gpbBusqueda = new System.Windows.Forms.GroupBox();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnFiltrar = new System.Windows.Forms.Button();
            this.btnActualizar = new System.Windows.Forms.Button();
            this.dgvBusqueda = new System.Windows.Forms.DataGridView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gpbBusqueda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusqueda)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbBusqueda
            // 
            this.gpbBusqueda.Controls.Add(this.txtFiltro);
            this.gpbBusqueda.Controls.Add(this.btnSalir);
            this.gpbBusqueda.Controls.Add(this.btnFiltrar);
            this.gpbBusqueda.Controls.Add(this.btnActualizar);
            this.gpbBusqueda.Location = new System.Drawing.Point(14, 322);
            this.gpbBusqueda.Name = "gpbBusqueda";
            this.gpbBusqueda.Size = new System.Drawing.Size(467, 111);
            this.gpbBusqueda.TabIndex = 13;
            this.gpbBusqueda.TabStop = false;
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new System.Drawing.Point(98, 62);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(180, 23);
            this.txtFiltro.TabIndex = 5;
            // 
            // btnSalir
            // 
            this.btnSalir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSalir.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSalir.Location = new System.Drawing.Point(371, 12);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(82, 92);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "ESC";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnSalir, "Salir");
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // btnFiltrar
            // 
            this.btnFiltrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnFiltrar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFiltrar.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltrar.Image")));
            this.btnFiltrar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFiltrar.Location = new System.Drawing.Point(10, 12);
            this.btnFiltrar.Name = "btnFiltrar";
            this.btnFiltrar.Size = new System.Drawing.Size(82, 92);
            this.btnFiltrar.TabIndex = 2;
            this.btnFiltrar.Text = "ALT + &F";
            this.btnFiltrar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnFiltrar, "Filtrar");
            this.btnFiltrar.UseVisualStyleBackColor = true;
            this.btnFiltrar.Click += new System.EventHandler(this.btnFiltrar_Click);
            // 
            // btnActualizar
            // 
            this.btnActualizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnActualizar.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActualizar.Image = ((System.Drawing.Image)(resources.GetObject("btnActualizar.Image")));
            this.btnActualizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnActualizar.Location = new System.Drawing.Point(281, 12);
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Size = new System.Drawing.Size(82, 92);
            this.btnActualizar.TabIndex = 3;
            this.btnActualizar.Text = "ALT + &R";
            this.btnActualizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnActualizar, "Refrescar");
            this.btnActualizar.UseVisualStyleBackColor = true;
            this.btnActualizar.Click += new System.EventHandler(this.btnActualizar_Click);
            // 
            // dgvBusqueda
            // 
            this.dgvBusqueda.AllowUserToAddRows = false;
            this.dgvBusqueda.AllowUserToDeleteRows = false;
            this.dgvBusqueda.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBusqueda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBusqueda.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvBusqueda.Location = new System.Drawing.Point(14, 14);
            this.dgvBusqueda.Name = "dgvBusqueda";
            this.dgvBusqueda.ReadOnly = true;
            this.dgvBusqueda.RowHeadersVisible = false;
            this.dgvBusqueda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBusqueda.Size = new System.Drawing.Size(467, 301);
            this.dgvBusqueda.TabIndex = 12;
            this.dgvBusqueda.DoubleClick += new System.EventHandler(this.dgvBusqueda_DoubleClick);
            this.dgvBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvBusqueda_KeyDown);
            // 
            // FrmBusqueda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 230, 245);
            this.ClientSize = new System.Drawing.Size(504, 447);
            this.Controls.Add(this.gpbBusqueda);
            this.Controls.Add(this.dgvBusqueda);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBusqueda";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BÚSQUEDA";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmBusqueda_FormClosed);
            this.Load += new System.EventHandler(this.FrmBusqueda_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBusqueda_KeyDown);
            this.gpbBusqueda.ResumeLayout(false);
            this.gpbBusqueda.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBusqueda)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
