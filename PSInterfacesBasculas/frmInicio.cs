/*
 * Login window that picks a company and checks a user. The constructor counts usable companies in
 * the local Jet database, and Load fills the combo from the same table or exits when there are
 * none. Enter or the accept button runs ValidarIngreso, which has DatosConexion rebuild the
 * selected company's connection string into Globales and then validates the user against that
 * database, setting Globales.bIngresar and closing on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PS_VariablesGlobales;
using PS_Conexiones;
using PSInterfacesBasculas.BaseDatos;

using System.Data.SqlClient;
using System.Data.OleDb;
using FenvoTor;
using PSRegistros;
using PS_ControlesNET;
using System.Data.Common;
using System.IO;
namespace PSInterfacesBasculas {
public partial class frmInicio : Form {
	public static DbConnection cnn = DbProviderFactories.GetFactory("Jet").CreateConnection();
	/// <summary>
	/// ValidarIngreso reads this table by the combo's SelectedIndex, so it relies on the rows
	/// staying in the combo's order.
	/// </summary>
	public DataTable tablaDeDatos = new DataTable();
	public string idEmpresa = "";
	public string idEmpresa2 = "";
	public frmInicio()
	{
		InitializeComponent();
		// Lets the form's KeyDown see Enter before the focused control does, so Enter from any
		// field starts validation.
		this.KeyPreview = true;
		int iRegistros = 0;
		string sCadenaDeConexion = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\Delfin.mdb";
		DbConnection Conexion = null;
		Conexion = Conexiones.Conexion(sCadenaDeConexion);
		// Counts companies that have a connection string and whose MOTORDEDATOS is not 2; the
		// count comes back as text and is converted.
		iRegistros = Convert.ToInt32(Conexiones.DevuelveValorConSentencia(Conexion, "SELECT COUNT(NOM_EMP)" + "FROM tblEmpresas " + "WHERE CONEXION<>''" + " AND MOTORDEDATOS<>2"));
		Conexion.Close();
		// The outcome is kept in bEntrar and acted on in frmInicio_Load, which shows a message and
		// exits when it is false.
		if (iRegistros == 0)
		{
			this.bEntrar = false;
			return;
		}
		this.bEntrar = true;
	}

	private void frmInicio_Load(System.Object sender, System.EventArgs e)
	{
		Globales.InicializarVariables();
		if (this.bEntrar)
		{
			var sCadenaDeConexion = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\Delfin.mdb";
			DbConnection Conexion = null;
			Conexion = Conexiones.Conexion(sCadenaDeConexion);
			this.tablaDeDatos = Conexiones.DevuelveDataTable(Conexion, "SELECT NUM_EMP, NOM_COM " + "FROM tblEmpresas " + "WHERE CONEXION<>''" + " AND MOTORDEDATOS<>2" + " ORDER BY NUM_EMP");
			Conexion.Close();
			ControlesNetGeneral.LlenaCombo(this.cmbEmpresas, this.tablaDeDatos, "NOM_COM", "NUM_EMP");
			this.cmbEmpresas.Text = this.tablaDeDatos.Rows[0]["NOM_COM"].ToString();
		}
		else
		{
			MessageBox.Show("Es necesario que exista al menos una empresa creada", "Interfaces de Básculas", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			Application.Exit();
		}
	}

	private void frmInicio_KeyDown(System.Object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.ValidarIngreso();
		}
	}

	private void btnCancel_Click(System.Object sender, System.EventArgs e)
	{
		Globales.InicializarVariables();
		Application.Exit();
	}

	private void btnAceptar_Click(object sender, System.EventArgs e)
	{
		this.ValidarIngreso();
	}

	/// <summary>
	/// Looks up the company's connection string and, for strings classed as 3 with at least six ';'
	/// parts, swaps part 1 for a decrypted password, e.g. "a;Password=xyz;b;c;d;e" becomes
	/// "a;Password=&lt;Desencriptar(xyz)&gt;;b;c;d;e". An empty password drops part 1 altogether.
	/// </summary>
	private static void DatosConexion(string IdEmpresa, string sCampoFiltro)
	{
		string sCadenaDeConexion = "";
		string sPassword = "";
		Globales.InicializarVariables();
		var sCadenaDelfin = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + @"\Delfin.mdb";
		DbConnection ConexionDelfin = Conexiones.Conexion(sCadenaDelfin);
		// NUM_EMP is compared unquoted, so IdEmpresa is expected as numeric text. No matching row
		// yields an empty string, which is classed as 3 but has one part, so it passes through
		// unchanged.
		sCadenaDeConexion = Conexiones.DevuelveValorConSentencia(ConexionDelfin, "SELECT CONEXION " + "FROM tblEmpresas " + "WHERE NUM_EMP=" + IdEmpresa + ";");
		ConexionDelfin.Close();
		// A Jet OLEDB prefix gives 2, DSN= gives 4, anything else 3.
		Globales.bytManejadorBD = Conexiones.DevuelveManejadorBaseDeDatos(sCadenaDeConexion);
		if (Globales.bytManejadorBD == 3)
		{
			string sCadenaNueva = sCadenaDeConexion;
			//---
			string[] aCadenaDeDatosPartido = sCadenaDeConexion.Split(';');
			if (aCadenaDeDatosPartido.Length >= 6)
			{
				string[] aLlaveYValor = aCadenaDeDatosPartido[1].Split('=');
				// Everything after the first '=' is the password: "Password=ab=c" gives aLlaveYValor[0]
				// "Password", so Substring(9) yields "ab=c".
				sPassword = aCadenaDeDatosPartido[1].Substring(aLlaveYValor[0].Length + 1);
				if (sPassword.Length > 0)
				{
					clsRegistros objRegistro = new clsRegistros();
					sPassword = "Password=" + objRegistro.Desencriptar(sPassword) + ";";
				}
				sCadenaNueva = "";
				for (int i = 0; i < aCadenaDeDatosPartido.Length; i++)
				{
					if (i == 1)
					{
						sCadenaNueva = sCadenaNueva + sPassword;
					}
					else
					{
						sCadenaNueva = sCadenaNueva + aCadenaDeDatosPartido[i] + ";";
					}
				}
				sCadenaNueva = sCadenaNueva.Substring(0, sCadenaNueva.Length - 1);
			}
			// With fewer than six parts sCadenaNueva still holds the original string, so it is stored
			// unchanged.
			sCadenaDeConexion = sCadenaNueva;
		}
		// clsBaseDatos and ValidarIngreso both read the target database from here.
		Globales.sCadenaDeConexionBD = sCadenaDeConexion;
	}

	/// <summary>
	/// Metodo para validar el usuario y la contraseña
	/// </summary>
	/// <param name="sUsuario">El código del usuario</param>
	/// <param name="sPassword">La contraseña del usuario</param>
	/// <param name="sCadenaConexion">Cadena de conexión</param>
	public bool ValidarUsuarioYContrasena(string sUsuario, string sPassword, string sCadenaConexion)
	{
		Permisos objPermisos = new Permisos();
		bool bRegresa = false;
		// The credential check is delegated to Permisos; only if it passes is the user's type
		// checked below.
		bRegresa = objPermisos.ValidarUsuarioContrasena(sCadenaConexion, 1, sUsuario, sPassword, true);
		if (bRegresa)
		{
			DbConnection Conexion = Conexiones.Conexion(sCadenaConexion);
			// Single quotes are doubled so the code stays inside the literal, e.g. O'Neil becomes
			// 'O''Neil'; only users with TIP_USU below 4 get a row.
			string sSql = "SELECT COD_USU" + " FROM tblUsuarios" + " WHERE COD_USU='" + (sUsuario ?? "").Replace("'", "''") + "' AND TIP_USU < 4";
			DbDataReader rs = Conexiones.DevuelveDataReader(Conexion, sSql);
			// Valid credentials without a qualifying row still fail.
			if (!rs.HasRows)
			{
				MessageBox.Show("El usuario no tiene acceso a la aplicación");
				bRegresa = false;
			}
			Conexion.Close();
		}
		return bRegresa;
	}

	/// <summary>
	/// Método para validar el usuario contraseña y la empresa
	/// </summary>
	private void ValidarIngreso()
	{
		// Clearing first means any early return or failed check leaves bIngresar false.
		Globales.InicializarVariables();
		if (this.txtUsuario.Text == "")
		{
			MessageBox.Show("Falta capturar el usuario.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.txtUsuario.Focus();
			return;
		}
		if (this.txtContrasena.Text == "")
		{
			MessageBox.Show("Falta capturar la contraseña.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.txtContrasena.Focus();
			return;
		}
		if (this.cmbEmpresas.Text == "")
		{
			MessageBox.Show("Falta seleccionar la empresa.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.cmbEmpresas.Focus();
			return;
		}
		// Maps the combo position to the company number, e.g. the third item reads Rows[2].
		idEmpresa2 = this.tablaDeDatos.Rows[this.cmbEmpresas.SelectedIndex]["NUM_EMP"].ToString();
		DatosConexion(idEmpresa2, "CONEXION");
		if (this.ValidarUsuarioYContrasena(this.txtUsuario.Text, this.txtContrasena.Text, Globales.sCadenaDeConexionBD))
		{
			// The global flag is the record of a successful login after the form closes.
			Globales.bIngresar = true;
			this.Close();
		}
	}

	private void txtUsuario_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.ValidarIngreso();
		}
	}

	private void txtContrasena_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			this.ValidarIngreso();
		}
	}

	/// <summary>
	/// lblUsuario sits over the box as a placeholder; hiding it on focus uncovers the input, and
	/// nothing here shows it again.
	/// </summary>
	private void txtUsuario_Enter(object sender, System.EventArgs e)
	{
		this.lblUsuario.Visible = false;
	}

	private void txtContrasena_Enter(object sender, System.EventArgs e)
	{
		this.lblContrasena.Visible = false;
	}

	/// <summary>
	/// Focusing the box also fires txtUsuario_Enter, which hides the label again.
	/// </summary>
	private void lblUsuario_Click(object sender, System.EventArgs e)
	{
		this.lblUsuario.Visible = false;
		this.txtUsuario.Focus();
	}

	private void lblContrasena_Click(object sender, System.EventArgs e)
	{
		this.lblContrasena.Visible = false;
		this.txtContrasena.Focus();
	}
	public bool bEntrar;
}}
