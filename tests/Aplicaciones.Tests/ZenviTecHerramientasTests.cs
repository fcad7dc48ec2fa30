using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ZenviTec;
using Xunit;

namespace Aplicaciones.Tests
{
	public class ZenviTecHerramientasTests
	{
		static ZenviTecHerramientasTests()
		{
			Dialogos.Delfin();
			CA_General.Id_Empresa = 1;
			CA_General.Id_Usuario = "ADMIN";
		}

		static string Valor(string sql, string cnx = ZenviTecTests.Ca)
		{
			using (var c = new System.Data.Odbc.OdbcConnection(cnx))
			{
				c.Open();
				return Convert.ToString(new System.Data.Odbc.OdbcCommand(sql, c).ExecuteScalar());
			}
		}

		static T Abre<T>() where T : Form, new()
		{
			var forma = new T();
			forma.Show();
			Application.DoEvents();
			return forma;
		}

		[Theory]
		[InlineData(true, "0")]
		[InlineData(false, "1")]
		public void BorraExpedienteConYSinRecetas(bool conRecetas, string recetasQueQuedan)
		{
			ZenviTecTests.EjecutaCa("DELETE FROM tblExpedientes WHERE Num_Paciente = 'T17P'");
			ZenviTecTests.EjecutaCa("DELETE FROM tblHistorial WHERE Num_Paciente = 'T17P'");
			ZenviTecTests.EjecutaCa("DELETE FROM tblHistorialRecetas WHERE Folio_Receta = 'T17F'");
			ZenviTecTests.EjecutaCa("INSERT INTO tblExpedientes (Num_Paciente, Fch_Apertura) VALUES ('T17P', '2024-01-01')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorial (Id_Consulta, Num_Paciente, Folio_Receta) VALUES (97001, 'T17P', 'T17F')");
			ZenviTecTests.EjecutaCa("INSERT INTO tblHistorialRecetas VALUES ('T17F', 'A1', 'Paracetamol', 'Cada 8 horas', 1)");
			var forma = Abre<FrmBorrarExpedientes>();
			var expedientes = Dialogos.Control<DataGridView>(forma, "dgvExpedientes");
			var renglon = expedientes.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == "T17P");
			expedientes.ClearSelection();
			renglon.Selected = true;
			Dialogos.Control<Button>(forma, "btnAgregar").PerformClick();
			Dialogos.Control<CheckBox>(forma, "ckbRecetas").Checked = conRecetas;
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnBorrar").PerformClick(), DialogResult.Yes);
			Assert.Equal("0", Valor("SELECT COUNT(*) FROM tblExpedientes WHERE Num_Paciente = 'T17P'"));
			Assert.Equal("0", Valor("SELECT COUNT(*) FROM tblHistorial WHERE Num_Paciente = 'T17P'"));
			Assert.Equal(recetasQueQuedan, Valor("SELECT COUNT(*) FROM tblHistorialRecetas WHERE Folio_Receta = 'T17F'"));
			forma.Close();
		}

		[Fact]
		public void MenusDelUsuarioGuardadosYLeidosPorFrmMenu()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblUsuarios WHERE COD_USU = 'T17U'");
			FenvoTorTests.Ejecuta("INSERT INTO tblUsuarios VALUES ('T17U', 'AAA USUARIO DIECISIETE', 1, 'x')");
			BasculasTests.EjecutaDelfin("DELETE FROM tblMenusCA WHERE COD_USU = 'T17U'");
			var forma = Abre<FrmMenus>();
			Dialogos.Control<ComboBox>(forma, "cmbUsuario").SelectedValue = "T17U";
			var arbol = Dialogos.Control<TreeView>(forma, "trvMenus");
			Assert.Equal(6, arbol.Nodes.Count);
			Assert.All(arbol.Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));
			arbol.Nodes["mnuReportes"].Checked = true;
			arbol.Nodes["mnuCatalogo"].Checked = true;
			arbol.Nodes["mnuCatalogo"].Nodes["mnuCatalogoMedicos"].Checked = true;
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
			forma.Close();

			CA_General.Id_Usuario = "T17U";
			var menu = Abre<FrmMenu>();
			Func<string, bool> disponible = nombre => ((ToolStripMenuItem)typeof(FrmMenu).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu)).Available;
			Assert.True(disponible("mnuReportes"));
			Assert.True(disponible("mnuCatalogoMedicos"));
			Assert.False(disponible("mnuCatalogoConceptos"));
			Assert.False(disponible("mnuConsultorio"));
			menu.Close();
			CA_General.Id_Usuario = "ADMIN";

			var otra = Abre<FrmMenus>();
			Dialogos.Control<ComboBox>(otra, "cmbUsuario").SelectedValue = "T17U";
			var leido = Dialogos.Control<TreeView>(otra, "trvMenus");
			Assert.True(leido.Nodes["mnuCatalogo"].Nodes["mnuCatalogoMedicos"].Checked);
			Assert.False(leido.Nodes["mnuArchivo"].Checked);
			otra.Close();
		}

		[Fact]
		public void ConfiguracionDeRecetaGuardadaYLeida()
		{
			string antes = Valor("SELECT CONCAT(Encabezado, Logotipo, ingred_Activo) FROM tblconfiguracionimpresion");
			try
			{
				var forma = Abre<FrmConfiguracion>();
				Dialogos.Control<CheckBox>(forma, "ckbEncabezado").Checked = true;
				Dialogos.Control<CheckBox>(forma, "ckblogo").Checked = true;
				Dialogos.Control<CheckBox>(forma, "ckbing_act").Checked = false;
				Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
				forma.Close();
				Assert.Equal("110", Valor("SELECT CONCAT(Encabezado, Logotipo, ingred_Activo) FROM tblconfiguracionimpresion"));
				var otra = Abre<FrmConfiguracion>();
				Assert.True(Dialogos.Control<CheckBox>(otra, "ckblogo").Checked);
				Assert.False(Dialogos.Control<CheckBox>(otra, "ckbing_act").Checked);
				otra.Close();
			}
			finally
			{
				ZenviTecTests.EjecutaCa("UPDATE tblconfiguracionimpresion SET Encabezado = " + antes[0] + ", Logotipo = " + antes[1] + ", ingred_Activo = " + antes[2]);
			}
		}

		[Fact]
		public void EmpresaAgregadaYListadaPorElInicio()
		{
			BasculasTests.EjecutaDelfin("DELETE FROM tblEmpresas WHERE NUM_EMP > 1");
			var forma = Abre<FrmAgregarEmpresa>();
			Dialogos.Control<TextBox>(forma, "txtNombre").Text = "SUCURSAL NORTE";
			Dialogos.Control<TextBox>(forma, "txtConexion").Text = "DSN=pv";
			Dialogos.Control<TextBox>(forma, "txtConexionConsultorio").Text = "DSN=ca";
			Dialogos.Mensajes(() => Dialogos.Control<Button>(forma, "btnGuardar").PerformClick());
			try
			{
				var inicio = new PSInterfacesBasculas.frmInicio();
				inicio.Show();
				Application.DoEvents();
				Assert.Contains(inicio.tablaDeDatos.Rows.Cast<System.Data.DataRow>(), r => r["NOM_COM"].ToString() == "SUCURSAL NORTE" && r["NUM_EMP"].ToString() == "2");
				inicio.Close();
			}
			finally
			{
				BasculasTests.EjecutaDelfin("DELETE FROM tblEmpresas WHERE NUM_EMP > 1");
			}
		}
	}
}
