/*
 * Fills Windows Forms controls from a selected grid row or from database queries, builds list box
 * items, and draws prescriptions, receipts and multi-page reports on an AxViewPro preview control.
 * The catalog methods read cells by counting positions back from ColumnCount, so they depend on
 * the grid's column order. Report drawing shares static state: iRenglon is the vertical cursor,
 * pagina is the page number, and encabezado, fechaDel and fechaAl let each page-break helper
 * redraw the same heading. Reportes sets that state, builds SQL for the chosen report, calls a
 * heading method, a column-heading method and a body method, and then resets iRenglon and pagina.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using AxVIEWPR32Lib;
using PS_ComponentesNET;

namespace ZenviTec
{
    /// <summary>
    /// Every member is static. The fields below keep their values between calls and are shared by
    /// every caller, and a report body relies on the cursor and heading values that Reportes and
    /// the heading methods left in them.
    /// </summary>
    class CA_DespliegaDatos
    {
        /// <summary>
        /// Vertical drawing position for the reports. EncabezadoReportes moves it down 300 before
        /// its first line, body methods add to it for each printed row, each page-break helper sets
        /// it back to 0, and Reportes returns it to 0 after the preview so the next report starts
        /// at the top.
        /// </summary>
        public static int iRenglon = 0;
        /// <summary>
        /// Page number printed by EncabezadoReportes. Each page-break helper increments it before
        /// redrawing the heading, and Reportes sets it back to 1 when a report finishes.
        /// </summary>
        public static int pagina = 1;
        /// <summary>
        /// Cursor threshold for a new page: body methods call their page-break helper once iRenglon
        /// reaches 14200. In the consultation report the headings leave the cursor at 1850 and each
        /// row adds 300, so about (14200 - 1850) / 300, roughly 41 rows, fit on a page.
        /// </summary>
        public static int longitudMax = 14200;
        /// <summary>
        /// Index of the grid row shown by the catalog Despliega methods, converted from fila.
        /// ReporteReceta declares a local int with the same name, which hides this field there.
        /// </summary>
        public static int renglon;
        /// <summary>
        /// Column cursor for the catalog methods. It starts at Tabla.ColumnCount and is decremented
        /// to reach each cell counted from the right-hand end of the row.
        /// </summary>
        public static int columna;
        /// <summary>
        /// Line count written by saltodelinea. It starts at 1 and grows each time a word overflows
        /// the width budget, and it also counts lines beyond the five kept in Datos.
        /// </summary>
        public static int cuenta;
        /// <summary>
        /// Index of the Datos slot that saltodelinea is filling. Slots from 5 upward are counted
        /// but not stored.
        /// </summary>
        public static int lineaActual;
        /// <summary>
        /// Character length of the last text given to saltodelinea, spaces included.
        /// </summary>
        public static int largoTexto;
        /// <summary>
        /// Running width estimate in saltodelinea. Each character of a word adds 110 units, and the
        /// total is compared with 8600.
        /// </summary>
        public static int anchoLinea;
        /// <summary>
        /// Row index text returned by CA_General.BuscaId for the selected grid row. It is passed to
        /// Convert.ToInt32, so it must be an integer string.
        /// </summary>
        public static string fila;
        /// <summary>
        /// Text of cell 1 of the selected row. An empty value means no data row is selected, and
        /// the catalog methods then show a warning instead of filling the form.
        /// </summary>
        public static string descripcionFila;
        /// <summary>
        /// These three codes are read in DespliegaDatosPaciente and resolved to display text after
        /// the connection is closed. They are static, so when no patient row is found the previous
        /// call's codes are resolved again.
        /// </summary>
        public static string codigoCiudad;
        public static string codigoEstado;
        public static string codigoPais;
        /// <summary>
        /// Title of the report in progress, set by Reportes. The page-break helpers pass it back to
        /// EncabezadoReportes so that every page repeats it.
        /// </summary>
        public static string encabezado;
        /// <summary>
        /// Start and end of the date range as the user typed them, kept so the page-break helpers
        /// can reprint the range in each page heading.
        /// </summary>
        public static string fechaDel;
        public static string fechaAl;
        /// <summary>
        /// Medicine name taken from the selected list item in DespliegaMedicinasEnDGV. It is
        /// reassigned only when the list text is non-empty, so an empty selection reuses the
        /// previous name. The medicamento parameter of Reportes hides this field.
        /// </summary>
        public static string medicamento;
        /// <summary>
        /// Price text for the medicine row being added. It becomes 0.00 when no unit-price row
        /// matches the article code.
        /// </summary>
        public static string precio;
        /// <summary>
        /// Last-consultation date text from Reportes. CuerpoReporteExpedientesResumidoNoHistorial
        /// compares each row against it and prints it as that report's last-visit column.
        /// </summary>
        public static string ultimaConsulta;

        /// <summary>
        /// Company row from tblEmpresas, fetched through ObtieneDatosParaDataTableDelfin on
        /// CA_General.ConexionD. Only row 0 is read, for the company name, address and phone.
        /// </summary>
        public static DataTable DatosEmpresa;
        /// <summary>
        /// Doctor data from a cross join of tblmedicos and tblpersonas, with both tables filtered
        /// by the same Id_Medico. It therefore has rows only when the id exists in both tables.
        /// </summary>
        public static DataTable DatosMedico;
        /// <summary>
        /// Prescribed medicines for the folio, ordered by Cod_Art. Its row count decides how many
        /// medicine lines ReporteReceta draws.
        /// </summary>
        public static DataTable DatosReceta;
        /// <summary>
        /// The tblHistorial row for the folio. Its row 0 supplies the service type, the patient
        /// code and the consulting room used by the later queries.
        /// </summary>
        public static DataTable DatosConsulta;
        /// <summary>
        /// Service row matching the consultation's Tipo_Consulta, which gives the service name and
        /// price printed in the footer.
        /// </summary>
        public static DataTable DatosServicio;
        /// <summary>
        /// Patient name and group code from tblCatClientes, read through the point-of-sale
        /// connection.
        /// </summary>
        public static DataTable DatosPaciente;
        /// <summary>
        /// Result of the SQL that Reportes builds, handed to the body method that draws it.
        /// </summary>
        public static DataTable tabladedatos;
        /// <summary>
        /// Print configuration row. Each flag is compared with the text "1", and any other value
        /// counts as off.
        /// </summary>
        public static DataTable DatosConfiguracion;
        /// <summary>
        /// Concept definitions with Tipo_Concepto 2, loaded only when Conceptos_Cons is on. Its
        /// rows are paired by position with the consultation's concept values.
        /// </summary>
        public static DataTable DatosConceptos;

        /// <summary>
        /// Words of the last text given to saltodelinea, split on single spaces.
        /// </summary>
        public static string[] split;
        /// <summary>
        /// Up to five wrapped lines built by saltodelinea, each ending in a space. Methods that
        /// have a parameter or local named Datos hide this field.
        /// </summary>
        public static string[] Datos;

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Editar... Catálogo Consultorios
        /// </summary>
        public static void DespliegaDatosConsultorio(TextBox id, TextBox DescripcionConsuntorio, CheckBox UsoConsultorio, TextBox PrefijoFolio, TextBox FolioConsultorio, TextBox FolioReceta, TextBox direccion, CheckBox pedido, DataGridView Tabla)
        {
            // BuscaId is called twice, once for fila and once to index the description cell, and
            // both calls must return the same row. The cell Value must be non-null, because
            // ToString is called on it directly.
            fila = CA_General.BuscaId(Tabla);
            descripcionFila = Tabla.Rows[Convert.ToInt32(CA_General.BuscaId(Tabla))].Cells[1].Value.ToString();
            // An empty description marks a row without data. In that case the else branch shows a
            // warning and resets the form's caso.
            if (descripcionFila != "")
            {
                // ColumnCount is turned into text and back into an int, which gives the same
                // number. A grid with no columns skips the filling without showing the warning.
                columna = Convert.ToInt32(Tabla.ColumnCount.ToString());
                renglon = Convert.ToInt32(fila);
                if (columna > 0)
                {
                    columna--;

                    // Cells are taken by fixed index from 7 down to 1, so the grid must keep this
                    // order: description 1, address 2, use flag 3, order flag 4, prefix 5, room
                    // folio 6, prescription folio 7.
                    FolioReceta.Text = Tabla.Rows[renglon].Cells[7].Value.ToString();
                    columna--;
                    FolioConsultorio.Text = Tabla.Rows[renglon].Cells[6].Value.ToString();
                    columna--;
                    PrefijoFolio.Text = Tabla.Rows[renglon].Cells[5].Value.ToString();
                    columna--;
                    // Only the exact text "SI" checks the box. Lower-case si, an accented form or
                    // an empty cell all leave it unchecked.
                    if (Tabla.Rows[renglon].Cells[4].Value.ToString() == "SI")
                    {
                        pedido.Checked = true;
                    }
                    else
                    {
                        pedido.Checked = false;
                    }
                    columna--;
                    // Cell 3 uses the same exact "SI" rule as cell 4.
                    if (Tabla.Rows[renglon].Cells[3].Value.ToString() == "SI")
                    {
                        UsoConsultorio.Checked = true;
                    }
                    else
                    {
                        UsoConsultorio.Checked = false;
                    }
                    columna--;
                    direccion.Text = Tabla.Rows[renglon].Cells[2].Value.ToString();
                    columna--;
                    DescripcionConsuntorio.Text = Tabla.Rows[renglon].Cells[1].Value.ToString();
                    columna--;
                    // The id comes from the column whose Name is Identificador, so it is found
                    // wherever that column sits. A grid without such a column throws.
                    id.Text = Tabla.Rows[renglon].Cells["Identificador"].Value.ToString();
                    columna--;
                }
            }
            else
            {
                MessageBox.Show("Seleccione una Celda con Datos");
                // The catalog form's static caso is changed only on this empty-row path. A
                // successful load leaves it untouched.
                FrmCatalogoConsultorios.caso = 0;
            }
        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Editar... Catálogo Conceptos Consultorios
        /// </summary>
        public static void DespliegaDatosConceptos(TextBox Id, TextBox NuevoConcepto, ComboBox combo, CheckBox Vigente, CheckBox imprimir, DataGridView Tabla, DbConnection conexion)
        {
            // The row is checked the same way as in the other catalog methods: the description in
            // cell 1 must be non-empty.
            fila = CA_General.BuscaId(Tabla);
            descripcionFila = Tabla.Rows[Convert.ToInt32(CA_General.BuscaId(Tabla))].Cells[1].Value.ToString();
            if (descripcionFila != "")
            {
                columna = Convert.ToInt32(Tabla.ColumnCount.ToString());
                renglon = Convert.ToInt32(fila);
                if (columna > 0)
                {
                    // Columns are addressed from the end of the row. In a 6-column grid, cell 4
                    // (ColumnCount - 2) gives the Vigente flag, cell 5 the print flag, cell 3 the
                    // combo text, cell 2 the concept and cell 1 the id.
                    int columnaAux = columna - 2;
                    // The flag cells hold the text Activo. Anything else, including lower-case
                    // activo, unchecks the box.
                    if (Tabla.Rows[renglon].Cells[columnaAux].Value.ToString() == "Activo")
                    {
                        Vigente.Checked = true;
                    }
                    else
                    {
                        Vigente.Checked = false;
                    }

                    columnaAux = columna - 1;
                    if (Tabla.Rows[renglon].Cells[columnaAux].Value.ToString() == "Activo")
                    {
                        imprimir.Checked = true;
                    }
                    else
                    {
                        imprimir.Checked = false;
                    }

                    // Jumping to ColumnCount - 3 skips the two flag columns already read. The
                    // decrements that follow walk left to the concept and then the id.
                    columna = columna - 3;
                    combo.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    NuevoConcepto.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    Id.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                }
            }
            else
            {
                MessageBox.Show("Seleccione una Celda con Datos");
                FrmCatalogoConceptos.caso = 0;
            }
        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Editar... Servcios Médicos
        /// </summary>
        public static void DespliegaDatosServiciosMedicos(TextBox Id, TextBox DescServicio, TextBox Precio, CheckBox CobraPV, CheckBox RegistraConsulta, DataGridView Tabla)
        {
            fila = CA_General.BuscaId(Tabla);
            descripcionFila = Tabla.Rows[Convert.ToInt32(CA_General.BuscaId(Tabla))].Cells[1].Value.ToString();
            if (descripcionFila != "")
            {
                columna = Convert.ToInt32(Tabla.ColumnCount.ToString());
                renglon = Convert.ToInt32(fila);
                if (columna > 0)
                {
                    // Columns are read from the right. In a 5-column grid, cell 4 is the charge
                    // flag, 3 the price, 2 the register-consultation flag, 1 the description and 0
                    // the id.
                    columna--;
                    if (Tabla.Rows[renglon].Cells[columna].Value.ToString() == "SI")
                    {
                        CobraPV.Checked = true;
                    }
                    else
                    {
                        CobraPV.Checked = false;
                    }
                    columna--;
                    Precio.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();

                    // The price text is parsed with the current culture, and a non-numeric cell
                    // throws FormatException. A zero price disables the charge checkbox but keeps
                    // the checked state just read, so a SI row with price 0 stays checked and
                    // greyed out.
                    decimal Costo = Convert.ToDecimal(Precio.Text);
                    if (Costo != 0)
                        CobraPV.Enabled = true;
                    else
                        CobraPV.Enabled = false;

                    columna--;
                    // The register-consultation flag uses the same exact "SI" test as the charge
                    // flag.
                    if (Tabla.Rows[renglon].Cells[columna].Value.ToString() == "SI")
                    {
                        RegistraConsulta.Checked = true;
                    }
                    else
                    {
                        RegistraConsulta.Checked = false;
                    }
                    columna--;
                    DescServicio.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    Id.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                }
            }
            else
            {
                MessageBox.Show("Seleccione una Celda con Datos");
                FrmCatalogoServiciosMedicos.caso = 0;
            }
        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Editar... Catálogo Médicos
        /// </summary>
        public static void DespliegaDatosMedicos(TextBox txtUsuario, TextBox txtNombre, TextBox txtDireccion, TextBox txtT_Casa,
            TextBox txtT_Movil, TextBox txtT_Trabajo, TextBox txtCurp, ComboBox cmbCiudad, ComboBox cmbEstado, ComboBox cmbPais,
            TextBox txtImagen, CheckBox ckbActivo, ComboBox cmbUsuario, TextBox txtCedula, TextBox txtPre_Folio, TextBox txtCom_Consulta,
            TextBox txtCom_Venta, TextBox txtEscuela, TextBox txtEspecialidad, TextBox txtInstutucion, TextBox txtFolio, 
            DataGridView Tabla, DbConnection conexionPV)
        {
            // This catalog tests cell 0 for emptiness instead of cell 1, and it reuses fila as the
            // row index.
            fila = CA_General.BuscaId(Tabla);
            if (Tabla.Rows[Convert.ToInt32(fila)].Cells[0].Value.ToString() != "")
            {
                columna = Convert.ToInt32(Tabla.ColumnCount.ToString());
                renglon = Convert.ToInt32(fila);
                if (columna > 0)
                {
                    // Starting at ColumnCount - 2 skips the last column; the prescription folio is
                    // read by the column name Folio_Receta instead. In a 22-column grid the walk
                    // reads cell 20 for the school and ends at cell 1 for txtUsuario, so the grid
                    // needs at least 21 columns in this exact order.
                    columna -= 2;
                    txtFolio.Text = Tabla.Rows[renglon].Cells["Folio_Receta"].Value.ToString();
                    txtEscuela.Text = ComponentesNetGeneral.ReemplazarCadena(Tabla.Rows[renglon].Cells[columna].Value.ToString(),"/","\\");
                    columna--;
                    txtInstutucion.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtEspecialidad.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    // Commission values are parsed with the current culture and formatted with
                    // ##0.00, so 7.5 shows as 7.50 and 0 as 0.00. A cell that is not a number
                    // throws FormatException.
                    txtCom_Venta.Text = string.Format(("{0:##0.00}"), Convert.ToDecimal(Tabla.Rows[renglon].Cells[columna].Value.ToString()));
                    columna--;
                    txtCom_Consulta.Text = string.Format(("{0:##0.00}"), Convert.ToDecimal(Tabla.Rows[renglon].Cells[columna].Value.ToString()));
                    columna--;
                    txtPre_Folio.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtCedula.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    // The same user-code cell is used in two places. The raw code goes to the
                    // form's static codUsu, and the combo shows what ObtieneStringIdParaComboBox
                    // returns for it against tblUsuarios.
                    FrmCatalogoMedicos.codUsu = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    cmbUsuario.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("NOM_USU", "tblUsuarios", "COD_USU", Tabla.Rows[renglon].Cells[columna].Value.ToString(), conexionPV);
                    columna--;
                    // Only the exact text Activo checks the active box.
                    if (Tabla.Rows[renglon].Cells[columna].Value.ToString() == "Activo")
                    {
                        ckbActivo.Checked = true;
                    }
                    else
                    {
                        ckbActivo.Checked = false;
                    }
                    columna--;
                    txtImagen.Text = ComponentesNetGeneral.ReemplazarCadena(Tabla.Rows[renglon].Cells[columna].Value.ToString(), "/", "\\");
                    columna--;
                    // The country, state and city cells hold codes. Each code is passed to
                    // ObtieneStringIdParaComboBox on conexionPV together with its description
                    // column, table and key column, and the returned text fills the combo.
                    cmbPais.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_PAIS", "tblPais", "COD_PAIS", Tabla.Rows[renglon].Cells[columna].Value.ToString(), conexionPV);
                    columna--;
                    cmbEstado.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_EST", "tblEstado", "COD_EST", Tabla.Rows[renglon].Cells[columna].Value.ToString(), conexionPV);
                    columna--;
                    cmbCiudad.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_CID", "tblCiudad", "COD_CID", Tabla.Rows[renglon].Cells[columna].Value.ToString(), conexionPV);
                    columna--;
                    txtCurp.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtT_Trabajo.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtT_Movil.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtT_Casa.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtDireccion.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtNombre.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna--;
                    txtUsuario.Text = Tabla.Rows[renglon].Cells[columna].Value.ToString();
                    columna -= 2;
                }
            }
            else
            {
                MessageBox.Show("Seleccione una Celda con Datos");
                FrmCatalogoMedicos.caso = 0;
            }

        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Nuevo... Catálogo Pacientes
        /// </summary>
        public static void DespliegaDatosPaciente(TextBox codigo, TextBox nombre, TextBox direccion, TextBox colonia, TextBox codigopostal, ComboBox ciudad, ComboBox estado, ComboBox pais, TextBox tel_1, TextBox tel_2, TextBox tel_3, TextBox rfc, TextBox curp, TextBox mail, TextBox Imagen, DateTimePicker fecha, bool nuevoPaciente, TextBox num_ext, TextBox num_int, DbConnection conexionPV)
        {
            // caso is set to 1 before anything else, so it keeps that value even when the lookup
            // below finds no patient.
            FrmAltaPaciente.caso = 1;
            DbCommand declaracion = conexionPV.CreateCommand();
            DbDataReader lector;
            // The ? placeholder is positional, so the single parameter added below binds to
            // COD_CLI by order rather than by name. The patient code is taken from the codigo box
            // itself.
            string consulta = "SELECT COD_CLI, NOM_CLI, CALL_NUM, COL_CLI, COP_CLI, COD_CID, COD_EST, COD_PAIS, TEL1_CLI, TEL2_CLI, FAX_CLI, RFC_CLI, MAIL_CLI, ARCHIVO, NUM_EXT, NUM_INT FROM tblCatClientes WHERE COD_CLI = ?";
            declaracion.CommandText = consulta;
            DbParameter parametroCodigo = declaracion.CreateParameter();
            parametroCodigo.Value = codigo.Text;
            declaracion.Parameters.Add(parametroCodigo);
            // The connection is opened here and closed after the read loop. The description
            // lookups that follow receive the same conexionPV object while it is closed.
            conexionPV.Open();
            lector = declaracion.ExecuteReader();
            // When several rows match, each one overwrites the controls and the last one stays.
            // When none match, the controls keep their previous text and the static code fields
            // keep the previous call's codes.
            while (lector.Read() == true)
            {
                codigo.Text = lector.GetValue(0).ToString();
                nombre.Text = lector.GetValue(1).ToString();
                direccion.Text = lector.GetValue(2).ToString();
                colonia.Text = lector.GetValue(3).ToString();
                codigopostal.Text = lector.GetValue(4).ToString();
                // The codes are stored in static fields rather than resolved inside the loop, so
                // the description lookups run only after the connection is closed.
                codigoCiudad = lector.GetValue(5).ToString(); //Ciudad
                codigoEstado = lector.GetValue(6).ToString(); //Estado
                codigoPais = lector.GetValue(7).ToString(); //Pais
                tel_1.Text = lector.GetValue(8).ToString();
                tel_2.Text = lector.GetValue(9).ToString();
                tel_3.Text = lector.GetValue(10).ToString();
                rfc.Text = lector.GetValue(11).ToString();
                mail.Text = lector.GetValue(12).ToString();
                Imagen.Text = ComponentesNetGeneral.ReemplazarCadena(lector.GetValue(13).ToString(), "/", "\\");
                num_ext.Text = lector.GetValue(14).ToString();
                num_int.Text = lector.GetValue(15).ToString();            
            }
            conexionPV.Close();

            ciudad.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_CID", "tblCiudad", "COD_CID", codigoCiudad, conexionPV);
            estado.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_EST", "tblEstado", "COD_EST", codigoEstado, conexionPV);
            pais.Text = ComponentesNetGeneral.ObtieneStringIdParaComboBox("DES_PAIS", "tblPais", "COD_PAIS", codigoPais, conexionPV);

            // Existing patients also get their birth date. It is read from tblExpedientes through
            // an ODBC factory command bound to CA_General.ConexionCA, and Fill opens and closes
            // that connection itself when it is closed.
            if (nuevoPaciente == false)
            {
                DbProviderFactory factoria = DbProviderFactories.GetFactory("System.Data.Odbc");
                DbCommand declaracionExpediente = factoria.CreateCommand();
                declaracionExpediente.CommandText = "SELECT NAC_PACIENTE FROM tblExpedientes WHERE NUM_PACIENTE = ?";
                DbParameter parametroPaciente = declaracionExpediente.CreateParameter();
                parametroPaciente.Value = codigo.Text;
                declaracionExpediente.Parameters.Add(parametroPaciente);
                declaracionExpediente.Connection = CA_General.ConexionCA;
                DbDataAdapter DA = factoria.CreateDataAdapter();
                DA.SelectCommand = declaracionExpediente;
                DataTable Datos = new DataTable();
                DA.Fill(Datos);
                // Rows[0] requires an expediente for the patient; without one an
                // IndexOutOfRangeException is raised. The first ten characters of the value's text
                // form are kept, which for text such as dd/MM/yyyy followed by a time gives the
                // date alone. The picker then parses that text.
                string nacPaciente = Datos.Rows[0]["NAC_PACIENTE"].ToString().Substring(0, 10);
                fecha.Text = nacPaciente;
            }
        }

        /// <summary>
        /// Loads the patient's expediente by Num_Paciente and shows column 1 of the result in the
        /// picker, so column 1 of tblExpedientes must hold the date. With several rows the last one
        /// wins, and with none the picker is left as it was. A null code is sent as an empty
        /// string, and caso is set to 1 first, as in DespliegaDatosPaciente.
        /// </summary>
        public static void DespliegaDatosExpediente(string codigo, DateTimePicker fecha, DbConnection conexion)
        {
            FrmAltaPaciente.caso = 1;
            DbCommand declaracion = conexion.CreateCommand();
            DbDataReader lector;
            string consulta = "SELECT * FROM tblExpedientes WHERE Num_Paciente = ?";
            declaracion.CommandText = consulta;
            DbParameter parametroCodigo = declaracion.CreateParameter();
            parametroCodigo.Value = codigo ?? "";
            declaracion.Parameters.Add(parametroCodigo);
            conexion.Open();
            lector = declaracion.ExecuteReader();
            while (lector.Read() == true)
            {
                fecha.Text = lector.GetValue(1).ToString();//fecha 
            }
            conexion.Close();
        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Nuevo Paciente... Antecedentes
        /// </summary>
        public static void MuestraAntecedentes(DbConnection conexion, int tamaño, string[] datos, GroupBox caja)
        {
            DbDataAdapter DA;
            DataTable tabla;

            DbProviderFactory factoria = DbProviderFactories.GetFactory("System.Data.Odbc");

            DbCommand Declaracion = factoria.CreateCommand();
            // Id_Consulta = 0 picks the entries stored without a consultation, which are shown as
            // antecedentes. Ordering by Cod_Concepto lines the values up with the text boxes,
            // because the boxes are filled by position.
            Declaracion.CommandText = "SELECT Val_Concepto FROM tblHistorialConceptos WHERE Num_Paciente = ? AND Id_Consulta = 0 ORDER BY Cod_Concepto";
            DbParameter parametroPaciente = Declaracion.CreateParameter();
            // Appending an empty string turns CA_General.Num_Paciente into text, whatever its
            // type.
            parametroPaciente.Value = CA_General.Num_Paciente + "";
            Declaracion.Parameters.Add(parametroPaciente);
            Declaracion.Connection = conexion;

            DA = factoria.CreateDataAdapter();
            DA.SelectCommand = Declaracion;

            tabla = new DataTable();
            DA.Fill(tabla);
            // The datos argument is replaced by a new array that is local to this method, so the
            // caller's array is not filled.
            datos = new string[tamaño];
            int k = 0;
            // When the table has fewer than tamaño rows, the row lookup throws and the empty catch
            // leaves that slot null. For tamaño 3 and two rows, datos becomes value0, value1,
            // null. Rows beyond tamaño are ignored.
            while (k < tamaño)
            {
                try
                {
                    datos[k] = tabla.Rows[k]["Val_Concepto"].ToString();
                }
                catch
                { }
                k++;
            }
            for (int k1 = 0; k1 < tamaño; k1++)
            {
                // Boxes are found by the names txtBox0, txtBox1 and so on inside the group box. If
                // a name is not found, Controls[] returns null and the assignment throws.
                string cadena = string.Format("txtBox{0}", k1);
                caja.Controls[cadena].Text = datos[k1];
            }

        }

        /// <summary>
        /// MUESTRA POR ID LOS DATOS OBTENIDOS DESPLEGANDOLOS EN LOS EditText
        /// PARA LOGRAR LA EDICION DE LOS DATOS
        /// PARA Nuevo Paciente... Antecedentes
        /// </summary>
        public static void MuestraAntecedentesConcepto(DbConnection conexion, int tamaño, string[] datos, GroupBox caja, string fecha, int idconsulta)
        {
            DbDataAdapter DA;
            DataTable tabla;

            DbProviderFactory factoria = DbProviderFactories.GetFactory("System.Data.Odbc");
            int contador = 0;

            DbCommand Declaracion = factoria.CreateCommand();
            // The join keeps only values of the current patient's consultation with the given date
            // and id. Ordering by Cod_Concepto lets the values be matched in order against the
            // labels.
            Declaracion.CommandText = "SELECT tblhistorialconceptos.Val_Concepto, tblhistorialconceptos.Cod_Concepto " +
            "FROM tblhistorialconceptos INNER JOIN tblhistorial " +
            "ON tblhistorialconceptos.Id_Consulta = tblhistorial.Id_Consulta WHERE tblhistorial.Num_Paciente = ? AND tblhistorial.Fch_Consulta = ? AND tblhistorialconceptos.Id_Consulta = ?  ORDER BY  tblhistorialconceptos.Cod_Concepto";
            DbParameter parametroPaciente = Declaracion.CreateParameter();
            parametroPaciente.Value = CA_General.Num_Paciente + "";
            Declaracion.Parameters.Add(parametroPaciente);
            DbParameter parametroFecha = Declaracion.CreateParameter();
            // The three ? parameters bind by position: the patient, the date text (null is sent as
            // empty) and the consultation id.
            parametroFecha.Value = fecha ?? "";
            Declaracion.Parameters.Add(parametroFecha);
            DbParameter parametroConsulta = Declaracion.CreateParameter();
            parametroConsulta.Value = idconsulta;
            Declaracion.Parameters.Add(parametroConsulta);
            Declaracion.Connection = conexion;

            DA = factoria.CreateDataAdapter();
            DA.SelectCommand = Declaracion;

            tabla = new DataTable();
            DA.Fill(tabla);
            // Labels and values are walked together. contador points to the next unmatched value
            // and advances only on a match. With labels Peso, Talla, Temp and values for Peso and
            // Temp, box 0 gets the weight, box 1 is cleared because Temp is not Talla, and box 2
            // gets the temperature. A value whose concept has no label blocks every later box.
            for (int j = 0; j < tamaño; j++)
            {
                string cadena = string.Format("txtBox{0}", j);
                string nombreEtiqueta = string.Format("lbl{0}", j);
                if (contador < tabla.Rows.Count)
                {
                    // Each comparison runs one lookup of the concept description by Cod_Concepto
                    // converted to Int16. Codes must therefore be numeric and fit in Int16, and
                    // the label text must equal the description exactly.
                    if (caja.Controls[nombreEtiqueta].Text == ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT Desc_Concepto FROM tblConceptosca WHERE Id_Concepto=" + Convert.ToInt16(tabla.Rows[contador]["Cod_Concepto"].ToString()), conexion))
                    {
                        caja.Controls[cadena].Text = tabla.Rows[contador]["Val_Concepto"].ToString();
                        contador++;
                    }
                    else
                    {
                        caja.Controls[cadena].Text = "";
                    }
                }
                else{
                    caja.Controls[cadena].Text = "";
                }                
            }
        }

        /// <summary>
        /// LLENA LA GRIDVIEW CON LOS MEDICAMENTOS SELECCIONADOS EN LA RELACION
        /// PARA Nuevos Pacientes... Datos de Consulta
        /// </summary>
        public static void DespliegaMedicinasEnDGV(DataGridView tabla, TextBox medicina, ListBox listademedicina, int caso, DbConnection conexionPV)
        {
            string codigo;
            if (listademedicina.Text != "")
            {
                // Items built by DespliegaMedicamentos and Filtro look like (012) Paracetamol.
                // IndexOf finds the ") " pair at 4, and Substring(6) leaves Paracetamol. Without
                // that pair IndexOf returns -1 and only the first character is dropped.
                int posicion = listademedicina.Text.IndexOf(") ");
                medicamento = listademedicina.Text.Substring(posicion + 2);
            }

            //Si la lista tiene elementos se toma el medicamento seleccionado,
            //si no, se toma el dato que viene de la caja de texto medicina
            switch (listademedicina.Items.Count > 0 ? 1 : 2)
            {
                // The case depends only on whether the list has any items, not on whether one is
                // selected. With items but no selection, the static medicamento from an earlier
                // call is used.
                case 1:
                    // The five values go to the grid's first five columns in order: quantity 1,
                    // name, empty instructions, the price with a "$ " prefix, and the article
                    // code. The grid needs at least five columns.
                    object[] fila = new object[5];
                    fila[0] = "1";
                    fila[1] = medicamento;
                    fila[2] = "";
                    // The article code is looked up from the description in tblcatarticulos. The
                    // price queries below use that code with EQV_UND = 1.
                    codigo = ComponentesNetGeneral.ObtieneDatoParaComboBox("COD1_ART", "tblcatarticulos", "DES1_ART", medicamento, conexionPV);
                    // The price rows are counted first. A count of "0" gives 0.00 without running
                    // the second query, and any other count fetches PRE_IVA.
                    string sentencia = "SELECT COUNT(PRE_IVA) FROM tblUndCosPreArt WHERE COD1_ART ='" + codigo + "' AND EQV_UND = 1";
                    //Obtenemos el precio de la tabla del catálogo de artículos
                    if (ComponentesNetGeneral.BuscaRegistroConVariasCondiciones(sentencia, conexionPV) != "0")
                    {
                        sentencia = "SELECT PRE_IVA FROM tblUndCosPreArt WHERE COD1_ART ='" + codigo + "' AND EQV_UND = 1";
                        precio = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones(sentencia, conexionPV);
                        precio = string.Format(("{0:##0.00}"), precio);
                    }
                    else
                    {
                        precio = "0.00";
                    }

                    fila[3] = "$ " + precio;
                    fila[4] = codigo;
                    codigo = null;
                    tabla.Rows.Add(fila);
                    break;
                case 2:
                    object[] filaNoManejada = new object[5];
                    filaNoManejada[0] = "1";
                    filaNoManejada[1] = medicina.Text;
                    filaNoManejada[2] = "";
                    filaNoManejada[3] = "$ 0.00";
                    // Text typed in the box has no catalog code, so its code column stays empty
                    // and its price is fixed at $ 0.00.
                    filaNoManejada[4] = "";
                    tabla.Rows.Add(filaNoManejada);
                    break;
            }
        }

        /// <summary>
        /// DEPLIEGA LOS DATOS DEL HISTORIAL SELECCIONADO
        /// PARA Nuevos Pacientes... Historial
        /// </summary>
        public static void DatosHistoral(Label tiposervicio, RichTextBox Sintoma, RichTextBox diagnostico, RichTextBox nota, TextBox Doctor, DataTable tabla, DbConnection conexion)
        {
            // Row 0 is read by position: column 0 is the service id, 1 the doctor id, 2 the
            // symptoms, 3 the diagnosis, 4 the note and 5 the folio. The table needs at least one
            // row and six columns in that order.
            tiposervicio.Text = ComponentesNetGeneral.ObtieneDatoParaComboBox("Desc_Servicio", "tblServiciosMedicos", "Id_Servicio", tabla.Rows[0][0].ToString(), conexion);
            Doctor.Text = ComponentesNetGeneral.ObtieneDatoParaComboBox("Nombre", "tblPersonas", "Id_Persona", tabla.Rows[0][1].ToString(), conexion);
            Sintoma.Text = tabla.Rows[0][2].ToString();
            diagnostico.Text = tabla.Rows[0][3].ToString();
            nota.Text = tabla.Rows[0][4].ToString();
            // The folio reaches the history form through its static folio field.
            FrmHistorial.folio = tabla.Rows[0][5].ToString();
        }

        /// <summary>
        /// DEPLIEGA LOS DATOS DE LA RECETA SELECCIONADA
        /// PARA Nuevos Pacientes... Historial
        /// </summary>
        public static void DatosRecetas(DataGridView tabla, DataTable Receta)
        {
            // Binding the DataTable replaces any rows shown before. The grid's first three columns
            // are then renamed by position, so the table's first three columns must be the
            // quantity, the medicine and the instructions.
            tabla.DataSource = Receta;
            tabla.Columns[0].HeaderText = "Cantidad";
            tabla.Columns[1].HeaderText = "Medicina";
            tabla.Columns[2].HeaderText = "Indicaciones";
        }

        /// <summary>
        /// DEPLIEGA LISTA ORDENADA PARA LA TABLA selecionada DEL CATALOGO DE CLIENTES/PACIENTES
        /// DE FORMA AUTOMATICA
        /// </summary>
        public static void DespliegaListaExpedientes(DataTable Datos, ListBox lstId)
        {
            // Select() with no filter returns every row. The list is cleared first so it shows
            // only this table, and each item is COD_CLI, a comma and NOM_CLI.
            DataRow[] Fila = Datos.Select();
            lstId.Items.Clear();
            if (Fila.Length != 0)
            {
                foreach (DataRow Row in Fila)
                {
                    lstId.Items.Add(Row["COD_CLI"].ToString() + ", " + Row["NOM_CLI"].ToString());
                }
            }
        }

        /// <summary>
        /// DEPLIEGA LISTA ORDENADA PARA LA TABLA selecionada DEL CATALOGO DE CLIENTES/PACIENTES
        /// DE FORMA AUTOMATICA
        /// </summary>
        public static void DespliegaLista(DataTable Datos, ListBox lstId)
        {
            // Produces the same items as DespliegaListaExpedientes: every row as code, comma and
            // name. An empty table leaves the list empty.
            DataRow[] Fila = Datos.Select();
            lstId.Items.Clear();
            if (Fila.Length != 0)
            {
                foreach (DataRow Row in Fila)
                {
                    lstId.Items.Add(Row["COD_CLI"].ToString() + ", " + Row["NOM_CLI"].ToString());
                }
            }
        }//Termina método DespliegaLista

        /// <summary>
        /// DEPLIEGA LISTA ORDENADA PARA LA TABLA selecionada DEL CATALOGO DE CLIENTES/PACIENTES
        /// DE FORMA AUTOMATICA
        /// </summary>
        public static void DespliegaMedicamentos(DataTable Datos, ListBox lstId)
        {
            DataRow[] Fila = Datos.Select();
            lstId.Items.Clear();
            if (Fila.Length != 0)
            {
                string existencia;
                int posicion;
                foreach (DataRow Row in Fila)
                {
                    // Stock is read as text. A value such as 12.0000 gives posicion 2, integer
                    // part 12 and the label (012). The text must contain a period, otherwise
                    // Substring gets length -1 and throws. Stock of 1000 or more keeps all its
                    // digits, for example (1234), and a zero stock skips the parsing entirely.
                    if (Convert.ToDecimal(Row["EXI_ALM"].ToString()) != 0)
                    {
                        posicion = Row["EXI_ALM"].ToString().IndexOf(".");
                        //Muestra la existencia en el almacen
                        existencia = "(" + string.Format("{0:000}", Convert.ToInt32(Row["EXI_ALM"].ToString().Substring(0, posicion))) + ")";
                    }
                    else
                    {
                        //Muestra la existencia en el almacen
                        existencia = "(" + "000" + ")";
                    }
                    // The "(NNN) name" shape built here is what DespliegaMedicinasEnDGV later
                    // splits at ") ".
                    lstId.Items.Add(existencia + " " +Row["DES1_ART"].ToString());
                }
            }
        }//Termina método DespliegaMedicamentos

        /// <summary>
        /// REALIZA LOS FILTROS POR LETRAS ASI COMO POR PALABRAS DENTRO DEL StringBuilder (Filtro) 
        /// PARA LOS DATOS DE LA TABLA seleccionaad DEL CATALOGO DE CLIENTES/PACIENTES
        /// </summary>
        public static void FiltroPaciente(ListBox Datos, TextBox Buscador, DataTable TablaDeDatos, string Filtro, string Columna1, string Columna2, string Columna3, int tamaño)
        {
            // The caller's Filtro must supply the start of a DataTable expression that ends in an
            // open quote, such as NOM_CLI LIKE '. The typed text has each single quote doubled,
            // and the method closes the pattern with %'. Typing l'a therefore gives NOM_CLI LIKE
            // 'l''a%'.
            DataRow[] Fila = TablaDeDatos.Select(Filtro + Buscador.Text.Replace("'", "''") + "%'");
            Datos.Items.Clear();
            string codigo;
            int posicion;
            if (Fila.Length != 0)
            {
                foreach (DataRow Row in Fila)
                {
                    // Matches are listed as code, comma and name, in the order Select returns
                    // them.
                    Datos.Items.Add(Row["COD_CLI"].ToString() + ", " + Row["NOM_CLI"].ToString());
                }
            }
        }//Termina método FiltroPacientes

        /// <summary>
        /// REALIZA LOS FILTROS POR LETRAS ASI COMO POR PALABRAS DENTRO DEL StringBuilder (Filtro) 
        /// PARA LOS DATOS DE LA TABLA seleccionaad DEL CATALOGO DE MEDICAMENTOS...PARA Selección de Medicamentos
        /// </summary>
        public static void Filtro(ListBox Datos, TextBox Buscador, DataTable TablaDeDatos, string Filtro, string Columna1, string Columna2, string Columna3, int tamaño)
        {
            // The expression rule is the same as in FiltroPaciente. Each match is labelled with
            // its stock in the same way as in DespliegaMedicamentos, so a chosen item can be
            // parsed by DespliegaMedicinasEnDGV.
            DataRow[] Fila = TablaDeDatos.Select(Filtro + Buscador.Text.Replace("'", "''") + "%'");
            Datos.Items.Clear();
            if (Fila.Length != 0)
            {
                string codigo;
                int posicion;
                foreach (DataRow Row in Fila)
                {                    
                    // EXI_ALM text must contain a period here too, as in DespliegaMedicamentos.
                    if (Convert.ToDecimal(Row["EXI_ALM"].ToString()) != 0)
                    {
                        posicion = Row["EXI_ALM"].ToString().IndexOf(".");
                        //Muestra la existencia en el almacen
                        codigo = "(" + string.Format("{0:000}", Convert.ToInt32(Row["EXI_ALM"].ToString().Substring(0, posicion))) + ")";
                    }
                    else
                    {
                        //Muestra la existencia en el almacen
                        codigo = "(" + "000" + ")";
                    }
                    
                    Datos.Items.Add(codigo + " " + Row["DES1_ART"].ToString());
                }
            }
        }//Termina método Filtro

        /// <summary>
        /// Shows FrmCuadroNombre modally, so the call blocks until the dialog closes, and then
        /// returns the form's static nombre. The value is whatever that field holds at that moment,
        /// which may be left from an earlier use if the dialog did not set it.
        /// </summary>
        public static string CuadroDeNombre()
        {
            string nombre;
            FrmCuadroNombre cuadroDeNombre = new FrmCuadroNombre();
            cuadroDeNombre.ShowDialog();
            nombre = FrmCuadroNombre.nombre;
            return nombre;
        }

        /// <summary>
        /// DEPLIEGA LISTA ORDENADA PARA LA TABLA selecionada DEL CATALOGO DE CLIENTES/PACIENTES
        /// ESTA OPCION ES PARA DETECTAR QUE COLUMNA SE MUESTRA EN EL ListBox
        /// </summary>
        public static void DespliegaListaBusqueda(DataTable Datos, ListBox lstId,string dato)
        {
            // The column to show is chosen by name through dato. A name that is not in the table
            // throws ArgumentException, and each item is that cell's text alone.
            DataRow[] Fila = Datos.Select();
            lstId.Items.Clear();
            if (Fila.Length != 0)
            {
                foreach (DataRow Row in Fila)
                {
                    lstId.Items.Add(Row[dato].ToString());
                }
            }
        }

        /// <summary>
        /// DEPLIEGA LOS DATOS DE LA OPCION DE CONFIGURACION DE RECETAS
        /// PARA Configuración... Receta
        /// </summary>
        public static void DespliegaConfiguracionReceta(CheckBox Encabezado, CheckBox PieDePagina, CheckBox Direccion, CheckBox Telefono, CheckBox Fecha, CheckBox NombreMedico, CheckBox Cedula, CheckBox Folio, CheckBox NombrePaciente, CheckBox Grupo, CheckBox LineaSuperior, CheckBox especialidad, CheckBox institucion, CheckBox logoFacultad, CheckBox FirmaMedico, CheckBox LineaInferior, CheckBox logo, CheckBox comentarios, CheckBox signosVitales, CheckBox codigoProductos, CheckBox precioReceta, CheckBox ing_act, DbConnection Conexion)
        {
            // Only row 0 of tblconfiguracionimpresion is used, so the table must hold at least one
            // row. Every flag is compared with the text "1".
            DataTable Datos = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblconfiguracionimpresion", Conexion);

            //INFORMACIÓN EN EL ENCABEZADO DE LAS RECETAS
            if (Datos.Rows[0]["Encabezado"].ToString() == "1")
            {
                Encabezado.Checked = true;
                // The header detail boxes mirror their stored flags only while Encabezado is on.
                // ReporteReceta draws those items under the same condition.
                if (Datos.Rows[0]["Fecha"].ToString() == "1")
                {
                    Fecha.Checked = true;
                }
                else
                {
                    Fecha.Checked = false;
                }
                if (Datos.Rows[0]["Nombre_Medico"].ToString() == "1")
                {
                    NombreMedico.Checked = true;
                }
                else
                {
                    NombreMedico.Checked = false;
                }
                if (Datos.Rows[0]["Cedula"].ToString() == "1")
                {
                    Cedula.Checked = true;
                }
                else
                {
                    Cedula.Checked = false;
                }
                if (Datos.Rows[0]["Folio"].ToString() == "1")
                {
                    Folio.Checked = true;
                }
                else
                {
                    Folio.Checked = false;
                }
                if (Datos.Rows[0]["Nombre_Paciente"].ToString() == "1")
                {
                    NombrePaciente.Checked = true;
                }
                else
                {
                    NombrePaciente.Checked = false;
                }
                if (Datos.Rows[0]["Grupo"].ToString() == "1")
                {
                    Grupo.Checked = true;
                }
                else
                {
                    Grupo.Checked = false;
                }
                if (Datos.Rows[0]["Linea_Superior"].ToString() == "1")
                {
                    LineaSuperior.Checked = true;
                }
                else
                {
                    LineaSuperior.Checked = false;
                }
                if (Datos.Rows[0]["Logotipo"].ToString() == "1")
                {
                    logo.Checked = true;
                }
                else
                {
                    logo.Checked = false;
                }
                if (Datos.Rows[0]["Especialidad"].ToString() == "1")
                {
                    especialidad.Checked = true;
                }
                else
                {
                    especialidad.Checked = false;
                }
                if (Datos.Rows[0]["Institucion"].ToString() == "1")
                {
                    institucion.Checked = true;
                }
                else
                {
                    institucion.Checked = false;
                }
                if (Datos.Rows[0]["Logo_Facultad"].ToString() == "1")
                {
                    logoFacultad.Checked = true;
                }
                else
                {
                    logoFacultad.Checked = false;
                }
            }
            else
            {
                // With the header off, every header detail box is cleared regardless of its stored
                // value, so this dialog never shows a detail as active under a disabled header.
                Encabezado.Checked = false;
                Fecha.Checked = false;
                NombreMedico.Checked = false;
                Cedula.Checked = false;
                Folio.Checked = false;
                NombrePaciente.Checked = false;
                Grupo.Checked = false;
                LineaSuperior.Checked = false;
                logo.Checked = false;
                especialidad.Checked = false;
                institucion.Checked = false;
                logoFacultad.Checked = false;
            }
            //INFORMACIÓN EN EL PIE DE PÁGINA DE LAS RECETAS
            if (Datos.Rows[0]["Pie_de_Pagina"].ToString() == "1")
            {
                // Signature, lower rule, address, phone and price depend on Pie_de_Pagina in the
                // same way that the header details depend on Encabezado.
                PieDePagina.Checked = true;

                if (Datos.Rows[0]["Firma_Medico"].ToString() == "1")
                {
                    FirmaMedico.Checked = true;
                }
                else
                {
                    FirmaMedico.Checked = false;
                }
                if (Datos.Rows[0]["Linea_Inferior"].ToString() == "1")
                {
                    LineaInferior.Checked = true;
                }
                else
                {
                    LineaInferior.Checked = false;
                }
                if (Datos.Rows[0]["Direccion"].ToString() == "1")
                {
                    Direccion.Checked = true;
                }
                else
                {
                    Direccion.Checked = false;
                }
                if (Datos.Rows[0]["Telefono"].ToString() == "1")
                {
                    Telefono.Checked = true;
                }
                else
                {
                    Telefono.Checked = false;
                }
                if (Datos.Rows[0]["Precio_Receta"].ToString() == "1")
                {
                    precioReceta.Checked = true;
                }
                else
                {
                    precioReceta.Checked = false;
                }
            }
            else
            {
                // With the footer off, the footer box and its five detail boxes are all cleared,
                // whatever their stored flags.
                PieDePagina.Checked = false;
                FirmaMedico.Checked = false;
                LineaInferior.Checked = false;
                precioReceta.Checked = false;
                Direccion.Checked = false;
                Telefono.Checked = false;
            }

            //MUESTRA INGREDIENTE ACTIVO Y CODIGO DE PRODUCTO
            if (Datos.Rows[0]["Codigo_Producto"].ToString() == "1")
            {
                codigoProductos.Checked = true;
            }
            else
            {
                codigoProductos.Checked = false;
            }
            // The product-code and active-ingredient flags are read whether or not the header and
            // footer are on. ReporteReceta also checks them on their own for each medicine.
            if (Datos.Rows[0]["ingred_Activo"].ToString() == "1")
            {
                ing_act.Checked = true;
            }
            else
            {
                ing_act.Checked = false;
            }

            //ETIQUETAS DE CONCEPTOS
            if (Datos.Rows[0]["Comentarios"].ToString() == "1")
            {
                comentarios.Checked = true;
            }
            else
            {
                comentarios.Checked = false;
            }
            if (Datos.Rows[0]["Conceptos_Cons"].ToString() == "1")
            {
                // The Conceptos_Cons flag drives the signosVitales box. ReporteReceta uses the
                // same flag to decide whether to print the consultation concepts.
                signosVitales.Checked = true;
            }
            else
            {
                signosVitales.Checked = false;
            }
        }

        #region Recetas

        /// <summary>
        /// Loads company, doctor, consultation, service, medicine, patient and configuration data
        /// for a folio into the static tables, then draws one preview page. The page holds the
        /// header items the configuration allows, consultation concepts on the left, medicines on
        /// the right, wrapped notes and a footer at y 6175. The folio must exist in tblHistorial,
        /// because later queries read DatosConsulta row 0.
        /// </summary>
        public static void ReporteReceta(AxViewPro axViewPro1, string folio, string Id_Medico, string Num_Paciente, int puntodeventa, string fecha, string folioPedidos)
        {
            // paticionPuntoVenta receives the company's EXT_EMP text, which the footer appends to
            // the address. direccionConsultorio is the Direccion of the consultation's room.
            string paticionPuntoVenta, direccionConsultorio;
            // medicinas starts as the medicine row count. It is lowered to 7 in the nine-medicine
            // case to leave room for notes.
            int medicinas;

            //Obtenemos el nombre de la partición del punto de venta que usa consultorios
            paticionPuntoVenta = ComponentesNetGeneral.ObtieneDatoParaComboBox("EXT_EMP", "tblEmpresa", "COD_EMPRESA", CA_General.Id_Empresa.ToString(), CA_General.ConexionPV);

            //Obtiene los datos de la partición principal del datos de la empresa
            DatosEmpresa = ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT * FROM tblEmpresas WHERE NUM_EMP = " + CA_General.Id_Empresa, CA_General.ConexionD);

            //Obtiene los datos del médico que expide la receta
            DatosMedico = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select m.Cedula, p.Nombre, p.Imagen, m.Logo_Institucion, m.Institucion, m.Especialidad FROM tblmedicos m, tblpersonas p WHERE p.Id_Persona = '" + Id_Medico + "' AND m.Id_Medico= '" + Id_Medico + "'", CA_General.ConexionCA); //Se merge ambas tablas para que nunca regrese vacío

            //Obtiene los datos de la consulta en la que se expidió la receta
            DatosConsulta = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select * FROM tblHistorial WHERE Folio_Receta ='" + folio + "'", CA_General.ConexionCA);
            //Obtiene los datos del servicio medico del cuál se expidió la receta
            DatosServicio = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select * FROM tblServiciosMedicos WHERE Id_Servicio ='" + DatosConsulta.Rows[0]["Tipo_Consulta"].ToString() + "'", CA_General.ConexionCA);
            //Obtiene los datos de las medicinas contenidas en la receta
            DatosReceta = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblHistorialRecetas WHERE Folio_Receta = '" + folio + "' Order By Cod_Art", CA_General.ConexionCA);
            //Contabilizamos la cantidad de medicinas contenidas dentro de la receta
            medicinas = Convert.ToInt32(DatosReceta.Rows.Count.ToString());
            //Obtiene los datos del paciente que está contenido con la receta

            DatosPaciente = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT NOM_CLI, GPO_CLI FROM tblCatClientes WHERE COD_CLI = '" + DatosConsulta.Rows[0]["Num_Paciente"].ToString() + "'", CA_General.ConexionPV);
            
            //Obtiene la congifuración de los datos que se muestran en la vista previa de la receta
            DatosConfiguracion = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblconfiguracionimpresion", CA_General.ConexionCA);

            //Obtiene la direccion de donde se expide la receta
            direccionConsultorio = ComponentesNetGeneral.ObtieneStringIdParaComboBox("Direccion", "tblConsultorios", "Id_Consultorio", DatosConsulta.Rows[0]["Id_Consultorio"].ToString(), CA_General.ConexionCA);

            /*-----------------ANEXO------------------*/
            // Inicio documento
            axViewPro1.StartDoc();
            // Everything below is drawn with DrawText(x, y, text) between StartDoc and EndDoc.
            // Nothing here calls NewPage, so the whole prescription is laid out on one page.
            axViewPro1.PageHeight = 8419;

            /*----------------DATOS DE LA RECETA------*/

                if (DatosConfiguracion.Rows[0]["Encabezado"].ToString() == "1")
                {
                    // Each header item is drawn only when Encabezado is "1" and its own flag is
                    // "1", which matches what DespliegaConfiguracionReceta shows. Items go in two
                    // columns at x 3000 and 6000, with a bold label and the plain value just below
                    // it.
                    if (DatosConfiguracion.Rows[0]["Nombre_Medico"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(3000, 10, "MÉDICO:");
                        axViewPro1.FontBold = false;
                        axViewPro1.DrawText(3000, 200, DatosMedico.Rows[0]["Nombre"].ToString());
                    }
                    
                    if (DatosConfiguracion.Rows[0]["Folio"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(6000, 10, "FOLIO: ");
                        axViewPro1.FontBold = false;
                        axViewPro1.DrawText(6000, 200, DatosConsulta.Rows[0]["Folio_Receta"].ToString());//folio
                    }
                    
                    //LOGOTIPO DE LA FACULTAD
                    if (DatosConfiguracion.Rows[0]["Logotipo"].ToString() == "1")
                    {
                        // The logo path comes from the doctor's Imagen field and is passed through
                        // ReemplazarCadena with "/" and "\\". A path that does not exist is
                        // skipped without error.
                        if (DatosMedico.Rows[0]["Imagen"].ToString() != "")
                        {
                            string Imagen = DatosMedico.Rows[0]["Imagen"].ToString();
                            Imagen = ComponentesNetGeneral.ReemplazarCadena(Imagen,"/", "\\");

                            if (System.IO.File.Exists(Imagen))
                                axViewPro1.Picture = new System.Drawing.Bitmap(Imagen);//IMAGEN
                        }
                    }

                    //LOGOTIPO DEL TIPO DE ESPECIALIDAD QUE TIENE EL CONSULTORIO
                    if (DatosConfiguracion.Rows[0]["Logo_Facultad"].ToString() == "1")
                    {
                        if (DatosMedico.Rows[0]["Logo_Institucion"].ToString() != "")
                        {
                            string Imagen = DatosMedico.Rows[0]["Logo_Institucion"].ToString().Replace("/","\\");
                            // The institution logo is copied to imagen temporal.bmp in the
                            // application folder, and the copy is drawn at x 9160, y 0, 1440 wide
                            // and 1430 high. Disposing the Bitmap first releases the source file,
                            // which GDI+ keeps open while a Bitmap loaded from it lives. The
                            // temporary file is overwritten on every call, so the application
                            // folder must be writable.
                            if (System.IO.File.Exists(Imagen))
                            {
                                System.Drawing.Bitmap image = new System.Drawing.Bitmap(Imagen);
                                //Se coloca  nuestro logo de la institución PARA ANEXO
                                image.Save(Application.StartupPath + "\\imagen temporal.bmp", System.Drawing.Imaging.ImageFormat.Bmp);                                
                                image.Dispose();
                                axViewPro1.DrawPicture(Application.StartupPath + "\\imagen temporal.bmp", 9160, 0, 1440, 1430);                                
                            }
                        }
                    }

                    if (DatosConfiguracion.Rows[0]["Cedula"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(6000, 1000, "CÉDULA PROFESIONAL:");
                        axViewPro1.FontBold = false;
                        axViewPro1.DrawText(6000, 1160, DatosMedico.Rows[0]["Cedula"].ToString());
                    }

                    if (DatosConfiguracion.Rows[0]["Institucion"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(3000, 500, "INSTITUCÓN:");
                        axViewPro1.FontBold = false;
                        axViewPro1.DrawText(3000, 660, DatosMedico.Rows[0]["Institucion"].ToString());
                    }

                    if (DatosConfiguracion.Rows[0]["Especialidad"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(3000, 1000, "ESPECIALIDAD:");
                        axViewPro1.FontBold = false;
                        axViewPro1.DrawText(3000, 1160, DatosMedico.Rows[0]["Especialidad"].ToString());
                    }
                    
                    if (DatosConfiguracion.Rows[0]["Fecha"].ToString() == "1")
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(6000, 500, "FECHA: ");
                        axViewPro1.FontBold = false;
                        // The date is today's day, month and year joined with slashes and without
                        // zero padding, so the fifth day of the third month prints as 5/3/
                        // followed by the year. It is not the consultation date.
                        axViewPro1.DrawText(6000, 660, System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year);
                    }
                    if (DatosConfiguracion.Rows[0]["Linea_Superior"].ToString() == "1")
                    {
                        // Two full-width rules at y 1500 and 1800 frame the patient line drawn at
                        // y 1600.
                        axViewPro1.DrawLine2(1, 1500, 10600, 1500);
                        axViewPro1.DrawLine2(1, 1800, 10600, 1800);
                    }
                    if (DatosConfiguracion.Rows[0]["Nombre_Paciente"].ToString() == "1")
                    {
                        axViewPro1.DrawText(10, 1600, "NOMBRE DEL PACIENTE: " + DatosPaciente.Rows[0]["NOM_CLI"].ToString());
                    }
                    if (DatosConfiguracion.Rows[0]["Grupo"].ToString() == "1")
                    {
                        string grupo;
                        // y holds the lookup of the group code in tblCatClientes. The group is
                        // printed only when the code is neither empty nor "0" and that lookup
                        // returned text; grupo repeats the same query to get the printed value.
                        string y = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT NOM_CLI FROM tblCatClientes WHERE COD_CLI = '" + DatosPaciente.Rows[0]["GPO_CLI"].ToString() + "'", CA_General.ConexionPV);

                        if (DatosPaciente.Rows[0]["GPO_CLI"].ToString() != "" && DatosPaciente.Rows[0]["GPO_CLI"].ToString() != "0" && y != "")
                        {
                            grupo = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT NOM_CLI FROM tblCatClientes WHERE COD_CLI = '" +DatosPaciente.Rows[0]["GPO_CLI"].ToString()+ "'", CA_General.ConexionPV);

                            axViewPro1.DrawText(8000, 1600, "GRUPO: " + grupo);
                        }
                    }
                }    
                    
                axViewPro1.FontBold = true;
                // The column heading sits at y 1900, and medicine lines begin 300 below it at
                // 2200.
                axViewPro1.DrawText(3300, 1900, "CÓDIGO                    DESCRIPCIÓN DEL MEDICAMENTO ");
                axViewPro1.FontBold = false;

                //LÓGICA PARA LOS RENGLONES DE LA RECETA
                int renglon = 2200;
                // Each medicine takes 430 units: the description at renglon and the dosage 180
                // below. Three medicines sit at 2200, 2630 and 3060, which leaves renglon at 3490
                // for the notes.
                int aumentarRenglon = 430;
                // Concepts have their own cursor. It starts 100 above the first medicine, at 2100,
                // and moves 400 for each printed concept on the left side (x 0 and 1600), so
                // concepts run beside the medicines rather than below them.
                int renglonConceptos = renglon - 100;
                if (DatosConfiguracion.Rows[0]["Conceptos_Cons"].ToString() == "1")
                {
                    // DatosConceptos holds all Tipo_Concepto 2 definitions. The values come from
                    // this patient's consultation on the given date with id
                    // CA_Guardar.numeroConsulta, ordered by Cod_Concepto.
                    DatosConceptos = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblConceptosCA WHERE Tipo_Concepto = 2", CA_General.ConexionCA);
                    DataTable conceptos = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT tblhistorialconceptos.Val_Concepto, tblhistorialconceptos.Cod_Concepto " +
                    "FROM tblhistorialconceptos INNER JOIN tblhistorial " +
                    "ON tblhistorialconceptos.Id_Consulta = tblhistorial.ID_Consulta WHERE tblhistorial.Num_Paciente = '" +
                    Num_Paciente + "' AND tblhistorial.Fch_Consulta ='" + fecha + "' AND tblhistorialconceptos.Id_Consulta = '" + CA_Guardar.numeroConsulta + "' ORDER BY tblhistorialconceptos.Cod_Concepto", CA_General.ConexionCA);
                    // At most ten concepts are considered. The value at position p is paired with
                    // definition row p for its Imprimir_Concepto flag, so both lists must share an
                    // order and DatosConceptos needs a row for every p reached. The loop stops
                    // after printing the entry paired with the last definition.
                    for (int p = 0; p < 10; p++)
                    {
                        if (p < conceptos.Rows.Count)
                        {
                             if (DatosConceptos.Rows[p]["Imprimir_Concepto"].ToString() == "1")
                             {
                                // The printed name comes from a separate lookup of Desc_Concepto
                                // for each concept, using the value's Cod_Concepto converted to
                                // Int16.
                                axViewPro1.DrawText(0,renglonConceptos , ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT Desc_Concepto FROM tblConceptosca WHERE ID_Concepto=" + Convert.ToInt16(conceptos.Rows[p]["Cod_Concepto"].ToString()), CA_General.ConexionCA));
                                axViewPro1.DrawText(1600,renglonConceptos, conceptos.Rows[p]["Val_Concepto"].ToString());
                                renglonConceptos = renglonConceptos + 400;
                                if (p == DatosConceptos.Rows.Count - 1)
                                {
                                    break;
                                }
                             }
                        }
                        
                    }
                
                    
                }

                // With notes enabled and exactly nine medicines, only seven are drawn. Nine would
                // end at 2200 + 9 × 430 = 6070, past the notes limit of 5925, so no note line
                // would fit. Seven end at 5210, which leaves room for four note lines at 5210,
                // 5425, 5640 and 5855.
                if (DatosConfiguracion.Rows[0]["Comentarios"].ToString() == "1" && medicinas == 9)
                {
                    medicinas = medicinas - 2;
                }
                //DESPLIEGA LAS MEDICINAS 
                for (int i = 0; i < medicinas; i++)
                {
                    if (DatosConfiguracion.Rows[0]["Codigo_Producto"].ToString() == "1")
                    {
                        // The product code is drawn at x 3450, to the left of the description
                        // column.
                        axViewPro1.DrawText(3450, renglon, DatosReceta.Rows[i]["Cod_Art"].ToString());
                    }

                    string ingAct = "";

                    if (DatosConfiguracion.Rows[0]["ingred_Activo"].ToString() == "1")
                    {
                        ingAct = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT ING_ACTIVO FROM tblArtCOFEPRIS WHERE COD1_ART = '" + DatosReceta.Rows[i]["Cod_Art"].ToString() + "'", CA_General.ConexionPV);
                        if(ingAct.Length > 0)
                            ingAct = " (" + ingAct + ")";
                    }

                    axViewPro1.DrawText(4700, renglon, DatosReceta.Rows[i]["Des_Art"].ToString() + ingAct);
                    axViewPro1.DrawText(4700, renglon + 180, DatosReceta.Rows[i]["Dosis_Art"].ToString());
                    renglon = renglon + aumentarRenglon;
                }
                // Notes stop before 6175 - 250 = 5925, which keeps them above the footer rule
                // drawn at the same 6175.
                int limiteNotas = 6175;
                if (DatosConfiguracion.Rows[0]["Comentarios"].ToString() == "1")
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(3450, renglon, "NOTAS:");
                    axViewPro1.FontBold = false;
                    // The notes come from tblHistorial by CA_Guardar.numeroConsulta, not by the
                    // folio argument.
                    string comentarios = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT Comentarios FROM tblHistorial WHERE Id_Consulta = " + CA_Guardar.numeroConsulta, CA_General.ConexionCA);
                    int corte = 0;
                    int siguienteEspacio = 0;
                    int limiteCaracteres = 72; //limite de caracteres para poder mostrar en cada mensaje, esto por el tamaño de letra y el contorno del paper
                    string linea = "";
                    // printFlag records that the last fragment, the one with no space left to cut
                    // at, has been drawn, and it ends the loop on the next pass.
                    bool printFlag = false;

                    while (comentarios != "")
                    {
                        if (printFlag)
                            break;

                        // corte and siguienteEspacio move through the spaces together, with corte
                        // one space behind. The inner loop stops when the next space is at index
                        // 72 or beyond, or when there is none, and the line is cut at corte. Each
                        // line therefore ends before the space that would pass 72 characters.
                        corte = comentarios.IndexOf(" ", 0);
                        // Trace for aa bb cc dd, with spaces at 2, 5 and 8: corte becomes 3 and
                        // siguienteEspacio 5. The loop moves them to 5 and 8, then to 8 and -1,
                        // and breaks. The line aa bb cc is drawn and dd remains. On the next pass
                        // no space is found, so corte is -1, dd is drawn whole and printFlag ends
                        // the loop.
                        siguienteEspacio = comentarios.IndexOf(" ", corte = corte + 1);

                        while (siguienteEspacio < limiteCaracteres)
                        {
                            corte = comentarios.IndexOf(" ", corte = corte + 1);
                            siguienteEspacio = comentarios.IndexOf(" ", siguienteEspacio = siguienteEspacio + 1);
                            if (!(siguienteEspacio > 0))
                                break;//si supera ya no tiene mas lettras el mensaje, y se rompe el ciclo
                        }

                        // Lines are drawn only while the cursor is above 5925. Whatever remains of
                        // a long note is dropped, because nothing carries it to another page.
                        if (renglon < limiteNotas - 250)
                        {
                            if(corte > 0)
                                linea = comentarios.Substring(0, corte);
                            else
                                linea = comentarios.Substring(0);

                            axViewPro1.DrawText(4100, renglon, linea);

                            if (corte > 0)
                            {
                                comentarios = comentarios.Substring(corte);

                                if(comentarios != "")
                                {
                                    // Leading spaces left after the cut are removed one at a time,
                                    // so the next line starts at a word.
                                    while(comentarios != "")
                                    {
                                        if(comentarios.Substring(0,1) == " ")
                                            comentarios = comentarios.Substring(1);
                                        else
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // With no space left, this fragment is the end of the note.
                                // Substring(0) keeps it as it is, and printFlag stops the loop
                                // after it has been drawn.
                                comentarios = comentarios.Substring(0);
                                printFlag = true;
                            }

                            // Note lines are 215 apart, half of the 430 medicine spacing under
                            // integer division.
                            renglon += aumentarRenglon / 2;//the space between line vertical
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                    //LINEA GENERAL
                    int sup = 6175;
                    // The footer is anchored at the fixed y 6175 held in sup, not placed after the
                    // content: the rule is at sup, the consultation and signature at sup + 50, and
                    // the address at sup + 300.
                    if (DatosConfiguracion.Rows[0]["Pie_de_Pagina"].ToString() == "1")
                    {
                        if (DatosConfiguracion.Rows[0]["Linea_Inferior"].ToString() == "1")
                        {
                            axViewPro1.DrawLine2(1, sup, 10600, sup);
                        }
                    }
                    //CONSULTA PRECIO Y NOMBRE 
                    axViewPro1.DrawText(1000, 50 + sup, "CONSULTA: " + DatosServicio.Rows[0]["Desc_Servicio"].ToString());
                    // The service line above is drawn even when the footer is off. Only the price
                    // beside it depends on Precio_Receta.
                    if (DatosConfiguracion.Rows[0]["Precio_Receta"].ToString() == "1")
                    {
                        axViewPro1.DrawText(4000, 50 + sup, "  $" + DatosServicio.Rows[0]["Precio"].ToString());
                    }
                    
                    //PIE DE PAGINA DONDE SE ENCUENTRAN LOS DATOS FIJOS DEL CONSULTORIO
                    if (DatosConfiguracion.Rows[0]["Pie_de_Pagina"].ToString() == "1")
                    {
                        if (DatosConfiguracion.Rows[0]["Firma_Medico"].ToString() == "1")
                        {
                            axViewPro1.FontBold = true;
                            axViewPro1.DrawText(7000, 50 + sup, "FIRMA DEL MEDICO");
                            axViewPro1.FontBold = false;
                        }
                        string direccion;
                        string Telefono;

                        //// DEPENDE DE LA CONFIGURACIÓN ACEPTA QUE SE MUESTRE LA DIRECCIÓN Y EL TELÉFONO
                        Telefono = "";
                        // The phone comes from the company row's TEL1_EMP. The address is the
                        // consulting room's address followed by the EXT_EMP text. With both flags
                        // off, the line is just four spaces.
                        if (DatosConfiguracion.Rows[0]["Telefono"].ToString() == "1")
                            Telefono = "TEL. " + DatosEmpresa.Rows[0]["TEL1_EMP"].ToString();

                        direccion = "";
                        if (DatosConfiguracion.Rows[0]["Direccion"].ToString() == "1")
                        {
                            direccion = direccionConsultorio + " " + paticionPuntoVenta;
                            
                        }
                        axViewPro1.DrawText(10, 300 + sup, direccion + "    " + Telefono);
                        
                            // The cast to object makes this a plain reference null check. An empty
                            // folio prints nothing.
                            if ((object)folioPedidos != null && folioPedidos.Length > 0)
                            {
                                axViewPro1.FontBold = true;
                                axViewPro1.DrawText(6000, 300 + sup, "FOLIO PEDIDO: " + folioPedidos);
                                axViewPro1.FontBold = false;
                            }
                    }

                axViewPro1.EndDoc();
                // Setting Action to Preview after EndDoc shows the finished page.
                axViewPro1.Action = VIEWPR32Lib.enumAction.Preview;
                
            
        }

        /// <summary>
        /// Draws a payment receipt for a consultation with a fixed layout that ignores
        /// tblconfiguracionimpresion. The receipt shows the company, doctor and folio header, the
        /// patient and group, the amount with the CA_Consultas.NumeroALetras text, the service name
        /// and a signature label. folio locates the consultation rows, while folior is the text
        /// printed as FOLIO.
        /// </summary>
        public static void Recibo(AxViewPro axViewPro1, string folio, string folior, string Id_Medico, string Num_Paciente, string CostoDelServicio)
        {
            int medicinas;
            DatosEmpresa = ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT * FROM tblEmpresas WHERE NUM_EMP = " + CA_General.Id_Empresa, CA_General.ConexionD);
            //Obtiene los datos del médico que expide la receta
            DatosMedico = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select tblmedicos.Cedula, tblpersonas.Nombre FROM tblmedicos, tblpersonas  WHERE tblpersonas.Id_Persona = '" + Id_Medico + "' AND tblmedicos.Id_Medico= '" + Id_Medico + "'", CA_General.ConexionCA); //Se merge ambas tablas para que nunca regrese vacío
            //Obtiene los datos de la consulta en la que se expidió la receta
            DatosConsulta = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select * FROM tblHistorial WHERE Folio_Receta ='" + folio + "'", CA_General.ConexionCA);
            //Obtiene los datos del servicio medico del cuál se expidió la receta
            DatosServicio = ComponentesNetGeneral.ObtieneDatosParaDataTable("Select * FROM tblServiciosMedicos WHERE Id_Servicio ='" + DatosConsulta.Rows[0]["Tipo_Consulta"].ToString() + "'", CA_General.ConexionCA);

            //Obtiene los datos de las medicinas contenidas en la receta
            DatosReceta = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblHistorialRecetas WHERE Folio_Receta = '" + folio + "' Order By Cod_Art", CA_General.ConexionCA);
            //Contabilizamos la cantidad de medicinas contenidas dentro de la receta
            medicinas = Convert.ToInt32(DatosReceta.Rows.Count.ToString());
            //Obtiene los datos del paciente que está contenido con la receta

            DatosPaciente = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT NOM_CLI, GPO_CLI FROM tblCatClientes WHERE COD_CLI = '" + DatosConsulta.Rows[0]["Num_Paciente"].ToString() + "'", CA_General.ConexionPV);//saltos de linea en el NOM_CLI


            //ANEXO
            // Inicio documento
            axViewPro1.StartDoc();
            //The size of the view, 8189 --> A3, 8419 --> A4, 8595 --> A5, 9252 --> Letter...
            axViewPro1.PageHeight = 8419;
            

            /*------------------POS-------------------*/

            /*----------------DATOS DE LOS MEDICOS------*/

            axViewPro1.FontBold = true;//
            // Bold labels sit on a row at y 10 in columns x 10, 4000 and 8000. The values go below
            // them at y 200 and 660 in the same columns.
            axViewPro1.DrawText(4000, 10, "MÉDICO");
            axViewPro1.DrawText(8000, 10, "FOLIO: ");
            axViewPro1.FontBold = false; 
            axViewPro1.DrawText(10, 10, DatosEmpresa.Rows[0]["NOM_EMP"].ToString());
            axViewPro1.DrawText(4000, 200, DatosMedico.Rows[0]["Nombre"].ToString());
            axViewPro1.DrawText(8000, 200, folior);//folio
            axViewPro1.FontBold = true;//
            axViewPro1.DrawText(10, 500, "DIRECCIÓN");
            axViewPro1.DrawText(4000, 500, "CÉDULA PROFESIONAL");
            axViewPro1.DrawText(8000, 500, "FECHA: ");
            axViewPro1.FontBold = false;//
            axViewPro1.FontBold = true;
            axViewPro1.DrawText(10, 660, DatosEmpresa.Rows[0]["DIR1_EMP"].ToString()); //direccion
            axViewPro1.FontBold = false;
            axViewPro1.DrawText(4000, 660, DatosMedico.Rows[0]["Cedula"].ToString());
            axViewPro1.DrawText(8000, 660, System.DateTime.Now.Day + "/" + System.DateTime.Now.Month + "/" + System.DateTime.Now.Year);
            axViewPro1.DrawText(10, 1000, "TELÉFONO: " + DatosEmpresa.Rows[0]["TEL1_EMP"].ToString());//telefono


            //LINEAS SUPERIORES
            axViewPro1.DrawLine2(1, 1500, 10600, 1500);
            //LINEAS SUPERIORES
            axViewPro1.DrawText(10, 1600, "NOMBRE DEL PACIENTE: " + DatosPaciente.Rows[0]["NOM_CLI"].ToString()); //nombre del paciente
            string grupo;
            // An empty code or "0" means no group and prints NINGUNO. Any other code is converted
            // to Int16 and looked up as DES_GPO in tblAgrupacionCte, whereas ReporteReceta takes
            // the group text from tblCatClientes. A non-numeric code throws FormatException.
            if (DatosPaciente.Rows[0]["GPO_CLI"].ToString() == "" || (object)DatosPaciente.Rows[0]["GPO_CLI"].ToString() == null)
            {
                grupo = "NINGUNO";
            }
            else
            {
                if (DatosPaciente.Rows[0]["GPO_CLI"].ToString() == "0")
                {
                    grupo = "NINGUNO";
                }
                else
                {
                    grupo = ComponentesNetGeneral.BuscaRegistroConVariasCondiciones("SELECT DES_GPO FROM tblAgrupacionCte WHERE COD_GPO = " + Convert.ToInt16(DatosPaciente.Rows[0]["GPO_CLI"].ToString()), CA_General.ConexionPV);
                }
            }
            axViewPro1.DrawText(8000, 1600, "GRUPO: " + grupo);


            //LINEAS SUPERIORES
            axViewPro1.DrawLine2(1, 1800, 10600, 1800);

            //DATOS DEL RECIBO
            axViewPro1.DrawText(100, 2300, "RECIBÍ DE " + DatosPaciente.Rows[0]["NOM_CLI"].ToString());
            // CostoDelServicio is printed after the $ sign exactly as given, followed by what
            // CA_Consultas.NumeroALetras returns for the same text.
            axViewPro1.DrawText(100, 2600, "LA CANTIDAD DE $" + CostoDelServicio + "  " + CA_Consultas.NumeroALetras(CostoDelServicio));
            axViewPro1.DrawText(100, 2900, "Por concepto de pago de Consulta: " + DatosServicio.Rows[0]["Desc_Servicio"].ToString());


            // The receipt's closing rule is at 5575, 600 above the prescription's 6175, and the
            // signature label sits 250 below it.
            int sup = 5575;
            //LINEA GENERAL
            axViewPro1.DrawLine2(1, sup, 10600, sup);


            //PIE DE PAGINA DONDE SE ENCUENTRAN LOS DATOS FIJOS DEL CONSULTORIO


            axViewPro1.FontBold = true;
            axViewPro1.DrawText(8000, 250 + sup, "FIRMA DEL MEDICO");
            axViewPro1.FontBold = false;

            axViewPro1.EndDoc();
            axViewPro1.Action = VIEWPR32Lib.enumAction.Preview;
        }

        #endregion

        #region Reportes

        /// <summary>
        /// Builds one of five reports: 0 consultations, 1 income (detailed or summary by
        /// tipoReporte), 2 prescriptions, 3 patient records in four variants, 4 medicines not
        /// handled. Display texts such as medico or paciente only decide whether a filter is
        /// applied; the matching id argument supplies its value. Each case draws the headings, runs
        /// its query on CA_General.ConexionPV and passes the rows to a body method. Any other
        /// option previews an empty document.
        /// </summary>
        public static void Reportes(AxViewPro axViewPro1, int opcionReporte, int ordenamiento, string delFecha, string alFecha, string ultimaFecha, bool conHistorial, string deEdad, string aEdad, string medico, string paciente, string tipoServicio, string medicamento, int tipoReporte, bool[] consultorios, string idMedico, string idPaciente, int idTipoServicio, string idmedicamento, DbConnection conexion, int[] idConsultorios)
        {
            axViewPro1.StartDoc();
            // Dates arrive as text with the day in characters 0-1, the month in 3-4 and the year
            // in 6-9. They are rebuilt as year-month-day for the BETWEEN bounds, and text shorter
            // than ten characters throws. The original text is kept for the headings.
            string desde = delFecha.Substring(6, 4) + "-" + delFecha.Substring(3, 2) + "-" + delFecha.Substring(0, 2); ;
            string hasta = alFecha.Substring(6, 4) + "-" + alFecha.Substring(3, 2) + "-" + alFecha.Substring(0, 2);
            // Both dates are stored statically so the page-break helpers can redraw the same range
            // on later pages.
            fechaDel = delFecha;
            fechaAl = alFecha;
            // This is the number of consulting-room checkboxes, not of checked ones. It sets how
            // many room groups the consultation body will try to draw.
            int numeroConsultorios = consultorios.Length;
            ultimaConsulta = ultimaFecha;
            // ultimaFecha is reordered the same way for the HAVING clauses of the patient-record
            // queries. Its original text stays in ultimaConsulta for the summary body.
            string ultimaConsultadePaciente = ultimaConsulta.Substring(6, 4) + "-" + ultimaConsulta.Substring(3, 2) + "-" + ultimaConsulta.Substring(0, 2);

            //Verifica que bases de datos tiene la empresa seleccionada
            CA_General.ConexionCA.Open();
            string db_CA = CA_General.ConexionCA.Database;
            CA_General.ConexionCA.Close();
            CA_General.ConexionPV.Open();
            string db_PV = CA_General.ConexionPV.Database;
            CA_General.ConexionPV.Close();

            switch (opcionReporte)
            {
                //RELACIÓN DE CONSULTAS
                case 0:
                    encabezado = "Relación de Consultas Médicas";
                    EncabezadoReportes(axViewPro1, encabezado, delFecha, alFecha);
                    EncabezadoColumnasReporteRelacionConsulta(axViewPro1);
                    // DISTINCT is needed because the inner join with tblHistorialRecetas gives one
                    // row per prescribed medicine. The same join also leaves out consultations
                    // that have no prescription rows.
                    string sql = "SELECT DISTINCT " + db_CA + ".tblConsultorios.Id_Consultorio, " + db_CA + ".tblConsultorios.Desc_Consultorio, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblHistorial.Hora_Inicio, " + db_CA + ".tblHistorial.Hora_Fin, " + db_CA + ".tblServiciosMedicos.Desc_Servicio, " + db_CA + ".tblHistorial.Medico_Consulta, " + db_PV + ".tblCatClientes.NOM_CLI, " + db_CA + ".tblHistorial.Folio_Receta "
                    + "FROM ((((" + db_CA + ".tblHistorial INNER JOIN " + db_CA + ".tblConsultorios ON " + db_CA + ".tblConsultorios.Id_Consultorio = " + db_CA + ".tblHistorial.Id_Consultorio)"
                    + "INNER JOIN " + db_CA + ".tblServiciosMedicos ON " + db_CA + ".tblServiciosMedicos.Id_Servicio = " + db_CA + ".tblHistorial.Tipo_Consulta)"
                    + "INNER JOIN " + db_PV + ".tblCatClientes ON " + db_PV + ".tblCatClientes.COD_CLI = " + db_CA + ".tblHistorial.Num_Paciente)"
                    + "INNER JOIN " + db_CA + ".tblHistorialRecetas ON " + db_CA + ".tblHistorialRecetas.Folio_Receta = " + db_CA + ".tblHistorial.Folio_Receta) "
                    + " WHERE " + db_CA + ".tblHistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";
                    // Ordering by Id_Consultorio first keeps each room's rows together, and the
                    // body relies on that to print one group per room.
                    string clausulaOrden = " ORDER BY " + db_CA + ".tblConsultorios.Id_Consultorio, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblHistorial.Hora_Inicio";
                    // Filters are appended to the WHERE clause. The ORDER BY clause is added only
                    // at the end.
                    if (medico != "")
                        sql = sql + " AND " + db_CA + ".tblHistorial.Medico_Consulta = '" + idMedico + "'"; 
                    if (paciente != "")
                        sql = sql + " AND " + db_PV + ".tblCatClientes.COD_CLI = '" + idPaciente + "'";
                    if (tipoServicio != "")
                        sql = sql + " AND " + db_CA + ".tblServiciosMedicos.Id_Servicio = " + idTipoServicio + "";
                    if (medicamento != "")
                        sql = sql + " AND " + db_CA + ".tblHistorialRecetas.Cod_Art = '" + idmedicamento + "'";
                    // Checked rooms become one OR list in parentheses. With consultorios true,
                    // false, true and ids 4, 7, 9, the query gains AND (Id_Consultorio = 4 OR
                    // Id_Consultorio = 9). With nothing checked, no room filter is added and all
                    // rooms are included. idConsultorios must be at least as long as consultorios.
                    int contador = 0;
                    for (int i = 0; i < consultorios.Length; i++)
                    {
                        if (consultorios[i] == true)
                        {
                            if (contador == 1)
                                sql = sql + " OR " + db_CA + ".tblConsultorios.Id_Consultorio = " + idConsultorios[i] + "";

                            if (contador == 0)
                            {
                                sql = sql + " AND (" + db_CA + ".tblConsultorios.Id_Consultorio = " + idConsultorios[i] + "";
                                contador = 1;
                            }
                        }
                    }
                    if (contador == 1)
                        sql = sql + ")";
                    string sqlOrdenado = sql + clausulaOrden;
                    // The consultation query runs on the point-of-sale connection. The body is
                    // told how many room checkboxes exist, which caps the number of room groups it
                    // draws.
                    tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);
                    CuerpoReporteRelacionConsultas(axViewPro1, tabladedatos, numeroConsultorios);
                    break;

                //INGRESOS POR CONSULTA
                case 1:
                    encabezado = "Ingresos por Consultas";
                    EncabezadoReportes(axViewPro1, encabezado, delFecha, alFecha);
                    // tipoReporte 0 selects the detailed layout, which also joins tblMedicos for
                    // the Com_Consulta commission percentage. Any other value selects the summary
                    // layout.
                    if (tipoReporte == 0)
                    {
                        EncabezadoColumnasReporteIngresosPorConsulta(axViewPro1);
                        sql = "SELECT " + db_CA + ".tblPersonas.Nombre, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblConsultorios.Desc_Consultorio, " + db_PV + ".tblCatClientes.NOM_CLI, " + db_CA + ".tblServiciosMedicos.Desc_Servicio, " + db_CA + ".tblIngresosConsultas.Imp_Consulta, " + db_CA + ".tblHistorial.Folio_Receta, " + db_CA + ".tblHistorial.Medico_Consulta, " + db_CA + ".tblMedicos.Com_Consulta "
                        + "FROM ((((((" + db_CA + ".tblHistorial INNER JOIN " + db_CA + ".tblPersonas ON " + db_CA + ".tblPersonas.Id_Persona = " + db_CA + ".tblHistorial.Medico_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblConsultorios ON " + db_CA + ".tblConsultorios.Id_Consultorio = " + db_CA + ".tblHistorial.Id_Consultorio) "
                        + "INNER JOIN " + db_PV + ".tblCatClientes ON " + db_PV + ".tblCatClientes.COD_CLI = " + db_CA + ".tblHistorial.NUM_PACIENTE) "
                        + "INNER JOIN " + db_CA + ".tblServiciosMedicos ON " + db_CA + ".tblServiciosMedicos.Id_Servicio = " + db_CA + ".tblHistorial.Tipo_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblIngresosConsultas ON " + db_CA + ".tblIngresosConsultas.Id_Consulta = " + db_CA + ".tblHistorial.Id_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblMedicos ON  " + db_CA + ".tblMedicos.Id_Medico = " + db_CA + ".tblHistorial.Medico_Consulta) "
                        + "WHERE " + db_CA + ".tblHistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";
                    }
                    else
                    {
                        EncabezadoColumnasReporteIngresosPorConsultasResumida(axViewPro1);
                        sql = "SELECT " + db_CA + ".tblPersonas.Nombre, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblServiciosMedicos.Desc_Servicio, " + db_CA + ".tblIngresosConsultas.Imp_Consulta, " + db_CA + ".tblHistorial.Medico_Consulta "
                        + "FROM ((((" + db_CA + ".tblHistorial INNER JOIN " + db_CA + ".tblPersonas ON " + db_CA + ".tblPersonas.Id_Persona = " + db_CA + ".tblHistorial.Medico_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblServiciosMedicos ON " + db_CA + ".tblServiciosMedicos.Id_Servicio = " + db_CA + ".tblHistorial.Tipo_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblIngresosConsultas ON " + db_CA + ".tblIngresosConsultas.Id_Consulta = " + db_CA + ".tblHistorial.Id_Consulta) "
                        + "INNER JOIN " + db_CA + ".tblConsultorios ON " + db_CA + ".tblConsultorios.Id_Consultorio = " + db_CA + ".tblHistorial.Id_Consultorio) "
                        + " WHERE " + db_CA + ".tblHistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";
                    }

                    // The doctor filter here matches tblPersonas.Id_Persona, which the joins tie
                    // to Medico_Consulta.
                    if (medico != "")
                        sql = sql + " AND " + db_CA + ".tblPersonas.Id_Persona = '" + idMedico + "'";
                    if (tipoServicio != "")
                        sql = sql + " AND " + db_CA + ".tblServiciosMedicos.Id_Servicio = " + idTipoServicio + "";

                    contador = 0;
                    for (int i = 0; i < consultorios.Length; i++)
                    {
                        if (consultorios[i] == true)
                        {
                            if (contador == 1)
                                sql = sql + " OR " + db_CA + ".tblConsultorios.Id_Consultorio = " + idConsultorios[i] + "";

                            if (contador == 0)
                            {
                                sql = sql + " AND (" + db_CA + ".tblConsultorios.Id_Consultorio = " + idConsultorios[i] + "";
                                contador = 1;
                            }
                        }
                    }
                    if (contador == 1)
                        sql = sql + ")";

                    // Both income bodies group consecutive rows by Medico_Consulta, so each
                    // doctor's rows must be adjacent. Ordering by doctor name gives that as long
                    // as doctor names are unique.
                    clausulaOrden = "ORDER BY " + db_CA + ".tblPersonas.Nombre, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblServiciosMedicos.Desc_Servicio";
                    sqlOrdenado = sql + clausulaOrden;
                    tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);
                    if (tipoReporte == 0)
                        CuerpoReporteIngresosPorConsulta(axViewPro1, tabladedatos);
                    else
                        CuerpoReporteIngresosPorConsultasResumida(axViewPro1, tabladedatos);
                    break;

                //RELACIÓN DE RECETAS
                case 2:
                    encabezado = "Relación de Recetas";
                    EncabezadoReportes(axViewPro1, encabezado, delFecha, alFecha);
                    EncabezadoColumnasReporteRelacionRecetas(axViewPro1);

                    // Prescriptions are ordered by doctor, date and folio, so the body can nest
                    // folio groups inside doctor groups. This report has no room filter.
                    sql = "SELECT " + db_CA + ".tblPersonas.Nombre, " + db_CA + ".tblHistorialRecetas.Folio_Receta, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblHistorialRecetas.Cant_Art, " + db_CA + ".tblHistorialRecetas.Des_Art, " + db_CA + ".tblHistorialRecetas.Dosis_Art, " + db_CA + ".tblHistorial.Medico_Consulta "
                    + "FROM ((" + db_CA + ".tblHistorial INNER JOIN " + db_CA + ".tblPersonas ON " + db_CA + ".tblPersonas.Id_Persona = " + db_CA + ".tblHistorial.Medico_Consulta) "
                    + "INNER JOIN " + db_CA + ".tblHistorialRecetas ON " + db_CA + ".tblHistorialRecetas.Folio_Receta = " + db_CA + ".tblHistorial.Folio_Receta) "
                    + "WHERE " + db_CA + ".tblHistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";

                    clausulaOrden = " ORDER BY " + db_CA + ".tblPersonas.Nombre, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblHistorialRecetas.Folio_Receta";
                    if (medico != "")
                        sql = sql + " AND " + db_CA + ".tblHistorial.Medico_Consulta = '" + idMedico + "'";
                    if (medicamento != "")
                        sql = sql + " AND " + db_CA + ".tblHistorialRecetas.Cod_Art = '" + idmedicamento + "'";

                    sqlOrdenado = sql + clausulaOrden;
                    tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);
                    CuerpoReporteRelacionRecetas(axViewPro1, tabladedatos);
                    break;

                //EXPEDIENTES
                case 3:
                    encabezado = "Expedientes";
                    EncabezadoReportes(axViewPro1, encabezado, delFecha, alFecha);
                    EncabezadoColumnasReportesExpedientes(axViewPro1);
                    sqlOrdenado = "";
                    clausulaOrden = "";
                    sql = "";

                    // Patient records come in four variants: detailed or summary (tipoReporte 0 or
                    // another value) crossed with conHistorial. All four exclude the PUBLIC client
                    // code, share the age filters, group by Num_Paciente, and use a HAVING clause
                    // that keeps only patients whose latest consultation in the range equals
                    // ultimaFecha.
                    if (tipoReporte == 0)
                    {
                        //SI TIENE HISTORIAL

                        if (conHistorial)
                        {
                            // Edad is in whole years: the difference between the years, minus 1
                            // when the current month-day (the last five characters of the date)
                            // sorts before the birth month-day. For a birth month-day of 12-20 and
                            // a current month-day of 06-01, the year difference is reduced by 1.
                            sql = "SELECT " + db_CA + ".tblexpedientes.Num_Paciente, " + db_PV + ".tblcatclientes.NOM_CLI, " + db_CA + ".tblexpedientes.Nac_Paciente, " + db_CA + ".tblexpedientes.Fch_Apertura, MAX(" + db_CA + ".tblhistorial.Fch_Consulta) AS UltimaConsulta, (YEAR(CURRENT_DATE) - YEAR (" + db_CA + ".tblexpedientes.Nac_Paciente)) - (RIGHT(CURRENT_DATE, 5) < RIGHT(" + db_CA + ".tblexpedientes.Nac_Paciente,5)) AS Edad, " + db_CA + ".tblhistorial.Id_Consulta "
                            + "FROM ((" + db_CA + ".tblexpedientes INNER JOIN " + db_PV + ".tblcatclientes ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_PV + ".tblcatclientes.COD_CLI) "
                            + "INNER JOIN " + db_CA + ".tblhistorial ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_CA + ".tblhistorial.Num_Paciente) "
                            + "WHERE " + db_PV + ".tblcatclientes.COD_CLI <> 'PUBLIC' AND " + db_CA + ".tblhistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";

                            if (paciente != "")
                                sql = sql + " AND " + db_PV + ".tblcatclientes.COD_CLI = '" + idPaciente + "'";

                            // Age bounds work as follows: with both given the query uses BETWEEN,
                            // with only the lower it uses >=, and with only the upper it uses <=.
                            // Convert.ToInt32 throws on non-numeric input.
                            if (deEdad != "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) BETWEEN " + Convert.ToInt32(deEdad) + " AND " + Convert.ToInt32(aEdad) + "";

                            if (deEdad != "" && aEdad == "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) >= " + Convert.ToInt32(deEdad) + "";

                            if (deEdad == "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) <= " + Convert.ToInt32(aEdad) + "";

                            sql = sql + " GROUP BY " + db_CA + ".tblexpedientes.Num_Paciente";
                            // MAX is taken after the WHERE clause, so it is the latest visit
                            // within the range, not the latest visit overall.
                            sql = sql + " HAVING MAX(" + db_CA + ".tblhistorial.Fch_Consulta)='" + ultimaConsultadePaciente + "'";

                            // ordenamiento values 0 to 4 sort by name, record opening date, latest
                            // visit, patient number or age. Any other value adds no ORDER BY.
                            if (ordenamiento == 0)
                                clausulaOrden = " ORDER BY " + db_PV + ".tblcatclientes.NOM_CLI"; //por orden alfabético

                            if (ordenamiento == 1)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Fch_Apertura"; //antigüedad de los datos, paciente mas viejos

                            if (ordenamiento == 2)
                                clausulaOrden = " ORDER BY UltimaConsulta"; //antigüedad de la visita

                            if (ordenamiento == 3)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Num_Paciente";

                            if (ordenamiento == 4)
                                clausulaOrden = " ORDER By Edad";  //por edad

                            sqlOrdenado = sql + clausulaOrden;
                            tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);

                            // These supporting tables are loaded for all patients at once, and the
                            // body filters them per patient or per consultation with DataView row
                            // filters. Antecedentes here are the Tipo_Concepto 1 entries stored
                            // with Id_Consulta 0.
                            string sqlAntecedentes = "SELECT " + db_CA + ".tblhistorialconceptos.Val_Concepto, " + db_CA + ".tblconceptosca.Desc_Concepto, " + db_CA + ".tblconceptosca.Id_Concepto, " + db_CA + ".tblhistorialconceptos.Num_Paciente "
                            + "FROM (" + db_CA + ".tblhistorialconceptos INNER JOIN " + db_CA + ".tblconceptosca ON " + db_CA + ".tblconceptosca.Id_Concepto = " + db_CA + ".tblhistorialconceptos.Cod_Concepto) WHERE " + db_CA + ".tblconceptosca.Tipo_Concepto =1 AND " + db_CA + ".tblhistorialconceptos.Id_Consulta = 0 ";

                            DataTable tablaAntecedentes = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlAntecedentes, CA_General.ConexionPV);

                            string sqlHistorial = "SELECT  " + db_CA + ".tblhistorial.Fch_Consulta,  " + db_CA + ".tblhistorial.Medico_Consulta,  " + db_CA + ".tblhistorial.Folio_Receta,  " + db_CA + ".tblserviciosmedicos.Desc_Servicio,  " + db_CA + ".tblhistorial.Num_Paciente, " + db_CA + ".tblhistorial.Id_Consulta "
                            + "FROM (" + db_CA + ".tblhistorial INNER JOIN  " + db_CA + ".tblserviciosmedicos ON  " + db_CA + ".tblserviciosmedicos.Id_Servicio = " + db_CA + ".tblhistorial.Tipo_Consulta)";

                            DataTable tablaHistorial = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlHistorial, CA_General.ConexionPV);

                            string sqlConceptosConsulta = "SELECT " + db_CA + ".tblconceptosca.Desc_Concepto, " + db_CA + ".tblhistorialconceptos.Val_Concepto, " + db_CA + ".tblhistorial.Id_Consulta "
                            + "FROM (( " + db_CA + ".tblhistorial INNER JOIN " + db_CA + ".tblhistorialconceptos ON " + db_CA + ".tblhistorialconceptos.Id_Consulta = " + db_CA + ".tblhistorial.Id_Consulta) "
                            + "INNER JOIN " + db_CA + ".tblconceptosca ON " + db_CA + ".tblconceptosca.Id_Concepto = " + db_CA + ".tblhistorialconceptos.Cod_Concepto)";

                            DataTable tablaConceptosConsulta = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlConceptosConsulta, CA_General.ConexionPV);

                            // This join gives one row per prescribed medicine, so symptoms,
                            // diagnosis and comments repeat on every row of a consultation.
                            string sqlDiagnosticos = "SELECT " + db_CA + ".tblhistorial.Sintomas, " + db_CA + ".tblhistorial.Diagnostico, " + db_CA + ".tblhistorial.Comentarios, " + db_CA + ".tblhistorialrecetas.Des_Art, " + db_CA + ".tblhistorial.Id_Consulta "
                            + "FROM (" + db_CA + ".tblhistorial INNER JOIN " + db_CA + ".tblhistorialrecetas ON " + db_CA + ".tblhistorialrecetas.Folio_Receta = " + db_CA + ".tblhistorial.Folio_Receta)";

                            DataTable tablaDiagnosticos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlDiagnosticos, CA_General.ConexionPV);

                            CuerpoReporteRelacionDetalladaExpedienteConHistorialConAtecedentes(axViewPro1, tabladedatos, tablaAntecedentes, tablaHistorial, tablaConceptosConsulta, tablaDiagnosticos);
                        }
                        else//NO TIENE HISTORIAL
                        {
                            // This variant also inner-joins consultation concepts and their
                            // definitions. Only patients with at least one recorded concept in a
                            // visit within the range appear.
                            sql = "SELECT " + db_CA + ".tblexpedientes.Num_Paciente, " + db_PV + ".tblcatclientes.NOM_CLI, " + db_CA + ".tblexpedientes.Nac_Paciente, " + db_CA + ".tblexpedientes.Fch_Apertura, MAX(" + db_CA + ".tblhistorial.Fch_Consulta) AS UltimaConsulta, (YEAR(CURRENT_DATE) - YEAR (" + db_CA + ".tblexpedientes.Nac_Paciente)) - (RIGHT(CURRENT_DATE, 5) < RIGHT(" + db_CA + ".tblexpedientes.Nac_Paciente,5)) AS Edad "
                            + "FROM ((((" + db_CA + ".tblexpedientes INNER JOIN " + db_PV + ".tblcatclientes ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_PV + ".tblcatclientes.COD_CLI) "
                            + "INNER JOIN " + db_CA + ".tblhistorial ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_CA + ".tblhistorial.Num_Paciente) "
                            + "INNER JOIN " + db_CA + ".tblhistorialconceptos ON " + db_CA + ".tblhistorialconceptos.Id_Consulta = " + db_CA + ".tblhistorial.Id_Consulta) "
                            + "INNER JOIN " + db_CA + ".tblconceptosca ON " + db_CA + ".tblconceptosca.Id_Concepto = " + db_CA + ".tblhistorialconceptos.Cod_Concepto) "
                            + "WHERE " + db_PV + ".tblcatclientes.COD_CLI <> 'PUBLIC' AND " + db_CA + ".tblhistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";

                            if (paciente != "")
                                sql = sql + " AND " + db_PV + ".tblcatclientes.COD_CLI = '" + idPaciente + "'";

                            if (deEdad != "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) BETWEEN " + Convert.ToInt32(deEdad) + " AND " + Convert.ToInt32(aEdad) + "";

                            if (deEdad != "" && aEdad == "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) >= " + Convert.ToInt32(deEdad) + "";

                            if (deEdad == "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) <= " + Convert.ToInt32(aEdad) + "";

                            sql = sql + " GROUP BY " + db_CA + ".tblexpedientes.Num_Paciente";
                            sql = sql + " HAVING MAX(" + db_CA + ".tblhistorial.Fch_Consulta)='" + ultimaConsultadePaciente + "'";

                            if (ordenamiento == 0)
                                clausulaOrden = " ORDER BY " + db_PV + ".tblcatclientes.NOM_CLI"; //por orden alfabético

                            if (ordenamiento == 1)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Fch_Apertura"; //antigüedad de los datos, paciente mas viejos

                            if (ordenamiento == 2)
                                clausulaOrden = " ORDER BY UltimaConsulta"; //antigüedad de la visita

                            if (ordenamiento == 3)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Num_Paciente";

                            if (ordenamiento == 4)
                                clausulaOrden = " ORDER By Edad"; //por edad

                            sqlOrdenado = sql + clausulaOrden;
                            tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);

                            // Antecedentes for this variant are the Tipo_Concepto 1 values saved
                            // with a consultation id other than 0. The variants with history use
                            // Id_Consulta 0 instead.
                            string sqlAntecedentes = "SELECT " + db_CA + ".tblhistorialconceptos.Val_Concepto, " + db_CA + ".tblconceptosca.Desc_Concepto, " + db_CA + ".tblconceptosca.Id_Concepto, " + db_CA + ".tblhistorialconceptos.Num_Paciente "
                            + "FROM (" + db_CA + ".tblhistorialconceptos INNER JOIN " + db_CA + ".tblconceptosca ON " + db_CA + ".tblconceptosca.Id_Concepto = " + db_CA + ".tblhistorialconceptos.Cod_Concepto) WHERE " + db_CA + ".tblconceptosca.Tipo_Concepto =1 AND " + db_CA + ".tblhistorialconceptos.Id_Consulta <> 0 ";

                            DataTable tablaAntecedentes = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlAntecedentes, CA_General.ConexionPV);


                            CuerpoReporteRelacionDetalladaExpedienteNoHistorial(axViewPro1, tabladedatos, tablaAntecedentes);
                        }
                    }


                    //TIPO DE REPORTE RESUMIDO
                    else
                    {
                        //SI TIENE HISTORIAL
                        if (conHistorial)
                        {
                            sql = "SELECT " + db_CA + ".tblexpedientes.Num_Paciente, " + db_PV + ".tblcatclientes.NOM_CLI, " + db_CA + ".tblexpedientes.Nac_Paciente, " + db_CA + ".tblexpedientes.Fch_Apertura, MAX(" + db_CA + ".tblhistorial.Fch_Consulta) AS UltimaConsulta, (YEAR(CURRENT_DATE) - YEAR (" + db_CA + ".tblexpedientes.Nac_Paciente)) - (RIGHT(CURRENT_DATE, 5) < RIGHT(" + db_CA + ".tblexpedientes.Nac_Paciente,5)) AS Edad "
                            + "FROM ((" + db_CA + ".tblexpedientes INNER JOIN " + db_PV + ".tblcatclientes ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_PV + ".tblcatclientes.COD_CLI) "
                            + "INNER JOIN " + db_CA + ".tblhistorial ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_CA + ".tblhistorial.Num_Paciente) "
                            + "WHERE " + db_PV + ".tblcatclientes.COD_CLI <> 'PUBLIC' AND " + db_CA + ".tblhistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";

                            if (paciente != "")
                                sql = sql + " AND " + db_PV + ".tblcatclientes.COD_CLI = '" + idPaciente + "'";

                            if (deEdad != "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) BETWEEN " + Convert.ToInt32(deEdad) + " AND " + Convert.ToInt32(aEdad) + "";

                            if (deEdad != "" && aEdad == "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) >= " + Convert.ToInt32(deEdad) + "";

                            if (deEdad == "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) <= " + Convert.ToInt32(aEdad) + "";

                            sql = sql + " GROUP BY " + db_CA + ".tblexpedientes.Num_Paciente";
                            sql = sql + " HAVING MAX(" + db_CA + ".tblhistorial.Fch_Consulta ) = '" + ultimaConsultadePaciente + "'";

                            if (ordenamiento == 0)
                                clausulaOrden = " ORDER BY " + db_PV + ".tblcatclientes.NOM_CLI"; //por orden alfabético

                            if (ordenamiento == 1)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Fch_Apertura"; //antigüedad de los datos, paciente mas viejos

                            if (ordenamiento == 2)
                                clausulaOrden = " ORDER BY UltimaConsulta"; //antigüedad de la visita

                            if (ordenamiento == 3)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Num_Paciente";

                            if (ordenamiento == 4)
                                clausulaOrden = " ORDER BY Edad";  //por edad

                            sqlOrdenado = sql + clausulaOrden;
                            tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);

                            string sqlAntecedentes = "SELECT " + db_CA + ".tblhistorialconceptos.Val_Concepto, " + db_CA + ".tblconceptosca.Desc_Concepto, " + db_CA + ".tblconceptosca.Id_Concepto, " + db_CA + ".tblhistorialconceptos.Num_Paciente "
                            + "FROM (" + db_CA + ".tblhistorialconceptos INNER JOIN " + db_CA + ".tblconceptosca ON " + db_CA + ".tblconceptosca.Id_Concepto = " + db_CA + ".tblhistorialconceptos.Cod_Concepto) WHERE " + db_CA + ".tblconceptosca.Tipo_Concepto =1 AND " + db_CA + ".tblhistorialconceptos.Id_Consulta = 0 ";

                            DataTable tablaAntecedentes = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlAntecedentes, CA_General.ConexionPV);

                            string sqlHistorial = "SELECT  " + db_CA + ".tblhistorial.Fch_Consulta,  " + db_CA + ".tblhistorial.Medico_Consulta,  " + db_CA + ".tblhistorial.Folio_Receta,  " + db_CA + ".tblserviciosmedicos.Desc_Servicio,  " + db_CA + ".tblhistorial.Num_Paciente "
                            + "FROM (" + db_CA + ".tblhistorial INNER JOIN  " + db_CA + ".tblserviciosmedicos ON  " + db_CA + ".tblserviciosmedicos.Id_Servicio = " + db_CA + ".tblhistorial.Tipo_Consulta)";

                            DataTable tablaHistorial = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlHistorial, CA_General.ConexionPV);

                            CuerpoReporteRelacionResumidaExpedienteConHistorial(axViewPro1, tabladedatos, tablaAntecedentes, tablaHistorial);
                        }
                        else //NO TIENE HISTORIAL
                        {
                            // The summary without history also selects Fch_Consulta. Its body
                            // compares UltimaConsulta against the requested date again before
                            // printing.
                            sql = "SELECT " + db_CA + ".tblexpedientes.Num_Paciente, " + db_PV + ".tblcatclientes.NOM_CLI, " + db_CA + ".tblexpedientes.Nac_Paciente, " + db_CA + ".tblexpedientes.Fch_Apertura, MAX( " + db_CA + ".tblhistorial.Fch_Consulta ) AS UltimaConsulta, " + db_CA + ".tblhistorial.Fch_Consulta, (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) AS Edad "
                            + "FROM ((" + db_CA + ".tblexpedientes INNER JOIN " + db_PV + ".tblcatclientes ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_PV + ".tblcatclientes.COD_CLI) "
                            + "INNER JOIN " + db_CA + ".tblhistorial ON " + db_CA + ".tblexpedientes.Num_Paciente = " + db_CA + ".tblhistorial.Num_Paciente) "
                            + "WHERE " + db_CA + ".tblhistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "' AND " + db_PV + ".tblcatclientes.COD_CLI <> 'PUBLIC'";

                            if (paciente != "")
                                sql = sql + " AND " + db_PV + ".tblcatclientes.COD_CLI ='" + idPaciente + "'";

                            if (deEdad != "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) BETWEEN " + Convert.ToInt32(deEdad) + " AND " + Convert.ToInt32(aEdad) + "";

                            if (deEdad != "" && aEdad == "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) >= " + Convert.ToInt32(deEdad) + "";

                            if (deEdad == "" && aEdad != "")
                                sql = sql + " AND (YEAR( CURRENT_DATE ) - YEAR( " + db_CA + ".tblexpedientes.Nac_Paciente )) - ( RIGHT( CURRENT_DATE, 5 ) < RIGHT( " + db_CA + ".tblexpedientes.Nac_Paciente, 5 ) ) <= " + Convert.ToInt32(aEdad) + "";

                            sql = sql + " GROUP BY " + db_CA + ".tblexpedientes.Num_Paciente";
                            sql = sql + " HAVING MAX(" + db_CA + ".tblhistorial.Fch_Consulta)='" + ultimaConsultadePaciente + "'";

                            if (ordenamiento == 0)
                                clausulaOrden = " ORDER BY " + db_PV + ".tblcatclientes.NOM_CLI"; //por orden alfabético

                            if (ordenamiento == 1)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Fch_Apertura"; //antigüedad de los datos, paciente mas viejos

                            if (ordenamiento == 2)
                                clausulaOrden = " ORDER BY UltimaConsulta"; //antigüedad de la visita

                            if (ordenamiento == 3)
                                clausulaOrden = " ORDER BY " + db_CA + ".tblexpedientes.Num_Paciente";

                            if (ordenamiento == 4)
                                clausulaOrden = " ORDER By Edad"; //por edad

                            sqlOrdenado = sql + clausulaOrden;
                            tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);

                            CuerpoReporteExpedientesResumidoNoHistorial(axViewPro1, tabladedatos);
                        }
                    }
                    break;

                //MEDICAMENTOS NO MANEJADOS
                case 4:
                    encabezado = "Medicamentos No Manejados";
                    EncabezadoReportes(axViewPro1, encabezado, delFecha, alFecha);
                    EncabezadoColumnasReporteMedicamentoNoManejados(axViewPro1);
                    sqlOrdenado = "";
                    clausulaOrden = "";
                    sql = "";
                    // Medicines not handled are listed by prescription folio with the consultation
                    // date and the doctor, ordered by article description and then by date.
                    sql = "SELECT " + db_CA + ".tblArticulosNoManejados.Folio_Receta, " + db_CA + ".tblArticulosNoManejados.Desc_Articulo, " + db_CA + ".tblHistorial.Fch_Consulta, " + db_CA + ".tblHistorial.Medico_Consulta "
                    + "FROM (" + db_CA + ".tblHistorial INNER JOIN " + db_CA + ".tblArticulosNoManejados ON " + db_CA + ".tblHistorial.Folio_Receta = " + db_CA + ".tblArticulosNoManejados.Folio_Receta) "
                    + "WHERE " + db_CA + ".tblHistorial.Fch_Consulta BETWEEN '" + desde + "' AND '" + hasta + "'";

                    if (medico != "")
                        sql = sql + " AND " + db_CA + ".tblHistorial.Medico_Consulta = '" + idMedico + "'";
                    clausulaOrden = " ORDER BY " + db_CA + ".tblArticulosNoManejados.Desc_Articulo, " + db_CA + ".tblHistorial.Fch_Consulta";
                    sqlOrdenado = sql + clausulaOrden;
                    tabladedatos = ComponentesNetGeneral.ObtieneDatosParaDataTable(sqlOrdenado, CA_General.ConexionPV);

                    CuerpoReporteMedicamentosNoManejdos(axViewPro1, tabladedatos);
                    break;
            }
            // After the body has drawn, the document is closed and shown from page 1. iRenglon and
            // pagina are then reset, because they are static and would otherwise shift the next
            // report.
            axViewPro1.EndDoc();
            axViewPro1.Action = VIEWPR32Lib.enumAction.Preview;
            axViewPro1.CurrentPage = 1;
            axViewPro1.Preview();
            iRenglon = 0;
            pagina = 1;
        }

        /// <summary>
        /// IMPRIME LOS ENCABEZADOS DE LOS REPORTES 
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoReportes(AxViewPro axViewPro1, string nombreReporte, string delFecha, string alFecha)
        {
            // The assignment inside the call moves the cursor down 300 before drawing, so starting
            // from 0 the heading row sits at 300. Adding 450 leaves the cursor at 750 for the
            // column heading.
            axViewPro1.DrawText(10, iRenglon = iRenglon + 300, "Página: " + pagina);
            axViewPro1.DrawText(4000, iRenglon, nombreReporte);
            axViewPro1.DrawText(8300, iRenglon, "Del " + delFecha + " al " + alFecha);
            iRenglon = iRenglon + 450;
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE RELACIÓN DE CONSULTAS MÉDICAS
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReporteRelacionConsulta(AxViewPro axViewPro1)
        {
            // Starting at 750, this draws a rule at 750, the word Hora at 1000 above the start and
            // end columns, the column names at 1250 and a second rule at 1550. It leaves the
            // cursor at 1850.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(1200, iRenglon = iRenglon + 250, "Hora");
            axViewPro1.DrawText(10, iRenglon = iRenglon + 250, "Fecha");
            axViewPro1.DrawText(940, iRenglon, "Inicial");
            axViewPro1.DrawText(1550, iRenglon, "Final");
            axViewPro1.DrawText(2200, iRenglon, "Tipo de consulta");
            axViewPro1.DrawText(3750, iRenglon, "Médico");
            axViewPro1.DrawText(5080, iRenglon, "Paciente");
            axViewPro1.DrawText(9630, iRenglon, "Receta");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 300, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE RELACIÓN DE CONSULTAS MÉDICAS
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteRelacionConsultas(AxViewPro axViewPro1, DataTable tabladedatos, int numeroconsultorios)
        {
            int i = 0;
            // j counts up to the number of room checkboxes, and each pass prints the group of
            // consecutive rows that share the current row's Id_Consultorio. When rows run out the
            // method returns, so extra passes do nothing. If there are more groups than
            // checkboxes, the later groups are not drawn.
            for (int j = 0; j < numeroconsultorios; j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "Consultorio:   " + tabladedatos.Rows[i]["Desc_Consultorio"].ToString());
                    axViewPro1.FontBold = false;
                    // The first row of the group fixes the room. The inner loop prints rows until
                    // it meets a row with another room id or the end of the table.
                    string consultorioActual = tabladedatos.Rows[i]["Id_Consultorio"].ToString();
                    int finDeGrupo = 0;
                    while (i < tabladedatos.Rows.Count && finDeGrupo != 1)
                    {
                        if (consultorioActual == tabladedatos.Rows[i]["Id_Consultorio"].ToString())
                        {
                            // The cursor moves before drawing and is checked straight away. A row
                            // that would land at or past 14200 is drawn at the top of a new page
                            // instead, below the redrawn headings.
                            iRenglon += 300;
                            if (iRenglon >= longitudMax)
                            {
                                SaltoDePaginaReporteRelacionConsultas(axViewPro1);
                            }
                            string fecha;
                            fecha = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                            // Dates are cut from the value's text form, which is expected to start
                            // with dd/MM/yyyy. Characters 0-1, 3-4 and 6-9 are joined again with
                            // slashes, so the printed order matches the source text. Shorter text
                            // throws.
                            fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                            axViewPro1.DrawText(10, iRenglon, fecha);
                            string horaInicio;
                            horaInicio = tabladedatos.Rows[i]["Hora_Inicio"].ToString();
                            // The first five characters of the time text give hours and minutes,
                            // so 09:30:00 becomes 09:30.
                            horaInicio = horaInicio.Substring(0, 5);
                            axViewPro1.DrawText(970, iRenglon, horaInicio);
                            string horaFin;
                            horaFin = tabladedatos.Rows[i]["Hora_Fin"].ToString();
                            horaFin = horaFin.Substring(0, 5);
                            axViewPro1.DrawText(1550, iRenglon, horaFin);
                            axViewPro1.DrawText(2200, iRenglon, tabladedatos.Rows[i]["Desc_Servicio"].ToString());
                            axViewPro1.DrawText(3850, iRenglon, tabladedatos.Rows[i]["Medico_Consulta"].ToString());
                            axViewPro1.DrawText(4710, iRenglon, tabladedatos.Rows[i]["NOM_CLI"].ToString());
                            axViewPro1.DrawText(9510, iRenglon, tabladedatos.Rows[i]["Folio_Receta"].ToString());

                        }
                        else
                        {
                            finDeGrupo = 1;
                            continue; // the row opens the next group: i stays on it
                        }
                        i++;
                    }
                    iRenglon += 350;
                }
                else
                {
                    return;
                }
                axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
                axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
                axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
                axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;
                if (iRenglon >= longitudMax)
                {
                    SaltoDePaginaReporteRelacionConsultas(axViewPro1);
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteRelacionConsultas(AxViewPro axViewPro1)
        {
            // Page break for the consultation report: the cursor returns to 0 and the page number
            // goes up by one. A new page then gets the same heading and column heading, which
            // leaves the cursor at 1850 for the next row.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReporteRelacionConsulta(axViewPro1);
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE INGRESOS POR CONSULTA (TIPO DE REPORTE DETALLADA)
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReporteIngresosPorConsulta(AxViewPro axViewPro1)
        {
            // One-row column heading: a rule at the cursor, the names 250 below it, another rule
            // 300 below the names, then 300 more before the first row. Starting from 750, the rows
            // begin at 1600.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(10, iRenglon = iRenglon + 250, "Fecha");
            axViewPro1.DrawText(1410, iRenglon, "Consultorio");
            axViewPro1.DrawText(3910, iRenglon, "Paciente");
            axViewPro1.DrawText(6010, iRenglon, "Tipo de consulta");
            axViewPro1.DrawText(7300, iRenglon, "Importe consulta");
            axViewPro1.DrawText(8700, iRenglon, "Comisión");
            axViewPro1.DrawText(9710, iRenglon, "Receta");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 300, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE INGRESOS POR CONSULTA (TIPO DE REPORTE DETALLADA)
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteIngresosPorConsulta(AxViewPro axViewPro1, DataTable tabladedatos)
        {
            int i = 0;
            decimal Sub_Imp = 0;
            decimal Total_Imp = 0;
            decimal Sub_Comi = 0;
            decimal Total_Comi = 0;
            string sImporteTotal, sComisionTotal;
            // The loop bound is the doctor count from tblmedicos, queried again on every pass and
            // tested inclusively, so it allows one more group than there are doctors. The loop
            // breaks as soon as the rows are used up.
            for (int j = 0; j <= ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COUNT(Id_Medico) FROM tblmedicos", CA_General.ConexionCA); j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.DrawText(10, iRenglon, "Médico: " + tabladedatos.Rows[i]["Nombre"].ToString());
                    string medicoActual = tabladedatos.Rows[i]["Medico_Consulta"].ToString();
                    int finDeGrupo = 0;
                    string sImporteMedico, sComisionMedico;
                    while (i < tabladedatos.Rows.Count && finDeGrupo != 1)
                    {
                        if (medicoActual == tabladedatos.Rows[i]["Medico_Consulta"].ToString())
                        {
                            // Each detail row moves the cursor 300 before drawing and another 300
                            // after, so rows are 600 apart.
                            iRenglon += 300;
                            if (iRenglon >= longitudMax)
                            {
                                SaltoDePaginaReporteIngresosPorConsulta(axViewPro1);
                            }
                            string fecha;
                            fecha = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                            fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                            axViewPro1.DrawText(10, iRenglon, fecha);
                            axViewPro1.DrawText(1210, iRenglon, tabladedatos.Rows[i]["Desc_Consultorio"].ToString());
                            axViewPro1.DrawText(2910, iRenglon, tabladedatos.Rows[i]["NOM_CLI"].ToString());
                            axViewPro1.DrawText(6010, iRenglon, tabladedatos.Rows[i]["Desc_Servicio"].ToString());
                            string imp;
                            imp = tabladedatos.Rows[i]["Imp_Consulta"].ToString();
                            // The amount text is cut two characters after its period, which
                            // truncates rather than rounds, so 350.0000 shows as 350.00. The text
                            // must contain a period.
                            imp = imp.Substring(0, imp.IndexOf(".", 0) + 3);
                            axViewPro1.DrawText(7650, iRenglon, imp);
                            Sub_Imp = Sub_Imp + Convert.ToDecimal(tabladedatos.Rows[i]["Imp_Consulta"]);

                            // The commission is the amount times the doctor's Com_Consulta
                            // percentage, divided by 100. An amount of 350 with a rate of 15 gives
                            // 52.50.
                            decimal comi = Convert.ToDecimal(tabladedatos.Rows[i]["Imp_Consulta"]) * Convert.ToDecimal(tabladedatos.Rows[i]["Com_Consulta"]) / 100;
                            Sub_Comi = Sub_Comi + comi;
                            string comisionTexto = string.Format("{0:##0.00}", comi);
                            axViewPro1.DrawText(8800, iRenglon, comisionTexto);
                            axViewPro1.DrawText(9650, iRenglon, tabladedatos.Rows[i]["Folio_Receta"].ToString());
                            iRenglon += 300;
                        }
                        else
                        {
                            finDeGrupo = 1;
                            continue; // the row opens the next group: i stays on it
                        }
                        i++;
                    }
                    axViewPro1.DrawText(6970, iRenglon, "Total:");
                    // Subtotals are printed from the decimal values' own text, cut two places
                    // after the period. A subtotal still at its initial 0 prints as 0.
                    sImporteMedico = Sub_Imp.ToString();
                    sComisionMedico = Sub_Comi.ToString();
                    if (sImporteMedico != "0")
                    {
                        sImporteMedico = sImporteMedico.Substring(0, sImporteMedico.IndexOf(".", 0) + 3);
                        sComisionMedico = sComisionMedico.Substring(0, sComisionMedico.IndexOf(".", 0) + 3);
                    }
                    else
                    {
                        sImporteMedico = "0";
                    }
                    axViewPro1.DrawText(7650, iRenglon, sImporteMedico);
                    axViewPro1.DrawText(8800, iRenglon, sComisionMedico);
                    // Each doctor's sums are added to the report totals and reset before the next
                    // doctor.
                    Total_Imp = Total_Imp + Sub_Imp;
                    Total_Comi = Total_Comi + Sub_Comi;
                    Sub_Imp = 0;
                    Sub_Comi = 0;
                    iRenglon = iRenglon + 300;
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
                    axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
                    axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;
                }
                else
                {
                    break;
                }
                if (iRenglon >= longitudMax)
                {
                    SaltoDePaginaReporteIngresosPorConsulta(axViewPro1);
                }
            }
            // The grand totals are drawn 200 below the last separator, on a new page if that
            // position crosses the limit.
            iRenglon += 200;
            if (iRenglon >= longitudMax)
            {
                SaltoDePaginaReporteIngresosPorConsulta(axViewPro1);
            }
            sImporteTotal = Total_Imp.ToString();
            sComisionTotal = Total_Comi.ToString();

            if (sImporteTotal != "0")
            {
                sImporteTotal = sImporteTotal.Substring(0, sImporteTotal.IndexOf(".", 0) + 3);
                sComisionTotal = sComisionTotal.Substring(0, sComisionTotal.IndexOf(".", 0) + 3);
            }
            else
            {
                sImporteTotal = "0";
            }
            axViewPro1.DrawText(6510, iRenglon, "Total global:");
            axViewPro1.DrawText(7650, iRenglon, sImporteTotal);
            axViewPro1.DrawText(8800, iRenglon, sComisionTotal);
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteIngresosPorConsulta(AxViewPro axViewPro1)
        {
            // Page break for the detailed income report. It redraws that report's own column
            // heading, so rows continue at 1600.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReporteIngresosPorConsulta(axViewPro1);
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE INGRESOS POR CONSULTA (TIPO DE REPORTE RESUMIDA)
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReporteIngresosPorConsultasResumida(AxViewPro axViewPro1)
        {
            // The summary heading has only date, service and amount columns. Starting from 750, it
            // also leaves rows at 1600.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(10, iRenglon = iRenglon + 250, "Fecha");
            axViewPro1.DrawText(3110, iRenglon, "Tipo de consulta");
            axViewPro1.DrawText(5010, iRenglon, "Importe consulta");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 300, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE INGRESOS POR CONSULTA (TIPO DE REPORTE RESUMIDA)
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteIngresosPorConsultasResumida(AxViewPro axViewPro1, DataTable tabladedatos)
        {
            int i = 0;
            decimal Sub_Imp = 0;
            decimal Total_Imp = 0;
            decimal TotalGlobal_Imp = 0;
            string medicoAnterior = "";
            int cuantosmedicosdif = 0;
            // The first pass counts doctor changes between consecutive rows, and the second pass
            // stores each new doctor id in medicos in that order. Because rows are sorted by
            // doctor name, the count equals the number of doctors as long as each doctor's rows
            // are adjacent.
            for (int n = 0; n < tabladedatos.Rows.Count; n++)
            {
                if (tabladedatos.Rows[n]["Medico_Consulta"].ToString() != medicoAnterior)
                {
                    cuantosmedicosdif++;
                    medicoAnterior = tabladedatos.Rows[n]["Medico_Consulta"].ToString();

                }
                else medicoAnterior = tabladedatos.Rows[n]["Medico_Consulta"].ToString();
            }
            string[] medicos = new string[cuantosmedicosdif];
            medicoAnterior = "";
            int posicion = 0;
            for (int n = 0; n < tabladedatos.Rows.Count; n++)
            {
                if (tabladedatos.Rows[n]["Medico_Consulta"].ToString() != medicoAnterior)
                {
                    medicos[posicion] = tabladedatos.Rows[n]["Medico_Consulta"].ToString();
                    medicoAnterior = tabladedatos.Rows[n]["Medico_Consulta"].ToString();
                    posicion++;
                }
                else medicoAnterior = tabladedatos.Rows[n]["Medico_Consulta"].ToString();
            }

            // Rows[0] requires at least one row. The first row's date and service open the first
            // block.
            string priFecha = tabladedatos.Rows[0]["Fch_Consulta"].ToString();
            priFecha = priFecha.Substring(0, 2) + "/" + priFecha.Substring(3, 2) + "/" + priFecha.Substring(6, 4);
            string priServicio = tabladedatos.Rows[0]["Desc_Servicio"].ToString();
            // j runs one past the last doctor. That extra pass reads medicos[j] only while rows
            // remain, and by then every row has been consumed by the earlier groups.
            for (int j = 0; j <= cuantosmedicosdif; j++)
            {
                if (i < tabladedatos.Rows.Count)
                {
                    if (medicos[j] == tabladedatos.Rows[i]["Medico_Consulta"].ToString())
                    {
                        axViewPro1.FontBold = true;
                        axViewPro1.DrawText(10, iRenglon, "Médico: " + tabladedatos.Rows[i]["Nombre"].ToString());
                        axViewPro1.FontBold = false;
                        iRenglon += 300;
                        if (iRenglon >= longitudMax)
                        {
                            SaltoDePaginaReporteIngresosPorConsultasResumida(axViewPro1);
                        }
                        int finDeGrupo = 0;
                        bool banderafecha = true;
                        string fecha;
                        // Consecutive rows with the same date and service are merged into one
                        // line, and their amounts are summed. The date is drawn only on the first
                        // row of a block. When the date or service changes, the finished block's
                        // service (from row i - 1) and its sum are drawn, the block values move to
                        // the current row, and i is stepped back so the loop's i++ handles that
                        // row again as the start of a new block.
                        while (i < tabladedatos.Rows.Count && finDeGrupo != 1)
                        {
                            if (medicos[j] == tabladedatos.Rows[i]["Medico_Consulta"].ToString())
                            {
                                fecha = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                                fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                                if (banderafecha)
                                {
                                    axViewPro1.DrawText(10, iRenglon, fecha);
                                }
                               
                                if (fecha == priFecha && priServicio == tabladedatos.Rows[i]["Desc_Servicio"].ToString())
                                {

                                    string imp;
                                    imp = tabladedatos.Rows[i]["Imp_Consulta"].ToString();
                                    // Each amount is cut to two decimals before it is summed, so
                                    // the sums print with two decimal places.
                                    imp = imp.Substring(0, imp.IndexOf(".", 0) + 3);
                                    Sub_Imp = Sub_Imp + Convert.ToDecimal(imp);
                                    banderafecha = false;
                                }
                                else
                                {
                                    // Trace for one doctor with rows (d1, Consulta, 300), (d1,
                                    // Consulta, 300), (d1, Urgencia, 500): the first two add up to
                                    // 600. The third row differs, so Consulta 600 is printed, the
                                    // cursor drops 250, and row three is processed again as a new
                                    // block with date d1 and sum 500.
                                    axViewPro1.DrawText(3110, iRenglon, tabladedatos.Rows[i - 1]["Desc_Servicio"].ToString());
                                    axViewPro1.DrawText(5420, iRenglon, Sub_Imp.ToString());
                                    iRenglon = iRenglon + 250;

                                    Total_Imp = Total_Imp + Sub_Imp;
                                    priServicio = tabladedatos.Rows[i]["Desc_Servicio"].ToString();
                                    priFecha = fecha;
                                    banderafecha = true;
                                    Sub_Imp = 0;
                                    i--;
                                }

                            }
                            else
                            {
                                // A row of another doctor closes the group. The pending block is
                                // printed, the block values move to that row, and i is stepped
                                // back so the next group starts on it.
                                finDeGrupo = 1;
                                axViewPro1.DrawText(3110, iRenglon, tabladedatos.Rows[i - 1]["Desc_Servicio"].ToString());
                                axViewPro1.DrawText(5420, iRenglon, Sub_Imp.ToString());
                                iRenglon = iRenglon + 250;

                                Total_Imp = Total_Imp + Sub_Imp;
                                priServicio = tabladedatos.Rows[i]["Desc_Servicio"].ToString();
                                string fe = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                                fe = fe.Substring(0, 2) + "/" + fe.Substring(3, 2) + "/" + fe.Substring(6, 4);
                                priFecha = fe;
                                banderafecha = true;
                                Sub_Imp = 0;
                                i--;
                            }
                            i++;
                        }
                        // When the rows end, only the last doctor's final block is still pending,
                        // so it is printed here. Earlier doctors printed theirs when the next
                        // doctor's first row appeared.
                        if (j == cuantosmedicosdif - 1)
                        {
                            axViewPro1.DrawText(3110, iRenglon, tabladedatos.Rows[i - 1]["Desc_Servicio"].ToString());
                            axViewPro1.DrawText(5420, iRenglon, Sub_Imp.ToString());
                        }
                        iRenglon = iRenglon + 250;

                        // Total_Imp receives the pending sum, which is 0 for every doctor except
                        // the last. It is then printed with two decimals and added to the global
                        // total.
                        Total_Imp = Total_Imp + Sub_Imp;
                        axViewPro1.DrawText(3980, iRenglon, "Total:");
                        string medimTotal = Total_Imp.ToString();
                        medimTotal = (medimTotal.Substring(0, medimTotal.IndexOf(".", 0) + 3));
                        axViewPro1.DrawText(5420, iRenglon, medimTotal);
                        iRenglon += 350;
                    }
                    else
                    {
                        break;
                    }
                }   
                TotalGlobal_Imp = TotalGlobal_Imp + Total_Imp;
                Total_Imp = 0;
                if (iRenglon >= longitudMax)
                {
                    SaltoDePaginaReporteIngresosPorConsultasResumida(axViewPro1);
                }
            }
            iRenglon += 250;
            axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
            axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;
            iRenglon += 200;
            if (iRenglon >= longitudMax)
            {
                SaltoDePaginaReporteIngresosPorConsulta(axViewPro1);
            }
            // The global total prints as 0 when nothing was summed. Otherwise it is cut two places
            // after the period.
            string totalglobal = TotalGlobal_Imp.ToString();

            if (totalglobal != "0")
            {
                totalglobal = totalglobal.Substring(0, totalglobal.IndexOf(".", 0) + 3);
            }
            else
            {
                totalglobal = "0";
            }
            axViewPro1.DrawText(3510, iRenglon, "Total global:");
            axViewPro1.DrawText(5420, iRenglon, totalglobal.ToString());
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE REPORTE RESUMIDA)
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteIngresosPorConsultasResumida(AxViewPro axViewPro1)
        {
            // Page break for the summary income layout. It redraws the three-column heading, which
            // leaves the cursor at 1600.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReporteIngresosPorConsultasResumida(axViewPro1);
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE RELACIÓN DE RECETAS
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReporteRelacionRecetas(AxViewPro axViewPro1)
        {
            // Two-line heading: Médicamento and Dosis are stacked in the same column, matching the
            // body, which draws the description and then the dosage 250 below it. Starting from
            // 750, the rows begin at 1850.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(10, iRenglon = iRenglon + 250, "Folio");
            axViewPro1.DrawText(1510, iRenglon, "Fecha");
            axViewPro1.DrawText(3910, iRenglon, "Cantidad");
            axViewPro1.DrawText(4910, iRenglon, "Médicamento");
            axViewPro1.DrawText(4910, iRenglon = iRenglon + 250, "Dosis");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 300, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE RELACIÓN DE RECETAS
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteRelacionRecetas(AxViewPro axViewPro1, DataTable tabladedatos)
        {
            int i = 0;
            // As in the income report, the number of passes comes from the tblmedicos count plus
            // one. The method returns once the rows are used up.
            for (int j = 0; j <= ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COUNT(Id_Medico) FROM tblmedicos", CA_General.ConexionCA); j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "Médico: " + tabladedatos.Rows[i]["Nombre"].ToString());
                    axViewPro1.FontBold = false;
                    string medicoActual = tabladedatos.Rows[i]["Medico_Consulta"].ToString();
                    string med_aux = tabladedatos.Rows[i]["Medico_Consulta"].ToString();
                    int finDeGrupo = 0;
                    while (i < tabladedatos.Rows.Count && finDeGrupo != 1)
                    {
                        if (medicoActual == tabladedatos.Rows[i]["Medico_Consulta"].ToString())
                        {
                            // A page break is checked once per prescription, before its folio and
                            // date are drawn.
                            iRenglon += 300;
                            if (iRenglon >= longitudMax)
                            {
                                SaltoDePaginaReporteRelacionRecetas(axViewPro1);
                            }
                            axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[i]["Folio_Receta"].ToString());
                            string fecha;
                            fecha = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                            fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                            axViewPro1.DrawText(1410, iRenglon, fecha);
                            int finDeReceta = 0;
                            string recetaActual = tabladedatos.Rows[i]["Folio_Receta"].ToString();
                            // Each medicine of the folio takes two lines: quantity and
                            // description, then the dosage 250 below, then 250 more of space.
                            while (i < tabladedatos.Rows.Count && finDeReceta != 1)
                            {
                                if (recetaActual == tabladedatos.Rows[i]["Folio_Receta"].ToString())
                                {
                                    axViewPro1.DrawText(4010, iRenglon, tabladedatos.Rows[i]["Cant_Art"].ToString());
                                    axViewPro1.DrawText(4910, iRenglon, tabladedatos.Rows[i]["Des_Art"].ToString());
                                    axViewPro1.DrawText(4910, iRenglon = iRenglon + 250, tabladedatos.Rows[i]["Dosis_Art"].ToString());
                                    iRenglon = iRenglon + 250;
                                    i++;
                                }
                                else
                                {
                                    // When the folio changes and the doctor changes too, the new
                                    // doctor's heading is drawn in place and medicoActual is
                                    // switched. The outer loop then carries on with that doctor's
                                    // rows, so the dashed separator below is drawn only after the
                                    // table ends.
                                    finDeReceta = 1;
                                    med_aux = tabladedatos.Rows[i]["Medico_Consulta"].ToString();
                                    if (medicoActual != med_aux)
                                    {
                                        axViewPro1.FontBold = true;
                                        axViewPro1.DrawText(10, iRenglon, "Médico: " + tabladedatos.Rows[i]["Nombre"].ToString());
                                        axViewPro1.FontBold = false;
                                        medicoActual = tabladedatos.Rows[i]["Medico_Consulta"].ToString();
                                    }
                                }
                            }

                        }
                        else
                            finDeGrupo = 1;
                    }
                    iRenglon = iRenglon + 300;
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
                    axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
                    axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;
                    iRenglon += 250;
                }
                else
                {
                    return;
                }
                if (iRenglon >= longitudMax)
                {
                    SaltoDePaginaReporteRelacionRecetas(axViewPro1);
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteRelacionRecetas(AxViewPro axViewPro1)
        {
            // Page break for the prescription report. It redraws the two-line heading, so the next
            // folio starts at 1850.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReporteRelacionRecetas(axViewPro1);
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE EXPEDIENTES (PARA TODOS LOS CASOS)
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReportesExpedientes(AxViewPro axViewPro1)
        {
            // Shared by all patient-record variants and by their page-break helpers. Starting from
            // 750, the rows begin at 1600.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(10, iRenglon = iRenglon + 250, "Número");
            axViewPro1.DrawText(1410, iRenglon, "Nombre del Paciente");
            axViewPro1.DrawText(5250, iRenglon, "Fecha Nacimiento");
            axViewPro1.DrawText(6910, iRenglon, "Edad");
            axViewPro1.DrawText(7810, iRenglon, "Fecha Apertura");
            axViewPro1.DrawText(9250, iRenglon, "Última Consulta");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 300, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE EXPEDIENTE RESUMIDO Y NO HISTORIAL
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteExpedientesResumidoNoHistorial(AxViewPro axViewPro1, DataTable tabladedatos)
        {
            for (int i = 0; i < tabladedatos.Rows.Count; i++)
            {
                // The row's UltimaConsulta text and the requested date are both reordered to
                // year/month/day from their dd/MM/yyyy text. Only rows whose latest visit equals
                // the requested date are printed, and the date printed is the requested text.
                string ultimaConsultaPaciente = (tabladedatos.Rows[i]["UltimaConsulta"].ToString());
                ultimaConsultaPaciente = ultimaConsultaPaciente.Substring(0, 10);
                ultimaConsultaPaciente = ultimaConsultaPaciente.Substring(6, 4) + "/" + ultimaConsultaPaciente.Substring(3, 2) + "/" + ultimaConsultaPaciente.Substring(0, 2);
                string ultimaConsultaPedida = ultimaConsulta.Substring(6, 4) + "/" + ultimaConsulta.Substring(3, 2) + "/" + ultimaConsulta.Substring(0, 2);
                if (ultimaConsultaPaciente == ultimaConsultaPedida)
                {
                    // Each patient line is placed 300 below the previous content and followed by
                    // 250 more, with a page-break check after each step.
                    iRenglon = iRenglon + 300;
                    if (iRenglon >= longitudMax)
                    {
                        SaltoDePaginaReporteExpedientesResumidoNoHistorial(axViewPro1);
                    }
                    axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[i]["Num_Paciente"].ToString());
                    axViewPro1.DrawText(1010, iRenglon, tabladedatos.Rows[i]["NOM_CLI"].ToString());
                    string nac;
                    nac = (tabladedatos.Rows[i]["Nac_Paciente"].ToString());
                    nac = nac.Substring(0, 2) + "/" + nac.Substring(3, 2) + "/" + nac.Substring(6, 4);
                    axViewPro1.DrawText(5510, iRenglon, nac.ToString());
                    axViewPro1.DrawText(7010, iRenglon, tabladedatos.Rows[i]["Edad"].ToString());
                    string fec_apertura;
                    fec_apertura = (tabladedatos.Rows[i]["Fch_Apertura"].ToString());
                    fec_apertura = fec_apertura.Substring(0, 2) + "/" + fec_apertura.Substring(3, 2) + "/" + fec_apertura.Substring(6, 4);
                    axViewPro1.DrawText(8010, iRenglon, fec_apertura.ToString());
                    axViewPro1.DrawText(9450, iRenglon, ultimaConsulta);
                    iRenglon = iRenglon + 250;
                    if (iRenglon >= longitudMax)
                    {
                        SaltoDePaginaReporteExpedientesResumidoNoHistorial(axViewPro1);
                    }
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE EXPEDIENTE, RESUMIDO NO HISTORIAL)
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteExpedientesResumidoNoHistorial(AxViewPro axViewPro1)
        {
            // Page break for the summary patient list without history. It redraws the shared
            // patient-record heading and continues at 1600.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReportesExpedientes(axViewPro1);
        }

        /// <summary>
        /// IMPRIME LAS COLUMNAS CON SUS NOMBRES DEL REPORTE DE MEDICALMENTOS NO MANEJADOS
        /// PARA Reportes
        /// </summary>
        public static void EncabezadoColumnasReporteMedicamentoNoManejados(AxViewPro axViewPro1)
        {
            // Tighter heading: the names sit 150 below the rule and the second rule 280 below the
            // names. Starting from 750, the first row lands at 1480.
            axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
            axViewPro1.DrawText(280, iRenglon = iRenglon + 150, "Receta");
            axViewPro1.DrawText(3710, iRenglon, "Medicamento");
            axViewPro1.DrawText(7570, iRenglon, "Fecha Consulta");
            axViewPro1.DrawText(9410, iRenglon, "Médico");
            axViewPro1.DrawLine2(1, iRenglon = iRenglon + 280, 10600, iRenglon);
            iRenglon += 300;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE MEDICAMENTOS NO MANEJADOS
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteMedicamentosNoManejdos(AxViewPro axViewPro1, DataTable tabladedatos)
        {
            // Each row is drawn at the current cursor, and the cursor then moves 250. The first
            // row uses the position the column heading left.
            for (int i = 0; i < tabladedatos.Rows.Count; i++)
            {
                axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[i]["Folio_Receta"].ToString());
                axViewPro1.DrawText(1210, iRenglon, tabladedatos.Rows[i]["Desc_Articulo"].ToString());
                string fecha;
                fecha = tabladedatos.Rows[i]["Fch_Consulta"].ToString();
                fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                axViewPro1.DrawText(7800, iRenglon, fecha);
                axViewPro1.DrawText(9490, iRenglon, tabladedatos.Rows[i]["Medico_Consulta"].ToString());
                iRenglon = iRenglon + 250;
                if (iRenglon >= longitudMax)
                {
                    SaltoDePaginaReporteMedicamentosNoManejados(axViewPro1);
                }
            }

            // This body closes the document and switches to preview itself. Reportes then runs its
            // own closing steps after the body returns.
            axViewPro1.EndDoc();
            axViewPro1.Action = VIEWPR32Lib.enumAction.Preview;
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE MEDICAMENTOS NO MANEJADOS)
        /// PARA Reportes
        /// </summary>
        public static void SaltoDePaginaReporteMedicamentosNoManejados(AxViewPro axViewPro1)
        {
            // This page break adds 250 after the column heading, so rows continue at 1480 + 250 =
            // 1730.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReporteMedicamentoNoManejados(axViewPro1);
            iRenglon = iRenglon + 250;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE RELACION DE EXPEDIENTE TIPO DETALLADA Y NO HISTORIAL
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteRelacionDetalladaExpedienteNoHistorial(AxViewPro axViewPro1, DataTable tabladedatos, DataTable tablaAntecedentes)
        {
            int i = 0;
            // Each patient is printed as a bold line with number and name, then the birth date,
            // age, opening date and the first ten characters of the latest visit.
            for (int j = 0; j < tabladedatos.Rows.Count; j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[j]["Num_Paciente"].ToString());
                    axViewPro1.DrawText(910, iRenglon, tabladedatos.Rows[j]["NOM_CLI"].ToString());
                    axViewPro1.FontBold = false;
                    string nac;
                    nac = (tabladedatos.Rows[j]["Nac_Paciente"].ToString());
                    nac = nac.Substring(0, 2) + "/" + nac.Substring(3, 2) + "/" + nac.Substring(6, 4);
                    axViewPro1.DrawText(5560, iRenglon, nac.ToString());
                    axViewPro1.DrawText(7000, iRenglon, tabladedatos.Rows[j]["Edad"].ToString());
                    string fec_apertura;
                    fec_apertura = (tabladedatos.Rows[j]["Fch_Apertura"].ToString());
                    fec_apertura = fec_apertura.Substring(0, 2) + "/" + fec_apertura.Substring(3, 2) + "/" + fec_apertura.Substring(6, 4);
                    axViewPro1.DrawText(7960, iRenglon, fec_apertura.ToString());
                    string ult_consulta;
                    ult_consulta = (tabladedatos.Rows[j]["UltimaConsulta"].ToString());
                    ult_consulta = ult_consulta.Substring(0, 10);
                    axViewPro1.DrawText(9450, iRenglon, ult_consulta);
                    iRenglon += 250;
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "ANTECEDENTES: ");
                    axViewPro1.FontBold = false;
                    // Antecedentes are filtered for this patient with a RowFilter on Num_Paciente
                    // and copied with ToTable. The first entry sits on the same line as the
                    // ANTECEDENTES label, at x 2500.
                    string propiedad = "Num_Paciente";
                    string filtro = propiedad + " = '" + tabladedatos.Rows[j]["Num_Paciente"].ToString() + "'";
                    DataView TablaFiltrada = new DataView(tablaAntecedentes);
                    TablaFiltrada.AllowDelete = true;
                    TablaFiltrada.AllowEdit = true;
                    TablaFiltrada.AllowNew = true;
                    TablaFiltrada.RowFilter = filtro;
                    DataTable tabla = TablaFiltrada.ToTable();
                    for (int k = 0; k < tabla.Rows.Count; k++)
                    {
                        axViewPro1.DrawText(2500, iRenglon, tabla.Rows[k]["Desc_Concepto"].ToString());
                        axViewPro1.DrawText(4850, iRenglon, tabla.Rows[k]["Val_Concepto"].ToString());
                        iRenglon = iRenglon + 250;
                        //SALTO DE PÁGINA!
                        if (iRenglon >= longitudMax)
                        {
                            SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                        }
                    }

                    // A gap of 300 separates one patient from the next.
                    iRenglon = (iRenglon + 300);
                    if (iRenglon >= longitudMax)
                    {
                        SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                    }
                }
                else
                {
                    return;
                }
                if (iRenglon >= longitudMax)
                {
                    SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE EXPEDIENTE, DETALLADA NO HISTORIAL)
        /// PARA Reportes
        /// </summary>
        public static void SaltoPaginaReporteDetalladaExpedienteNoHistorial(AxViewPro axViewPro1)
        {
            // This helper and the ConHistorial and ConHistorialConAtecedentes helpers perform the
            // same steps, so bodies that mix them get the same heading on every page. Rows restart
            // 250 below the column heading, at 1850.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReportesExpedientes(axViewPro1);
            iRenglon = iRenglon + 250;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE EXPEDIENTE RESUMIDO CON HISTORIAL
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteRelacionResumidaExpedienteConHistorial(AxViewPro axViewPro1, DataTable tabladedatos, DataTable tablaAntecedentes, DataTable tablaHistorial)
        {
            int i = 0;

            // Uses the same patient line and antecedentes as the detailed body without history,
            // followed by the patient's visits. Every page break inside calls a helper that
            // redraws the patient-record heading.
            for (int j = 0; j < tabladedatos.Rows.Count; j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[j]["Num_Paciente"].ToString());
                    axViewPro1.DrawText(1010, iRenglon, tabladedatos.Rows[j]["NOM_CLI"].ToString());
                    string nac;
                    nac = (tabladedatos.Rows[j]["Nac_Paciente"].ToString());
                    nac = nac.Substring(0, 2) + "/" + nac.Substring(3, 2) + "/" + nac.Substring(6, 4);
                    axViewPro1.DrawText(5460, iRenglon, nac);
                    axViewPro1.DrawText(7040, iRenglon, tabladedatos.Rows[j]["Edad"].ToString());
                    string fec_apertura;
                    fec_apertura = (tabladedatos.Rows[j]["Fch_Apertura"].ToString());
                    fec_apertura = fec_apertura.Substring(0, 2) + "/" + fec_apertura.Substring(3, 2) + "/" + fec_apertura.Substring(6, 4);
                    axViewPro1.DrawText(8060, iRenglon, fec_apertura);
                    string ult_c;
                    ult_c = tabladedatos.Rows[j]["UltimaConsulta"].ToString();
                    ult_c = ult_c.Substring(0, 10);
                    axViewPro1.DrawText(9510, iRenglon, ult_c);
                    axViewPro1.FontBold = false;

                    iRenglon = iRenglon + 250;
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "ANTECEDENTES: ");
                    axViewPro1.FontBold = false;
                    string propiedad = "Num_Paciente";
                    string filtro = propiedad + " = '" + tabladedatos.Rows[j]["Num_Paciente"].ToString() + "'";
                    DataView TablaFiltrada = new DataView(tablaAntecedentes);
                    TablaFiltrada.AllowDelete = true;
                    TablaFiltrada.AllowEdit = true;
                    TablaFiltrada.AllowNew = true;
                    TablaFiltrada.RowFilter = filtro;
                    DataTable tabla = TablaFiltrada.ToTable();
                    for (int k = 0; k < tabla.Rows.Count; k++)
                    {
                        axViewPro1.DrawText(2500, iRenglon, tabla.Rows[k]["Desc_Concepto"].ToString());
                        axViewPro1.DrawText(4850, iRenglon, tabla.Rows[k]["Val_Concepto"].ToString());
                        iRenglon = iRenglon + 250;
                        //SALTO DE PÁGINA!
                        if (iRenglon >= longitudMax)
                        {
                            SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                        }
                    }
                    // After the antecedentes there is a gap of 150, then the HISTORIAL label with
                    // the first visit on the same line. Each visit shows its date, service, doctor
                    // id and folio.
                    iRenglon = iRenglon + 150;
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "HISTORIAL: ");
                    axViewPro1.FontBold = false;
                    string propiedadHistorial = "Num_Paciente";
                    string filtroHistorial = propiedadHistorial + " = '" + tabladedatos.Rows[j]["Num_Paciente"].ToString() + "'";
                    DataView TablaFiltradaHistorial = new DataView(tablaHistorial);
                    TablaFiltradaHistorial.AllowDelete = true;
                    TablaFiltradaHistorial.AllowEdit = true;
                    TablaFiltradaHistorial.AllowNew = true;
                    TablaFiltradaHistorial.RowFilter = filtroHistorial;
                    DataTable historialPaciente = TablaFiltradaHistorial.ToTable();
                    for (int l = 0; l < historialPaciente.Rows.Count; l++)
                    {
                        string fecha;
                        fecha = historialPaciente.Rows[l]["Fch_Consulta"].ToString();
                        fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                        axViewPro1.DrawText(2500, iRenglon, fecha);
                        axViewPro1.DrawText(3450, iRenglon, historialPaciente.Rows[l]["Desc_Servicio"].ToString());
                        axViewPro1.DrawText(6950, iRenglon, historialPaciente.Rows[l]["Medico_Consulta"].ToString());

                        axViewPro1.DrawText(7800, iRenglon, historialPaciente.Rows[l]["Folio_Receta"].ToString());
                        iRenglon = iRenglon + 250;
                        //SALTO DE PÁGINA!
                        if (iRenglon >= longitudMax)
                        {
                            SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                        }

                    }
                    iRenglon = iRenglon + 250;
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
                    axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
                    axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;

                    iRenglon = iRenglon + 300;
                    //SALTO!
                    if (iRenglon >= longitudMax)
                    {
                        SaltoPaginaReporteDetalladaExpedienteConHistorial(axViewPro1);
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE EXPEDIENTE, RESUMIDO HISTORIAL)
        /// PARA Reportes
        /// </summary>
        public static void SaltoPaginaReporteDetalladaExpedienteConHistorial(AxViewPro axViewPro1)
        {
            // Same steps as SaltoPaginaReporteDetalladaExpedienteNoHistorial: the cursor is reset,
            // the page number incremented, the patient-record heading redrawn, and rows continue
            // at 1850.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReportesExpedientes(axViewPro1);
            iRenglon = iRenglon + 250;
        }

        /// <summary>
        /// IMPRIME LOS DATOS DEL REPORTE DE EXPEDIENTE RESUMIDO CON HISTORIAL CON ANATECEDENTES
        /// PARA Reportes
        /// </summary>
        public static void CuerpoReporteRelacionDetalladaExpedienteConHistorialConAtecedentes(AxViewPro axViewPro1, DataTable tabladedatos, DataTable tablaAntecedentes, DataTable tablaHistorial, DataTable tablaConceptosConsulta, DataTable tablaDiagnosticos)
        {
            int i = 0;

            // Detailed layout with history. For each patient it prints the heading line and the
            // antecedentes closed by a rule. Then, for each visit, it prints the visit line, its
            // concepts, the symptoms, diagnosis and comments from the first diagnostic row, and
            // every prescribed medicine.
            for (int j = 0; j < tabladedatos.Rows.Count; j++)
            {
                if (tabladedatos.Rows.Count != 0 && i < tabladedatos.Rows.Count)
                {
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, tabladedatos.Rows[j]["Num_Paciente"].ToString());
                    axViewPro1.DrawText(1010, iRenglon, tabladedatos.Rows[j]["NOM_CLI"].ToString());
                    string nac;
                    nac = (tabladedatos.Rows[j]["Nac_Paciente"].ToString());
                    nac = nac.Substring(0, 2) + "/" + nac.Substring(3, 2) + "/" + nac.Substring(6, 4);
                    axViewPro1.DrawText(5460, iRenglon, nac);
                    axViewPro1.DrawText(7000, iRenglon, tabladedatos.Rows[j]["Edad"].ToString());
                    string fec_apertura;
                    fec_apertura = (tabladedatos.Rows[j]["Fch_Apertura"].ToString());
                    fec_apertura = fec_apertura.Substring(0, 2) + "/" + fec_apertura.Substring(3, 2) + "/" + fec_apertura.Substring(6, 4);
                    axViewPro1.DrawText(7960, iRenglon, fec_apertura);
                    string ult_c;
                    ult_c = tabladedatos.Rows[j]["UltimaConsulta"].ToString();
                    ult_c = ult_c.Substring(0, 10);
                    axViewPro1.DrawText(9410, iRenglon, ult_c);
                    axViewPro1.FontBold = false;

                    iRenglon = iRenglon + 250;
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "ANTECEDENTES: ");
                    axViewPro1.FontBold = false;
                    string propiedad = "Num_Paciente";
                    string filtro = propiedad + " = '" + tabladedatos.Rows[j]["Num_Paciente"].ToString() + "'";
                    DataView TablaFiltrada = new DataView(tablaAntecedentes);
                    TablaFiltrada.AllowDelete = true;
                    TablaFiltrada.AllowEdit = true;
                    TablaFiltrada.AllowNew = true;
                    TablaFiltrada.RowFilter = filtro;
                    DataTable tabla = TablaFiltrada.ToTable();
                    for (int k = 0; k < tabla.Rows.Count; k++)
                    {
                        axViewPro1.DrawText(2500, iRenglon, tabla.Rows[k]["Desc_Concepto"].ToString());
                        axViewPro1.DrawText(4850, iRenglon, tabla.Rows[k]["Val_Concepto"].ToString());
                        iRenglon = iRenglon + 250;
                        //SALTO DE PÁGINA!
                        if (iRenglon >= longitudMax)
                        {
                            SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                        }
                    }
                    //CUANDO ACABE LOS ANTECEDENTES MANDAR UNA LINEA
                    axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);

                    // A rule closes the antecedentes, and the history block begins 150 below it.
                    iRenglon = iRenglon + 150;
                    axViewPro1.FontBold = true;
                    axViewPro1.DrawText(10, iRenglon, "HISTORIAL: ");
                    axViewPro1.FontBold = false;
                    string propiedadHistorial = "Num_Paciente";
                    string filtroHistorial = propiedadHistorial + " = '" + tabladedatos.Rows[j]["Num_Paciente"].ToString() + "'";
                    DataView TablaFiltradaHistorial = new DataView(tablaHistorial);
                    TablaFiltradaHistorial.AllowDelete = true;
                    TablaFiltradaHistorial.AllowEdit = true;
                    TablaFiltradaHistorial.AllowNew = true;
                    TablaFiltradaHistorial.RowFilter = filtroHistorial;
                    DataTable historialPaciente = TablaFiltradaHistorial.ToTable();
                    for (int l = 0; l < historialPaciente.Rows.Count; l++)
                    {
                        //FECHA
                        string fecha;
                        fecha = historialPaciente.Rows[l]["Fch_Consulta"].ToString();
                        fecha = fecha.Substring(0, 2) + "/" + fecha.Substring(3, 2) + "/" + fecha.Substring(6, 4);
                        axViewPro1.DrawText(2500, iRenglon, fecha);
                        axViewPro1.DrawText(3450, iRenglon, historialPaciente.Rows[l]["Desc_Servicio"].ToString());
                        axViewPro1.DrawText(6950, iRenglon, historialPaciente.Rows[l]["Medico_Consulta"].ToString());
                        axViewPro1.DrawText(7800, iRenglon, historialPaciente.Rows[l]["Folio_Receta"].ToString());
                        iRenglon = iRenglon + 250;
                        //SALTO!
                        if (iRenglon >= longitudMax)
                        {
                            SaltoPaginaReporteDetalladaExpedienteNoHistorial(axViewPro1);
                        }


                        //ANTECEDENTES
                        string propiedadConceptos = "Id_Consulta"; //la de arriba de la recorrida que hace de la tabla 2 rrecupeara los antecedentes
                        // The visit's concepts are filtered from the shared concept table by this
                        // visit's Id_Consulta. Each one is drawn at x 2500 with its value at 4850,
                        // one line of 250 apiece.
                        string filtroConceptos = propiedadConceptos + " = '" + historialPaciente.Rows[l]["Id_Consulta"].ToString() + "'";
                        DataView TablaFiltradaConceptos = new DataView(tablaConceptosConsulta);
                        TablaFiltradaConceptos.AllowDelete = true;
                        TablaFiltradaConceptos.AllowEdit = true;
                        TablaFiltradaConceptos.AllowNew = true;
                        TablaFiltradaConceptos.RowFilter = filtroConceptos;
                        DataTable conceptosConsulta = TablaFiltradaConceptos.ToTable();
                        int contador = 0;
                        foreach (DataRow rows in conceptosConsulta.Rows)//foreach porque el clicleo no se va a cortar ny va ser necesario regresarse a cero
                        {
                            axViewPro1.DrawText(2500, iRenglon, conceptosConsulta.Rows[contador]["Desc_Concepto"].ToString());
                            axViewPro1.DrawText(4850, iRenglon, conceptosConsulta.Rows[contador]["Val_Concepto"].ToString());
                            iRenglon = iRenglon + 250;
                            contador++;
                        }

                        //SINTOMAS, DIGNOSTICO, COMNOTARIOS, MEDICAMENTOS
                        axViewPro1.FontUnderline = true;
                        axViewPro1.DrawText(700, iRenglon, "Sintomas:");
                        axViewPro1.FontUnderline = false;
                        string propiedadDiagnostico = "Id_Consulta"; //la de arriba de la recorrida que hace de la tabla 2 rrecupeara los antecedentes
                        string filtroDiagnostico = propiedadDiagnostico + "='" + historialPaciente.Rows[l]["Id_Consulta"].ToString() + "'";
                        DataView TablaFiltradaDiagnostico = new DataView(tablaDiagnosticos);
                        TablaFiltradaDiagnostico.AllowDelete = true;
                        TablaFiltradaDiagnostico.AllowEdit = true;
                        TablaFiltradaDiagnostico.AllowNew = true;
                        TablaFiltradaDiagnostico.RowFilter = filtroDiagnostico;
                        // The diagnostic table has one row per prescribed medicine, so the
                        // symptoms, diagnosis and comments are taken from the first matching row
                        // only, while every row adds a medicine line. A visit with no prescription
                        // rows gets the labels but no values.
                        DataTable diagnosticoConsulta = TablaFiltradaDiagnostico.ToTable();
                        int contador2 = 0;
                        if (contador2 < diagnosticoConsulta.Rows.Count)
                        {
                            saltodelinea(diagnosticoConsulta.Rows[contador2]["Sintomas"].ToString());
                        }
                        for (int k1 = 0; k1 < 1 && k1 < diagnosticoConsulta.Rows.Count; k1++)
                        {
                            axViewPro1.DrawText(1850, iRenglon, diagnosticoConsulta.Rows[k1]["Sintomas"].ToString());
                            iRenglon = iRenglon + 250;
                            //SALTO DE PÁGINA!
                            if (iRenglon >= longitudMax)
                            {
                                SaltoPaginaReporteDetalladaExpedienteConHistorialConAtecedentes(axViewPro1);
                            }
                        }

                        axViewPro1.FontUnderline = true;
                        axViewPro1.DrawText(700, iRenglon, "Diagnóstico:");
                        axViewPro1.FontUnderline = false;
                        if (contador2 < diagnosticoConsulta.Rows.Count)
                        {
                            saltodelinea(diagnosticoConsulta.Rows[contador2]["Diagnostico"].ToString());
                        }
                        for (int k2 = 0; k2 < 1 && k2 < diagnosticoConsulta.Rows.Count; k2++)
                        {
                            axViewPro1.DrawText(1850, iRenglon, diagnosticoConsulta.Rows[k2]["Diagnostico"].ToString());
                            iRenglon = iRenglon + 250;
                            //SALTO DE PÁGINA!
                            if (iRenglon >= longitudMax)
                            {
                                SaltoPaginaReporteDetalladaExpedienteConHistorialConAtecedentes(axViewPro1);
                            }
                        }

                        axViewPro1.FontUnderline = true;
                        axViewPro1.DrawText(700, iRenglon, "Comentarios:");
                        axViewPro1.FontUnderline = false;
                        if (contador2 < diagnosticoConsulta.Rows.Count)
                        {
                            saltodelinea(diagnosticoConsulta.Rows[contador2]["Comentarios"].ToString());
                        }
                        for (int k3 = 0; k3 < 1 && k3 < diagnosticoConsulta.Rows.Count; k3++)
                        {
                            axViewPro1.DrawText(1850, iRenglon, diagnosticoConsulta.Rows[k3]["Comentarios"].ToString());
                            iRenglon = iRenglon + 250;
                            //SALTO DE PÁGINA!
                            if (iRenglon >= longitudMax)
                            {
                                SaltoPaginaReporteDetalladaExpedienteConHistorialConAtecedentes(axViewPro1);
                            }
                        }




                        axViewPro1.FontUnderline = true;
                        axViewPro1.DrawText(700, iRenglon, "Medicamentos:");
                        axViewPro1.FontUnderline = false;
                        for (int k4 = 0; k4 < diagnosticoConsulta.Rows.Count; k4++)
                        {
                            axViewPro1.DrawText(1850, iRenglon, diagnosticoConsulta.Rows[k4]["Des_Art"].ToString());
                            iRenglon = iRenglon + 250;
                            //SALTO DE PÁGINA!
                            if (iRenglon >= longitudMax)
                            {
                                SaltoPaginaReporteDetalladaExpedienteConHistorialConAtecedentes(axViewPro1);
                            }
                        }
                    }
                    // A dashed double rule is drawn 450 below the last visit to close the patient.
                    iRenglon = iRenglon + 450;

                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Dash;
                    axViewPro1.DrawLine2(1, iRenglon, 10600, iRenglon);
                    axViewPro1.DrawLine2(1, iRenglon + 5, 10600, iRenglon + 5);
                    axViewPro1.PenStyle = VIEWPR32Lib.enumPenStyle.Solid;

                    iRenglon = iRenglon + 250;
                    //SALTO DE PÁGINA!
                    if (iRenglon >= longitudMax)
                    {
                        SaltoPaginaReporteDetalladaExpedienteConHistorial(axViewPro1);
                    }
                }
                i++;
            }
        }


        /*---------------------SALTO DE LINEA-----------------*/
        /// <summary>
        /// ES UTILIZADO PARA PRESENTAR LOS MENSAJES EN EL REPORTE CON UN SALTO DE LINEA
        /// PARA Reportes
        /// </summary>
        public static void saltodelinea(string palabra)
        {
            // Words are split on single spaces, so consecutive spaces produce empty words of width
            // 0.
            split = palabra.Split(' ');
            // Datos is replaced with five null slots on every call. C# string concatenation treats
            // null as empty, so each stored line becomes its words, each followed by a space.
            Datos = new string[5];
            largoTexto = palabra.Length;
            anchoLinea = 0;
            lineaActual = 0;
            cuenta = 1;
            for (int a = 0; a < split.Length; a++)
            {
                anchoLinea = anchoLinea + (split[a].Length) * 110;
                if (anchoLinea > 8600)
                {
                    lineaActual++;
                    anchoLinea = 0;
                    cuenta++;
                    if (lineaActual < 5)
                        Datos[lineaActual] = Datos[lineaActual] + split[a] + " ";
                }
                else
                {
                    if (lineaActual < 5)
                        Datos[lineaActual] = Datos[lineaActual] + split[a] + " ";
                }
            }
        }

        /// <summary>
        /// CUANDO SE NECESITA HACER UN SALTO DE PAGINA SE REALIZA ESTE MÉTODO DE FORMA AUTOMÁTICA (TIPO DE EXPEDIENTE, RESUMIDO HISTORIAL, ANTECEDENTES)
        /// PARA Reportes
        /// </summary>
        public static void SaltoPaginaReporteDetalladaExpedienteConHistorialConAtecedentes(AxViewPro axViewPro1)
        {
            // Page break used inside the symptom, diagnosis, comment and medicine sections. It
            // performs the same reset and redraw as the other patient-record helpers, and rows
            // continue at 1850.
            iRenglon = 0;
            pagina++;
            axViewPro1.NewPage();
            EncabezadoReportes(axViewPro1, encabezado, fechaDel, fechaAl);
            EncabezadoColumnasReportesExpedientes(axViewPro1);
            iRenglon = iRenglon + 250;
        }
        #endregion;
    }
}
