/*
 * Tests `Funciones.Despliega`, which shows the modal window `FrmDespleiga` and returns the
 * ingredient tree of a comanda line as JSON. The `Despliega` helper registers an
 * `Application.Idle` handler before the call. That handler finds the window, counts the nodes of
 * its tree into `nodosMostrados` and closes it, so the modal call returns to the test. The static
 * constructor seeds five `T8` articles once per run. Each test clears its own table rows in the
 * three tables through `Limpia`, before and after it runs.
 */
using System;
using System.Windows.Forms;
using IxreBex;
using Newtonsoft.Json;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Aplicaciones.Tests
{
	public class IxreBexTests
	{
		/// <summary>
		/// Written by the idle handler while the window is open and read by tests after `Despliega`
		/// returns.
		/// </summary>
		static int nodosMostrados;

		/// <summary>Calls Despliega and closes its modal window from the test, counting the tree's nodes.</summary>
		static JObject Despliega(string mesa, int comanda, string articulo, string cnx = FenvoTorTests.Odbc)
		{
			// The handler is declared as null first so the lambda can refer to itself and
			// unsubscribe. It unsubscribes before closing, so later idle events do not close
			// windows opened by other tests.
			EventHandler cerrar = null;
			cerrar = (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is FrmDespleiga)
					{
						Application.Idle -= cerrar;
						nodosMostrados = Cuenta(((TreeView)f.Controls["tvIngredientes"]).Nodes);
						f.Close();
						// Returning right after `Close` stops the `OpenForms` loop, so it does not
						// keep enumerating a collection that closing the form changes.
						return;
					}
			};
			Application.Idle += cerrar;
			// `NUM_REN` is always 1; the tests vary only the table, the comanda number and the
			// article.
			string json = JsonConvert.SerializeObject(new { cnx, COD_MESA = mesa, NUM_COM = comanda, NUM_REN = 1, COD1_ART = articulo });
			return JObject.Parse(new Funciones().Despliega(json));
		}

		static int Cuenta(TreeNodeCollection nodos)
		{
			int n = 0;
			// Each node counts itself plus all of its descendants at any depth. For example, a
			// root with two leaf children counts 3.
			foreach (TreeNode nodo in nodos) n += 1 + Cuenta(nodo.Nodes);
			return n;
		}

		static void Limpia(string mesa)
		{
			foreach (string tabla in new[] { "tblModifComanda", "tblcomandas", "tblrenmesas" })
				FenvoTorTests.Ejecuta("DELETE FROM " + tabla + " WHERE COD_MESA = '" + mesa.Replace("'", "''") + "'");
		}

		static IxreBexTests()
		{
			FenvoTorTests.Ejecuta("DELETE FROM tblCatArticulos WHERE COD1_ART LIKE 'T8%'");
			FenvoTorTests.Ejecuta("INSERT INTO tblCatArticulos (COD1_ART, DES1_ART) VALUES ('T8PLATO','Plato'),('T8SALSA','Salsa'),('T8CHILE','Chile'),('T8AJO','Ajo'),('T8PAN','Pan')");
		}

		[Theory]
		[InlineData(FenvoTorTests.Odbc)]
		[InlineData(FenvoTorTests.MySqlData)]
		public void PlatilloConModificadoresAnidados(string cnx)
		{
			Limpia("T8A");
			// The last two values of each row are the quantity the tree reports as `CANT_ING` and
			// the flag the comments call `MODIFICABLE`. The `T8PLATO`/`T8PLATO` row supplies the
			// root quantity 3.
			FenvoTorTests.Ejecuta("INSERT INTO tblModifComanda VALUES ('T8A',1,1,'T8PLATO','T8PLATO',3,0),('T8A',1,1,'T8PLATO','T8SALSA',1.5,1),('T8A',1,1,'T8SALSA','T8CHILE',2,1),('T8A',1,1,'T8SALSA','T8AJO',1,0),('T8A',1,1,'T8CHILE','T8PAN',4,0),('T8A',1,1,'T8CHILE','T8CHILE',2,1)");
			FenvoTorTests.Ejecuta("INSERT INTO tblcomandas VALUES ('T8A',1,1,'T8PLATO','Bien cocido')");
			var raiz = Despliega("T8A", 1, "T8PLATO", cnx);
			Assert.Equal("Plato", (string)raiz["DES_ART"]);
			Assert.Equal(3m, (decimal)raiz["CANT_ING"]);
			Assert.Equal("Bien cocido", (string)raiz["NOTAS"]);
			var salsa = raiz["lista"].Single();
			Assert.Equal(1.5m, (decimal)salsa["CANT_ING"]);
			// Only the MODIFICABLE = 1 rows of the salsa; the chile keeps its own nested row.
			var chile = salsa["lista"].Single();
			Assert.Equal("Chile", (string)chile["DES_ART"]);
			Assert.Equal("Pan", (string)chile["lista"].Single()["DES_ART"]);
			// The count comes from the window's tree, not from the returned JSON.
			Assert.Equal(5, nodosMostrados);
			Limpia("T8A");
		}

		[Fact]
		public void RenglonSinModificadoresTomaLaCantidadDeLaMesa()
		{
			Limpia("T8B");
			// With no modifier rows, the root quantity 2.5 comes from `tblrenmesas`.
			FenvoTorTests.Ejecuta("INSERT INTO tblrenmesas VALUES ('T8B',2,1,'T8PAN',2.5)");
			var raiz = Despliega("T8B", 2, "T8PAN");
			Assert.Equal(2.5m, (decimal)raiz["CANT_ING"]);
			Assert.Equal("Pan", (string)raiz["DES_ART"]);
			Assert.Empty(raiz["lista"]);
			// Comanda 3 has no row at all, and the quantity comes back as 0 rather than an error.
			Assert.Equal(0m, (decimal)Despliega("T8B", 3, "T8PAN")["CANT_ING"]);
			Limpia("T8B");
		}

		[Fact]
		public void SinFilasModificablesUsaLaConsultaDeRespaldo()
		{
			Limpia("T8C");
			FenvoTorTests.Ejecuta("INSERT INTO tblModifComanda VALUES ('T8C',1,1,'T8PLATO','T8SALSA',1,1),('T8C',1,1,'T8SALSA','T8AJO',1,0),('T8C',1,1,'T8PLATO','T8PAN',1,0),('T8C',1,1,'T8PAN','T8CHILE',1,0)");
			var lista = Despliega("T8C", 1, "T8PLATO")["lista"];
			// The salsa is modifiable: with no MODIFICABLE = 1 rows of its own, every row is listed.
			Assert.Equal("Ajo", (string)lista[0]["lista"].Single()["DES_ART"]);
			// The bread is not: its rows stay out.
			Assert.Empty(lista[1]["lista"]);
			Limpia("T8C");
		}

		[Fact]
		public void ValorConComillaLlegaEscapado()
		{
			Limpia("T8'D");
			// The doubled quote stores the name `T8'D`. The test passes the raw `T8'D` to
			// `Despliega` and still expects the Ajo row to be found.
			FenvoTorTests.Ejecuta("INSERT INTO tblModifComanda VALUES ('T8''D',1,1,'T8PLATO','T8PLATO',1,0),('T8''D',1,1,'T8PLATO','T8AJO',1,0)");
			var raiz = Despliega("T8'D", 1, "T8PLATO");
			Assert.Equal("Ajo", (string)raiz["lista"].Single()["DES_ART"]);
			Limpia("T8'D");
		}
	}
}
