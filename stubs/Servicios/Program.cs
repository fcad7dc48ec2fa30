// Stand-in host: the suite's web services that cannot be had here (the payments back office, the
// licence service and, as their issues add them, the others), each self-hosted with BasicHttpBinding on 127.0.0.1.
using System;
using System.ServiceModel;
using System.Threading;

namespace Servicios
{
	static class Program
	{
		public const string Direccion = "http://127.0.0.1:18765/";

		static void Main()
		{
			var hosts = new[]
			{
				Abre(typeof(PSServicioMP), typeof(IPSServicioMP), "PSServicioMP.svc"),
				// 005 calls the licence service by its host name on port 80; servicios.sh points
				// that name at this machine.
				Abre(typeof(PSServicios), typeof(IPSServicios), "Validation/Validation.svc", "http://127.0.0.1:80/"),
			};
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
