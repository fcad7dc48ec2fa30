/*
 * Shared helpers for a WinForms client. Static fields hold the current company, user, physician
 * and three database connections, which other code reads after Conexiones or the fill methods set
 * them. ConexionBD gets an ODBC connection string from an external component. When motorDeDatos
 * reports engine "3" for the company in the local Delfin.mdb, ConexionBD first decrypts the
 * password embedded in that string. Other members fill TreeViews from menu and consultorio tables,
 * filter key presses, check that a user is an active physician, and validate activation serials
 * through a web service, using clsEnvio and clsRespuesta as JSON payloads.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ZenviTec
{
    class CA_General
    {
        #region Variables
        public static string Num_Paciente;
        /// <summary>
        /// Holds the connection string from the last ConexionBD call. That value is passed back
        /// into ObtieneDSN on the next call, so it carries state from one call to the next.
        /// </summary>
        public static string DSN;
        public static string Nombre;
        public static string Id_Medico;
        public static string Id_Usuario;
        public static string Id_Consultorios;
        public static int Tipo_Consulta = 0;
        public static int Accion;
        /// <summary>
        /// Must be set before ValidaMedicoActivo, LlenadoMenús or LlenadoConsultorios runs, because
        /// each of them filters or connects by this company number.
        /// </summary>
        public static int Id_Empresa;
        /// <summary>
        /// These connections are created unopened. ConexionCA is replaced by ValidaMedicoActivo and
        /// LlenadoConsultorios on every call, and ConexionD by LlenadoMenús.
        /// </summary>
        public static DbConnection ConexionPV;
        public static DbConnection ConexionCA;
        public static DbConnection ConexionD;
        #endregion

        #region Conexiones
        /// <summary>
        /// Builds an unopened ODBC connection for the company and connection type. It also
        /// overwrites the static DSN with the final string, which callers may read afterwards.
        /// </summary>
        public static DbConnection ConexionBD(string IdEmpresa, string tipoconexion)
        {
            int i = 0, j = 0, ind;
            string texto = "";
            string AppPath = Application.StartupPath + @"\Delfin.mdb";
            string nuevoDSN = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, IdEmpresa, AppPath, tipoconexion);
            string motorBD = motorDeDatos(IdEmpresa, AppPath);
            // Only engine "3" combined with the "CONEXION" type stores an encrypted password that
            // must be decoded. Every other combination keeps the string as returned.
            if (motorBD == "3" && tipoconexion == "CONEXION")
            {
                ind = nuevoDSN.IndexOf("Password=");
                if (ind >= 0)
                {
                    i = nuevoDSN.IndexOf("Password=");
                    if (i >= 0)
                    {
                        // The value runs from just after "Password=" up to the next ';'. For
                        // "Uid=a;Password=XYZ;Db=b", i is 6 and texto starts as "XYZ;Db=b". With j
                        // at 3, texto is cut to "XYZ".
                        texto = nuevoDSN.Substring(i + 9);
                        j = texto.IndexOf(";");
                        if (j >= 0)
                        {
                            texto = texto.Substring(0, j);
                        }
                    }
                    if (texto.Length > 0)
                    {
                        texto = Base64Decode(texto);
                    }
                    // Keeps the text before the key, rewrites the '=', inserts the decrypted value
                    // and appends the rest from the ';'. In the example that rest is
                    // Substring(18), which is ";Db=b".
                    DSN = nuevoDSN.Substring(0, i + 8) + "=" + texto + nuevoDSN.Substring((i + 9) + j);
                }
                else
                {
                    // The same extraction for the shorter "Pwd=" key, tried only when "Password="
                    // is absent. If neither key is present, the string is used as is.
                    ind = nuevoDSN.IndexOf("Pwd=");
                    if (ind >= 0)
                    {
                        i = nuevoDSN.IndexOf("Pwd=");
                        if (i >= 0)
                        {
                            texto = nuevoDSN.Substring(i + 4);
                            j = texto.IndexOf(";");
                            if (j >= 0)
                            {
                                texto = texto.Substring(0, j - 1);
                            }
                        }
                        if (texto.Length > 0)
                        {
                            texto = Base64Decode(texto);
                        }
                        DSN = nuevoDSN.Substring(0, i + 3) + "=" + texto + nuevoDSN.Substring((i + 4) + j);
                    }
                    else
                    {
                        DSN = nuevoDSN;
                    }

                }
            }
            else
            {
                // For other engines or connection types, ObtieneDSN is called again with the
                // current DSN, and its result is used directly.
                DSN = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, IdEmpresa, AppPath, tipoconexion);
            }
            DbProviderFactory fabrica = DbProviderFactories.GetFactory("System.Data.Odbc");
            DbConnection conexion = fabrica.CreateConnection();
            conexion.ConnectionString = DSN;
            return conexion;
        }

        /// <summary>
        /// Returns the zero-based row index of the current cell as text, not a value read from the
        /// row. It yields "-1" when the grid has no current cell.
        /// </summary>
        public static string BuscaId(DataGridView Tabla)
        {
            int id = Tabla.CurrentCellAddress.Y;

            string newid = Convert.ToString(id);

            return newid;
        }

        /// <summary>
        /// Sets all three shared connections. The "CONEXION" call runs last, so afterwards DSN
        /// holds that string.
        /// </summary>
        public static void Conexiones(string idEmpresa)
        {
            ConexionCA = ConexionBD(idEmpresa, "CONX_CONSULTORIO");
            ConexionPV = ConexionBD(idEmpresa, "CONEXION");
            ConexionD = ConexionDelfin();
        }

        /// <summary>
        /// Meant for a KeyPress handler. Digits are accepted. Letters, whitespace and symbols such
        /// as '+' are rejected. Anything else, such as '.', '-' or backspace, keeps its existing
        /// Handled value and so normally passes.
        /// </summary>
        public static void SoloNumeros(KeyPressEventArgs e)
        {

            if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
            if (Char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
            if (Char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same as SoloNumeros but also rejects punctuation, so '.' and '-' are blocked while
        /// control keys like backspace still pass.
        /// </summary>
        public static void SoloNumerosSinPuntuacion(KeyPressEventArgs e)
        {

            if (Char.IsNumber(e.KeyChar))
            {
                e.Handled = false;
            }
            if (Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
            if (Char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
            if (Char.IsWhiteSpace(e.KeyChar))
            {
                e.Handled = true;
            }
            if (Char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns an unopened OLE DB (Jet) connection to Delfin.mdb in the application's startup
        /// folder.
        /// </summary>
        public static DbConnection ConexionDelfin()
        {
            DbConnection Conex = DbProviderFactories.GetFactory("Jet").CreateConnection();
            Conex.ConnectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\Delfin.mdb";

            return Conex;
        }
        #endregion

        #region Seguridad

        /// <summary>
        /// Refreshes ConexionCA and then checks two conditions: a tblmedicos row exists for the
        /// user, and the matching person's ESTATUS is not 0. Each failure shows a message and
        /// returns false.
        /// </summary>
        public static bool ValidaMedicoActivo(string usuario)
        {
            ConexionCA = ConexionBD(Id_Empresa.ToString(), "CONX_CONSULTORIO");
            // Single quotes are doubled so that the name can sit inside the quoted SQL literal.
            string usuarioSql = usuario == null ? null : usuario.Replace("'", "''");
            if (PS_ComponentesNET.ComponentesNetGeneral.CuentaRegistroConVariasCondiciones("SELECT COUNT(Id_Medico) FROM tblmedicos WHERE Usuario = '" + usuarioSql + "'", ConexionCA) == 0)
            {
                MessageBox.Show("El usuario no tiene acceso a esta opción");
                return false;
            }
            else
            {
                string idmed = PS_ComponentesNET.ComponentesNetGeneral.ObtieneStringIdParaComboBox("Id_Medico", "tblMedicos", "Usuario", usuario, ConexionCA);
                // Id_Medico is stored before the status check, so it holds this physician's id
                // even when the method then returns false.
                Id_Medico = idmed;
                // The physician id is used as Id_Persona to read ESTATUS from tblpersonas.
                var idmedico = Convert.ToInt32(PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatoParaComboBox("ESTATUS", "tblpersonas", "Id_Persona", idmed, ConexionCA));

                if (idmedico == 0) // "No Activo" en el catálogo de médicos
                {
                    MessageBox.Show("El Médico no está Activo");
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region Llenado de Menú

        /// <summary>
        /// Builds a two-level menu tree for the user and company. Rows with TIPO_MENU 0 are
        /// parents, and each child's TIPO_MENU equals its parent's COD_MENU. This runs one extra
        /// query per parent.
        /// </summary>
        public static void LlenadoMenús(String codigoUsuario, TreeView treeMenus)
        {
            ConexionD = ConexionDelfin();
            string codigoUsuarioSql = codigoUsuario == null ? null : codigoUsuario.Replace("'", "''");
            // Parents are ordered by COD_MENU, which sets the order of the top-level nodes.
            DataTable dt = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT CAPTION_MENU, COD_MENU, VISIBLE_MENU, NAME_MENU FROM tblMenusCA WHERE TIPO_MENU = 0 AND COD_USU ='" + codigoUsuarioSql + "' AND NUM_EMPRESA = " + Id_Empresa + " ORDER BY COD_MENU;", ConexionD); //MENUS PADRES
            for(int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode Nodo = new TreeNode(); //MENUS PADRE
                int codigo = 0;

                Nodo.Text = dt.Rows[i]["CAPTION_MENU"].ToString();
                codigo = Convert.ToInt32(dt.Rows[i]["COD_MENU"]);
                DataTable dtHijos = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT CAPTION_MENU, TIPO_MENU, VISIBLE_MENU, NAME_MENU FROM tblMenusCA WHERE TIPO_MENU =" + codigo + " AND COD_USU ='" + codigoUsuarioSql + "' AND NUM_EMPRESA = " + Id_Empresa + ";", ConexionD);
                if (dtHijos.Rows.Count != 0) // MENUS HIJOS
                {
                    for (int j = 0; j < dtHijos.Rows.Count; j++)
                    {
                        TreeNode NodoHijo = new TreeNode();
                        if (Convert.ToInt32(dtHijos.Rows[j]["TIPO_MENU"]) == codigo)
                        {
                            NodoHijo.Text = dtHijos.Rows[j]["CAPTION_MENU"].ToString();
                            // Checkbox state mirrors VISIBLE_MENU, and Name holds NAME_MENU, so a
                            // node can be looked up by that name later.
                            NodoHijo.Checked = Convert.ToBoolean(dtHijos.Rows[j]["VISIBLE_MENU"]);
                            NodoHijo.Name = dtHijos.Rows[j]["NAME_MENU"].ToString();
                            Nodo.Nodes.Add(NodoHijo);
                        }
                    }
                }
                Nodo.Checked = Convert.ToBoolean(dt.Rows[i]["VISIBLE_MENU"]);
                Nodo.Name = dt.Rows[i]["NAME_MENU"].ToString();
                treeMenus.Nodes.Add(Nodo);
            }
        }

        /// <summary>
        /// Uses the given string as is. The parameter shadows the static DSN, which is left
        /// unchanged.
        /// </summary>
        public static DbConnection Conex_ConsultorioPE(string DSN)
        {
            DbProviderFactory fabrica = DbProviderFactories.GetFactory("System.Data.Odbc");
            DbConnection conexion = fabrica.CreateConnection();
            conexion.ConnectionString = DSN;
            return conexion;
        }
        #endregion

        #region Úrgencias Médicas
        /// <summary>
        /// Adds one node per consultorio, ordered by id. Each Tag holds the id as an int and each
        /// node starts checked. Nodes are appended without clearing any already in the tree.
        /// </summary>
        public static void LlenadoConsultorios(TreeView treeConsultorios)
        {
            ConexionCA = ConexionBD(Id_Empresa.ToString(), "CONX_CONSULTORIO");
            DataTable dt = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Consultorio, Desc_Consultorio FROM tblconsultorios ORDER BY Id_Consultorio", ConexionCA);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode Nodo = new TreeNode();
                Nodo.Text = dt.Rows[i]["Desc_Consultorio"].ToString();
                Nodo.Tag = Convert.ToInt32(dt.Rows[i]["Id_Consultorio"]);
                Nodo.Checked = true;
                Nodo.Name = dt.Rows[i]["Desc_Consultorio"].ToString();
                treeConsultorios.Nodes.Add(Nodo);
            }
        }

        /// <summary>
        /// Este método verifica cuáles consultorios se seleccionaron para generar una única sala de espera
        /// </summary>
        /// <param name="coleccionDeNodos"></param>
        /// <param name="consultorios"></param>
        /// <returns></returns>
        public static bool[] ConsultoriosSeleccionados(TreeNodeCollection coleccionDeNodos, bool[] consultorios)
        {
            // Copies each node's checked state into the array by position and returns that same
            // array. The array must be at least as long as the node collection. For example, with
            // nodes checked/unchecked/checked the result is true, false, true.
            int tam = coleccionDeNodos.Count, i = 0, j = 0;

            foreach (TreeNode tn in coleccionDeNodos)
            {
                consultorios[i] = tn.Checked;
                if (consultorios[i] == false)
                    j++;
                i++;
            }
            // Having no node checked is treated as selecting all of them. With three unchecked
            // nodes, j is 3 and all three entries become true.
            if (j == coleccionDeNodos.Count)
            {
                for (i = 0; i < j; i++)
                    consultorios[i] = true;
            }
            return consultorios;
        }

        /// <summary>
        /// Fills ids by the same positions as ConsultoriosSeleccionados, whether or not a node is
        /// checked. A node with a null Tag gives 0.
        /// </summary>
        public static int[] IdConsultoriosSeleccionados(TreeNodeCollection coleccionDeNodos, int[] id)
        {
            int tam = coleccionDeNodos.Count, i = 0;

            foreach (TreeNode tn in coleccionDeNodos)
            {
                id[i] = Convert.ToInt32(tn.Tag);
                i++;
            }
            return id;
        }
        #endregion

        #region Seriales
        /// <summary>
        /// Instance state set by validaSeriales: the status id and the last message shown.
        /// </summary>
        internal string stsSerial = "0";
        internal string mensaje = "";

        /// <summary>
        /// Este método obtiene el motor de datos seleccionado
        /// </summary>
        /// <param name="valor"></param>
        /// <param name="AppPath"></param>
        /// <returns></returns>
        public static string motorDeDatos(string valor, string AppPath)
        {
            // Reads MOTORDEDATOS for company valor from tblEmpresas in the given .mdb file. It
            // returns "" when no row matches.
            string txt = "";
            DbConnection Conex = DbProviderFactories.GetFactory("Jet").CreateConnection();
            Conex.ConnectionString = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppPath;


            // Jet commands use positional '?' markers, so the single unnamed parameter binds to
            // NUM_EMP.
            string cons = "SELECT MOTORDEDATOS FROM tblEmpresas WHERE NUM_EMP = ?";
            DbCommand command = Conex.CreateCommand();
            command.CommandText = cons;
            DbParameter parametro = command.CreateParameter();
            parametro.Value = (object)valor ?? DBNull.Value;
            command.Parameters.Add(parametro);
            Conex.Open();
            DbDataReader reader = command.ExecuteReader();
            // If several rows match, the last row read wins.
            while (reader.Read())
            {
                txt = reader.GetValue(0).ToString();
            }
            Conex.Close();
            return txt;
        }

        /// <summary>
        /// Reverses Base64Encode: the Base64 text becomes bytes, those are decrypted with the
        /// shared key, and the result is read as UTF-8. If decryption fails, Decrypt returns null
        /// and GetString throws.
        /// </summary>
        private static string Base64Decode(string str)
        {
            byte[] decbuff = Convert.FromBase64String(str);
            return System.Text.Encoding.UTF8.GetString(Decrypt(decbuff));
        }

        private static byte[] Decrypt(byte[] data)
        {
            return Decrypt(data, "ENCRYPTION_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Must derive the key and IV exactly as Encrypt does, or round trips fail.
        /// </summary>
        private static byte[] Decrypt(byte[] data, string keyRSA)
        {
            byte[] result;

            SHA512Managed hashmd = new SHA512Managed();
            byte[] keyhash = null;

            byte[] iv = new byte[8]; // 8 bytes length
            byte[] encbuff = data;

            CryptoStream cs = null;

            try
            {
                TripleDES goodalg = TripleDES.Create();

                // The SHA-512 hash of the key text gives 64 bytes. The first KeySize/8 bytes, 24
                // for the default 192-bit TripleDES key, become the key.
                keyhash = hashmd.ComputeHash(System.Text.Encoding.ASCII.GetBytes(keyRSA)); // 512 bits key.. ascii chars only
                hashmd.Clear();

                byte[] key = new byte[(goodalg.KeySize / 8)]; // 24 bytes or void

                for (int i = 0; i < (goodalg.KeySize / 8); i++)
                {
                    key[i] = keyhash[i];
                }

                for (int i = 0; i < 8; i++) // IV is 64 bits
                {
                    // The IV is taken from hash bytes 1 through 8, which overlap the key bytes.
                    iv[i] = keyhash[i + 1];
                }

                goodalg.Key = key;
                goodalg.IV = iv;

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                // Decrypting in CBC mode with PKCS7 padding (the TripleDES defaults).
                // FlushFinalBlock strips the padding and throws if it is invalid.
                cs = new CryptoStream(ms, goodalg.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(encbuff, 0, encbuff.Length);
                cs.FlushFinalBlock();
                cs.Close();

                result = ms.ToArray();
            }
            catch (Exception)
            {
                // Any failure, such as wrong input length or bad padding, yields null instead of
                // an exception.
                result = null;
            }
            finally
            {
            }
            return result;
        }

        /// <summary>
        /// Codifica la cadena de caracteres entregada en código Base64 con encriptación.
        /// </summary>
        /// <param name="str">Cadena de caracteres.</param>
        /// <returns>Cadena de caracteres procesada</returns>
        public string Base64Encode(string str)
        {
            // Returns Base64 text that Base64Decode can reverse. If Encrypt fails, it returns null
            // and ToBase64String throws.
            return System.Convert.ToBase64String(Encrypt(str));
        }

        private byte[] Encrypt(string data)
        {
            byte[] keyByte = Encrypt(System.Text.Encoding.UTF8.GetBytes(data), "ENCRYPTION_KEY_PLACEHOLDER");
            return keyByte;
        }

        /// <summary>
        /// Mirror of Decrypt: the same key and IV derivation, with an encryptor in place of the
        /// decryptor.
        /// </summary>
        private byte[] Encrypt(byte[] data, string keyRSA)
        {
            byte[] result;

            SHA512Managed hashmd = new SHA512Managed();
            byte[] keyhash = null;

            byte[] iv = new byte[8]; // 8 bytes length
            byte[] encbuff = data;

            CryptoStream cs = null;

            try
            {
                TripleDES goodalg = TripleDES.Create();

                keyhash = hashmd.ComputeHash(System.Text.Encoding.ASCII.GetBytes(keyRSA)); // 512 bits key.. ascii chars only
                hashmd.Clear();

                byte[] key = new byte[(goodalg.KeySize / 8)]; // 24 bytes or void

                for (int i = 0; i < (goodalg.KeySize / 8); i++)
                {
                    key[i] = keyhash[i];
                }

                for (int i = 0; i < 8; i++) // IV is 64 bits
                {
                    iv[i] = keyhash[i + 1];
                }

                goodalg.Key = key;
                goodalg.IV = iv;

                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                cs = new CryptoStream(ms, goodalg.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(encbuff, 0, encbuff.Length);
                cs.FlushFinalBlock();
                cs.Close();

                result = ms.ToArray();
            }
            catch (Exception)
            {
                result = null;
            }
            finally
            {
            }
            return result;
        }
        #endregion

        #region Ayuda
        public static void VerAyuda()
        {
            // The manual path is fixed relative to the startup folder, and the file opens with the
            // program associated with PDF files.
            string PATH = Application.StartupPath + "\\Ayuda\\PS_CAManual.pdf";

            System.Diagnostics.Process.Start(PATH);
        }
        #endregion

        /// <summary>
        /// Sends the serial data as JSON to the validation service and reads the JSON reply. It
        /// returns true only when Codigo is "0" and IdEstatus is "1", and shows a message box in
        /// every other case.
        /// </summary>
        public bool validaSeriales(string serialAC, string serie, string idConsultorio)
        {
            bool isvalido = false;
            mensaje = "";
            string sdatos = "", RespuestaJSON = "";
            
            ZenviTec.validaSerie.ServiceClient cpc = new ZenviTec.validaSerie.ServiceClient();
            clsEnvio datos = new clsEnvio();

            // Module type "2" identifies this client to the service.
            datos.TipoModulo = "2";
            datos.SerialActivacion = serialAC;
            datos.IdConsultorio = idConsultorio;
            datos.Serie = serie;

            sdatos = Newtonsoft.Json.JsonConvert.SerializeObject(datos);
            RespuestaJSON = cpc.ValidaSerial(sdatos);
            clsRespuesta respuesta = Newtonsoft.Json.JsonConvert.DeserializeObject<clsRespuesta>(RespuestaJSON);

            // Codigo "0" means the service processed the request. Only then is stsSerial updated,
            // and IdEstatus decides validity. Any other code shows the service's Mensaje.
            if (respuesta.Codigo == "0")
            {
                stsSerial = respuesta.IdEstatus;
                if (respuesta.IdEstatus == "1")
                    isvalido = true;
                else
                {
                    mensaje = respuesta.DescripcionEstatus;
                    MessageBox.Show(mensaje);
                }
            }
            else
            {
                mensaje = respuesta.Mensaje;
                MessageBox.Show(mensaje);
            }

            return isvalido;
        }
    }
}
