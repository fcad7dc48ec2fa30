using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PS_ControlesNET;
using PS_FacturaElectronica;
using PS_ValidacionesCFDI;
using PSInterfacesBasculas.BaseDatos;
using PS_FacturarServicios.Clases;
using PS_VariablesGlobales;
using PS_FacturarServicios.Properties;

namespace PS_FacturarServicios.Ventanas
{
    /// <summary>
    /// Ventana para facturar servicios
    /// </summary>
    public partial class frmFacturaServicio : Form
    {
        /// <summary>
        /// Set by the caller before the form is used and shared by every instance; sCodigoEmpresa
        /// must parse as a 16-bit integer at save time.
        /// </summary>
        internal static string sCodigoEmpresa;
        internal static string sSucFact;
        internal static string sCodigoUsuario;
        internal static string sSerieFactura;
        internal static Boolean bFactPorEmp;
        internal static int iEsCredito;

        /// <summary>
        /// 40 selects CFDI version 4 at save time; other values select version 3.
        /// </summary>
        internal static int iVersionCfdi;

        /*Guarda el tipo de combo para asignarlo a la columna de uNIDADES por articulo*/
        private DataGridViewComboBoxCell celdaUnidades;
        private bool bSoloNumeros = false;
        private bool bCantidadCapturada = false;
        private bool bArticuloNoExiste = false;
        private bool bRedireccion = false;
        clsBaseDatos bdFunciones = new clsBaseDatos();
        clsFunciones funciones = new clsFunciones();

        private string FOL_GRL;
        private Double dsubtotal = 0;
        private Double dImpuestos = 0; //este es el impuesto 1
        private Double dImpuestos2 = 0; //este es el impuesto 2
        private Double diva = 0;
        private Double disr = 0;
        private Double dtotal = 0;
        private int imp1Tipo=0;
        private int imp2Tipo = 0;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmFacturaServicio()
        {
            // Set so the form's KeyDown sees F2, F6, F7, F10 and Escape before the focused control
            // does.
            KeyPreview = true;
            InitializeComponent();
        }

        private void frmfacturaServicio_Load(object sender, EventArgs e)
        {
            //ASIGNAMOS COLOR A LOS BOTONES
            btnINE.BackColor = Color.FromArgb(210, 230, 245);
            btnLimpia.BackColor = Color.FromArgb(210, 230, 245);
            btnClientes.BackColor = Color.FromArgb(210, 230, 245);
            btnArticulos.BackColor = Color.FromArgb(210, 230, 245);
            btnGuarda.BackColor = Color.FromArgb(210, 230, 245);
            btnEsc.BackColor = Color.FromArgb(210, 230, 245);
            btnDocRelac.BackColor = Color.FromArgb(210, 230, 245);
            btnCerrarRel.BackColor = Color.FromArgb(210, 230, 245);
            cmbTipRel.BackColor = Color.FromArgb(210, 230, 245);

            /*llenamos el combo de impuestos*/
            funciones.TablaImpuestos();
            funciones.TablaTiposRelacion();
            cmbTipRel.DataSource = clsFunciones.dtTiposRelacion;
            cmbTipRel.DisplayMember = "Descripcion";
            cmbTipRel.ValueMember = "Id";
            //Para que se muestre el primer registro como si fuera nuevo
            cmbTipRel.SelectedIndex = 1;
            // Moving to index 1 just above and back to 0 forces SelectedIndexChanged for the first
            // type even when binding already left it at 0, so lblTipRel is filled on open. This
            // needs at least two relation types in the table.
            cmbTipRel.SelectedIndex = 0;

            ControlesNetGeneral.LlenaCombo(cmbImpuesto2, clsFunciones.dtImpuestos, "DES_IMP", "COD_IMP");
            ControlesNetGeneral.LlenaCombo(cmbImpuesto, clsFunciones.dtImpuestos, "DES_IMP", "COD_IMP");
            // dtImpuestos must hold at least one row. Setting SelectedIndex fires TipoIva and
            // totales for each combo, so both tax types are loaded before the first edit.
            cmbImpuesto.Text = clsFunciones.dtImpuestos.Rows[0]["DES_IMP"].ToString();
            cmbImpuesto2.Text = clsFunciones.dtImpuestos.Rows[0]["DES_IMP"].ToString();
            cmbImpuesto.SelectedIndex = 0;
            cmbImpuesto2.SelectedIndex = 0;
            // mandamos a llamar la funcion para sacar el folio de la serie de la factura del usuario
            lblFolio.Text = funciones.sFolio(out FOL_GRL);
            // LIMPIAMOS VARIABLES GLOBALES
            Globales.sUsosCfdi = "";
            Globales.sConfirmaCfdi = "";

            /*Si no aplica la versión de FE se ocultan las columnas de referencia*/
            if (funciones.versionFE() == false)
            {
                // Without this version the reference columns are hidden, and the description
                // column widens from 210 to 410 to take their room.
                dgvArticulos.Columns["c7"].Visible = false;
                dgvArticulos.Columns["c8"].Visible = false;
                dgvArticulos.Columns["c3"].Width = 410;
            }
        }

        /// <summary>
        /// Wired to both CellEnter and CellClick, so it also runs when the user clicks the cell
        /// that is already current.
        /// </summary>
        private void dgvArticulos_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 2 is c3, the description. The long-text box only opens once the row has both
            // a quantity and a code.
            if (e.ColumnIndex == 2)// si el cursor se situo sobre la columna DESCRIPCION
            {
                if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value != null) // si la CELDA CANTIDAD no esta VACIA
                {
                    if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value.ToString() != "") // SI EL CONTENIDO ES DIFERENTE A CADENA VACIA
                    {
                        if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value != null) // si la CELDA CODIGO no esta VACIA
                        {
                            if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value.ToString() != "") // SI EL CONTENIDO ES DIFERENTE A CADENA VACIA
                            {
                                txtNotas.BringToFront();  //Despliega las NOTAS ó descripción larga del articulo que esta en uso
                                try
                                {
                                    txtNotas.Text = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells[2].Value.ToString();//Asigna el contenido de la columna DESCRIPCION del renglon actual a la variable txtnotas                           
                                }
                                catch
                                {
                                    // A null description makes ToString throw, and the box then
                                    // starts empty.
                                    txtNotas.Text = "";
                                }
                                txtNotas.Visible = true;// hace visible la CAJA DE TEXTO DE NOTAS
                                lblinstruccion.Visible = true; // hace visible la leyenda de instrucciones
                                txtNotas.Focus();
                            }
                        }
                    }
                }
            }

            //despliega formulario al entrar a la columna de referencia
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                /* Despliega ventana con los tipos posibles de referencias */
                frmCFDiTipoReferencia desplegarReferencia = new frmCFDiTipoReferencia();
                desplegarReferencia.ShowDialog();
                // Column 6 is c7. Whatever clsFunciones holds after the dialog closes is written
                // into c7, c8 and the hidden c9.
                dgvArticulos.Rows[e.RowIndex].Cells[6].Value = clsFunciones.sNombre;
                dgvArticulos.Rows[e.RowIndex].Cells[7].Value = clsFunciones.sNumeroReferencia;
                dgvArticulos.Rows[e.RowIndex].Cells[8].Value = clsFunciones.sTipoReferencia;
            }
        } //Fin de la funcion dgvArticulos_CellEnter

        private void txtNotas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt == true && e.KeyCode == Keys.D)// Si se presiona la tecla ALT + D CIERRA EL CUADRO DE TEXTO LARGO
            {
                // Alt+D copies the text back to the description; until then the grid cell keeps
                // its old text.
                dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells[2].Value = txtNotas.Text; // Asigna el contenido de la variable txtNotas a la DESCRIPCION del renglon actual
                txtNotas.Visible = false; // Hace invisible la caja de texto de notas
                lblinstruccion.Visible = false;  // hace invisible la leyenda de las instrucciones
                dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c4"]; //Situa el cursor en la siguiente columna del renglon actual
                dgvArticulos.Focus(); // le da el foco al datagridview
                dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c4"]; //Situa el cursor en la siguiente columna del renglon actual
            }
        }// fin de la funcion para el boton de cerrar caja de texto de notas

        private void dgvArticulos_Click(object sender, EventArgs e)
        {
            if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value == null) // Verifica que la celda CANTDAD este vacia
            {
                dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"]; // Posiciona el cursor en la celda CANTIDAD
            }
        }

        /// <summary>
        /// Seeds quantity with "0" on the first edit of a row, so CellEndEdit and KeyDown, which
        /// call ToString on c1, never meet a null there.
        /// </summary>
        private void dgvArticulos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dgvArticulos.Rows[dgvArticulos.CurrentCell.RowIndex].Cells["c1"].Value == null) // Valida que la CELDA CANTIDAD este vacia, es cuando se manda a editar el contenido de la celda CANTIDAD
            {
                dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"];
                dgvArticulos.Rows[dgvArticulos.CurrentCell.RowIndex].Cells["c1"].Value = "0";
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            f6(); // Abre la ventana de busqueda de clientes
        } // funcion para el botón para buscar clientes

        private void btnArticulos_Click(object sender, EventArgs e)
        {
            f7(); // Abre la ventana de busqueda de articulos
        } // funcion para el botón para buscar articulos

        private void btnEsc_Click(object sender, EventArgs e)
        {
            Close(); // cierra la ventana
        } // funcion para botón esc

        private void dgvArticulos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Referencia de la celda a editar
            DataGridView dgv = (DataGridView)sender;

            // Valida que no estamos en la columna CODIGO
            if (dgv.CurrentCell.ColumnIndex != 1)
            {
                // The grid reuses one editing control for every cell, so this handler can still be
                // attached when the code column is edited. bSoloNumeros, not the subscription, decides
                // whether the filter applies.
                e.Control.KeyPress -= new KeyPressEventHandler(SoloNumerosYSignosEnCelda); // una sola vez por control
                e.Control.KeyPress += new KeyPressEventHandler(SoloNumerosYSignosEnCelda); // le asignamos la funcion que maneja el evento presionar tecla

                // Si no esta en la celda CODIGO habilitamos la bandera
                bSoloNumeros = true;
            }
            else // De lo contrario la deshabilitamos
            {
                bSoloNumeros = false;
            }
        }

        private void SoloNumerosYSignosEnCelda(object sender, KeyPressEventArgs e)
        {
            // Valida que la bandera este habilitada
            if (bSoloNumeros)
            {
                // funcion que valida el contenido de la caja de texto sea numerico
                funciones.SoloNumerosYSignos(e);
            }
        }

        private void dgvArticulos_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Si es mas de 1 renglón, es decir si hay uno mas de lo iniciales en la grilla, iniciamos variable y mandamos llamar a funcion de TOTALES
            if (dgvArticulos.Rows.Count > 1)
            {
                // totales resets the totals itself, so the extra reset only matters when just the
                // new row is left.
                InicializarVariables();
                totales();
            }
            else // Sino solo inicializamos las variables
            {
                InicializarVariables();
            }
        }

        private void dgvArticulos_KeyDown(object sender, KeyEventArgs e)
        {
            // Si se presiono la tecla enter o tab, la flecha de arriba o de abajo, tambien la tecla derecho o izquierdo
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up
                || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                if (dgvArticulos.CurrentCell.ColumnIndex == 4) // Si esta en la celda PRECIO
                {
                    // Calculamos el importe multiplicando cantidad por precio
                    dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value =
                        (Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value) *
                        Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value)).ToString("#,##0.00");
                    // Example: quantity 3 and price 250.5 give importe "751.50". The price is
                    // reformatted only after totales has summed.
                    totales(); // Llamamos la funcion de totales
                    dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value =
                        Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value).ToString("#,##0.00");
                }
            }
            // Enter on quantity moves the grid down one row, and bCantidadCapturada makes SelectionChanged
            // send the cursor to the code column of the row just filled.
            if (e.KeyCode == Keys.Return && dgvArticulos.CurrentCell.ColumnIndex == 0) // Si se presiono la tecla enter y se esta en la columna 0 que es la columna cantidad
            {
                // ... calculamos el importe
                if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value != null)
                {
                    if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value.ToString() != "")
                    {
                        dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value =
                            (Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value) *
                            Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value)).ToString("#,##0.00");
                    }
                    else
                    {
                        dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value =
                            (0 * Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value)).ToString("#,##0.00");
                    }
                }
                else
                {
                    dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value =
                        (0 * Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value)).ToString("#,##0.00");
                }

                totales(); // llamamos a la funcion de totales
                bCantidadCapturada = true; // habilita la bandera para el redireccionamiento del cursor (SelectionChenged)
                dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value =
                    Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value).ToString("0.00");
            }
            else // Para el redireccionamiento del cursor
            {
                bCantidadCapturada = false;
            }

            // si se presiona la tecla enter y se esta situado en la columna 1 que es la columna código
            if (e.KeyCode == Keys.Return && dgvArticulos.CurrentCell.ColumnIndex == 1)
            {
                if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value != null) // Si la celda no esta vacia
                {
                    string sCodigo = "";
                    // sVerificaArticulo returns the stored code, or "" when the item does not
                    // exist, and the cell takes that value either way.
                    sCodigo = funciones.sVerificaArticulo(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value.ToString());
                    dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value = sCodigo;
                    if (sCodigo != "")//Si el articulo existe en la BD
                    {
                        bArticuloNoExiste = false;
                        f7Despliega();
                    }
                    else //Si el articulo no existe en la BD
                    {
                        // For an unknown code, bArticuloNoExiste keeps SelectionChanged pulling the cursor
                        // back to the code column.
                        bArticuloNoExiste = true;
                    }
                    totales();
                } // Fin de la validacion de que la celda esta vacia
            } // Fin de la validacion de que se manda dar enter y de que esta en la columna 1
        } // Fin de la funcion dgvArticulos_KeyDown

        private void txtIVA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Si se presiona la tecla enter
            {
                totales(); // manda a llamar a la funcion totales
                txtISR.Focus(); // le da el foco a la caja de texto de ISR
            }
        }

        private void txtISR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) // Si se presiono la tecla enter
            {
                totales(); // manda a llamar a la funcion totales
                txtCliente.Focus(); // le da el foco a la caja de texto de cliente
            }
        }

        private void txtIVA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Manda a llamar funcion para validar que el contenido sea numerico
            funciones.SoloNumerosYSignos(e);
        }

        private void txtISR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Manda a llamar funcion para validar que el contenido sea numerico
            funciones.SoloNumerosYSignos(e);
        }

        private void cmbImpuesto_SelectedValueChanged(object sender, EventArgs e)
        {
            // cuando el impuesto es cambiado se manda a llamar la funcion de totales
            totales(); // manda a llamar a la funcion totales
        }

        private void limpia()
        {
            InicializarVariables(); // Inicializa las variables de totales

            // Mandamos a limpiar las cajas de texto
            txtCliente.Text = "";
            lblNombre.Text = "";
            txtIVA.Text = "0";
            txtISR.Text = "0";
            cmbImpuesto.Text = clsFunciones.dtImpuestos.Rows[0]["DES_IMP"].ToString();
            cmbImpuesto2.Text = clsFunciones.dtImpuestos.Rows[0]["DES_IMP"].ToString();
            cmbImpuesto2.SelectedIndex = 0;
            cmbImpuesto.SelectedIndex = 0;
            // Clearing the rows fires RowsRemoved, which resets totals and folio again after the
            // call above.
            dgvArticulos.Rows.Clear(); // Mandamos a limpiar el datagridview
            dgvDocRel.Rows.Clear();

            // Apagamos la caja para las notas y su leyenda
            txtNotas.Text = "";
            txtNotas.Visible = false;
            lblinstruccion.Visible = false;

            txtCliente.Focus(); // le da el foco a la caja de texto de cliente
            bSoloNumeros = false; // deshabilitamos la bandera
            bCantidadCapturada = false; // deshabilitamos la bandera
            bArticuloNoExiste = false; // deshabilitamos la bandera
        } // fin de la funcion limpia

        private void InicializarVariables()
        {
            lblSubTotal.Text = "$ 0.00";
            lblImpuesto.Text = "$ 0.00";
            lblImpuesto2.Text = "$ 0.00";
            lblIVA.Text = "$ 0.00";
            lblISR.Text = "$ 0.00";
            lblTotal.Text = "$ 0.00";
            dsubtotal = 0;
            dImpuestos = 0;
            dImpuestos2 = 0;
            diva = 0;
            disr = 0;
            dtotal = 0;
            // These payment and CFDI globals are cleared on every call, and totales calls this
            // method first, so any recalculation discards a captured payment, use and
            // confirmation. totales must therefore not run between the payment dialog and the call
            // to Factura in f10.
            clsFunciones.sFormaPago = "";
            clsFunciones.sReferencia = "";
            clsFunciones.sReferenciaCFDI = "";
            clsFunciones.bFormaPago = false;
            Globales.sUsosCfdi = "";
            Globales.sConfirmaCfdi = "";
            // Re-reading the folio here means every recalculation, row removal and clear refreshes
            // the folio label, so after a save it already shows the next folio.
            lblFolio.Text = funciones.sFolio(out FOL_GRL);
        } //Fin de la funcion InicializarVariables

        /// <summary>
        /// Recomputes every amount from the grid and the tax selections and writes them to the
        /// labels. f10 reads the amounts back from the label text, so the labels, rounded to two
        /// decimals, are what gets saved, not the double fields. Example: subtotal 1,000.00, tax 1
        /// at 16, tax 2 at 0, VAT withholding 10 and ISR 10 give 1,000 + 160 + 0 - 100 - 100 =
        /// 960.00.
        /// </summary>
        private void totales()
        {
            InicializarVariables();

            // Si hay mas de un renglon en la grilla y la celda Codigo del segundo renglon no esta vacia...
            if (dgvArticulos.Rows.Count > 1 && dgvArticulos.Rows[1].Cells["c2"].Value != null)
            {
                if (dgvArticulos.Rows[1].Cells["c2"].Value.ToString().Length > 0) // Si la celda tiene contenido alguno
                {
                    txtIVA.Text = "0"; // mandamos a la caja de IVA el valor de cero
                    txtISR.Text = "0"; // mandamos a la caja de ISR el valor de cero
                }
            }

            // Con el siguiente ciclo acumularemos el importe y lo sumaremos a Subtotal
            for (int i = 0; i < dgvArticulos.Rows.Count; i++)
            {
                dsubtotal = dsubtotal + Convert.ToDouble(dgvArticulos.Rows[i].Cells["c6"].Value);
            }
            lblSubTotal.Text = "$ " + dsubtotal.ToString("#,##0.00");

            /* Impuesto 1 */
            try
            {
                // A combo can report -1 while it is being rebound; index 0 is used then so the row
                // lookup stays in range.
                if (cmbImpuesto.SelectedIndex < 0)
                    cmbImpuesto.SelectedIndex = 0;
                // POR_IMP is a percentage, so 16 becomes a factor of 0.16. If this lookup fails,
                // tax 1 stays at the zero set by InicializarVariables and its label keeps "$
                // 0.00".
                dImpuestos = dsubtotal * (Convert.ToDouble(clsFunciones.dtImpuestos.Rows[cmbImpuesto.SelectedIndex]["POR_IMP"].ToString()) / 100);
                lblImpuesto.Text = "$ " + dImpuestos.ToString("#,##0.00");
            }
            catch { }

            /* Impuesto 2 */
            if (cmbImpuesto2.SelectedIndex < 0)
                cmbImpuesto2.SelectedIndex = 0;
            dImpuestos2 = dsubtotal * (Convert.ToDouble(clsFunciones.dtImpuestos.Rows[cmbImpuesto2.SelectedIndex]["POR_IMP"].ToString()) / 100);
            lblImpuesto2.Text = "$ " + dImpuestos2.ToString("#,##0.00");

            // An emptied withholding box counts as 0.
            if (txtIVA.Text.Trim() == "") txtIVA.Text = "0";
            if (txtISR.Text.Trim() == "") txtISR.Text = "0";
            // The VAT withholding field is only editable when one of the two selected taxes has
            // TIPO_IMP 1, as loaded by TipoIva. Otherwise it is forced to 0 so no withholding
            // remains from an earlier choice.
            if (imp1Tipo == 1 || imp2Tipo == 1)
            {
                txtIVA.Enabled = true;
                diva = dsubtotal * (Convert.ToDouble(txtIVA.Text) / 100);
                lblIVA.Text = "$ " + diva.ToString("#,##0.00");
            }
            else
            {
                txtIVA.Text = "0";
                txtIVA.Enabled = false;
                lblIVA.Text = "$ 0.00";
            }

            // Both withholdings are percentages of the subtotal, not of the taxed amount.
            disr = dsubtotal * (Convert.ToDouble(txtISR.Text) / 100);
            lblISR.Text = "$ " + disr.ToString("#,##0.00");

            // Taxes add to the subtotal and withholdings subtract from it.
            dtotal = dsubtotal + dImpuestos + dImpuestos2 - diva - disr;
            lblTotal.Text = "$ " + dtotal.ToString("#,##0.00");
        } //Fin de la funcion totales

        private void f7()
        {
            // Article search needs a customer because Importes prices each item for that customer.
            if (txtCliente.Text != "")
            {
                dgvArticulos.Focus(); // le da el foco al datagridview
                // Without a quantity, the cursor goes to the quantity cell of the last row, the
                // new row, instead of opening the search.
                if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value != null) // no valida si la celda CANTIDAD esta vacia
                {
                    if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value.ToString() != "") // no valida si la celda Cantidad no esta vacia
                    {
                        // Manda a llamar a la funcion de ventana de busqueda de articulos, le enviamos el renglón actual mediante el nesting del datagridview
                        dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value = funciones.sCuadroBusquedaArticulo("");

                        // si el articulo seleccionado tiene contenido...
                        if (dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value.ToString() != "")
                        {
                            if (funciones.sVerificaArticulo(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value.ToString()) != "")
                            {
                                bArticuloNoExiste = false;
                                f7Despliega();
                            }
                            else
                            {
                                bArticuloNoExiste = true;
                            }
                        }

                        totales(); // manda a llamar a la funcion de totales
                    } // Fin de la validacion de que la celda cantidad no esta vacia
                    else // caso contrario ubicara el cursor en la celda cantidad del renglon actual
                    {
                        dgvArticulos.Focus(); // le da el foco al datagridview
                        dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.Rows.Count - 1].Cells["c1"];
                    }
                }
                else //caso contrario ubicara el cursor en la celda cantidad del renglon actual
                {
                    dgvArticulos.Focus(); // le da el foco al datagridview
                    dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.Rows.Count - 1].Cells["c1"];
                }
            }
        } //Fin de la funcion f7

        /// <summary>
        /// Fills the current row from its code: price and amount for the quantity and customer, the
        /// description, and a unit list with the unit whose EQV_UND is 1 preselected.
        /// </summary>
        private void f7Despliega()
        {
            Double dImporte;
            Double dNeto;
            String codigo = "";
            codigo = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value.ToString();
            funciones.Importes(codigo, Convert.ToDouble(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value.ToString()),
                        txtCliente.Text, out dImporte, out dNeto);

            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c3"].Value = bdFunciones.sBusca("SELECT DES1_ART FROM tblcatarticulos " +
                                                                                    "WHERE COD1_ART='" + codigo.Replace("'", "''") + "'");
            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value = dImporte.ToString("#,##0.00");
            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value = dNeto.ToString("#,##0.00");

            /*mandamos a llamar la funcion para llenar el datatable de las unidades*/
            funciones.TablasUnidades(codigo);

            /*instanciamos la columna combo*/
            celdaUnidades = (DataGridViewComboBoxCell)dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c4"];

            /*Le indicamos el tipo de dataSoruce*/
            celdaUnidades.DataSource = clsFunciones.dtUnidades;
            // Each row's unit cell gets its own data source, taken from dtUnidades as loaded by
            // TablasUnidades for this code just above.
            celdaUnidades.DisplayMember = "COD_UND";
            celdaUnidades.ValueMember = "COD_UND";

            /*Le asignamos el valor a la celda del combo*/
            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c4"].Value = bdFunciones.sBusca("SELECT COD_UND FROM tblUndCosPreArt " +
                                                                                    "WHERE EQV_UND=1 AND COD1_ART='" + codigo.Replace("'", "''") + "';");

            dgvArticulos.Focus(); // le da el foco al datagridview
            dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c4"];
            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c2"].Value = codigo;
        }

        private void f6()
        {
            // Manda a llamar a la funcion que despliega la ventana de clientes
            txtCliente.Text = funciones.sCuadroBusquedaCliente(lblNombre);
            if (txtCliente.Text != "")
            {
                dgvArticulos.Focus();  // Le asigna el foco al datagridview
            }
            else
            {
                txtCliente.Focus(); // Le asigna el foco a la caja de texto
            }
        }

        private void f10()
        {
            // The labels always start with the two characters "$ ", so Substring(2) leaves the
            // formatted number; "$ 1,160.00" gives "1,160.00". Nothing is saved unless the total
            // is positive and both a customer code and a customer name are present.
            if (Convert.ToDouble(lblTotal.Text.Substring(2)) > 0
                && txtCliente.Text.Length > 0
                && lblNombre.Text.Length > 0) // Valida que el importe total sea mayor a cero
            {
                frmCapturaPago forma = new frmCapturaPago(txtCliente.Text); // Manda a llamar el formulario de pagos
                forma.ShowDialog();

                // The branch is read again on every save, taking the first value the parameters
                // table returns.
                sSucFact = bdFunciones.sBusca("SELECT COD_SUCU FROM tblParametrosGenerales"); // Recuperamos la sucursal

                // frmCapturaPago must leave bFormaPago, sFormaPago, sMetodoPago and
                // sReferenciaCFDI in clsFunciones; they are all read below, after the dialog has
                // closed.
                if (clsFunciones.bFormaPago) // si se capturo una forma de pago valida...
                {
                    string sCodigoIva = clsFunciones.dtImpuestos.Rows[cmbImpuesto.SelectedIndex]["COD_IMP"].ToString();
                    string sCodigoIva2 = clsFunciones.dtImpuestos.Rows[cmbImpuesto2.SelectedIndex]["COD_IMP"].ToString();
                    decimal cPorcentajeIva = Convert.ToDecimal(clsFunciones.dtImpuestos.Rows[cmbImpuesto.SelectedIndex]["POR_IMP"].ToString());
                    decimal cPorcentajeIva2 = Convert.ToDecimal(clsFunciones.dtImpuestos.Rows[cmbImpuesto2.SelectedIndex]["POR_IMP"].ToString());

                    string sFolioGenerado; //De esta variable mandamos traer el folio con el que se guardo la facturada
                    string Ine = "";
                    string ConfirmaCfdi = "";
                    // Order matters: the limit check may ask for a confirmation code, and the use
                    // dialog only appears once the limit has passed. If either fails, the save
                    // stops with nothing written.
                    bool validaLimite = false;

                    //CASO 1. VERIFICAR SI EL MONTO DE LA FACTURA SUPERA EL PERMITIDO DE MANERA FISCAL
                    validaLimite = ValidarLimiteCFDI(Convert.ToDouble(lblTotal.Text.Substring(2)), out ConfirmaCfdi);

                    //CASO 2. VERIFICAR QUE SE CUENTE CON UN USO ASOCIADO AL RECEPTOR
                    if (validaLimite == true)
                        validaLimite = ValidarUsoCFDI(txtCliente.Text, out Ine);

                    string docsRelac = "";

                    /* Nueva Factura */
                    if (validaLimite == true)
                    {
                        int Claverelacion = 0;
                        // With no relation type text the key is 0; otherwise the combo value must
                        // parse as a 16-bit integer.
                        Claverelacion = Convert.ToInt16(cmbTipRel.Text.Length > 0 ? cmbTipRel.SelectedValue.ToString() : "0");
                        // The amounts passed here come from the label text, so totales must have
                        // run after the last edit. The related UUIDs go in through dgvDocRel;
                        // docsRelac is always empty at this point.
                        if (funciones.Factura(sCodigoIva, cPorcentajeIva, iEsCredito, sSucFact, sCodigoUsuario,
                            Convert.ToDouble(lblTotal.Text.Substring(2)), Convert.ToDouble(lblImpuesto.Text.Substring(2)),
                            Convert.ToDouble(lblSubTotal.Text.Substring(2)), txtCliente.Text, sSerieFactura, Convert.ToInt16(sCodigoEmpresa),
                            false, dgvArticulos, Convert.ToDouble(txtIVA.Text), Convert.ToDecimal(lblIVA.Text.Substring(2)),
                        Convert.ToDouble(txtISR.Text), Convert.ToDecimal(lblISR.Text.Substring(2)),
                            out sFolioGenerado, sCodigoIva2, Convert.ToDouble(lblImpuesto2.Text.Substring(2)), cPorcentajeIva2, Ine,
                            ConfirmaCfdi,docsRelac,dgvDocRel, Claverelacion))
                        {
                            bool bCancelacion = false;
                            bool bEnviar = false;
                            string sMsgError = "";
                            string MailCliente = bdFunciones.sBusca("SELECT MAIL_CFD FROM tblCatClientes WHERE COD_CLI='" + txtCliente.Text.Replace("'", "''") + "'");
                            string verCFDI = "";
                            /*Activa la versión de la factura 3.3 ó 4.0*/
                            if (iVersionCfdi == 40)
                            {
                                // 40 selects "v4"; any other value, including 0 when never set,
                                // selects "v3".
                                verCFDI = "v4";
                            }
                            else
                            {
                                verCFDI = "v3";
                            }

                            FacturaElectronica8 FacElect = new FacturaElectronica8();
                            FacElect.AsignarConexiones(Globales.sCadenaDeConexionBD, "");  // Le enviamos la cadena para la conexion con la BD

                            // With the INE complement checked, the document uses the complement
                            // data captured in frmINE, and an empty accounting key is sent as 0.
                            if (ckbINE.Checked)// Es Nomina INE CAPTURA ESPECIALIZADA
                            {
                                bEnviar = FacElect.GeneraINE(verCFDI, sFolioGenerado, MailCliente, false, false,
                                    Globales.TipoProceso, Globales.TipoComite,
                                    Globales.ClaveContabilidad.Length > 0 ? Convert.ToInt32(Globales.ClaveContabilidad) : 0,
                                    Globales.ClaveEntidad, Globales.Ambito, false, true);
                            }
                            else
                            {
                                // Any method other than PPD takes this branch, and the payment
                                // form goes in the position where the PPD branch sends the method.
                                if (clsFunciones.sMetodoPago != "PPD")
                                {
                                    // PUE
                                    bEnviar = FacElect.GeneraFactura(verCFDI, sFolioGenerado, 1, //1: no General impresión de tickets
                                   MailCliente, false, false, 1, //1: byte no Selecciona el Tipo de cliente, 2.- Publico en General
                                   clsFunciones.sFormaPago, //Almacena la forma de pago catalogo cfd2
                                   clsFunciones.sReferenciaCFDI, //Almacena la referencia para sin banco y transferencias  
                                   bCancelacion, false, true, "", "", "", "", "", "");//GeneraXml,GeneraImpreso,actualizaLog
                                }
                                else
                                {
                                    bEnviar = FacElect.GeneraFactura(verCFDI, sFolioGenerado, 1, //1: no General impresión de tickets
                                        MailCliente, false, false, 1, //1: byte no Selecciona el Tipo de cliente, 2.- Publico en General
                                        clsFunciones.sMetodoPago, //Almacena el catalogo de cdfi33 por tipo de metodo de pago
                                        clsFunciones.sReferenciaCFDI, //Almacena la referencia para metodo PPD
                                        bCancelacion, false, true, "", "", "", "", "", "");
                                }
                            }
                            
                            sMsgError = FacElect.strErrorMessage;
                            // A null error message is normalized so the length test below cannot
                            // throw.
                            if (sMsgError == null)
                                sMsgError = "";

                            if (!bEnviar)
                            {
                                // When the web service returns a message, the saved invoice is
                                // kept and the folio is shown so it can be followed up. With no
                                // message, the pending row is deleted and the invoice is cancelled
                                // for the shown total.
                                if (sMsgError.Length > 0)
                                {
                                    MessageBox.Show("FOLIO: " + sFolioGenerado + "\r\n\r\nRespuesta de Servicio Web:\r\n" + sMsgError,
                                        "Error al Generar Factura Electrónica", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    bdFunciones.Ejecuta("DELETE FROM tblFEPendientes WHERE FOLIO='" + sFolioGenerado.Replace("'", "''") + "';");
                                    funciones.bCancelaFE(sFolioGenerado, sCodigoUsuario, Convert.ToDouble(lblTotal.Text.Substring(2)).ToString());
                                }
                            }
                            // Runs whenever Factura saved the invoice, whether or not the
                            // electronic document was issued.
                            limpia();//mandamos a llamar la función para hacer mas ligera la limpieza de captura
                        }
                    }

                } // Fin de la validacion de que si se trae forma de pago
            } // Fin de la validacion de que el importe total es mayor a 0
        } // Fin de la funcion f10

        /// <summary>
        /// Returns true when ValidaTotalCFDI accepts the total. Otherwise the user is asked for a
        /// confirmation code, and only a code of exactly five characters lets the save continue;
        /// that code is handed back for Factura.
        /// </summary>
        private bool ValidarLimiteCFDI(double cTotalFactura, out string ConfirmaCfdi)
        {
            //valida en base a catalogo de global sat el monto maximo permitido para el tipo de factura  CFDI 4.0
            bool cumple = false;
            byte valorPlazo = 1; //valor fijo a tipo 1 que es igual a una vez al mes, posible hit
            ConfirmaCfdi = "";
            double limiteMonto = 0;

            //clase de validaciones cfdi
            PSValidacionesCFDI ValCfdi = new PSValidacionesCFDI();

            cumple = ValCfdi.ValidaTotalCFDI(valorPlazo, cTotalFactura, ref limiteMonto);

            if (cumple == false)
            {
                //mostrar ventana con advertencia y solicitar captura respectiva
                frmCfdiConfirma ConfirmaCFDI = new frmCfdiConfirma();
                ConfirmaCFDI.ShowDialog();
                ConfirmaCfdi = Globales.sConfirmaCfdi;

                if (ConfirmaCfdi.Length == 5)
                    cumple = true;
                
            }
            return cumple;
        }

        /// <summary>
        /// Always shows the use dialog; any non-empty value left in Globales.sUsosCfdi passes and
        /// is returned.
        /// </summary>
        private bool ValidarUsoCFDI(string sCodigoDelCliente, out string UsoCfdi)
        {
            bool cumple = false;
            
            UsoCfdi = "";

            //mostrar ventana con advertencia y solicitar captura respectiva
            frmCfdiUsos UsoCFDI = new frmCfdiUsos();
            UsoCFDI.ShowDialog();
            UsoCfdi = Globales.sUsosCfdi;

            if (UsoCfdi.Length > 0)
                cumple = true;

            return cumple;
        }

        private void btnGuarda_Click(object sender, EventArgs e)
        {
            f10(); // Manda a llamar la funcion que Genera la factura
        }

        private void txtIVA_Leave(object sender, EventArgs e)
        {
            totales();
        }

        private void txtISR_Leave(object sender, EventArgs e)
        {
            totales();
        }

        private void dgvArticulos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Mono shows the value typed into the new row only once this event is over (.NET
            // adds the row as typing starts): the handler runs again then, on the edited cell,
            // and the cursor then goes down as Enter does.
            if (e.RowIndex == dgvArticulos.NewRowIndex)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    dgvArticulos.CurrentCell = dgvArticulos[e.ColumnIndex, e.RowIndex];
                    dgvArticulos_CellEndEdit(sender, e);
                    if (bCantidadCapturada)
                        dgvArticulos.CurrentCell = dgvArticulos[0, e.RowIndex + 1];
                }));
                return;
            }
            // Verifica si la celda Cantidad no esta vacia...
            decimal cantidad;
            if (Convert.ToString(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value) != "")
            {
                cantidad = Convert.ToDecimal(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c1"].Value);
            }
            else
            {
                cantidad = 0;
            }
            decimal precio = Convert.ToDecimal(dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c5"].Value);
            decimal total = cantidad * precio;
            dgvArticulos.Rows[dgvArticulos.CurrentCellAddress.Y].Cells["c6"].Value = total.ToString("#,##0.00"); // Calculamos el cantidad

            totales(); // Manda a llamar la funcion para calcular los total
            // Replays the Enter logic after any edit, including by mouse or Tab, so code lookup,
            // quantity formatting and cursor flags run the same way. The amount is computed in
            // decimal here and in double in KeyDown.
            dgvArticulos_KeyDown(sender, new KeyEventArgs(Keys.Return));
        } // Fin de la funcion CellEndEdit

        private void cmbImpuesto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 occurs while the combo is rebound or cleared, and nothing is recalculated then.
            if (cmbImpuesto.SelectedIndex > -1)
            {
                TipoIva(Convert.ToInt32(clsFunciones.dtImpuestos.Rows[cmbImpuesto.SelectedIndex]["COD_IMP"].ToString()), 1);
                totales(); // manda a llamar a la funcion totales
            }
        }

        private void cmbImpuesto2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbImpuesto2.SelectedIndex > -1)
            {
                TipoIva(Convert.ToInt32(clsFunciones.dtImpuestos.Rows[cmbImpuesto2.SelectedIndex]["COD_IMP"].ToString()), 2);
                totales(); // manda a llamar a la funcion totales
            }
        }

        /// <summary>
        /// Index 1 sets the type for tax 1 and 2 sets it for tax 2; any other value is ignored.
        /// TIPO_IMP must come back as an integer, since Convert.ToInt32 throws on an empty result.
        /// </summary>
        private void TipoIva(int COD_IMP, int index)
        {
            string sTipoImpuesto;

            sTipoImpuesto = bdFunciones.sBusca("SELECT TIPO_IMP FROM tblImpuestos WHERE COD_IMP=" + COD_IMP);

            switch (index)
            {
                case 1:
                    imp1Tipo = Convert.ToInt32(sTipoImpuesto);
                    break;
                case 2:
                    imp2Tipo = Convert.ToInt32(sTipoImpuesto);
                    break;
            }
        }

        private void frmfacturaServicio_KeyDown(object sender, KeyEventArgs e)
        {
            /*Cambiamos el evento para las teclas*/
            if (e.KeyCode == Keys.F6)
            {
                f6();
            }
            if (e.KeyCode == Keys.F7)
            {
                f7();
            }
            if (e.KeyCode == Keys.F10)
            {
                f10();
            }
            if (e.KeyCode == Keys.F2)
            {
                limpia();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void txtCliente_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCliente.Text = funciones.sConfirmaCliente(lblNombre, txtCliente.Text);
                if (txtCliente.Text != "")
                {
                    dgvArticulos.Focus();
                }
                else
                {
                    txtCliente.Focus(); // Le asigna el foco a la caja de texto
                }
            }
        }

        private void btnLimpia_Click(object sender, EventArgs e)
        {
            limpia(); // Manda a limpiar todas las cajas de texto y el datagridview
        }

        private void dgvArticulos_SelectionChanged(object sender, EventArgs e)
        {
            // Mono raises this event again from inside the CurrentCell assignments below, before
            // the current cell changes: one redirection at a time.
            if (bRedireccion) return;
            bRedireccion = true;
            // Si la celda de cantidad esta seleccionada, se redirecciona...
            if (dgvArticulos.CurrentCell.ColumnIndex == 0 && bCantidadCapturada == true)
            {
                if (dgvArticulos.CurrentCellAddress.Y > 0) // Verifica que este en el primer renglon y que devie en el inmediato anterior
                {
                    // After Enter the current row is already the next one, so the cursor returns
                    // to column 1 of the row above; in the first row it stays on the same row.
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y - 1];  // Hace el redireccionamiento
                }
                else // Sino la posiciona en la columna seleccionada
                {
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y];
                }
            }

            // Si la celda código esta seleccionada, se redirecciona...
            if (dgvArticulos.CurrentCell.ColumnIndex == 1 && bArticuloNoExiste == true)
            {
                if (dgvArticulos.CurrentCellAddress.Y > 0) // Verifica que este en el primer renglon y que devie en el inmediato anterior
                {
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y - 1];  // Hace el redireccionamiento
                }
                else // Sino la posiciona en la columna seleccionada
                {
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y]; // Posiciona el cursor en la columna seleccionada
                }
            }

            // Si la celda Descripción esta seleccionada, se redirecciona...
            if (dgvArticulos.CurrentCell.ColumnIndex == 2 && bArticuloNoExiste == true)
            {
                if (dgvArticulos.CurrentCellAddress.Y > 0) // Verifica que este en el primer renglon y que devie en el inmediato anterior
                {
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y - 1]; // Hace el redireccionamiento
                }
                else // Sino la posiciona en la columna seleccionada
                {
                    dgvArticulos.CurrentCell = dgvArticulos[1, dgvArticulos.CurrentCellAddress.Y]; // Posiciona el cursor en la columna seleccionada
                }
            }
            bRedireccion = false;
        } // Fin de la funcion SelectionChanged

        private void txtCliente_Leave(object sender, EventArgs e)
        {
            if (txtCliente.Text != "") // Valida que exista un cliente
            {
                // sConfirmaCliente returns "" for an unknown code, which sends focus back to this
                // box.
                txtCliente.Text = funciones.sConfirmaCliente(lblNombre, txtCliente.Text);
                if (txtCliente.Text != "")
                {
                    dgvArticulos.Focus();  // Le asigna el foco al datagridview
                }
                else
                {
                    txtCliente.Focus(); // Le asigna el foco a la caja de texto
                }
            }
        }

        private void dgvArticulos_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the grid unusable until a customer code is entered.
        /// </summary>
        private void dgvArticulos_Enter(object sender, EventArgs e)
        {
            // validamos que no este vacio el cliente
            if (txtCliente.Text == "")
            {
                txtCliente.Focus();
                txtCliente.Select();
            }
            else if (dgvArticulos.CurrentCell == null) // Mono gives the focus with no current cell
            {
                dgvArticulos.CurrentCell = dgvArticulos.Rows[dgvArticulos.Rows.Count - 1].Cells["c1"];
            }
        }

        private void dgvArticulos_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void cmbImpuesto2_SelectedValueChanged(object sender, EventArgs e)
        {
            // cuando el impuesto es cambiado se manda a llamar la funcion de totales
            totales(); // manda a llamar a la funcion totales
        }

        private void ckbINE_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbINE.Checked)
            {
                btnINE.Enabled = true;
            }
            else
            {
                // Unchecking clears the complement data so a later invoice without INE cannot
                // carry it.
                Globales.TipoProceso = "";
                Globales.TipoComite = "";
                Globales.Ambito = "";
                Globales.ClaveEntidad = "";
                Globales.ClaveContabilidad = "";
                btnINE.Enabled = false;
            }
        }

        private void btnINE_Click(object sender, EventArgs e)
        {
            frmINE INE = new frmINE();
            INE.ShowDialog();
        }

        private void btnDocRelac_Click(object sender, EventArgs e)
        {
            gpbRelacionados.Enabled = true;
            gpbRelacionados.Visible = true;
        }

        private void btnCerrarRel_Click(object sender, EventArgs e)
        {
            gpbRelacionados.Visible = false;
            gpbRelacionados.Enabled = false;
        }

        private void dgvDocRel_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string uuid = "";
            string mensaje = "";
            int rowUuid = 0;
            if (e.RowIndex == dgvDocRel.NewRowIndex) // Mono shows the new row's value only after this event
            {
                BeginInvoke(new MethodInvoker(() => dgvDocRel_CellEndEdit(sender, e)));
                return;
            }
            uuid = Convert.ToString(dgvDocRel[e.ColumnIndex, e.RowIndex].Value);
            rowUuid = e.RowIndex;

            if (!ValidarUuidRelacionado(uuid, rowUuid, out mensaje))
            {
                MessageBox.Show(mensaje, "UUID", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // With a single row, only the uncommitted new row exists, and it cannot be
                // removed, so the cell is emptied instead.
                if (dgvDocRel.RowCount >= 2)
                {
                    // Removing a row from inside its own CellEndEdit raises a reentrancy error in
                    // DataGridView. The removal is therefore queued with BeginInvoke to run after
                    // the edit has finished, and rowUuid is captured so the queued call removes
                    // the edited row.
                    BeginInvoke(new MethodInvoker(() => dgvDocRel.Rows.RemoveAt(rowUuid)));
                }
                else
                {
                    dgvDocRel.CurrentCell.Value = "";
                }
            }
        }

        /// <summary>
        /// An empty value is valid so blank rows pass. Only 36-character values are checked
        /// further, against the 8-4-4-4-12 layout: hyphens at positions 8, 13, 18 and 23 and
        /// letters or digits elsewhere. Any other length stays invalid with "Valor inválido".
        /// </summary>
        private bool ValidarUuidRelacionado(string uuid, int rowUuid, out string mensaje)
        {
            bool esValido = false;
            mensaje = "Valor inválido";

            if (uuid.Length == 0)
            { esValido = true; }
            else if (uuid.Length == 36)
            {
                string chart;
                for (int i = 0; i < uuid.Length; i++)
                {
                    chart = uuid.Substring(i, 1).ToString();
                    switch (i)
                    {
                        case 8:
                        case 13:
                        case 18:
                        case 23: //Valida los guiones
                            if (chart == "-")
                            {
                                esValido = true;
                            }
                            else
                            {
                                esValido = false;
                            }
                            break;
                        default: //Con esta funcion valida letras y numeros
                            esValido = funciones.IsAlphaNum(chart);
                            break;
                    }

                    // The first bad character ends the scan so a later valid character cannot
                    // overwrite the result.
                    if (esValido == false) { break; }
                }
            }
            //Valida uuid repetidos
            if (esValido)
            {
                string uuidFila;
                // The last row is the new row, and the edited row is skipped so a value is not
                // compared with itself. A match in any other row marks the value invalid with
                // "UUID repetido".
                for (int i = 0; i < dgvDocRel.Rows.Count - 1; i++)
                {
                    if (rowUuid != i)
                    {
                        uuidFila = dgvDocRel.Rows[i].Cells["dataGridViewTextBoxUuid"].Value.ToString();
                        if (uuidFila.Length > 0 && uuidFila == uuid)
                        {
                            esValido = false;
                            mensaje = "UUID repetido";
                        }
                    }
                }
            }


            return esValido;
        }

        private void cmbTipRel_SelectedIndexChanged(object sender, EventArgs e)
        {
            String claveTipoRel = cmbTipRel.SelectedValue.ToString();
            // The key is shown with a leading zero, so 4 becomes "04". A non-numeric value leaves
            // the label unchanged.
            if (funciones.IsNumeric(claveTipoRel))
                lblTipRel.Text = "0" + cmbTipRel.SelectedValue.ToString();
        }
    }
}
