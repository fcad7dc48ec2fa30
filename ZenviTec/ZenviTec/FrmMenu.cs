/*
 * Builds the main menu window and decides which of its options the logged-in user may use. On load
 * it reads the connection and data-engine settings from Delfin.mdb in the startup folder, fills
 * the status bar with the user and company names, and tries to swap the background for the company
 * image. recorrerControles then hides every menu item that has no row in tblMenusCA for the
 * current user. Each menu handler opens another form with ShowDialog, so the menu waits until that
 * form closes. Opening a consultation first asks for a consultorio and stores the choice in
 * CA_General.Id_Consultorios before the registration form opens.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using PSRegistros;
using FenvoTor.Clases;

namespace ZenviTec
{
    public partial class FrmMenu : Form
    {
        #region VARIABLES SESSION
        /// <summary>
        /// Static, so it lives apart from any form instance. ObtieneDSN overwrites it on load and
        /// again before each consultation, and its current value is passed back in as the first
        /// argument.
        /// </summary>
        public static string DSN;
        /// <summary>
        /// Load copies this into the NombreEmpresa label once, so it must be set before the form
        /// loads. Changing it later does not update the label.
        /// </summary>
        public static string nombreEmpresa;
        #endregion

        #region METODOS
        public FrmMenu()
        {
            InitializeComponent();
            // Lets the form see KeyDown before the focused control does. Without it,
            // FrmMenu_KeyDown would fire only when the form itself has focus, and Escape, F1 and
            // F2 would stop working.
            KeyPreview = true;
        }
        #endregion

        #region EVENTOS MENÚ
        /// <summary>
        /// Empty because a top-level item opens its drop-down by itself, so its click needs no
        /// extra action.
        /// </summary>
        private void herramientaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// The catalogue handlers each build a new form on every click and show it modally, so only
        /// one catalogue is open at a time.
        /// </summary>
        private void consultoriosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCatalogoConsultorios frm = new FrmCatalogoConsultorios();
            frm.ShowDialog();
        }
        private void conceptosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCatalogoConceptos frm = new FrmCatalogoConceptos();
            frm.ShowDialog();
        }
        private void médicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCatalogoMedicos frm = new FrmCatalogoMedicos();
            frm.ShowDialog();
        }
        private void serviciosMédicosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmCatalogoServiciosMedicos frm = new FrmCatalogoServiciosMedicos();
            frm.ShowDialog();
        }
        private void borrarHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmBorrarExpedientes fbexp = new FrmBorrarExpedientes();
            fbexp.ShowDialog();
        }
        /// <summary>
        /// Opens a consultation in three steps: check that an active consultorio exists, let the
        /// user pick one, then refresh the DSN and open the registration form. Any failed step
        /// shows a message and stops.
        /// </summary>
        private void abrirConsultaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list of consultorios comes from the CONX_CONSULTORIO database of the current
            // company, not from the CONEXION database used for users and menus.
            DbConnection Conexion = CA_General.ConexionBD(Convert.ToString(CA_General.Id_Empresa), "CONX_CONSULTORIO");
            DataTable Datos;
            Datos = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatosParaDataTable("SELECT Id_Consultorio, Desc_Consultorio FROM tblConsultorios WHERE USO_CONSULTORIO = 1;", Conexion);
            // Only rows with USO_CONSULTORIO = 1 count. If there are consultorios but none are in
            // use, the user gets the same "none registered" message.
            if (Datos.Rows.Count > 0)
            {
                FrmSeleccionConsultorio Consultorio = new FrmSeleccionConsultorio();
                Consultorio.ShowDialog();
                // bandera true means the selection dialog ended with a choice. Closing it any
                // other way leads to the "no consultorio selected" message.
                if (Consultorio.bandera == true)
                {
                    string DireccionDeLaEmpresa = Application.StartupPath + "\\Delfin.mdb";
                    string valorLicXml = Application.StartupPath + "\\licencias.xml";
                    string validProd = "";
                    string motorDatos = "";
                    byte motor = 4;//por default MySQL
                    // Both settings come from the same file and company id and differ only by key.
                    // MOTORDEDATOS is read with the DSN that was just refreshed.
                    DSN = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, Convert.ToString(CA_General.Id_Empresa), DireccionDeLaEmpresa, "CONEXION");
                    motorDatos = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, Convert.ToString(CA_General.Id_Empresa), DireccionDeLaEmpresa, "MOTORDEDATOS");
                    // An empty engine value keeps the default of 4. A non-numeric value, or one
                    // above 255, makes Convert.ToByte throw.
                    if (motorDatos.Length > 0)
                        motor = Convert.ToByte(motorDatos);

                    // The id is stored as a string and parsed back to test it. For example, id 3
                    // becomes "3", then 3 > 0, so FrmRegistroConsulta opens.
                    CA_General.Id_Consultorios = Consultorio.idConsultorio.ToString();
                    if (Convert.ToInt32(CA_General.Id_Consultorios) > 0)
                    {
                        FrmRegistroConsulta rcons = new FrmRegistroConsulta();
                        rcons.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show(validProd);
                    }

                }
                else
                {
                    MessageBox.Show("No se seleccionó consultorio.");
                }
            }
            else
            {
                MessageBox.Show("No hay consultorios registrados.");
            }
        }
        private void recetasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmHistorialReceta hReceta = new FrmHistorialReceta();
            hReceta.ShowDialog();
        }
        private void abrirHistorialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmHistorialConsulta hconsulta = new FrmHistorialConsulta();
            hconsulta.ShowDialog();
        }
        private void menúsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMenus menus = new FrmMenus();
            menus.ShowDialog();
        }
        private void abrirEmpresaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
       
        /// <summary>
        /// Reportes has no drop-down items, so its own click opens the reports form.
        /// </summary>
        private void consultasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmReportesDeConsultorio frRepCons = new FrmReportesDeConsultorio();
            frRepCons.ShowDialog();
        }
        private void catálogoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }     
        #endregion

        #region EVENT LOAD
        /// <summary>
        /// The DSN is resolved first, before the permission pass, the labels and the image are
        /// handled.
        /// </summary>
        private void FrmMenu_Load(object sender, System.EventArgs e)
        {
            string archivo = Application.StartupPath + "\\Delfin.mdb";
            string valorLicXml = Application.StartupPath + "\\licencias.xml";
            string validProd = "";
            string motorDatos = "";
            byte motor = 4;

            DSN = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, Convert.ToString(CA_General.Id_Empresa), archivo, "CONEXION");
            motorDatos = PS_ComponentesNET.ComponentesNetGeneral.ObtieneDSN(DSN, Convert.ToString(CA_General.Id_Empresa), archivo, "MOTORDEDATOS");
            if (motorDatos.Length > 0)
                motor = Convert.ToByte(motorDatos);

            //Declaramos y creamos la instancia del objeto Consultorios
            clsConsultorio Consultorios = new clsConsultorio();
            //Implementación para la identificacion de la Base de Datos de Consultorio
            DbConnection conx_consultorio = CA_General.ConexionBD(Convert.ToString(CA_General.Id_Empresa), "CONX_CONSULTORIO");
            //Implementación para la identificacion de la Base de Datos de Seguridad
            DbConnection Conexion = CA_General.ConexionBD(Convert.ToString(CA_General.Id_Empresa), "CONEXION");
            //Inhabilita los controles necesarios en función de lo que tenga habilitado o no el usuario
            this.recorrerControles();
            //Llena la etiqueta con el nombre del Usuario
            NombreUsuario.Text=PS_ComponentesNET.ComponentesNetGeneral.ObtieneDatoParaComboBox("NOM_USU", "tblUsuarios", "COD_USU", CA_General.Id_Usuario, Conexion);
            //Llena la etiqueta con el Nombre de la Empresa
            NombreEmpresa.Text = nombreEmpresa;
            // Any failure here leaves the designer's resource image as the background. That
            // includes a failed query, an empty or missing path, or a file that is not an image.
            string rutaImagen="";
            try {
                // The static connection string is assigned before the instance is created and
                // queried, and it points at the CONEXION database of the current company. The
                // query is pinned to COD_EMPRESA=1.
                clsBaseDatos.cxnBD = CA_General.ConexionBD(CA_General.Id_Empresa.ToString(), "CONEXION").ConnectionString;
                clsBaseDatos clsBas = new clsBaseDatos();
                rutaImagen = clsBas.stringValor("SELECT IMAGEN_EMP FROM tblEmpresa WHERE COD_EMPRESA=1;");
                Image img = new Bitmap(rutaImagen);
                this.BackgroundImage = img;
            } catch { }
        }
        #endregion
     
        #region EVENTOS
        /// <summary>
        /// The three key checks are independent ifs, so each key is handled on its own. Escape asks
        /// for confirmation before closing, and F2 clears the text boxes of whichever form is
        /// active.
        /// </summary>
        private void FrmMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult r;
                r = MessageBox.Show("¿Desea salir?", "Presioné ESC", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (r == DialogResult.Yes)
                    this.Close();
            }
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, Application.StartupPath + "\\" + "Ayuda" + "\\" + "CA_ManualUsuario.chm");
            }
            if (e.KeyCode == Keys.F2)
            {
                CA_Borrar.LimpiaTxtDeForm(Form.ActiveForm);
            }
        }

        private void reportesDeConsultorioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmReportesDeConsultorio frReportes = new FrmReportesDeConsultorio();
            frReportes.ShowDialog();
        }
        #endregion

        #region METODOS RECORRIDOS
        /// <summary>
        /// Permissions are keyed by the control's Name, so renaming a menu item in the designer
        /// removes access until tblMenusCA matches the new name. A top item with no row is hidden
        /// and disabled, and its sub-items are never checked. Example: rows for mnuCatalogo and
        /// mnuCatalogoMedicos show only Catálogos, and inside it only Médicos.
        /// </summary>
        private void recorrerControles()
        {
            var sConexion = CA_General.ConexionBD(Convert.ToString(CA_General.Id_Empresa), "CONEXION");

            // ###################################### Rec. Menú MenuStrip
            foreach (ToolStripMenuItem mnuItem in menuStrip1.Items)
            {
                var sComandos = sConexion.CreateCommand();
                // The ? placeholders are filled in the order the parameters are added, so the
                // option parameter must be added before the user parameter.
                sComandos.CommandText = "SELECT NOMBRE_OPCION FROM tblMenusCA WHERE NOMBRE_OPCION=? AND COD_USUARIO=?;";
                AgregarParametro(sComandos, "@opcion", mnuItem.Name);
                AgregarParametro(sComandos, "@usuario", Convert.ToString(CA_General.Id_Usuario));
                sComandos.Connection = sConexion;
                // Opened once for each top-level item and closed at the end of the same pass, so
                // the sub-item queries run on this open connection.
                sConexion.Open();
                var sregistro = sComandos.ExecuteReader();

                if (sregistro.HasRows)
                {
                    sregistro.Read();
                    // The reader is closed before the sub-item commands run on the same
                    // connection, and each sub-item reader is closed the same way.
                    sregistro.Close();
                    mnuItem.Enabled = true;   
                    for(short x=0; x<mnuItem.DropDownItems.Count; x++)
                    {
                        var sComandosSubmenu = sConexion.CreateCommand();
                        sComandosSubmenu.CommandText = "SELECT NOMBRE_OPCION FROM tblMenusCA WHERE NOMBRE_OPCION=? AND COD_USUARIO=?;";
                        AgregarParametro(sComandosSubmenu, "@opcion", mnuItem.DropDownItems[x].Name);
                        AgregarParametro(sComandosSubmenu, "@usuario", Convert.ToString(CA_General.Id_Usuario));
                        sComandosSubmenu.Connection = sConexion;
                        var sregistroSubmenu = sComandosSubmenu.ExecuteReader();
                        if (sregistroSubmenu.HasRows)
                        {
                            sregistroSubmenu.Read();
                            mnuItem.DropDownItems [x].Enabled = true;
                            mnuItem.DropDownItems [x].Visible = true;
                        }
                        else
                        {
                            mnuItem.DropDownItems[x].Enabled = false;
                            mnuItem.DropDownItems[x].Visible = false;
                        }
                        sregistroSubmenu.Close();
                    }

                }
                else
                {
                    mnuItem.Enabled = false;
                    mnuItem.Visible = false;
                }
                sConexion.Close();
            }

        }

        /// <summary>
        /// Adds one string parameter to the command. A null value is sent as an empty string, so it
        /// never goes to the database as null.
        /// </summary>
        private static void AgregarParametro(DbCommand comando, string nombre, string valor)
        {
            DbParameter parametro = comando.CreateParameter();
            parametro.ParameterName = nombre;
            parametro.Value = valor ?? "";
            comando.Parameters.Add(parametro);
        }


        #endregion

        private void mnuAyuda_Click(object sender, EventArgs e)
        {

        }

        private void manualDeUsuarioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CA_General.VerAyuda();
        }

        private void mnuConsultorio_Click(object sender, EventArgs e)
        {

        }

        private void mnuHerramientaConfigurarReceta_Click(object sender, EventArgs e)
        {
            FrmConfiguracion frm = new FrmConfiguracion();
            frm.ShowDialog();
        }

        private void mnuArchivo_Click(object sender, EventArgs e)
        {

        }

        private void mnuArchivoAgregarEmp_Click(object sender, EventArgs e)
        {
            FrmAgregarEmpresa frm = new FrmAgregarEmpresa();
            frm.ShowDialog();
        }



    }
}
