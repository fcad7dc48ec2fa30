// Stand-in host: the suite's web services that cannot be had here (the payments back office, the
// licence services, the stamping service and a mail sink), each self-hosted with BasicHttpBinding on 127.0.0.1.
using System;
using System.ServiceModel;
using System.Threading;

namespace Servicios
{
	static class Program
	{
		public const string Direccion = "http://127.0.0.1:18765/";

		static void Main(string[] args)
		{
			var hosts = new[]
			{
				Abre(typeof(PSServicioMP), typeof(IPSServicioMP), "PSServicioMP.svc"),
				// 005 calls the licence service by its host name on port 80; servicios.sh points
				// that name at this machine.
				Abre(typeof(PSServicios), typeof(IPSServicios), "Validation/Validation.svc", "http://127.0.0.1:80/"),
				Abre(typeof(ServicioTimbrado), typeof(IServicioTimbrado), "Timbrado.svc"),
				Abre(typeof(ServicioValidaSerie), typeof(IServiceValidaSerie), "ValidaSerie.svc"),
			};
			// The mail sink keeps its messages under the run folder given.
			Correo.Inicia(2525, System.IO.Path.Combine(args.Length > 0 ? args[0] : "/tmp/aplicaciones", "correo"));
			Console.WriteLine("Servicios listos en " + Direccion);
			Thread.Sleep(Timeout.Infinite);
			GC.KeepAlive(hosts);
		}

		static ServiceHost Abre(Type servicio, Type contrato, string ruta, string direccion = Direccion)
		{
			var host = new ServiceHost(servicio, new Uri(direccion + ruta));
			host.AddServiceEndpoint(contrato, new BasicHttpBinding(), "");
			host.Open();
			return host;
		}
	}
}
