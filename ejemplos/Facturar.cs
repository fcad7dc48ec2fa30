namespace Ejemplos
{
	static partial class Program
	{
		/// <summary>
		/// ejemplo facturar USUARIO: opens the service-invoice window as the point-of-sale program
		/// does, on DSN=pv and CFDI 4.0.
		/// </summary>
		static int Facturar(string[] args)
		{
			new PS_FacturarServicios.PSFacturarServicios().FacturaServicio(args.Length > 0 ? args[0] : "ADMIN", 4, "DSN=pv", 40);
			return 0;
		}
	}
}
