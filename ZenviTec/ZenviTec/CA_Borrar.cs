/*
 * Clears input controls on forms and group boxes, fills tree views with a user's menus or with the
 * consulting rooms, and deletes patients, menus, concepts, doctors, medical services and
 * consulting rooms from the database. Each method that runs its own statements on a passed
 * DbConnection opens it, executes and closes it again, so the connection must be closed on entry
 * and no two statements share a transaction. Deleting a concept, doctor or medical service first
 * counts its uses in the history through ComponentesNetGeneral, then asks for Yes/No confirmation.
 * The private AgregaParametro helper binds each '?' value, and both tree view loaders overwrite a
 * connection field of CA_General as a side effect.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data.Common;
using PS_ComponentesNET;

namespace ZenviTec
{
    /// <summary>
    /// Holds only static helpers; apart from the connections written into CA_General, nothing is
    /// kept between calls.
    /// </summary>
    class CA_Borrar
    {
        //Se ocupa para limpiar los TextBox de Limpiar datos y los ComboBox en los respectivos Forms
        public static void LimpiaTxtDeForm(Form forma)
        {
            // A null form is ignored. Only the form's direct children are visited, so boxes inside
            // a GroupBox or panel keep their text; LimpiaGroupBox covers those.
            if (forma != null)
            {
                foreach (Control c in forma.Controls)
                {
                    // The check compares the exact runtime type name, so classes derived from
                    // TextBox, ComboBox or RichTextBox are not cleared; for a ComboBox only Text
                    // is emptied and its Items stay.
                    if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                    {
                        c.Text = "";
                    }
                    if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                    {
                        c.Text = "";
                    }
                    if (c.GetType().ToString() == "System.Windows.Forms.RichTextBox")
                    {
                        c.Text = "";
                    }
                }
            }
        }
        //Se ocupa para limpiar los TextBox de Limpiar datos y los ComboBox en los respectivos Forms
        public static void LimpiaGroupBox(GroupBox grupo)
        {
            // There is no null check here, so a null group throws; again only direct children are
            // cleared.
            foreach (Control c in grupo.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    c.Text = "";
                }
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    c.Text = "";
                }
                if (c.GetType().ToString() == "System.Windows.Forms.RichTextBox")
                {
                    c.Text = "";
                }
            }
        }
        //Se ocupa para limpiar los TextBox y regresar el focus al primer control de los datos generales
        public static void LimpiaGroupBoxYEnfoca(GroupBox grupo)
        {
            foreach (Control c in grupo.Controls)
            {
                if (c.GetType().ToString() == "System.Windows.Forms.TextBox")
                {
                    c.Text = "";
                }
                if (c.GetType().ToString() == "System.Windows.Forms.ComboBox")
                {
                    c.Text = "";
                }
                if (c.GetType().ToString() == "System.Windows.Forms.RichTextBox")
                {
                    c.Text = "";
                }
            }
            // After clearing, focus goes to the child named exactly "txtBox0"; the Controls
            // indexer returns null for a missing key, so a group without that control throws
            // NullReferenceException.
            String nombrecontrol;
            nombrecontrol = "txtBox" + 0;
            grupo.Controls[nombrecontrol].Focus();            
        }

        /// <summary>
        /// For each processed grid row, cell 0 gives the Num_Paciente whose expediente, history,
        /// history concepts and consultation income are deleted. When recetas is checked, the
        /// prescriptions listed in that patient's tblHistorial are deleted first, which has to
        /// precede the tblHistorial delete because the folios are read from it.
        /// </summary>
        public static void BorrarExpedientes(CheckBox recetas, DataGridView TablaExpedientes, DbConnection conexion)
        {       
            // Each command is created once and reused for every row; its parameter list is cleared
            // before each use so exactly one '?' value is bound.
            DbCommand borraExpediente = conexion.CreateCommand();
            DbCommand borraHistorial = conexion.CreateCommand();
            DbCommand borraConceptos = conexion.CreateCommand();
            DbCommand borraIngresos = conexion.CreateCommand();
            DbCommand borraRecetas = conexion.CreateCommand();            
            DbDataReader reader;
            DataTable Tablaconsultadelalta = new DataTable();
            // i only counts iterations and j is the row index: with 5 rows, i starts at 4 and j at
            // 3, so rows 3, 2, 1 and 0 are processed in that order and the last row (index 4) is
            // never read. With 0 or 1 rows the loop does not run.
            int i = TablaExpedientes.Rows.Count;
            i--;
            int j = i - 1;
            string codigo;
            for (; i > 0; i--)
            {
                // Cell 0 must hold a non-null value; its text is bound to every statement for this
                // row.
                codigo = TablaExpedientes.Rows[j].Cells[0].Value.ToString();
                if (recetas.Checked == true)
                {
                    DbCommand consultaRecetas = conexion.CreateCommand();
                    consultaRecetas.CommandText = "SELECT Folio_Receta FROM tblHistorial Where Num_Paciente = ?";
                    AgregaParametro(consultaRecetas, "@Num_Paciente", codigo);
                    // A fresh table per patient keeps folios loaded for an earlier patient from
                    // being deleted again.
                    Tablaconsultadelalta = new DataTable();
                    conexion.Open();
                    reader = consultaRecetas.ExecuteReader();
                    Tablaconsultadelalta.Load(reader);
                    conexion.Close();
                    // One DELETE per folio found; a patient with no history rows runs none.
                    for (int k = 0; k < Tablaconsultadelalta.Rows.Count; k++)
                    {
                        borraRecetas.CommandText = "DELETE FROM tblHistorialRecetas WHERE Folio_Receta = ?";
                        borraRecetas.Parameters.Clear();
                        AgregaParametro(borraRecetas, "@Folio_Receta", Tablaconsultadelalta.Rows[k][0].ToString());
                        conexion.Open();
                        reader = borraRecetas.ExecuteReader();
                        conexion.Close();
                    }
                }

                // The order is expediente, history, history concepts, income, each as a separate
                // round trip with no transaction, so an exception partway leaves this patient's
                // earlier tables already emptied.
                borraExpediente.CommandText = "DELETE FROM tblExpedientes WHERE Num_Paciente = ?";
                borraExpediente.Parameters.Clear();
                AgregaParametro(borraExpediente, "@Num_Paciente", codigo);
                conexion.Open();
                reader = borraExpediente.ExecuteReader();
                conexion.Close();

                borraHistorial.CommandText = "DELETE FROM tblHistorial WHERE Num_Paciente = ?";
                borraHistorial.Parameters.Clear();
                AgregaParametro(borraHistorial, "@Num_Paciente", codigo);
                conexion.Open();
                reader = borraHistorial.ExecuteReader();
                conexion.Close();

                borraConceptos.CommandText = "DELETE FROM tblHistorialConceptos WHERE Num_Paciente = ?";
                borraConceptos.Parameters.Clear();
                AgregaParametro(borraConceptos, "@Num_Paciente", codigo);
                conexion.Open();
                reader = borraConceptos.ExecuteReader();
                conexion.Close();

                borraIngresos.CommandText = "DELETE FROM tblIngresosConsultas WHERE Num_Paciente = ?";
                borraIngresos.Parameters.Clear();
                AgregaParametro(borraIngresos, "@Num_Paciente", codigo);
                conexion.Open();
                reader = borraIngresos.ExecuteReader();
                conexion.Close();
                // j moves to the previous row in step with i.
                j--;

            }
        }

        /// <summary>
        /// Values are matched to the '?' markers in the order they are added, so a command needing
        /// several values must have them added in marker order.
        /// </summary>
        private static void AgregaParametro(DbCommand comando, string nombre, object valor)
        {
            DbParameter parametro = comando.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor;
            comando.Parameters.Add(parametro);
        }

        //Carga los menús del usuario en el treeview
        public static void LimpiaTreeView(string codigoUsuario, TreeView treeMenus)
        {
            // Replaces the shared CA_General.ConexionD with a new connection from ConexionDelfin,
            // used by both queries. Top-level menus are the user's rows with TIPO_MENU = 0,
            // ordered by COD_MENU.
            CA_General.ConexionD = CA_General.ConexionDelfin();
            DataTable defaultMenu = ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT CAPTION_MENU, COD_MENU, VISIBLE_MENU, NAME_MENU FROM tblMenusCA WHERE TIPO_MENU = 0 AND COD_USU = ? ORDER BY COD_MENU;", CA_General.ConexionD, codigoUsuario);
            TreeNode defaultChildren;
            TreeNode childrenChildren;
            DataTable childMenu;
            int i = 0;
            for (; i < defaultMenu.Rows.Count; i++)
            {
                childrenChildren = new TreeNode();
                int padreTemporal = 0;
                childrenChildren.Text = defaultMenu.Rows[i]["CAPTION_MENU"].ToString();
                padreTemporal = Convert.ToInt32(defaultMenu.Rows[i]["COD_MENU"]);
                // A child's TIPO_MENU holds its parent's COD_MENU: a parent with COD_MENU 7 loads
                // the user's rows with TIPO_MENU = 7. The number is concatenated into the SQL,
                // while the user code is bound as a parameter.
                childMenu = ComponentesNetGeneral.ObtieneDatosParaDataTableDelfin("SELECT CAPTION_MENU, TIPO_MENU, VISIBLE_MENU, NAME_MENU FROM tblMenusCA WHERE TIPO_MENU =" + padreTemporal + " AND COD_USU = ?;", CA_General.ConexionD, codigoUsuario);
                if (childMenu.Rows.Count != 0)
                {
                    for (int j = 0; j < childMenu.Rows.Count; j++)
                    {
                        defaultChildren = new TreeNode();
                        // The query already filters on this TIPO_MENU, so every returned row
                        // passes this check.
                        if (Convert.ToInt32(childMenu.Rows[j]["TIPO_MENU"]) == padreTemporal)
                        {
                            defaultChildren.Text = childMenu.Rows[j]["CAPTION_MENU"].ToString();
                            defaultChildren.Checked = false;
                            defaultChildren.Name = childMenu.Rows[j]["NAME_MENU"].ToString();
                            childrenChildren.Nodes.Add(defaultChildren);
                        }
                    }
                }
                // Nodes are appended without clearing, so a second call adds a duplicate set
                // unless BorraTreeView runs first; every node starts unchecked and carries
                // NAME_MENU as its Name.
                childrenChildren.Checked = false;
                childrenChildren.Name = defaultMenu.Rows[i]["NAME_MENU"].ToString();
                treeMenus.Nodes.Add(childrenChildren);
            }
        }
        //Se utiliza para el treeview del Alta de Usuario
        public static void BorraTreeView(TreeView treeView)
        {
            treeView.Nodes.Clear();
        }

        /// <summary>
        /// Only top-level nodes are walked: a node with any descendant hands off to
        /// EliminaSubMenusUsuario, and a leaf runs the delete itself. The statement has no menu
        /// condition, so each run removes every tblMenusCa row of the user.
        /// </summary>
        public static void EliminaMenusUsuario(TreeNodeCollection coleccionDeNodos, string usuario, DbConnection conexion)
        {
            string sentencia;
            DbCommand comando = conexion.CreateCommand();
            // A single unnamed parameter with the user code is bound once and reused by every
            // execution.
            DbParameter parametro = comando.CreateParameter(); parametro.Value = usuario; comando.Parameters.Add(parametro);
            DbDataReader reader;
            foreach (TreeNode theNode in coleccionDeNodos)
            {                
                // GetNodeCount(true) counts all descendants, so any non-leaf node takes this
                // branch.
                if (theNode.GetNodeCount(true) != 0)
                {
                    //Esta función recibe como parámetro el Nodo, el código del usuario
                    CA_Borrar.EliminaSubMenusUsuario(theNode, usuario, conexion);
                }
                else
                {                    
                    sentencia = "DELETE * FROM tblMenusCa WHERE COD_USU = ?";
                    comando.CommandText = sentencia;
                    conexion.Open();
                    reader = comando.ExecuteReader();
                    conexion.Close();
                }
            }
        }

        /// <summary>
        /// Runs the user-wide delete once per direct child of nodo; grandchildren are not visited,
        /// and a node without children runs nothing.
        /// </summary>
        public static void EliminaSubMenusUsuario(TreeNode nodo, string usuario, DbConnection conexion)
        {
            string sentencia;
            DbCommand comando = conexion.CreateCommand();
            DbParameter parametro = comando.CreateParameter(); parametro.Value = usuario; comando.Parameters.Add(parametro);
            DbDataReader reader;
            foreach (TreeNode subNode in nodo.Nodes)
            {
                sentencia = "DELETE * FROM tblMenusCa WHERE COD_USU = ?";
                comando.CommandText = sentencia;
                conexion.Open();
                reader = comando.ExecuteReader();
                conexion.Close();
            }
            
        }

        public static void EliminaConceptos(string id, string nombre, DbConnection conexion)
        {
            DialogResult result;
            // A concept whose id appears in tblHistorialConceptos.Cod_Concepto cannot be removed;
            // otherwise the tblConceptosCA row is deleted only if the user answers Yes.
            int exists = ComponentesNetGeneral.CuentaRegistroEnUnaColumna(id, "tblHistorialConceptos", "Cod_Concepto", "Cod_Concepto", conexion);
            if (exists != 0)
            {
                MessageBox.Show("No es posible eliminar el concepto porque ya existe en el historial");
            }
            else
            {
                result = MessageBox.Show("¿Está seguro de eliminar " + nombre + " de la base de datos?", "Eliminar Concepto", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    DbCommand comando = conexion.CreateCommand();
                    comando.CommandText = "DELETE FROM tblConceptosCA WHERE Id_Concepto = ?";
                    AgregaParametro(comando, "@Id_Concepto", id);
                    conexion.Open();
                    DbDataReader reader = comando.ExecuteReader();
                    conexion.Close();
                }
            }


        }

        public static void EliminaMedicos(string id, string nombre, DbConnection conexion)
        {
            DialogResult result;
            // A doctor referenced in tblHistorial.Medico_Consulta is kept. On Yes, the tblMedicos
            // row and then the tblPersonas row with the same id are deleted, without a
            // transaction, so a failure between them leaves the person row.
            int exists = ComponentesNetGeneral.CuentaRegistroEnUnaColumna(id, "tblHistorial", "Medico_Consulta", "Medico_Consulta", conexion);
            if (exists != 0)
            {
                MessageBox.Show("No es posible eliminar el médico porque ya existe en el historial");
            }
            else
            {
                result = MessageBox.Show("¿Está seguro de eliminar el médico " + nombre + " de la base de datos?", "Eliminar", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    DbCommand borraMedico = conexion.CreateCommand();
                    DbCommand borraPersona = conexion.CreateCommand();
                    borraMedico.CommandText = "DELETE FROM tblMedicos WHERE Id_Medico = ?";
                    AgregaParametro(borraMedico, "@Id_Medico", id);
                    conexion.Open();
                    DbDataReader reader = borraMedico.ExecuteReader();
                    conexion.Close();
                    borraPersona.CommandText = "DELETE FROM tblPersonas WHERE Id_Persona = ?";
                    AgregaParametro(borraPersona, "@Id_Persona", id);
                    conexion.Open();
                    reader = borraPersona.ExecuteReader();
                    conexion.Close();
                }
            }


        }

        public static void EliminaServicioMedicos(string id, string nombre, DbConnection conexion)
        {
            DialogResult result;
            // Same guard against tblHistorial.Tipo_Consulta; on Yes only the tblServiciosMedicos
            // row with this id is deleted.
            int exists = ComponentesNetGeneral.CuentaRegistroEnUnaColumna(id, "tblHistorial", "Tipo_Consulta", "Tipo_Consulta", conexion);
            if (exists != 0)
            {
                MessageBox.Show("No es posible eliminar el servicio médico porque ya existe en el historial");
            }
            else
            {
                result = MessageBox.Show("¿Está seguro de eliminar " + nombre + " de la base de datos?", "Eliminar", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    DbCommand comando = conexion.CreateCommand();
                    comando.CommandText = "DELETE FROM tblServiciosMedicos WHERE Id_Servicio = ?";
                    AgregaParametro(comando, "@Id_Servicio", id);
                    conexion.Open();
                    DbDataReader reader = comando.ExecuteReader();
                    conexion.Close();

                }
            }
        }

        /// <summary>
        /// Deletes the consulting room directly, with no history check and no confirmation, so any
        /// check has to be done by the caller.
        /// </summary>
        public static void EliminaConsultorio(string id, string nombre, DbConnection conexion)
        {
            DbCommand comando = conexion.CreateCommand();
            comando.CommandText = "DELETE FROM tblConsultorios WHERE Id_Consultorio = ?";
            AgregaParametro(comando, "@Id_Consultorio", id);
            conexion.Open();
            DbDataReader reader = comando.ExecuteReader();
            conexion.Close();
        }


        //Limpia los consultorios asignados al médico en el treeview
        public static void LimpiaConsultorios(TreeView treeConsultorios)
        {
            // Overwrites CA_General.ConexionCA with a connection chosen by the current Id_Empresa
            // and the CONX_CONSULTORIO key, then loads every consulting room ordered by id.
            CA_General.ConexionCA = CA_General.ConexionBD(CA_General.Id_Empresa.ToString(), "CONX_CONSULTORIO");
            DataTable consultorios = ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Consultorio, Desc_Consultorio FROM tblconsultorios ORDER BY Id_Consultorio", CA_General.ConexionCA);
            TreeNode consultoriosNodos;
            int i = 0;
            for (; i < consultorios.Rows.Count; i++)
            {
                consultoriosNodos = new TreeNode();
                consultoriosNodos.Text = consultorios.Rows[i]["Desc_Consultorio"].ToString();
                // Tag holds the numeric id (Convert.ToInt32 throws on a non-numeric value) and
                // every node starts checked; Name is the description, so rooms with equal
                // descriptions share a Name. Nodes are appended to whatever the tree already
                // holds.
                consultoriosNodos.Tag = Convert.ToInt32(consultorios.Rows[i]["Id_Consultorio"]);
                consultoriosNodos.Checked = true;
                consultoriosNodos.Name = consultorios.Rows[i]["Desc_Consultorio"].ToString();
                treeConsultorios.Nodes.Add(consultoriosNodos);
            }
        }

    }
}
