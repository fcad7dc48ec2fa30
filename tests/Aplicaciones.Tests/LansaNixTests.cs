/*
 * Tests the `LansaNix` CFDi contracts and utilities. `IdaYVuelta` round-trips objects through
 * `DataContractSerializer` to check which derived request and response types the base types
 * accept. `Xml` runs `XmlSerializer` to check attribute names, omissions and formats in the
 * generated XML. The last two tests cover `FileIO`'s error types and buffer growth, and the hex
 * conversions in `Utils`.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LansaNix.Framework.CFDi.Business.Entity.Contract;
using LansaNix.Framework.CFDi.Common.Crypto;
using LansaNix.Framework.CFDi.Common.Utils;
using Xunit;

namespace Aplicaciones.Tests
{
	public class LansaNixTests
	{
		/// <summary>
		/// The serializer is built for the declared type `T`, not the runtime type, so any derived
		/// object must be declared as a known type of `T` to survive.
		/// </summary>
		static T IdaYVuelta<T>(T objeto)
		{
			var serializador = new DataContractSerializer(typeof(T));
			var ms = new MemoryStream();
			serializador.WriteObject(ms, objeto);
			// Rewinding is required: `ReadObject` would otherwise start at the end of the stream
			// and find no data.
			ms.Position = 0;
			return (T)serializador.ReadObject(ms);
		}

		static string Xml<T>(T objeto)
		{
			var sw = new StringWriter();
			new XmlSerializer(typeof(T)).Serialize(sw, objeto);
			return sw.ToString();
		}

		[Fact]
		public void SobresViajanConSusTiposDerivados()
		{
			// Each request or response is wrapped in its envelope and must come back as the same
			// derived type, with its fields intact.
			var solicitud = IdaYVuelta(new OperationRequest
			{
				DataOperation = new OperationHeader { Version = 4, Action = Operacion.CFDiCancelacion, UserName = "u" },
				RequestData = new CFDiCancelacionRequest()
			});
			Assert.IsType<CFDiCancelacionRequest>(solicitud.RequestData);
			Assert.Equal(Operacion.CFDiCancelacion, solicitud.DataOperation.Action);
			var respuesta = IdaYVuelta(new OperationResponse { Result = new ErrorResponse { ErrorID = "7", Mensaje = "m" } });
			Assert.Equal("m", ((ErrorResponse)respuesta.Result).Mensaje);
			Assert.IsType<ConsultaReactivacionUUIDResponse>(IdaYVuelta(new OperationResponse { Result = new ConsultaReactivacionUUIDResponse() }).Result);
			// Passing the base type explicitly makes the serializer's root type the base, so only
			// the known-type declaration can restore the derived object.
			Assert.IsType<ConsultaReactivacionUUIDResponse>(IdaYVuelta<OperationResult>(new ConsultaReactivacionUUIDResponse()));
			Assert.IsType<CFDiCancelacionNuevoEsquemaRequest>(IdaYVuelta<Request>(new CFDiCancelacionNuevoEsquemaRequest()));
		}

		[Fact]
		public void TipoFueraDeLosConocidosSeRechaza()
		{
			// `CFDiResponseDesconocida` is declared only in this test, so it cannot be among the
			// known types, and serializing it must throw.
			Assert.Throws<SerializationException>(() => IdaYVuelta(new OperationResponse { Result = new CFDiResponseDesconocida() }));
		}

		[DataContract]
		class CFDiResponseDesconocida : OperationResult { }

		[Fact]
		public void AtributosXmlComoDicenSusComentarios()
		{
			// `cantidad` is written even at 0. `valorUnitario` follows the `XmlSerializer`
			// `...Specified` pattern and stays out until its flag is set.
			var parte = new ComprobanteConceptoParte { cantidad = 0, valorUnitario = 5, importe = 5 };
			string xml = Xml(parte);
			Assert.Contains("cantidad=\"0\"", xml);
			Assert.DoesNotContain("valorUnitario", xml);
			parte.valorUnitarioSpecified = true;
			Assert.Contains("valorUnitario=\"5\"", Xml(parte));

			// The value has a time of day, but the attribute must carry only the date part.
			string aduana = Xml(new t_InformacionAduanera { numero = "1", fecha = new DateTime(2024, 3, 5, 17, 30, 0), aduana = "A" });
			Assert.Contains("fecha=\"2024-03-05\"", aduana);

			// The lists must be written inside their own wrapper elements, with one item element
			// per entry and the enum written by name. `TotalImpuestosTransladados` appears as 0
			// even though it is never set.
			var impuestos = new Impuestos
			{
				Transladados = new System.Collections.Generic.List<ImpuestoTranslado> { new ImpuestoTranslado { Nombre = "IEPS", TipoImpuesto = TipoImpTranslados.IEPS } },
				Retenciones = new System.Collections.Generic.List<ImpuestoRetencion> { new ImpuestoRetencion { Nombre = "ISR", TipoImpuesto = TipoImpRetenidos.ISR } }
			};
			string imp = Xml(impuestos);
			Assert.Contains("TotalImpuestosTransladados=\"0\"", imp);
			Assert.Contains("<Transladados>", imp);
			Assert.Contains("<Transladado ", imp);
			Assert.Contains("TipoImpuesto=\"IEPS\"", imp);
			Assert.Contains("<Retencion ", imp);

			// A `CuentaPredial` child element must come back in `Items` as a
			// `ComprobanteConceptoCuentaPredial`.
			var concepto = new XmlSerializer(typeof(ComprobanteConcepto)).Deserialize(new StringReader(
				"<ComprobanteConcepto cantidad=\"1\"><CuentaPredial numero=\"99\" /></ComprobanteConcepto>")) as ComprobanteConcepto;
			Assert.Equal("99", ((ComprobanteConceptoCuentaPredial)concepto.Items[0]).numero);
		}

		[Fact]
		public void FileIOErroresYCrecimientoDelBuffer()
		{
			// A fresh GUID under the temp folder gives a path that does not exist yet. The same
			// path is later written, read back and deleted.
			string falta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// The two overloads report a missing file differently: the string path throws
			// `ArgumentException` and the `FileInfo` throws `FileNotFoundException`.
			Assert.Throws<ArgumentException>(() => FileIO.ReadFile(falta));
			Assert.Throws<FileNotFoundException>(() => FileIO.ReadFile(new FileInfo(falta)));
			var datos = new byte[3000];
			new Random(1).NextBytes(datos);
			// 3000 bytes with an initial length of 1024 force the buffer to grow at least once.
			Assert.Equal(datos, FileIO.ReadFully(new MemoryStream(datos), 1024));
			// An initial length above `int.MaxValue` must still return exactly the stream's bytes.
			Assert.Equal(datos, FileIO.ReadFully(new MemoryStream(datos), (long)int.MaxValue + 1));
			// An initial length equal to the data size must return those bytes with no padding.
			Assert.Equal(new byte[] { 1, 2 }, FileIO.ReadFully(new MemoryStream(new byte[] { 1, 2 }), 2));
			File.WriteAllBytes(falta, datos);
			try { Assert.Equal(datos, FileIO.ReadFile(falta)); } finally { File.Delete(falta); }
		}

		[Fact]
		public void HexadecimalEnAmbosSentidos()
		{
			// Output is lower case, while input accepts mixed case.
			Assert.Equal("0aff", Utils.ByteArrayToString(new byte[] { 0x0A, 0xFF }));
			Assert.Equal(new byte[] { 0x0A, 0xFF }, Utils.StringToByteArray("0AfF"));
			// An odd number of digits must fail with some exception; non-hex characters must throw
			// `FormatException`.
			Assert.ThrowsAny<Exception>(() => Utils.StringToByteArray("0af"));
			Assert.Throws<FormatException>(() => Utils.StringToByteArray("zz"));
		}
	}
}
