// Stand-in for the stamping service (PAC), a government-certified server that cannot be had: it
// checks that the CFDI it receives is well formed and has the fields a CFDI needs, and stamps it
// (a new UUID and the date) or refuses it with the reason.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using LansaNix.Framework.CFDi.Business.Entity.Contract;
using LansaNix.Framework.CFDi.Common.Entity.Contract.CFDi;

namespace Servicios
{
	[ServiceContract(Name = "IServicioTimbrado", Namespace = "http://services.lansanix.com.mx/cfdi/v1/")]
	public interface IServicioTimbrado
	{
		[OperationContract]
		ComprobanteConciliacion Timbra(OperationHeader encabezado, string xml);
	}

	[ServiceBehavior(IncludeExceptionDetailInFaults = true)]
	public class ServicioTimbrado : IServicioTimbrado
	{
		static readonly Regex Rfc = new Regex(@"^[A-ZÑ&]{3,4}\d{6}[A-Z0-9]{3}$");

		public ComprobanteConciliacion Timbra(OperationHeader encabezado, string xml)
		{
			XDocument cfdi;
			try { cfdi = XDocument.Parse(xml ?? ""); }
			catch (XmlException ex) { throw new FaultException("CFDI33101 El XML no está bien formado: " + ex.Message); }
			XElement c = cfdi.Root;
			XNamespace ns = c.Name.Namespace;
			if (c.Name.LocalName != "Comprobante" || (ns != "http://www.sat.gob.mx/cfd/4" && ns != "http://www.sat.gob.mx/cfd/3"))
				throw new FaultException("CFDI40101 El documento no es un Comprobante del SAT");
			Requiere(c, "Version", "Fecha", "SubTotal", "Total", "Moneda", "TipoDeComprobante", "LugarExpedicion");
			XElement emisor = Nodo(c, ns + "Emisor"), receptor = Nodo(c, ns + "Receptor");
			Requiere(emisor, "Rfc", "RegimenFiscal");
			Requiere(receptor, "Rfc", "UsoCFDI");
			foreach (XElement e in new[] { emisor, receptor })
				if (!Rfc.IsMatch((string)e.Attribute("Rfc")))
					throw new FaultException("CFDI40140 El RFC " + (string)e.Attribute("Rfc") + " del " + e.Name.LocalName + " no es válido");
			var conceptos = Nodo(c, ns + "Conceptos").Elements(ns + "Concepto").ToList();
			if (conceptos.Count == 0) throw new FaultException("CFDI40150 El comprobante no tiene conceptos");
			foreach (XElement concepto in conceptos)
				Requiere(concepto, "ClaveProdServ", "Cantidad", "ClaveUnidad", "Descripcion", "ValorUnitario", "Importe");
			decimal suma = conceptos.Sum(x => decimal.Parse((string)x.Attribute("Importe"), CultureInfo.InvariantCulture));
			if (suma != decimal.Parse((string)c.Attribute("SubTotal"), CultureInfo.InvariantCulture))
				throw new FaultException("CFDI40108 El SubTotal no es la suma de los importes de los conceptos");
			// The SAT seal here is only the Base64 SHA-256 hash of the XML, and the certificate
			// number is fixed. A real stamp is signed with the SAT's certificate, and a PAC also
			// checks the issuer's own Sello and Certificado, which this stub never reads.
			using (var sha = SHA256.Create())
				return new ComprobanteConciliacion
				{
					UUID = Guid.NewGuid().ToString().ToUpperInvariant(),
					FechaTimbrado = DateTime.Now,
					FolioInterno = (string)c.Attribute("Folio"),
					SerieFisal = (string)c.Attribute("Serie"),
					SelloDigitalSat = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(xml))),
					CertificadoSat = "00001000000500000000"
				};
		}

		static XElement Nodo(XElement padre, XName nombre) =>
			padre.Element(nombre) ?? throw new FaultException("CFDI40100 Falta el nodo " + nombre.LocalName);

		static void Requiere(XElement nodo, params string[] atributos)
		{
			foreach (string a in atributos)
				if (string.IsNullOrEmpty((string)nodo.Attribute(a)))
					throw new FaultException("CFDI40100 Falta el atributo " + a + " en " + nodo.Name.LocalName);
		}
	}
}
