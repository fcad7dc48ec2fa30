/*
 * Round-trips a CFDI request envelope and an error-response envelope through
 * DataContractSerializer, printing each XML and the type read back. It then writes a concept and a
 * tax block with XmlSerializer to the console. If a file is given, it prints the file's bytes as a
 * string.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LansaNix.Framework.CFDi.Business.Entity.Contract;
using LansaNix.Framework.CFDi.Common.Crypto;
using LansaNix.Framework.CFDi.Common.Utils;

namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo lansanix ARCHIVO: both envelopes through DataContractSerializer and back, a
		/// concept with a tax node through XmlSerializer, and ARCHIVO's bytes in hex.
		/// </summary>
		static int LansaNix(string[] args)
		{
			var solicitud = new OperationRequest
			{
				DataOperation = new OperationHeader { Version = 4, Action = Operacion.CFDiV4, UserName = "usuario", DateOperation = DateTime.Now },
				RequestData = new CFDiRequestV4()
			};
			var respuesta = new OperationResponse { Result = new ErrorResponse { ErrorID = "301", Mensaje = "XML mal formado" } };
			foreach (object sobre in new object[] { solicitud, respuesta })
			{
				// The serializer is built from the runtime type, so each envelope is written and
				// read with its own contract.
				var serializador = new DataContractSerializer(sobre.GetType());
				var ms = new MemoryStream();
				serializador.WriteObject(ms, sobre);
				Console.WriteLine(System.Text.Encoding.UTF8.GetString(ms.ToArray()));
				// Rewinds the stream after writing, otherwise ReadObject would start at its end.
				ms.Position = 0;
				object leido = serializador.ReadObject(ms);
				// Prints the nested type name (RequestData or Result), showing the inner object
				// came back as the same concrete type.
				Console.WriteLine("Leído de vuelta: " + (leido is OperationRequest r ? r.RequestData.GetType().Name : ((OperationResponse)leido).Result.GetType().Name));
			}
			// Items is an object array, here holding one property-account node; importe is 2 × 50
			// = 100.
			var concepto = new ComprobanteConcepto
			{
				cantidad = 2, unidad = "PZA", descripcion = "Servicio", valorUnitario = 50, importe = 100,
				Items = new object[] { new ComprobanteConceptoCuentaPredial { numero = "12345" } }
			};
			// 16 is 0.16 × the concept's importe of 100.
			var impuestos = new Impuestos { TotalImpuestosTransladados = 16, Transladados = new System.Collections.Generic.List<ImpuestoTranslado> { new ImpuestoTranslado { Nombre = "IVA", Tasa = 0.16m, Importe = 16, TipoImpuesto = TipoImpTranslados.IVA } } };
			new XmlSerializer(typeof(ComprobanteConcepto)).Serialize(Console.Out, concepto);
			Console.WriteLine();
			new XmlSerializer(typeof(Impuestos)).Serialize(Console.Out, impuestos);
			Console.WriteLine();
			// The file argument is optional; without it nothing more is printed.
			if (args.Length > 0)
				Console.WriteLine(args[0] + ": " + Utils.ByteArrayToString(FileIO.ReadFile(args[0])));
			return 0;
		}
	}
}
