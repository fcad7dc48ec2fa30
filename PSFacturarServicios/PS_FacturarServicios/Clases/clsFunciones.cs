using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Windows.Forms;
using PS_Conexiones;
using PS_VariablesGlobales;
using PSInterfacesBasculas.BaseDatos;
using PS_FacturarServicios.Ventanas;

namespace PS_FacturarServicios.Clases
{
    /// <summary>
    /// Funciones de la ventana de facturar servicios: catálogos, búsquedas, importes, folios y el
    /// guardado de la factura. Los valores de las consultas van como parámetros.
    /// </summary>
    internal class clsFunciones
    {
        /// <summary>
        /// Static, so every instance shares these tables. Each load replaces the whole table.
        /// </summary>
        internal static DataTable dtImpuestos = new DataTable();
        internal static DataTable dtTiposRelacion = new DataTable();
        internal static DataTable dtUnidades = new DataTable();

        // Capturados por frmCFDiTipoReferencia
        internal static string sNombre = "";
        internal static string sNumeroReferencia = "";
        internal static string sTipoReferencia = "";

        // Capturados por frmCapturaPago
        internal static string sFormaPago = "";
        internal static string sReferencia = "";
        internal static string sReferenciaCFDI = "";
        internal static string sMetodoPago = "";
        internal static bool bFormaPago = false;

        #region Acceso a datos
        private static DbConnection Conexion()
        {
            return Conexiones.Conexion(Globales.sCadenaDeConexionBD, Globales.bytManejadorBD);
        }

        internal static DataTable Tabla(string sql, params object[] valores)
        {
            DataTable tabla = new DataTable();
            using (DbConnection cnx = Conexion())
            using (DbDataReader dr = Conexiones.Comando(cnx, null, sql, valores).ExecuteReader())
            {
                tabla.Load(dr);
            }
            return tabla;
        }

        internal static string Valor(string sql, params object[] valores)
        {
            using (DbConnection cnx = Conexion())
            {
                object valor = Conexiones.Comando(cnx, null, sql, valores).ExecuteScalar();
                // A missing row and a database null both come back as "", so callers test Length
                // instead of null.
                return valor == null || valor == DBNull.Value ? "" : valor.ToString();
            }
        }
        #endregion

        public void TablaImpuestos()
        {
            dtImpuestos = Tabla("SELECT COD_IMP, DES_IMP, POR_IMP, TIPO_IMP FROM tblImpuestos ORDER BY COD_IMP");
        }

        /// <summary>Catálogo c_TipoRelacion del SAT.</summary>
        public void TablaTiposRelacion()
        {
            dtTiposRelacion = Tabla("SELECT Id, Descripcion FROM tblTiposRelacion ORDER BY Id");
        }

        /// <summary>
        /// El folio que sigue en la serie de la factura, como "FACT-16"; folGrl lleva solo el
        /// número.
        /// </summary>
        public string sFolio(out string folGrl)
        {
            // Only a preview for display. Factura takes its own number inside its transaction, so
            // the saved folio can differ if another invoice is saved between the two.
            string ultimo = Valor("SELECT ULTIMO_FOLIO FROM tblSeriesFacturas WHERE SERIE = ?", frmFacturaServicio.sSerieFactura);
            // A missing row or a null comes back as "" and counts as 0, so the first folio is 1.
            // ULTIMO_FOLIO 15 gives folGrl "16", and "FACT-16" for series FACT.
            folGrl = ((ultimo.Length > 0 ? Convert.ToInt32(ultimo) : 0) + 1).ToString();
            return frmFacturaServicio.sSerieFactura + "-" + folGrl;
        }

        /// <summary>Las referencias por renglón son de la versión 4.0 del CFDI.</summary>
        public bool versionFE()
        {
            // 40 is version 4.0.
            return frmFacturaServicio.iVersionCfdi == 40;
        }

        /// <summary>Deja pasar dígitos, punto, signo y teclas de control.</summary>
        public void SoloNumerosYSignos(KeyPressEventArgs e)
        {
            // Checked per key only, so several dots or signs can still be typed. IsNumeric checks
            // the whole text.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>El código como está guardado, o "" si el artículo no existe.</summary>
        public string sVerificaArticulo(string codigo)
        {
            return Valor("SELECT COD1_ART FROM tblCatArticulos WHERE COD1_ART = ?", codigo.Trim());
        }

        public string sCuadroBusquedaArticulo(string filtro)
        {
            // Set before the search, since FrmBusqueda reads it in its constructor to show
            // articles (1) or clients (2).
            Globales.bytTablaBusqueda = 1;
            return new clsBaseDatos().sCuadroBusca("SELECT COD1_ART AS `COD`, DES1_ART AS `DESC` FROM tblCatArticulos ORDER BY DES1_ART");
        }

        /// <summary>
        /// Precio de la unidad base del artículo (EQV_UND = 1) y su importe por la cantidad.
        /// </summary>
        public void Importes(string codigo, double cantidad, string cliente, out double precio, out double neto)
        {
            string valor = Valor("SELECT PRE_UND FROM tblUndCosPreArt WHERE EQV_UND = 1 AND COD1_ART = ?", codigo);
            // An article without a base-unit price gets 0.
            precio = valor.Length > 0 ? Convert.ToDouble(valor) : 0;
            // Rounded to cents. For example, precio 10.333 and cantidad 3 give 30.999, kept as 31.
            neto = Math.Round(precio * cantidad, 2);
        }

        public void TablasUnidades(string codigo)
        {
            dtUnidades = Tabla("SELECT COD_UND FROM tblUndCosPreArt WHERE COD1_ART = ? ORDER BY EQV_UND", codigo);
        }

        public string sCuadroBusquedaCliente(Label lblNombre)
        {
            Globales.bytTablaBusqueda = 2;
            string codigo = new clsBaseDatos().sCuadroBusca("SELECT COD_CLI AS `COD`, NOM_CLI AS `Nombre` FROM tblCatClientes ORDER BY NOM_CLI");
            return sConfirmaCliente(lblNombre, codigo);
        }

        /// <summary>El código si el cliente existe, con su nombre en la etiqueta; si no, "".</summary>
        public string sConfirmaCliente(Label lblNombre, string codigo)
        {
            lblNombre.Text = codigo.Length > 0 ? Valor("SELECT NOM_CLI FROM tblCatClientes WHERE COD_CLI = ?", codigo.Trim()) : "";
            // The label's text decides the result. An empty code, or a code with no client name,
            // returns "" and leaves the label blank.
            return lblNombre.Text.Length > 0 ? codigo.Trim() : "";
        }

        /// <summary>
        /// Guarda la factura en una transacción: toma el folio de la serie, el encabezado (cliente,
        /// importes, impuestos, retenciones, pago, uso y confirmación del CFDI), un renglón por
        /// artículo de la cuadrícula, los UUID relacionados, y deja el folio pendiente de timbrar.
        /// </summary>
        public bool Factura(string sCodigoIva, decimal cPorcentajeIva, int iEsCredito, string sSucFact, string sCodigoUsuario,
            double total, double impuesto1, double subtotal, string cliente, string serie, short codigoEmpresa, bool bFactPorEmp,
            DataGridView dgvArticulos, double pctRetIva, decimal retIva, double pctRetIsr, decimal retIsr, out string sFolioGenerado,
            string sCodigoIva2, double impuesto2, decimal cPorcentajeIva2, string usoCfdi, string confirmaCfdi, string docsRelac,
            DataGridView dgvDocRel, int claveRelacion)
        {
            sFolioGenerado = "";
            using (DbConnection cnx = Conexion())
            {
                // The folio increment and every insert below share this transaction, so either the
                // whole invoice is saved or none of it is, series counter included.
                DbTransaction tx = cnx.BeginTransaction();
                try
                {
                    // Incrementing before reading means the number read back is the one this
                    // transaction wrote, not a value read earlier outside it.
                    Conexiones.Comando(cnx, tx, "UPDATE tblSeriesFacturas SET ULTIMO_FOLIO = ULTIMO_FOLIO + 1 WHERE SERIE = ?", serie).ExecuteNonQuery();
                    int numero = Convert.ToInt32(Conexiones.Comando(cnx, tx, "SELECT ULTIMO_FOLIO FROM tblSeriesFacturas WHERE SERIE = ?", serie).ExecuteScalar());
                    string folio = serie + "-" + numero;
                    // Payment fields come from the statics filled by frmCapturaPago and must be
                    // set before saving. sReferenciaCFDI goes into REFERENCIA. ESTATUS 1 is the
                    // active state that bCancelaFE changes to 0.
                    Conexiones.Comando(cnx, tx, "INSERT INTO tblFacturas (FOLIO, SERIE, NUM_FOL, COD_EMP, COD_SUCU, COD_CLI, COD_USU, FECHA, SUBTOTAL, " +
                        "COD_IMP1, POR_IMP1, IMPUESTO1, COD_IMP2, POR_IMP2, IMPUESTO2, POR_RET_IVA, RET_IVA, POR_RET_ISR, RET_ISR, TOTAL, " +
                        "ES_CREDITO, FORMA_PAGO, METODO_PAGO, REFERENCIA, USO_CFDI, CONFIRMACION, TIPO_RELACION, ESTATUS) " +
                        "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)",
                        folio, serie, numero, codigoEmpresa, sSucFact, cliente, sCodigoUsuario, DateTime.Now, subtotal,
                        sCodigoIva, cPorcentajeIva, impuesto1, sCodigoIva2, cPorcentajeIva2, impuesto2, pctRetIva, retIva, pctRetIsr, retIsr, total,
                        iEsCredito, sFormaPago, sMetodoPago, sReferenciaCFDI, usoCfdi, confirmaCfdi, claveRelacion).ExecuteNonQuery();
                    int renglon = 0;
                    foreach (DataGridViewRow fila in dgvArticulos.Rows)
                    {
                        string codigo = Convert.ToString(fila.Cells["c2"].Value);
                        // Convert.ToString turns a null cell into "", so empty rows are skipped
                        // here.
                        if (codigo.Length == 0) continue;
                        // Counted only for rows with a code, so renglones run 1, 2, 3 with no gaps
                        // even when blank rows are skipped.
                        renglon++;
                        Conexiones.Comando(cnx, tx, "INSERT INTO tblrenfacturas (FOLIO, RENGLON, CANTIDAD, COD1_ART, DESCRIPCION, COD_UND, PRECIO, IMPORTE, NOMBRE_REF, NUM_REF, TIPO_REF) " +
                            "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                            folio, renglon, Convert.ToDecimal(fila.Cells["c1"].Value), codigo, Convert.ToString(fila.Cells["c3"].Value),
                            Convert.ToString(fila.Cells["c4"].Value), Convert.ToDecimal(fila.Cells["c5"].Value), Convert.ToDecimal(fila.Cells["c6"].Value),
                            Convert.ToString(fila.Cells["c7"].Value), Convert.ToString(fila.Cells["c8"].Value), Convert.ToString(fila.Cells["c9"].Value)).ExecuteNonQuery();
                    }
                    foreach (DataGridViewRow fila in dgvDocRel.Rows)
                    {
                        string uuid = Convert.ToString(fila.Cells["dataGridViewTextBoxUuid"].Value);
                        if (uuid.Length > 0)
                            Conexiones.Comando(cnx, tx, "INSERT INTO tblFacturasRelacionadas (FOLIO, UUID, TIPO_RELACION) VALUES (?, ?, ?)", folio, uuid, claveRelacion).ExecuteNonQuery();
                    }
                    // Inserted last and inside the transaction, so a folio is pending only when
                    // its header and rows were saved.
                    Conexiones.Comando(cnx, tx, "INSERT INTO tblFEPendientes (FOLIO, FECHA) VALUES (?, ?)", folio, DateTime.Now).ExecuteNonQuery();
                    tx.Commit();
                    // Set only after Commit. On failure the caller gets "" and false.
                    sFolioGenerado = folio;
                    return true;
                }
                catch (Exception ex)
                {
                    // Rolling back also undoes the increment, so the next save takes the same
                    // folio number again.
                    tx.Rollback();
                    MessageBox.Show("No se guardó la factura: " + ex.Message, "Facturar servicios", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
        }

        /// <summary>Cancela una factura guardada cuyo CFDI no se emitió.</summary>
        public bool bCancelaFE(string folio, string usuario, string total)
        {
            using (DbConnection cnx = Conexion())
            {
                // True only when a row with that folio was updated.
                return Conexiones.Comando(cnx, null, "UPDATE tblFacturas SET ESTATUS = 0, COD_USU_CANC = ?, FECHA_CANC = ? WHERE FOLIO = ?",
                    usuario, DateTime.Now, folio).ExecuteNonQuery() > 0;
            }
        }

        public bool IsAlphaNum(string cadena)
        {
            foreach (char c in cadena)
                if (!char.IsLetterOrDigit(c)) return false;
            // An empty string is not alphanumeric.
            return cadena.Length > 0;
        }

        public bool IsNumeric(string cadena)
        {
            double numero;
            // NumberStyles.Any with the current culture also accepts group separators, a currency
            // symbol and an exponent.
            return double.TryParse(cadena, NumberStyles.Any, CultureInfo.CurrentCulture, out numero);
        }
    }
}
