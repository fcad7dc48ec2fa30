/*
 * Builds SQL text for doctor listings and lookups, splits a selected "number, name" entry into the
 * patient number and name kept in CA_General, and opens the consultation or patient-registration
 * form depending on whether that patient has an expediente. It also computes a patient's age from
 * the stored birth date, validates 0-100 numeric input, builds prescription and receipt folios
 * that fall back from the doctor's settings to the consulting room's, and writes amounts out in
 * Spanish words. State is shared through public static fields here and in CA_General, CA_Guardar
 * and the forms, so results depend on earlier calls: SacaCodigoYNombre sets
 * CA_General.Num_Paciente, which VerificaExpediente, ConsultaEdad and CantidadConcepto later read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;
using PS_ComponentesNET;

namespace ZenviTec
{
    class CA_Consultas
    {
        /// <summary>
        /// Holds the last SQL text built by BuscaDatosMedicos or BuscaUsuarioEnCA.
        /// </summary>
        public static string seleccion;
        /// <summary>
        /// Reused for unrelated values: a count and then an id in VerificaIdentificador, and the
        /// patient name in SacaCodigoYNombre.
        /// </summary>
        public static string usuario;
        public static string numeroPaciente;
        /// <summary>
        /// Two-digit cents text, written by NumeroALetras only when cents are below 10; otherwise
        /// it keeps the value from an earlier call.
        /// </summary>
        public static string centavos;
        /// <summary>
        /// Public static counter; its only write is the reset in CantidadConcepto.
        /// </summary>
        public static int i;


        //Ordena los Datos del Médico
        public static string BuscaDatosMedicos()
        {
            // Joins each person with the doctor row sharing its id and renames the columns to
            // display headers. IF(Estatus=0,...) is MySQL syntax that shows 0 as 'No Activo' and
            // any other value as 'Activo'; Folio_Receta keeps its own name.
            seleccion = "SELECT tblPersonas.Id_Persona AS Identificador, tblPersonas.Nombre AS Nombre, tblPersonas.Direccion AS Domicilio, tblPersonas.Tel_casa AS 'Tel. Casa', tblPersonas.Tel_Movil AS 'Tel. Movil', tblPersonas.Tel_Trabajo AS 'Tel. Trabajo', tblPersonas.CURP AS CURP , tblPersonas.Ciudad AS Ciudad, tblPersonas.Estado AS Estado, tblPersonas.Pais AS Pais, tblPersonas.Imagen AS 'Logo Instit.', IF(tblPersonas.Estatus=0,'No Activo','Activo') AS Estatus, tblMedicos.Usuario AS Usuario, tblMedicos.Cedula AS Cedula, tblMedicos.Prefijo_Folio AS 'Prefijo Folio', tblMedicos.Com_Consulta AS 'Comis. Consulta', tblMedicos.Com_Ventas AS 'Comis. Venta', tblMedicos.Especialidad AS 'Especialidad', tblMedicos.Institucion AS 'Instit.', tblMedicos.Logo_Institucion AS 'Logo Facultad', Folio_Receta  FROM tblPersonas INNER JOIN tblMedicos ON tblPersonas.Id_Persona = tblMedicos.Id_Medico";
            return seleccion;
        }

        //Busca en CA_Medicos el Identificador 
        public static string BuscaUsuarioEnCA(string Id)
        {
            // Convert.ToInt32 throws FormatException for a non-numeric Id before any SQL is built,
            // so only an integer is ever concatenated into the statement.
            seleccion = "SELECT COUNT(Id_Medico) FROM tblMedicos WHERE Id_Medico = " + Convert.ToInt32(Id);
            return seleccion;
        }



        //NOTIFICAR SI EXISTE
        public static void VerificaIdentificador(TextBox Nombre, TextBox Direccion, TextBox Tel_Casa, TextBox Tel_Movil, TextBox Tel_Trabajo, TextBox CURP,
            ComboBox Ciudad, ComboBox Estado, ComboBox Pais, TextBox Imagen,
            CheckBox Estatus, TextBox Usuario, TextBox Cedula, TextBox Prefijo_Folio,
            TextBox Com_Consulta, TextBox Com_Vtas, DbConnection conexion, DbConnection conexion1, string sentencia, string textovalor)
        {
            // The count of tblMedicos rows whose Id_Medico equals the Usuario box decides
            // FrmCatalogoMedicos.caso: any nonzero count gives 1, whatever the follow-up id lookup
            // returns, and zero gives 0.
            usuario = Convert.ToString(ComponentesNetGeneral.CuentaRegistroEnUnaColumna(Usuario.Text, "tblMedicos", "Id_Medico", "Id_Medico", conexion));
            if (usuario != "0")
            {
                usuario = ComponentesNetGeneral.ObtieneStringIdParaComboBox("Id_Medico", "tblMedicos", "Id_Medico", usuario, conexion);
                if (usuario == null)
                {
                    FrmCatalogoMedicos.caso = 1;
                }
                else
                {
                    FrmCatalogoMedicos.caso = 1;
                }
            }
            else
            {
                FrmCatalogoMedicos.caso = 0;
            }
        }

        //Separa el Identificador del Nombre del Paciente
        public static void SacaCodigoYNombre(string cadena)
        {
            // Expects "number, name" with exactly one character after the comma: "123, ABC" gives
            // IndexOf 3, numeroPaciente "123", a start of 5 and a length of 8 - 5 = 3, so the name
            // is "ABC". Text without a comma makes IndexOf return -1 and Substring throw.
            if (cadena != "")
            {
                int i = cadena.IndexOf(",");
                int largo = cadena.Length;
                numeroPaciente = cadena.Substring(0, i);
                i = i + 2;
                largo = largo - i;
                usuario = cadena.Substring(i, largo);
                CA_General.Num_Paciente = numeroPaciente;
                CA_General.Nombre = usuario;
            }
            else
            {
                if (cadena == "")
                {
                }
                else
                {
                    MessageBox.Show("Seleccione un Paciente de la Lista");
                }
            }
        }

        //Verifica que el paciente cuente con Expediente
        public static void VerificaExpediente(DbConnection conexion)
        {
            // A null Num_Paciente opens nothing and shows nothing; only the empty string prompts
            // the user to choose a patient.
            if (CA_General.Num_Paciente == null)
            {
            }
            else
            {
                if (CA_General.Num_Paciente != "")
                {
                    int exists = ComponentesNetGeneral.CuentaRegistroEnUnaColumna(CA_General.Num_Paciente, "tblExpedientes", "Num_Paciente", "Num_Paciente", conexion);
                    //Si tiene con expediente:
                    if (exists > 0)
                    {
                        //Aquí ya no hace nada más, ya puede abrir el Frm de Consulta
                        FrmConsulta consulta = new FrmConsulta();
                        // Shown modally and maximized, so this call returns only after the
                        // consultation form closes.
                        consulta.WindowState = FormWindowState.Maximized;
                        consulta.ShowDialog();
                    }
                    else
                    {
                        //Si no tiene expediente pregunta si quiere agregar uno y se abre el Frm de Alta Paciente
                        DialogResult result;
                        result = MessageBox.Show("El Paciente no cuenta con Expediente. ¿Desea agregarlo?", "", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            //Cuando va en estado de Procesar Consulta, se despliegan un número diferente de botones
                            //de Guardar, ya que el No. de Expediente ya existe y no necesita ser generado
                            //Esto se almacena en noexpediente e indica al Frm estado de guardado
                            FrmAltaPaciente.noexpediente = 1;
                            // noexpediente is a static field, so it is set before the form is
                            // created and stays 1 for later instances until something resets it.
                            FrmAltaPaciente Paciente = new FrmAltaPaciente();
                            Paciente.ShowDialog();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Favor de Seleccionar un Paciente");
                }

            }
        }


        //Calcula la fecha de Nacimiento del paciente seleccionado en el FrmConsulta
        public static void ConsultaEdad(Label edad, DbConnection conexion)
        {
            //Lo primero es traer la fecha de nacimiento del paciente. Ya tenemos su Num_Paciente gracias a la función Busca Expediente
            string Fecha = ComponentesNetGeneral.ObtieneDatoParaComboBox("Nac_Paciente", "tblExpedientes", "Num_Paciente", CA_General.Num_Paciente, conexion);

            //Filtramos la cadena, que está en el formato dd/MM/yyyy: el mes y día del cumpleaños, y el año.
            string mesDia = Fecha.Substring(3, 2) + Fecha.Substring(0, 2);
            // mesDia already took month then day (day 25 and month 12 give "1225"); the year is
            // characters 6 to 9, so the stored text needs at least 10 characters or Substring
            // throws.
            Fecha = Fecha.Substring(6, 4);

            //Hacemos un cast a las dos cadenas para poder restar el año actual y el leído, menos uno si aún no cumple años este año.
            edad.Text = Convert.ToString(DateTime.Now.Year - Convert.ToInt32(Fecha) - (string.CompareOrdinal(DateTime.Now.ToString("MMdd"), mesDia) < 0 ? 1 : 0));
        }

        //Esta función es para mostrar en el historial únicamente la fecha al hacer clic en el DataGrid
        public static string BuscaFechaParaHistorial(DataGridView Tabla)
        {
            //y trae la posición del Row seleccionado
            int row = Tabla.CurrentCellAddress.Y;

            //la guarda en una variable
            string Cadena = Tabla.Rows[row].Cells[1].Value.ToString();
            //en Cadena está la fecha y la hora de cuando fue hecha esa consulta
            //con substring solo traemos los primeros 10 caracteres y los guardamos en la cadena 
            Cadena = Cadena.Substring(0, 10);

            // Cell 1 needs at least 10 characters; keeping the first 10 leaves the date from a
            // value written as dd/MM/yyyy followed by a time.
            return Cadena;
        }

        /// <summary>
        /// Accepts values from 0 to 100 inclusive; anything else shows a message and puts focus
        /// back on the box, leaving the text as typed.
        /// </summary>
        public static void ValidaNumero(TextBox numeros)
        {
            if (numeros.Text=="0.00")
            {
                numeros.Text = "0";
            }

            double numero;
            // double.TryParse follows the current culture, so the accepted decimal separator
            // depends on the machine; "150" reaches the above-100 message and "-5" the below-0
            // message.
            if (!double.TryParse(numeros.Text, out numero))
            {
                MessageBox.Show("Capture un Número");
                numeros.Focus();
            }
            else if (numero >= 0)
            {
                if (numero > 100)
                {
                    MessageBox.Show("El Número no puede ser mayor de 100");
                    numeros.Focus();
                }
            }
            else
            {
                MessageBox.Show("El Número no puede ser menor a 0");
                numeros.Focus();
            }
        }

        /// <summary>
        /// Returns prefix plus seven-digit folio. Doctor's Prefijo_Folio and Folio_Receta are used
        /// when both are set; an empty doctor prefix switches both to the room's Prefijo_Folio and
        /// Folio_Consultorio and sets bPrefijoConsultorios; a doctor prefix with an empty folio
        /// keeps that prefix but takes the room's folio. bFolioMedico stays true only in the first
        /// case, and bPrefijoConsultorios is never set to false here, so the caller must initialize
        /// it.
        /// </summary>
        public static string Folio(DbConnection conexion, ref bool bPrefijoConsultorios)
        {
            bFolioMedico = true;
            //Buscamos al Médico
            string Prefijo = ComponentesNetGeneral.ObtieneDatoParaComboBox("Prefijo_Folio", "tblmedicos", "Id_Medico", CA_General.Id_Medico, conexion);

            string Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Receta", "tblmedicos", "Id_Medico", CA_General.Id_Medico, conexion);

            if (Prefijo == "")
            {
                bFolioMedico = false;
                bPrefijoConsultorios = true;
                //Si el Prefijo está vacío en la configuración médica, buscamos la configuración de Consultorio
                Prefijo = ComponentesNetGeneral.ObtieneDatoParaComboBox("Prefijo_Folio", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
                //Subimos la configuración de Consultorio
                Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Consultorio", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
            }
            else
            {
                if (Folio == "")//Si el folio de Configuración está vacío, se ocupa el del Consultorio
                {
                    bFolioMedico = false;
                    Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Consultorio", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
                }
            }

            // Prefix "AB" with folio "42" gives CA_Guardar.numerofolio "0000042", auxPrefijo "AB"
            // and the result "AB0000042"; a folio longer than seven digits is not cut, and a
            // non-numeric folio makes Convert.ToInt32 throw.
            int IFolio = Convert.ToInt32(Folio);
            CA_Guardar.numerofolio = string.Format("{0:0000000}", IFolio);
            auxPrefijo = Prefijo;
            Prefijo = Prefijo + string.Format("{0:0000000}", IFolio);
            return Prefijo;
        }

        /// <summary>
        /// Same fallback as Folio, but the room's number comes from Folio_Recibos,
        /// bFoliacionConsultorio is reset to false on entry, and auxPrefijo is left unchanged. With
        /// a doctor prefix set, the number still comes from the doctor's Folio_Receta.
        /// </summary>
        public static string FolioRecibo(DbConnection conexion, ref bool bFoliacionConsultorio)
        {
            bFoliacionConsultorio = false;
            bFolioMedico = true;
            //Buscamos al Médico
            string Prefijo = ComponentesNetGeneral.ObtieneDatoParaComboBox("Prefijo_Folio", "tblmedicos", "Id_Medico", CA_General.Id_Medico, conexion);
            string Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Receta", "tblmedicos", "Id_Medico", CA_General.Id_Medico, conexion);
            if (Prefijo == "")
            {
                bFolioMedico = false;
                bFoliacionConsultorio = true;
                //Si el Prefijo está vacío en la configuración médica, buscamos la configuración de Consultorio
                Prefijo = ComponentesNetGeneral.ObtieneDatoParaComboBox("Prefijo_Folio", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
                //Subimos la configuración de Consultorio
                Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Recibos", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
            }
            else
            {
                if (Folio == "")//Si el folio de Configuración está vacío, se ocupa el del Consultorio
                {
                    bFolioMedico = false;
                    Folio = ComponentesNetGeneral.ObtieneDatoParaComboBox("Folio_Recibos", "tblConsultorios", "Id_Consultorio", CA_General.Id_Consultorios, conexion);
                }
            }

            int IFolio = Convert.ToInt32(Folio);
            CA_Guardar.numerofolio = string.Format("{0:0000000}", IFolio);
            Prefijo = Prefijo + string.Format("{0:0000000}", IFolio);
            return Prefijo;
        }

        //COnvierte los montos a Letras
        public static string NumeroALetras(string num)
        {
            string res, dec = "";
            Int64 entero;
            int decimales;
            double nro;

            try
            {
                nro = Convert.ToDouble(num);
            }
            catch
            {
                return "";
            }
            // A negative amount is spelled as its absolute value with "MENOS " in front.
            if (nro < 0)
                return "MENOS " + NumeroALetras(Convert.ToString(-nro));

            entero = Convert.ToInt64(Math.Truncate(nro));
            // Rounding to two places absorbs floating error before Convert.ToInt32: for 7.05 the
            // product is just under 5 and becomes 5, giving " CON 05/100". Whole amounts still get
            // " CON 00/100".
            decimales = Convert.ToInt32(Math.Round((nro - entero) * 100, 2));
            if (decimales >= 0)
            {
                if (decimales < 10)
                {
                    centavos = "0" + decimales.ToString();
                    dec = " CON " + centavos + "/100";
                }
                else
                {
                    dec = " CON " + decimales + "/100";
                }
            }


            // "1234.5" becomes "MIL DOSCIENTOS TREINTA Y CUATRO CON 50/100": the integer part goes
            // to the private overload and the cents suffix is appended.
            res = NumeroALetras(Convert.ToDouble(entero)) + dec;
            return res;
        }

        /// <summary>
        /// Spells a whole number by recursion: fixed words for 0-15, round tens and hundreds,
        /// prefix forms for 16-29 and 101-199, and for larger values the leading part and the
        /// remainder are spelled separately. Millions and billones (10^12) split the same way, with
        /// "UN MILLON" and "UN BILLON" for a leading 1.
        /// </summary>
        private static string NumeroALetras(double value)
        {
            string Num2Text = "";
            // Fractions are dropped, so 3.9 spells as "TRES".
            value = Math.Truncate(value);
            // The chain is ordered by size: 16 matches no fixed case and becomes "DIECI" + "SEIS",
            // while 34 reaches the under-100 case as "TREINTA" + " Y " + "CUATRO".
            if (value == 0) Num2Text = "CERO";
            else if (value == 1) Num2Text = "UNO";
            else if (value == 2) Num2Text = "DOS";
            else if (value == 3) Num2Text = "TRES";
            else if (value == 4) Num2Text = "CUATRO";
            else if (value == 5) Num2Text = "CINCO";
            else if (value == 6) Num2Text = "SEIS";
            else if (value == 7) Num2Text = "SIETE";
            else if (value == 8) Num2Text = "OCHO";
            else if (value == 9) Num2Text = "NUEVE";
            else if (value == 10) Num2Text = "DIEZ";
            else if (value == 11) Num2Text = "ONCE";
            else if (value == 12) Num2Text = "DOCE";
            else if (value == 13) Num2Text = "TRECE";
            else if (value == 14) Num2Text = "CATORCE";
            else if (value == 15) Num2Text = "QUINCE";
            else if (value < 20) Num2Text = "DIECI" + NumeroALetras(value - 10);
            else if (value == 20) Num2Text = "VEINTE";
            else if (value < 30) Num2Text = "VEINTI" + NumeroALetras(value - 20);
            else if (value == 30) Num2Text = "TREINTA";
            else if (value == 40) Num2Text = "CUARENTA";
            else if (value == 50) Num2Text = "CINCUENTA";
            else if (value == 60) Num2Text = "SESENTA";
            else if (value == 70) Num2Text = "SETENTA";
            else if (value == 80) Num2Text = "OCHENTA";
            else if (value == 90) Num2Text = "NOVENTA";
            else if (value < 100) Num2Text = NumeroALetras(Math.Truncate(value / 10) * 10) + " Y " + NumeroALetras(value % 10);
            else if (value == 100) Num2Text = "CIEN";
            else if (value < 200) Num2Text = "CIENTO " + NumeroALetras(value - 100);
            else if ((value == 200) || (value == 300) || (value == 400) || (value == 600) || (value == 800)) Num2Text = NumeroALetras(Math.Truncate(value / 100)) + "CIENTOS";
            else if (value == 500) Num2Text = "QUINIENTOS";
            else if (value == 700) Num2Text = "SETECIENTOS";
            else if (value == 900) Num2Text = "NOVECIENTOS";
            else if (value < 1000) Num2Text = NumeroALetras(Math.Truncate(value / 100) * 100) + " " + NumeroALetras(value % 100);
            else if (value == 1000) Num2Text = "MIL";
            else if (value < 2000) Num2Text = "MIL " + NumeroALetras(value % 1000);
            else if (value < 1000000)
            {
                // 21500 spells 21 as "VEINTIUNO", adds " MIL", then " QUINIENTOS" for the
                // remainder 500; a zero remainder adds nothing.
                Num2Text = NumeroALetras(Math.Truncate(value / 1000)) + " MIL";
                if ((value % 1000) > 0) Num2Text = Num2Text + " " + NumeroALetras(value % 1000);
            }
            else if (value == 1000000) Num2Text = "UN MILLON";
            else if (value < 2000000) Num2Text = "UN MILLON " + NumeroALetras(value % 1000000);
            else if (value < 1000000000000)
            {
                // The part below one million is value minus the truncated millions times 10^6 and
                // is spelled only when positive.
                Num2Text = NumeroALetras(Math.Truncate(value / 1000000)) + " MILLONES ";
                if ((value - Math.Truncate(value / 1000000) * 1000000) > 0) Num2Text = Num2Text + " " + NumeroALetras(value - Math.Truncate(value / 1000000) * 1000000);
            }
            else if (value == 1000000000000) Num2Text = "UN BILLON";
            else if (value < 2000000000000) Num2Text = "UN BILLON " + NumeroALetras(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            else
            {
                // From 2×10^12 upward the count of billones is spelled recursively, followed by
                // any remainder.
                Num2Text = NumeroALetras(Math.Truncate(value / 1000000000000)) + " BILLONES";
                if ((value - Math.Truncate(value / 1000000000000) * 1000000000000) > 0) Num2Text = Num2Text + " " + NumeroALetras(value - Math.Truncate(value / 1000000000000) * 1000000000000);
            }
            return Num2Text;
        }

        /// <summary>
        /// Counts the active type-2 concepts (Tipo_Concepto = 2, Vigente = 1) that appear at least
        /// once in the current patient's tblHistorialConceptos rows for the given date: with three
        /// such concepts and history holding two of them, one twice, the result is 2. cantidad
        /// bounds the loop over the loaded rows, so the two must agree, and each row's first column
        /// is bound to the third '?'.
        /// </summary>
        public static int CantidadConcepto(string fecha, DbConnection conexion)
        {
            DataTable tablatemporal;
            int cantidad = ComponentesNetGeneral.CuentaRegistroEnUnaColumna("2 AND Vigente = 1", "tblconceptosca", "Tipo_Concepto", "Tipo_Concepto", conexion);
            tablatemporal = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT * FROM tblconceptosca WHERE Tipo_Concepto = 2 AND Vigente = 1", conexion);
            int cuenta = 0;
            int total;
            for (int i = 0; cantidad > i; i++)
            {
                total = ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COUNT(Cod_Concepto) FROM tblHistorialConceptos WHERE Fch_Consulta = ? AND Num_Paciente = ? AND Cod_Concepto = ?", conexion, fecha, CA_General.Num_Paciente, tablatemporal.Rows[i][0]);
                if (total != 0)
                {
                    cuenta++;
                }
            }

            // Resets the shared static field; the loop above used its own local i.
            i = 0;
            return cuenta;
        }
        /// <summary>
        /// Set by Folio and FolioRecibo: true when both prefix and folio came from the doctor's
        /// row, false after any fallback to the consulting room.
        /// </summary>
        public static bool bFolioMedico = false;
        /// <summary>
        /// Prefix without the number, written only by Folio.
        /// </summary>
        internal static string auxPrefijo = "";
    }
}
