/*
 * Calls the operations of PSServicioMPClient and parses the JSON text each one returns with
 * JObject or JArray. Each test opens its own client and closes it at the end. Rows are kept apart
 * by a random terminal or transaction id, so runs on a shared database don't see each other's
 * rows.
 */
using System;
using EvveRix.WServicio;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Aplicaciones.Tests
{
	public class EvveRixTests
	{
		/// <summary>
		/// Only the transaction, terminal and amount vary; every other GuardaFolio argument is
		/// fixed.
		/// </summary>
		static string Guarda(PSServicioMPClient cliente, string transaccion, string terminal, decimal importe)
		{
			return cliente.GuardaFolio(1, "DEBITO", 2, 3, "****1111", "R1", "2024-01-02T10:00:00", "2024-01-02", "10:00:00", "654321", "PS9", importe, 1.5m, 2, "C1", 0, "APROBADA", 0.25m, terminal, "3", transaccion);
		}

		[Fact]
		public void MovimientoGuardadoSeEncuentraEnSuTerminal()
		{
			// "TT" plus eight hex characters of a new Guid.
			string terminal = "TT" + Guid.NewGuid().ToString("N").Substring(0, 8);
			var cliente = new PSServicioMPClient();
			Assert.True((bool)JObject.Parse(Guarda(cliente, terminal + "-1", terminal, 100.05m))["Guardado"]);
			Assert.True((bool)JObject.Parse(cliente.GuardaMovimiento(1, "CREDITO", 5, 3, "****2222", "R2", "", "", "", "1", "", 200.10m, 0, 1, "", 0, "", 0, terminal, "9", terminal + "-2"))["Guardado"]);
			// Attaches OP7 to the "-1" transaction, which is why the first listed movement carries
			// it.
			Assert.True((bool)JObject.Parse(cliente.GuardaIdOperacion("OP7", terminal + "-1"))["Existe"]);
			Assert.True((bool)JObject.Parse(cliente.GuardaInvalida(terminal + "-2"))["Existe"]);
			var movimientos = JArray.Parse(cliente.GuardaMovimientos(terminal));
			Assert.Equal(2, movimientos.Count);
			Assert.Equal("OP7", (string)movimientos[0]["Id_Operacion"]);
			// The misspelled ID_PROVEEDO of GuardaMovimiento arrives like ID_PROVEEDOR of GuardaFolio.
			Assert.Equal("9", (string)movimientos[1]["ID_PROVEEDOR"]);
			var datos = JObject.Parse(cliente.DatosTerminal(terminal));
			// Two rows were saved, but only one is counted, with the first row's amount; the
			// second is the one passed to GuardaInvalida.
			Assert.Equal(1, (int)datos["Movimientos"]);
			Assert.Equal(100.05m, (decimal)datos["Importe"]);
			cliente.Close();
		}

		[Fact]
		public void InvalidaDeTransaccionDesconocida()
		{
			var cliente = new PSServicioMPClient();
			Assert.False((bool)JObject.Parse(cliente.GuardaInvalida("NO-EXISTE-" + Guid.NewGuid()))["Existe"]);
			cliente.Close();
		}

		[Fact]
		public void EnumYDecimalesLleganIntactos()
		{
			var cliente = new PSServicioMPClient();
			var permiso = JObject.Parse(cliente.PermiteMediosPago("u", "c", Provedores.WordPay));
			Assert.Equal(3, (int)permiso["Clave"]);
			Assert.Equal("WordPay", (string)permiso["Proveedor"]);
			// An amount with seven integer digits and two decimals must come back unrounded.
			Assert.Equal(1234567.89m, (decimal)JObject.Parse(Guarda(cliente, Guid.NewGuid().ToString(), "TD", 1234567.89m))["IMPORTE_MOVTC"]);
			// The authentication call with these values is not approved.
			Assert.False((bool)JObject.Parse(cliente.Autenticacion("u", "p", "c", "s", "m", "e", "1"))["Aprobada"]);
			cliente.Close();
		}
	}
}
