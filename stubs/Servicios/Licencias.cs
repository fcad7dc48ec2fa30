// Stand-in for the product's licence service (ValidaApp, asked by 005's ValidaVigencia): a
// licence server is not rebuilt, and this one always refuses, with an expired Vigencia.
using System.ServiceModel;

namespace Servicios
{
	[ServiceContract(Name = "IPSServicios", Namespace = "http://tempuri.org/")]
	public interface IPSServicios
	{
		[OperationContract] string ValidaApp(string xml);
	}

	public class PSServicios : IPSServicios
	{
		public string ValidaApp(string xml) =>
			"<DATOS><Valida Estatus=\"0\" Vigencia=\"2000-01-01\"/><Mensaje>La licencia no está vigente.</Mensaje></DATOS>";
	}
}
